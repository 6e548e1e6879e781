namespace banbantong
{
    /// <summary>
    /// Stand-in for the client's local activation check, which is not in the sources: it always
    /// answers not activated; whether the computer is activated is the server's answer alone.
    /// </summary>
    public class AppActivate
    {
        public static bool IsActivated
        {
            get { return false; }
        }
    }
}

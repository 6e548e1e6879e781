namespace banbantong.Utils
{
    /// <summary>
    /// Host of the client's services; the API answers on port 8081, resources on port 80.
    /// </summary>
    public static class HostInfo
    {
        public static string HostAddress { get; set; }

        public static string ApiHost
        {
            get { return "http://" + HostAddress + ":8081/"; }
        }

        public static string ResHost
        {
            get { return "http://" + HostAddress + "/"; }
        }
    }
}

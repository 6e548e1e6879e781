namespace banbantong
{
    /// <summary>
    /// One file of a published update.
    /// </summary>
    public class UpdateFileInfo
    {
    }
}

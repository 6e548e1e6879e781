namespace banbantong
{
    /// <summary>
    /// Downloader of a resource file; the screens create one and download through their own
    /// workers.
    /// </summary>
    public class HttpDownLoader
    {
    }
}

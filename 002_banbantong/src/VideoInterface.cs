using Newtonsoft.Json.Linq;
using banbantong.Settings;

namespace banbantong
{
    /// <summary>
    /// A classroom recording appliance: start and stop a recording, keep-alive, its file list.
    /// </summary>
    public interface VideoInterface
    {
        string uploadedMethod { get; set; }
        string UgID { get; set; }
        string FileName { get; set; }
        /// <summary>
        /// The appliance's reply to the last start (reqLiveUrl, reqLiveData for a live broadcast).
        /// </summary>
        JObject returnData { get; set; }
        bool TellDESStillAlive();
        bool StartRssTask(string strFimeName, ref string strMessage);
        bool StopTask();
        JArray GetFileList();
        JArray Get_video_List(string courseListId);
        bool VideoRecord_Insert();
        string Get_Version(string strIP);
    }

    public static class DataAccess
    {
        /// <summary>
        /// The implementation for the configured appliance type: "rss" is VideoService, any
        /// other SHVideoService.
        /// </summary>
        public static VideoInterface CreateVidelClass()
        {
            if (bbtConfig.vedioType == "rss")
            {
                return new VideoService();
            }
            return new SHVideoService();
        }
    }
}

/*
 * Builds the HTTP addresses used to reach the recording appliance and the API server, and offers
 * two small network checks. Appliance addresses are derived from bbtConfig.vedioIp and
 * bbtConfig.vedioType, and API addresses from Utils.HostInfo.HostAddress on port 8081. Each
 * property recomputes its string on every read, so changes to those settings take effect on the
 * next call. Set_LiveFlag and PingIp turn every failure into false rather than throwing.
 */
using System;
using banbantong.Settings;
using System.Net.NetworkInformation;
using System.Windows.Forms;


namespace banbantong
{
    public class VideoConfig
    {
        static private string SERVER_VIDEO_URL
        {
            get
            {
                return "http://" + bbtConfig.vedioIp + "/" + (bbtConfig.vedioType == "" ? ""
                    : bbtConfig.vedioType + "/");
            }
        }

        static public string SERVER_START_TASK 
        {
            get
            {
                // The start request is posted with the FTP account and upload callback that
                // VideoService collects.
                return SERVER_VIDEO_URL + "startRecordTask";
            }
        }

        /// <summary>
        /// 停止
        /// </summary>

        static public string SERVER_STOP_TASK
        {
            get
            {
                return SERVER_VIDEO_URL + "stopRecordTask";
            }
        }

        /// <summary>
        /// 获取文件列表
        /// </summary>
        static public string SERVER_GET_FILE_LIST
        {
            get
            {
                return SERVER_VIDEO_URL + "getFileList";
            }
        }

        static public string SERVER_TellAlive
        {
            get
            {
                // VideoService posts SERVER_Frequency to this endpoint from its keep-alive timer
                // while a recording runs.
                return SERVER_VIDEO_URL + "tellDESStillAlive";
            }
        }       
        /// <summary>
        /// 录制信息
        /// </summary>
        static public string SERVER_getRecordStatus
        {
            get
            {
                return SERVER_VIDEO_URL + "getRecordStatus";
            }
        }
        static public string SERVER_setRecordMode
        {
            get
            {
                return SERVER_VIDEO_URL + "setRecordMode";
            }
        }

        static public string SERVER_getRecordMode
        {
            get
            {
                return SERVER_VIDEO_URL + "getRecordMode";
            }
        }
        static public string SERVER_getPreviewUrl
        {
            get
            {
                return SERVER_VIDEO_URL+"getPreviewUrl";
            }
        }
        static public string SERVER_API_IP
        {
            get
            {
                // Host of the API server; unlike the properties above it does not use the
                // appliance settings.
                return Utils.HostInfo.HostAddress;
            }
        }

        /// <summary>
        /// 获取FTP账户信息的地址
        /// </summary>
        static public string SERVER_GET_FTP_Address
        {
            get
            {
                // The API server answers here with the FTP account that the appliance uploads
                // recordings to.
                return "http://"+SERVER_API_IP+":8081/ecp/bbt/videoRecordFtpPath";
            }
        }

        /// <summary>
        /// 视频录制地址
        /// </summary>
        static public string SERVER_VIDEO_RECORD
        {
            get
            {
                // Used both as the upload callback handed to the appliance and as the endpoint for
                // listing and inserting video records.
                return "http://" + SERVER_API_IP + ":8081/ecp/bbt/videoRecordService";
            }
        }


        /// <summary>
        /// Turns the appliance's live broadcast on ("true") or off ("false"); true when it agrees.
        /// </summary>
        static public bool Set_LiveFlag(string flag)
        {
            try
            {
                // The flag is placed in the JSON body as given, so callers pass "true" or "false".
                string reply = new ServerHelper().PostData_2(SERVER_VIDEO_URL + "setLiveFlag", "{\"liveFlag\":\"" + flag + "\"}");
                // A reply of "01" counts as failure before any parsing; otherwise only returnCode
                // "1000" counts as success, and a non-JSON reply or a missing returnCode throws
                // and lands in the catch.
                return reply != "01" && Newtonsoft.Json.Linq.JObject.Parse(reply)["returnCode"].ToString() == "1000";
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// ping ip
        /// </summary>
        /// <param name="strIpOrDName"></param>
        /// <returns></returns>
        static public bool PingIp(string strIpOrDName)
        {
            try
            {
                // A null or empty host fails at once, without sending a request.
                if (string.IsNullOrEmpty(strIpOrDName))
                {
                    return false;
                }

                Ping ping = new Ping();//创建一个Ping对象
                // Waits at most 120 milliseconds for the echo reply, so a slow host reports false
                // just as an unreachable one does.
                PingReply reply = ping.Send(strIpOrDName, 120);

                    if (reply.Status == IPStatus.Success)
                    {
                        return true;
                    }


                return false;
            }
            catch (Exception ex)
            {
                // Any exception from Ping, such as an unresolvable name, is reported as false.
                return false;
            }
        }

        /// <summary>
        /// Keep-alive interval as a string: VideoService sends it as the keep-alive body and
        /// converts it to seconds for its timer, so it must hold an integer greater than 5.
        /// </summary>
        static public string SERVER_Frequency = "40";

    }
}

/*
 * Sends a local file to the server in one of two ways. upload builds a multipart form from the
 * current course and user records in LoginInfo, app identifiers in BBTPublic and a signature over
 * the file name, posts it through HttpUploader, and hands back the raw reply bytes. Upload_Request
 * streams the file as the raw body of a POST in 4096-byte chunks, drives a ProgressBar, prints
 * timing to the console and checks for a one-line "Success" reply. upload reports failure as
 * false, Upload_Request as 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Collections;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace banbantong.Utils
{
    class FileUploader
    {
        public static bool upload(string filePath, string fileName, string resourceType, string strShare, out byte[] responseBytes)
        {
            try
            {
                string postUrl = ServerConfig.SERVER_UPLOAD_URL;
                FileInfo file = new FileInfo(filePath);
                // A missing file returns false with null responseBytes before any network work;
                // the out parameter is set on every path.
                if (!file.Exists)
                {
                    responseBytes = null;
                    return false;
                }
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);

                string contentType = "application/octet-stream";

                // The whole file is held in memory and sent as a single form part.
                Byte[] fileData = new Byte[fs.Length];

                fs.Read(fileData, 0, (int)fs.Length);
                fs.Close();

              

                HttpUploader httpUploader = new HttpUploader();
                ArrayList formItems = new ArrayList();
                // Each lookup throws if LoginInfo holds no value for the key; the catch then logs
                // the error and returns false.
                string versionId = LoginInfo.CourseInfo["versionId"].ToString();
                string gradeId = LoginInfo.CourseInfo["gradeId"].ToString();
                string coursesId = LoginInfo.CourseInfo["courseId"].ToString();
                string userName = LoginInfo.userInfo["userName"].ToString();
                string userAccount = LoginInfo.userInfo["userAccount"].ToString();
                string custId = LoginInfo.userInfo["custId"].ToString();
                string userId = LoginInfo.userInfo["userId"].ToString();
                string proviceCode = LoginInfo.userInfo["proviceCode"].ToString();
                string cityCode = LoginInfo.userInfo["cityCode"].ToString();
                string countryCode = LoginInfo.userInfo["countryCode"].ToString();

                formItems.Add(httpUploader.CreateFieldData("versionId", versionId));
                formItems.Add(httpUploader.CreateFieldData("gradeId", gradeId));
                formItems.Add(httpUploader.CreateFieldData("coursesId", coursesId));
                formItems.Add(httpUploader.CreateFieldData("userName", userName));
                formItems.Add(httpUploader.CreateFieldData("userAccount", userAccount));
                formItems.Add(httpUploader.CreateFieldData("custId", custId));
                formItems.Add(httpUploader.CreateFieldData("parentId", BBTPublic.parentId));
                formItems.Add(httpUploader.CreateFieldData("isPublic", strShare));//是否公开分享
                formItems.Add(httpUploader.CreateFieldData("resourceType", resourceType));

                formItems.Add(httpUploader.CreateFieldData("userId", userId));
                // The record key is spelled proviceCode, but the form field is sent as
                // provinceCode.
                formItems.Add(httpUploader.CreateFieldData("provinceCode", proviceCode));
                formItems.Add(httpUploader.CreateFieldData("cityCode", cityCode));
                formItems.Add(httpUploader.CreateFieldData("countryCode", countryCode));
                formItems.Add(httpUploader.CreateFieldData("AppId", BBTPublic.APPID_2));
                formItems.Add(httpUploader.CreateFieldData("Source", BBTPublic.APPID_Type));

                // Only fileName is signed with appSecret, and the signature is sent as the
                // ciphertext field.
                SortedDictionary<String, String> jsonData = new SortedDictionary<string, string>();
                jsonData.Add("fileName", fileName);
                string str = open189_sign.v1.Utility.DoSignature(jsonData, BBTPublic.appSecret);
                formItems.Add(httpUploader.CreateFieldData("ciphertext",str));


                // The file part is added after all text fields, with a generic octet-stream
                // content type.
                formItems.Add(httpUploader.CreateFieldData("Filedata", fileName, contentType, fileData));

                byte[] formData = httpUploader.JoinBytes(formItems);

                // UploadData fills responseBytes, and its bool is returned unchanged.
                bool result = httpUploader.UploadData(postUrl, formData, out responseBytes);
                return result;
            }
            catch (Exception e)
            {
                ErrorLog.LogText loger = new ErrorLog.LogText(System.DateTime.Now.ToString("yyyy-MM-dd"));
                // Message and stack trace are logged as two entries, then the method reports
                // failure instead of throwing.
                loger.LogWriter(e.Message,true); //记录日志
                loger.LogWriter(e.StackTrace,true); //记录日志              
                responseBytes = null;
                return false;
            }
        }

        public static int Upload_Request(string address, string fileNamePath, ProgressBar progressBar)
        {
            int ret;
            ret = 0;
            FileStream fileStream = new FileStream(fileNamePath, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader((Stream)fileStream);
            // The server gets the file name only from this query parameter, because the body
            // carries just the raw bytes.
            address = address + "?filename=" + Path.GetFileName(fileNamePath);
            var request = (HttpWebRequest)WebRequest.Create(new Uri(address));
            request.Method = "POST";
            // With write buffering off, ContentLength has to be set before GetRequestStream, so it
            // is assigned from the file length here.
            request.AllowWriteStreamBuffering = false;
            // 30000 ms, that is 30 seconds.
            request.Timeout = 30000;
            long ff = fileStream.Length;
            request.ContentLength = ff;
            try
            {
                // Progress counts bytes: Maximum is the file length and Value follows the bytes
                // sent.
                progressBar.Maximum = (int)fileStream.Length;
                progressBar.Minimum = 0;
                progressBar.Value = 0;
                int bufferLength = 4096;
                var buffer = new byte[bufferLength];
                long allbye = 0;

                DateTime startTime = System.DateTime.Now;

                // read file and write to stream
                int size = binaryReader.Read(buffer, 0, bufferLength);
                var stream = request.GetRequestStream();
                while (size > 0)
                {
                    stream.Write(buffer, 0, size);
                    allbye += (long)size;
                    progressBar.Value = (int)allbye;
                    TimeSpan span = DateTime.Now - startTime;
                    double time = span.TotalSeconds;
                    Console.WriteLine("已用时：" + time.ToString("F2") + "秒");
                    // Below 0.1 s only a connecting message is printed; after that, e.g. 2048000
                    // bytes in 2 s gives 2048000/1024 = 2000, then 2000/2 = 1000.00 KB/s.
                    if (time > 0.1)
                    {
                        Console.WriteLine(" 平均速度：" + (allbye / 1024 / time).ToString("0.00") + "KB/秒");

                    }
                    else
                    {
                        Console.WriteLine(" 正在连接…");
                    }
                    // E.g. 1048576 of 4194304 bytes prints 25.00% and then 1.00M/4.00M.
                    Console.WriteLine("已上传：" + ((double)allbye * (double)100 / (double)ff).ToString("F2") + "%");
                    Console.WriteLine(((double)allbye / (double)1048576).ToString("F2") + "M/" + ((double)ff / (double)1048576).ToString("F2") + "M");
                    // Pumps the UI message loop so the progress bar repaints while this loop runs
                    // on the calling thread.
                    System.Windows.Forms.Application.DoEvents();
                    size = binaryReader.Read(buffer, 0, bufferLength);
                }
                stream.Close();
                var httpWebResponse = request.GetResponse();
                var responseStream = httpWebResponse.GetResponseStream();
                var streamReader = new StreamReader(responseStream);
                var responseString = streamReader.ReadLine();
                responseStream.Close();
                streamReader.Close();
                // Only the first response line counts: "Success" gives 1, and "Error" or any other
                // line leaves 0.
                if (responseString == "Success")
                {
                    ret = 1;
                }
                else if (responseString == "Error")
                {
                    ret = 0;
                }
            }
            catch (Exception catche)
            {
                // Any failure while sending or reading the reply is printed and gives 0.
                Console.WriteLine(catche.ToString());
                ret = 0;
            }
            finally
            {
                // Runs on every path once the try has started, closing the file stream and its
                // reader.
                fileStream.Close();
                binaryReader.Close();
            }
            return ret;
        }

    }
}

/*
 * Builds a multipart/form-data request body piece by piece and posts it with WebClient. Each
 * instance fixes one boundary when it is created. Its part builders, JoinBytes and UploadData must
 * all run on that same instance, or the delimiters in the body will not match the Content-Type
 * header. The usual order is: build each part, collect the parts in an ArrayList, join them, then
 * upload.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;

namespace banbantong.Utils
{
    /// <summary>
    /// Builds a multipart/form-data body from fields and files and posts it.
    /// </summary>
    class HttpUploader
    {
        /// <summary>
        /// The boundary is the clock's ticks in hex behind a fixed prefix. It is set once per
        /// instance and never changes afterwards.
        /// </summary>
        private readonly string boundary = "----bbt" + DateTime.Now.Ticks.ToString("x");

        public byte[] CreateFieldData(string name, string value)
        {
            // A text part: the delimiter line, the disposition header naming the field, a blank
            // line, the value, then CRLF. The name and value go in unescaped.
            return Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"\r\n\r\n" + value + "\r\n");
        }

        public byte[] CreateFieldData(string name, string fileName, string contentType, byte[] data)
        {
            byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + name + "\"; filename=\"" + fileName + "\"\r\nContent-Type: " + contentType + "\r\n\r\n");
            MemoryStream ms = new MemoryStream();
            ms.Write(head, 0, head.Length);
            ms.Write(data, 0, data.Length);
            // The CRLF after the raw file bytes ends the part, so the next delimiter starts on its
            // own line.
            ms.Write(new byte[] { 13, 10 }, 0, 2);
            return ms.ToArray();
        }

        /// <summary>
        /// The parts one after another, then the closing boundary.
        /// </summary>
        public byte[] JoinBytes(ArrayList parts)
        {
            MemoryStream ms = new MemoryStream();
            // Every element must be a byte[]; anything else throws InvalidCastException here.
            foreach (byte[] part in parts)
            {
                ms.Write(part, 0, part.Length);
            }
            // The closing delimiter carries a trailing "--", which marks the end of the body.
            byte[] end = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");
            ms.Write(end, 0, end.Length);
            return ms.ToArray();
        }

        /// <summary>
        /// Returns false and a null responseBytes on any exception, after logging its message. On
        /// success, responseBytes holds the server's reply.
        /// </summary>
        public bool UploadData(string url, byte[] data, out byte[] responseBytes)
        {
            try
            {
                WebClient client = new WebClient();
                client.Headers.Add("Content-Type", "multipart/form-data; boundary=" + boundary);
                responseBytes = client.UploadData(url, "POST", data);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.LogText.WriteLog(ex.Message);
                responseBytes = null;
                return false;
            }
        }
    }
}

/*
 * Moves one numbered part of a file between the local disk and a remote server, using the URL,
 * buffer size and per-part arrays held by a shared ThreadDUTool. receive fetches the part's byte
 * range over HTTP into the part's file, and FTPUploadFile sends the part's local file to the
 * configured FTP folder. Both add transferred bytes to the tool's downloadCount and then mark the
 * part's threadw flag, which the tool polls to learn that every part is finished. The one-argument
 * constructor sets only the part index.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;

namespace banbantong
{
    public class HttpFile
    {
        /// <summary>
        /// Output file for the part, created by receive.
        /// </summary>
        FileStream fs;

        HttpWebRequest request;

        Stream ns ;

        public byte[] nbytes;

        public int nreadsize;

        /// <summary>
        /// Index of this instance's part in the ThreadDUTool arrays.
        /// </summary>
        private int threadCount;

        private ThreadDUTool threadDUTool;

        public HttpFile(int thread)
        {
            this.threadCount = thread;
        }

        public HttpFile(ThreadDUTool _threadDUTool, int thread)
        {
            this.threadDUTool = _threadDUTool;
            this.threadCount = thread;
        }

        public void receive()
        {
            ns = null;
            nbytes = new byte[threadDUTool.byteLength];
            nreadsize = 0;
            fs = new FileStream(threadDUTool.filenamew[this.threadCount], FileMode.Create);
            try
            {
                request = (HttpWebRequest)WebRequest.Create(threadDUTool.strDownloadUrl);
                // The HTTP range end is inclusive and filesizew holds the share minus one, so
                // start 200 with size 99 requests bytes 200 to 299, exactly 100 bytes.
                request.AddRange(threadDUTool.filestartw[this.threadCount], threadDUTool.filestartw[this.threadCount] + threadDUTool.filesizew[this.threadCount]);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                ns = request.GetResponse().GetResponseStream();
                nreadsize = ns.Read(nbytes, 0,threadDUTool.byteLength);
                // Read returns 0 only at the end of the response stream, which ends the copy.
                while (nreadsize > 0)
                {
                    fs.Write(nbytes, 0, nreadsize);
                    nreadsize = ns.Read(nbytes, 0, threadDUTool.byteLength);
                    threadDUTool.downloadCount += nreadsize;
                }
                fs.Close();    
                ns.Close();
            }catch (System.Exception ex)
            {                
                fs.Close();
            }
            // Set after the try/catch, so a failed part still counts as done and the merge wait
            // does not hang.
            threadDUTool.threadw[this.threadCount] = true;
        }


        public void FTPUploadFile()
        {
            FileInfo fi = null;

            FileStream fstr = null;

            FtpWebRequest ftpws = null;

            Stream flstrm = null;

            try
            {
                fi = new FileInfo(threadDUTool.filenamew[this.threadCount]);
                ftpws = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + ServerConfig.SERVER_UPLOAD_FTP_PATH + "/" + fi.Name));
                ftpws.Credentials = new NetworkCredential(ServerConfig.SERVER_UPLOAD_FTP_USER, ServerConfig.SERVER_UPLOAD_FTP_PASSWORD);
                ftpws.KeepAlive = false;
                ftpws.Method = WebRequestMethods.Ftp.UploadFile;
                ftpws.UseBinary = true;
                // The FTP upload declares the whole part file's length before any bytes are
                // written.
                ftpws.ContentLength = fi.Length;

                byte[] buffer = new byte[threadDUTool.byteLength];
                fstr = fi.OpenRead();
                flstrm = ftpws.GetRequestStream();
                int nread = fstr.Read(buffer, 0, threadDUTool.byteLength);
                while (nread != 0)
                {
                    flstrm.Write(buffer, 0, nread);
                    threadDUTool.downloadCount += nread;
                    nread = fstr.Read(buffer, 0, threadDUTool.byteLength);
                }
                flstrm.Close();
                ((FtpWebResponse)ftpws.GetResponse()).Close();
                threadDUTool.threadw[this.threadCount] = true;
            }
            catch (System.Exception ex)
            {
                // On failure the part's threadw flag stays false and downloadCount is set to -1.
                threadDUTool.downloadCount = -1;
            }
            finally
            {
                if (ftpws != null)
                {
                    ftpws.Abort();
                }
                if (fstr != null)
                {
                    fstr.Close();
                }
                if (flstrm != null)
                {
                    flstrm.Close();
                }
            }
        }
    }
}

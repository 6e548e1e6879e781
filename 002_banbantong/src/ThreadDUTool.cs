/*
 * Splits a transfer into a fixed number of parts, given by thread, and runs one HttpFile worker
 * thread per part. DownloadBegin asks the server for the total length, cuts it into byte ranges
 * and starts workers that fetch each range into a temp file. It also starts hbfile, which waits
 * for every threadw flag and joins the temp files into LocalPath, while DownloadBegin polls
 * isDownload until the join is done. upload runs Split_File, which cuts a local file into part
 * files and adds their names to the parameter Json, then Upload_File, which sends the parts by FTP
 * in parallel and checks the byte total, then Sent_Parameter, which uploads the Json as a .txt
 * file. Workers write the shared arrays and downloadCount from their own threads.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace banbantong
{
    public class ThreadDUTool
    {
        /// <summary>
        /// Number of parts and worker threads; every per-part array is sized by it.
        /// </summary>
        public int thread = 10;

        /// <summary>
        /// Per-part completion flags, set true by the workers and polled by hbfile and Upload_File.
        /// </summary>
        public bool[] threadw;

        public string[] filenamew;

        /// <summary>
        /// Offset where each part begins in the whole file.
        /// </summary>
        public int[] filestartw;

        /// <summary>
        /// Each part's length minus one, so start plus this value is the part's last byte.
        /// </summary>
        public int[] filesizew;

        public string LocalPath = "";

        public string strDownloadUrl = "";

        /// <summary>
        /// Bytes moved so far, summed by the workers.
        /// </summary>
        public int downloadCount = 0;

        public int O_filesize = 0;

        public string FileName = "";

        /// <summary>
        /// Buffer size for every read; DownloadBegin and Split_File set it to one part's share.
        /// </summary>
        public int byteLength = 10 * 1024 * 1024;

        public bool hb;

        /// <summary>
        /// Set by hbfile after the merge, and by Upload_File; DownloadBegin loops until it is true.
        /// </summary>
        private bool isDownload = false;

        public void DownloadBegin(string strUrl,string strLocalPath, string strFileName)
        {
            isDownload = false;
            LocalPath = strLocalPath;
            strDownloadUrl = strUrl;
            FileName = strFileName;

            HttpWebRequest urlrequest;
            // A failing size request is passed on to the caller.
            long totalLength=0;

            try
            {
                urlrequest = (HttpWebRequest)WebRequest.Create(strDownloadUrl);
                // The length comes from the response headers, and Abort drops the connection
                // without reading the body.
                totalLength = urlrequest.GetResponse().ContentLength;
                urlrequest.Abort();
            }
            catch (System.Exception ex)
            {
                throw;
            }

            threadw = new bool[thread];
            filenamew = new string[thread];
            filestartw= new int[thread];
            filesizew= new int[thread];
            int l = 0;
            // Every part gets s bytes and the last part also takes the remainder: for 2003 bytes,
            // s is 200 and e is 203, so part 9 starts at 1800 with filesizew 202, covering bytes
            // 1800 to 2002.
            int s = (int)totalLength / thread;
            byteLength = s;
            int e = s + (int)totalLength % thread;
            for (l = 0; l < thread; l++)
            {
                threadw[l] = false;
                // Temp parts go to StartupPath\temp as FileName_index.dat; hbfile reads them back
                // in index order.
                filenamew[l] = System.Windows.Forms.Application.StartupPath+"\\temp\\" + FileName + "_" + l.ToString() + ".dat";
                if (l < thread - 1)
                {
                    filestartw[l] = s * l;
                    filesizew[l] = s - 1;
                }
                else
                {
                    filestartw[l] = s * l;
                    filesizew[l] = e - 1;
                }
            }


            Thread[] threadlist = new Thread[thread];
            HttpFile[] httpfilelist = new HttpFile[thread];
            for (l = 0; l < thread; l++)
            {
                httpfilelist[l] = new HttpFile(this, l);
                // The threads are never joined; each worker reports completion through its threadw
                // entry.
                threadlist[l] = new Thread(new ThreadStart(httpfilelist[l].receive));
                threadlist[l].Start();
            }
            Thread hbthread = new Thread(new ThreadStart(hbfile));
            hbthread.Start();

            // Blocks the caller, checking every 120 ms, until hbfile finishes the merge.
            while(true)
            {
                Thread.Sleep(120);
                if(isDownload)
                {
                    break;
                }
            }
        }


        /// <summary>
        /// 文件拼接 
        /// </summary>
        public void hbfile()
        {
            // A pass that meets a false flag sleeps 100 ms and starts again; only a pass that
            // finds all flags true leads to the merge.
            int i;
            while (true)
            {
                hb = true;
                for (i = 0; i < thread; i++)
                {
                    if (threadw[i] == false)
                    {
                        hb = false;
                        Thread.Sleep(100);
                        break;
                    }
                }
                if (hb == true)
                {
                    break;
                }
            }
            FileStream fsm, tempfs;
            int nreadsize;
            byte[] nbytes = new byte[byteLength];
            // FileMode.Create truncates any existing file at LocalPath.
            fsm = new FileStream(LocalPath, FileMode.Create);
            // Parts are appended in index order, so the output follows the byte ranges.
            for (i = 0; i < thread; i++)
            {
                tempfs = new FileStream(filenamew[i], FileMode.Open);
                while (true)
                {
                    nreadsize = tempfs.Read(nbytes, 0, byteLength);
                    if (nreadsize > 0)
                    {
                        fsm.Write(nbytes, 0, nreadsize);
                    }
                    else
                    {
                        break;
                    }
                }
                tempfs.Close();
            }
            fsm.Close();
            isDownload = true;
        }

        public bool upload(string strFilePath,string strFileName,Json jaParameter)
        {
            bool flag = true;
            // The do/while(false) runs once; each step runs only if the one before it succeeded,
            // and flag reports whether all three did.
            do
            {
                /// 拆分文件
                if (Split_File(strFilePath, strFileName, jaParameter))
                {
                    /// 上传文件
                    if (Upload_File())
                    {
                        /// 发送参数
                        if (Sent_Parameter(jaParameter, strFileName))
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                    else
                    {
                        flag = false;
                    }
                }
                else
                {
                    flag = false;
                }
                break;
            } while (false);
            return flag;
        }

        private bool Sent_Parameter(Json jaParameter,string strFileName)
        {
            bool flag = false;
            FtpWebRequest ftpws = null;
            Stream flstrm = null;
            try
            {
                // The Json text is sent as UTF-8 to a .txt named after strFileName, in the same
                // FTP folder as the parts.
                byte[] byptArr = System.Text.Encoding.UTF8.GetBytes(jaParameter.Value.ToString());
                ftpws = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + ServerConfig.SERVER_UPLOAD_FTP_PATH + "/" + strFileName + ".txt")); 
                ftpws.Credentials = new NetworkCredential(ServerConfig.SERVER_UPLOAD_FTP_USER, ServerConfig.SERVER_UPLOAD_FTP_PASSWORD); 
                ftpws.KeepAlive = false;
                ftpws.Method = WebRequestMethods.Ftp.UploadFile;
                ftpws.UseBinary = true;
                ftpws.ContentLength = byptArr.Length;

                int buffLength = 1024;
                flstrm = ftpws.GetRequestStream();
                MemoryStream mstrmm = new MemoryStream(byptArr);
                byte[] buff = new byte[buffLength];
                int contentLeng = 0;
                int totalLeng = 0;
                // Copies in 1024-byte chunks until Read returns 0.
                while (true)
                {
                    contentLeng = mstrmm.Read(buff, 0, buff.Length);
                    if (contentLeng == 0)
                    {
                        break;
                    }
                    totalLeng += contentLeng;
                    flstrm.Write(buff, 0, contentLeng);
                }
                flstrm.Close();
                ((FtpWebResponse)ftpws.GetResponse()).Close();
                flag = true;
            }
            catch (System.Exception ex)
            {
                flag = false;
            }
            finally
            {
                if (ftpws != null)
                {
                    // Runs on success as well, after the response has been closed.
                    ftpws.Abort();
                }
                if (flstrm != null)
                {
                    flstrm.Close();
                }
            }
            return flag;
        }

        private bool Upload_File()
        {
            bool flag = false;
            // Relies on filenamew and threadw as set by Split_File; each worker sends the part
            // file at its index.
            Thread[] threadlist = new Thread[thread];
            HttpFile[] httpfilelist = new HttpFile[thread];
            for (int l = 0; l < thread; l++)
            {
                httpfilelist[l] = new HttpFile(this, l);
                threadlist[l] = new Thread(new ThreadStart(httpfilelist[l].FTPUploadFile));
                threadlist[l].Start();
            }
            int i = 0;
            // Waits the same way as hbfile, until every part's upload has set its flag.
            while (true)
            {
                hb = true;
                for (i = 0; i < thread; i++)
                {
                    if (threadw[i] == false)
                    {
                        hb = false;
                        Thread.Sleep(100);
                        break;
                    }
                }
                if (hb == true)
                {
                    break;
                }
            }
            isDownload = true;
            flag = true;
            int result = O_filesize - downloadCount;

            // Split_File writes filesizew[i] + 1 bytes per part, the part's full share, so
            // the parts total O_filesize bytes. For 1005 bytes over 10 parts that is 9 *
            // 100 + 105 = 1005.
            if (O_filesize == downloadCount)
                flag = true;
            else
                flag = false;
            return flag;
        }

        /// <summary>
        /// 文件拆分
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="strFileName"></param>
        /// <param name="jaParameter"></param>
        /// <returns></returns>
        public bool Split_File(string strFilePath, string strFileName, Json jaParameter)
        {
            bool flag = true;
            try
            {
                Json js = new Json();
                /// 创建线程数组和文件名，始位置，大小
                threadw = new bool[thread];
                filenamew = new string[thread];
                filestartw = new int[thread];
                filesizew = new int[thread];

                /// 取出文件大小
                System.IO.FileInfo info = new System.IO.FileInfo(strFilePath);
                long lsg = info.Length;

                // The whole file's length, later compared with downloadCount.
                O_filesize = (int)lsg;

                /// 拆分文件
                FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);// 打开文件
                // The whole file is read into memory, and the parts are written out as slices of
                // this array.
                byte[] ptArr = new byte[fs.Length];// 实例化一个和文件一样大小的数组
                fs.Read(ptArr, 0, (int)fs.Length);// 读取文件内容到数组中
                int s = (int)lsg / thread;// 得到线程数拆分后每块的大小
                byteLength = s;
                int e = s + (int)lsg % thread;// 读取的最后一段大小
                // 设置 动态的FileList 参数
                for (int i = 0; i < thread; i++)
                {
                    /// 初始化线程运行标记
                    threadw[i] = false;

                    /// 获得文件名
                    string newstr = strFileName.Replace(".mp4", "");
                    // The part name drops ".mp4" from strFileName and appends the index, so
                    // "a.mp4" gives "a_3.mp4" under StartupPath\live_screen.
                    filenamew[i] = System.Windows.Forms.Application.StartupPath + "\\live_screen\\" + newstr + "_" + i.ToString() + ".mp4";
                    
                    Json jsFile = new Json();
                    ((System.Collections.Hashtable)jsFile).Add("name", newstr + "_" + i.ToString()+ ".mp4");
                    // Each part's name goes into jaParameter under "fileList", and Sent_Parameter
                    // later uploads jaParameter.
                    jaParameter.Add("fileList", jsFile);
                    
                    FileStream fstream = new FileStream(filenamew[i].ToString(), FileMode.Create, FileAccess.Write);

                    if (i < thread - 1)
                    {
                        filestartw[i] = s * i;
                        filesizew[i] = s - 1;
                    }
                    else
                    {
                        filestartw[i] = s * i;
                        filesizew[i] = e - 1;
                    }
                    // Writes filesizew[i] + 1 bytes from the part's start offset. With s = 100 that is
                    // 100 bytes for each of parts 0-8.
                    fstream.Write(ptArr, filestartw[i], filesizew[i] + 1);
                    fstream.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception makes upload stop before the FTP steps.
                flag = false;
            }
            return flag;
        }
    }
}

/*
 * Starts and stops a live broadcast from a recording device, and shows the resulting viewer link.
 * The start/stop button checks the configured device IP and type. It pings the device and calls
 * VideoConfig.Set_LiveFlag("true"). StartRssTask_2 then starts a recording task, inserts a record
 * and posts the session to a server, whose returned liveUrl is shown as text and as a QR code.
 * Stopping stops the task and posts a stop status, each tried up to four times. IsVideoRecord is
 * the shared state: it picks start or stop on click, sets the button caption, and makes closing
 * hide the window while live.
 */
using banbantong;
using banbantong.Settings;
using ErrorLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ThoughtWorks.QRCode.Codec;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Drawing;

namespace skpages
{
    /// <summary>
    /// FrmLinePlayer.xaml 的交互逻辑
    /// </summary>
    public partial class FrmLinePlayer : Window
    {
        #region 变量
        /// <summary>
        /// Created anew by StartRssTask_2 on each start; Send_Data and recordStop_2 read its UgID,
        /// returnData and StopTask, so they need a start to have run first.
        /// </summary>
        private VideoInterface _Video;
        /// <summary>
        /// Backing field for IsVideoRecord; the code below writes it only through the property so
        /// the button caption follows it.
        /// </summary>
        private bool _IsVideoRecord = false;
        //题目
        public string sTitle = "";
        //口令
        public string sPassword = "";
        #endregion

        public FrmLinePlayer()
        {
            InitializeComponent();
        }

        public delegate void AsyncFuncDelegate(string strType, string strName);

       

        //关闭
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // While live the window is only hidden, so this instance and its session state
            // survive; otherwise it is closed.
            if (IsVideoRecord)
            {
                this.Hide();
            }
            else
            {
                this.Close();
            }
        }

        //是课点录播
        public bool IsVideoRecord
        {
            get { return _IsVideoRecord; }
            set
            {
                _IsVideoRecord = value;
                // The setter can be called from any thread, so control updates go through the
                // dispatcher when the caller is not the window's thread; both branches make the
                // same changes.
                if (this.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
                {
                    this.bbtStart.Dispatcher.Invoke((Action)(() =>
                    {
                        // Recording turns the same button into the stop control; not recording
                        // turns it back to start and clears the status label.
                        if (_IsVideoRecord)
                        {
                            this.bbtStart.Content = "结束直播";
                            this.bbtStart.IsEnabled = true;
                        }
                        else
                        {
                            this.bbtStart.Content = "开始直播";
                            this.bbtStart.IsEnabled = true;
                            this.lblMessage.Content = "";
                        }
                    }));
                }
                else
                {
                    if (_IsVideoRecord)
                    {
                        this.bbtStart.Content = "结束直播";
                        this.bbtStart.IsEnabled = true;
                    }
                    else
                    {
                        this.bbtStart.Content = "开始直播";
                        this.bbtStart.IsEnabled = true;
                        this.lblMessage.Content = "";
                    }
                }
            }
        }
        #region 服务器注册录播日志
        // 将录播信息发送至服务器
        private String Send_Data(String flag)
        {
            // Builds a form-style body of key=value pairs joined by '&'. For "start" it adds
            // region, school, user, title, password and the device's live URL and data from
            // _Video.returnData, with livestatus=0. For "stop" it sends only taskid, userid and
            // livestatus=1. Returns "" on success, otherwise a message for lblMessage; any
            // exception while building or posting yields the fixed device-error text.
            try
            {
                ServerHelper server = new ServerHelper();
                string sendStr = "taskid=" + _Video.UgID;
                sendStr += "&userid=" + LoginInfo.UserId;
                if (flag == "start")
                {
                    sendStr += "&provincecode=" + LoginInfo.provinceCode.ToString();
                    sendStr += "&provincename=" + LoginInfo.userInfo["proviceName"].ToString();
                    sendStr += "&citycode=" + LoginInfo.userInfo["cityCode"].ToString();
                    sendStr += "&cityname=" + LoginInfo.userInfo["cityName"].ToString();
                    sendStr += "&countrycode=" + LoginInfo.userInfo["countryCode"].ToString();
                    sendStr += "&countryname=" + LoginInfo.userInfo["countryName"].ToString();
                    sendStr += "&schoolid=" + LoginInfo.schoolId;
                    sendStr += "&schoolname=" + LoginInfo.userInfo["custName"].ToString();
                    sendStr += "&username=" + LoginInfo.UserName;
                    sendStr += "&title=" + sTitle;
                    sendStr += "&password=" + sPassword;
                    sendStr += "&liveurl=" + _Video.returnData["reqLiveUrl"].ToString();
                    sendStr += "&f1=" + _Video.returnData["reqLiveData"].ToString();
                    // The timestamp is concatenated in the current culture's default DateTime
                    // format.
                    sendStr += "&createtime=" + DateTime.Now;
                    sendStr += "&livestatus=0";
                }
                else if (flag == "stop")
                {
                    sendStr += "&livestatus=1";
                }

                String strResult = server.PostData_test(ServerConfig.SERVER_Online_SeeUserService, sendStr.ToString());
                // An empty reply or the literal "01" counts as a failed post; the message then
                // includes the service address and the full request body.
                if (String.IsNullOrEmpty(strResult) || strResult == "01")
                {
                    return "提交直播信息时出错：serverHelper.PostData_test(" + ServerConfig.SERVER_Online_SeeUserService + ", " + sendStr.ToString() + ")";
                }
                else
                {
                    // code, liveUrl and msg must all be present: a missing key gives null, its
                    // ToString throws, and the catch returns the fixed message.
                    JObject jo = JObject.Parse(strResult);
                    String result = jo["code"].ToString();
                    string liveUrl = jo["liveUrl"].ToString();
                    String msg = jo["msg"].ToString();
                    JArray ja = new JArray();
                   
                    // Only code "200" is success. Dispatcher.Invoke runs synchronously here, so
                    // txLiveUrl already holds the server's liveUrl when StartRssTask_2 reads it
                    // for the QR code.
                    if ("200".Equals(result.Trim()))
                    {
                        //更改地址
                        this.Dispatcher.Invoke((Action)(() =>
                        {
                            this.txLiveUrl.Text = liveUrl;
                           
                        }));
                        return "";
                    }
                    else
                    {
                        return "提交直播信息时返回了失败状态：" + "Code:" + result + " 信息:" + msg;
                    }
                }
            }
            catch (Exception)
            {
                return "录播一体机返回异常，请稍后重试";
            }

        }
        #endregion

        #region 调用录制的命令
        //开始/停止直播
        public void bbtStart_Click(object sender, RoutedEventArgs e)
        {
            // Disabled while the attempt runs; the branches below re-enable it, either directly or
            // through the IsVideoRecord setter.
            this.bbtStart.IsEnabled = false;
            int i = 0;
            // Captured at click time so Send_Data posts exactly what the boxes showed.
            sTitle = this.txtTitle.Text;
            sPassword = this.txtSeePassWord.Text;
            if (bbtConfig.vedioIp == null || bbtConfig.vedioIp.Trim() == "")
            {
                this.lblMessage.Content = "未设置的录播设备的IP地址，请设置录播设备的IP地址";
                this.bbtStart.IsEnabled = true;
            }
            else if (IsVideoRecord == false)
            {

                // Only the "rss" device type goes on to start a broadcast; any other type just
                // reports that and stays off.
                if (bbtConfig.vedioType == "rss")//（1.点播授课 入库录播，并生成播放文件）
                {
                    // Start sequence: ping, then Set_LiveFlag("true"), then StartRssTask_2. A
                    // failure at any step leaves IsVideoRecord false with a message in lblMessage.
                    if (!VideoConfig.PingIp(bbtConfig.vedioIp.Trim()))
                    {
                        IsVideoRecord = false;//启动和停止按钮状态

                        this.Dispatcher.Invoke((Action)(() =>
                            {
                                this.Dispatcher.Invoke((Action)(() =>
                                {
                                    this.lblMessage.Content = "IP为： " + bbtConfig.vedioIp.Trim() + " 的录播设备连接失败，请检查设置";
                                }));
                            }));
                    }
                    else
                    {
                        if (!VideoConfig.Set_LiveFlag("true"))
                        {
                            this.Dispatcher.Invoke((Action)(() =>
                            {
                                IsVideoRecord = false;
                                this.lblMessage.Content = "启动异常，请重试";
                            }));
                        }
                        else
                        {

                            // StartRssTask_2 writes its own failure message, so nothing is shown
                            // here when it returns false.
                            if (StartRssTask_2())
                            {
                                this.Dispatcher.Invoke((Action)(() =>
                                {
                                    IsVideoRecord = true;
                                    this.lblMessage.Content = "正在直播...";
                                }));
                            }
                        }
                    }
                }

                else//（2-5点播授课 非入库录播，不生成播放文件）
                {
                    IsVideoRecord = false;
                    this.Dispatcher.Invoke((Action)(() =>
                    {
                        this.lblMessage.Content = "设置的录播设备不支持直播，请在设置中选择【一体机】";
                    }));
                }
                // A failed StartRssTask_2 never touches the setter, so the button is re-enabled
                // here; on success the setter already enabled it as the stop button.
                if (IsVideoRecord == false)
                {
                    this.bbtStart.IsEnabled = true;
                }
            }
            else
            {
                // Stop is tried up to four times. recordStop_2 returns true whenever its body does
                // not throw, so the first call without an exception ends the loop.
                for (i = 0; i < 4; i++)
                {
                    if (recordStop_2())
                    {
                        IsVideoRecord = false;
                        break;
                    }
                }
                this.bbtStart.IsEnabled = true;
            }
        }

        //开始录播
        private bool StartRssTask_2()
        {
            // Returns true only when the device task started, the record was inserted and the
            // server registration returned "". bolRegistered records that the server knows the
            // session, so a later exception posts a stop through recordStop_2.
            bool bolReturn = true;
            bool bolRegistered = false;

            try
            {
                this._Video = DataAccess.CreateVidelClass();                
                string strMessage = "";
                // StartRssTask fills strMessage with the text shown on failure; UgID is cleared
                // after a failed start.
                if (!this._Video.StartRssTask(sTitle, ref strMessage))
                {
                    bolReturn = false;
                    this._Video.UgID = "";
                    this.Dispatcher.Invoke((Action)(() =>
                    {
                        this.lblMessage.Content = strMessage;
                    }));
                }
                else
                {
                    if (this._Video.VideoRecord_Insert())
                    {
                        // Registration reads returnData from the task just started; "" means
                        // success, anything else is the message to show.
                        string sr = Send_Data("start");
                        if (sr == "")
                        {
                            bolRegistered = true;
                            this.Dispatcher.Invoke((Action)(() =>
                                                                          {
                                                                          // Encodes txLiveUrl's text in byte mode at fixed QR
                                                                          // version 7 (45 modules per side), error correction
                                                                          // M, 4 pixels per module.
                                                                          QRCodeEncoder qrcodeEncoder = new QRCodeEncoder();
                                qrcodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
                                qrcodeEncoder.QRCodeScale = 4;
                                qrcodeEncoder.QRCodeVersion = 7;
                                qrcodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
                                Bitmap img;
                                String qrcodetext = txLiveUrl.Text;
                                img = qrcodeEncoder.Encode(qrcodetext);                              
                                // GetHbitmap creates a GDI bitmap handle, which
                                // CreateBitmapSourceFromHBitmap turns into a WPF ImageSource for
                                // the Image control.
                                IntPtr ip = img.GetHbitmap();
                                System.Windows.Media.ImageSource ims = Imaging.CreateBitmapSourceFromHBitmap(ip,IntPtr.Zero,Int32Rect.Empty,BitmapSizeOptions.FromEmptyOptions());
                                this.LiveUrlImage.Source = ims;
                                this.LiveUrlImage.Visibility = System.Windows.Visibility.Visible;
                                this.copyLink.Visibility = System.Windows.Visibility.Visible;
                                // Title and password are locked while live because they were sent
                                // with the start registration; recordStop_2 unlocks them.
                                this.txtSeePassWord.IsEnabled = false;
                                this.txtTitle.IsEnabled = false;
                                this.Dispatcher.Invoke((Action)(() =>
                                {
                                    this.Dispatcher.Invoke((Action)(() =>
                                    {
                                        this.lblMessage.Content = "正在直播...";
                                    })); 
                                }));
                            }));
                        }
                        else
                        {
                            // Registration failed after the device task started, so the task is
                            // stopped, trying up to four times until StopTask returns true.
                            bolReturn = false;
                            this.Dispatcher.Invoke((Action)(() =>
                            {
                                this.Dispatcher.Invoke((Action)(() =>
                                {
                                    this.lblMessage.Content = sr;
                                })); 
                            }));
                            for (int i = 0; i < 4; i++)
                            {
                                if (this._Video.StopTask())
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same cleanup when inserting the record fails: report, then stop the
                        // device task with up to four tries.
                        bolReturn = false;
                        this.Dispatcher.Invoke((Action)(() =>
                        {
                            this.Dispatcher.Invoke((Action)(() =>
                            {
                                this.lblMessage.Content = "新增直播数据失败，稍后请重试";
                            })); 
                        }));
                        for (int i = 0; i < 4; i++)
                        {
                            if (this._Video.StopTask())
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                bolReturn = false;
                // Only a session already registered with the server gets a stop post; an exception
                // before registration just reports failure.
                if (bolRegistered)
                {
                    recordStop_2();
                }
                this.Dispatcher.Invoke((Action)(() =>
                {
                    this.lblMessage.Content = "启动异常，请重试";
                }));
            }
            return bolReturn;
        }

        //停止录播
        public bool recordStop_2()
        {
            // Restores the idle UI first, then stops the device task and posts "stop", each tried
            // up to four times; whichever loop succeeds clears IsVideoRecord. Returns true
            // whenever no exception occurs, even if every attempt returned failure. It touches
            // controls directly, so it runs on the UI thread, as both callers here do.
            bool bolReturn = false;
            this.LiveUrlImage.Visibility =System.Windows.Visibility.Collapsed;
            this.copyLink.Visibility = System.Windows.Visibility.Collapsed;
            this.txtSeePassWord.IsEnabled = true;
            this.txtTitle.IsEnabled = true;
            // Created with today's date in yyyy-MM-dd form; caught exceptions are written to it.
            LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
            try
            {
                for (int i = 0; i < 4; i++)
                {
                    if (this._Video.StopTask())
                    {
                        IsVideoRecord = false;
                        break;
                    }
                }
                for (int i = 0; i < 4; i++)
                {
                    string sr = Send_Data("stop");
                    if (sr == "")
                    {
                        IsVideoRecord = false;
                        break;
                    }
                }
                bolReturn = true;
            }
            catch (Exception errS)
            {
                log.ErrWriter(errS);
                bolReturn = false;
            }
            return bolReturn;
        }
        #endregion

        //程序最小化
        private void Minimized_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        //窗体启动事件
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //默认title
            txtTitle.Text = LoginInfo.CourseInfo["gradeName"].ToString() + LoginInfo.CourseInfo["courseName"].ToString() +  LoginInfo.CourseInfo["articleName"].ToString() + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            //生成口令
            txtSeePassWord.Text = CreateRadomPassword(4);
            // Starts in the idle state: QR code and copy link hidden, title and password editable.
            this.LiveUrlImage.Visibility = System.Windows.Visibility.Collapsed;
            this.copyLink.Visibility = System.Windows.Visibility.Collapsed;
            this.txtSeePassWord.IsEnabled = true;
            this.txtTitle.IsEnabled = true;
        }

        //随机生成口令
        private string CreateRadomPassword(int pwdLength)
        {
            // Each character takes four bytes from the cryptographic generator, reads them as a
            // uint and takes it modulo 10 to pick a digit. For example, bytes reading as
            // 1234567893 give index 3, the digit '3'. A length of 0 returns "".
            string strResult = "";
            string pwdStr = "0123456789";
            int i;
            using (System.Security.Cryptography.RNGCryptoServiceProvider ran = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                for (var k = 0; k < pwdLength; k++)
                {
                    ran.GetBytes(buffer);
                    i = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)pwdStr.Length);
                    strResult += pwdStr[i];
                }
            }
            return strResult;
        }
        //超链接点击事件
        private void OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the live URL with the shell's default handler; an empty box does nothing
                // and launch errors are ignored.
                if (this.txLiveUrl.Text.Trim() != "")
                { Process.Start(this.txLiveUrl.Text.Trim()); }
            }
            catch
            {
            }
        }

        //复制链接点击事件
        private void OnClick_2(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.txLiveUrl.Text.Trim() != "")
                {
                    // The MsgBoxEx with times=1 closes itself on its first timer tick, about 0.9 s
                    // later; clipboard errors are ignored.
                    System.Windows.Clipboard.SetText(txLiveUrl.Text.Trim());
                    MsgBoxEx msg = new MsgBoxEx(1, "直播地址复制成功!");
                   msg.Show();
                }
            }
            catch
            {
            }
        }

        //控制窗体漂移功能
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            { 
                // DragMove throws when the left button is not down, so the exception is swallowed.
                this.DragMove();
            }
            catch (Exception)
            {
            }
        }

        //二维码点击
        private void LiveUrlImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Same action as OnClick: open the live URL if there is one.
                if (this.txLiveUrl.Text.Trim() != "")
                { Process.Start(this.txLiveUrl.Text.Trim()); }
            }
            catch
            {
            }
        }
        //关闭
        private void ImClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Mirrors Close_Click: hide while live, otherwise close.
            if (IsVideoRecord)
            {
                this.Hide();
            }
            else
            {
                this.Close();
            }
        }


        #region 事件--只能输入数字、backspace键
        /// <summary>
        /// True only for a non-empty string whose every char passes char.IsDigit, which also
        /// accepts non-ASCII decimal digits.
        /// </summary>
        public bool IsNumber(string txt)
        {
            if (string.IsNullOrEmpty(txt))
            {
                return false;
            }

            foreach (char v in txt)
            {
                if (!char.IsDigit(v))
                    return false;
            }
            return true;
        }

        //为TextBox添加KeyDown事件，避免使用鼠标或者使用输入法输入非数字
        private void txtSeePassWord_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox t = sender as TextBox;
            // Keeps keypad digits, keypad decimal and Tab, and top-row digits or period without
            // Shift. A period is refused once the text already has one, and any other key is
            // marked handled.
            if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || e.Key == Key.Decimal || e.Key.ToString() == "Tab")
            {
                if (t.Text.Contains(".") && e.Key == Key.Decimal)
                {
                    e.Handled = true;
                }
                else
                    e.Handled = false;
            }
            else if (((e.Key >= Key.D0 && e.Key <= Key.D9) || e.Key == Key.OemPeriod) && (e.KeyboardDevice.Modifiers != ModifierKeys.Shift))
            {
                if (t.Text.Contains(".") && e.Key == Key.OemPeriod)
                {
                    e.Handled = true;
                }
                else
                    e.Handled = false;
            }
            else//其余全部屏蔽，对导航键
            {
                e.Handled = true;
            }
        }

        //为TextBox添加TextCompositionEventHandler事件，避免通过输入法输入字母
        private void txtSeePassWord_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejects input text containing any non-digit, which also covers characters committed
            // through an input method.
            Regex re = new Regex("[^0-9]+");
            e.Handled = re.IsMatch(e.Text);
        }

        //为textBox添加TextChanged事件，删除新输入的非数字内容
        private void txtSeePassWord_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Catches inserted text the other handlers missed, such as a paste. If the whole text
            // no longer parses as an int, the first change's inserted span is removed and the
            // caret set at its start. Example: "12" with "a" pasted at offset 2 gives "12a", which
            // fails TryParse, so one char at offset 2 is removed. Eleven digits exceed
            // int.MaxValue and are removed the same way.
            TextBox text = (sender as TextBox);

            TextChange[] change = new TextChange[e.Changes.Count];
            e.Changes.CopyTo(change, 0);
            int offset = change[0].Offset;
            //只检查新插入的字符串
            if (change[0].AddedLength > 0)
            {
                int num = 0;
                if (!int.TryParse(text.Text, out num))
                {
                    text.Text = text.Text.Remove(offset, change[0].AddedLength);
                    text.Select(offset, 0);
                }
            }
        }

        /// <summary>
        /// Starts the on-screen keyboard only when no process named osk is running. It prefers
        /// osk.exe in the application folder, otherwise starts it by name; errors are ignored.
        /// </summary>
        private void accountKeyboard_Click(object sender, RoutedEventArgs e)
        {
            try{
                FileInfo fi = new FileInfo(AppDomain.CurrentDomain.BaseDirectory + "\\osk.exe");
                if (fi.Exists)//搜索执行路径
                {
                    Process[] myprocess = Process.GetProcessesByName("osk");
                    if (myprocess.Length==0)
                    {
                        Process.Start(AppDomain.CurrentDomain.BaseDirectory + "\\osk.exe");
                    }
                   
                }
                else //搜索system32路径
                {
                    Process[] myprocess = Process.GetProcessesByName("osk");
                    if (myprocess.Length == 0)
                    {
                        Process.Start("osk.exe");
                    }
                }
            }catch(Exception)
            {
            }
        }
        #endregion
    }
}

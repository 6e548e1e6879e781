/*
 * Runs a live broadcast of the class on the recording appliance. The constructor lays out the
 * dialog and fills in a title built from the course plus the current time, and a four-digit
 * viewing code. The start click goes through a chain of checks, creates the video object, starts
 * the appliance task, inserts the record and registers the broadcast with the live service through
 * Send_Data. On success it shows the watch link and its QR code, locks the inputs and sets the
 * main form's IsLineVideo. The stop click reverses these steps, using the _Video object kept from
 * the start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using banbantong.Settings;
using Newtonsoft.Json.Linq;
using ThoughtWorks.QRCode.Codec;

namespace banbantong
{
    /// <summary>
    /// 在线课堂: starts a live broadcast of the class on the recording appliance, registers it with
    /// the live service, and shows the watch link and its QR code; 停止直播 ends it.
    /// </summary>
    public class FrmPeopleSelect : Form
    {
        /// <summary>
        /// Receives IsLineVideo = true when a broadcast starts and false when it stops.
        /// </summary>
        private readonly MainForm mainForm;
        /// <summary>
        /// Assigned by the start click and cleared by the stop click; the stop click does nothing
        /// while it is null.
        /// </summary>
        private VideoInterface _Video;
        private readonly TextBox txtTitle = new TextBox();
        private readonly TextBox txtSeePassWord = new TextBox();
        /// <summary>
        /// Read-only; holds the link returned by the live service, which copyLink puts on the
        /// clipboard.
        /// </summary>
        private readonly TextBox txLiveUrl = new TextBox();
        private readonly PictureBox LiveUrlImage = new PictureBox();
        private readonly LinkLabel copyLink = new LinkLabel();
        private readonly Button bbtStart = new Button();
        /// <summary>
        /// The stop button; it is enabled only after a successful start, and it is always toggled
        /// opposite to bbtStart.
        /// </summary>
        private readonly Button buttonX2 = new Button();
        private readonly Label lblMessage = new Label();

        public FrmPeopleSelect(MainForm mainForm)
        {
            this.mainForm = mainForm;
            Controls.Add(new Label { Text = "标题：", Location = new Point(12, 16), AutoSize = true });
            Controls.Add(new Label { Text = "口令：", Location = new Point(12, 48), AutoSize = true });
            Controls.Add(new Label { Text = "观看地址：", Location = new Point(12, 80), AutoSize = true });
            txtTitle.SetBounds(90, 12, 330, 24);
            txtSeePassWord.SetBounds(90, 44, 120, 24);
            txLiveUrl.SetBounds(90, 76, 330, 24);
            txLiveUrl.ReadOnly = true;
            LiveUrlImage.SetBounds(90, 108, 160, 160);
            LiveUrlImage.SizeMode = PictureBoxSizeMode.Zoom;
            LiveUrlImage.Visible = false;
            copyLink.Text = "复制链接";
            copyLink.SetBounds(260, 108, 80, 20);
            copyLink.Visible = false;
            copyLink.Click += (s, e) => Clipboard.SetText(txLiveUrl.Text);
            lblMessage.SetBounds(12, 276, 408, 36);
            bbtStart.Text = "开始直播";
            bbtStart.SetBounds(240, 316, 86, 30);
            bbtStart.Click += new EventHandler(this.bbtStart_Click);
            buttonX2.Text = "停止直播";
            buttonX2.SetBounds(334, 316, 86, 30);
            buttonX2.Enabled = false;
            buttonX2.Click += new EventHandler(this.buttonX2_Click);
            Controls.AddRange(new Control[] { txtTitle, txtSeePassWord, txLiveUrl, LiveUrlImage, copyLink, lblMessage, bbtStart, buttonX2 });
            ClientSize = new Size(434, 358);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmPeopleSelect";
            Text = "在线课堂";
            // CourseInfo must hold gradeName, courseName and articleName. The title is the three
            // values joined, then "_", then the time in 24-hour "yyyy-MM-dd HH:mm" form.
            txtTitle.Text = LoginInfo.CourseInfo["gradeName"].ToString() + LoginInfo.CourseInfo["courseName"].ToString() + LoginInfo.CourseInfo["articleName"].ToString() + "_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            // Four random digits; the teacher may edit them before starting.
            txtSeePassWord.Text = CreateRadomPassword(4);
        }

        /// <summary>
        /// Each check returns early with its reason in lblMessage, so later steps run only after
        /// every earlier one passed.
        /// </summary>
        private void bbtStart_Click(object sender, EventArgs e)
        {
            // Cleared first, so that only this attempt's outcome is shown.
            lblMessage.Text = "";
            if (string.IsNullOrEmpty(bbtConfig.vedioIp))
            {
                lblMessage.Text = "未设置的录播设备的IP地址，请设置录播设备的IP地址";
                return;
            }
            // Only the appliance kind "rss" (一体机 in the settings dialog) can broadcast.
            if (bbtConfig.vedioType != "rss")
            {
                lblMessage.Text = "设置的录播设备不支持直播，请在设置中选择【一体机】";
                return;
            }
            if (!VideoConfig.PingIp(bbtConfig.vedioIp.Trim()))
            {
                lblMessage.Text = "IP为： " + bbtConfig.vedioIp.Trim() + " 的录播设备连接失败，请检查设置";
                return;
            }
            // Paired with Set_LiveFlag("false") in the stop click.
            if (!VideoConfig.Set_LiveFlag("true"))
            {
                lblMessage.Text = "启动异常，请重试";
                return;
            }
            // A new video object is made for each start and kept so that the stop click can end
            // the same task.
            _Video = DataAccess.CreateVidelClass();
            // StartRssTask fills this with the failure reason, which is shown as it is.
            string strMessage = "";
            if (!_Video.StartRssTask(txtTitle.Text, ref strMessage))
            {
                lblMessage.Text = strMessage;
                return;
            }
            string liveUrl = "";
            // The live service is called only if the record insert succeeds; otherwise sr gets a
            // fixed message. An empty sr means both steps succeeded.
            string sr = _Video.VideoRecord_Insert() ? Send_Data(_Video, "start", txtTitle.Text, txtSeePassWord.Text, ref liveUrl) : "新增直播数据失败，稍后请重试";
            if (sr != "")
            {
                lblMessage.Text = sr;
                // The appliance task is already running at this point, so it is stopped on either
                // failure.
                _Video.StopTask();
                return;
            }
            txLiveUrl.Text = liveUrl;
            LiveUrlImage.Image = QRCode(liveUrl);
            LiveUrlImage.Visible = copyLink.Visible = true;
            // Title and code are locked because the stop click sends the same fields again.
            txtTitle.Enabled = txtSeePassWord.Enabled = bbtStart.Enabled = false;
            buttonX2.Enabled = true;
            lblMessage.Text = "正在直播...";
            mainForm.IsLineVideo = true;
        }

        /// <summary>
        /// Stops the broadcast on the appliance and tells the live service.
        /// </summary>
        public void buttonX2_Click(object sender, EventArgs e)
        {
            if (_Video == null)
            {
                return;
            }
            string liveUrl = "";
            // The steps run in this order: stop the appliance task, tell the service, clear the
            // live flag, then drop _Video. The result of Send_Data is not checked here, so the
            // stop completes even if the service call fails.
            _Video.StopTask();
            Send_Data(_Video, "stop", txtTitle.Text, txtSeePassWord.Text, ref liveUrl);
            VideoConfig.Set_LiveFlag("false");
            // Cleared so that a second stop click returns at the null check.
            _Video = null;
            LiveUrlImage.Visible = copyLink.Visible = false;
            txtTitle.Enabled = txtSeePassWord.Enabled = bbtStart.Enabled = true;
            buttonX2.Enabled = false;
            lblMessage.Text = "直播已停止";
            mainForm.IsLineVideo = false;
        }

        /// <summary>
        /// Registers ("start") or ends ("stop") the broadcast of the appliance task with the live
        /// service; "" when it accepts, else the reason. A start gives back the watch link.
        /// </summary>
        public static string Send_Data(VideoInterface video, string flag, string title, string password, ref string liveUrl)
        {
            // Any exception, from the network, the JSON parse or a missing key, becomes the single
            // fixed message in the catch.
            try
            {
                // Both flags send the appliance task id and the user id; any other flag sends only
                // these two.
                string sendStr = "taskid=" + video.UgID + "&userid=" + LoginInfo.UserId;
                if (flag == "start")
                {
                    // A start also sends place, school, user, title, code, the appliance's
                    // reqLiveUrl and reqLiveData (as f1), the current time in default ToString
                    // form, and livestatus=0.
                    sendStr += "&provincecode=" + LoginInfo.provinceCode + "&provincename=" + LoginInfo.userInfo["proviceName"]
                        + "&citycode=" + LoginInfo.userInfo["cityCode"] + "&cityname=" + LoginInfo.userInfo["cityName"]
                        + "&countrycode=" + LoginInfo.userInfo["countryCode"] + "&countryname=" + LoginInfo.userInfo["countryName"]
                        + "&schoolid=" + LoginInfo.schoolId + "&schoolname=" + LoginInfo.userInfo["custName"] + "&username=" + LoginInfo.UserName
                        + "&title=" + title + "&password=" + password + "&liveurl=" + video.returnData["reqLiveUrl"]
                        + "&f1=" + video.returnData["reqLiveData"] + "&createtime=" + DateTime.Now + "&livestatus=0";
                }
                else if (flag == "stop")
                {
                    // A stop only marks the broadcast as ended.
                    sendStr += "&livestatus=1";
                }
                string strResult = new ServerHelper().PostData_test(ServerConfig.SERVER_Online_SeeUserService, sendStr);
                // An empty reply or "01" is treated as no answer from the service, and the message
                // names the service address.
                if (string.IsNullOrEmpty(strResult) || strResult == "01")
                {
                    return "提交直播信息时出错：" + ServerConfig.SERVER_Online_SeeUserService;
                }
                JObject jo = JObject.Parse(strResult);
                // Only a code of "200" (after trimming) counts as accepted; any other code returns
                // the code and msg.
                if (!"200".Equals(jo["code"].ToString().Trim()))
                {
                    return "提交直播信息时返回了失败状态：Code:" + jo["code"] + " 信息:" + jo["msg"];
                }
                // Read for both flags; the stop caller ignores it.
                liveUrl = jo["liveUrl"].ToString();
                return "";
            }
            catch (Exception)
            {
                return "录播一体机返回异常，请稍后重试";
            }
        }

        /// <summary>
        /// The watch link as a QR code.
        /// </summary>
        public static Bitmap QRCode(string text)
        {
            QRCodeEncoder qrcodeEncoder = new QRCodeEncoder();
            qrcodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            qrcodeEncoder.QRCodeScale = 4;
            // Version 7 is fixed at 45 modules a side, drawn 4 pixels each. The 160-pixel picture
            // box in Zoom mode scales the bitmap to fit.
            qrcodeEncoder.QRCodeVersion = 7;
            qrcodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
            return qrcodeEncoder.Encode(text);
        }

        /// <summary>
        /// A viewing code of random digits.
        /// </summary>
        public static string CreateRadomPassword(int pwdLength)
        {
            string strResult = "";
            using (System.Security.Cryptography.RNGCryptoServiceProvider ran = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                // Each digit takes four fresh random bytes.
                byte[] buffer = new byte[4];
                for (int k = 0; k < pwdLength; k++)
                {
                    ran.GetBytes(buffer);
                    // The bytes are read as a uint and taken modulo 10; for example, 1234567 % 10
                    // = 7 picks '7'. A pwdLength of 0 returns "".
                    strResult += "0123456789"[(int)(BitConverter.ToUInt32(buffer, 0) % 10)];
                }
            }
            return strResult;
        }
    }
}

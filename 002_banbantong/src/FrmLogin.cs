/*
 * Runs the login window, which offers two ways in: a typed account and password posted to the
 * server by Login, and a QR code whose image initWorker downloads for a fresh sessionId once the
 * form is shown. After that download, backgroundWorker1 polls the server once a second with the
 * same sessionId, while timer1 counts TimeCounter down, and the poll stops when the counter
 * reaches zero. Either path, on success, fills the static LoginInfo from the server's Result and
 * the first entry of LoginInfo.eduConfList, sets DialogResult to Yes and calls GiveWay. Accounts
 * saved as sections of users.ini become ButtonEx entries in panelUsers through getSavedUsers,
 * which also reshapes the layout by how many there are. Load fetches the activation status into
 * LoginInfo, and every close posts a logout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using banbantong.DAL;
using banbantong.Utils;
using ErrorLog;
using DevComponents.DotNetBar.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Specialized;
using banbantong.tool;
using System.Diagnostics;
using banbantong.Winform;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
namespace banbantong
{
    /// <summary>
    /// 描述：用户登录窗口
    /// </summary>
    public partial class FrmLogin : Form
    {
          
        /// <summary>
        /// Section names read from users.ini; each section is one saved account id, and
        /// getSavedUsers replaces this collection on every call.
        /// </summary>
        private StringCollection sc;
        private IniFiles iniFiles;
        private  AppActivate activate;
        private FrmActivate frmActivate;
        private MainForm frmMain;

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(HandleRef hWnd, int nIndex);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Countdown length in timer ticks; TimeCounter is reset to it whenever a new QR code is
        /// loaded.
        /// </summary>
        private int maxTime = 180;
        /// <summary>
        /// Shared between timer1 on the UI thread, which decrements it, and the QR poll loop on a
        /// worker thread, which exits once it is zero or less.
        /// </summary>
        private int TimeCounter = 180;
        /// <summary>
        /// Identifies the current QR code; the same value goes into the image URL and into each
        /// poll request, so it must be set before either one starts.
        /// </summary>
        private string sessionId = "";

        /// <summary>
        /// Reads the saved sections once with errors ignored, then getSavedUsers reads them again
        /// without a guard and builds the account buttons.
        /// </summary>
        public FrmLogin(MainForm frmMain)
        {
            InitializeComponent();
            this.frmMain = frmMain;
            this.iniFiles = new IniFiles(Application.StartupPath + "\\users.ini");
            this.sc = new StringCollection();
            try
            {
               
                this.iniFiles.ReadSections(this.sc);
            }
            catch (Exception ) { }
            
            this.FormBorderStyle = FormBorderStyle.None;//取消窗体边框
            // Caps the borderless form at the primary screen's working area, so maximizing it
            // leaves the taskbar area uncovered.
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);//获取到系统的工作区

            getSavedUsers();

            
            // The keyboard buttons are hidden only when osk.exe is missing from the startup
            // folder, although their click handlers can fall back to an osk.exe found on the
            // system path.
            FileInfo fileInfo = new FileInfo(Application.StartupPath + "\\osk.exe");
            if (!fileInfo.Exists)
            {
                btnKeyboard1.Visible = false;
                btnKeyboard2.Visible = false;
            }
           
        }

        /// <summary>
        /// InitData posts to the server synchronously here, so the form waits on that request
        /// before it finishes loading.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
              lblVersionInfo.Text = "版本:V" + BBTPublic.bbtVersion;
              InitData();//激活状态
        }

        /// <summary>
        /// 屏蔽背景擦除消息
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Dropping the erase-background message without calling the base handler skips the
            // erase step, which together with the composited style in CreateParams keeps repaints
            // from flickering.
            if (m.Msg == 0x0014)
                return;
            base.WndProc(ref m);
        }

        /// <summary>
        /// 创建缓冲
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // On XP the window parameters are returned unchanged; on other systems the
                // composited bit is added to ExStyle and the 0x20000 value is ORed into Style.
                if (SystemVersion.IsWindowsXP)
                {
                    return base.CreateParams;
                }
                const int WS_EX_COMPOSITED = 0x02000000;
                const int CS_DROPSHADOW = 0x20000;
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_COMPOSITED;              //双缓冲
                cp.Style = cp.Style | CS_DROPSHADOW;   // 应用阴影
                return cp;
            }
        }
        
       /// <summary>
       /// Has an empty body, so calling it does nothing.
       /// </summary>
       public static void DeleteFlvFiles()
       {
       }
       /// <summary>
       /// 修改格式（要删除文件夹及其子目录的所有文件）
       /// 参数说明:dirRoot为要删除文件夹的目录名字
       /// </summary>
       /// <param name="dirRoot"></param>
       public static void DeleteDirAllFile(string dirRoot)
       {
           // GetDirectoryName on a path ending in a separator gives the folder itself:
           // "StartupPath\temp\" becomes "StartupPath\temp". Without the trailing separator it
           // would give the parent folder instead.
           DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(dirRoot));
           // Throws when the folder is missing; the one caller in this form catches that. Only
           // files are deleted, and the subfolders stay in place.
           FileInfo[] fis = dir.GetFiles("*.*", SearchOption.AllDirectories);
           
           foreach (FileInfo fi in fis)
           {
               // Each failed delete, such as a file still in use, is ignored so that the remaining
               // files are still removed.
               try
               {
                   File.Delete(fi.FullName);
               }
               catch
               { }
           }
       }


        private void label1_MouseHover(object sender, EventArgs e)
        {
            label1.Image = Properties.Resources.登录按钮_pressed;
        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {
            label1.Image = Properties.Resources.登录按钮_normal;
        }

        private void label1_Click(object sender, EventArgs e)
        {

            // The cursor and pressed image are set before Login, which runs its network request on
            // the UI thread.
            label1.Cursor = Cursors.AppStarting;
            label1.Image = Properties.Resources.登录按钮_pressed;
            Login();
          

        }

       

       

        /// <summary>
        /// Rebuilds the saved-account list. The layout branch is chosen by the section count: none,
        /// one to four, or more than four. Each branch runs only when panelUsers is not already at
        /// that branch's width, so repeated calls with the same count do not keep shifting the
        /// controls.
        /// </summary>
        private void getSavedUsers()
        {
            this.iniFiles = new IniFiles(Application.StartupPath + "\\users.ini");
            this.sc = new StringCollection();

            this.iniFiles.ReadSections(this.sc);
            // No saved accounts. This block runs whenever the panel width is not 100, and this
            // branch never sets the width itself.
            if (sc.Count == 0)
            {
                this.panlLoginBg.BackgroundImage = Properties.Resources.login_bg_1;
                if (panelUsers.Width != 100)
                {
                    lblTagUser.Location = new Point(101, lblTagUser.Location.Y);
                    panelUsers.Location = new Point(80, panelUsers.Location.Y);
                    txtPassword.Location = new Point(txtPassword.Location.X - 30, txtPassword.Location.Y);
                    txtUserId.Location = new Point(txtUserId.Location.X - 30, txtUserId.Location.Y);
                    checkBoxX1.Location = new Point(checkBoxX1.Location.X - 30, checkBoxX1.Location.Y);
                    label1.Location = new Point(label1.Location.X - 30, label1.Location.Y);
                    lblZc.Location = new Point(lblZc.Location.X - 30, lblZc.Location.Y);
                    linkLabel1.Location = new Point(linkLabel1.Location.X - 30, linkLabel1.Location.Y);

                    //滑动块键盘输入法
                    btnKeyboard1.Location = new Point(btnKeyboard1.Location.X - 30, btnKeyboard1.Location.Y);
                    btnKeyboard2.Location = new Point(btnKeyboard2.Location.X - 30, btnKeyboard2.Location.Y);

                    // A width of 125 means the one-to-four layout is currently in place, and in
                    // that case the QR controls are reassigned their current positions. Any other
                    // width moves them 50 pixels left.
                    if (panelUsers.Width == 125)
                    {
                        pictureBox1.Location = new Point(pictureBox1.Location.X, pictureBox1.Location.Y);
                        label5.Location = new Point(label5.Location.X, label5.Location.Y);
                        labelTime.Location =new Point(labelTime.Location.X,labelTime.Location.Y);
                    }
                    else
                    {
                        pictureBox1.Location = new Point(pictureBox1.Location.X - 50, pictureBox1.Location.Y);
                        label5.Location = new Point(label5.Location.X - 50, label5.Location.Y);
                        labelTime.Location = new Point(labelTime.Location.X - 50, labelTime.Location.Y);
                    }
                }

            }
            // One to four accounts need a single column: the panel is set to 125 wide, and the
            // login controls move 30 left while the QR controls move 50 left.
            if (sc.Count > 0 && sc.Count <= 4)
            {

                this.panlLoginBg.BackgroundImage = Properties.Resources.login_bg_new_4;
                if (panelUsers.Width != 125)
                {
                    panelUsers.Width = 125;
                    lblTagUser.Location = new Point(80, lblTagUser.Location.Y);
                    this.panlLoginBg.Location = new Point(panlLoginBg.Location.X, panlLoginBg.Location.Y);
                    this.panelUsers.Location = new Point(70, panelUsers.Location.Y);
                    txtPassword.Location = new Point(txtPassword.Location.X - 30, txtPassword.Location.Y);
                    txtUserId.Location = new Point(txtUserId.Location.X - 30, txtUserId.Location.Y);
                    checkBoxX1.Location = new Point(checkBoxX1.Location.X - 30, checkBoxX1.Location.Y);
                    label1.Location = new Point(label1.Location.X - 30, label1.Location.Y);
                    label5.Location = new Point(label5.Location.X - 50, label5.Location.Y);
                    labelTime.Location = new Point(labelTime.Location.X - 50, labelTime.Location.Y);

                    lblZc.Location = new Point(lblZc.Location.X - 30, lblZc.Location.Y);
                    linkLabel1.Location = new Point(linkLabel1.Location.X - 30, linkLabel1.Location.Y);
                    //滑动块键盘输入法
                    btnKeyboard1.Location = new Point(btnKeyboard1.Location.X - 30, btnKeyboard1.Location.Y);
                    btnKeyboard2.Location = new Point(btnKeyboard2.Location.X - 30, btnKeyboard2.Location.Y);

                    pictureBox1.Location = new Point(pictureBox1.Location.X - 50, pictureBox1.Location.Y);
                }
            }
            // More than four accounts need two columns: the panel widens to 240 and moves to x 15,
            // and the background panel moves 20 left.
            if (sc.Count > 4)
            {
                this.panlLoginBg.BackgroundImage = Properties.Resources.login_bg_33;
                if (panelUsers.Width != 240)
                {
                    panelUsers.Width = 240;
                    this.panelUsers.Location = new Point(15, panelUsers.Location.Y);
                    lblTagUser.Location = new Point(80, lblTagUser.Location.Y);
                    this.panlLoginBg.Location = new Point(panlLoginBg.Location.X - 20, panlLoginBg.Location.Y);
                }

            }

            //第一遍循环时清空面板
            this.panelUsers.Controls.Clear();
            // Buttons form a grid of two columns with up to four rows each. Column one is at x 1
            // and column two at x 122 (118 + 4). Rows step by 39 (34 + 5) from y 10, so they land
            // at 10, 49, 88 and 127.
            int width = 118;    //第一列控键宽度
            int height = 34;    //控键高度
            int x = 1;          //第一列控键横坐标
            int y = 10;          //第一列控键纵坐标

            int x2 = width + 4;  //第二列列控键横坐标
            int y2 = 10;         //第二列列控键纵坐标

            int intiLoop = 0;

            // Only the last eight sections are shown, with the last section in the file first.
            // Example: with 10 sections, intiLoop is 2 and j runs from 9 down to 2; sections 9 to
            // 6 fill column one and sections 5 to 2 fill column two.
            if (sc.Count > 8)
                intiLoop = sc.Count - 8;
            else
                intiLoop = 0;


            // Counts the buttons placed. Values 1 to 4 go in the first column and 5 to 8 in the
            // second, and the loop bounds keep it from passing 8.
            int i = 1;

            for (int j = sc.Count - 1; j >= intiLoop; j--)
            {
                if (i <= 4)
                {
                    string userName = iniFiles.ReadString(sc[j], "USER_NAME", "");
                    ButtonEx button = new ButtonEx();
                    button.Size = new Size(width, height);
                    button.Location = new Point(x, y);
                    button.userName = userName;
                    // The section name, which is the account id, is stored in Tag; label_Click and
                    // del_Click use it as the key into users.ini.
                    button.Tag = sc[j];
                    button.LabelClick += new ButtonEx.LabelClickEventHandler(label_Click);
                    button.DelClick += new ButtonEx.DelClickEventHandler(del_Click);
                    this.panelUsers.Controls.Add(button);
                    y = y + height + 5;
                }
                if (i > 4 && i <= 8)
                {

                    string userName = iniFiles.ReadString(sc[j], "USER_NAME", "");
                    ButtonEx button2 = new ButtonEx();
                    button2.Size = new Size(width, height);
                    button2.Location = new Point(x2, y2);
                    button2.userName = userName;
                    button2.Tag = sc[j];
                    button2.LabelClick += new ButtonEx.LabelClickEventHandler(label_Click);
                    button2.DelClick += new ButtonEx.DelClickEventHandler(del_Click);
                    this.panelUsers.Controls.Add(button2);
                    y2 = y2 + height + 5;
                }

                i++;
            }

            this.panelUsers.Refresh();
        }

        /// <summary>
        /// Each click creates and shows a new modeless FrmActivate and replaces the reference held
        /// in the field.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            frmActivate = new FrmActivate();
            frmActivate.Show();
        }



        /// <summary>
        /// 用户名Label的Click事件开启窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void label_Click(System.Object sender, System.EventArgs e)
        {
            // Clears the password box, resets every ButtonEx to its normal image and highlights
            // the clicked one. It then reads that section's PASSWORD and decodes it with the same
            // key Login uses to encode it.
            txtPassword.Text = "";
            foreach (Control item in panelUsers.Controls)
            {
                if (item.GetType() == typeof(ButtonEx))
                {
                    item.BackgroundImage = Properties.Resources.历史_normal;
                }
            }
            ButtonEx b = sender as ButtonEx;
            b.BackgroundImage= Properties.Resources.历史_pressed;
            IniFiles iniFiles = new IniFiles(Application.StartupPath + "\\users.ini");
            string value = iniFiles.ReadString(b.Tag.ToString(), "PASSWORD", "");
           
            txtUserId.Text = b.Tag.ToString();
            txtPassword.Text = StringHelper.symmetry_Decode(value, "PLACEHLD");
            // Ticking the remember box means the next successful Login rewrites this account's
            // section.
            checkBoxX1.Checked = true;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void del_Click(System.Object sender, System.EventArgs e)
        {
            // Erases the account's section and rebuilds the list, which can switch the layout when
            // the count crosses 0 or 4.
            ButtonEx b = sender as ButtonEx;
            IniFiles iniFiles = new IniFiles(Application.StartupPath + "\\users.ini");
            iniFiles.EraseSection(b.Tag.ToString());
            getSavedUsers();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Decrements once per tick down to zero. At zero it shows maxTime again and stops the
            // timer, and the poll loop sees the zero and ends.
            if (TimeCounter > 0)
            {
                TimeCounter--;
                labelTime.Text = TimeCounter.ToString();
            }
            else
            {
                labelTime.Text = maxTime.ToString();
                timer1.Stop();
            }
        }
        /// <summary>
        /// 执行二维码的登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Loops on the worker thread. It exits on cancellation, when the countdown has run
            // out, on a "01" response (which also stops timer1) or on Status "0". Any other reply
            // waits a second and asks again. Only success sets e.Result, so every other exit
            // reaches the completed handler without Yes.
            while (true)
            {
                if (backgroundWorker1.CancellationPending)
                {
                    return;
                }

                if (TimeCounter <= 0)
                {
                    return;
                }

                ServerHelper serverHelper = new ServerHelper();
                Json parameter = new Json();
                parameter.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                parameter.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

                Json paramJson = new Json();
                paramJson.Add("equipmentCode", LoginInfo.equipmentCode);
                paramJson.Add("sessionId", sessionId);

                parameter.Add("Params", paramJson);
                string response = serverHelper.PostDataLogin(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_2WM_LOGIN, parameter);

                if (response == "01")
                {
                    timer1.Stop();
                    return;
                }

                // A response that is not JSON makes Parse throw, which ends the worker with that
                // exception.
                var json = JsonConvert.DeserializeObject(response);
                JObject jsonOj = JObject.Parse(response);
                string strResCode = jsonOj["Status"].ToString();
                if ("0".Equals(strResCode.Trim()))
                {
                    // Builds the session the same way Login does. eduConfList must already hold at
                    // least one entry, because its first entry supplies the grade, course, volume
                    // and version.
                    var result = jsonOj["Result"] as Newtonsoft.Json.Linq.JObject;
                    // The account id comes from the server response here, whereas Login takes it
                    // from the typed text.
                    LoginInfo.UserId = result["userAccount"].ToString();//用户名
                    LoginInfo.UserName = result["userName"].ToString();
                    LoginInfo.curNodeIndex = 0;//默认第一节点
                    var jsonArray = LoginInfo.eduConfList;//年级、学科、版本 集合
                    LoginInfo.CourseInfo = jsonArray[0] as JObject;
                    LoginInfo.userInfo = result;
                    LoginInfo.volumeId = jsonArray[0]["volumeId"].ToString();
                    LoginInfo.volumeName = jsonArray[0]["versionName"].ToString() + " >";//册次
                    LoginInfo.gradeAndCourseName = jsonArray[0]["gradeName"].ToString() + " >" + jsonArray[0]["courseName"].ToString();//年级、学科
                    LoginInfo.provinceCode = result["proviceCode"].ToString();//省
                    LoginInfo.schoolId = result["custId"].ToString();//学校
                    // The stored password hash is computed from whatever the password box
                    // currently holds, not from the response.
                    LoginInfo.password = MD5Utils.GetMD5(txtPassword.Text.Trim());
                    LoginInfo.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    LoginInfo.gradeId = jsonArray[0]["gradeId"].ToString();
                    LoginInfo.gradeName = jsonArray[0]["gradeName"].ToString();
                    LoginInfo.courseId = jsonArray[0]["courseId"].ToString();

                    LoginInfo.versionId = jsonArray[0]["versionId"].ToString();

                    // Yes tells the completed handler, which runs on the UI thread, that the QR
                    // login succeeded.
                    e.Result = DialogResult.Yes;
                    return;
                }
                Thread.Sleep(1000);
            }

        }

        /// <summary>
        /// 点击二维码图片，刷新二维码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pictureBox1_Click(System.Object sender, System.EventArgs e)
        {
            // Acts only when Tag is set, which the completed handler does after a failed or
            // expired poll. Clearing Tag further down keeps a second click from calling
            // RunWorkerAsync while the worker is still busy.
            if (pictureBox1.Tag != null)
            {
                // A new sessionId is required because the image and the poll must refer to the
                // same code.
                sessionId = Guid.NewGuid().ToString().Replace("-", "");
                string pngPath = null;
                try
                {
                    pngPath = "http://" + HostInfo.HostAddress + @"/qr-code-login!getQrCodeAjaxClient.do?sessionId=" + sessionId
                        + "&equipmentCode=" + LoginInfo.equipmentCode;
                    // Loads the image synchronously. On failure the handler returns with Tag still
                    // set, so the user can click again.
                    pictureBox1.Load(pngPath);
                }
                catch (Exception)
                {
                    return;
                }

                // Restarts the countdown from maxTime before the worker starts, because the worker
                // exits at once when TimeCounter is zero or less.
                TimeCounter = maxTime;
                timer1.Start();
                this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                this.pictureBox1.Tag = null;
                backgroundWorker1.WorkerSupportsCancellation = true;
                backgroundWorker1.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 
        /// 执行完成
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Cancellation changes nothing. Success goes through GiveWay. Any other result shows
            // the refresh image, marks the picture clickable through Tag and stops the countdown.
            if (e.Cancelled)
            {
            }
            else
            {
                if (DialogResult.Yes.Equals(e.Result))
                {
                    // When the form was opened with ShowDialog, this is the value ShowDialog
                    // returns after GiveWay closes the form.
                    DialogResult = System.Windows.Forms.DialogResult.Yes;
                    GiveWay();
                    if (frmMain != null)
                    {


                    }


                }
                else
                {
                    labelTime.Text = maxTime.ToString();
                    pictureBox1.Image = Properties.Resources.Login_二维码normal;
                    pictureBox1.Tag = "refresh";
                    pictureBox1.Cursor = Cursors.Hand;
                    timer1.Stop();
                }
            }

        }
        /// <summary>
        ///  计时器标签点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelTime_Click(object sender, EventArgs e)
        {
        } 

        
        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            // Set here, before initWorker starts, because the worker builds the QR image URL from
            // it.
            sessionId = Guid.NewGuid().ToString().Replace("-", "");
            initWorker.RunWorkerAsync();//二维码

            this.TopMost = false;
        }

        /// <summary>
        /// 关闭系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelQuit_Click(object sender, EventArgs e)
        {
            // Hides the main window and this form first; Application.Exit then closes the forms,
            // and that raises FormClosing, which posts the logout.
            if (frmMain != null) frmMain.Visible = false;
            // 最小化主窗口到系统栏
            if (frmMain != null) frmMain.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            if (frmMain != null) frmMain.Hide();
            this.Hide();
            this.ShowInTaskbar = false;
            //退出程序   
            System.Windows.Forms.Application.Exit();
        }

        private void label4_Click(object sender, EventArgs e)
        {
            // Opens FrmUDisk modally, with parent set to mark that it was opened from the login
            // window.
            FrmUDisk frmUDisk = new FrmUDisk();
            frmUDisk.parent = "login";
            frmUDisk.ShowDialog();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Runs on a worker thread and returns a dictionary for initWorker_RunWorkerCompleted. It
        /// clears the temp folder, downloads the QR image for sessionId and initialises the
        /// FlvResDAL table. "image" holds the picture or null; "error" is empty after a successful
        /// download.
        /// </summary>
        private void initWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string,object > result=new Dictionary<string, object>();

            frmActivate = new FrmActivate();
            try
            {
                string pngPath = null; Image image1 = null;
               
                try
                {
                    // Sits inside the same try as the download, so a failure to clear the temp
                    // folder also skips fetching the image.
                    DeleteDirAllFile(Application.StartupPath + "\\temp\\"); //删除临时文件
                    pngPath = "http://" + HostInfo.HostAddress + @"/qr-code-login!getQrCodeAjaxClient.do?sessionId=" + sessionId
                        + "&equipmentCode=" + LoginInfo.equipmentCode;
                    Stream stream = WebRequest.Create(pngPath).GetResponse().GetResponseStream();
                    image1 = Image.FromStream(stream);
                    result.Add("image",image1);
                    result.Add("error", "");
                }
                catch (Exception ex2)
                {
                    // Indexer assignment adds the key, so "image" is null and "error" is absent in
                    // this case.
                    result["image"] = null;
                }

                try
                {
                    // Runs whether or not the image download succeeded, with any failure ignored.
                    FlvResDAL.InitTable();
                }
                catch (Exception e2)
                {

                }
               
            }
            catch (Exception ex)
            {
                Image image1 = null;
                result.Add("image", image1);
                result.Add("error",ex.Message);
            }
            e.Result = result;
        }

        /// <summary>
        /// Runs on the UI thread and shows the downloaded image or nothing. The countdown starts
        /// only when an image arrived, but the poll starts either way.
        /// </summary>
        private void initWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Dictionary<string, object> result = e.Result as Dictionary<string,object>;
          Image image1=  result["image"] as Image;

          this.pictureBox1.Image = image1;

          if (image1 != null)
          {
              this.timer1.Start();
          }
            // When no image arrived the timer stays stopped, so TimeCounter keeps its starting
            // value and the poll ends only on success, a "01" response or cancellation.
            backgroundWorker1.RunWorkerAsync();
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// A teacher is signed in: the QR poll ends (it stops once no time is left), and the login
        /// gives way. Shown as a dialog (skpages) it closes with Yes; as the program's own window
        /// it opens the main window, which hides it.
        /// </summary>
        private void GiveWay()
        {
            timer1.Stop();
            // Zeroing the counter makes a running poll loop exit at its next check.
            TimeCounter = 0;
            if (Modal)
            {
                Close();
            }
            else
            {
                (frmMain = new MainForm(this)).Show();
            }
        }

        private void FrmLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Posts the logout on every close, including the Close made by GiveWay after a
            // successful modal login; the call runs on the UI thread.
            ServerHelper serverHelper = new ServerHelper();
            serverHelper.LogOut(ServerConfig.LOG_OUT_URL);
        }

        private void pictureBox_Quit_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Starts ScreeKeyboard.exe from the startup folder; an exception from Process.Start is
            // not caught here.
            Process.Start(Application.StartupPath + "\\ScreeKeyboard.exe");
        }

        private void InitData()
        {

            // Posts the equipment code to the activation-status URL. A "01" reply leaves LoginInfo
            // unchanged, Status "0" copies the returned msg and status, and any other status
            // stores "10000" with a fixed message. A reply that is not JSON makes Parse throw out
            // of Form1_Load.
            ServerHelper serverHelper = new ServerHelper();
            Json parameter = new Json();
            parameter.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            parameter.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json paramJson = new Json();

            paramJson.Add("equipmentCode", LoginInfo.equipmentCode);

            parameter.Add("Params", paramJson);

            string response = serverHelper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_CHECK_ACTIVATE_STATUS_URL, parameter);
            if (response == "01")
            {
                return;
            }
            var json = JsonConvert.DeserializeObject(response);
            JObject jsonOj = JObject.Parse(response);
            string strResCode = jsonOj["Status"].ToString();
            if ("0".Equals(strResCode.Trim()))
            {
                var result = jsonOj["Result"] as Newtonsoft.Json.Linq.JObject;
                LoginInfo.activateMsg = result["msg"].ToString();
                LoginInfo.activateStatus = result["status"].ToString();
            }
            else
            {
                LoginInfo.activateStatus = "10000";
                LoginInfo.activateMsg = "未能获取到软件的激活信息，请与厂商联系!";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only creates a FrmDownProgress instance; it is never shown.
            FrmDownProgress frmDownProgress = new FrmDownProgress();
        }
        
        private void labelQuit_MouseHover(object sender, EventArgs e)
        {
           // The sender is cast to Label, so the handler expects to be attached to a Label.
           Label label= sender as Label;
           label.Image = Properties.Resources.退出_pressed;
        }

        private void labelQuit_MouseLeave(object sender, EventArgs e)
        {
            Label label = sender as Label;
            label.Image = Properties.Resources.退出_normal;
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Posts a fixed "test" exception payload to the error URL. The reply is ignored
                // and every exception is swallowed.
                ServerHelper serverHelper = new ServerHelper();
                Json parameter = new Json();
                parameter.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                parameter.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                Json paramJson = new Json();
                paramJson.Add("exception", "test");

                parameter.Add("Params", paramJson);

                string response = serverHelper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_ERROR_URL, parameter);
                if (response == "01")
                {
                   
                    return;
                }
            }
            catch (Exception)
            {
                
               
            }
          

        }

        private void lblService_Click(object sender, EventArgs e)
        {
            // Opens the feedback form modally.
            FrmFeedback feedback=new FrmFeedback();
            feedback.ShowDialog();
        }

        private void loadLsNote()
        {
            // Does nothing on XP. Otherwise it kills any running LSNote, then starts it with the
            // time-based argument plus " load"; failures are written to a log named by date.
            if (!SystemVersion.IsWindowsXP)
            {
                try
                {
                    string file = System.Windows.Forms.Application.StartupPath + @"\lsnote\LSNote.exe";
                    string arg = GetStartupArg() + " load";
                    KillLsNote();
                    Process.Start(file, arg);
                }
                catch (Exception ex)
                {
                    LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    log.LogWriter(ex.Message, true);
                    log.LogWriter(ex.StackTrace, true);
                }
            }
        }
        /// <summary>
        /// 杀掉记号笔进程
        /// </summary>
        private void KillLsNote()
        {
            try
            {
                // Repeats the listing until no LSNote process remains, because a Kill call can
                // return before the process has actually exited.
                Process[] processes = Process.GetProcessesByName("LSNote");
                while (processes.Length > 0)
                {
                    foreach (Process p in processes)
                    {
                        try
                        {
                            p.Kill();
                        }
                        catch
                        {
                            // It cannot be killed (access denied), so listing it again would
                            // never end.
                            return;
                        }
                    }
                    processes = Process.GetProcessesByName("LSNote");
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 记号笔启动参数
        /// </summary>
        /// <returns></returns>
        private static string GetStartupArg()
        {
            // Builds the argument from a fixed prefix, the current time to the minute
            // ("yyyyMMddHHmm") and a fixed suffix. It hashes the UTF-8 bytes with MD5 and returns
            // the hex digits without dashes. The 16-byte hash gives 32 uppercase characters, and
            // the value changes every minute.
            DateTime now = DateTime.Now;
            string timeStampData = "LSNOTE_SALT_PREFIX_PLACEHOLDER";
            timeStampData += now.ToString("yyyyMMddHHmm");
            timeStampData += "LSNOTE_SALT_SUFFIX_PLACEHOLDER";
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(timeStampData);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();     //实例化一个md5对像  
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择 　
            byte[] md5Data = md5.ComputeHash(bytes);
            string md5Arg = BitConverter.ToString(md5Data);
            md5Arg = md5Arg.Replace("-", "");
            md5Arg = md5Arg.ToUpper();
            return md5Arg;
        }
        /// <summary>
        /// 杀掉虚拟小键盘进程
        /// </summary>
        private void KillOsk()
        {
            try
            {
                // Works like KillLsNote for processes named osk; Login calls it after a successful
                // sign-in to close the on-screen keyboard.
                Process[] processes = Process.GetProcessesByName("osk");
                while (processes.Length > 0)
                {
                    foreach (Process p in processes)
                    {
                        try
                        {
                            p.Kill();
                        }
                        catch
                        {
                            // It cannot be killed (access denied), so listing it again would
                            // never end.
                            return;
                        }
                    }
                    processes = Process.GetProcessesByName("osk");
                }
            }
            catch (Exception)
            {
            }
        }

        private void panlLoginBg_Paint(object sender, PaintEventArgs e)
        {

        }
         

        private void button1_Click_2(object sender, EventArgs e)
        {
            // Shows the XP detection result that CreateParams and loadLsNote rely on.
            MessageBox.Show(SystemVersion.IsWindowsXP.ToString());
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in either text box submits the form, the same as clicking the login
            // label.
            if (e.KeyCode == Keys.Return)
            {
                Login();
            }
        }
        private void txtUserId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Login();
            }
        }
        /// <summary>
        /// Validates both boxes and posts the account with an MD5 of the trimmed password. A "01"
        /// reply shows a network tip and Status "0" builds the session. Any other status shows the
        /// server's ResMsg. Any exception is logged by date and its message shown.
        /// </summary>
        private void Login()
        {
            try
            {
                // The check uses the untrimmed text, so input made only of spaces passes and is
                // then sent trimmed, as an empty string.
                if (string.IsNullOrEmpty(txtUserId.Text))
                {
                    errorProvider1.SetError(this.txtUserId, "用户名不能为空!");
                    return;
                }
                errorProvider1.Clear();
                if (string.IsNullOrEmpty(txtPassword.Text))
                {
                    errorProvider1.SetError(this.txtPassword, "密码不能为空!");
                    return;
                }
                errorProvider1.Clear();

                ServerHelper serverHelper = new ServerHelper();
                Json parameter = new Json();
                parameter.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
                parameter.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                Json paramJson = new Json();

                paramJson.Add("equipmentCode", LoginInfo.equipmentCode);
                paramJson.Add("userAccount", txtUserId.Text.ToString().Trim());
                paramJson.Add("userPwd", MD5Utils.GetMD5(txtPassword.Text.ToString().Trim()));

                parameter.Add("Params", paramJson);

                string response = serverHelper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_LOGIN_URL, parameter);
              
                if (response == "01")
                {
                    FrmOkTip frmOkTip = new FrmOkTip();
                    frmOkTip.label1.Text = "网络连接不畅，请稍后再试";
                    frmOkTip.Show();
                    return;
                }
                JObject jsonOj = JObject.Parse(response);
                string strResCode = jsonOj["Status"].ToString();
                if ("0".Equals(strResCode.Trim()))
                {
                    // Fills the same LoginInfo fields as the QR path, except that UserId comes
                    // from the typed account. eduConfList must hold at least one entry.
                    var result = jsonOj["Result"] as Newtonsoft.Json.Linq.JObject;
                        LoginInfo.UserId = txtUserId.Text.Trim();//用户名
                        LoginInfo.UserName = result["userName"].ToString();
                        LoginInfo.curNodeIndex = 0;//默认第一节点
                    var jsonArray = LoginInfo.eduConfList;//年级、学科、版本 集合
                    LoginInfo.CourseInfo = jsonArray[0] as JObject;
                    LoginInfo.userInfo = result;
                    LoginInfo.volumeId = jsonArray[0]["volumeId"].ToString();
                    LoginInfo.volumeName = jsonArray[0]["versionName"].ToString() + " >";//册次
                    LoginInfo.gradeAndCourseName = jsonArray[0]["gradeName"].ToString() + " >" + jsonArray[0]["courseName"].ToString();//年级、学科
                    LoginInfo.provinceCode = result["proviceCode"].ToString();//省
                    LoginInfo.schoolId = result["custId"].ToString();//学校
                    LoginInfo.password = MD5Utils.GetMD5(txtPassword.Text.Trim());
                    LoginInfo.startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    LoginInfo.gradeId = jsonArray[0]["gradeId"].ToString();
                    LoginInfo.gradeName = jsonArray[0]["gradeName"].ToString();
                    LoginInfo.courseId = jsonArray[0]["courseId"].ToString();
                    LoginInfo.versionId = jsonArray[0]["versionId"].ToString();

                        // Sends the login log on a separate thread so the window is not held up by
                        // it.
                        new Thread(new ThreadStart(BBTPublic.clientLoginLog)).Start();
                        try
                        {
                            // Creating the user folders and the SQLite table are each tried
                            // separately, and their failures do not stop the login.
                            FileUtils.InitUserFolders(LoginInfo.userInfo["userAccount"].ToString()); //初始化文件夹
                        }
                        catch
                        {}
                        try
                        {

                            SQLiteHelper sh = new SQLiteHelper();
                            SQLiteHelper.InitUserResTable();
                        }
                        catch { }


                        KillOsk();
                        // When remember is ticked, the account's section is erased and rewritten
                        // with the encoded password and the display name. A failure here is logged
                        // and the login still completes.
                        if (checkBoxX1.Checked)
                        {
                            try
                            {
                                KillLsNote();
                                INIHelper iNIHelper = new INIHelper(System.Windows.Forms.Application.StartupPath + "\\users.ini");
                                IniFiles iniFiles = new IniFiles(Application.StartupPath + "\\users.ini");
                                iniFiles.EraseSection(this.txtUserId.Text.ToString().Trim());
                                iNIHelper.IniWriteValue(txtUserId.Text.ToString().Trim(), "PASSWORD", StringHelper.symmetry_Encode(txtPassword.Text.Trim(), "PLACEHLD"));
                                iNIHelper.IniWriteValue(txtUserId.Text.ToString().Trim(), "USER_NAME", LoginInfo.UserName);
                            }
                            catch (Exception exp)
                            {
                                LogText logText = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                                logText.LogWriter(exp.Message + "\r\n" + exp.StackTrace, true);
                            }
                        }

                        // Set before GiveWay so a modal caller receives Yes when the form closes.
                        DialogResult = System.Windows.Forms.DialogResult.Yes;
                        GiveWay();
                }
                else
                {
                    // Any non-zero status shows the server's ResMsg in a tip and leaves the form
                    // open.
                    new FrmOkTip { label1 = { Text = jsonOj["ResMsg"].ToString() } }.Show();
                    return;
                }
            }
            catch (Exception ex)
            {
                LogText log = new LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.LogWriter(ex.Message + "\r\n" + ex.StackTrace, true);
                FrmOkTip frmOkTip = new FrmOkTip();
                frmOkTip.label1.Text = ex.Message;
                frmOkTip.Show();
                return;
            }
        }

        private void btnKeyboard1_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts the osk.exe from the startup folder when it exists, or otherwise an
                // osk.exe found on the system path, and only when no osk process is running.
                // Errors are ignored.
                FileInfo fileInfo = new FileInfo(Application.StartupPath+"\\osk.exe");
                if (fileInfo.Exists)
                {
                    Process[] processes;
                    processes = Process.GetProcessesByName("osk");
                    if (processes.Length == 0)
                    {
                        Process.Start(Application.StartupPath + "\\osk.exe");
                    }
                }
                else
                {
                    Process[] processes;
                    processes = Process.GetProcessesByName("osk");
                    if (processes.Length == 0)
                    {
                        Process.Start(@"osk.exe");
                    }
                }

            }
            catch (Exception exception)
            {
            }
            // Focus returns to the account box so that keys from the on-screen keyboard land
            // there.
            txtUserId.Focus();
        }

        private void btnKeyboard2_Click(object sender, EventArgs e)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(Application.StartupPath + "\\osk.exe");
                if (fileInfo.Exists)
                {
                    Process[] processes;
                    processes = Process.GetProcessesByName("osk");
                    if (processes.Length == 0)
                    {
                        Process.Start(Application.StartupPath + "\\osk.exe");
                    }
                }
                else
                {
                    Process[] processes;
                    processes = Process.GetProcessesByName("osk");
                    if (processes.Length == 0)
                    {
                        Process.Start(@"osk.exe");
                    }
                }

            }
            catch (Exception exception)
            {
            }
            // Same launch rule as btnKeyboard1_Click, but focus goes to the password box.
            txtPassword.Focus();
        }

        private void button1_Click_3(object sender, EventArgs e)
        {
            // Queries WanwAPI's state twice and then its result string; none of the values is
            // used.
            bool a = Seldalio.Campus.Protocol.Hid.WanwAPI.HID_CheckState();

            a = Seldalio.Campus.Protocol.Hid.WanwAPI.HID_CheckState();
            string s = Seldalio.Campus.Protocol.Hid.WanwAPI.HID_GetResultString();
        }

        private void panel3_SizeChanged(object sender, EventArgs e)
        {
        }

        private void lblToolBox_Click(object sender, EventArgs e)
        {
            FrmSoft frmSoft = new FrmSoft();
            // Opens FrmSoft modally.
            frmSoft.ShowDialog();
        }
        /// <summary>
        /// 注册账号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label6_Click(object sender, EventArgs e)
        {
           
            // Opens the register page through the system's default handler with flag=1; linkLabel1
            // opens the same page with flag=2.
            System.Diagnostics.Process.Start("http://" + HostInfo.HostAddress + @"/main!JumpRegister.do?flag=1");

        }

        private void button1_Click_4(object sender, EventArgs e)
        {
            

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://" + HostInfo.HostAddress + @"/main!JumpRegister.do?flag=2");
        }

        
    }
}

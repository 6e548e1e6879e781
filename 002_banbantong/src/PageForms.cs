/*
 * Hosts the courseware browsing window: each opened resource becomes a borderless viewer form
 * embedded in its own tab of tabControl1, with the viewer chosen in openForm by file extension,
 * while two mirrored side toolbars drive whichever viewer is current. Page, refresh and zoom
 * buttons work by bringing the current viewer's window to the foreground and synthesizing key
 * presses or Ctrl plus a wheel notch. A floating BoardTools window is shown, hidden and
 * re-targeted as tabs change. The same toolbars start and stop screen or recording-device capture,
 * and a classroom quiz whose chart sits in panelChart. Handlers share state through
 * SelectParentForm, hWinPPTView, frmChart and the paired flags of the two button groups, and both
 * exit and close tear that state down before the window goes.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using banbantong.ViewForms;
using banbantong.ViewForms_2;
using banbantong.Utils;
using banbantong.kthd;
using TabControl = DevComponents.DotNetBar.TabControl;

namespace banbantong
{
    /// <summary>
    /// Must be built with the main form. The constructor wires the toolbar events and creates the
    /// board tool window, so later handlers can dereference BoardToolsfrom unless construction
    /// threw part way.
    /// </summary>
    public class PageForms : ParentPage
    {
        /// <summary>
        /// Main window that created this page. Its tree's selected node seeds the resource picker,
        /// and it is activated again when the page exits.
        /// </summary>
        public MainForm frmMain;

        /// <summary>
        /// Window message and system command numbers kept as named constants. WndProc below
        /// compares m.Msg and wParam against literal numbers rather than these names.
        /// </summary>
        private const int WM_KEYDOWN = 256;

        private const int WM_KEYUP = 257;

        private const int WM_SYSCHAR = 262;

        private const int WM_SYSKEYUP = 261;

        private const int WM_SYSKEYDOWN = 260;

        private const int WM_CHAR = 258;

        private const int WM_SYSCOMMAND = 274;

        private const int SC_CLOSE = 96;

        private const int SC_MINIMIZE = 32;

        private const int SC_MAXIMIZE = 48;

        private const int WM_ACTIVATE = 6;

        private const int WM_SETFOCUS = 7;

        private const int WM_KILLFOCUS = 8;

        private const int WM_NEXTDLGCTL = 61480;

        private const int WM_MDIACTIVATE = 61986;

        private const int WM_QUERYOPEN = 61459;

        /// <summary>
        /// Every viewer form embedded by AddForm or DeleteAddForm. Its Count numbers new tab names,
        /// and the exit button closes and disposes each entry.
        /// </summary>
        public List<Form> openForms = new List<Form>();

        /// <summary>
        /// True from the end of construction until the exit button runs or the window closes.
        /// </summary>
        public bool IsCreate = false;

        private IntPtr OpenFormIntPtr = IntPtr.Zero;

        /// <summary>
        /// Viewer of the tab that is currently active, null until the first tab is selected. The
        /// page, board-tool and device-change handlers act on it, and a tab switch calls
        /// Set_ControlState(false) on it before it is replaced.
        /// </summary>
        public ParentForm SelectParentForm;

        /// <summary>
        /// The one resource picker window. buttonX2_Click reuses it while it is not disposed, and
        /// openForm brings it forward again after a PDF opens.
        /// </summary>
        private FrmSelect frm_Select;

        /// <summary>
        /// Backing field for BoardToolIsShow. Write it through the property so the two toggle
        /// buttons' images stay in step with the window.
        /// </summary>
        private bool _BoardToolIsShow = false;

        /// <summary>
        /// Local screen recorder, made anew for each local recording start. recordStop reads it
        /// again to stop it and to pass its file key on.
        /// </summary>
        private BBTRecord_2 bbtRecord;

        public ResInfo O_ResInfo;

        /// <summary>
        /// Resource of the tab that was selected when recording started. recordStop reads it to
        /// choose the upload call and then clears it.
        /// </summary>
        private ResInfo ResInfo;

        /// <summary>
        /// Recording-device interface, created as the page is constructed. It is used only when a
        /// device address is configured in Settings.bbtConfig.vedioIp.
        /// </summary>
        private VideoInterface _Video = DataAccess.CreateVidelClass();

        /// <summary>
        /// Quiz chart embedded in panelChart, or null when none exists. Tab switches stop it, close
        /// it and set this back to null.
        /// </summary>
        public FrmChart frmChart = null;

        /// <summary>
        /// Replaced with a fresh list by every OpenErrorPage call, which then adds the failed form.
        /// </summary>
        public ArrayList ErrFormList = new ArrayList();

        private LayerCommand layer;

        /// <summary>
        /// Floating board tool window made in InitWriteBoard. Most handlers below dereference it
        /// without a null check.
        /// </summary>
        public BoardTools BoardToolsfrom;

        private PanelEx panelEx1;

        private DockSite dockSite2;

        private DockSite dockSite1;

        private DockSite dockSite3;

        private DockSite dockSite4;

        private DockSite dockSite5;

        private DockSite dockSite6;

        public Bar PageBar;

        private new IContainer components = null;

        private ButtonItem buttonItem1;

        private DockSite dockSite8;

        private DotNetBarManager dotNetBarManager1;

        private DockSite dockSite7;

        private ButtonX buttonX2;

        public Panel panel2;

        private PanelEx panelEx3;

        private StyleManager styleManager1;

        private DevComponents.DotNetBar.Controls.SlidePanel slidePanel1;

        private DevComponents.DotNetBar.Controls.SlidePanel slidePanel3;

        private PanelEx panelEx2;

        private PanelEx panelEx5;

        private Panel panel1;

        private ButtonX buttonX1;

        private Panel panel3;

        private ButtonX buttonX3;

        private ButtonX buttonX4;

        public TabControl tabControl1;

        /// <summary>
        /// Left-side toolbar. It mirrors buttonGroup1, and the code always sets flags such as
        /// IsVideoRecord and IsDevice on both groups together.
        /// </summary>
        public tool.ButtonGroup buttonGroup2;

        /// <summary>
        /// Right-side toolbar. Set_Button wires it to the same handlers as buttonGroup2.
        /// </summary>
        public tool.ButtonGroup buttonGroup1;

        private Panel panelChart;

        private Panel panel4;

        private SplitContainer splitContainer1;

        private Panel panel6;

        private SplitContainer splitContainer2;

        private Panel panel7;

        private Panel panel5;

        private Panel panel9;

        /// <summary>
        /// Board-tool toggle on the right strip. Its image is swapped by the BoardToolIsShow
        /// setter.
        /// </summary>
        public ButtonX buttonX6;

        /// <summary>
        /// Board-tool toggle on the left strip. Its image is swapped together with buttonX6.
        /// </summary>
        public ButtonX buttonX5;




        /// <summary>
        /// Any exception during setup is swallowed, so a partly built page can still be returned.
        /// The chart placement after the try runs either way.
        /// </summary>
        public PageForms(MainForm frm)
        {
            try
            {
                this.InitializeComponent();

                //加载时当window Size大于屏幕大小时，程序自动放大，为了让窗体最大化后不超出屏幕
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width + 4, Screen.PrimaryScreen.WorkingArea.Height + 4);
                this.IsCreate = true;

                frmMain = frm;
                this.openForms = new List<Form>();
                // User painting with optimized double buffering stops the page from repainting its
                // background in separate steps, which reduces flicker while embedded viewers
                // redraw.
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                // Run this only once per page. Set_Button subscribes handlers with +=, so a second
                // call would make every toolbar click run its handler twice.
                Set_Button();
                // Creates and shows the board tool window and sets its flag, so BoardToolsfrom
                // exists before any tab is opened.
                InitWriteBoard();

            }
            catch (Exception ex)
            {

            }

            // Places the quiz chart near the bottom right of the primary working area, clear of
            // the right toolbar. For example, with a 1920×1040 working area, a 296×180 panel and a
            // 45-wide buttonGroup1: X = 1920 − (296 + 45 + 207) = 1372 and Y = 1040 − 180 − 204 =
            // 656.
            this.panelChart.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - (this.panelChart.Width + this.buttonGroup1.Width + 207), Screen.PrimaryScreen.WorkingArea.Height - this.panelChart.Height - 204);

        }


        /// <summary>
        /// 打开课件
        /// </summary>
        /// <param name="resInfo">文件信息</param>
        public void openForm(ResInfo resInfo)
        {
            // The extension is lowercased once, so every comparison below ignores case. A null
            // fileExt throws here, before any tab is created.
            string ext = resInfo.fileExt.ToLower();
            // Audio and video extensions take the else branch at the bottom. Everything else is
            // dispatched by the chain inside this block.
            if (!(ext.Equals("rm") || ext.Equals("avi") || ext.Equals("rmvb") || ext.Equals("asf") || ext.Equals("wmv") || ext.Equals("mpg") || ext.Equals("mp4") || ext.Equals("mpeg") || ext.Equals("3gp") || ext.Equals("ra") || ext.Equals("amr") || ext.Equals("wav") || ext.Equals("wma") || ext.Equals("mp3")))
            {



                // Images, quiz lists, text, flash and PDF each get a new tab on every request,
                // even when the same file is already open.
                if ((((ext.Equals("jpg") || ext.Equals("png")) || ext.Equals("gif")) || ext.Equals("bmp")))
                {
                    PicViewForm form = new PicViewForm(1, this);
                    form.resInfo = resInfo;
                    this.AddForm(resInfo, form);

                }
                else if (ext.Equals("test"))
                {
                    ViewForms_2.FrmXTList form = new ViewForms_2.FrmXTList(this);
                    form.resInfo = resInfo;
                    this.AddForm(resInfo, form);

                }
                else if (ext.Equals("txt"))
                {
                    ViewForms.FrmTxt_2 form = new ViewForms.FrmTxt_2(1, this);

                    form.resInfo = resInfo;
                    this.AddForm(resInfo, form);
                }
                else if (ext.Equals("flv") || ext.Equals("swf"))
                {
                    try
                    {
                        ViewForms.FrmFlash_2 form = new ViewForms.FrmFlash_2(1, this);
                        form.resInfo = resInfo;
                        // One flash viewer class serves both formats, and IsFlv tells it which one
                        // it received.
                        if (ext.Equals("flv"))
                        {
                            form.IsFlv = true;
                        }
                        else
                        {
                            form.IsFlv = false;
                        }
                        this.AddForm(resInfo, form);

                    }
                    catch (Exception ex)
                    {
                        // A flash viewer that fails to construct is written through
                        // ErrorLog.LogText, keyed by today's date, and no tab is added.
                        ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                        log.ErrWriter(ex);
                    }
                }
                else if (ext.Equals("PDF") || ext.Equals("pdf"))
                {
                    ViewForms_2.FrmDzkb form = new ViewForms_2.FrmDzkb(1, this);
                    form.resInfo = resInfo;
                    this.AddForm(resInfo, form);
                    // Keeps the picker window in front after the PDF tab takes focus, as long as
                    // the picker still exists.
                    if (frm_Select != null && frm_Select.IsDisposed == false)
                    {
                        try
                        {
                            frm_Select.Activate();
                        }
                        catch
                        {

                        }
                    }
                }
                else if ((((ext.Equals("doc") || ext.Equals("docx")) || ((ext.Equals("ppt") || ext.Equals("pptx")) || ext.Equals("xls"))) || ext.Equals("xlsx")))
                {
                    // The fallback viewers are used on XP, or when OfficeVersion returns its
                    // not-installed text. Otherwise FrmOfficeView_2 handles all six document
                    // extensions.
                    string version = SystemVersion.OfficeVersion();
                    if (SystemVersion.IsWindowsXP || version.Equals("未安装Office"))
                    {
                        if (ext.Equals("ppt") || ext.Equals("pptx"))
                        {
                            // In the fallback path each viewer type keeps a single tab.
                            // Get_OpenForm returns the existing one, already relabelled and
                            // clicked, and it is shown again and told to OpenFile the new
                            // resource.
                            FrmOfficeViewError_2 form = Get_OpenForm("FrmOfficeViewError_2", resInfo) as FrmOfficeViewError_2;
                            if (form == null)
                            {
                                form = new FrmOfficeViewError_2(this);
                                form.resInfo = resInfo;
                                this.AddForm(resInfo, form);
                            }
                            else
                            {
                                form.resInfo = resInfo;
                                form.Show();
                                form.OpenFile();
                            }
                        }
                        if (ext.Equals("docx") || ext.Equals("doc"))
                        {
                            ViewForms.FrmWordView_2 form = this.Get_OpenForm("FrmWordView_2", resInfo) as ViewForms.FrmWordView_2;
                            if (form == null)
                            {
                                form = new ViewForms.FrmWordView_2(this);
                                form.resInfo = resInfo;
                                this.AddForm(resInfo, form);
                            }
                            else
                            {
                                form.resInfo = resInfo;
                                form.Show();
                                form.OpenFile();
                            }
                        }
                        if (ext.Equals("xls") || ext.Equals("xlsx"))
                        {
                            ViewForms.FrmXpViewOffice_2 form = this.Get_OpenForm("FrmXpViewOffice_2", resInfo) as ViewForms.FrmXpViewOffice_2;
                            if (form == null)
                            {
                                form = new ViewForms.FrmXpViewOffice_2(this);
                                form.resInfo = resInfo;
                                this.AddForm(resInfo, form);
                            }
                            else
                            {
                                form.resInfo = resInfo;
                                form.Show();
                                form.OpenFile();
                            }
                        }
                    }
                    else
                    {
                        // Here reuse is by fileKey instead: only a tab whose FrmOfficeView_2
                        // already holds the same file is selected again, so two different
                        // documents get two tabs.
                        int flag = 0;
                        for (int i = 0; i < this.tabControl1.Tabs.Count; i++)
                        {
                            // Matching relies on the attached form's Name being exactly this
                            // string. The cast on the next line assumes such a tab holds a
                            // FrmOfficeView_2 whose resInfo is a ResInfo.
                            if (this.tabControl1.Tabs[i].AttachedControl.Name == "FrmOfficeView_2")
                            {
                                if (((this.tabControl1.Tabs[i].AttachedControl as FrmOfficeView_2).resInfo as ResInfo).fileKey == resInfo.fileKey)
                                {
                                    this.tabControl1.Tabs[i].PerformClick();
                                    this.tabControl1.SelectedTab = this.tabControl1.Tabs[i];
                                    flag = 1;
                                    break;
                                }
                            }
                        }
                        if (flag == 0)
                        {
                            FrmOfficeView_2 form = new FrmOfficeView_2(1, this);
                            form.resInfo = resInfo;
                            this.AddForm(resInfo, form);
                        }
                    }
                }
                else
                {
                    try
                    {
                        // Unrecognised extensions are passed to the shell through Process.Start
                        // with the local path, so they open in an outside program and no tab is
                        // made. A failure is only logged.
                        ProcessStartInfo info = new ProcessStartInfo(resInfo.localPath);
                        Process.Start(info);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                        log.ErrWriter(ex);
                    }
                }

            }
            else
            {
                try
                {
                    // Media reuses one tab per player type, chosen by XP or not, so opening a
                    // second clip loads it into the same player tab.
                    if (SystemVersion.IsWindowsXP)
                    {
                        FrmMediaXP_2 form = Get_OpenForm("FrmMediaXP_2", resInfo) as FrmMediaXP_2;

                        if (form == null)
                        {
                            form = new FrmMediaXP_2(1, this);
                            form.resInfo = resInfo;
                            this.AddForm(resInfo, form);
                        }
                        else
                        {
                            form.resInfo = resInfo;
                            form.Show();
                            form.OpenFile();
                        }
                    }
                    else
                    {
                        FrmMedia_2 form = Get_OpenForm("FrmMedia_2", resInfo) as FrmMedia_2;

                        if (form == null)
                        {
                            form = new FrmMedia_2(1, this);
                            form.resInfo = resInfo;
                            this.AddForm(resInfo, form);

                        }
                        else
                        {
                            form.resInfo = resInfo;
                            form.Show();
                            form.OpenFile();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    log.ErrWriter(ex);
                }

            }
            // Every open request ends by showing the board tool and setting its flag. This happens
            // even when the file went to an outside program or its viewer failed and was logged.
            if (this.BoardToolsfrom != null)
            {
                this.BoardToolsfrom.Show();
                this.BoardToolIsShow = true;
            }
        }


        /// <summary>
        /// Signature of the fire-and-forget call that AddForm makes after embedding a form. The
        /// delegate's BeginInvoke runs it on a thread-pool thread and nothing waits for it.
        /// </summary>
        private delegate void AsyncSentMessage(IntPtr openFormHandle);

        /// <summary>
        /// Matches FunctionStatistic.AddCount, so buttonX2_Click can record a usage count without
        /// blocking the click.
        /// </summary>
        private delegate void AsyncFuncDelegate(string strType, string strName);

        private void SendMessageTo_OpenForm(IntPtr openFormHandle)
        {


        }

        /// <summary>
        /// 添加新Tab
        /// </summary>
        /// <param name="resInfo">文件信息</param>
        /// <param name="form">文件窗口</param>
        public void AddForm(ResInfo resInfo, Form form)
        {
            // The outer catch turns any failure while preparing the form into a message box, and
            // no tab is added.
            try
            {
                // A borderless, non-top-level form with this page as Parent renders inside the
                // page. All of this is set before Show, so the form never appears as a separate
                // window.
                form.FormBorderStyle = FormBorderStyle.None;
                form.TopLevel = false;
                form.Text = resInfo.fileName;
                form.Parent = this;
                string ext = resInfo.fileExt.ToLower();

                try
                {

                    form.Dock = DockStyle.Fill;
                    // The form is listed before GetTabControl runs because the tab name uses
                    // openForms.Count. With two forms already listed, this one becomes tabItem_3
                    // and tabControlPanel_3.
                    this.openForms.Add(form);
                    form.Show();

                    GetTabControl(resInfo, form);

                    //切换tabcontrol打开的Tab项，避免Office插件加载不出来的问题
                    tabControl1.Tabs[this.tabControl1.Tabs.Count - 1].PerformClick();

                    AsyncSentMessage sentMessage = new AsyncSentMessage(SendMessageTo_OpenForm);
                    // Presentations pass their window handle to SendMessageTo_OpenForm, and every
                    // other type passes IntPtr.Zero.
                    if (ext.Equals("ppt") || ext.Equals("pptx"))
                    {
                        sentMessage.BeginInvoke(form.Handle, null, null);
                    }
                    else
                    {
                        sentMessage.BeginInvoke(IntPtr.Zero, null, null);
                    }
                }
                catch (Exception ex)
                {
                    // If embedding throws, presentations and Word files are retried in their
                    // fallback viewers through DeleteAddForm, which has no retry of its own. Other
                    // extensions get no second attempt.
                    if (ext.Equals("ppt") || ext.Equals("pptx"))
                    {
                        // An existing fallback tab is reused and shown here, but unlike the same
                        // path in openForm it is not told to OpenFile.
                        FrmOfficeViewError_2 form1 = Get_OpenForm("FrmOfficeViewError_2", resInfo) as FrmOfficeViewError_2;
                        if (form1 == null)
                        {
                            form1 = new FrmOfficeViewError_2(this);
                            form1.resInfo = resInfo;
                            this.DeleteAddForm(resInfo, form1);
                        }
                        else
                        {
                            form1.resInfo = resInfo;
                            form1.Show();
                        }

                        AsyncSentMessage sentMessage = new AsyncSentMessage(SendMessageTo_OpenForm);
                        if (ext.Equals("ppt") || ext.Equals("pptx"))
                        {
                            sentMessage.BeginInvoke(form.Handle, null, null);
                        }
                        else
                        {
                            sentMessage.BeginInvoke(IntPtr.Zero, null, null);
                        }
                    }
                    if (ext.Equals("docx") || ext.Equals("doc"))
                    {
                        ViewForms.FrmWordView_2 form1 = this.Get_OpenForm("FrmWordView_2", resInfo) as ViewForms.FrmWordView_2;
                        if (form1 == null)
                        {
                            form1 = new ViewForms.FrmWordView_2(this);
                            form1.resInfo = resInfo;
                            this.DeleteAddForm(resInfo, form1);
                        }
                        else
                        {
                            form1.resInfo = resInfo;
                            form1.Show();
                        }

                        AsyncSentMessage sentMessage = new AsyncSentMessage(SendMessageTo_OpenForm);
                        if (ext.Equals("ppt") || ext.Equals("pptx"))
                        {
                            sentMessage.BeginInvoke(form.Handle, null, null);
                        }
                        else
                        {
                            sentMessage.BeginInvoke(IntPtr.Zero, null, null);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// 文档加载错误时，加载新的文档
        /// </summary>
        /// <param name="resInfo">文件信息</param>
        /// <param name="form">文件窗口</param>
        public void DeleteAddForm(ResInfo resInfo, Form form)
        {
            // Embeds a form the same way AddForm does but without the fallback and without the
            // asynchronous follow-up. A failure here ends in a message box.
            try
            {
                form.FormBorderStyle = FormBorderStyle.None;
                form.TopLevel = false;
                form.Text = resInfo.fileName;
                form.Parent = this;
                form.Dock = DockStyle.Fill;

                form.Show();
                this.openForms.Add(form);
                this.GetTabControl(resInfo, form);
                tabControl1.Tabs[this.tabControl1.Tabs.Count - 1].PerformClick();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// Starts a worker thread whose only job is to call ShowMsg, which then moves itself onto
        /// the UI thread.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                this.ShowMsg();
            })).Start();
        }

        #region 线程跨线程


        /// <summary>
        /// 线程跨线程
        /// </summary>
        public void ShowMsg()
        {

            if (this.InvokeRequired)
            {
                // 当一个控件的InvokeRequired属性值为真时，说明有一个创建它以外的线程想访问它
                Action actionDelegate = () => { this.ShowMsg(); };
                // BeginInvoke returns at once. The recursive call later runs on the UI thread,
                // where InvokeRequired is false, so the message box is always shown from the
                // thread that owns the form.
                this.BeginInvoke(actionDelegate);
            }
            else
            {
                MessageBox.Show("线程调用");
            }
        }
        #endregion

        /// <summary>
        /// 添加新Tab容器控件
        /// </summary>
        /// <param name="resInfo">文件信息</param>
        /// <param name="form">文件窗口</param>
        public void GetTabControl(ResInfo resInfo, Form form)
        {
            // The number comes from openForms.Count, so callers must add the form to openForms
            // first. Lookups elsewhere go by AttachedControl.Name, not by these tab names.
            int tabindex = openForms.Count;
            string tabControlPanelName = "tabControlPanel_" + tabindex;
            string tabItemName = "tabItem_" + tabindex;
            string tabText = resInfo.fileName;
            TabItem tab = new TabItem() { Text = tabText };
            tab.AttachedControl = form;
            tab.Name = tabItemName;
            tab.Text = tabText;
            // Tag holds the ResInfo that the tab handlers, Get_ResInfo and recording read back. A
            // tab whose Tag is not a ResInfo makes the selection handlers throw.
            tab.Tag = resInfo;
            tab.Tooltip = tabText;
            this.tabControl1.Tabs.Add(tab);
            // Selecting the new tab raises SelectedTabChanged, so tabControl1_SelectedTabChanged
            // runs for this form as part of adding it.
            this.tabControl1.SelectedTab = tab;
        }


        /// <summary>
        /// 获取已经打开的资源窗口
        /// </summary>
        /// <param name="strFormName">窗口名</param>
        /// <param name="resInfo">文件：复用的标签显示它的名称并带上它</param>
        public ParentForm Get_OpenForm(string strFormName, ResInfo resInfo)
        {
            // Stays null when no tab hosts the named viewer, or when the matching control is not a
            // ParentForm.
            ParentForm open_form = null;

            for (int i = 0; i < this.tabControl1.Tabs.Count; i++)
            {
                // Matching is by viewer type name only, so the first tab hosting that viewer is
                // reused for any file. Its text and ResInfo are replaced and it is clicked, which also switches
                // to it. Returns null when no such tab exists.
                if (tabControl1.Tabs[i].AttachedControl.Name == strFormName)
                {
                    tabControl1.Tabs[i].Text = resInfo.fileName;
                    tabControl1.Tabs[i].Tag = resInfo;
                    tabControl1.Tabs[i].PerformClick();

                    open_form = this.tabControl1.Tabs[i].AttachedControl as ParentForm;

                    break;
                }
            }
            return open_form;
        }


        /// <summary>
        /// 切换标签卡
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Nothing is done for a null selection.
            if (((TabControl)sender).SelectedTab == null)
                return;

            ParentForm frm = ((TabControl)sender).SelectedTab.AttachedControl as ParentForm;

            // Tag must be a ResInfo. Its trimmed, lowercased extension tells the board tool which
            // kind of viewer it now serves.
            string fileext = (((TabControl)sender).SelectedTab.Tag as ResInfo).fileExt;
            // A switch from one viewer to a different one tears down the quiz and hands the
            // toolbar over. Selecting the first tab, or the same form again, takes the lighter
            // else branch.
            if (SelectParentForm != null && SelectParentForm != frm)
            {
                 // The chart is stopped, its worker cancelled and disposed, the form closed and
                 // the reference dropped, so a running quiz does not carry over to another
                 // document.
                 if (this.frmChart != null)
                {
                    frmChart.Stop = true;
                    frmChart.backgroundWorker1.CancelAsync();
                    frmChart.backgroundWorker1.Dispose();
                    this.frmChart.Close();
                    this.frmChart = null;
                    this.panelChart.Visible = false;
                }  
                TeachTest.stop();
                this.Text = frm.Text;

                // Only the current viewer keeps its controls enabled. The old form is switched off
                // before SelectParentForm moves on to the new one.
                SelectParentForm.Set_ControlState(false);
                SelectParentForm = frm;
                // hWinPPTView is the window that the page, refresh and zoom buttons send keys to,
                // so it must follow every tab change.
                hWinPPTView = frm.Handle;
                frm.Set_Button();
                frm.Set_ControlState(true);
                BoardToolsfrom.Set_BoardTool(fileext.ToLower().Trim(), frm);

                // Begin is called only on a real switch, not in the first-selection branch below.
                BoardToolsfrom.Begin();
            }
            else
            {
                hWinPPTView = frm.Handle;
                // On first selection the viewer is also brought to the foreground, so the next
                // synthetic keys reach it.
                Win32API.SetForegroundWindow(hWinPPTView);
                SelectParentForm = frm;
                frm.Set_Button();
                frm.Set_ControlState(true);

                BoardToolsfrom.Set_BoardTool(fileext.ToLower().Trim(), frm);
            }
        }


        /// <summary>
        /// 关闭标签卡
        /// </summary>
        private void tabControl1_TabItemClose(object sender, TabStripActionEventArgs e)
        {
            try
            {
                // Tabs without a Tag are left alone. Every tab made by GetTabControl has one.
                if (e.TabItem.Tag != null)
                {
                    ParentForm frm = e.TabItem.AttachedControl as ParentForm;
                    TabItem item = e.TabItem;

                    // A running quiz chart is stopped, its worker cancelled and the chart closed
                    // before the tab goes.
                    if (frmChart != null)
                    {
                        frmChart.Stop = true;
                        frmChart.backgroundWorker1.CancelAsync();
                        frmChart.backgroundWorker1.Dispose();
                        this.frmChart.Close();
                        TeachTest.stop();
                    }

                    // Closing the last remaining tab exits the whole page through buttonX1_Click
                    // instead of leaving an empty tab strip.
                    if (tabControl1.Tabs.Count == 1)
                    {
                        this.buttonX1_Click(sender, null);
                    }
                    else
                    {
                        // The tab is removed first, then its form is closed and disposed.
                        tabControl1.Tabs.Remove(item);
                        ((Form)item.AttachedControl).Close();
                        item.AttachedControl.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void tabItem2_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// 打开标签卡
        /// </summary>
        private void tabControl1_TabItemOpen(object sender, System.EventArgs e)
        {

            ParentForm frm = ((TabControl)sender).SelectedTab.AttachedControl as ParentForm;
            string fileext1 = (((TabControl)sender).SelectedTab.Tag as ResInfo).fileExt;
            // Acts only while no viewer is current yet. It does the same setup that
            // SelectedTabChanged does on a first selection.
            if (SelectParentForm == null)
            {
                hWinPPTView = frm.Handle;
                Win32API.SetForegroundWindow(hWinPPTView);
                SelectParentForm = frm;
                frm.Set_Button();
                frm.Set_ControlState(true);
                BoardToolsfrom.Set_BoardTool(fileext1.ToLower().Trim(), frm);
            }
        }


        /// <summary>
        /// 退出课件浏览
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Recording is stopped and both flags are cleared before Close. Close triggers the
            // FormClosed handler, which then sees the flags false and does not stop the recording
            // a second time.
            if (this.buttonGroup1.IsVideoRecord || this.buttonGroup2.IsVideoRecord)
            {
                this.recordStop();
                this.buttonGroup1.IsVideoRecord = false;
                this.buttonGroup2.IsVideoRecord = false;
            }


            // This runs for buttonX1, buttonX3, the Esc key (buttonX1 is the form's CancelButton)
            // and the closing of the last tab. The quiz and the COM link are shut before any
            // viewer closes.
            TeachTest.stop();

            TeachMidDll.Teach.closeCOM();

            // Each embedded viewer is closed and disposed before the page itself.
            for (int i = 0; i < openForms.Count; i++)
            {
                openForms[i].Close();
                openForms[i].Dispose();
            }
            // Close raises FormClosed, whose handler repeats the quiz and COM shutdown and also
            // closes BoardToolsfrom. Dispose then releases the designer components.
            this.IsCreate = false;
            Close();
            Dispose();
            if (this.frm_Select != null && this.frm_Select.IsDisposed == false)
            {
                this.frm_Select.Close();
            }
            GC.Collect(); //垃圾回收
            // frmMain is activated last, so focus returns to it after this page is gone.
            this.frmMain.Activate();
        }

        /// <summary>
        /// Static, so one value is shared by every PageForms instance. It is set whenever a tab
        /// becomes current and is the target of SetForegroundWindow before synthetic input.
        /// </summary>
        static IntPtr hWinPPTView;

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.None, ExactSpelling = false)]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// 资源选择
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            // While BBTPublic.SingleLogin is set, only a notice is shown and no picker opens.
            if (BBTPublic.SingleLogin)
            {
                FrmOkTip frmOk = new FrmOkTip();
                frmOk.label1.Text = "您的账号已在其他地方登录，请重新登录!";
                frmOk.Show();

                return;
            }

            //统计课件资源用户
            PageForms.AsyncFuncDelegate functionStatistic = new PageForms.AsyncFuncDelegate(FunctionStatistic.AddCount);
            // The usage count runs through the delegate's BeginInvoke on a thread-pool thread, so
            // a slow statistics call does not delay the picker.
            functionStatistic.BeginInvoke("1", "选择课件资源", null, null);

            // At most one picker exists. A missing or disposed one is rebuilt from the main form's
            // selected tree node, which must not be null; a live one is just brought forward.
            if (this.frm_Select == null || this.frm_Select.IsDisposed == true)
            {
                this.frm_Select = new FrmSelect(this.frmMain.tvUnits.SelectedNode.Tag, this);
                this.frm_Select.Show();
            }
            else
            {
                this.frm_Select.Activate();
            }



        }


        /// <summary>
        /// 关闭和显示白板工具条
        /// </summary>
        public bool BoardToolIsShow
        {
            get
            {
                return _BoardToolIsShow;
            }
            set
            {
                // The flag is stored before the window is touched. Both side buttons switch image
                // together, so the left and right strips show the same state.
                this._BoardToolIsShow = value;
                if (_BoardToolIsShow)
                {
                    this.buttonX6.Image = banbantong.Properties.Resources.蓝色选中;
                    this.buttonX5.Image = banbantong.Properties.Resources.蓝色选中;

                    // Show is called even when the window is already visible, and BoardToolsfrom
                    // must exist for either branch.
                    this.BoardToolsfrom.Show();

                }
                else
                {
                    this.BoardToolsfrom.Hide();
                    this.buttonX6.Image = banbantong.Properties.Resources.蓝色;
                    this.buttonX5.Image = banbantong.Properties.Resources.蓝色;

                }
            }
        }

        private void buttonX5_Click(object sender, EventArgs e)
        {
            // Toggles the board tool. When showing it, the left-strip button docks it with "L";
            // buttonX6_Click below does the same from the right strip with "R".
            if (this.BoardToolIsShow)
            {
                this.BoardToolIsShow = false;
            }
            else
            {
                this.BoardToolIsShow = true;
                this.BoardToolsfrom.BerthTop("L");
            }
        }

        private void buttonX6_Click(object sender, EventArgs e)
        {
            if (this.BoardToolIsShow)
            {
                this.BoardToolIsShow = false;
            }
            else
            {
                this.BoardToolIsShow = true;
                this.BoardToolsfrom.BerthTop("R");
            }
        }



        /// <summary>
        /// 录音  录像按钮点击事件
        /// </summary>
        public void Set_Button()
        {
            // Both strips raise the same events into the same handlers, so the left and right
            // toolbars behave identically.
            this.buttonGroup1.VideoRecord_Click += new tool.ButtonGroup.VideoRecord_ClickEventHandler(this.VideoRecord_Click);
            this.buttonGroup2.VideoRecord_Click += new tool.ButtonGroup.VideoRecord_ClickEventHandler(this.VideoRecord_Click);
            this.buttonGroup1.ClassExam_Click += new tool.ButtonGroup.ClassExam_ClickEventHandler(this.ClassExam_Click);
            this.buttonGroup2.ClassExam_Click += new tool.ButtonGroup.ClassExam_ClickEventHandler(this.ClassExam_Click);
            foreach (tool.ButtonGroup group in new[] { this.buttonGroup1, this.buttonGroup2 })
            {
                group.NexPage_Click += new tool.ButtonGroup.NexPage_ClickEventHandler(this.NexPage_Click);
                group.PrePage_Click += new tool.ButtonGroup.PrePage_ClickEventHandler(this.PrePage_Click);
                group.Refresh_Click += new tool.ButtonGroup.Refresh_ClickEventHandler(this.Refresh_Click);
                group.Shrink_Click += new tool.ButtonGroup.Shrink_ClickEventHandler(this.Shrink_Click);
                group.Magnify_Click += new tool.ButtonGroup.Magnify_ClickEventHandler(this.Magnify_Click);
            }
            // Device detection runs here once and again on each ClassExam click. A deviceType of
            // "none" marks both strips as having no device.
            banbantong.kthd.KthdPublic.InitCardDevice();
            if (banbantong.kthd.KthdPublic.deviceType.Equals("none"))
            {
                this.buttonGroup1.IsDevice = false;
                this.buttonGroup2.IsDevice = false;
            }
            else
            {
                this.buttonGroup1.IsDevice = true;
                this.buttonGroup2.IsDevice = true;
            }
        }



        #region 上一页 下一页 放大 缩小事件

        /// <summary>
        /// 下一页
        /// </summary>
        private void NexPage_Click(object sender, EventArgs e)
        {
            // Every page, refresh and zoom button first empties the quiz result rows and puts the
            // chart back to showing only its tip label. PrePage, Refresh, Shrink and Magnify
            // repeat the same block.
            if (banbantong.kthd.TeachTest.resultTable != null)
            {
                banbantong.kthd.TeachTest.resultTable.Rows.Clear();
                if (this.frmChart != null)
                {
                    this.frmChart.lblTipInfo.Visible = true;
                    this.frmChart.lblSubmitSum.Visible = false;
                    this.frmChart.lblSum.Visible = false;
                    this.frmChart.pictureBox1.Visible = false;
                }

            }
            // The target window must be in the foreground for keybd_event to reach it. Keys.Prior
            // (Page Up) is sent as a press with flags 0, then a release with flag 2, the key-up
            // flag.
            Win32API.SetForegroundWindow(hWinPPTView);
            Win32API.keybd_event((byte)Keys.Prior, Win32API.MapVirtualKey((uint)Keys.Prior, 0), 0, 0);//按下键
            Win32API.keybd_event((byte)Keys.Prior, Win32API.MapVirtualKey((uint)Keys.Prior, 0), 2, 0);//抬起
            // In drawing mode, BoardToolsfrom.Begin is restarted on a background thread so the
            // click returns at once and the thread cannot keep the process alive.
            if (this.BoardToolsfrom.drawMode == true)
            {
                Thread thread = new Thread(new ThreadStart(BoardToolsfrom.Begin));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void PrePage_Click(object sender, EventArgs e)
        {
            if (banbantong.kthd.TeachTest.resultTable != null)
            {
                banbantong.kthd.TeachTest.resultTable.Rows.Clear();
                if (this.frmChart != null)
                {
                    this.frmChart.lblTipInfo.Visible = true;
                    this.frmChart.lblSubmitSum.Visible = false;
                    this.frmChart.lblSum.Visible = false;
                    this.frmChart.pictureBox1.Visible = false;
                }

            }
            // Unlike the other buttons, this one reactivates the board and runs Begin
            // synchronously before the key is sent.
            if (this.BoardToolsfrom.drawMode == true)
            {
                this.BoardToolsfrom.WriteBoardActivate();
                this.BoardToolsfrom.Begin();


            }
            // Keys.Next (Page Down) goes to SelectParentForm's handle rather than hWinPPTView, and
            // the form is activated again afterwards; SelectParentForm must not be null.
            Win32API.SetForegroundWindow(SelectParentForm.Handle);
            Win32API.keybd_event((byte)Keys.Next, Win32API.MapVirtualKey((uint)Keys.Next, 0), 0, 0);//按下键
            Win32API.keybd_event((byte)Keys.Next, Win32API.MapVirtualKey((uint)Keys.Next, 0), 2, 0);//抬起

            SelectParentForm.Activate();



        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            if (banbantong.kthd.TeachTest.resultTable != null)
            {
                banbantong.kthd.TeachTest.resultTable.Rows.Clear();
                if (this.frmChart != null)
                {
                    this.frmChart.lblTipInfo.Visible = true;
                    this.frmChart.lblSubmitSum.Visible = false;
                    this.frmChart.lblSum.Visible = false;
                    this.frmChart.pictureBox1.Visible = false;
                }

            }
            // Keys.F5 is sent to the current viewer window as a press and then a release.
            Win32API.SetForegroundWindow(hWinPPTView);
            Win32API.keybd_event((byte)Keys.F5, Win32API.MapVirtualKey((uint)Keys.F5, 0), 0, 0);//按下键
            Win32API.keybd_event((byte)Keys.F5, Win32API.MapVirtualKey((uint)Keys.F5, 0), 2, 0);//抬起
            if (this.BoardToolsfrom.drawMode == true)
            {
                Thread thread = new Thread(new ThreadStart(BoardToolsfrom.Begin));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// 缩小
        /// </summary>
        public void Shrink_Click(object sender, EventArgs e)
        {
            if (banbantong.kthd.TeachTest.resultTable != null)
            {
                banbantong.kthd.TeachTest.resultTable.Rows.Clear();
                if (this.frmChart != null)
                {
                    this.frmChart.lblTipInfo.Visible = true;
                    this.frmChart.lblSubmitSum.Visible = false;
                    this.frmChart.lblSum.Visible = false;
                    this.frmChart.pictureBox1.Visible = false;
                }

            }
            Win32API.SetForegroundWindow(hWinPPTView);
            // Ctrl is held down around one wheel notch of −120, which asks the viewer to zoom out.
            // Magnify below sends +120 to zoom in.
            Win32API.keybd_event((byte)Keys.LControlKey, Win32API.MapVirtualKey((uint)Keys.LControlKey, 0), 0, 0);  //按下Control键
            Win32API.mouse_event(Win32API.MouseEventFlag.Wheel, 0, 0, -120, UIntPtr.Zero);
            Win32API.keybd_event((byte)Keys.LControlKey, Win32API.MapVirtualKey((uint)Keys.LControlKey, 0), 2, 0);  //抬起Control键
            if (this.BoardToolsfrom.drawMode == true)
            {
                Thread thread = new Thread(new ThreadStart(BoardToolsfrom.Begin));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// 放大
        /// </summary>
        public void Magnify_Click(object sender, EventArgs e)
        {
            if (banbantong.kthd.TeachTest.resultTable != null)
            {
                banbantong.kthd.TeachTest.resultTable.Rows.Clear();
                if (this.frmChart != null)
                {
                    this.frmChart.lblTipInfo.Visible = true;
                    this.frmChart.lblSubmitSum.Visible = false;
                    this.frmChart.lblSum.Visible = false;
                    this.frmChart.pictureBox1.Visible = false;
                }

            }
            Win32API.SetForegroundWindow(hWinPPTView);
            Win32API.keybd_event((byte)Keys.LControlKey, Win32API.MapVirtualKey((uint)Keys.LControlKey, 0), 0, 0);  //按下Control键
            Win32API.mouse_event(Win32API.MouseEventFlag.Wheel, 0, 0, 120, UIntPtr.Zero);
            Win32API.keybd_event((byte)Keys.LControlKey, Win32API.MapVirtualKey((uint)Keys.LControlKey, 0), 2, 0);  //抬起Control键
            if (this.BoardToolsfrom.drawMode == true)
            {
                Thread thread = new Thread(new ThreadStart(BoardToolsfrom.Begin));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        #endregion

        private void PageForms_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the exit button and after any other close of the window. The flag check
            // keeps recordStop from running when exit already stopped the recording.
            if (this.buttonGroup1.IsVideoRecord || this.buttonGroup2.IsVideoRecord)
            {
                this.recordStop();
                this.buttonGroup1.IsVideoRecord = false;
                this.buttonGroup2.IsVideoRecord = false;
            }
            TeachTest.stop();
            TeachMidDll.Teach.closeCOM();
            // Viewers are only closed here, not disposed. BoardToolsfrom is a separate window
            // shown with its own Show call, so it is closed explicitly.
            for (int i = 0; i < this.openForms.Count; i++)
            {
                this.openForms[i].Close();
            }
            this.IsCreate = false;
            BoardToolsfrom.Close();

        }

        #region 录音录像
        /// <summary>
        /// 录音  录像按钮
        /// </summary>
        public void VideoRecord_Click(object sender, EventArgs e)
        {
            ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
            // The start branch runs unless both flags are true. Because the flags are always set
            // together, the button toggles: both false starts a recording, both true stops it.
            if (!this.buttonGroup1.IsVideoRecord || !this.buttonGroup2.IsVideoRecord)
            {
                // The selected tab's ResInfo is captured here for recordStop. When there is none,
                // nothing starts and the flags stay unchanged.
                this.ResInfo = Get_ResInfo();
                if (this.ResInfo != null)
                {
                    // Flags are raised before the attempt and lowered again on each failure path
                    // below.
                    this.buttonGroup1.IsVideoRecord = true;
                    this.buttonGroup2.IsVideoRecord = true;
                    // A blank vedioIp means the local screen is recorded; any address means the
                    // recording device is used.
                    if (Settings.bbtConfig.vedioIp.Trim() == "")
                    {
                        //本机录制
                        try
                        {

                            this.bbtRecord = new BBTRecord_2();
                            // A fresh GUID per recording becomes the file key that recordStop
                            // later passes to LiveScreen.
                            this.bbtRecord.fileKey = Guid.NewGuid().ToString();
                            // The capture area is tabControl1's size and location, which is the
                            // document area between the two side strips.
                            this.bbtRecord.recordSize = this.tabControl1.Size;
                            this.bbtRecord.recordLocation = this.tabControl1.Location;
                            if (!this.bbtRecord.RecordStart())
                            {
                                this.buttonGroup1.IsVideoRecord = false;
                                this.buttonGroup2.IsVideoRecord = false;
                                MessageBox.Show("启动录制失败，重稍后重试");
                            }
                        }
                        catch (Exception ex)
                        {
                            log.ErrWriter(ex);
                            this.buttonGroup1.IsVideoRecord = false;
                            this.buttonGroup2.IsVideoRecord = false;
                        }

                    }
                    else
                    {
                        //录播设备录制
                        if (LoginInfo.RecordLimit != "0")
                        {
                            // A RecordLimit other than "0" denies device recording and clears the
                            // flags again.
                            this.buttonGroup1.IsVideoRecord = false;
                            this.buttonGroup2.IsVideoRecord = false;
                            MessageBox.Show("您没有使用此功能的权限,如有疑问请拨打客服电话 4000-000-000", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        }
                        else if (!VideoConfig.PingIp(Settings.bbtConfig.vedioIp.Trim()))
                        {
                            // An address that does not answer a ping is reported, and nothing
                            // starts.
                            this.buttonGroup1.IsVideoRecord = false;
                            this.buttonGroup2.IsVideoRecord = false;
                            MessageBox.Show("IP为： " + Settings.bbtConfig.vedioIp.Trim() + " 的录播设备连接失败，请检查设置");
                        }
                        else
                        {
                            // The device task starts on a new thread, so the click does not wait
                            // for the device to answer.
                            var t = new Thread(new ThreadStart(this.StartRssTask));
                            t.Start();
                        }
                    }
                }
            }
            else
            {

                // Stopping clears both flags at once and runs recordStop on a worker thread. Only
                // an exception while starting that thread is logged here.
                this.buttonGroup1.IsVideoRecord = false;
                this.buttonGroup2.IsVideoRecord = false;
                try
                {
                    var t = new Thread(new ThreadStart(this.recordStop));
                    t.Start();

                }
                catch (Exception ex)
                {
                    log.ErrWriter(ex);
                }
            }
        }


        /// <summary>
        /// 获取文件信息
        /// </summary>
        private ResInfo Get_ResInfo()
        {
            // The catch covers a missing selected tab; it shows a tip with showTime 15 and returns
            // null. A Tag that is not a ResInfo also returns null, but without a tip.
            ResInfo resinfo = new ResInfo();
            try
            {
                resinfo = tabControl1.SelectedTab.Tag as ResInfo;
            }
            catch (Exception)
            {
                FrmOkTip frmOk = new FrmOkTip();
                frmOk.showTime = 15;
                frmOk.label1.Text = "获取课件资源信息出错，请重试";
                frmOk.Show();
                return null;
            }

            return resinfo;


        }

        #region 录播录制
        private void StartRssTask()
        {
            string msg = "";
            // On failure the flags are reset, the device's UgID is cleared and the returned
            // message is shown. On success, VideoRecord_Insert runs on a further thread.
            if (!this._Video.StartRssTask(string.Empty, ref msg))
            {
                this.buttonGroup1.IsVideoRecord = false;
                this.buttonGroup2.IsVideoRecord = false;
                this._Video.UgID = "";
                MessageBox.Show(msg);
            }
            else
            {
                System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(this.VideoRecord_Insert));
                th.Start();
            }
        }

        private void VideoRecord_Insert()
        {
            this._Video.VideoRecord_Insert();
        }

        #endregion

        /// <summary>
        /// 停止课件录制
        /// </summary>
        private void recordStop()
        {
            try
            {
                // A blank address or a failed ping takes the local path. The choice is made again
                // at stop time, not remembered from the start.
                if (Settings.bbtConfig.vedioIp.Trim() == "" || !VideoConfig.PingIp(Settings.bbtConfig.vedioIp.Trim()))
                {

                    // The local recorder is stopped before the upload setup, which reads the
                    // recorder's fileKey.
                    this.bbtRecord.RecordStop();

                    try
                    {
                        // The upload call depends on the captured resource. No resource or an
                        // empty resSrc passes only the file key; resSrc "myres" also passes the
                        // file name; any other source passes only the key.
                        if (ResInfo == null)
                        {
                            LiveScreen.InitScreenUploadInfo(this.bbtRecord.fileKey);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(ResInfo.resSrc))
                            {
                                LiveScreen.InitScreenUploadInfo(this.bbtRecord.fileKey);
                            }
                            else
                            {
                                if ("myres".Equals(ResInfo.resSrc))
                                {
                                    LiveScreen.InitScreenUploadInfo(this.bbtRecord.fileKey, ResInfo.fileName);
                                }
                                else
                                {
                                    LiveScreen.InitScreenUploadInfo(this.bbtRecord.fileKey);
                                }

                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                        log.ErrWriter(ex);
                    }
                }
                else
                {
                    // The result of the device's StopTask is not acted on.
                    if (this._Video.StopTask()) { }
                }
                // ResInfo is cleared after either path, including when upload setup failed and was
                // logged.
                this.ResInfo = null;
            }
            catch (Exception ex)
            {
                ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                log.ErrWriter(ex);
            }
        }
        #endregion

        #region 课堂练习


        /// <summary>
        /// 课堂练习
        /// </summary>
        public void ClassExam_Click(object sender, EventArgs e)
        {
           

            // The device is detected again on every click, so a device plugged in between clicks
            // is picked up.
            banbantong.kthd.KthdPublic.InitCardDevice();
            if (banbantong.kthd.KthdPublic.deviceType.Equals("none"))
            {
                this.buttonGroup1.IsDevice = false;
                this.buttonGroup2.IsDevice = false;
            }
            else
            {
                this.buttonGroup1.IsDevice = true;
                this.buttonGroup2.IsDevice = true;
            }
            

            // Without a device, the exam state is switched off on both strips and a separate
            // FrmKthdMain window is opened instead.
            if (!this.buttonGroup1.IsDevice || !this.buttonGroup2.IsDevice)
            {

                this.buttonGroup1.Set_ClassExam(false);
                this.buttonGroup2.Set_ClassExam(false);
                banbantong.kthd.FrmKthdMain main = new banbantong.kthd.FrmKthdMain();
                main.Show();
            }
            else
            {
                // With a device, panelChart's visibility acts as the on/off state: hidden starts a
                // quiz, visible stops one.
                if (!this.panelChart.Visible)
                {
                    this.buttonGroup1.Set_ClassExam(true);
                    this.buttonGroup2.Set_ClassExam(true);
                    // The receiver's quiz starts here, under a new examId that the chart counts by.
                    banbantong.kthd.KthdPublic.examId = Guid.NewGuid().ToString();
                    TeachTest.StartTest(banbantong.kthd.KthdPublic.examId);
                    // The chart is embedded as a non-top-level form inside panelChart and brought
                    // above the tab control.
                    this.frmChart = new FrmChart();
                    this.frmChart.TopLevel = false;
                    this.panelChart.Controls.Add(frmChart);
                    this.frmChart.Show();
                    this.panelChart.Visible = true;
                    this.panelChart.BringToFront();
                }
                else
                {
                    // Stopping ends the test, clears the exam state and hides the panel. Closing
                    // frmChart is left to tab switches and tab closes.
                    TeachTest.stop();
                    this.buttonGroup1.Set_ClassExam(false);
                    this.buttonGroup2.Set_ClassExam(false);
                    this.panelChart.Visible = false;
                }


            }
        }
        #endregion

        /// <summary>
        /// 初始化白板工具
        /// </summary>
        private void InitWriteBoard()
        {
            // BoardToolPictureBox and BoardToolPanel are not declared in this class, so they come
            // from ParentPage. The tool window is made top-most so it stays above the embedded
            // viewers, and it starts shown with its flag set through the property.
            this.layer = new LayerCommand();
            this.BoardToolsfrom = new BoardTools(this, this.BoardToolPictureBox, this.BoardToolPanel);
            this.BoardToolsfrom.TopMost = true;
            this.BoardToolPictureBox.Visible = false;
            this.BoardToolsfrom.Show();
            this.BoardToolIsShow = true;
        }

        public void BoardTools_Hide()
        {
            // Only the window is hidden; BoardToolIsShow keeps its value. The next WM_ACTIVATE
            // therefore shows the tool again if the flag is true.
            if (BoardToolsfrom != null)
            {
                BoardToolsfrom.Hide();
            }
        }





        protected override void WndProc(ref Message m)
        {
            // 274 is WM_SYSCOMMAND. When its wParam is the value the comment below marks as
            // restore, the board tool is shown again and its flag set to true.
            if (m.Msg == 274)
            {
                // 还原系统菜单信息
                if (m.WParam.ToInt32() == 61728)
                {
                    if (this.BoardToolsfrom != null && this.BoardToolsfrom.IsDisposed == false)
                    {
                        try
                        {
                            this.BoardToolsfrom.Show();
                            this.BoardToolIsShow = true;
                        }
                        catch
                        {

                        }
                    }
                }
            }
            #region 激活当前窗体
            if (m.Msg == 6)     //WM_ACTIVATE=6
            {
                // Only wParam 1 counts as activation here. Other activation values, including 0
                // for deactivation, leave the tool as it is, and a hidden tool reappears only
                // while BoardToolIsShow is true.
                if (m.WParam.ToInt32() == 1)    //表示激活的时候
                {
                    if (this.BoardToolsfrom != null && this.BoardToolsfrom.IsDisposed == false)
                    {
                        try
                        {

                            if (this.BoardToolIsShow)
                            {
                                this.BoardToolsfrom.Show();
                            }
                        }
                        catch
                        {

                        }
                    }
                }

            }

            #endregion



            // Messages other than WM_DEVICECHANGE map to 0, which matches no case, so only
            // device-change notifications reach the switch cases.
            switch (m.Msg == 0x0219 ? (int)m.WParam : 0)   // WM_DEVICECHANGE
            {
                // Arrival and removal notifications are ignored. Only DBT_DEVNODES_CHANGED logs
                // and rechecks the answer device.
                case (int)DeviceEvent.DBT_DEVICEARRIVAL:
                    break;
                case (int)DeviceEvent.DBT_DEVICEREMOVECOMPLETE:
                    break;
                case (int)DeviceEvent.DBT_DEVNODES_CHANGED:
                    ErrorLog.LogText log = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    log.LogWriter("插拔USB设备事件", false);
                    // The status is refreshed only while the current viewer's Name is "FrmXTList",
                    // the quiz-list form that openForm opens for the "test" extension.
                    if (SelectParentForm != null && SelectParentForm.Name == "FrmXTList")//设备资源界面设备检查
                    {
                        log.LogWriter("开始检测答题设备。。。", false);
                        banbantong.kthd.KthdPublic.InitCardDevice();
                        if (banbantong.kthd.KthdPublic.deviceType.Equals("none"))
                        {
                            ((FrmXTList)SelectParentForm).lblDeviceStatus.Text = "未检测到设备，请重新插入";
                            ((FrmXTList)SelectParentForm).lblDeviceStatus.ForeColor = Color.Red;
                            ((FrmXTList)SelectParentForm).devConn = false;
                        }
                        else
                        {
                            ((FrmXTList)SelectParentForm).lblDeviceStatus.Text = "设备连接正常";
                            ((FrmXTList)SelectParentForm).lblDeviceStatus.ForeColor = Color.FromArgb(79, 187, 255);
                            ((FrmXTList)SelectParentForm).devConn = true;
                        }
                    }
                    break;
            }

            // base.WndProc runs for every message, handled above or not, so default window
            // behaviour is kept.
            base.WndProc(ref m);
        }

        /// <summary>  
        /// 识别设备类型(投票器)
        /// </summary>  
        private void InitCardDevice()
        {
            // Wraps KthdPublic.InitCardDevice and discards any exception it throws. The handlers
            // above call KthdPublic directly.
            try
            {
                banbantong.kthd.KthdPublic.InitCardDevice();

            }
            catch (System.Exception ex)
            {

            }
        }

        private void PageForms_Shown(object sender, EventArgs e)
        {
        }

        public void OpenErrorPage(ResInfo resInfo, ParentForm erryfrm)
        {
            // ErrFormList is replaced on every call, so afterwards it holds only this call's
            // failed form.
            this.ErrFormList = new ArrayList();

            var ext = resInfo.fileExt.ToLower();//ext extent 扩展名

            // Only presentations and Word files have a fallback viewer here. A reused viewer is
            // given the new resource and told to OpenFile; a new one is embedded through
            // DeleteAddForm. Other extensions only record the failed form.
            if (ext.Equals("ppt") || ext.Equals("pptx"))
            {
                FrmOfficeViewError_2 form1 = Get_OpenForm("FrmOfficeViewError_2", resInfo) as FrmOfficeViewError_2;
                if (form1 == null)
                {

                    form1 = new FrmOfficeViewError_2(this);
                    form1.resInfo = resInfo;

                    this.DeleteAddForm(resInfo, form1);
                }
                else
                {
                    form1.resInfo = resInfo;
                    form1.OpenFile();
                }
            }
            if (ext.Equals("docx") || ext.Equals("doc"))
            {
                ViewForms.FrmWordView_2 form1 = this.Get_OpenForm("FrmWordView_2", resInfo) as ViewForms.FrmWordView_2;
                if (form1 == null)
                {
                    form1 = new ViewForms.FrmWordView_2(this);
                    form1.resInfo = resInfo;
                    this.DeleteAddForm(resInfo, form1);
                }
                else
                {
                    form1.resInfo = resInfo;
                    form1.OpenFile();
                }
            }

            ErrFormList.Add(erryfrm);



        }

        private void BoardToolPictureBox_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer components are disposed here. Embedded viewers are closed and
            // disposed by the exit button.
            bool flag1 = disposing && this.components != null;
            if (flag1)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two mirrored side strips: the left slide panel holds buttonGroup2 with buttonX5,
        /// buttonX4 and buttonX3, and the right one holds buttonGroup1 with buttonX6, buttonX2 and
        /// buttonX1. tabControl1 fills the space between, with tabs on the right and a close button
        /// on each tab. panelChart starts hidden and anchored bottom-right. buttonX1 is the
        /// CancelButton, the window opens maximized, and the tab and close events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PageForms));
            this.dotNetBarManager1 = new DotNetBarManager(this.components);
            this.dockSite4 = new DockSite();
            this.dockSite1 = new DockSite();
            this.dockSite2 = new DockSite();
            this.dockSite8 = new DockSite();
            this.dockSite5 = new DockSite();
            this.dockSite6 = new DockSite();
            this.dockSite3 = new DockSite();
            this.PageBar = new Bar();
            this.buttonItem1 = new ButtonItem();
            this.panelEx1 = new PanelEx();
            this.dockSite7 = new DockSite();
            this.panel2 = new Panel();
            this.buttonX6 = new ButtonX();
            this.buttonX1 = new ButtonX();
            this.buttonX2 = new ButtonX();
            this.panelEx3 = new PanelEx();
            this.splitContainer1 = new SplitContainer();
            this.panel6 = new Panel();
            this.buttonGroup2 = new tool.ButtonGroup();
            this.panel3 = new Panel();
            this.buttonX5 = new ButtonX();
            this.buttonX3 = new ButtonX();
            this.buttonX4 = new ButtonX();
            this.panel4 = new Panel();
            this.styleManager1 = new StyleManager(this.components);
            this.slidePanel1 = new DevComponents.DotNetBar.Controls.SlidePanel();
            this.slidePanel3 = new DevComponents.DotNetBar.Controls.SlidePanel();
            this.panelEx2 = new PanelEx();
            this.splitContainer2 = new SplitContainer();
            this.panel7 = new Panel();
            this.panel5 = new Panel();
            this.buttonGroup1 = new tool.ButtonGroup();
            this.panel9 = new Panel();
            this.panelEx5 = new PanelEx();
            this.panel1 = new Panel();
            this.tabControl1 = new TabControl();
            this.panelChart = new Panel();
            ((ISupportInitialize)this.BoardToolPictureBox).BeginInit();
            ((ISupportInitialize)this.PageBar).BeginInit();
            this.panel2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.slidePanel1.SuspendLayout();
            this.slidePanel3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((ISupportInitialize)this.splitContainer2).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelEx5.SuspendLayout();
            ((ISupportInitialize)this.tabControl1).BeginInit();
            base.SuspendLayout();
            this.BoardToolPanel.Dock = DockStyle.None;
            this.BoardToolPanel.Location = new Point(45, 0);
            this.BoardToolPanel.Size = new Size(45, 393);
            this.BoardToolPictureBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.BoardToolPictureBox.Location = new Point(45, 0);
            this.BoardToolPictureBox.Size = new Size(1109, 522);
            this.BoardToolPictureBox.Click += new EventHandler(this.BoardToolPictureBox_Click);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.Ins);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlZ);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = eDotNetBarStyle.Office2003;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            this.dockSite4.AccessibleRole = AccessibleRole.Window;
            this.dockSite4.Dock = DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DocumentDockContainer();
            this.dockSite4.Location = new Point(0, 567);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new Size(1199, 0);
            this.dockSite4.TabIndex = 18;
            this.dockSite4.TabStop = false;
            this.dockSite1.AccessibleRole = AccessibleRole.Window;
            this.dockSite1.Dock = DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DocumentDockContainer();
            this.dockSite1.Location = new Point(0, 0);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new Size(0, 567);
            this.dockSite1.TabIndex = 15;
            this.dockSite1.TabStop = false;
            this.dockSite2.AccessibleRole = AccessibleRole.Window;
            this.dockSite2.Dock = DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DocumentDockContainer();
            this.dockSite2.Location = new Point(1199, 0);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new Size(0, 567);
            this.dockSite2.TabIndex = 16;
            this.dockSite2.TabStop = false;
            this.dockSite8.AccessibleRole = AccessibleRole.Window;
            this.dockSite8.Dock = DockStyle.Bottom;
            this.dockSite8.Location = new Point(0, 567);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new Size(1199, 0);
            this.dockSite8.TabIndex = 22;
            this.dockSite8.TabStop = false;
            this.dockSite5.AccessibleRole = AccessibleRole.Window;
            this.dockSite5.Dock = DockStyle.Left;
            this.dockSite5.Location = new Point(0, 0);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new Size(0, 567);
            this.dockSite5.TabIndex = 19;
            this.dockSite5.TabStop = false;
            this.dockSite6.AccessibleRole = AccessibleRole.Window;
            this.dockSite6.Dock = DockStyle.Right;
            this.dockSite6.Location = new Point(1199, 0);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new Size(0, 567);
            this.dockSite6.TabIndex = 20;
            this.dockSite6.TabStop = false;
            this.dockSite3.AccessibleRole = AccessibleRole.Window;
            this.dockSite3.Dock = DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DocumentDockContainer();
            this.dockSite3.Location = new Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new Size(1199, 0);
            this.dockSite3.TabIndex = 17;
            this.dockSite3.TabStop = false;
            this.PageBar.AccessibleDescription = "DotNetBar Bar (PageBar)";
            this.PageBar.AccessibleName = "DotNetBar Bar";
            this.PageBar.AccessibleRole = AccessibleRole.ToolBar;
            this.PageBar.DockSide = eDockSide.Top;
            this.PageBar.Font = new Font("微软雅黑", 9f);
            this.PageBar.GrabHandleStyle = eGrabHandleStyle.ResizeHandle;
            this.PageBar.Items.AddRange(new BaseItem[] { this.buttonItem1 });
            this.PageBar.Location = new Point(0, 0);
            this.PageBar.Name = "PageBar";
            this.PageBar.Size = new Size(94, 27);
            this.PageBar.Style = eDotNetBarStyle.Office2003;
            this.PageBar.TabIndex = 0;
            this.PageBar.TabStop = false;
            this.PageBar.Text = "bar1";
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Location = new Point(3, 2);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(56, 28);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackgroundImage = banbantong.Properties.Resources.光效;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 25;
            this.panelEx1.Text = "panelEx1";
            this.dockSite7.AccessibleRole = AccessibleRole.Window;
            this.dockSite7.Dock = DockStyle.Top;
            this.dockSite7.Location = new Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new Size(1199, 0);
            this.dockSite7.TabIndex = 36;
            this.dockSite7.TabStop = false;
            this.panel2.BackColor = Color.FromArgb(204, 204, 204);
            this.panel2.Controls.Add(this.buttonX6);
            this.panel2.Controls.Add(this.buttonX1);
            this.panel2.Controls.Add(this.buttonX2);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 415);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(45, 115);
            this.panel2.TabIndex = 15;
            this.buttonX6.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX6.Anchor = AnchorStyles.None;
            this.buttonX6.BackColor = Color.Transparent;
            this.buttonX6.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonX6.ColorTable = eButtonColor.Flat;
            this.buttonX6.Cursor = Cursors.Hand;
            this.buttonX6.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.buttonX6.HotTrackingStyle = eHotTrackingStyle.Image;
            this.buttonX6.Image = banbantong.Properties.Resources.蓝色选中;
            this.buttonX6.Location = new Point(8, 5);
            this.buttonX6.Margin = new Padding(0);
            this.buttonX6.Name = "buttonX6";
            this.buttonX6.Size = new Size(29, 30);
            this.buttonX6.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX6.TabIndex = 16;
            this.buttonX6.Tooltip = "白板工具";
            this.buttonX6.Click += new EventHandler(this.buttonX6_Click);
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.Anchor = AnchorStyles.None;
            this.buttonX1.BackColor = Color.Transparent;
            this.buttonX1.BackgroundImage = banbantong.Properties.Resources.关闭;
            this.buttonX1.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonX1.ColorTable = eButtonColor.Flat;
            this.buttonX1.Cursor = Cursors.Hand;
            this.buttonX1.DialogResult = DialogResult.Cancel;
            this.buttonX1.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.buttonX1.HotTrackingStyle = eHotTrackingStyle.Image;
            this.buttonX1.HoverImage = banbantong.Properties.Resources.选中关闭浏览;
            this.buttonX1.Image = banbantong.Properties.Resources.关闭浏览;
            this.buttonX1.Location = new Point(9, 80);
            this.buttonX1.Margin = new Padding(0);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(28, 27);
            this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 15;
            this.buttonX1.Tooltip = "退出课件浏览";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.Anchor = AnchorStyles.None;
            this.buttonX2.BackColor = Color.Transparent;
            this.buttonX2.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonX2.ColorTable = eButtonColor.Flat;
            this.buttonX2.Cursor = Cursors.Hand;
            this.buttonX2.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.buttonX2.HotTrackingStyle = eHotTrackingStyle.Image;
            this.buttonX2.HoverImage = banbantong.Properties.Resources.资源选中;
            this.buttonX2.Image = banbantong.Properties.Resources.资源;
            this.buttonX2.Location = new Point(8, 44);
            this.buttonX2.Margin = new Padding(0);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(29, 30);
            this.buttonX2.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 14;
            this.buttonX2.Tooltip = "课件资源";
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
            this.panelEx3.CanvasColor = Color.FromArgb(204, 204, 204);
            this.panelEx3.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.splitContainer1);
            this.panelEx3.Dock = DockStyle.Fill;
            this.panelEx3.Location = new Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(45, 567);
            this.panelEx3.Style.Alignment = StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = Color.FromArgb(204, 204, 204);
            this.panelEx3.Style.Border = eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 37;
            this.panelEx3.Text = "panelEx3";
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.panel6);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1MinSize = 1;
            this.splitContainer1.Panel2.Controls.Add(this.panel4);
            this.splitContainer1.Panel2MinSize = 35;
            this.splitContainer1.Size = new Size(45, 567);
            this.splitContainer1.SplitterDistance = 530;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 43;
            this.panel6.Controls.Add(this.buttonGroup2);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(45, 415);
            this.panel6.TabIndex = 42;
            this.buttonGroup2.BackColor = Color.FromArgb(204, 204, 204);
            this.buttonGroup2.ClassExam = false;
            this.buttonGroup2.Dock = DockStyle.Fill;
            this.buttonGroup2.IsClassExam = false;
            this.buttonGroup2.IsDevice = false;
            this.buttonGroup2.IsVideoRecord = false;
            this.buttonGroup2.Location = new Point(0, 0);
            this.buttonGroup2.Magnify = false;
            this.buttonGroup2.Name = "buttonGroup2";
            this.buttonGroup2.NexPage = false;
            this.buttonGroup2.PrePage = false;
            this.buttonGroup2.Refresh = false;
            this.buttonGroup2.Shrink = false;
            this.buttonGroup2.Size = new Size(45, 415);
            this.buttonGroup2.TabIndex = 41;
            this.buttonGroup2.VideoRecord = false;
            this.panel3.BackColor = Color.FromArgb(204, 204, 204);
            this.panel3.Controls.Add(this.buttonX5);
            this.panel3.Controls.Add(this.buttonX3);
            this.panel3.Controls.Add(this.buttonX4);
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Location = new Point(0, 415);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(45, 115);
            this.panel3.TabIndex = 16;
            this.buttonX5.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.buttonX5.BackColor = Color.Transparent;
            this.buttonX5.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonX5.ColorTable = eButtonColor.Flat;
            this.buttonX5.Cursor = Cursors.Hand;
            this.buttonX5.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.buttonX5.HotTrackingStyle = eHotTrackingStyle.Image;
            this.buttonX5.Image = banbantong.Properties.Resources.蓝色选中;
            this.buttonX5.Location = new Point(9, 5);
            this.buttonX5.Margin = new Padding(0);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Size = new Size(27, 27);
            this.buttonX5.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX5.TabIndex = 16;
            this.buttonX5.Tooltip = "白板工具";
            this.buttonX5.Click += new EventHandler(this.buttonX5_Click);
            this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.buttonX3.BackColor = Color.Transparent;
            this.buttonX3.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonX3.ColorTable = eButtonColor.Flat;
            this.buttonX3.Cursor = Cursors.Hand;
            this.buttonX3.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.buttonX3.HotTrackingStyle = eHotTrackingStyle.Image;
            this.buttonX3.HoverImage = banbantong.Properties.Resources.选中关闭浏览;
            this.buttonX3.Image = banbantong.Properties.Resources.关闭浏览;
            this.buttonX3.Location = new Point(9, 80);
            this.buttonX3.Margin = new Padding(0);
            this.buttonX3.Name = "buttonX3";
            this.buttonX3.Size = new Size(27, 27);
            this.buttonX3.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX3.TabIndex = 15;
            this.buttonX3.Tooltip = "退出课件浏览";
            this.buttonX3.Click += new EventHandler(this.buttonX1_Click);
            this.buttonX4.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.buttonX4.BackColor = Color.Transparent;
            this.buttonX4.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonX4.ColorTable = eButtonColor.Flat;
            this.buttonX4.Cursor = Cursors.Hand;
            this.buttonX4.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.buttonX4.HotTrackingStyle = eHotTrackingStyle.Image;
            this.buttonX4.HoverImage = banbantong.Properties.Resources.资源选中;
            this.buttonX4.Image = banbantong.Properties.Resources.资源;
            this.buttonX4.Location = new Point(9, 44);
            this.buttonX4.Margin = new Padding(0);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new Size(27, 27);
            this.buttonX4.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX4.TabIndex = 14;
            this.buttonX4.Tooltip = "课件资源";
            this.buttonX4.Click += new EventHandler(this.buttonX2_Click);
            this.panel4.BackColor = Color.White;
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(45, 35);
            this.panel4.TabIndex = 42;
            this.styleManager1.ManagerStyle = eStyle.Metro;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.White, Color.FromArgb(43, 87, 154));
            this.slidePanel1.Controls.Add(this.panelEx3);
            this.slidePanel1.Dock = DockStyle.Left;
            this.slidePanel1.Location = new Point(0, 0);
            this.slidePanel1.Name = "slidePanel1";
            this.slidePanel1.Size = new Size(45, 567);
            this.slidePanel1.TabIndex = 39;
            this.slidePanel1.Text = "slidePanel1";
            this.slidePanel1.UsesBlockingAnimation = false;
            this.slidePanel3.Controls.Add(this.panelEx2);
            this.slidePanel3.Dock = DockStyle.Right;
            this.slidePanel3.Location = new Point(1154, 0);
            this.slidePanel3.Name = "slidePanel3";
            this.slidePanel3.Size = new Size(45, 567);
            this.slidePanel3.TabIndex = 40;
            this.slidePanel3.Text = "slidePanel3";
            this.slidePanel3.UsesBlockingAnimation = false;
            this.panelEx2.CanvasColor = Color.FromArgb(204, 204, 204);
            this.panelEx2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.splitContainer2);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Location = new Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(45, 567);
            this.panelEx2.Style.Alignment = StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = Color.FromArgb(204, 204, 204);
            this.panelEx2.Style.Border = eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 37;
            this.panelEx2.Text = "panelEx2";
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel2;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.panel7);
            this.splitContainer2.Panel1MinSize = 1;
            this.splitContainer2.Panel2.Controls.Add(this.panel9);
            this.splitContainer2.Panel2MinSize = 35;
            this.splitContainer2.Size = new Size(45, 567);
            this.splitContainer2.SplitterDistance = 530;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 44;
            this.panel7.Controls.Add(this.panel5);
            this.panel7.Controls.Add(this.panel2);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(45, 530);
            this.panel7.TabIndex = 42;
            this.panel5.Controls.Add(this.buttonGroup1);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(45, 415);
            this.panel5.TabIndex = 42;
            this.buttonGroup1.BackColor = Color.FromArgb(204, 204, 204);
            this.buttonGroup1.ClassExam = false;
            this.buttonGroup1.Dock = DockStyle.Fill;
            this.buttonGroup1.IsClassExam = false;
            this.buttonGroup1.IsDevice = false;
            this.buttonGroup1.IsVideoRecord = false;
            this.buttonGroup1.Location = new Point(0, 0);
            this.buttonGroup1.Magnify = false;
            this.buttonGroup1.Name = "buttonGroup1";
            this.buttonGroup1.NexPage = false;
            this.buttonGroup1.PrePage = false;
            this.buttonGroup1.Refresh = false;
            this.buttonGroup1.Shrink = false;
            this.buttonGroup1.Size = new Size(45, 415);
            this.buttonGroup1.TabIndex = 41;
            this.buttonGroup1.VideoRecord = false;
            this.panel9.BackColor = Color.White;
            this.panel9.Dock = DockStyle.Fill;
            this.panel9.Location = new Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(45, 35);
            this.panel9.TabIndex = 42;
            this.panelEx5.CanvasColor = SystemColors.Control;
            this.panelEx5.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx5.Controls.Add(this.panel1);
            this.panelEx5.Location = new Point(3, 2);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new Size(975, 35);
            this.panelEx5.Style.Alignment = StringAlignment.Center;
            this.panelEx5.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx5.Style.Border = eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.TabIndex = 1;
            this.panelEx5.Text = "panelEx5";
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(667, 35);
            this.panel1.TabIndex = 43;
            this.tabControl1.BackColor = Color.White;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.CloseButtonOnTabsVisible = true;
            this.tabControl1.CloseButtonPosition = eTabCloseButtonPosition.Right;
            this.tabControl1.ColorScheme.TabItemSelectedBackground = Color.Empty;
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = Color.Empty;
            this.tabControl1.ColorScheme.TabItemSelectedText = Color.FromArgb(0, 192, 0);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.FixedTabSize = new Size(0, 30);
            this.tabControl1.ForeColor = Color.Black;
            this.tabControl1.Location = new Point(45, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeft = RightToLeft.No;
            this.tabControl1.SelectedTabFont = new Font("宋体", 9f, FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new Size(1109, 567);
            this.tabControl1.Style = eTabStripStyle.Office2007Document;
            this.tabControl1.TabAlignment = eTabStripAlignment.Right;
            this.tabControl1.TabIndex = 42;
            this.tabControl1.TabLayoutType = eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Text = "tabControl1";
            this.tabControl1.SelectedTabChanged += new TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            this.tabControl1.TabItemClose += new TabStrip.UserActionEventHandler(this.tabControl1_TabItemClose);
            this.tabControl1.TabItemOpen += new EventHandler(this.tabControl1_TabItemOpen);
            this.panelChart.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.panelChart.BackColor = Color.White;
            this.panelChart.Location = new Point(767, 350);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new Size(296, 180);
            this.panelChart.TabIndex = 44;
            this.panelChart.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonX1;
            base.ClientSize = new Size(1199, 567);
            base.Controls.Add(this.tabControl1);
            base.Controls.Add(this.slidePanel3);
            base.Controls.Add(this.slidePanel1);
            base.Controls.Add(this.dockSite2);
            base.Controls.Add(this.dockSite1);
            base.Controls.Add(this.dockSite3);
            base.Controls.Add(this.dockSite4);
            base.Controls.Add(this.dockSite5);
            base.Controls.Add(this.dockSite6);
            base.Controls.Add(this.dockSite8);
            base.Controls.Add(this.dockSite7);
            base.Controls.Add(this.panelChart);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "PageForms";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "课件浏览";
            base.WindowState = FormWindowState.Maximized;
            base.FormClosed += new FormClosedEventHandler(this.PageForms_FormClosed);
            base.Shown += new EventHandler(this.PageForms_Shown);
            base.Controls.SetChildIndex(this.panelChart, 0);
            base.Controls.SetChildIndex(this.dockSite7, 0);
            base.Controls.SetChildIndex(this.dockSite8, 0);
            base.Controls.SetChildIndex(this.dockSite6, 0);
            base.Controls.SetChildIndex(this.dockSite5, 0);
            base.Controls.SetChildIndex(this.dockSite4, 0);
            base.Controls.SetChildIndex(this.dockSite3, 0);
            base.Controls.SetChildIndex(this.dockSite1, 0);
            base.Controls.SetChildIndex(this.dockSite2, 0);
            base.Controls.SetChildIndex(this.slidePanel1, 0);
            base.Controls.SetChildIndex(this.slidePanel3, 0);
            base.Controls.SetChildIndex(this.tabControl1, 0);
            base.Controls.SetChildIndex(this.BoardToolPictureBox, 0);
            ((ISupportInitialize)this.BoardToolPictureBox).EndInit();
            ((ISupportInitialize)this.PageBar).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.slidePanel1.ResumeLayout(false);
            this.slidePanel3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer2).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            ((ISupportInitialize)this.tabControl1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Standard Windows DBT_ codes carried in the wParam of WM_DEVICECHANGE. WndProc tests
        /// three of them and acts only on DBT_DEVNODES_CHANGED.
        /// </summary>
        public enum DeviceEvent : int
        {
            DBT_CONFIGCHANGECANCELED = 25,
            DBT_CONFIGCHANGED = 24,
            DBT_CUSTOMEVENT = 32774,
            DBT_DEVICEARRIVAL = 32768,
            DBT_DEVICEQUERYREMOVE = 32769,
            DBT_DEVICEQUERYREMOVEFAILED = 32770,
            DBT_DEVICEREMOVEPENDING = 32771,
            DBT_DEVICEREMOVECOMPLETE = 32772,
            DBT_DEVICETYPESPECIFIC = 32773,
            DBT_DEVNODES_CHANGED = 7,
            DBT_QUERYCHANGECONFIG = 23,
            DBT_USERDEFINED = 65535,
        }
    }
}

/*
 * Turns a host window into a pen board. It captures an image of the window into bg and lays a
 * transparent canvas bitmap of the same size over it in a picture box. Mouse strokes are drawn
 * onto that canvas in the chosen pen color. Set_Board must run first, because it stores the page
 * form, wires the picture box mouse and paint handlers, and links BoardToolsRight. Set_BoardTools
 * must run next, because it stores pForm, which every capture reads. The color, eraser, screen and
 * green-board buttons change shared state (Type, pen color, drawMode, strEvenButton, isBlackBoard)
 * through SetBoard and InitPBox, and they mirror each choice on BoardToolsRight.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar;

namespace banbantong  
{
    public partial class BoardTools_2 : UserControl
    {
        # region 导入非托管DLL
        #region 键盘事件声明
        /// <summary>
        /// Sends synthetic key presses; PrintScreen and AltPrintScreen use it to put a screenshot
        /// on the clipboard.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, IntPtr dwExtraInfo);
        # endregion

        # region 获取DC
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// Releases a device context obtained from GetWindowDC; both capture methods call it once
        /// they have finished reading the window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);
        # endregion

        # region 绘图操作DLL 
        /* 
         * 
         * 定义API函数 SetROP2 
         * HDC : 用于绘图操作的设备 
         * nDrawMode : 说明GDI绘图方式 ，R2_NOTXORPEN 表示反色画笔 
         * 返回值 ： 返回绘图之前的模式，失败返回 0 
         * 
         */
        [DllImport("gdi32.dll")]
        private static extern int SetROP2(int hdc, int fnDrawMode);

        /*
         *设置线型
         *iPenStype：0，实线；1，虚线；2，点线；3，点划线；4，双划线；5，无线
         * 
         * **/
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreatePen(int penStype, int penWidth, int penColor);

        [DllImport("gdi32.dll")]
        private static extern IntPtr GetStockObject(int fnObject);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool Ellipse(IntPtr hdc, int left, int top, int right, int bottom);

        /*
         *gdi_MoveTo设置起始位置 
         *hdc
         *x
         *y
         *p
         * */
        [DllImport("gdi32.dll")]
        public static extern IntPtr MoveToEx(IntPtr hdc, int x, int y, int p);

        /*
         *gdi_lineTo是以前面gdi_MoveTo的起始位置，再绘制到此位置x,y 
         *hdc
         *x
         *y
         * */
        [DllImport("gdi32.dll")]
        public static extern IntPtr LineTo(IntPtr hdc, int x, int y);
        /// <summary>
        /// Fills a RECT with the window's outer bounds in screen coordinates; CaptureWindow takes
        /// the bitmap size from it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
        /// Returns a device context for the whole window, title bar and borders included, not just
        /// the client area.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(int hDC, IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(
                                IntPtr hDCDest, //目标设备的句柄
                                int XOriginDest,// 目标对象的左上角的X坐标
                                int YOriginDest,// 目标对象的左上角的X坐标
                                int WidthDest, // 目标对象的宽度 
                                int HeightDest,// 目标对象的高度
                                IntPtr hDCSrc,// 源设备的句柄
                                int XOriginScr,// 源对象的左上角的X坐标
                                int YOriginSrc,// 源对象的左上角的X坐标
                                int Rop      // 光栅的操作值
                                        );

        [DllImport("gdi32.dll")]
        public static extern int DeleteDC(IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(
                                    IntPtr hDC, //设备上下文的句柄
                                    int Width, // 位图的宽度，按照像素计算
                                    int Heigth// 位图的高度，按照像素计算
                                    );

        /// <summary>
        /// Asks the window to render itself into hdcBlt; GetWindow passes 0 as the flags value.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool PrintWindow(IntPtr hwnd, IntPtr hdcBlt, uint nFlags);
        #endregion
        #endregion

        public const int SRCCOPY = 0x00CC0020; /* dest = source*/
        /// <summary>
        /// Last pointer position seen over the picture box; the next stroke segment starts here.
        /// </summary>
        Point endPoint;
        Point startPoint;
        /// <summary>
        /// Stroke color chosen by SetBoard from Type; it keeps its previous value when Type matches
        /// no branch.
        /// </summary>
        Color penColor;
        Brush penBrush;
        /// <summary>
        /// Window that all captures read (handle and size); set by Set_BoardTools, so capture paths
        /// need that call first.
        /// </summary>
        public ParentForm pForm = null;
        /// <summary>
        /// Host page that owns BoardToolPictureBox and BoardToolPanel; set by Set_Board and
        /// dereferenced by nearly every method here.
        /// </summary>
        public PageForms pPageForms = null;
        private Control Prentcontrol;
        /// <summary>
        /// Captured background image; it becomes the picture box background and is also the source
        /// the eraser copies back from.
        /// </summary>
        private Bitmap bg;
        /// <summary>
        /// Transparent ink layer, always allocated at bg's size and drawn over the background at
        /// (0,0).
        /// </summary>
        private Bitmap canvas;
        /// <summary>
        /// Graphics for canvas; it is recreated each time canvas is replaced, so strokes always
        /// land on the current canvas.
        /// </summary>
        private Graphics gb;
        private BoardTools_Right BoardToolsRight;

        public bool IsDraw
        {
            get { return _isDraw; }
            set { _isDraw = value; }
        }
      
        public bool isClear
        {
            get { return _isClear; }
            set { _isClear = value; }
        }

        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public bool IsClearBegin
        {
            get { return _IsClearBegin; }
            set { _IsClearBegin = value; }
        }
        private bool _isDraw = false;
        private bool _isClear = false;
        private string _Type = "";
        /// <summary>
        /// Capture source: "F" renders pForm with PrintWindow, "P" copies pForm's window DC with
        /// BitBlt, and any other value takes a clipboard screenshot.
        /// </summary>
        private string _O_BoardType = "F";
        private bool _IsClearBegin = false;
        private string ToolPlace = "L";
        /// <summary>
        /// Points of the stroke in progress; cleared on mouse up.
        /// </summary>
        List<Point> pList = new List<Point>();
        public string ToolSelect = "";




        public string O_BoardType
        {
            get { return _O_BoardType; }
            set { _O_BoardType = value; }
        } //F：默认插件   其他：包含屏幕截图
        public bool BeginDraw = false;
        /// <summary>
        /// Overlay placed over the panel; its m_OpaqueLayer receives clicks while the board is not
        /// in drawing mode.
        /// </summary>
        public banbantong.LayerCommand layer = new banbantong.LayerCommand();
        /// <summary>
        /// Parity counter for the eraser button: odd selects the eraser, even clears the ink and
        /// restores the last pen. Mouse moves and buttonX1/buttonX3 reset it to 0.
        /// </summary>
        public int iClickNumber = 0;
        /// <summary>
        /// Name of the last chosen color button, or "" in screen mode; writeBoard_Click, buttonX5,
        /// buttonX6 and Begin branch on it.
        /// </summary>
        public string strEvenButton = "";
        /// <summary>
        /// Green-board mode; it changes the Black pen to near-white and makes the eraser paint
        /// green instead of restoring bg.
        /// </summary>
        public bool isBlackBoard = false;
        public BoardTools_2()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint |                    //控件自行绘制 
                         ControlStyles.AllPaintingInWmPaint |         //忽略擦出背景的Windows消息 
                         ControlStyles.OptimizedDoubleBuffer, true); //双缓冲 
        }
        /// <summary>
        /// Wires this tool strip to a page. The picture box is shrunk by 25 pixels in height and
        /// undocked so the size sticks. Mouse events are hooked to the draw handlers, and clicks on
        /// the overlay or panel go to writeBoard_Click. Each call adds another set of handlers.
        /// </summary>
        public void Set_Board(PageForms pPageForms,BoardTools_Right ToolsRight)
        {
            this.pPageForms = pPageForms;
            Prentcontrol = this.pPageForms.BoardToolPanel;
            this.pPageForms.BoardToolPanel.Visible = false;
            // Shows the overlay on the panel and then hides it again, leaving the picture box in
            // front of the overlay.
            layer.Show(Prentcontrol);
            this.pPageForms.BoardToolPictureBox.BringToFront();
            layer.Hide();
            drawMode = false;

            this.pPageForms.BoardToolPictureBox.MouseDown += new MouseEventHandler(drawPanel_MouseDown);
            this.pPageForms.BoardToolPictureBox.MouseMove += new MouseEventHandler(drawPanel_MouseMove);
            this.pPageForms.BoardToolPictureBox.MouseUp += new MouseEventHandler(drawPanel_MouseUp);
            this.pPageForms.BoardToolPictureBox.Paint += new PaintEventHandler(pBox_Paint);
            layer.m_OpaqueLayer.MouseDown += new MouseEventHandler(writeBoard_Click);
            Prentcontrol.MouseDown += new MouseEventHandler(writeBoard_Click);
            int pForm_Width = this.pPageForms.BoardToolPictureBox.Width;
            int pForm_Height = this.pPageForms.BoardToolPictureBox.Height - 25;
            this.pPageForms.BoardToolPictureBox.Dock = DockStyle.None;
            this.pPageForms.BoardToolPictureBox.Width = pForm_Width;
            this.pPageForms.BoardToolPictureBox.Height = pForm_Height;
            this.BoardToolsRight = ToolsRight;

        }
        /// <summary>
        /// 设置板书
        /// </summary>
        /// <param name="ispen">true</param>
        /// <param name="pform">PForm</param>
        public void Set_BoardTools(bool isPen, ParentForm pform)
        {
            pPageForms.BoardToolPictureBox.BringToFront();
            drawMode = false;
            pPageForms.BoardToolPictureBox.Visible = false;
            pForm = pform;

            if (isPen)
            {
                this.strEvenButton = "buttonX2";//默认为选中写板
                this.buttonX1.Image = global::banbantong.Properties.Resources.屏幕;

                this.buttonX2.Image = global::banbantong.Properties.Resources.蓝色选中;

                this.buttonX3.Image = global::banbantong.Properties.Resources.黑色;

                this.buttonX4.Image = global::banbantong.Properties.Resources.红色;

                this.buttonX5.Image = global::banbantong.Properties.Resources.板擦;
                BoardToolsRight.ToolSelect = "L";
                // Passes null as the event args; the right-hand tool strip is invoked directly
                // rather than through a real click.
                BoardToolsRight.buttonX2_Click(this.buttonX2, null);
                Type = "Blue";
                SetBoard();//设置板书工具

            }
            else
            {
                layer.Hide();
            }
        }
       
        /// <summary>
        /// Starts a stroke or an erase on a left press. The first press with no bg captures one by
        /// O_BoardType and allocates a matching canvas. Any exception, such as a null bg from a
        /// failed clipboard capture, is shown in a message box.
        /// </summary>
        public void drawPanel_MouseDown(object sender, MouseEventArgs e)
        {
           
              try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    IsClearBegin = true;
                    IsDraw = true;
                    if (bg == null)
                    {
                        if (O_BoardType == "P")
                        {
                            bg = captureScreen(0, 0, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height - 40);
                        }
                        else if (O_BoardType == "F")
                        {
                            bg = GetWindow(pForm.Handle);
                        }
                        else
                        {
                            bg = this.GetScreenImage();
                        }
                        // Canvas must match bg exactly, because clearRect copies bg pixels into it
                        // at the same coordinates.
                        this.canvas = new Bitmap(bg.Width, bg.Height);
                        gb = Graphics.FromImage(canvas);
                    }

                    gb.FillEllipse(Brushes.Transparent, e.X, e.Y, 4, 4);
                    startPoint = new Point(e.X, e.Y);
                    // Seeds endPoint at the press point so the first move draws a segment starting
                    // where the button went down.
                    endPoint = new Point(e.X, e.Y);
                    pList.Add(e.Location);
                } 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
                
           
        }
        /// <summary>
        /// Draws only while a stroke is active and the eraser is off. Otherwise it just tracks the
        /// pointer and, in eraser mode with the button held, erases around it.
        /// </summary>
        public void drawPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Resetting here means the next eraser click is always odd and selects the eraser,
            // instead of clearing the board.
            iClickNumber = 0;
            if (IsDraw && !isClear)
            {
                pList.Add(e.Location);

                gb.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gb.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                List<Point> lstBuff = new List<Point>();
                Point pBeginPoint = new Point();
                Point pEndPoint = new Point();
                if (e.X > endPoint.X && Math.Abs(e.X - endPoint.X) > 1)
                {
                    pBeginPoint = new Point(e.X, e.Y);
                    pEndPoint = new Point(endPoint.X, endPoint.Y);
                }
                else if (e.X < endPoint.X)
                {
                    pBeginPoint = new Point(endPoint.X, endPoint.Y);
                    pEndPoint = new Point(e.X, e.Y);
                }
                Point lstPoints = new Point();
                for (int i = pBeginPoint.X; i < pEndPoint.X; i++)
                {
                    double k = (double)(pBeginPoint.Y - pEndPoint.Y) / (pBeginPoint.X - pEndPoint.X);
                    double b = k * (i - pBeginPoint.X) + pBeginPoint.Y;
                    if (lstPoints.X == 0)
                    {
                        lstPoints = new Point(Convert.ToInt32(i.ToString("0")), Convert.ToInt32(b.ToString("0")));
                    }
                    lstBuff.Add(lstPoints);
                    lstPoints = new Point(Convert.ToInt32(i.ToString("0")), Convert.ToInt32(b.ToString("0")));
                }
                using (Pen pen = new Pen(penColor, 3))
                {
                    pen.SetLineCap(System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.DashCap.Flat);
                    pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                    // Guarantees DrawLines gets at least two points: an empty buffer becomes
                    // previous-to-current position, and a single point gets the current position
                    // appended.
                    if (lstBuff.Count == 0)
                    {
                        lstBuff.Add(endPoint);
                        lstBuff.Add(e.Location);
                    }
                    else if (lstBuff.Count == 1)
                    {
                        lstBuff.Add(e.Location);
                    }
                    pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                    gb.DrawLines(pen, lstBuff.ToArray());//鼠标停留位置与下一个位置绘制成线
                    // Paints the canvas straight onto the picture box so the stroke shows at once;
                    // pBox_Paint redraws the same canvas on later repaints.
                    using (System.Drawing.Graphics g = pPageForms.BoardToolPictureBox.CreateGraphics())
                    {
                        g.DrawImage(canvas, 0, 0);
                    }
                }
            }
            // Updated on every move, even when not drawing, so a new stroke never joins to a stale
            // position.
            endPoint.X = e.X;
            endPoint.Y = e.Y;
            if (isClear && IsClearBegin)
            {
                clearRect(e.X, e.Y);
            }

        }
        /// <summary>
        /// Ends the stroke or erase. If BeginDraw was set, it captures a fresh background with a
        /// blank canvas, applies the current pen and clears the flag, so this happens once per
        /// request.
        /// </summary>
        public void drawPanel_MouseUp(object sender, MouseEventArgs e)
        {
            iClickNumber = 0;
            IsDraw = false;
            IsClearBegin = false;
            pList.Clear();
            if (BeginDraw)
            {
                drawMode = true;
                InitPBox();
                SetBoard();
                BeginDraw = false;
            }
        }
        /// <summary>
        /// Repaints the ink layer over the picture box background; before any canvas exists nothing
        /// extra is drawn.
        /// </summary>
        private void pBox_Paint(object sender, PaintEventArgs e)
        {
            if (canvas == null)
            {
            }
            else e.Graphics.DrawImage(canvas, 0, 0);
        }

        /// <summary>
        /// 当鼠标左击时调用这个方法
        /// </summary>
        /// <param name="sender">默认</param>
        /// <param name="e">默认</param>
        private void writeBoard_Click(object sender, MouseEventArgs e)
        {
            // Because drawMode is set true first, the color button handlers below reinitialise the
            // surface only when the picture box is hidden.
            drawMode = true;

            switch (strEvenButton)
            {
                case "buttonX2":
                    this.buttonX2_Click(this.buttonX2, null);
                    break;

                case "buttonX3":
                    this.buttonX3_Click(this.buttonX3, null);
                    break;

                case "buttonX4":
                    this.buttonX4_Click(this.buttonX4, null);
                    break;

                default:
                    // IsBusy guard: RunWorkerAsync throws InvalidOperationException if the worker
                    // is already running.
                    if (drawMode && !this.backgroundWorker1.IsBusy)
                    {
                        this.backgroundWorker1.RunWorkerAsync();
                    }
                    break;
            }

            drawPanel_MouseDown(sender, e);
        }
        /// <summary>
        /// Returns to screen mode. It hides the drawing surface and overlay, leaves drawing mode,
        /// clears the selected button so later panel clicks fall to the default branch, resets all
        /// button images and leaves green-board mode.
        /// </summary>
        public void buttonX1_Click(object sender, EventArgs e)
        {
            pPageForms.BoardToolPictureBox.Visible = false;
            this.layer.Hide();
            drawMode = false;
            this.strEvenButton = "";
            this.Cursor = Cursors.SizeAll;
            isBlackBoard = false;
            this.buttonX1.Image = global::banbantong.Properties.Resources.屏幕2;
            this.buttonX2.Image = global::banbantong.Properties.Resources.蓝色;
            this.buttonX3.Image = global::banbantong.Properties.Resources.黑色;
            this.buttonX4.Image = global::banbantong.Properties.Resources.红色;
            this.buttonX5.Image = global::banbantong.Properties.Resources.板擦;
            this.buttonX6.Image = global::banbantong.Properties.Resources.黑板;
            this.buttonX6.HoverImage = global::banbantong.Properties.Resources.黑板选中;
            this.toolTip1.SetToolTip(this.buttonX6, "绿板");
            this.iClickNumber = 0;
            BoardToolsRight.ToolSelect = "L";
            BoardToolsRight.buttonX1_Click(sender, e);
        }
        /// <summary>
        /// Selects the blue pen. If not in drawing mode or the surface is hidden, InitPBox first
        /// recaptures the background and replaces the canvas, which drops any existing ink.
        /// </summary>
        public void buttonX2_Click(object sender, EventArgs e)
        {
            if (drawMode == false || !pPageForms.BoardToolPictureBox.Visible)
            {
                layer.Hide();
                InitPBox();
            }

            this.strEvenButton = "buttonX2";
            drawMode = true;
            this.buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
            this.buttonX2.Image = global::banbantong.Properties.Resources.蓝色选中;
            this.buttonX3.Image = global::banbantong.Properties.Resources.黑色;
            this.buttonX4.Image = global::banbantong.Properties.Resources.红色;
            this.buttonX5.Image = global::banbantong.Properties.Resources.板擦;
            Type = "Blue";
            SetBoard();
            BoardToolsRight.ToolSelect = "L";
            BoardToolsRight.buttonX2_Click(sender, e);
        }
        /// <summary>
        /// Selects the Black pen, which is near-white in green-board mode. It reinitialises the
        /// surface the same way as buttonX2 and also resets the eraser parity.
        /// </summary>
        public void buttonX3_Click(object sender, EventArgs e)
        {
            if (drawMode == false || !pPageForms.BoardToolPictureBox.Visible)
            {
                layer.Hide();
                InitPBox();
            }
 
            this.strEvenButton = "buttonX3";
            drawMode = true;
            this.iClickNumber = 0;
            this.buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
            this.buttonX2.Image = global::banbantong.Properties.Resources.蓝色;
            this.buttonX3.Image = global::banbantong.Properties.Resources.选中黑色;
            this.buttonX4.Image = global::banbantong.Properties.Resources.红色;
            this.buttonX5.Image = global::banbantong.Properties.Resources.板擦;
            Type = "Black";
            SetBoard();
            BoardToolsRight.ToolSelect = "L";
            BoardToolsRight.buttonX3_Click(sender, e);
        }
        /// <summary>
        /// Selects the red pen. It reinitialises the surface the same way as buttonX2 but leaves
        /// the eraser parity unchanged.
        /// </summary>
        public void buttonX4_Click(object sender, EventArgs e)
        {
            if (drawMode == false || !pPageForms.BoardToolPictureBox.Visible)
            {
                layer.Hide();
                InitPBox();
            }
           
            this.strEvenButton = "buttonX4";
            this.buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
            this.buttonX2.Image = global::banbantong.Properties.Resources.蓝色;
            this.buttonX3.Image = global::banbantong.Properties.Resources.黑色;
            this.buttonX4.Image = global::banbantong.Properties.Resources.红色选中;
            this.buttonX5.Image = global::banbantong.Properties.Resources.板擦;
            drawMode = true;
            Type = "Red";
            SetBoard();
            BoardToolsRight.ToolSelect = "L";
            BoardToolsRight.buttonX4_Click(sender, e);
        }
        /// <summary>
        /// Toggles the eraser. Example: a first click makes iClickNumber 1 (odd), selecting the
        /// eraser. A second click makes it 2 (even), which blanks the canvas through
        /// WriteBoardActivate and reselects the previous color button.
        /// </summary>
        public void buttonX5_Click(object sender, EventArgs e)
        {
            this.iClickNumber = this.iClickNumber + 1;
            if (this.iClickNumber % 2 == 0)
            {
                 WriteBoardActivate();
                switch (this.strEvenButton)
                {
                    case "buttonX2":
                        this.buttonX2_Click(this.buttonX2, null);
                        break;

                    case "buttonX3":
                        this.buttonX3_Click(this.buttonX3, null);
                        break;

                    case "buttonX4":
                        this.buttonX4_Click(this.buttonX4, null);
                        break;
                }

            }
            else
            {
                 this.buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
                this.buttonX2.Image = global::banbantong.Properties.Resources.蓝色;
                this.buttonX3.Image = global::banbantong.Properties.Resources.黑色;
                this.buttonX4.Image = global::banbantong.Properties.Resources.红色;
                this.buttonX5.Image = global::banbantong.Properties.Resources.板擦选中;
                Type = "Eraser";
               
                SetBoard();
            }
            BoardToolsRight.ToolSelect = "L";
            BoardToolsRight.buttonX5_Click(sender, e);
        }
        /// <summary>
        /// Toggles green-board mode. Turning it on replaces the screenshot background with solid
        /// green, selects the blue pen and blanks the ink. Turning it off sets white, hides the
        /// surface and reselects the current color so a fresh capture is made. Exceptions are
        /// swallowed.
        /// </summary>
        public void buttonX6_Click(object sender, EventArgs e)
        {
            try
            {
                // The picture box is made visible first; the switch-off branch hides it again
                // before reselecting a tool.
                pPageForms.BoardToolPictureBox.Visible = true;
                if (this.isBlackBoard)
                {
                    this.isBlackBoard = false;
                    drawMode = false;
                    pPageForms.BoardToolPictureBox.BackColor = Color.White;
                    pPageForms.BoardToolPictureBox.Visible = false;
                    this.buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
                    this.buttonX2.Image = global::banbantong.Properties.Resources.蓝色选中;
                    this.buttonX3.Image = global::banbantong.Properties.Resources.黑色;
                    this.buttonX4.Image = global::banbantong.Properties.Resources.红色;
                    this.buttonX5.Image = global::banbantong.Properties.Resources.板擦;
                    this.buttonX6.Image = global::banbantong.Properties.Resources.黑板;
                    this.buttonX6.HoverImage = global::banbantong.Properties.Resources.黑板;
                    this.toolTip1.SetToolTip(this.buttonX6, "绿板");

                    // Prentcontrol is null only when Set_Board has not run; the capture mode then
                    // picks how drawing is resumed.
                    if (Prentcontrol == null)
                    {
                        drawMode = true;
                        if (O_BoardType == "F")
                        {
                            pPageForms.BoardToolPictureBox.Visible = false;
                            Type = "Blue";
                            buttonX2_Click(buttonX2, null);
                        }
                        else if (O_BoardType == "P")
                        {
                            backgroundWorker1.RunWorkerAsync();
                        }
                        else
                        {
                            pPageForms.BoardToolPictureBox.Visible = false;
                            backgroundWorker1.RunWorkerAsync();
                        }
                    }
                    else
                    {
                        // The surface was just hidden, so each of these handlers runs InitPBox and
                        // shows a newly captured background.
                        switch (this.strEvenButton)
                        {
                            case "buttonX2":
                                this.buttonX2_Click(this.buttonX2, null);
                                break;

                            case "buttonX3":
                                this.buttonX3_Click(this.buttonX3, null);
                                break;

                            case "buttonX4":
                                this.buttonX4_Click(this.buttonX4, null);
                                break;
                        }
                    }

                }
                else
                {
                    this.buttonX1.Image = global::banbantong.Properties.Resources.屏幕;
                    this.buttonX2.Image = global::banbantong.Properties.Resources.蓝色选中;
                    this.buttonX3.Image = global::banbantong.Properties.Resources.黑色;
                    this.buttonX4.Image = global::banbantong.Properties.Resources.红色;
                    this.buttonX5.Image = global::banbantong.Properties.Resources.板擦;
                    this.buttonX6.Image = global::banbantong.Properties.Resources.书选中;
                    this.buttonX6.HoverImage = global::banbantong.Properties.Resources.书选中;
                    this.toolTip1.SetToolTip(this.buttonX6, "课件");
                    this.isBlackBoard = true;
                    // Clearing the background image lets BackColor show. The green must match the
                    // fill clearRect uses in green-board mode, or erased areas will stand out.
                    pPageForms.BoardToolPictureBox.BackgroundImage = null;
                    pPageForms.BoardToolPictureBox.BackColor = Color.FromArgb(58, 114, 92);

                    Type = "Blue";
                    this.strEvenButton = "buttonX2";
                    this.SetBoard();
                    this.layer.Hide();
                    // Discards existing ink; it needs bg to be non-null because the new canvas
                    // takes bg's size.
                    WriteBoardActivate();
                }
                BoardToolsRight.ToolSelect = "L";
                BoardToolsRight.buttonX6_Click(sender, e);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Waits half a second on the worker thread without blocking the UI.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// When the worker finishes, the blue pen is selected again, but only if drawing mode is
        /// still on.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (drawMode)
            {
                this.buttonX2_Click(this.buttonX2, null);
            }
        }
        #region 进入板书模式
        public bool drawMode
        {
            get { return _drawMode; }
            set { _drawMode = value; }
        }
        private bool _drawMode;
        #endregion

        /// <summary>
        /// Replaces the ink layer with a blank bitmap of bg's size and repaints, which erases all
        /// strokes but keeps the background.
        /// </summary>
        public void WriteBoardActivate()
        {
            this.canvas = new Bitmap(bg.Width, bg.Height);
            gb = Graphics.FromImage(canvas);
            pPageForms.BoardToolPictureBox.Refresh();
        }
        #region 开始写画
        /// <summary>
        /// Shows the overlay over the panel when a color tool is selected and hides it in screen
        /// mode. The drawing surface is hidden in both cases.
        /// </summary>
        public void Begin()
        {

            try
            {
                if (this.strEvenButton != "")
                {
                    this.pPageForms.BoardToolPictureBox.Visible = false;
                    this.layer.Show(Prentcontrol);
                }
                else
                {
                    this.pPageForms.BoardToolPictureBox.Visible = false;
                    this.layer.Hide();
                }


            }
            catch (Exception)
            {
            }
        }
        #endregion
        /// <summary>
        /// Recaptures the background according to O_BoardType and sizes the surface to pForm minus
        /// 25 pixels in height. It installs bg as the background with a new blank canvas, then
        /// shows the surface. A failure is swallowed and leaves the earlier state.
        /// </summary>
        private void InitPBox()
        {
            try
            {
                if (O_BoardType == "P")
                {
                    bg = captureScreen(0, 0,pForm.Width,pForm.Height - 25);
                }
                else if (O_BoardType == "F")
                {
                    bg = GetWindow(pForm.Handle);
                }
                else
                {
                    bg = this.GetScreenImage();
                }


                pPageForms.BoardToolPictureBox.Size = new Size(pForm.Width, pForm.Height - 25);
                pPageForms.BoardToolPictureBox.BackgroundImage = (Image)bg;
                canvas = new Bitmap(bg.Width, bg.Height);
                gb = Graphics.FromImage(canvas);
                pPageForms.BoardToolPictureBox.Visible = true;
            }
            catch (Exception)
            {
            }
            
        }
        /// <summary>
        /// The coordinates and size are not used. The result is always the whole of pForm's window,
        /// sized by its GetWindowRect bounds.
        /// </summary>
        public Bitmap captureScreen(int x, int y, int width, int height)
        {
            Bitmap img = CaptureWindow(pForm.Handle);
            return img;
        }
        #region 设置不同颜色
        /// <summary>
        /// Maps Type to pen color and cursor and resets the draw and erase flags. "Eraser" sets
        /// isClear, which switches mouse moves from drawing to clearRect. An unknown Type changes
        /// nothing but the two flags.
        /// </summary>
        public void SetBoard()
        {
            isClear = false;
            IsDraw = false;
            if (Type.Trim() == "Blue")
            {
                penColor = Color.Blue;
                penBrush = Brushes.Blue;
                Bitmap cursor = Properties.Resources.蓝色;
                SetCursor(cursor, new Point(10, 5));
            }
            else if (Type.Trim() == "Yellow")
            {
                penColor = Color.Yellow;
                penBrush = Brushes.Yellow;
                Bitmap cursor = Properties.Resources.蓝色;
                SetCursor(cursor, new Point(10, 5));
            }
            else if (Type.Trim() == "Black")
            {
                // White ink on the green board, since black would be hard to see on it.
                if (isBlackBoard)
                {
                    penColor = Color.FromArgb(250, 255, 255);
                    penBrush = Brushes.White;
                }
                else
                {
                    penColor = Color.Black;
                    penBrush = Brushes.Black;
                }
              
                Bitmap cursor = Properties.Resources.黑色;
                SetCursor(cursor, new Point(10, 5));
            }
            else if (Type.Trim() == "Red")
            {
                penColor = Color.Red;
                penBrush = Brushes.Red;
                Bitmap cursor = Properties.Resources.红色;
                SetCursor(cursor, new Point(10, 5));
            }
            else if (Type.Trim() == "Eraser")
            {
                isClear = true;
                Bitmap cursor = Properties.Resources.bc_54f;
                // Hot point equals the image size, so SetCursor draws the eraser image at (0,0) on
                // a bitmap exactly its own size.
                SetCursor(cursor, new Point(cursor.Width, cursor.Height));
            }
            else if (Type.Trim() == "BlackBoard") //就是写画
            {
                penColor = Color.Blue;
                penBrush = Brushes.Blue;
                Bitmap cursor = Properties.Resources.蓝色;
                SetCursor(cursor, new Point(10, 5));
            }

        }
        #endregion
        #region 设置光标形状
        /// <summary>
        /// 设置光标形状
        /// </summary>
        /// <param name="cursor">光标名字（Bitmap形式）</param>
        /// <param name="hotPoint">热点位置</param>
       public void SetCursor(Bitmap cursor, Point hotPoint)
        {
            try
            {
                int ofsX = hotPoint.X;
                int ofsY = hotPoint.Y;
                Bitmap cursorBmp = new Bitmap(cursor.Width * 2 - ofsX, cursor.Height * 2 - ofsY);
                Graphics gp = Graphics.FromImage(cursorBmp);
                gp.Clear(Color.FromArgb(0, 0, 0, 0)); //清除该图片的背景色
                gp.DrawImage(cursor, cursor.Width - ofsX, cursor.Height - ofsY, cursor.Width, cursor.Height);
                pPageForms.BoardToolPictureBox.Cursor = new Cursor(cursorBmp.GetHicon());
                if (layer.m_OpaqueLayer != null)
                {
                    layer.m_OpaqueLayer.Cursor = new Cursor(cursorBmp.GetHicon());
                }
                gp.Dispose();
                cursorBmp.Dispose();
            }
            catch (Exception)
            {
            }
           
        }
        #endregion
        /// <summary>
        /// Erases a 58×58 square near the pointer. Example: x=100, y=50 gives a square from (66,16)
        /// to (124,74). Near the top-left, Math.Abs keeps the corner non-negative: x=10 gives a
        /// left edge of 24.
        /// </summary>
        public void clearRect(int x, int y)
        {
            Rectangle rect = new Rectangle(Math.Abs(x - 34), Math.Abs(y - 34), 58, 58);//以鼠标位置为中心 58*58的位置
            Graphics gPointer;
            if (isBlackBoard)
            {
                gPointer = Graphics.FromImage(canvas);
                SolidBrush solidBruah = new SolidBrush(Color.FromArgb(58, 114, 92));
              

                gPointer.FillRectangle(solidBruah, rect);  //全体涂绿，擦除
            }
            else
            {
                Graphics gb1 = Graphics.FromImage(bg);
                gPointer = Graphics.FromImage(canvas);
                // Copying bg back into the canvas at the same rectangle makes those pixels show
                // the original background, covering the ink.
                gPointer.DrawImage(bg, rect, rect, GraphicsUnit.Pixel); //用原始图像覆盖，擦除
            }
            pPageForms.BoardToolPictureBox.Refresh();
        }
        /// <summary>
        /// Presses and releases PrintScreen (flag 2 is key-up) and pumps messages between steps so
        /// the system can place the screenshot on the clipboard.
        /// </summary>
        public void PrintScreen()
        {
            keybd_event(44, 0, 0, IntPtr.Zero); //模拟按下PrintScreen
            Application.DoEvents();//解决此问题可在代码中添加Application.DoEvents();
            keybd_event(44, 0, 2, IntPtr.Zero);
            Application.DoEvents();//解决此问题可在代码中添加Application.DoEvents();
        }
        public void AltPrintScreen()
        {
            
            // Alt goes down first and up last so the key events form the Alt+PrintScreen
            // combination.
            keybd_event(18, 0, 0, IntPtr.Zero);
            keybd_event(44, 0, 0, IntPtr.Zero); //模拟按下Alt+PrintScreen
            Application.DoEvents();//解决此问题可在代码中添加Application.DoEvents();
            Application.DoEvents();
            keybd_event(44, 0, 2, IntPtr.Zero);
            keybd_event(18, 0, 2, IntPtr.Zero);//松开ALT键
            Application.DoEvents();//解决此问题可在代码中添加Application.DoEvents();
            Application.DoEvents();
        }
        /// <summary>
        /// Takes a screenshot through the clipboard. It returns a clone of the clipboard image,
        /// null when the clipboard holds no image, or null after logging the message to the console
        /// on an exception.
        /// </summary>
        private Bitmap GetScreenImage()
        {
            IDataObject iData;
            Bitmap rImage = null;
            Bitmap image = new Bitmap(pForm.Width, pForm.Height);
            try
            {
                PrintScreen();//获取当前整个屏幕图像
                Application.DoEvents();//解决此问题可在代码中添加Application.DoEvents();

                iData = System.Windows.Forms.Clipboard.GetDataObject();  //把当前屏幕图像放入剪切板
                if (Clipboard.ContainsImage())
                {

                    rImage = (Bitmap)Clipboard.GetImage().Clone();
                }
                return rImage;
            }
            catch (Exception e2)
            {
                
                Console.WriteLine(e2.Message);
                return null;
            }

        }
        #region 获取应用程序窗口图片及非全屏截屏


        #region 使用Windows API 截图
        /// <summary>
        /// Field order must match the native RECT layout (left, top, right, bottom), because
        /// GetWindowRect writes into it by reference.
        /// </summary>
        struct RECT
        {
            internal int Left;
            internal int Top;
            internal int Right;
            internal int Bottom;
        }
        /// <summary>
        /// 获取屏幕图像
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <returns></returns>
        public Bitmap GetWindow(IntPtr hWnd)
        {
            IntPtr hscrdc = GetWindowDC(hWnd);

            IntPtr hbitmap = CreateCompatibleBitmap(hscrdc, pPageForms.Width, pPageForms.Height - 40);
            IntPtr hmemdc = CreateCompatibleDC(hscrdc);
            SelectObject(hmemdc, hbitmap);

            // PrintWindow draws into hmemdc and therefore into hbitmap; FromHbitmap then copies
            // the result into a managed bitmap before the native objects are freed.
            PrintWindow(hWnd, hmemdc, 0);
            Bitmap bmp = Bitmap.FromHbitmap(hbitmap);
            ReleaseDC(hWnd, hscrdc);
            DeleteDC(hmemdc);
            DeleteObject(hbitmap);
            return bmp;
        }
        /// <summary>
        /// Copies the window's screen pixels, frame included, with BitBlt into a bitmap sized from
        /// GetWindowRect. Only pixels actually on screen are copied.
        /// </summary>
        public Bitmap CaptureWindow(IntPtr handle)
        {
            IntPtr hdc = GetWindowDC(handle); //获取窗口的设备上下文  
            RECT r = new RECT();
            GetWindowRect(handle, ref r);  //获取窗口位置和大小 
            int width = r.Right - r.Left;
            int height = r.Bottom - r.Top;

            IntPtr hMemDC = CreateCompatibleDC(hdc); //创建兼容的设备上下文
            IntPtr hBitmap = CreateCompatibleBitmap(hdc, width, height);
            IntPtr hOld = SelectObject(hMemDC, hBitmap);  //将空白位图选择到兼容设备上下文

            BitBlt(hMemDC, 0, 0, width, height, hdc, 0, 0, SRCCOPY); //将整个窗口画到位图对象上 

            // The original object is selected back before the DC is deleted, so hBitmap is no
            // longer held by a DC when it is converted and freed.
            SelectObject(hMemDC, hOld);  //将原来的对象选回 
            DeleteDC(hMemDC);
            ReleaseDC(handle, hdc);
            Bitmap bmp = System.Drawing.Image.FromHbitmap(hBitmap);  //从设备上下文获取位图对象 
            // FromHbitmap has already made a GDI+ copy, so the native bitmap can be deleted here.
            DeleteObject(hBitmap);  //删除位图对象 
            return bmp;

        }
        /// <summary>
        /// Performs the same sequence as CaptureWindow, but routed through the User32 and GDI32
        /// classes and their RECT type with lowercase fields.
        /// </summary>
        public Bitmap CaptureWindow_2(IntPtr handle)
        {
            IntPtr hdc = User32.GetWindowDC(handle); //获取窗口的设备上下文  
            User32.RECT r = new User32.RECT();
            User32.GetWindowRect(handle, ref r);  //获取窗口位置和大小 
            int width = r.right - r.left;
            int height = r.bottom - r.top;

            IntPtr hMemDC = GDI32.CreateCompatibleDC(hdc); //创建兼容的设备上下文
            IntPtr hBitmap = GDI32.CreateCompatibleBitmap(hdc, width, height);
            IntPtr hOld = GDI32.SelectObject(hMemDC, hBitmap);  //将空白位图选择到兼容设备上下文

            GDI32.BitBlt(hMemDC, 0, 0, width, height, hdc, 0, 0, SRCCOPY); //将整个窗口画到位图对象上 

            GDI32.SelectObject(hMemDC, hOld);  //将原来的对象选回 
            GDI32.DeleteDC(hMemDC);
            User32.ReleaseDC(handle, hdc);
            Bitmap bmp = System.Drawing.Image.FromHbitmap(hBitmap);  //从设备上下文获取位图对象 
            GDI32.DeleteObject(hBitmap);  //删除位图对象 
            return bmp;

        }
        #endregion
        #endregion
        #region 保存板书数据
        public bool Save_BlackboardWiting(string strGuid)
        {
            try
            {


            }
            catch (Exception e3)
            {
                ErrorLog.LogText logtext = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logtext.ErrWriter(e3);
                return false;
            }

            return true;
        }
        #endregion
        #region 获取板书数据
        public List<string> Get_BlackboardWiting(string strGuid)
        {
            List<string> LstUploadDate = new List<string>();
            try
            {

            }
            catch (Exception e3)
            {
                ErrorLog.LogText logtext = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logtext.ErrWriter(e3);
                return null;
            }

            return LstUploadDate;
        }
        #endregion
        #region 删除板书数据
        public bool Del_BlackboardWiting(string strGuid,string strFileID)
        {
            try
            {

            }
            catch (Exception e3)
            {
                ErrorLog.LogText logtext = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                logtext.ErrWriter(e3);
                return false;
            }

            return true;

        }

        #endregion
    }
}

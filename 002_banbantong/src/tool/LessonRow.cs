/*
 * A 34-pixel row for one resource. Its labels and buttons are set through properties, and its
 * clicks come back as the row's own events with the row as sender. All six buttons start hidden,
 * and the caller turns them on with the *Visible flags. 分享到校本 shows only when a ShareXB_Click
 * handler was attached before shareVisible was set. Some names cross: downLoadVisible and
 * DownClick belong to 打开, while downVisible and DownLoadClick belong to 下载.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using banbantong.Utils;

namespace banbantong.tool
{
    /// <summary>
    /// One resource in the list view: type icon, name, source, size and the action buttons,
    /// which show when the row is picked (the *Visible flags).
    /// </summary>
    public class LessonRow : UserControl
    {
        /// <summary>
        /// Eight delegates of the EventHandler shape, one per event below.
        /// </summary>
        public delegate void LabelClickEventHandler(object sender, EventArgs e);
        public delegate void LabelDoubleClickEventHandler(object sender, EventArgs e);
        public delegate void ShareClickEventHandler(object sender, EventArgs e);
        public delegate void ShareXB_ClickEventHandler(object sender, EventArgs e);
        public delegate void DelClickEventHandler(object sender, EventArgs e);
        public delegate void DownLoadClickEventHandler(object sender, EventArgs e);
        public delegate void DownClickEventHandler(object sender, EventArgs e);
        public delegate void AddClickEventHandler(object sender, EventArgs e);

        private readonly PictureBox picType = new PictureBox();
        private readonly Label lblName = new Label();
        private readonly Label lblResClass = new Label();
        private readonly Label lblSize = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel();
        private readonly LinkLabel btnOpen, btnDown, btnAdd, btnShare, btnShareXB, btnDel;

        public LessonRow()
        {
            picType.Size = new Size(28, 28);
            picType.Dock = DockStyle.Left;
            picType.SizeMode = PictureBoxSizeMode.Zoom;
            lblName.Dock = DockStyle.Fill;
            lblName.TextAlign = ContentAlignment.MiddleLeft;
            lblName.Cursor = Cursors.Hand;
            lblName.Click += (s, e) => { if (LabelClick != null) LabelClick(this, e); };
            // A single click raises LabelClick and a double click raises LabelDoubleClick; the
            // first click of a double click raises LabelClick as well.
            lblName.DoubleClick += (s, e) => { if (LabelDoubleClick != null) LabelDoubleClick(this, e); };
            lblResClass.Dock = DockStyle.Right;
            lblResClass.Width = 120;
            lblResClass.TextAlign = ContentAlignment.MiddleLeft;
            lblSize.Dock = DockStyle.Right;
            lblSize.Width = 80;
            lblSize.TextAlign = ContentAlignment.MiddleLeft;
            progressBar.Dock = DockStyle.Right;
            progressBar.Width = 80;
            // Marquee style animates without a value, so the bar needs only its visibility set.
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.Visible = false;
            panelButtons.Dock = DockStyle.Right;
            panelButtons.Width = 260;
            panelButtons.WrapContents = false;
            // The 8-pixel top padding moves the links down toward the middle of the 34-pixel row.
            // WrapContents false keeps them on one line, clipped past 260 pixels.
            panelButtons.Padding = new Padding(0, 8, 0, 0);
            btnOpen = Button("打开", (s, e) => { if (DownClick != null) DownClick(this, e); });
            btnDown = Button("下载", (s, e) => { if (DownLoadClick != null) DownLoadClick(this, e); });
            btnAdd = Button("收藏", (s, e) => { if (AddClick != null) AddClick(this, e); });
            btnShare = Button("分享", (s, e) => { if (ShareClick != null) ShareClick(this, e); });
            btnShareXB = Button("分享到校本", (s, e) => { if (ShareXB_Click != null) ShareXB_Click(this, e); });
            btnDel = Button("删除", (s, e) => { if (DelClick != null) DelClick(this, e); });
            // Docking runs from the last added control back to the first. panelButtons takes the
            // right edge, then lblSize, lblResClass and the progress bar line up to its left;
            // picType takes the left edge, and lblName, added first, gets the rest. Hidden
            // controls take no width, so an 800-pixel row leaves lblName 800 − 28 − 260 − 80 − 120
            // = 312 pixels, or 232 while the bar shows.
            Controls.Add(lblName);
            Controls.Add(picType);
            Controls.Add(progressBar);
            Controls.Add(lblResClass);
            Controls.Add(lblSize);
            Controls.Add(panelButtons);
            Height = 34;
        }

        /// <summary>
        /// Links are added in call order, so the row reads 打开, 下载, 收藏, 分享, 分享到校本, 删除; each starts
        /// hidden.
        /// </summary>
        private LinkLabel Button(string text, EventHandler click)
        {
            LinkLabel button = new LinkLabel { Text = text, AutoSize = true, Visible = false };
            button.Click += click;
            panelButtons.Controls.Add(button);
            return button;
        }

        public string lessonName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        public string fileSize
        {
            get { return lblSize.Text; }
            set { lblSize.Text = value; }
        }

        /// <summary>
        /// Where the resource comes from (uploader or source).
        /// </summary>
        public string resClass
        {
            get { return lblResClass.Text; }
            set { lblResClass.Text = value; }
        }

        /// <summary>
        /// Writes the same label as resClass, so whichever is set last is shown.
        /// </summary>
        public string resClassName
        {
            get { return lblResClass.Text; }
            set { lblResClass.Text = value; }
        }

        /// <summary>
        /// The file extension; the row shows its type icon.
        /// </summary>
        public string lessonImageLocation
        {
            // The getter returns the extension last set, kept in picType.Tag, not an image path.
            get { return (string)picType.Tag; }
            set { picType.Tag = value; picType.Image = ImageUtils.GetImageByExt(value); }
        }

        public Color lessonBackColor
        {
            // The labels and button panel have no BackColor of their own and take this colour, so
            // the whole row is tinted.
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>
        /// Id of the resource on the recording appliance.
        /// </summary>
        public string lessonId { get; set; }

        public bool downVisible
        {
            get { return btnDown.Visible; }
            set { btnDown.Visible = value; }
        }

        /// <summary>
        /// This flag shows 打开, whose click raises DownClick; downVisible above shows 下载.
        /// </summary>
        public bool downLoadVisible
        {
            get { return btnOpen.Visible; }
            set { btnOpen.Visible = value; }
        }

        public bool addVisible
        {
            get { return btnAdd.Visible; }
            set { btnAdd.Visible = value; }
        }

        /// <summary>
        /// Shows 分享, and 分享到校本 where the row offers it.
        /// </summary>
        public bool shareVisible
        {
            get { return btnShare.Visible; }
            // ShareXB_Click is read at the moment of setting, so a handler attached afterwards
            // leaves 分享到校本 hidden until shareVisible is set again.
            set { btnShare.Visible = value; btnShareXB.Visible = value && ShareXB_Click != null; }
        }

        public bool delVisible
        {
            get { return btnDel.Visible; }
            set { btnDel.Visible = value; }
        }

        /// <summary>
        /// Shows a running bar, for a recording still being uploaded.
        /// </summary>
        public bool progressVisible
        {
            get { return progressBar.Visible; }
            set { progressBar.Visible = value; }
        }

        public event LabelClickEventHandler LabelClick;

        public event LabelDoubleClickEventHandler LabelDoubleClick;

        public event ShareClickEventHandler ShareClick;

        public event ShareXB_ClickEventHandler ShareXB_Click;

        public event DelClickEventHandler DelClick;

        public event DownLoadClickEventHandler DownLoadClick;

        public event DownClickEventHandler DownClick;

        public event AddClickEventHandler AddClick;
    }
}

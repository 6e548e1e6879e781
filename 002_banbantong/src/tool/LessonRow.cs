using System;
using System.Drawing;
using System.Windows.Forms;
using banbantong.Utils;

namespace banbantong.tool
{
    /// <summary>
    /// One resource in the list view: type icon, name, source, size and the action buttons.
    /// A button shows once its event has a handler.
    /// </summary>
    public class LessonRow : UserControl
    {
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
            lblName.Click += (s, e) => { if (_LabelClick != null) _LabelClick(this, e); };
            lblName.DoubleClick += (s, e) => { if (_LabelDoubleClick != null) _LabelDoubleClick(this, e); };
            lblResClass.Dock = DockStyle.Right;
            lblResClass.Width = 120;
            lblResClass.TextAlign = ContentAlignment.MiddleLeft;
            lblSize.Dock = DockStyle.Right;
            lblSize.Width = 80;
            lblSize.TextAlign = ContentAlignment.MiddleLeft;
            progressBar.Dock = DockStyle.Right;
            progressBar.Width = 80;
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.Visible = false;
            panelButtons.Dock = DockStyle.Right;
            panelButtons.Width = 260;
            panelButtons.WrapContents = false;
            panelButtons.Padding = new Padding(0, 8, 0, 0);
            btnOpen = Button("打开", (s, e) => { if (_DownLoadClick != null) _DownLoadClick(this, e); });
            btnDown = Button("下载", (s, e) => { if (_DownClick != null) _DownClick(this, e); });
            btnAdd = Button("收藏", (s, e) => { if (_AddClick != null) _AddClick(this, e); });
            btnShare = Button("分享", (s, e) => { if (_ShareClick != null) _ShareClick(this, e); });
            btnShareXB = Button("分享到校本", (s, e) => { if (_ShareXB_Click != null) _ShareXB_Click(this, e); });
            btnDel = Button("删除", (s, e) => { if (_DelClick != null) _DelClick(this, e); });
            Controls.Add(lblName);
            Controls.Add(picType);
            Controls.Add(progressBar);
            Controls.Add(lblResClass);
            Controls.Add(lblSize);
            Controls.Add(panelButtons);
            Height = 34;
        }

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
            get { return (string)picType.Tag; }
            set { picType.Tag = value; picType.Image = ImageUtils.GetImageByExt(value); }
        }

        /// <summary>
        /// Shows a running bar, for a recording still being uploaded.
        /// </summary>
        public bool progressVisible
        {
            get { return progressBar.Visible; }
            set { progressBar.Visible = value; }
        }

        private LabelClickEventHandler _LabelClick;
        public event LabelClickEventHandler LabelClick
        {
            add { _LabelClick += value; }
            remove { _LabelClick -= value; }
        }

        private LabelDoubleClickEventHandler _LabelDoubleClick;
        public event LabelDoubleClickEventHandler LabelDoubleClick
        {
            add { _LabelDoubleClick += value; }
            remove { _LabelDoubleClick -= value; }
        }

        private ShareClickEventHandler _ShareClick;
        public event ShareClickEventHandler ShareClick
        {
            add { _ShareClick += value; btnShare.Visible = true; }
            remove { _ShareClick -= value; }
        }

        private ShareXB_ClickEventHandler _ShareXB_Click;
        public event ShareXB_ClickEventHandler ShareXB_Click
        {
            add { _ShareXB_Click += value; btnShareXB.Visible = true; }
            remove { _ShareXB_Click -= value; }
        }

        private DelClickEventHandler _DelClick;
        public event DelClickEventHandler DelClick
        {
            add { _DelClick += value; btnDel.Visible = true; }
            remove { _DelClick -= value; }
        }

        private DownLoadClickEventHandler _DownLoadClick;
        public event DownLoadClickEventHandler DownLoadClick
        {
            add { _DownLoadClick += value; btnOpen.Visible = true; }
            remove { _DownLoadClick -= value; }
        }

        private DownClickEventHandler _DownClick;
        public event DownClickEventHandler DownClick
        {
            add { _DownClick += value; btnDown.Visible = true; }
            remove { _DownClick -= value; }
        }

        private AddClickEventHandler _AddClick;
        public event AddClickEventHandler AddClick
        {
            add { _AddClick += value; btnAdd.Visible = true; }
            remove { _AddClick -= value; }
        }
    }
}

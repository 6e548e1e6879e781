/*
 * Builds the header strip for a group of lessons. The designer lays out a title, a resource count
 * and two grey rules, and the constructor adds a right-docked panel with two column captions and
 * an upload link, all hidden at first. The properties write straight into these controls. A click
 * on the link is passed on as UploadClick, with the group as sender.
 */
using System.Drawing;
using System.Windows.Forms;


namespace banbantong.tool
{
    public partial class LessonGroup : UserControl
    {
        private string _groupName;
        private Color _groupBackColor;
        private Color _groupSelectedBackColor;
        private string _total;

        public delegate void UploadEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// 上传 in the group's header.
        /// </summary>
        public event UploadEventHandler UploadClick;

        private readonly Label lblResClass = new Label();
        private readonly Label lblSize = new Label();
        private readonly LinkLabel lnkUpload = new LinkLabel();

        public LessonGroup()
        {
            InitializeComponent();
            // The header's columns line up with those of the rows below it (LessonRow).
            Panel columns = new Panel { Dock = DockStyle.Right, Width = 460 };
            // Offsets are measured inside the 460-wide panel. Docked right on the 650-wide
            // control, the panel starts at x=190, so the captions sit at 190 and 310 and the link
            // at 390. They stay pinned to the right edge when the control is resized.
            lblResClass.SetBounds(0, 8, 120, 25);
            lblResClass.Text = "来源";
            lblSize.SetBounds(120, 8, 80, 25);
            lblSize.Text = "大小";
            lnkUpload.SetBounds(200, 8, 60, 25);
            lnkUpload.Text = "上传";
            // Subscribers get the group, not the link label, as sender. With no subscriber the
            // click does nothing.
            lnkUpload.Click += (s, e) => { if (UploadClick != null) UploadClick(this, e); };
            // The captions and the link are hidden until resClassVisible, sizeVisible or
            // uploadVisible turn them on.
            lblResClass.Visible = lblSize.Visible = lnkUpload.Visible = false;
            columns.Controls.AddRange(new Control[] { lblResClass, lblSize, lnkUpload });
            Controls.Add(columns);
        }

        public bool resClassVisible
        {
            get { return lblResClass.Visible; }
            set { lblResClass.Visible = value; }
        }

        public string resClassTitle
        {
            get { return lblResClass.Text; }
            set { lblResClass.Text = value; }
        }

        public bool sizeVisible
        {
            get { return lblSize.Visible; }
            set { lblSize.Visible = value; }
        }

        public bool uploadVisible
        {
            get { return lnkUpload.Visible; }
            set { lnkUpload.Visible = value; }
        }

        public string groupName
        {
           
            set
            {
                _groupName = value;
                labelX1.Text = _groupName;
            }
            get
            {
                return _groupName;
            }
        }

        /// <summary>
        /// groupBackColor and groupSelectedBackColor both paint only the title label, so whichever
        /// was set last is what shows. Each getter returns its own stored value, not the label's
        /// current color.
        /// </summary>
        public Color groupBackColor
        {
            set
            {
                _groupBackColor = value;
                labelX1.BackColor = _groupBackColor;
            }
            get
            {
                return _groupBackColor;
            }
        }

        public Color groupSelectedBackColor
        {
            set
            {
                _groupSelectedBackColor = value;
                labelX1.BackColor = _groupSelectedBackColor;
            }
            get
            {
                return _groupSelectedBackColor;
            }
        }

        /// <summary>
        /// A value of "12" shows as "(共12个资源)". The getter returns null until the property is first
        /// set, even though the designer text shows a count of 0.
        /// </summary>
        public string Total
        {
            set
            {
                _total = value;
                lblTotal.Text = "(共" +_total+"个资源)";
            }
            get
            {
                return _total;
            }
        }
        
    }
}

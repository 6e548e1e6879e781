/*
 * Provides a filter bar with a "类型:" caption, a row of clickable category labels and an upload
 * button that starts hidden. Callers first set resType, which empties the row, and then call
 * CreateItems, which fills the row with the label set for that key. Clicking a label highlights
 * it, stores its Tag in resClass, clears the highlight on every other label and raises LabelClick.
 * Hovering highlights only labels that are not the current selection. The upload button raises
 * UpLoadClick unless BBTPublic.SingleLogin is true, in which case a notice window opens instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong.tool
{
    public partial class PanelTop : UserControl
    {
        /// <summary>
        /// This key selects the label set in CreateItems. Only "jc", "my", "quyu", "xiaoben" and
        /// "class" produce labels, and any other non-null value leaves the row empty.
        /// </summary>
        private string _resType;
        /// <summary>
        /// Holds the Tag of the selected category, such as "kj" or "all". It is null until a label
        /// is clicked or a caller sets resClass.
        /// </summary>
        private string _resClass;
        /// <summary>
        /// Mirrors btnUpload.Visible, and its false default matches the designer, which starts the
        /// button hidden.
        /// </summary>
        private bool _uploadVisible = false;
     
        public PanelTop()
        {
           
            InitializeComponent();

        }
        /// <summary>
        /// The setter removes the existing labels but builds nothing new, so CreateItems must
        /// follow. Setting the same value again still empties the row.
        /// </summary>
        public string resType
        {
            set
            {
                panelList.Controls.Clear();
                _resType = value;

            }
            get
            {
                return _resType;
            }
        }

        private void label2_MouseHover(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
           
        }

        private void label2_MouseLeave(object sender, EventArgs e)
        {

           
        }

        /// <summary>
        /// resType must be set first, because a null key makes the Equals call throw
        /// NullReferenceException. The method adds labels without removing any, so a second call
        /// without setting resType again stacks a duplicate set on the same positions. The keys are
        /// distinct, so at most one branch runs.
        /// </summary>
        public void CreateItems()
        {
            // Four 50-pixel labels placed 60 apart, at X = 0, 60, 120 and 180, leave a 10-pixel
            // gap between neighbours.
            if (_resType.Equals("jc"))
            {
                // "全部" is created with the highlight color so that it looks selected from the
                // start. It does not set resClass, however; resClass changes only on a click.
                Label lblAll = new Label();
                lblAll.Text = "全部";
                lblAll.AutoSize = false;
                lblAll.Cursor = Cursors.Hand;
                lblAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblAll.Size = new Size(50, 24);
                lblAll.ForeColor = Color.FromArgb(64, 64, 64);
                lblAll.BackColor = Color.FromArgb(79, 187, 255);
                lblAll.Location = new Point(0, 4);
                // Every label needs a Tag, because label_Click and the hover handlers call
                // Tag.ToString(), and that value is what resClass receives.
                lblAll.Tag = "all";
                lblAll.Click += new EventHandler(label_Click);
                lblAll.MouseEnter += new EventHandler(label_MouseEnter);
                lblAll.MouseLeave += new EventHandler(label_MouseLeave);
                panelList.Controls.Add(lblAll);

                Label lblKj = new Label();
                lblKj.Text = "课件";
                lblKj.AutoSize = false;
                lblKj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblKj.Size = new Size(50, 24);
                lblKj.ForeColor = Color.FromArgb(64, 64, 64);
                lblKj.BackColor = Color.Transparent;
                lblKj.Location = new Point(60, 4);
                lblKj.Cursor = Cursors.Hand;
                lblKj.Tag = "kj";
                lblKj.Click += new EventHandler(label_Click);
                lblKj.MouseEnter += new EventHandler(label_MouseEnter);
                lblKj.MouseLeave += new EventHandler(label_MouseLeave);
                panelList.Controls.Add(lblKj);

                Label lblXt = new Label();
                lblXt.Text = "习题";
                lblXt.AutoSize = false;
                lblXt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblXt.Size = new Size(50, 24);
                lblXt.ForeColor = Color.FromArgb(64, 64, 64);
                lblXt.BackColor = Color.Transparent;
                lblXt.Location = new Point(120, 4);
                lblXt.Cursor = Cursors.Hand;
                lblXt.Click += new EventHandler(label_Click);
                lblXt.MouseEnter += new EventHandler(label_MouseEnter);
                lblXt.MouseLeave += new EventHandler(label_MouseLeave);
                lblXt.Tag = "xt";
                panelList.Controls.Add(lblXt);

                Label lblTz = new Label();
                lblTz.Text = "拓展";
                lblTz.AutoSize = false;
                lblTz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblTz.Size = new Size(50, 24);
                lblTz.ForeColor = Color.FromArgb(64, 64, 64);
                lblTz.BackColor = Color.Transparent;
                lblTz.Location = new Point(180, 4);
                lblTz.Cursor = Cursors.Hand;
                lblTz.Click += new EventHandler(label_Click);
                lblTz.MouseEnter += new EventHandler(label_MouseEnter);
                lblTz.MouseLeave += new EventHandler(label_MouseLeave);
                lblTz.Tag = "tz";
                panelList.Controls.Add(lblTz);

            }
            // The six labels have hand-set X values, each normally the previous X plus that
            // label's width plus 10, for example 60 + 80 + 10 = 150. panelList auto-sizes from
            // x=65, so the last label, ending at 400 + 80 = 480, stretches the panel to 545, just
            // left of btnUpload at 555. Widening any label means shifting every X after it.
            if (_resType.Equals("my"))
            {
                Label lblAll = new Label();
                lblAll.Text = "全部";
                lblAll.AutoSize = false;
                lblAll.Cursor = Cursors.Hand;
                lblAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblAll.Size = new Size(50, 24);
                lblAll.ForeColor = Color.FromArgb(64, 64, 64);
                lblAll.BackColor = Color.FromArgb(79, 187, 255);
                lblAll.Location = new Point(0, 4);
                lblAll.Click += new EventHandler(label_Click);
                lblAll.MouseEnter += new EventHandler(label_MouseEnter);
                lblAll.MouseLeave += new EventHandler(label_MouseLeave);
                lblAll.Tag = "all";
                panelList.Controls.Add(lblAll);

                Label lblDzkb = new Label();
                lblDzkb.Text = "电子课本";
                lblDzkb.AutoSize = false;
                lblDzkb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblDzkb.Size = new Size(80, 24);
                lblDzkb.ForeColor = Color.FromArgb(64, 64, 64);
                lblDzkb.BackColor = Color.Transparent;
                lblDzkb.Location = new Point(60, 4);
                lblDzkb.Cursor = Cursors.Hand;
                lblDzkb.Click += new EventHandler(label_Click);
                lblDzkb.MouseEnter += new EventHandler(label_MouseEnter);
                lblDzkb.MouseLeave += new EventHandler(label_MouseLeave);
                lblDzkb.Tag = "dzkb";
                panelList.Controls.Add(lblDzkb);

                Label lblKj = new Label();
                lblKj.Text = "授课资源";
                lblKj.AutoSize = false;
                lblKj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblKj.Size = new Size(80, 24);
                lblKj.ForeColor = Color.FromArgb(64, 64, 64);
                lblKj.BackColor = Color.Transparent;
                lblKj.Location = new Point(150, 4);
                lblKj.Cursor = Cursors.Hand;
                lblKj.Click += new EventHandler(label_Click);
                lblKj.MouseEnter += new EventHandler(label_MouseEnter);
                lblKj.MouseLeave += new EventHandler(label_MouseLeave);
                lblKj.Tag = "kj";
                panelList.Controls.Add(lblKj);

                Label lblKtlx = new Label();
                lblKtlx.Text = "课堂练习";
                lblKtlx.AutoSize = false;
                lblKtlx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblKtlx.Size = new Size(80, 24);
                lblKtlx.ForeColor = Color.FromArgb(64, 64, 64);
                lblKtlx.BackColor = Color.Transparent;
                lblKtlx.Location = new Point(240, 4);
                lblKtlx.Cursor = Cursors.Hand;
                lblKtlx.Click += new EventHandler(label_Click);
                lblKtlx.MouseEnter += new EventHandler(label_MouseEnter);
                lblKtlx.MouseLeave += new EventHandler(label_MouseLeave);
                lblKtlx.Tag = "ktlx";
                panelList.Controls.Add(lblKtlx);


                Label lblDxa = new Label();
                lblDxa.Text = "导学案";
                lblDxa.AutoSize = false;
                lblDxa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblDxa.Size = new Size(70, 24);
                lblDxa.ForeColor = Color.FromArgb(64, 64, 64);
                lblDxa.BackColor = Color.Transparent;
                lblDxa.Location = new Point(320, 4);
                lblDxa.Cursor = Cursors.Hand;
                lblDxa.Click += new EventHandler(label_Click);
                lblDxa.MouseEnter += new EventHandler(label_MouseEnter);
                lblDxa.MouseLeave += new EventHandler(label_MouseLeave);
                lblDxa.Tag = "dxa";
                panelList.Controls.Add(lblDxa);

                Label lblLp = new Label();
                lblLp.Text = "我的微课";
                lblLp.AutoSize = false;
                lblLp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblLp.Size = new Size(80, 24);
                lblLp.ForeColor = Color.FromArgb(64, 64, 64);
                lblLp.BackColor = Color.Transparent;
                lblLp.Location = new Point(400, 4);
                lblLp.Cursor = Cursors.Hand;
                lblLp.Click += new EventHandler(label_Click);
                lblLp.MouseEnter += new EventHandler(label_MouseEnter);
                lblLp.MouseLeave += new EventHandler(label_MouseLeave);
                lblLp.Tag = "lp";
                panelList.Controls.Add(lblLp);

               

            }
            // The "quyu", "xiaoben" and "class" keys each get only the "全部" label, so the only Tag
            // they can produce is "all".
            if (_resType.Equals("quyu"))
            {
                Label lblAll = new Label();
                lblAll.Text = "全部";
                lblAll.AutoSize = false;
                lblAll.Cursor = Cursors.Hand;
                lblAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblAll.Size = new Size(50, 24);
                lblAll.ForeColor = Color.FromArgb(64, 64, 64);
                lblAll.BackColor = Color.FromArgb(79, 187, 255);
                lblAll.Location = new Point(0, 4);
                lblAll.Click += new EventHandler(label_Click);
                lblAll.MouseEnter += new EventHandler(label_MouseEnter);
                lblAll.MouseLeave += new EventHandler(label_MouseLeave);
                lblAll.Tag = "all";
                panelList.Controls.Add(lblAll);
            }
            if (_resType.Equals("xiaoben"))
            {
                Label lblAll = new Label();
                lblAll.Text = "全部";
                lblAll.AutoSize = false;
                lblAll.Cursor = Cursors.Hand;
                lblAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblAll.Size = new Size(50, 24);
                lblAll.ForeColor = Color.FromArgb(64, 64, 64);
                lblAll.BackColor = Color.FromArgb(79, 187, 255);
                lblAll.Location = new Point(0, 4);
                lblAll.Click += new EventHandler(label_Click);
                lblAll.MouseEnter += new EventHandler(label_MouseEnter);
                lblAll.MouseLeave += new EventHandler(label_MouseLeave);
                lblAll.Tag = "all";
                panelList.Controls.Add(lblAll);
            }
            if (_resType.Equals("class"))
            {
                Label lblAll = new Label();
                lblAll.Text = "全部";
                lblAll.AutoSize = false;
                lblAll.Cursor = Cursors.Hand;
                lblAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lblAll.Size = new Size(50, 24);
                lblAll.ForeColor = Color.FromArgb(64, 64, 64);
                lblAll.BackColor = Color.FromArgb(79, 187, 255);
                lblAll.Location = new Point(0, 4);
                lblAll.Click += new EventHandler(label_Click);
                lblAll.MouseEnter += new EventHandler(label_MouseEnter);
                lblAll.MouseLeave += new EventHandler(label_MouseLeave);
                lblAll.Tag = "all";
                panelList.Controls.Add(lblAll);
            }

        }

        /// <summary>
        /// resClass is updated before LabelClick is raised, so subscribers read the new category.
        /// The loop compares by reference, so every child of panelList other than the clicked label
        /// loses its highlight.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            lbl.BackColor = Color.FromArgb(79, 187, 255);
            resClass = lbl.Tag.ToString();
            foreach (System.Windows.Forms.Control ctrl in panelList.Controls)
            {
                Label label = ctrl as Label;
                if (label != lbl)
                {
                    ctrl.BackColor = Color.Transparent;
                }
            }
            // The PanelTop itself is the sender, not the label, so subscribers learn the choice
            // from resClass.
            if (LabelClick != null)
                LabelClick(this, e);

        }

        public delegate void LabelClickEventHandler(object sender, EventArgs e);

        public event LabelClickEventHandler LabelClick;

        private void panelTop_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Setting resClass from outside repaints no label. It only changes which label the hover
        /// handlers leave alone.
        /// </summary>
        public string resClass
        {
            get
            {
                return _resClass;
            }
            set
            {
                _resClass = value;
            }
        }

        /// <summary>
        /// Keeps the stored flag and the button's visibility in step.
        /// </summary>
        public bool uploadVisible
        {
            get
            {
                return _uploadVisible;
            }
            set
            {
                _uploadVisible = value;
                btnUpload.Visible = value;
            }
        }

        public delegate void UploadEventHandler(object sender, EventArgs e);

        public event UploadEventHandler UpLoadClick;
        /// <summary>
        /// When BBTPublic.SingleLogin is true, a non-modal FrmOkTip shows a message that the
        /// account is logged in elsewhere and asks the user to log in again, and UpLoadClick is not
        /// raised. Otherwise the event goes to its subscribers with the PanelTop as sender.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {

            if (BBTPublic.SingleLogin == true)
            {
                FrmOkTip form = new FrmOkTip();
                form.label1.Text = "您的账号已在其他地方登录，请重新登录!";
                form.Show();              
            }
            else
            {
                if (UpLoadClick != null)
                    UpLoadClick(this, e);
            }
        }



        /// <summary>
        /// The selected label, whose Tag equals resClass, keeps its highlight. Any other label is
        /// highlighted only while the pointer is over it.
        /// </summary>
        private void label_MouseEnter(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (!lbl.Tag.ToString().Equals(resClass))
            {
                lbl.BackColor = Color.FromArgb(79, 187, 255);
            }

        }

        /// <summary>
        /// Undoes the hover highlight, again skipping the selected label so that its color survives
        /// the pointer leaving.
        /// </summary>
        private void label_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (!lbl.Tag.ToString().Equals(resClass))
            {
                lbl.BackColor = Color.Transparent;
            }
        }
    }
}

/*
 * Draws a paging bar as a WinForms user control, with a total-count label, a "current/total" page
 * label, previous and next buttons, and a row of numbered page labels in a right-to-left flow
 * panel. Setting pageSize rebuilds the row for that many pages. Setting pageNo updates the page
 * text and the two buttons, and highlights the matching numbered label. A click on a numbered
 * label, previous or next sets pageNo, then InitButtons rebuilds the row around the page,
 * ChangeLabelColor highlights it, and an event tells the host which page to load. pageSize must be
 * set before pageNo, because the page text reads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong.tool
{
    public partial class PageEx : UserControl
    {
        /// <summary>
        /// Total number of pages, whatever the name says. It is 0 until the pageSize setter runs.
        /// The pageSize setter also uses it to decide how the numbered row is built, and the pageNo
        /// setter shows it after the slash in the page text.
        /// </summary>
        private int _pageSize = 0;
        /// <summary>
        /// Largest page total for which every page gets its own numbered label; above it the row
        /// shows a shortened layout with ellipsis labels. InitButtons compares against a literal
        /// 10, not this field, so both have to change together.
        /// </summary>
        private int btnCount = 10;

        /// <summary>
        /// Current page, counted from 1; it starts at 1 to match the designer's "1/1" text. It is
        /// written only through the pageNo setter, which keeps the buttons and the highlight in
        /// step with it.
        /// </summary>
        private int _pageNo = 1;
        /// <summary>
        /// Total item count shown in lblCount; nothing in this class derives the number of pages
        /// from it.
        /// </summary>
        private int _dataCount = 1;

        /// <summary>
        /// Builds the designer layout, whose page row holds only the designer's ellipsis label
        /// until pageSize is first assigned and replaces it.
        /// </summary>
        public PageEx()
        {
            InitializeComponent();
        }

        private void MyPageEx_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Current page number. Assigning it does not rebuild the numbered row; each click handler
        /// follows it with InitButtons and ChangeLabelColor. No range check is made, so callers
        /// must keep the value between 1 and pageSize.
        /// </summary>
        public int pageNo
        {
            get
            {
                return this._pageNo;
            }
            set
            {
                // Reads pageSize at this moment, so the total must be set first: with pageSize 12,
                // assigning 3 shows "3/12", but before any pageSize assignment the same call shows
                // "3/0".
                this.lblPageNo.Text = value.ToString()+"/"+this.pageSize;
                this._pageNo = value;
                // Tests through the getter after storing, so it sees the new value. Page 1 greys
                // and disables the previous button; any other page re-enables it.
                if (this.pageNo == 1)
                {
                    this.lblPre.BackColor = Color.WhiteSmoke;
                    this.lblPre.Enabled = false;
                }
                else
                {
                    this.lblPre.BackColor = Color.White;
                    this.lblPre.Enabled = true;
                }
                // The next button depends only on whether there is a single page, not on the
                // current page: with pageSize 5, assigning 5 leaves next enabled here, and
                // label_Click, lblNext_Click or lblNext_MouseUp disable it afterwards.
                if (this.pageSize == 1)
                {
                    this.lblNext.BackColor = Color.WhiteSmoke;
                    this.lblNext.Enabled = false;
                }
                else
                {
                    this.lblNext.BackColor = Color.White;
                    this.lblNext.Enabled = true;
                }

                // Highlights the numbered label for the new page but does not reset the label
                // highlighted before. ChangeLabelColor, which runs after this in each click
                // handler, does that. If the current row has no label for the page, nothing is
                // highlighted.
                foreach (Control item in this.flowLayoutPanel1.Controls)
                {
                    // The exact type test skips the plain Label used for ellipses. Name holds the
                    // page number as text on every numbered label built in this class.
                    if (item.GetType() == typeof(DevComponents.DotNetBar.LabelX) && item.Name.Equals(this._pageNo.ToString()))
                    {
                        DevComponents.DotNetBar.LabelX label = item as DevComponents.DotNetBar.LabelX;
                        // Besides applying the orange current-page style, this resets the size to
                        // 24 by 24, the same size every numbered label is created with.
                        label.Size = new System.Drawing.Size(24, 24);
                        label.ForeColor = System.Drawing.Color.White;
                        label.BackColor = System.Drawing.Color.Orange;
                        label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(255, 128, 0);
                        label.BackgroundStyle.BorderBottomWidth = 1;
                        label.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
                        label.BackgroundStyle.BorderColorLight = System.Drawing.Color.FromArgb(255, 128, 0);
                        label.BackgroundStyle.BorderGradientAngle = 10;
                        label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(255, 128, 0);
                        label.BackgroundStyle.BorderLeftWidth = 1;
                        label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderRightColor = System.Drawing.Color.FromArgb(255, 128, 0);
                        label.BackgroundStyle.BorderRightWidth = 1;
                        label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderTopColor = System.Drawing.Color.FromArgb(255, 128, 0);
                        label.BackgroundStyle.BorderTopWidth = 1;
                        label.BackgroundStyle.CornerDiameter = 3;
                        label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                    }
                }
            }
        }
        /// <summary>
        /// Total number of pages. Assigning it throws away the numbered row and rebuilds it as if
        /// page 1 were current, but it neither changes pageNo nor highlights any label. Assign
        /// pageNo afterwards to refresh the page text and the highlight.
        /// </summary>
        public int pageSize
        {
            get
            {
                return this._pageSize;
            }
            set
            {
                // Empties the row before refilling it, which also removes the designer's initial
                // ellipsis label.
                this.flowLayoutPanel1.Controls.Clear();
                this._pageSize = value;
                // lblPageSize is hidden in the designer, so this text only shows if it is made
                // visible. The visible total comes from the text built in the pageNo setter.
                this.lblPageSize.Text = value.ToString();

                // Ten or fewer pages: one label per page. Zero or a negative total leaves the row
                // empty, since the loop below never runs.
                if (value <= this.btnCount)
                {
                    // Counts down because the flow panel is right-to-left and the first label
                    // added sits at the right edge. With pageSize 4 the loop adds 4, 3, 2, 1, and
                    // they read 1 2 3 4 from left to right.
                    for (int i = value; i >= 1; i--)
                    {
                        DevComponents.DotNetBar.LabelX label = new DevComponents.DotNetBar.LabelX();
                        label.Size = new System.Drawing.Size(24, 24);
                        label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                        label.BackColor = System.Drawing.Color.White;
                        label.Cursor = System.Windows.Forms.Cursors.Hand;
                        label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderBottomWidth = 1;
                        label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderGradientAngle = 10;
                        label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderLeftWidth = 1;
                        label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderRightWidth = 1;
                        label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderTopWidth = 1;
                        label.BackgroundStyle.CornerDiameter = 3;
                        label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                        label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                        // The flow panel positions its children itself, so this Location has no
                        // visible effect.
                        label.Location = new System.Drawing.Point(746, 7);
                        label.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
                        // Name and Text both carry the page number. The pageNo setter matches on
                        // Name, ChangeLabelColor compares Text, and label_Click parses Text back
                        // into the page to open, so Text must stay a plain integer.
                        label.Name = i.ToString();
                        label.TabIndex = 27;
                        label.Text = i.ToString();
                        label.TextAlignment = System.Drawing.StringAlignment.Center;
                        // label_MouseDown and label_MouseUp do nothing; label_Click is what turns
                        // a click into a page change.
                        label.MouseDown += new MouseEventHandler(label_MouseDown);
                        label.MouseUp += new MouseEventHandler(label_MouseUp);
                        label.Click += new EventHandler(label_Click);
                        this.flowLayoutPanel1.Controls.Add(label);
                    }
                }
                else
                {
                    // More than ten pages: the last page is added first so it appears rightmost.
                    // It is followed by an ellipsis and then pages 8 down to 1, nine numbered
                    // labels in all.
                    DevComponents.DotNetBar.LabelX label = new DevComponents.DotNetBar.LabelX();
                    label.Size = new System.Drawing.Size(24, 24);
                    label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                    label.BackColor = System.Drawing.Color.White;
                    label.Cursor = System.Windows.Forms.Cursors.Hand;
                    label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderBottomWidth = 1;
                    label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderGradientAngle = 10;
                    label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderLeftWidth = 1;
                    label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderRightWidth = 1;
                    label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderTopWidth = 1;
                    label.BackgroundStyle.CornerDiameter = 3;
                    label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                    label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    label.Location = new System.Drawing.Point(746, 7);
                    label.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
                    // Name and Text hold the total, so clicking this label jumps straight to the
                    // last page.
                    label.Name = value.ToString();
                    label.TabIndex = 27;
                    label.Text = value.ToString();
                    label.TextAlignment = System.Drawing.StringAlignment.Center;
                    label.MouseDown += new MouseEventHandler(label_MouseDown);
                    label.MouseUp += new MouseEventHandler(label_MouseUp);
                    label.Click += new EventHandler(label_Click);
                    this.flowLayoutPanel1.Controls.Add(label);
                    // The ellipsis is a plain Label named lblTmp with a Font object of its own.
                    // ClearButtons relies on that name and type to dispose this font together with
                    // the label.
                    System.Windows.Forms.Label lblTmp = new Label();
                    lblTmp.AutoSize = true;
                    lblTmp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    lblTmp.Name = "lblTmp";
                    lblTmp.Size = new System.Drawing.Size(20, 20);
                    lblTmp.TabIndex = 0;
                    lblTmp.Text = "...";
                    this.flowLayoutPanel1.Controls.Add(lblTmp);
                    // With pageSize 25 the row reads 1 2 3 4 5 6 7 8 … 25, the same layout the
                    // third branch of InitButtons produces for pages 1 to 5.
                    for (int i = 8; i >= 1; i--)
                    {
                        label = new DevComponents.DotNetBar.LabelX();
                        label.Size = new System.Drawing.Size(24, 24);
                        label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                        label.BackColor = System.Drawing.Color.White;
                        label.Cursor = System.Windows.Forms.Cursors.Hand;
                        label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderBottomWidth = 1;
                        label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderGradientAngle = 10;
                        label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderLeftWidth = 1;
                        label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderRightWidth = 1;
                        label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                        label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                        label.BackgroundStyle.BorderTopWidth = 1;
                        label.BackgroundStyle.CornerDiameter = 3;
                        label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                        label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                        label.Location = new System.Drawing.Point(746, 7);
                        label.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
                        label.Name = i.ToString();
                        label.TabIndex = 27;
                        label.Text = i.ToString();
                        label.TextAlignment = System.Drawing.StringAlignment.Center;
                        label.MouseDown += new MouseEventHandler(label_MouseDown);
                        label.MouseUp += new MouseEventHandler(label_MouseUp);
                        label.Click += new EventHandler(label_Click);
                        this.flowLayoutPanel1.Controls.Add(label);
                    }
                }
            }
        }

        /// <summary>
        /// Raised by label_Click once a numbered label has been chosen and the row rebuilt around
        /// it.
        /// </summary>
        public event LabelClickEventHandler LabelClick;

        public delegate void LabelClickEventHandler(object sender, EventArgs e);

        #region ShangYiYe
        /// <summary>
        /// Raised by lblPre_Click once the previous page is current and the row has been rebuilt.
        /// </summary>
        public event PagePreEventHandler PagePreClick;
        #endregion

        #region XiaYiYe
        /// <summary>
        /// Raised by lblNext_Click once the next page is current; it is declared with the same
        /// delegate type as PagePreClick.
        /// </summary>
        public event PagePreEventHandler PageNextClick;
        #endregion

        /// <summary>
        /// Handles a click on any numbered label. It moves to that page, sets the previous and next
        /// buttons for the first and last page, rebuilds the row around the page, highlights it,
        /// and finally raises LabelClick.
        /// </summary>
        private void label_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.LabelX label = sender as DevComponents.DotNetBar.LabelX;
            // Text is the page number written when the label was built. It is read here and again
            // as the argument to InitButtons, both before the rebuild, because ClearButtons
            // disposes this very label.
            this.pageNo = int.Parse(label.Text);
            // On page 1 with several pages, previous is disabled and next enabled. With a single
            // page the pageNo setter has already disabled both.
            if (this.pageNo == 1 && this.pageSize != 1)
            {
                this.lblPre.BackColor = Color.WhiteSmoke;
                this.lblPre.Enabled = false;
                this.lblNext.Enabled = true;
                this.lblNext.BackColor = Color.White;
            }
            // At or past the last page, next is disabled and previous re-enabled. This overrides
            // the setter, which leaves next enabled whenever there is more than one page. Example:
            // with pageSize 12, clicking 12 greys next.
            if (this.pageNo >= this.pageSize && this.pageSize != 1)
            {
                this.lblNext.BackColor = Color.WhiteSmoke;
                this.lblNext.Enabled = false;
                this.lblPre.Enabled = true;
                this.lblPre.BackColor = Color.White;
            }
            // InitButtons runs first and ChangeLabelColor after it, because the highlight from the
            // pageNo setter was put on a label that the rebuild disposes. With ten or fewer pages
            // InitButtons changes nothing, and ChangeLabelColor then clears the old page's
            // highlight instead.
            this.InitButtons(int.Parse(label.Text));
            this.ChangeLabelColor(this.pageNo);
            // Raised with this control as sender, not the clicked label, together with the
            // original click arguments; a handler reads pageNo to learn the chosen page.
            if (LabelClick != null)
                LabelClick(this, e);
        }

        private void labelNext_Click(object sender, EventArgs e)
        {

        }

        private void labelX2_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void labelX2_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void labelX2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the previous button pressed, in the orange current-page style, while the mouse is
        /// down; lblPre_MouseUp puts the normal style back.
        /// </summary>
        private void lblPre_MouseDown(object sender, MouseEventArgs e)
        {
            DevComponents.DotNetBar.LabelX label = sender as DevComponents.DotNetBar.LabelX;
            label.ForeColor = System.Drawing.Color.White;
            label.BackColor = System.Drawing.Color.Orange;
            label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderBottomWidth = 1;
            label.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderColorLight = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderGradientAngle = 10;
            label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderLeftWidth = 1;
            label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderRightColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderRightWidth = 1;
            label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderTopColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderTopWidth = 1;
            label.BackgroundStyle.CornerDiameter = 3;
            label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        }

        /// <summary>
        /// Restores the normal white style with grey borders after a press.
        /// </summary>
        private void lblPre_MouseUp(object sender, MouseEventArgs e)
        {
            DevComponents.DotNetBar.LabelX label = sender as DevComponents.DotNetBar.LabelX;
            label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label.BackColor = System.Drawing.Color.White;
            label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderBottomWidth = 1;
            label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderGradientAngle = 10;
            label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderLeftWidth = 1;
            label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderRightWidth = 1;
            label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderTopWidth = 1;
            label.BackgroundStyle.CornerDiameter = 3;
            label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            // The restore above paints the button white, so at page 1 the greyed, disabled look is
            // applied again to match what the pageNo setter set.
            if (this.pageNo == 1)
            {
                this.lblPre.Enabled = false;
                this.lblPre.BackColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Pressed look for the next button, the same as lblPre_MouseDown; lblNext_MouseUp undoes
        /// it.
        /// </summary>
        private void lblNext_MouseDown(object sender, MouseEventArgs e)
        {
            DevComponents.DotNetBar.LabelX label = sender as DevComponents.DotNetBar.LabelX;
            label.ForeColor = System.Drawing.Color.White;
            label.BackColor = System.Drawing.Color.Orange;
            label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderBottomWidth = 1;
            label.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderColorLight = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderGradientAngle = 10;
            label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderLeftWidth = 1;
            label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderRightColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderRightWidth = 1;
            label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderTopColor = System.Drawing.Color.FromArgb(255, 128, 0);
            label.BackgroundStyle.BorderTopWidth = 1;
            label.BackgroundStyle.CornerDiameter = 3;
            label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
        }

        private void lblNext_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Restores the normal style after a press. As in lblPre_MouseUp, it then greys and
        /// disables the button again when the current page is the last one or beyond, because the
        /// restore has just painted it white.
        /// </summary>
        private void lblNext_MouseUp(object sender, MouseEventArgs e)
        {
            DevComponents.DotNetBar.LabelX label = sender as DevComponents.DotNetBar.LabelX;
            label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label.BackColor = System.Drawing.Color.White;
            label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderBottomWidth = 1;
            label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderGradientAngle = 10;
            label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderLeftWidth = 1;
            label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderRightWidth = 1;
            label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
            label.BackgroundStyle.BorderTopWidth = 1;
            label.BackgroundStyle.CornerDiameter = 3;
            label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            if (this.pageNo >= this.pageSize)
            {
                this.lblNext.BackColor = Color.WhiteSmoke;
                this.lblNext.Enabled = false;
            }
        }

        /// <summary>
        /// Highlights the numbered label whose Text equals curNo and puts every other numbered
        /// label in the normal style. After a call, one label looks current if the row contains
        /// curNo, and none does otherwise. Ellipsis labels are plain Label controls and the exact
        /// type test skips them. The method is public and may also be called by the host.
        /// </summary>
        public void ChangeLabelColor(int curNo)
        {
            foreach (Control item in this.flowLayoutPanel1.Controls)
            {
                // Every label not showing curNo gets the normal white style with grey borders, the
                // same style labels are created with.
                if (item.GetType() == typeof(DevComponents.DotNetBar.LabelX) && !item.Text.Equals(curNo.ToString()))
                {
                    DevComponents.DotNetBar.LabelX label = item as DevComponents.DotNetBar.LabelX;
                    label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    label.BackColor = System.Drawing.Color.White;
                    label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderBottomWidth = 1;
                    label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderGradientAngle = 10;
                    label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderLeftWidth = 1;
                    label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderRightWidth = 1;
                    label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderTopWidth = 1;
                    label.BackgroundStyle.CornerDiameter = 3;
                    label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                }
                // The label showing curNo gets the orange current-page style, the same one the
                // pageNo setter applies, except that its size is left as it is.
                if (item.GetType() == typeof(DevComponents.DotNetBar.LabelX) && item.Text.Equals(curNo.ToString()))
                {
                    DevComponents.DotNetBar.LabelX label = item as DevComponents.DotNetBar.LabelX;
                    label.ForeColor = System.Drawing.Color.White;
                    label.BackColor = System.Drawing.Color.Orange;
                    label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(255, 128, 0);
                    label.BackgroundStyle.BorderBottomWidth = 1;
                    label.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(255, 128, 0);
                    label.BackgroundStyle.BorderColorLight = System.Drawing.Color.FromArgb(255, 128, 0);
                    label.BackgroundStyle.BorderGradientAngle = 10;
                    label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(255, 128, 0);
                    label.BackgroundStyle.BorderLeftWidth = 1;
                    label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderRightColor = System.Drawing.Color.FromArgb(255, 128, 0);
                    label.BackgroundStyle.BorderRightWidth = 1;
                    label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderTopColor = System.Drawing.Color.FromArgb(255, 128, 0);
                    label.BackgroundStyle.BorderTopWidth = 1;
                    label.BackgroundStyle.CornerDiameter = 3;
                    label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                }
            }
        }

        /// <summary>
        /// Attached to every numbered label built in this class but does nothing, so numbered
        /// labels show no pressed state; their look changes only through ChangeLabelColor after the
        /// click.
        /// </summary>
        private void label_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void label_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the numbered row as a window around curNo when there are more than ten pages.
        /// With ten or fewer, no branch matches and the row built by the pageSize setter is kept.
        /// Each branch clears the row, then adds controls from right to left, ending with page 1 at
        /// the left edge. It highlights nothing, so ChangeLabelColor must follow.
        /// </summary>
        public void InitButtons(int curNo)
        {
            // Middle of a long list: curNo is above 5 and more than three pages before the end.
            // Example: pageSize 20 and curNo 10 give 1 … 7 8 9 10 11 12 13 … 20.
            if (curNo > 5 && this.pageSize > 10 && curNo<(this.pageSize-3) && this.pageSize>10)
            {
                // ClearButtons disposes every current control in the row, including the clicked
                // label when this runs from label_Click.
                this.ClearButtons();
                DevComponents.DotNetBar.LabelX label = new DevComponents.DotNetBar.LabelX();
                label.Size = new System.Drawing.Size(24, 24);
                label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                label.BackColor = System.Drawing.Color.White;
                label.Cursor = System.Windows.Forms.Cursors.Hand;
                label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderBottomWidth = 1;
                label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderGradientAngle = 10;
                label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderLeftWidth = 1;
                label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderRightWidth = 1;
                label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderTopWidth = 1;
                label.BackgroundStyle.CornerDiameter = 3;
                label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                label.Location = new System.Drawing.Point(746, 7);
                label.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
                // The last page goes in first so it sits at the right edge, with the ellipsis
                // added next to its left.
                label.Name = this.pageSize.ToString();
                label.TabIndex = 27;
                label.Text = this.pageSize.ToString();
                label.TextAlignment = System.Drawing.StringAlignment.Center;
                label.MouseDown += new MouseEventHandler(label_MouseDown);
                label.MouseUp += new MouseEventHandler(label_MouseUp);
                label.Click += new EventHandler(label_Click);
                this.flowLayoutPanel1.Controls.Add(label);
                System.Windows.Forms.Label lblTmp = new Label();
                lblTmp.AutoSize = true;
                lblTmp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblTmp.Name = "lblTmp";
                lblTmp.Size = new System.Drawing.Size(20, 20);
                lblTmp.TabIndex = 0;
                lblTmp.Text = "...";
                this.flowLayoutPanel1.Controls.Add(lblTmp);
                // Seven pages centred on curNo, added highest first. Because curNo is at least 6
                // the window starts at 3 or above, and because curNo is below pageSize minus 3 it
                // ends below pageSize, so no number repeats. Example: curNo 6 gives pages 3 to 9.
                int pageM = curNo - 3;
                int pageN = curNo + 3;
                for (int i = pageN; i >= pageM; i--)
                {
                    label = new DevComponents.DotNetBar.LabelX();
                    label.Size = new System.Drawing.Size(24, 24);
                    label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                    label.BackColor = System.Drawing.Color.White;
                    label.Cursor = System.Windows.Forms.Cursors.Hand;
                    label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderBottomWidth = 1;
                    label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderGradientAngle = 10;
                    label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderLeftWidth = 1;
                    label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderRightWidth = 1;
                    label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderTopWidth = 1;
                    label.BackgroundStyle.CornerDiameter = 3;
                    label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                    label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    label.Location = new System.Drawing.Point(746, 7);
                    label.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
                    label.Name = i.ToString();
                    label.TabIndex = 27;
                    label.Text = i.ToString();
                    label.TextAlignment = System.Drawing.StringAlignment.Center;
                    label.MouseDown += new MouseEventHandler(label_MouseDown);
                    label.MouseUp += new MouseEventHandler(label_MouseUp);
                    label.Click += new EventHandler(label_Click);
                    this.flowLayoutPanel1.Controls.Add(label);
                }
                // Second ellipsis, between the window and page 1.
                lblTmp = new Label();
                lblTmp.AutoSize = true;
                lblTmp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblTmp.Name = "lblTmp";
                lblTmp.Size = new System.Drawing.Size(20, 20);
                lblTmp.TabIndex = 0;
                lblTmp.Text = "...";
                this.flowLayoutPanel1.Controls.Add(lblTmp);
                label = new DevComponents.DotNetBar.LabelX();
                label.Size = new System.Drawing.Size(24, 24);
                label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                label.BackColor = System.Drawing.Color.White;
                label.Cursor = System.Windows.Forms.Cursors.Hand;
                label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderBottomWidth = 1;
                label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderGradientAngle = 10;
                label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderLeftWidth = 1;
                label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderRightWidth = 1;
                label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderTopWidth = 1;
                label.BackgroundStyle.CornerDiameter = 3;
                label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                label.Location = new System.Drawing.Point(746, 7);
                label.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
                // Page 1 is added last, so the right-to-left flow puts it at the left edge.
                label.Name = "1";
                label.TabIndex = 27;
                label.Text = "1";
                label.TextAlignment = System.Drawing.StringAlignment.Center;
                label.MouseDown += new MouseEventHandler(label_MouseDown);
                label.MouseUp += new MouseEventHandler(label_MouseUp);
                label.Click += new EventHandler(label_Click);
                this.flowLayoutPanel1.Controls.Add(label);
            }
            else if (curNo > 5 && this.pageSize > 10 && curNo >= (this.pageSize - 3) && this.pageSize > 10)
            {
                // Near the end: curNo is above 5 and within the last four pages. The row shows the
                // last eight pages plus page 1. Example: pageSize 20 and curNo 18 give 1 … 13 14
                // 15 16 17 18 19 20.
                this.ClearButtons();
                // pageSize minus 7 is at least 4 here, because this branch needs more than ten
                // pages, so page 1 never appears twice. With pageSize 11 and curNo 9 the window
                // runs from 4 to 11.
                int pageM = this.pageSize - 7;
                int pageN = this.pageSize;
                for (int i = pageN; i >= pageM; i--)
                {
                    DevComponents.DotNetBar.LabelX label = new DevComponents.DotNetBar.LabelX();
                    label.Size = new System.Drawing.Size(24, 24);
                    label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                    label.BackColor = System.Drawing.Color.White;
                    label.Cursor = System.Windows.Forms.Cursors.Hand;
                    label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderBottomWidth = 1;
                    label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderGradientAngle = 10;
                    label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderLeftWidth = 1;
                    label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderRightWidth = 1;
                    label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderTopWidth = 1;
                    label.BackgroundStyle.CornerDiameter = 3;
                    label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                    label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    label.Location = new System.Drawing.Point(746, 7);
                    label.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
                    label.Name = i.ToString();
                    label.TabIndex = 27;
                    label.Text = i.ToString();
                    label.TextAlignment = System.Drawing.StringAlignment.Center;
                    label.MouseDown += new MouseEventHandler(label_MouseDown);
                    label.MouseUp += new MouseEventHandler(label_MouseUp);
                    label.Click += new EventHandler(label_Click);
                    this.flowLayoutPanel1.Controls.Add(label);
                }
                // Only one ellipsis here, since the window already reaches the last page.
                System.Windows.Forms.Label lblTmp = new Label();
                lblTmp.AutoSize = true;
                lblTmp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblTmp.Name = "lblTmp";
                lblTmp.Size = new System.Drawing.Size(20, 20);
                lblTmp.TabIndex = 0;
                lblTmp.Text = "...";
                this.flowLayoutPanel1.Controls.Add(lblTmp);
                // Page 1 is added last, at the left edge, with the same style and handlers as the
                // other numbered labels.
                DevComponents.DotNetBar.LabelX label1 = new DevComponents.DotNetBar.LabelX();
                label1.Size = new System.Drawing.Size(24, 24);
                label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                label1.BackColor = System.Drawing.Color.White;
                label1.Cursor = System.Windows.Forms.Cursors.Hand;
                label1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label1.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                label1.BackgroundStyle.BorderBottomWidth = 1;
                label1.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                label1.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                label1.BackgroundStyle.BorderGradientAngle = 10;
                label1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label1.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                label1.BackgroundStyle.BorderLeftWidth = 1;
                label1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label1.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                label1.BackgroundStyle.BorderRightWidth = 1;
                label1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label1.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                label1.BackgroundStyle.BorderTopWidth = 1;
                label1.BackgroundStyle.CornerDiameter = 3;
                label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                label1.Location = new System.Drawing.Point(746, 7);
                label1.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
                label1.Name = "1";
                label1.TabIndex = 27;
                label1.Text = "1";
                label1.TextAlignment = System.Drawing.StringAlignment.Center;
                label1.MouseDown += new MouseEventHandler(label_MouseDown);
                label1.MouseUp += new MouseEventHandler(label_MouseUp);
                label1.Click += new EventHandler(label_Click);
                this.flowLayoutPanel1.Controls.Add(label1);
            }
            else if (curNo <= 5 && this.pageSize > 10)
            {
                // Start of a long list: curNo is 5 or less (0 and negatives included) and there
                // are more than ten pages. It rebuilds the same layout the pageSize setter makes:
                // 1 to 8, an ellipsis, and the last page. Example: pageSize 30 and curNo 4 give 1
                // 2 3 4 5 6 7 8 … 30.
                this.ClearButtons();
                DevComponents.DotNetBar.LabelX label = new DevComponents.DotNetBar.LabelX();
                label.Size = new System.Drawing.Size(24, 24);
                label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                label.BackColor = System.Drawing.Color.White;
                label.Cursor = System.Windows.Forms.Cursors.Hand;
                label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderBottomWidth = 1;
                label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderGradientAngle = 10;
                label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderLeftWidth = 1;
                label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderRightWidth = 1;
                label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                label.BackgroundStyle.BorderTopWidth = 1;
                label.BackgroundStyle.CornerDiameter = 3;
                label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                label.Location = new System.Drawing.Point(746, 7);
                label.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
                label.Name = this.pageSize.ToString();
                label.TabIndex = 27;
                label.Text = this.pageSize.ToString();
                label.TextAlignment = System.Drawing.StringAlignment.Center;
                label.MouseDown += new MouseEventHandler(label_MouseDown);
                label.MouseUp += new MouseEventHandler(label_MouseUp);
                label.Click += new EventHandler(label_Click);
                this.flowLayoutPanel1.Controls.Add(label);
                System.Windows.Forms.Label lblTmp = new Label();
                lblTmp.AutoSize = true;
                lblTmp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                lblTmp.Name = "lblTmp";
                lblTmp.Size = new System.Drawing.Size(20, 20);
                lblTmp.TabIndex = 0;
                lblTmp.Text = "...";
                this.flowLayoutPanel1.Controls.Add(lblTmp);
                // Pages 8 down to 1, so page 1 ends up leftmost; this window stays fixed until
                // curNo passes 5.
                for (int i = 8; i >= 1; i--)
                {
                    label = new DevComponents.DotNetBar.LabelX();
                    label.Size = new System.Drawing.Size(24, 24);
                    label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
                    label.BackColor = System.Drawing.Color.White;
                    label.Cursor = System.Windows.Forms.Cursors.Hand;
                    label.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderBottomColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderBottomWidth = 1;
                    label.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderColorLight = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderGradientAngle = 10;
                    label.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderLeftColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderLeftWidth = 1;
                    label.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderRightWidth = 1;
                    label.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
                    label.BackgroundStyle.BorderTopColor = System.Drawing.SystemColors.ScrollBar;
                    label.BackgroundStyle.BorderTopWidth = 1;
                    label.BackgroundStyle.CornerDiameter = 3;
                    label.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                    label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
                    label.Location = new System.Drawing.Point(746, 7);
                    label.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
                    label.Name = i.ToString();
                    label.TabIndex = 27;
                    label.Text = i.ToString();
                    label.TextAlignment = System.Drawing.StringAlignment.Center;
                    label.MouseDown += new MouseEventHandler(label_MouseDown);
                    label.MouseUp += new MouseEventHandler(label_MouseUp);
                    label.Click += new EventHandler(label_Click);
                    this.flowLayoutPanel1.Controls.Add(label);
                }
            }
        }

        /// <summary>
        /// Removes every control from the numbered row and disposes it, together with the font
        /// created for each ellipsis label.
        /// </summary>
        private void ClearButtons()
        {
            // The controls are copied out before Clear so they can still be reached and disposed
            // once the collection is empty.
            Control[] old = new Control[this.flowLayoutPanel1.Controls.Count];
            this.flowLayoutPanel1.Controls.CopyTo(old, 0);
            this.flowLayoutPanel1.Controls.Clear();
            foreach (Control item in old)
            {
                // Only ellipsis labels are matched, since each was given its own Font when
                // created; another control's Font may come from its parent, and disposing that
                // would affect controls still in use. The font is read before Dispose and freed
                // after it.
                Font font = (item.GetType() == typeof(Label) && item.Name == "lblTmp") ? item.Font : null;
                item.Dispose();
                if (font != null)
                    font.Dispose();
            }
        }

        #region public delegate void PagePreEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Signature shared by the PagePreClick and PageNextClick events.
        /// </summary>
        public delegate void PagePreEventHandler(object sender, EventArgs e);
        #endregion

        #region public delegate void PageNextEventHandler(object sender, EventArgs e);
        public delegate void PageNextEventHandler(object sender, EventArgs e);
        #endregion

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moves back one page. The setter sets the previous button for the new page, and next is
        /// re-enabled because moving back always leaves at least one page after. The lower bound of
        /// 1 comes from the pageNo setter disabling this button at page 1.
        /// </summary>
        private void lblPre_Click(object sender, EventArgs e)
        {
            this.pageNo = this.pageNo - 1;
            this.lblNext.BackColor = Color.White;
            this.lblNext.Enabled = true;
            // Rebuild, highlight, then notify, in the same order as label_Click, so a PagePreClick
            // handler sees the row already showing the new page.
            this.InitButtons(this.pageNo);
            this.ChangeLabelColor(this.pageNo);
            if (PagePreClick != null)
                PagePreClick(this, e);
        }

        /// <summary>
        /// Moves forward one page, greys next at or past the last page, and re-enables previous.
        /// </summary>
        private void lblNext_Click(object sender, EventArgs e)
        {
            this.pageNo = this.pageNo + 1;
            // Needed because the pageNo setter enables next whenever there is more than one page.
            // Example: with pageSize 12 and page 11, the click goes to 12 and this greys next.
            if (this.pageNo >= this.pageSize)
            {
                this.lblNext.BackColor = Color.WhiteSmoke;
                this.lblNext.Enabled = false;
            }
            this.lblPre.Enabled = true;
            this.lblPre.BackColor = Color.White;
            this.InitButtons(this.pageNo);
            this.ChangeLabelColor(this.pageNo);
            // Raised after the row is rebuilt and highlighted; the sender is this control, and a
            // handler reads pageNo for the new page.
            if (PageNextClick != null)
                PageNextClick(this, e);
        }
        /// <summary>
        /// Total item count shown to the left of the page text; setting it changes neither pageSize
        /// nor pageNo.
        /// </summary>
        public int dataCount
        {
            get { return this._dataCount;}
            set { 
                this._dataCount = value;
                lblCount.Text = this._dataCount.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the previous button's Enabled state directly. Unlike the pageNo setter it
        /// leaves the background colour alone, so after setting it the greyed look and the enabled
        /// state can differ.
        /// </summary>
        public bool PreEnabled
        {
            get { return lblPre.Enabled; }
            set { lblPre.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets the next button's Enabled state directly, leaving its background colour
        /// alone just as PreEnabled does.
        /// </summary>
        public bool NextEnabled
        {
            get { return lblNext.Enabled; }
            set { lblNext.Enabled = value; }
        }

        /// <summary>
        /// The page text, such as "1/3".
        /// </summary>
        public string pageInfo
        {
            // Returns whatever lblPageNo shows. A value set here lasts only until the next pageNo
            // assignment, which rewrites the text as page/total.
            get { return lblPageNo.Text; }
            set { lblPageNo.Text = value; }
        }
    }
}

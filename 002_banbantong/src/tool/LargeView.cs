/*
 * A fixed 160×150 tile for one resource: a zoomed picture over the selection line, the name and a
 * row of link buttons. Every click inside is re-raised as one of the tile's own events with the
 * tile itself as sender, so one handler can serve many tiles and tell them apart by sender and its
 * Tag. picUrl either loads a web picture or shows a type icon chosen from the ExtName in Tag, so
 * Tag must be set before picUrl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong.tool
{
    /// <summary>
    /// One resource in the icon view: its picture, its name (click to open) and its buttons.
    /// </summary>
    public class LargeView : UserControl
    {
        /// <summary>
        /// All seven delegates have the EventHandler signature; each backs one event below.
        /// </summary>
        public delegate void OpenClickEventHandler(object sender, EventArgs e);
        public delegate void PicClickEventHandler(object sender, EventArgs e);
        public delegate void DownClickEventHandler(object sender, EventArgs e);
        public delegate void AddMyResClickEventHandler(object sender, EventArgs e);
        public delegate void ShareClassClickEventHandler(object sender, EventArgs e);
        public delegate void ShareXbClickEventHandler(object sender, EventArgs e);
        public delegate void DelMyResClickEventHandler(object sender, EventArgs e);

        private readonly PictureBox picture = new PictureBox();
        private readonly Label lblName = new Label();
        private readonly Panel line = new Panel();
        private readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel();
        private readonly LinkLabel btnDown, btnAdd, btnShareClass, btnShareXb, btnDel;

        public LargeView()
        {
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.Cursor = Cursors.Hand;
            // A single click on the picture only raises PicClick. Opening takes a double click
            // here but a single click on the name.
            picture.Click += (s, e) => { if (PicClick != null) PicClick(this, e); };
            picture.DoubleClick += (s, e) => { if (OpenClick != null) OpenClick(this, e); };
            lblName.AutoSize = false;
            lblName.Dock = DockStyle.Bottom;
            lblName.Height = 20;
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            lblName.Cursor = Cursors.Hand;
            lblName.Click += (s, e) => { if (OpenClick != null) OpenClick(this, e); };
            line.Dock = DockStyle.Bottom;
            line.Height = 3;
            line.BackColor = Color.DodgerBlue;
            line.Visible = false;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 20;
            btnDown = Button("下载", (s, e) => { if (DownClick != null) DownClick(this, e); }, true);
            btnAdd = Button("收藏", (s, e) => { if (AddMyResClick != null) AddMyResClick(this, e); }, true);
            btnShareClass = Button("分享", (s, e) => { if (ShareClassClick != null) ShareClassClick(this, e); }, true);
            btnShareXb = Button("校本", (s, e) => { if (ShareXbClick != null) ShareXbClick(this, e); }, false);
            btnDel = Button("删除", (s, e) => { if (DelMyResClick != null) DelMyResClick(this, e); }, false);
            // Docked controls are laid out from the last added back to the first. The buttons take
            // the bottom 20 pixels, the name the 20 above, and the 3-pixel line the space above
            // that. The picture, added first, fills the rest: about 107 of the 150.
            Controls.Add(picture);
            Controls.Add(line);
            Controls.Add(lblName);
            Controls.Add(panelButtons);
            Size = new Size(160, 150);
        }

        /// <summary>
        /// Adds the link to panelButtons in call order, giving 下载, 收藏, 分享, 校本, 删除. A hidden link
        /// takes no place in the flow, so the visible ones close up.
        /// </summary>
        private LinkLabel Button(string text, EventHandler click, bool visible)
        {
            LinkLabel button = new LinkLabel { Text = text, AutoSize = true, Visible = visible };
            button.Click += click;
            panelButtons.Controls.Add(button);
            return button;
        }

        public string resName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        /// <summary>
        /// The picture's address; a web address is loaded in the background.
        /// </summary>
        public string picUrl
        {
            get { return picture.ImageLocation; }
            set
            {
                // Any value starting with "http", "https" included, is loaded asynchronously. Null
                // or a local path shows the icon for Tag's ExtName instead, or the icon for ""
                // when Tag is not a JObject.
                if (value != null && value.StartsWith("http"))
                {
                    picture.LoadAsync(value);
                }
                else
                {
                    picture.Image = Utils.ImageUtils.GetImageByExt(Tag is Newtonsoft.Json.Linq.JObject ? (string)((Newtonsoft.Json.Linq.JObject)Tag)["ExtName"] : "");
                }
            }
        }

        /// <summary>
        /// Marks the tile as the selected one.
        /// </summary>
        public bool lineVisible
        {
            get { return line.Visible; }
            set { line.Visible = value; }
        }

        /// <summary>
        /// Like the other flags, the getter reads the control's Visible, which is false while the
        /// tile is not shown, even after being set true.
        /// </summary>
        public bool addVisible
        {
            get { return btnAdd.Visible; }
            set { btnAdd.Visible = value; }
        }

        public bool xbVisible
        {
            get { return btnShareXb.Visible; }
            set { btnShareXb.Visible = value; }
        }

        public bool delVisible
        {
            get { return btnDel.Visible; }
            set { btnDel.Visible = value; }
        }

        /// <summary>
        /// Raised by a click on the name or a double click on the picture.
        /// </summary>
        public event OpenClickEventHandler OpenClick;

        public event PicClickEventHandler PicClick;

        public event DownClickEventHandler DownClick;

        public event AddMyResClickEventHandler AddMyResClick;

        public event ShareClassClickEventHandler ShareClassClick;

        public event ShareXbClickEventHandler ShareXbClick;

        public event DelMyResClickEventHandler DelMyResClick;
    }
}

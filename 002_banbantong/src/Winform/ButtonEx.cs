/*
 * A white user control holding a name label that fills the control and a 20-pixel "×" label docked
 * on the right. Clicks on the two labels are re-raised as LabelClick and DelClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong.Winform
{
    /// <summary>
    /// A saved user on the login window: the name (click to pick it) and a delete button.
    /// </summary>
    public class ButtonEx : UserControl
    {
        public delegate void LabelClickEventHandler(object sender, EventArgs e);
        public delegate void DelClickEventHandler(object sender, EventArgs e);

        public event LabelClickEventHandler LabelClick;
        public event DelClickEventHandler DelClick;

        private readonly Label lblName = new Label();
        private readonly Label lblDel = new Label();

        public ButtonEx()
        {
            lblName.Dock = DockStyle.Fill;
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            lblName.Cursor = Cursors.Hand;
            // The control itself is passed as the sender, not the label, so a handler can read
            // userName from it.
            lblName.Click += (s, e) => { if (LabelClick != null) LabelClick(this, e); };
            lblDel.Dock = DockStyle.Right;
            lblDel.Width = 20;
            lblDel.Text = "×";
            lblDel.TextAlign = ContentAlignment.MiddleCenter;
            lblDel.Cursor = Cursors.Hand;
            lblDel.Click += (s, e) => { if (DelClick != null) DelClick(this, e); };
            // lblName is added first, which puts it at the front of the z-order. Docking works
            // from the back, so lblDel takes its 20 pixels on the right first and the name fills
            // the rest.
            Controls.Add(lblName);
            Controls.Add(lblDel);
            BackColor = Color.White;
        }

        /// <summary>
        /// The name is stored only as the label's text.
        /// </summary>
        public string userName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }
    }
}

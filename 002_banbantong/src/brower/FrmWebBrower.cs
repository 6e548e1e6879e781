/*
 * A borderless browser form with a top bar: an address box, 转到 and 关闭. Enter or 转到 navigates, and
 * each completed navigation writes the page's URL back into the bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong.brower
{
    /// <summary>
    /// 网络实验: a web browser window with an address bar.
    /// </summary>
    public class FrmWebBrower : Form
    {
        /// <summary>
        /// Both fields are protected, so subclasses can read the address and drive the browser.
        /// </summary>
        protected readonly TextBox txtAddress = new TextBox();
        protected readonly WebBrowser webBrowser1;

        public FrmWebBrower()
        {
            Panel panelTop = new Panel { Dock = DockStyle.Top, Height = 34 };
            Button btnGo = new Button { Text = "转到", Dock = DockStyle.Right, Width = 70 };
            // This becomes the form's CancelButton below, so pressing Escape clicks it.
            Button btnClose = new Button { Text = "关闭", Dock = DockStyle.Right, Width = 70, DialogResult = DialogResult.Cancel };
            txtAddress.Dock = DockStyle.Fill;
            txtAddress.Font = new Font("微软雅黑", 12F);
            txtAddress.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Go(); };
            btnGo.Click += (s, e) => Go();
            // btnClose is added last, so it is docked first and sits at the far right, with btnGo
            // to its left. The address box fills the remaining width.
            panelTop.Controls.AddRange(new Control[] { txtAddress, btnGo, btnClose });
            webBrowser1 = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
            // Shows the address actually loaded, for example after a redirect.
            webBrowser1.Navigated += (s, e) => txtAddress.Text = webBrowser1.Url.ToString();
            Controls.Add(webBrowser1);
            // The panel is added after the browser, so it is docked first at the top and the
            // browser fills the space below it.
            Controls.Add(panelTop);
            CancelButton = btnClose;
            // With no border and a manual start position, the caller has to set the location and
            // size.
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            // Set from the runtime type, so a subclass such as NewView gets its own name.
            Name = GetType().Name;
            Text = "网络实验";
        }

        /// <summary>
        /// Opens the address typed in the bar.
        /// </summary>
        private void Go()
        {
            string address = txtAddress.Text.Trim();
            if (address != "")
            {
                webBrowser1.Navigate(address.Contains("://") ? address : "http://" + address);
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// A half-transparent layer with a message that covers a control while work runs behind it.
    /// </summary>
    public class OpaqueCommand
    {
        private Label layer = null;
        public bool isShow = false;

        public void ShowOpaqueLayer(Control control, int alpha, bool isShowLoadingImage, string text)
        {
            try
            {
                // The layer is built once, on the first control passed; later calls reuse it there
                // whatever control they pass.
                if (layer == null)
                {
                    layer = new Label();
                    layer.Dock = DockStyle.Fill;
                    layer.TextAlign = ContentAlignment.MiddleCenter;
                    layer.Font = new Font("微软雅黑", 14F);
                    layer.ForeColor = Color.White;
                    control.Controls.Add(layer);
                }
                // Clamped to 0–255, since Color.FromArgb throws outside that range.
                layer.BackColor = Color.FromArgb(Math.Max(0, Math.Min(255, alpha)), Color.Black);
                layer.Text = text;
                layer.Visible = true;
                layer.BringToFront();
                // Painted at once, because the UI thread may stay busy after this.
                layer.Refresh();
            }
            catch
            {
            }
        }

        public void HideOpaqueLayer()
        {
            try
            {
                if (layer != null)
                {
                    // The layer is only hidden and kept for the next show.
                    layer.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

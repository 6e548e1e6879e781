using System.Drawing;
using System.Windows.Forms;

namespace banbantong.tool
{
    /// <summary>
    /// A red badge with a count, such as the resources newly added to my resources.
    /// </summary>
    public class redTip : UserControl
    {
        private string _tipText = "";

        public string tipText
        {
            get { return _tipText; }
            set { _tipText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillEllipse(Brushes.Red, 0, 0, Width - 1, Height - 1);
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString(_tipText, Font, Brushes.White, new RectangleF(0, 0, Width, Height), center);
            }
        }
    }
}

// Stand-in for the DevComponents DotNetBar control suite (commercial, not served by any
// registry): each control is the Windows Forms control that does the same work.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string tooltip = "";

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public RoundRectangleShapeDescriptor Shape { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public bool EnableMarkup { get; set; }
        public Size ImageFixedSize { get; set; }

        private Image hoverImage, normalImage;

        /// <summary>
        /// The image shown while the pointer is over the button.
        /// </summary>
        public Image HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            if (hoverImage != null)
            {
                normalImage = Image;
                Image = hoverImage;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            if (hoverImage != null && Image == hoverImage)
            {
                Image = normalImage;
            }
            base.OnMouseLeave(e);
        }

        public eImagePosition ImagePosition
        {
            // Right is set as TextBeforeImage, which this getter reads back as Left. So Right does
            // not round-trip here, as it does in DotNetBar's ButtonX.
            get { return TextImageRelation == TextImageRelation.ImageAboveText ? eImagePosition.Top : TextImageRelation == TextImageRelation.TextAboveImage ? eImagePosition.Bottom : eImagePosition.Left; }
            set { TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText : value == eImagePosition.Bottom ? TextImageRelation.TextAboveImage : value == eImagePosition.Right ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText; }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; toolTip.SetToolTip(this, value); }
        }
    }

    public class LabelX : Label
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }

        public Color SingleLineColor { get; set; }
        /// <summary>
        /// TextLineAlignment is only held, and setting TextAlignment always puts the text on the
        /// middle row, so the vertical alignment never changes here. DotNetBar's LabelX aligns the
        /// text by both properties.
        /// </summary>
        public StringAlignment TextLineAlignment { get; set; }

        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near; }
            set { TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
    }

    public class PanelEx : Panel
    {
        private readonly ItemStyle style = new ItemStyle();

        /// <summary>
        /// Style's colours, border and background image are only held. This panel draws as a plain
        /// Panel, unlike DotNetBar's PanelEx, which paints from them.
        /// </summary>
        public ItemStyle Style { get { return style; } }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    public class ExpandedChangeEventArgs : System.EventArgs
    {
    }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    /// <summary>
    /// A splitter that folds its ExpandableControl away and back.
    /// </summary>
    public class ExpandableSplitter : Splitter
    {
        private bool expanded = true;

        public Control ExpandableControl { get; set; }

        public event ExpandChangeEventHandler ExpandedChanged;

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value)
                {
                    return;
                }
                expanded = value;
                if (ExpandableControl != null)
                {
                    ExpandableControl.Visible = value;
                }
                if (ExpandedChanged != null)
                {
                    ExpandedChanged(this, new ExpandedChangeEventArgs());
                }
            }
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>
    /// An entry of a combo box; the box shows Text.
    /// </summary>
    public class ComboItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border { get { return border; } }
        /// <summary>
        /// WatermarkText and WatermarkColor are only held, so no watermark is drawn in an empty
        /// box, unlike DotNetBar's TextBoxX.
        /// </summary>
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; }
    }

    public class CheckBoxX : CheckBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        /// <summary>
        /// The suite's combo draws its own items: the item's text on the item's background.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            base.OnDrawItem(e);
        }
    }

    public class ProgressBarX : ProgressBar
    {
    }

    public class SlidePanel : Panel
    {
        public bool UsesBlockingAnimation { get; set; }
    }

    public class Line : Control
    {
        public Line()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }

    /// <summary>
    /// A busy indicator: a ring of dots that turns.
    /// </summary>
    public class CircularProgress : Control
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly Timer timer = new Timer { Interval = 100 };
        private int step;

        public CircularProgress()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
            timer.Tick += (s, e) => { step = (step + 1) % 12; Invalidate(); };
            // The dots turn every 100 ms from construction on. DotNetBar's CircularProgress turns
            // only while IsRunning is set, and this stub has no IsRunning.
            timer.Start();
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public int Value { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Color ProgressColor { get; set; }
        public eCircularProgressType ProgressBarType { get; set; }
        public bool FocusCuesEnabled { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            int size = System.Math.Min(Width, Height) - 8, cx = Width / 2, cy = Height / 2;
            using (SolidBrush brush = new SolidBrush(ProgressColor.IsEmpty ? Color.Gray : ProgressColor))
            {
                for (int i = 0; i < 12; i++)
                {
                    double angle = (i + step) * System.Math.PI / 6;
                    int r = i == 0 ? 4 : 2;
                    e.Graphics.FillEllipse(brush, cx + (float)(System.Math.Cos(angle) * size / 2) - r, cy + (float)(System.Math.Sin(angle) * size / 2) - r, 2 * r, 2 * r);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class MaskedTextBoxAdv : MaskedTextBox
    {
    }
}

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

        public eImagePosition ImagePosition
        {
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
    }

    public class PanelEx : Panel
    {
    }

    public class ExpandedChangeEventArgs : System.EventArgs
    {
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
    }

    public class CheckBoxX : CheckBox
    {
    }

    public class ComboBoxEx : ComboBox
    {
    }

    public class ProgressBarX : ProgressBar
    {
    }

    public class SlidePanel : Panel
    {
    }

    public class Line : Control
    {
    }

    public class CircularProgress : Control
    {
    }

    public class MaskedTextBoxAdv : MaskedTextBox
    {
    }
}

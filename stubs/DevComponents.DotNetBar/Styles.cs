// Stand-in for the DevComponents DotNetBar control suite (commercial, not served by any
// registry): the style types and enums that the forms' designers set. They hold the values;
// the controls map the ones that have a Windows Forms counterpart.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { Flat, BlueOrb, OrangeWithBackground }
    public enum eDotNetBarStyle { Metro, Office, Office2003, Office2010, OfficeXP, StyleManager, StyleManagerControlled }
    public enum eHotTrackingStyle { Color, Image }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eCornerType { Square, Rounded }
    public enum eStyleBorderType { None, Solid }
    public enum eCircularProgressType { Dot, Line }
    public enum eSuperTabStyle { OfficeMobile, OfficeMobile2014 }
    public enum eTabStripStyle { Office, Office2007Document }
    public enum eTabStripAlignment { Top, Right }
    public enum eTabLayoutType { FixedWithNavigationBox }
    public enum eTabCloseButtonPosition { Right }
    public enum eStyle { Metro }
    public enum ImageAlignment { MiddleLeft }
    public enum eBorderType { None, SingleLine }
    public enum eColorSchemePart { None, PanelBackground, PanelBorder, PanelText }

    /// <summary>
    /// A colour given directly or as a part of the colour scheme.
    /// </summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>
    /// The look of a PanelEx (Style).
    /// </summary>
    public class ItemStyle
    {
        public ItemStyle()
        {
            BackColor1 = new ColorEx();
            BorderColor = new ColorEx();
            ForeColor = new ColorEx();
        }

        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; private set; }
        public ColorEx BorderColor { get; private set; }
        public ColorEx ForeColor { get; private set; }
        public Image BackgroundImage { get; set; }
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    public class RoundRectangleShapeDescriptor
    {
        public RoundRectangleShapeDescriptor() { }
        public RoundRectangleShapeDescriptor(int cornerSize) { }
    }

    /// <summary>
    /// Border and background settings of a control (BackgroundStyle).
    /// </summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public Color BorderTopColor { get; set; }
        public Color BorderRightColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public Color BorderLeftColor { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColorLight { get; set; }
        public int BorderGradientAngle { get; set; }
        public int BackgroundImageAlpha { get; set; }
    }
}

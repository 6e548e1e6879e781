// Stand-in for the DevComponents DotNetBar control suite (commercial, not served by any
// registry): the style types and enums that the forms' designers set. They hold the values;
// the controls map the ones that have a Windows Forms counterpart.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { Flat, BlueOrb, OrangeWithBackground }
    public enum eDotNetBarStyle { Metro, Office, OfficeXP, StyleManager, StyleManagerControlled }
    public enum eHotTrackingStyle { Color, Image }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eCornerType { Square, Rounded }
    public enum eStyleBorderType { None, Solid }
    public enum eCircularProgressType { Dot, Line }
    public enum eSuperTabStyle { OfficeMobile }
    public enum eTabStripStyle { Office }
    public enum eTabStripAlignment { Top, Right }
    public enum eTabLayoutType { FixedWithNavigationBox }
    public enum eTabCloseButtonPosition { Right }
    public enum eStyle { Metro }
    public enum ImageAlignment { MiddleLeft }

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

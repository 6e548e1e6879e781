// Stand-in for the DevComponents DotNetBar control suite (commercial, not served by any
// registry): the docking toolbar manager, its dock sites and bars, and the style manager.
// The forms that set them up show no docked toolbars, so these only hold what is set.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eShortcut { Ins, Del, F1, CtrlA, CtrlC, CtrlV, CtrlX, CtrlY, CtrlZ }
    public enum eDockSide { Top }
    public enum eGrabHandleStyle { ResizeHandle }

    public class DocumentDockContainer
    {
    }

    public class DockSite : Control
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }
    }

    public class Bar : Control, ISupportInitialize
    {
        public Bar()
        {
            Items = new List<BaseItem>();
        }

        public List<BaseItem> Items { get; private set; }
        public eDockSide DockSide { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class DotNetBarManager : Component
    {
        public DotNetBarManager(IContainer container)
        {
            container.Add(this);
            AutoDispatchShortcuts = new List<eShortcut>();
        }

        public List<eShortcut> AutoDispatchShortcuts { get; private set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public Form ParentForm { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        /// <summary>
        /// Both colours are dropped. DotNetBar keeps them as the canvas colour and the base colour
        /// from which it builds the Metro colour scheme, so nothing here recolours the forms.
        /// </summary>
        public MetroColorGeneratorParameters(System.Drawing.Color canvasColor, System.Drawing.Color baseColor)
        {
        }
    }
}

// Stand-in for the DevComponents DotNetBar control suite (commercial, not served by any
// registry): tab controls. A strip of tab buttons (each with a close button when asked) over
// the attached control of the selected tab.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        private readonly Collection<BaseItem> subItems = new Collection<BaseItem>();

        public string Name { get; set; }
        public virtual string Text { get; set; }
        /// <summary>
        /// Visible starts false and nothing here reads it, so a tab's header shows either way. In
        /// DotNetBar a BaseItem starts visible, and hiding it takes it out of view.
        /// </summary>
        public bool Visible { get; set; }
        public bool GlobalItem { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// Each read wraps the same list in a new SubItemsCollection that offers only AddRange. It
        /// has no count, indexer or removal, as DotNetBar's collection does.
        /// </summary>
        public SubItemsCollection SubItems { get { return new SubItemsCollection(subItems); } }

        public class SubItemsCollection
        {
            private readonly Collection<BaseItem> items;

            internal SubItemsCollection(Collection<BaseItem> items)
            {
                this.items = items;
            }

            public void AddRange(BaseItem[] range)
            {
                foreach (BaseItem item in range)
                {
                    items.Add(item);
                }
            }
        }
    }

    public class ButtonItem : BaseItem
    {
    }

    public class TabItem : BaseItem
    {
        internal readonly Button header = new Button();
        internal readonly Button closer = new Button();
        internal TabControl owner;
        private readonly ToolTip toolTip = new ToolTip();

        public TabItem()
        {
            header.AutoSize = true;
            header.FlatStyle = FlatStyle.Flat;
            header.Click += (s, e) => PerformClick();
            closer.Text = "×";
            closer.Size = new Size(22, 22);
            closer.FlatStyle = FlatStyle.Flat;
            closer.Click += (s, e) => owner.OnTabItemClose(new TabStripActionEventArgs(this));
        }

        private Control attachedControl;

        /// <summary>
        /// The control shown while this tab is selected.
        /// </summary>
        public Control AttachedControl
        {
            get { return attachedControl; }
            set
            {
                attachedControl = value;
                if (owner != null)
                {
                    owner.Place(this);
                }
            }
        }

        public ImageAlignment ImageAlignment { get; set; }
        public Font SelectedTabFont { get; set; }

        public override string Text
        {
            get { return header.Text; }
            set { header.Text = value; }
        }

        public string Tooltip
        {
            get { return toolTip.GetToolTip(header); }
            set { toolTip.SetToolTip(header, value); }
        }

        /// <summary>
        /// Selects this tab, as a click on its button does.
        /// </summary>
        public void PerformClick()
        {
            if (owner != null)
            {
                owner.SelectedTab = this;
            }
        }
    }

    public class TabControlPanel : Panel
    {
        public TabItem TabItem { get; set; }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
    }

    public class TabStripActionEventArgs : EventArgs
    {
        public TabStripActionEventArgs(TabItem tabItem)
        {
            TabItem = tabItem;
        }

        /// <summary>
        /// The tab the action is for.
        /// </summary>
        public TabItem TabItem { get; private set; }
    }

    public class TabStrip
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
        public delegate void UserActionEventHandler(object sender, TabStripActionEventArgs e);
    }

    public class ColorScheme
    {
        public Color TabItemSelectedBackground { get; set; }
        public Color TabItemSelectedBackground2 { get; set; }
        public Color TabItemSelectedText { get; set; }
    }

    public class TabControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel();
        private readonly Panel body = new Panel();
        private TabItem selectedTab;
        private eTabStripAlignment tabAlignment;

        public TabControl()
        {
            Tabs = new TabItemCollection(this);
            ColorScheme = new ColorScheme();
            strip.Dock = DockStyle.Top;
            strip.AutoSize = true;
            strip.WrapContents = false;
            body.Dock = DockStyle.Fill;
            Controls.Add(body);
            Controls.Add(strip);
        }

        public TabItemCollection Tabs { get; private set; }
        public ColorScheme ColorScheme { get; private set; }
        /// <summary>
        /// CanReorderTabs, FixedTabSize, Style and TabLayoutType only hold their values. Tabs
        /// cannot be dragged into a new order, and headers size to their text, unlike DotNetBar.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        /// <summary>
        /// This is read only as each tab is attached, so it must be set before tabs are added.
        /// Setting it later gives existing tabs no close button, whereas DotNetBar shows them at
        /// once.
        /// </summary>
        public bool CloseButtonOnTabsVisible { get; set; }
        public eTabCloseButtonPosition CloseButtonPosition { get; set; }
        public Size FixedTabSize { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public eTabStripAlignment TabAlignment
        {
            get { return tabAlignment; }
            set
            {
                tabAlignment = value;
                strip.Dock = value == eTabStripAlignment.Right ? DockStyle.Right : DockStyle.Top;
                strip.FlowDirection = value == eTabStripAlignment.Right ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            }
        }

        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;
        public event TabStrip.UserActionEventHandler TabItemClose;
        public event EventHandler TabItemOpen;

        public TabItem SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == selectedTab)
                {
                    return;
                }
                selectedTab = value;
                foreach (TabItem tab in Tabs)
                {
                    bool selected = tab == value;
                    tab.header.Font = selected && SelectedTabFont != null ? SelectedTabFont : Font;
                    // The selected header takes the system highlight colour. ColorScheme's
                    // TabItemSelected colours are held but not used, unlike DotNetBar, which
                    // paints the selected tab from them.
                    tab.header.BackColor = selected ? SystemColors.Highlight : SystemColors.Control;
                    if (tab.AttachedControl != null)
                    {
                        tab.AttachedControl.Visible = selected;
                    }
                }
                OnSelectedTabChanged();
            }
        }

        public int SelectedTabIndex
        {
            get { return Tabs.IndexOf(selectedTab); }
            set { SelectedTab = value >= 0 && value < Tabs.Count ? Tabs[value] : null; }
        }

        protected virtual void OnSelectedTabChanged()
        {
            if (SelectedTabChanged != null)
            {
                SelectedTabChanged(this, new TabStripTabChangedEventArgs());
            }
        }

        internal void OnTabItemClose(TabStripActionEventArgs e)
        {
            if (TabItemClose != null)
            {
                TabItemClose(this, e);
            }
        }

        internal void Attach(TabItem tab)
        {
            tab.owner = this;
            strip.Controls.Add(tab.header);
            if (CloseButtonOnTabsVisible)
            {
                strip.Controls.Add(tab.closer);
            }
            Place(tab);
            if (selectedTab == null)
            {
                SelectedTab = tab;
            }
            if (TabItemOpen != null)
            {
                TabItemOpen(this, EventArgs.Empty);
            }
        }

        internal void Place(TabItem tab)
        {
            if (tab.AttachedControl == null)
            {
                return;
            }
            Form form = tab.AttachedControl as Form;
            if (form != null)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
            }
            tab.AttachedControl.Dock = DockStyle.Fill;
            tab.AttachedControl.Visible = tab == selectedTab;
            body.Controls.Add(tab.AttachedControl);
        }

        internal void Detach(TabItem tab)
        {
            strip.Controls.Remove(tab.header);
            strip.Controls.Remove(tab.closer);
            if (tab.AttachedControl != null)
            {
                body.Controls.Remove(tab.AttachedControl);
            }
            if (tab == selectedTab)
            {
                selectedTab = null;
                SelectedTab = Tabs.Count > 0 ? Tabs[0] : null;
            }
        }

        /// <summary>
        /// The pages' area takes the control's size at once, also while a designer holds the
        /// layout: a page placed in it then keeps the size its children were anchored in.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            body.Size = ClientSize;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public class TabItemCollection : Collection<TabItem>
        {
            private readonly TabControl owner;

            internal TabItemCollection(TabControl owner)
            {
                this.owner = owner;
            }

            public void AddRange(BaseItem[] items)
            {
                foreach (BaseItem item in items)
                {
                    Add((TabItem)item);
                }
            }

            protected override void InsertItem(int index, TabItem item)
            {
                base.InsertItem(index, item);
                owner.Attach(item);
            }

            protected override void RemoveItem(int index)
            {
                TabItem item = this[index];
                base.RemoveItem(index);
                owner.Detach(item);
            }
        }
    }

    public class SuperTabItem : TabItem
    {
        /// <summary>
        /// TabFont and TabColor are only held. Headers take their font and colours from the control
        /// instead of from these per-tab settings, as DotNetBar's SuperTabItem would.
        /// </summary>
        public Font TabFont { get; set; }
        public Rendering.SuperTabItemColorTable TabColor { get; set; }
    }

    public class SuperTabControlPanel : TabControlPanel
    {
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs
    {
    }

    public class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    public class SuperTabControl : TabControl
    {
        public SuperTabControl()
        {
            ControlBox = new SuperTabControlBox();
        }

        public SuperTabControlBox ControlBox { get; private set; }
        public bool ReorderTabsEnabled { get; set; }
        public Font TabFont { get; set; }
        public eSuperTabStyle TabStyle { get; set; }

        public new event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;

        protected override void OnSelectedTabChanged()
        {
            if (SelectedTabChanged != null)
            {
                SelectedTabChanged(this, new SuperTabStripSelectedTabChangedEventArgs());
            }
        }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public class SuperTabLinearGradientColorTable
    {
        public bool AdaptiveGradient { get; set; }
        public Color[] Colors { get; set; }
    }

    public class SuperTabItemStateColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }
    }

    public class SuperTabColorStates
    {
        public SuperTabItemStateColorTable MouseOver { get; set; }
        public SuperTabItemStateColorTable Selected { get; set; }
        public SuperTabItemStateColorTable SelectedMouseOver { get; set; }
    }

    public class SuperTabItemColorTable
    {
        public SuperTabColorStates Default { get; set; }
    }
}

// Stand-in for DevComponents DotNetBar, a commercial control library that no registry here serves:
// a Bar shows its DockContainerItems as the tabs of a TabControl.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// An element of a Bar.
    /// </summary>
    public class BaseItem
    {
        internal Bar ContainerBar;
    }

    /// <summary>
    /// A tab of a Bar: Text is its title and Control its page.
    /// </summary>
    public class DockContainerItem : BaseItem
    {
        private bool visible = true;

        public string Name { get; set; }
        public string Text { get; set; }
        public Control Control { get; set; }

        /// <summary>
        /// Shows or hides the item's tab.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (ContainerBar != null)
                {
                    ContainerBar.RecalcLayout();
                }
            }
        }
    }

    /// <summary>
    /// The items of a Bar, in the order added.
    /// </summary>
    public class BarItems : Collection<BaseItem>
    {
        private readonly Bar bar;

        internal BarItems(Bar bar)
        {
            this.bar = bar;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            item.ContainerBar = bar;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Shows each visible DockContainerItem of Items as a tab, in order. An item added later shows
    /// once RecalcLayout runs or the bar is shown.
    /// </summary>
    public class Bar : Control, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl();
        private int selectedDockTab;

        public Bar()
        {
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            Items = new BarItems(this);
        }

        public BarItems Items { get; private set; }
        public bool AlwaysDisplayDockTab { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public bool CanCustomize { get; set; }
        public bool CanDockBottom { get; set; }
        public bool CanDockDocument { get; set; }
        public bool CanDockLeft { get; set; }
        public bool CanDockRight { get; set; }
        public bool CanDockTop { get; set; }
        public bool CanHide { get; set; }
        public bool CanUndock { get; set; }
        public bool CloseSingleTab { get; set; }
        public eTabStripAlignment DockTabAlignment { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eLayoutType LayoutType { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool TabNavigation { get; set; }

        /// <summary>
        /// Document in the site that fills the form, else the side its site is docked to.
        /// </summary>
        public eDockSide DockSide
        {
            get
            {
                switch (Parent.Dock)
                {
                    case DockStyle.Left: return eDockSide.Left;
                    case DockStyle.Right: return eDockSide.Right;
                    case DockStyle.Top: return eDockSide.Top;
                    case DockStyle.Bottom: return eDockSide.Bottom;
                    default: return eDockSide.Document;
                }
            }
        }

        public int SelectedDockTab
        {
            get { return tabs.SelectedIndex; }
            set
            {
                selectedDockTab = value;
                if (value < tabs.TabCount)
                {
                    tabs.SelectedIndex = value;
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RecalcLayout();
            SelectedDockTab = selectedDockTab;
        }

        /// <summary>
        /// Makes the tabs match the visible items: a page each, titled with its Text, holding its Control.
        /// </summary>
        public void RecalcLayout()
        {
            int index = 0;
            foreach (DockContainerItem item in Items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                if (index == tabs.TabCount || tabs.TabPages[index].Tag != item)
                {
                    tabs.TabPages.Insert(index, new TabPage { Tag = item });
                }
                TabPage page = tabs.TabPages[index++];
                page.Text = item.Text;
                if (item.Control != null && item.Control.Parent != page)
                {
                    item.Control.Dock = DockStyle.Fill;
                    page.Controls.Add(item.Control);
                }
            }
            while (tabs.TabCount > index)
            {
                tabs.TabPages.RemoveAt(index);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                RecalcLayout();
            }
        }
    }
}

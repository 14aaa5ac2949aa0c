// Stand-in for DevComponents DotNetBar (items and the tab control), written from this project's callers.
// SuperTabControl: a strip of tab captions over the SuperTabControlPanel of the selected SuperTabItem.
// Its Tabs end with the ControlBox item (callers insert new tabs at Tabs.Count - 1); clicking the
// close mark at the strip's right end closes the selected tab.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem
    {
        public string Name { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
    }

    public class SubItemsCollection : Collection<BaseItem>
    {
        internal event EventHandler Changed;

        public void AddRange(BaseItem[] items) { foreach (BaseItem i in items) Add(i); }
        protected override void InsertItem(int index, BaseItem item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class ControlContainerItem : BaseItem
    {
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
    }

    public class MenuBoxItem : BaseItem
    {
        public ePersonalizedMenus PersonalizedMenus { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public ePopupSide PopupSide { get; set; }
        public ePopupType PopupType { get; set; }
    }

    /// <summary>The tab strip's box holding the menu and close boxes.</summary>
    public class ControlBoxItem : BaseItem
    {
        public ControlBoxItem()
        {
            MenuBox = new MenuBoxItem();
            CloseBox = new BaseItem();
            SubItems = new SubItemsCollection();
        }
        public MenuBoxItem MenuBox { get; private set; }
        public BaseItem CloseBox { get; private set; }
        public SubItemsCollection SubItems { get; private set; }
    }

    public class SuperTabItem : BaseItem
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public Control AttachedControl { get; set; }
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabControlPanel() { Dock = DockStyle.Fill; }
        public SuperTabItem TabItem { get; set; }
    }

    public class SuperTabControl : Control, ISupportInitialize
    {
        private readonly TabStrip strip;
        private SuperTabItem selectedTab;
        private Font tabFont, selectedTabFont;

        public SuperTabControl()
        {
            ControlBox = new ControlBoxItem();
            Tabs = new SubItemsCollection();
            Tabs.Add(ControlBox);
            strip = new TabStrip(this) { Dock = DockStyle.Top, Height = 24 };
            Tabs.Changed += (s, e) => strip.Invalidate();
            Controls.Add(strip);
        }
        public ControlBoxItem ControlBox { get; private set; }
        public SubItemsCollection Tabs { get; private set; }
        public eTabCloseButtonPosition CloseButtonPosition { get; set; }
        /// <summary>
        /// This is only stored, so tabs can't be dragged to reorder them here. TabAlignment,
        /// TabLayoutType, TabStyle and CloseButtonPosition are also only stored: the strip is
        /// always drawn at the top in one fixed look, unlike DotNetBar, which lays the strip out
        /// and draws it by these settings.
        /// </summary>
        public bool ReorderTabsEnabled { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public eSuperTabLayoutType TabLayoutType { get; set; }
        public eSuperTabStyle TabStyle { get; set; }
        public eItemAlignment TextAlignment { get; set; }
        public Font TabFont { get { return tabFont ?? Font; } set { tabFont = value; strip.Invalidate(); } }
        public Font SelectedTabFont { get { return selectedTabFont ?? TabFont; } set { selectedTabFont = value; strip.Invalidate(); } }

        public SuperTabItem SelectedTab
        {
            get { return selectedTab; }
            // This setter raises no SelectedTabChanging or SelectedTabChanged event, so nothing
            // can cancel or react to a change of selection, unlike DotNetBar's SuperTabControl,
            // which raises both events.
            set
            {
                selectedTab = value;
                foreach (BaseItem item in Tabs)
                {
                    SuperTabItem tab = item as SuperTabItem;
                    if (tab == null || tab.AttachedControl == null) continue;
                    tab.AttachedControl.Visible = tab == value;
                    if (tab == value) tab.AttachedControl.BringToFront();
                }
                strip.Invalidate();
            }
        }

        public int SelectedTabIndex
        {
            get { return selectedTab == null ? -1 : Tabs.IndexOf(selectedTab); }
            set { SelectedTab = value >= 0 && value < Tabs.Count ? Tabs[value] as SuperTabItem : null; }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// This raises no TabItemClose event before removing the tab, so a caller can neither
        /// cancel nor observe the close, unlike DotNetBar's SuperTabControl, which raises that
        /// event with a Cancel option.
        /// </summary>
        private void CloseSelected()
        {
            SuperTabItem tab = selectedTab;
            if (tab == null) return;
            int index = Tabs.IndexOf(tab);
            Tabs.Remove(tab);
            if (tab.AttachedControl != null)
            {
                Controls.Remove(tab.AttachedControl);
                tab.AttachedControl.Dispose();
            }
            SuperTabItem next = null;
            for (int i = Math.Min(index, Tabs.Count - 1); i >= 0 && next == null; i--) next = Tabs[i] as SuperTabItem;
            SelectedTab = next;
        }

        private class TabStrip : Control
        {
            private readonly SuperTabControl owner;
            private readonly List<KeyValuePair<Rectangle, SuperTabItem>> hits = new List<KeyValuePair<Rectangle, SuperTabItem>>();
            private Rectangle closeMark;

            public TabStrip(SuperTabControl owner) { this.owner = owner; DoubleBuffered = true; ResizeRedraw = true; }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;
                hits.Clear();
                int x = 2;
                foreach (BaseItem item in owner.Tabs)
                {
                    SuperTabItem tab = item as SuperTabItem;
                    if (tab == null) continue;
                    bool selected = tab == owner.selectedTab;
                    Font font = selected ? owner.SelectedTabFont : owner.TabFont;
                    string text = tab.Text ?? "";
                    Rectangle r = new Rectangle(x, 2, TextRenderer.MeasureText(text, font).Width + 16, Height - 2);
                    g.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, r);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(g, text, font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    hits.Add(new KeyValuePair<Rectangle, SuperTabItem>(r, tab));
                    x = r.Right;
                }
                g.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
                closeMark = new Rectangle(Width - Height, 0, Height, Height);
                if (owner.selectedTab != null)
                    TextRenderer.DrawText(g, "×", Font, closeMark, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                if (closeMark.Contains(e.Location)) { owner.CloseSelected(); return; }
                foreach (KeyValuePair<Rectangle, SuperTabItem> hit in hits)
                    if (hit.Key.Contains(e.Location)) owner.SelectedTab = hit.Value;
            }
        }
    }
}

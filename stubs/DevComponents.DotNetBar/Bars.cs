// Stands in for the DotNetBar control library (bars, docking, ribbon and tabs).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevComponents.DotNetBar
{
    // A control that shows its items on a tool strip.
    public class ItemControl : ScrollableControl, ISupportInitialize
    {
        internal readonly ToolStrip Strip = new ItemStrip { Dock = DockStyle.Fill, AutoSize = false, LayoutStyle = ToolStripLayoutStyle.Flow };
        internal readonly ItemContainer Root;

        public ItemControl()
        {
            Root = new ItemContainer(Strip.Items, this);
            Controls.Add(Strip);
        }

        public SubItemsCollection Items => Root.SubItems;
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// Style, AntiAlias and ThemeAware are only stored: the items are drawn by the Windows
        /// Forms tool strip, not in the DotNetBar style chosen.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public bool AntiAlias { get; set; }
        public bool ThemeAware { get; set; }
        public int ItemSpacing { get; set; }
        public bool Stretch { get; set; }
        public string LicenseKey { get; set; }

        public eOrientation LayoutOrientation
        {
            get => Strip.LayoutStyle == ToolStripLayoutStyle.VerticalStackWithOverflow ? eOrientation.Vertical : eOrientation.Horizontal;
            set => Strip.LayoutStyle = value == eOrientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.Flow;
        }

        internal virtual bool Adopt(BaseItem item, bool add) => false;

        public BaseItem GetItem(string name) => Root.AllItems().FirstOrDefault(i => i.Name == name);

        public void RecalcLayout() { PerformLayout(); Strip.PerformLayout(); }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class ItemPanel : ItemControl
    {
        public ItemPanel() => Strip.ItemClicked += (s, e) =>
        {
            SelectedItems.Clear();
            if (e.ClickedItem.Tag is BaseItem item) SelectedItems.Add(item);
        };

        public List<BaseItem> SelectedItems { get; } = new List<BaseItem>();
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool EnableDragDrop { get; set; }
    }

    public class Bar : ItemControl
    {
        public Bar()
        {
            // The dock tabs always stand at the bottom of the bar: DockTabAlignment is only
            // stored, while DotNetBar puts them on the side it names.
            DockTabControl = new TabStrip { Dock = DockStyle.Bottom, Visible = false };
            // Raised when a tab becomes the selected one; the last tab gone leaves none and raises nothing.
            DockTabControl.SelectedTabChanged += (s, e) => { if (e.NewTab != null) DockTabChange?.Invoke(this, new DockTabChangeEventArgs(e.OldTab as DockContainerItem, e.NewTab as DockContainerItem)); };
            Controls.Add(DockTabControl);
            Strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        // A tool bar given no size of its own is as tall as a tool strip, as DotNetBar sizes a bar to its items.
        protected override Size DefaultSize => new Size(100, 25);

        public TabStrip DockTabControl { get; }
        public eBarType BarType { get; set; }
        public eLayoutType LayoutType { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eOrientation DockOrientation { get; set; }
        public eTabStripAlignment DockTabAlignment { get; set; }
        public bool Docked => Parent is DockSite;
        // The bar's own visibility, whatever its site's or form's.
        internal bool Shown { get; private set; } = true;
        /// <summary>
        /// AutoHide and the Can settings below are only stored: bars here never auto-hide, float,
        /// undock, get dragged to another side or have their tabs reordered, all of which DotNetBar
        /// offers the user.
        /// </summary>
        public bool AutoHide { get; set; }
        public bool AutoHideVisible { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public bool AutoCreateCaptionMenu { get; set; }
        public bool AcceptDropItems { get; set; }
        public bool AlwaysDisplayDockTab { get; set; }
        public bool CanAutoHide { get; set; }
        public bool CanCustomize { get; set; }
        public bool CanDockBottom { get; set; }
        public bool CanDockLeft { get; set; }
        public bool CanDockRight { get; set; }
        public bool CanDockTop { get; set; }
        public bool CanDockTab { get; set; }
        public bool CanHide { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CanUndock { get; set; } = true;
        public bool CloseSingleTab { get; set; }
        public bool TabNavigation { get; set; }
        public int VisibleItemCount => Items.Count(i => i.Visible);
        public int SelectedDockTab { get => DockTabControl.SelectedTabIndex; set => DockTabControl.SelectedTabIndex = value; }
        public DockContainerItem SelectedDockContainerItem { get => DockTabControl.SelectedTab as DockContainerItem; set { DockTabControl.SelectedTab = value; InSight(); } }
        public event DockTabClosingEventHandler DockTabClosing, DockTabClosed;
        public event DotNetBarManager.DockTabChangeEventHandler DockTabChange;

        // A bar whose window is made before its site's (the main form reads its bars' screen places at its load) is
        // parked by Mono, which moves it into the site only if the bar shows when the site does: a bar shown into a
        // site already showing stood nowhere to be seen. It is moved in by adding it to its site again.
        bool parked;

        protected override void OnHandleCreated(EventArgs e)
        {
            parked = Parent == null || !Parent.IsHandleCreated;
            base.OnHandleCreated(e);
        }

        protected override void SetVisibleCore(bool value)
        {
            Shown = value;
            base.SetVisibleCore(value);
            if (value && parked && Parent is DockSite site && site.IsHandleCreated)
            {
                parked = false;
                int index = site.Controls.GetChildIndex(this);
                site.Controls.Remove(this);
                site.Controls.Add(this);
                site.Controls.SetChildIndex(this, index);
            }
            (Parent as DockSite)?.Fit();
            if (value) InSight();
        }

        // DotNetBar shows each bar docked in a site; here the site's bars stand side by side, as wide as their places were
        // read at the load, so a bar shown or selected beside another can stand past its site's edge: it is laid out first.
        internal void InSight()
        {
            if (!(Parent is DockSite site) || !Shown) return;
            site.PerformLayout();
            if (!Seen) site.Controls.SetChildIndex(this, site.Controls.Count - 1);
        }

        internal bool Seen => !(Parent is DockSite site) || site.ClientRectangle.Contains(Bounds);

        public void CloseDockTab(DockContainerItem item)
        {
            var e = new DockTabClosingEventArgs { DockContainerItem = item };
            DockTabClosing?.Invoke(this, e);
            if (e.Cancel) return;
            item.Visible = false;
            DockTabClosed?.Invoke(this, e);
        }

        internal override bool Adopt(BaseItem item, bool add)
        {
            if (!(item is DockContainerItem dock)) return false;
            if (add) DockTabControl.Tabs.Add(dock);
            else DockTabControl.Tabs.Remove(dock);
            // A dock item's panel stands in its bar, as DotNetBar places it (the designer adds its own; a screen
            // opened at run time relies on this).
            if (add && dock.Control != null && dock.Control.Parent != this)
            {
                Controls.Add(dock.Control);
                dock.Control.BringToFront();
            }
            else if (!add && dock.Control != null && dock.Control.Parent == this)
            {
                Controls.Remove(dock.Control);
            }
            Strip.Visible = false;
            DockTabControl.Visible = true;
            return true;
        }
    }

    public class ContextMenuBar : ItemControl
    {
        readonly Dictionary<Control, BaseItem> menus = new Dictionary<Control, BaseItem>();

        public ContextMenuBar() => Visible = false;

        public eDockSide DockSide { get; set; }

        public void SetContextMenuEx(Control control, BaseItem item)
        {
            if (!menus.ContainsKey(control)) control.MouseUp += ShowMenu;
            menus[control] = item;
        }

        void ShowMenu(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && menus.TryGetValue((Control)sender, out var item) && item is PopupItem popup)
                popup.Popup(((Control)sender).PointToScreen(e.Location));
        }
    }

    public class ExplorerBar : ItemControl
    {
        public ExplorerBar() => LayoutOrientation = eOrientation.Vertical;

        public SubItemsCollection Groups => Items;
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public eExplorerBarStockStyle StockStyle { get; set; }
        public ImageList Images { get; set; }
        public ImageList GroupImages { get; set; }
    }

    public class SideBar : ItemControl
    {
        public SubItemsCollection Panels => Items;
    }

    public class SideBarPanelItem : BaseItem { }

    public class RibbonBar : ItemControl
    {
        public string DialogLauncherKeyTip { get; set; }

        // The narrowest width at which the items, wrapped into rows, fit the given height (one row where none does).
        internal int FitWidth(int height)
        {
            var widths = Strip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.GetPreferredSize(Size.Empty).Width + i.Margin.Horizontal).ToList();
            int low = widths.DefaultIfEmpty(0).Max(), high = Math.Max(low, widths.Sum());
            while (low < high)
            {
                int middle = (low + high) / 2;
                if (Strip.GetPreferredSize(new Size(middle, 0)).Height <= height) high = middle;
                else low = middle + 1;
            }
            return low + Strip.Padding.Horizontal + Padding.Horizontal;
        }

        // The stand-in draws no dialog launcher button, so these are never raised.
        public event MouseEventHandler DialogLauncherMouseDown;
        public event EventHandler DialogLauncherMouseEnter;
        public event EventHandler DialogLauncherMouseLeave;
    }

    public class RibbonPanel : PanelEx
    {
        public new ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public new ElementStyle StyleMouseDown { get; } = new ElementStyle();

        public RibbonPanel() => AutoScroll = true;

        // The panel shows its ribbon bars side by side, in the order the code placed them from the left, each as
        // wide as its items need at the panel's height. Bars wider together than the panel scroll sideways: while
        // they do, the ribbon is taller by the scroll bar, which stands below the bars.
        protected override void OnLayout(LayoutEventArgs e)
        {
            var bars = Controls.OfType<RibbonBar>().Select((bar, index) => (bar, index)).OrderBy(b => b.bar.Left).ThenBy(b => b.index).Select(b => b.bar).Where(b => b.Visible).ToList();
            var ribbon = Parent as RibbonControl;
            int left = DisplayRectangle.X, height = ClientSize.Height - Padding.Vertical - (ribbon?.ScrollBarHeight ?? 0);
            SuspendLayout();
            foreach (var bar in bars)
            {
                bar.Bounds = new Rectangle(left, Padding.Top, bar.FitWidth(height), height);
                left += bar.Width;
            }
            ResumeLayout(false);
            int width = left - DisplayRectangle.X + Padding.Horizontal;
            base.OnLayout(e);
            if (Visible) ribbon?.FitScrollBar(width > ClientSize.Width);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                AutoScrollPosition = Point.Empty;
                PerformLayout();
            }
        }
    }

    public class RibbonTabItemGroup : Component
    {
        public string Name { get; set; }
        public string GroupTitle { get; set; }
        public eRibbonTabGroupColor Color { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
    }

    public class RibbonControl : ItemControl
    {
        readonly ItemStrip qat = new ItemStrip { Dock = DockStyle.Top };
        // The system item of the caption the ribbon shows (CaptionVisible: the window's buttons), last on the quick access
        // toolbar after its customize item; it holds its place there, not drawn.
        readonly BaseItem caption = new BaseItem { Visible = false };
        // The place the layout set last gave the toolbar, which its layout gives back (the toolbar is drawn above the ribbon).
        bool qatBelow;

        public RibbonControl()
        {
            Strip.Dock = DockStyle.Top;
            Strip.AutoSize = true;
            Strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            QuickToolbarItems = new ItemContainer(qat.Items, this).SubItems;
            Controls.Add(qat);
        }

        public SubItemsCollection QuickToolbarItems { get; }
        // The commands offered for the quick access toolbar: a list of the ribbon's items, which stay in their bars.
        public List<BaseItem> QatFrequentCommands { get; } = new List<BaseItem>();
        /// <summary>
        /// Tab groups are only stored, not drawn above their tabs as DotNetBar draws them.
        /// </summary>
        public List<RibbonTabItemGroup> TabGroups { get; } = new List<RibbonTabItemGroup>();
        /// <summary>
        /// These texts are only stored: the stub shows no minimize button, no quick access toolbar
        /// customize menu and no customize dialog, which are where DotNetBar shows them.
        /// </summary>
        public RibbonLocalization SystemText { get; } = new RibbonLocalization();
        // The quick access toolbar's place ("1" below the ribbon, else "0"), then the names of its items in their order
        // (not the application button, first, nor the customize item and the caption's item, last); set, the items of the
        // ribbon it names (those of the application menu, under its button on the toolbar, too) that are not on the
        // toolbar yet are put there.
        public string QatLayout
        {
            get => string.Join(",", new[] { qatBelow ? "1" : "0" }.Concat(QuickToolbarItems.Take(QatEnd).Where(i => !(i is Office2007StartButton)).Select(i => i.Name)));
            set
            {
                qatBelow = value.StartsWith("1");
                foreach (string name in value.Split(',').Skip(1))
                {
                    BaseItem item = name.Length == 0 || QuickToolbarItems.Contains(name) ? null : Find(Items, name) ?? Find(QuickToolbarItems, name);
                    if (item != null) QuickToolbarItems.Insert(QatEnd, item.Copy());
                }
            }
        }

        // Where an item put on the quick access toolbar goes: before its customize item and the caption's item.
        int QatEnd => QuickToolbarItems.TakeWhile(i => !(i is QatCustomizeItem) && i != caption).Count();

        // The height the shown ribbon panel's horizontal scroll bar adds to the ribbon.
        internal int ScrollBarHeight { get; private set; }

        internal void FitScrollBar(bool shown)
        {
            int height = shown ? SystemInformation.HorizontalScrollBarHeight : 0, grow = height - ScrollBarHeight;
            if (grow == 0) return;
            ScrollBarHeight = height;
            Height += grow;
        }

        static BaseItem Find(SubItemsCollection items, string name) =>
            items.Select(i => i.Name == name ? i : Find(i.SubItems, name)).FirstOrDefault(i => i != null);

        public Font KeyTipsFont { get; set; }
        public bool CaptionVisible { get; set; }
        public bool MdiSystemItemVisible { get; set; }
        public bool TabGroupsVisible { get; set; }
        public int TabGroupHeight { get; set; }
        /// <summary>
        /// Expanded is only stored: the ribbon never collapses to its tabs, as DotNetBar's does
        /// when Expanded is false.
        /// </summary>
        public bool Expanded { get; set; } = true;
        public event EventHandler SelectedRibbonTabChanged;
        /// <summary>
        /// The stub never raises AfterRibbonPanelPopupClose, BeforeRemoveItemFromQuickAccessToolbar
        /// or BeforeQatCustomizeDialog, since it has no popup panels, no customize menu and no
        /// customize dialog; BeforeAddItemToQuickAccessToolbar is raised only by
        /// AddItemToQuickAccessToolbar.
        /// </summary>
        public event EventHandler AfterRibbonPanelPopupClose;
        public event CustomizeMenuPopupEventHandler BeforeAddItemToQuickAccessToolbar, BeforeRemoveItemFromQuickAccessToolbar;
        public event QatCustomizeDialogEventHandler BeforeQatCustomizeDialog;

        public RibbonTabItem SelectedRibbonTabItem
        {
            get => Items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Checked);
            set => value?.Select();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (CaptionVisible && !QuickToolbarItems.Contains(caption)) QuickToolbarItems.Add(caption);
            // A ribbon always has a selected tab: the checked one, else the first shown.
            var tab = SelectedRibbonTabItem ?? Items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Visible);
            if (tab == null) return;
            if (tab.Checked) ShowTab(tab);
            else tab.Select();
        }

        public void AddItemToQuickAccessToolbar(BaseItem item)
        {
            var e = new RibbonCustomizeEventArgs { ContextObject = item };
            BeforeAddItemToQuickAccessToolbar?.Invoke(this, e);
            if (!e.Cancel) QuickToolbarItems.Insert(QatEnd, item.Copy());
        }

        internal void ShowTab(RibbonTabItem tab)
        {
            foreach (var t in Items.OfType<RibbonTabItem>().Where(t => t != tab)) t.Checked = false;
            // The shown panel comes last, after the others are hidden: the ribbon fits the scroll bar of one panel.
            foreach (var t in Items.OfType<RibbonTabItem>().Where(t => t.Panel != null).OrderBy(t => t == tab))
            {
                t.Panel.Dock = DockStyle.Fill;
                t.Panel.Visible = t == tab;
            }
            tab.Panel?.BringToFront();
            SelectedRibbonTabChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Strip.SendToBack();
            qat.SendToBack();
        }
    }

    public class RibbonLocalization
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatRemoveItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
    }

    public class TabStrip : ItemControl
    {
        Form mdiForm;
        TabItem selected;
        int pending = -1;

        public TabStrip()
        {
            Tabs = new TabsCollection(this);
            Strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            Height = 26;
        }

        public TabsCollection Tabs { get; }
        public new eTabStripStyle Style { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public Font SelectedTabFont { get; set; }
        public bool AutoSelectAttachedControl { get; set; } = true;
        /// <summary>
        /// CanReorderTabs and CloseButtonVisible here and on tab items are only stored: tabs can't
        /// be dragged into a new order, and no close button is drawn on them.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public bool CloseButtonVisible { get; set; }
        public bool MdiTabbedDocuments { get; set; }
        public bool ShowMdiChildIcon { get; set; }
        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event EventHandler<TabStripTabChangingEventArgs> SelectedTabChanging;
        /// <summary>
        /// The stub never raises MeasureTabItem, since tab sizes come from the tool strip buttons
        /// that stand for the tabs, while DotNetBar raises it so the handler can size each tab.
        /// </summary>
        public event EventHandler<MeasureTabItemEventArgs> MeasureTabItem;

        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        public TabItem SelectedTab
        {
            get => selected;
            set
            {
                if (value == selected) return;
                var changing = new TabStripTabChangingEventArgs { NewTab = value };
                SelectedTabChanging?.Invoke(this, changing);
                if (changing.Cancel) return;
                var old = selected;
                selected = value;
                Sync();
                if (mdiForm != null && value?.AttachedControl is Form child) child.Activate();
                SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs { OldTab = old, NewTab = value });
            }
        }

        public int SelectedTabIndex
        {
            get => Tabs.IndexOf(selected);
            set
            {
                pending = value;
                SelectedTab = value >= 0 && value < Tabs.Count ? Tabs[value] : null;
            }
        }

        public Form MdiForm
        {
            get => mdiForm;
            set
            {
                mdiForm = value;
                if (value != null) value.MdiChildActivate += (s, e) => SyncMdi();
            }
        }

        void SyncMdi()
        {
            foreach (var tab in Tabs.Where(t => t.AttachedControl is Form f && (f.IsDisposed || !mdiForm.MdiChildren.Contains(f))).ToList()) Tabs.Remove(tab);
            foreach (var child in mdiForm.MdiChildren.Where(f => Tabs.All(t => t.AttachedControl != f)))
            {
                var tab = new TabItem { Text = child.Text, AttachedControl = child };
                child.TextChanged += (s, e) => tab.Text = child.Text;
                child.FormClosed += (s, e) => Tabs.Remove(tab);
                Tabs.Add(tab);
            }
            SelectedTab = Tabs.FirstOrDefault(t => t.AttachedControl == mdiForm.ActiveMdiChild);
        }

        internal void Sync()
        {
            if (selected == null && pending >= 0) selected = pending < Tabs.Count ? Tabs[pending] : null;
            else if (selected == null || !selected.Visible) selected = Tabs.FirstOrDefault(t => t.Visible);
            foreach (var tab in Tabs)
            {
                ((ToolStripButton)tab.View).Checked = tab == selected;
                if (AutoSelectAttachedControl && tab.AttachedControl != null && !(tab.AttachedControl is Form))
                {
                    tab.AttachedControl.Visible = tab == selected;
                    if (tab == selected) tab.AttachedControl.BringToFront();
                }
            }
        }
    }

    public class TabsCollection : Collection<TabItem>
    {
        readonly TabStrip owner;

        internal TabsCollection(TabStrip owner) => this.owner = owner;

        public new int Add(TabItem item)
        {
            base.Add(item);
            return Count - 1;
        }

        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Strip = owner;
            owner.Strip.Items.Insert(index, item.View);
            // A tab control takes in the panel a tab added in code carries, as the designer's panels are.
            if (owner.Parent is TabControl control && item.AttachedControl != null && !(item.AttachedControl is Form) && item.AttachedControl.Parent == null) control.Controls.Add(item.AttachedControl);
            owner.Sync();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            owner.Strip.Items.Remove(item.View);
            base.RemoveItem(index);
            if (owner.SelectedTab == item) owner.SelectedTab = Count > 0 ? this[Math.Min(index, Count - 1)] : null;
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }
    }

    public class TabItem : BaseItem
    {
        Control attached;

        public TabItem() : base(new ToolStripButton())
        {
            View.Click += (s, e) => { if (Strip != null) Strip.SelectedTab = this; };
            View.AvailableChanged += (s, e) => Strip?.Sync();
        }

        public TabItem(IContainer container) : this() => container.Add(this);

        internal TabStrip Strip;

        public Control AttachedControl
        {
            get => attached;
            set { attached = value; Strip?.Sync(); }
        }

        public bool IsSelected => Strip?.SelectedTab == this;
        public bool IsMouseOver => View.Selected;
        public bool CloseButtonVisible { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color DarkBorderColor { get; set; }
    }

    public class TabControl : Control, ISupportInitialize
    {
        readonly TabStrip strip = new TabStrip { Dock = DockStyle.Top };

        public TabControl()
        {
            Controls.Add(strip);
            strip.SelectedTabChanged += (s, e) => SelectedTabChanged?.Invoke(this, e);
        }

        public TabsCollection Tabs => strip.Tabs;
        public TabItem SelectedTab { get => strip.SelectedTab; set => strip.SelectedTab = value; }
        public int SelectedTabIndex { get => strip.SelectedTabIndex; set => strip.SelectedTabIndex = value; }
        public Control SelectedPanel => SelectedTab?.AttachedControl;
        public bool TabsVisible { get => strip.Visible; set => strip.Visible = value; }
        public Font SelectedTabFont { get => strip.SelectedTabFont; set => strip.SelectedTabFont = value; }
        public eTabStripStyle Style { get => strip.Style; set => strip.Style = value; }
        public eTabLayoutType TabLayoutType { get => strip.TabLayoutType; set => strip.TabLayoutType = value; }
        public bool CanReorderTabs { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            strip.SendToBack();
            strip.Sync();
        }
    }

    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabItem OldTab { get; set; }
        public TabItem NewTab { get; set; }
    }

    public class TabStripTabChangingEventArgs : CancelEventArgs
    {
        public TabItem NewTab { get; set; }
    }

    public class MeasureTabItemEventArgs : EventArgs
    {
        public TabItem TabItem { get; set; }
        public Size Size;
    }

    public class DockSite : Panel
    {
        DocumentDockContainer layout;

        public void RecalcLayout() => PerformLayout();

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Fit();
        }

        // A site takes room only while a bar docked in it is shown, as DotNetBar sizes a site to its bars: then at least the
        // room its layout gives them across its side (the designer leaves a site whose bars it hid 0 wide, e.g. the
        // panel editor's object list at the right).
        internal void Fit()
        {
            Visible = Controls.OfType<Bar>().Any(b => b.Shown);
            if (!Visible || layout == null || Dock == DockStyle.Fill) return;
            Size room = layout.Extent();
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = Math.Max(Width, room.Width);
            else Height = Math.Max(Height, room.Height);
        }

        public DocumentDockContainer DocumentDockContainer
        {
            get => layout;
            set
            {
                layout = value;
                var bars = value?.Bars().ToList() ?? new List<DocumentBarContainer>();
                for (int i = bars.Count - 1; i >= 0; i--)
                {
                    var bar = bars[i];
                    bar.Bar.Dock = i == bars.Count - 1 ? DockStyle.Fill : value.Orientation == eOrientation.Vertical ? DockStyle.Top : DockStyle.Left;
                    bar.Bar.Size = new Size(bar.Width, bar.Height);
                    bar.Bar.SendToBack();
                }
            }
        }
    }

    public class DocumentBaseContainer { }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height)
        {
            Bar = bar;
            Width = width;
            Height = height;
        }

        internal Bar Bar { get; }
        internal int Width { get; }
        internal int Height { get; }
    }

    public class DocumentDockContainer : DocumentBaseContainer
    {
        readonly DocumentBaseContainer[] documents;

        public DocumentDockContainer() : this(new DocumentBaseContainer[0], eOrientation.Horizontal) { }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
            this.documents = documents;
            Orientation = orientation;
        }

        internal eOrientation Orientation { get; }

        internal IEnumerable<DocumentBarContainer> Bars() => documents.SelectMany(d => d is DocumentDockContainer c ? c.Bars() : new[] { (DocumentBarContainer)d });

        // The room the layout gives its bars: side by side along its orientation.
        internal Size Extent() => documents.Select(d => d is DocumentDockContainer c ? c.Extent() : new Size(((DocumentBarContainer)d).Width, ((DocumentBarContainer)d).Height))
            .Aggregate(Size.Empty, (all, one) => Orientation == eOrientation.Horizontal ? new Size(all.Width + one.Width, Math.Max(all.Height, one.Height)) : new Size(Math.Max(all.Width, one.Width), all.Height + one.Height));
    }

    public class PanelDockContainer : PanelEx { }

    public class DotNetBarManager : Component
    {
        public DotNetBarManager(IContainer container) => container.Add(this);

        public List<eShortcut> AutoDispatchShortcuts { get; } = new List<eShortcut>();
        DockSite bottom, left, right, top;
        DockContainerItem active;
        public DockContainerItem ActiveDockContainerItem => active;
        public DockSite BottomDockSite { get => bottom; set => bottom = Hook(value); }
        public DockSite LeftDockSite { get => left; set => left = Hook(value); }
        public DockSite RightDockSite { get => right; set => right = Hook(value); }
        public DockSite TopDockSite { get => top; set => top = Hook(value); }
        DockSite fill;
        public DockSite FillDockSite { get => fill; set => fill = Document(value); }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public bool EnableFullSizeDock { get; set; }
        Form parentForm;
        public Form ParentForm { get => parentForm; set { parentForm = value; if (value is Office2007RibbonForm form) form.AutoDispatchShortcuts = AutoDispatchShortcuts; } }
        public eDotNetBarStyle Style { get; set; }
        public string LicenseKey { get; set; }
        public event ActiveDockContainerChangedEventHandler ActiveDockContainerChanged;
        public event DockTabChangeEventHandler DockTabChange;
        /// <summary>
        /// BarClosing, BarDock and ItemAdded are never raised here, since bars can't be closed,
        /// docked or added through the user interface of this stub.
        /// </summary>
        public event BarClosingEventHandler BarClosing;
        public event EventHandler BarDock, ItemAdded;
        public bool IsLoadingLayout { get; private set; }

        // The sites the manager's properties name, then the form's other dock sites (the designer docks a bar in one of its
        // own beside them), by the side they dock to.
        IEnumerable<(string Side, DockSite Site)> Sites
        {
            get
            {
                var named = new[] { ("Left", left), ("Right", right), ("Top", top), ("Bottom", bottom), ("Fill", FillDockSite) }.Where(s => s.Item2 != null).ToList();
                var others = ParentForm?.Controls.OfType<DockSite>().Where(d => !named.Any(s => s.Item2 == d)).Select(d => (d.Dock.ToString(), d));
                return others == null ? named : named.Concat(others);
            }
        }

        public List<Bar> Bars => Sites.SelectMany(s => s.Site.Controls.OfType<Bar>()).ToList();

        // The layout file lists, per dock site, each bar and the visibility of its dock items.
        public void SaveLayout(string path) => new XElement("dotnetbarlayout", Sites.Select(s => new XElement("docksite", new XAttribute("dockingside", s.Side),
            new XElement("dockcontainer", s.Site.Controls.OfType<Bar>().Select(b => new XElement("barcontainer", new XElement("bar", new XAttribute("name", b.Name),
                new XElement("items", b.Items.OfType<DockContainerItem>().Select((d, i) => new XElement("item", new XAttribute("name", d.Name), new XAttribute("pos", i), new XAttribute("visible", d.Visible))))))))))).Save(path);

        /// <summary>
        /// Only the visibility of the dock items that the file names is read, each found by its
        /// name among the bars of the sites; the sites, bars and item positions in the file are not
        /// applied, while DotNetBar's LoadLayout restores the whole docking layout.
        /// </summary>
        public void LoadLayout(string path)
        {
            IsLoadingLayout = true;
            try
            {
                var items = Bars.SelectMany(b => b.Items.OfType<DockContainerItem>()).ToList();
                foreach (var e in XDocument.Load(path).Descendants("item"))
                {
                    var item = items.FirstOrDefault(d => d.Name == (string)e.Attribute("name"));
                    if (item != null && e.Attribute("visible") != null) item.Visible = (bool)e.Attribute("visible");
                }
            }
            finally { IsLoadingLayout = false; }
        }

        DockSite Hook(DockSite site)
        {
            if (site == null) return null;
            site.Enter += (s, e) => Raise(active = site.Controls.OfType<Bar>().FirstOrDefault(b => b.ContainsFocus)?.SelectedDockContainerItem, true);
            site.Leave += (s, e) => Raise(active, false);
            // The manager reports the tab changes of the bars docked in its sites, the bar as sender.
            foreach (Bar bar in site.Controls.OfType<Bar>()) Forward(bar);
            site.ControlAdded += (s, e) => { if (e.Control is Bar bar) Forward(bar); };
            return site;
        }

        // In the fill site the document bar, the one that can't be undocked, takes the room the site's other bars leave;
        // the bar laid out to fill it before stands at its right.
        static DockSite Document(DockSite site)
        {
            Bar document = site?.Controls.OfType<Bar>().FirstOrDefault(b => !b.CanUndock);
            if (document == null) return site;
            foreach (Bar bar in site.Controls.OfType<Bar>().Where(b => b.Dock == DockStyle.Fill)) bar.Dock = DockStyle.Right;
            document.Dock = DockStyle.Fill;
            document.BringToFront();
            return site;
        }

        void Forward(Bar bar) => bar.DockTabChange += (s, e) => DockTabChange?.Invoke(s, e);

        void Raise(DockContainerItem item, bool isActive) => ActiveDockContainerChanged?.Invoke(this, new ActiveDockContainerChangedEventArgs(item, isActive));

        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);

        public delegate void DockTabChangeEventHandler(object sender, DockTabChangeEventArgs e);

        public delegate void BarClosingEventHandler(object sender, BarClosingEventArgs e);
    }

    public class DockTabChangeEventArgs : EventArgs
    {
        public DockTabChangeEventArgs(DockContainerItem oldTab, DockContainerItem newTab)
        {
            OldTab = oldTab;
            NewTab = newTab;
        }

        public DockContainerItem OldTab { get; }
        public DockContainerItem NewTab { get; }
    }

    public class BarClosingEventArgs : CancelEventArgs { }

    public class DockTabClosingEventArgs : CancelEventArgs
    {
        public DockContainerItem DockContainerItem { get; set; }
    }

    public delegate void DockTabClosingEventHandler(object sender, DockTabClosingEventArgs e);

    public class ActiveDockContainerChangedEventArgs : EventArgs
    {
        public ActiveDockContainerChangedEventArgs(DockContainerItem item, bool isActive)
        {
            Item = item;
            IsActive = isActive;
        }

        public DockContainerItem Item { get; }
        public bool IsActive { get; }
    }

    public delegate void ActiveDockContainerChangedEventHandler(object sender, ActiveDockContainerChangedEventArgs e);

    public class RibbonCustomizeEventArgs : CancelEventArgs
    {
        public object ContextObject { get; set; }
    }

    public delegate void CustomizeMenuPopupEventHandler(object sender, RibbonCustomizeEventArgs e);

    public class QatCustomizeDialogEventArgs : CancelEventArgs { }

    public delegate void QatCustomizeDialogEventHandler(object sender, QatCustomizeDialogEventArgs e);
}

// Stands in for the DotNetBar control library (items shown in bars, menus and panels).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    // Each item lives as a Windows Forms tool strip item, so bars, menus and panels show it and route its clicks.
    public class BaseItem : Component
    {
        internal readonly ToolStripItem View;
        object container;
        EventHandler click;
        Icon icon;

        public BaseItem() : this(new ToolStripMenuItem()) { }

        internal BaseItem(ToolStripItem view, ToolStripItemCollection children = null)
        {
            View = view;
            view.Tag = this;
            view.Click += (s, e) => OnClick(e);
            SubItems = new SubItemsCollection(this, children ?? (view as ToolStripDropDownItem)?.DropDownItems);
        }

        public string Name { get => View.Name; set => View.Name = value; }
        public virtual string Text { get => View.Text; set => View.Text = value; }
        public bool Enabled { get => View.Enabled; set => View.Enabled = value; }
        public bool Visible { get => View.Available; set => View.Available = value; }
        public Image Image { get => View.Image; set => View.Image = value; }
        public Icon Icon { get => icon; set { icon = value; View.Image = value?.ToBitmap(); } }
        public Font Font { get => View.Font; set => View.Font = value; }
        public Color ForeColor { get => View.ForeColor; set => View.ForeColor = value; }
        public Color BackColor { get => View.BackColor; set => View.BackColor = value; }
        public string Tooltip { get => View.ToolTipText; set => View.ToolTipText = value; }
        public string Description { get; set; }
        public string AccessibleDescription { get => View.AccessibleDescription; set => View.AccessibleDescription = value; }
        public AccessibleRole AccessibleRole { get => View.AccessibleRole; set => View.AccessibleRole = value; }
        public Cursor Cursor { get; set; }
        public object Tag { get; set; } = "";
        public SubItemsCollection SubItems { get; }
        public BaseItem Parent { get; internal set; }
        public object ContainerControl { get => container ?? Parent?.ContainerControl; internal set => container = value; }
        public Rectangle DisplayRectangle => View.Bounds;
        /// <summary>
        /// Only stored: no separator is drawn before an item whose BeginGroup is true, whereas
        /// DotNetBar draws a group line ahead of it.
        /// </summary>
        public bool BeginGroup { get; set; }
        public bool CanCustomize { get; set; }
        public bool GlobalItem { get; set; }
        public bool ThemeAware { get; set; }
        public bool Stretch { get; set; }
        public bool ShowSubItems { get; set; } = true;
        public bool AutoExpandOnClick { get; set; }
        public bool RecentlyUsed { get; set; }
        public string KeyTips { get; set; }
        public string CommandParameter { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }

        public event EventHandler Click { add => click += value; remove => click -= value; }
        public event EventHandler MouseEnter { add => View.MouseEnter += value; remove => View.MouseEnter -= value; }

        protected virtual void OnClick(EventArgs e) => click?.Invoke(this, e);

        internal bool HasClick => click != null;

        internal void RaiseClick() => OnClick(EventArgs.Empty);

        public void Refresh() => View.Invalidate();

        public void Focus() => View.Select();

        /// <summary>
        /// Copy carries over only name, text, image, tooltip, tag, enabled, visible, the Click
        /// handlers and copies of the sub items. Settings such as Checked, Shortcuts or Style keep
        /// their defaults in the copy, whereas DotNetBar's copy carries an item's other properties
        /// too.
        /// </summary>
        internal virtual BaseItem Copy()
        {
            var c = (BaseItem)Activator.CreateInstance(GetType());
            c.Name = Name; c.Text = Text; c.Image = Image; c.Tooltip = Tooltip; c.Tag = Tag; c.Enabled = Enabled; c.Visible = Visible;
            c.click = click;
            foreach (var item in SubItems) c.SubItems.Add(item.Copy());
            return c;
        }

        public object Clone() => Copy();

        internal IEnumerable<BaseItem> AllItems() => SubItems.SelectMany(i => new[] { i }.Concat(i.AllItems()));
    }

    public class SubItemsCollection : Collection<BaseItem>
    {
        readonly BaseItem owner;
        readonly ToolStripItemCollection target;

        internal SubItemsCollection(BaseItem owner, ToolStripItemCollection target)
        {
            this.owner = owner;
            this.target = target;
        }

        public BaseItem this[string name] => this.FirstOrDefault(i => i.Name == name);

        public bool Contains(string name) => this[name] != null;

        public void Remove(string name) => Remove(this[name]);

        public void Remove(int index) => RemoveAt(index);

        public int IndexOf(string name) => IndexOf(this[name]);

        public void AddRange(BaseItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        public void RemoveRange(BaseItem[] items)
        {
            foreach (var item in items) Remove(item);
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            // An item stands once in its collection: adding it again leaves it where it is.
            if (Contains(item)) return;
            base.InsertItem(index, item);
            item.Parent = owner;
            if (!Adopted(item, true)) target?.Insert(Math.Min(index, target.Count), item.View);
        }

        protected override void SetItem(int index, BaseItem item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            if (!Adopted(item, false)) target?.Remove(item.View);
            item.Parent = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            while (Count > 0) RemoveItem(Count - 1);
        }

        bool Adopted(BaseItem item, bool add) => owner?.ContainerControl is ItemControl control && owner == control.Root && control.Adopt(item, add);
    }

    public class PopupItem : BaseItem
    {
        internal PopupItem(ToolStripItem view) : base(view)
        {
            if (view is ToolStripDropDownItem d)
            {
                d.DropDownOpening += (s, e) =>
                {
                    PopupShowing?.Invoke(this, e);
                    PopupOpen?.Invoke(this, new PopupOpenEventArgs());
                };
                d.DropDownClosed += (s, e) => { PopupClose?.Invoke(this, e); ExpandChange?.Invoke(this, e); };
            }
        }

        ToolStripDropDown DropDown => (View as ToolStripDropDownItem)?.DropDown;
        public bool Expanded => DropDown?.Visible == true;
        public int PopupWidth { get; set; }
        public Point PopupLocation { get; set; }
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;
        public event EventHandler PopupShowing;
        public event EventHandler PopupClose;
        public event EventHandler ExpandChange;

        public void Popup(int x, int y) => Popup(new Point(x, y));

        internal void Popup(Point screen)
        {
            var e = new PopupOpenEventArgs();
            PopupOpen?.Invoke(this, e);
            if (e.Cancel || SubItems.Count == 0 || DropDown == null) return;
            // Shown on its own, as a context menu, and handed back to its item when it closes.
            DropDown.OwnerItem = null;
            DropDown.Closed += Reattach;
            DropDown.Show(screen);
        }

        void Reattach(object sender, ToolStripDropDownClosedEventArgs e)
        {
            DropDown.Closed -= Reattach;
            DropDown.OwnerItem = View;
        }

        public void ClosePopup() => DropDown?.Close();
    }

    public class ButtonItem : PopupItem
    {
        public ButtonItem() : base(new ToolStripMenuItem()) { }

        public ButtonItem(string name) : this() => Name = name;

        public ButtonItem(string name, string text) : this(name) => Text = text;

        ToolStripMenuItem Menu => (ToolStripMenuItem)View;
        public bool Checked { get => Menu.Checked; set => Menu.Checked = value; }
        public bool AutoCheckOnClick { get; set; }
        public string OptionGroup { get; set; }
        public string AlternateShortCutText { get => Menu.ShortcutKeyDisplayString; set => Menu.ShortcutKeyDisplayString = value; }
        public ShortcutsCollection Shortcuts => shortcuts ?? (shortcuts = new ShortcutsCollection(Menu));
        ShortcutsCollection shortcuts;
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public bool AutoExpandMenuItem { get; set; }
        public bool SplitButton { get; set; }
        public Size Size => View.Size;
        public bool RibbonWordWrap { get; set; }
        public Size FixedSize { get; set; }
        public Size ImageFixedSize { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public SuperTooltip ToolTipControl { get; } = new SuperTooltip();
        /// <summary>
        /// Never raised in this stub, unlike DotNetBar, which raises it as the item's tooltip is
        /// shown or hidden.
        /// </summary>
        public event EventHandler ToolTipVisibleChanged;

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheckOnClick)
            {
                Checked = OptionGroup != null || !Checked;
                if (OptionGroup != null && Parent != null)
                    foreach (var b in Parent.SubItems.OfType<ButtonItem>().Where(b => b != this && b.OptionGroup == OptionGroup)) b.Checked = false;
            }
            base.OnClick(e);
        }

        public event MouseEventHandler MouseDown { add => View.MouseDown += value; remove => View.MouseDown -= value; }
        public event MouseEventHandler MouseUp { add => View.MouseUp += value; remove => View.MouseUp -= value; }
        public event EventHandler MouseLeave { add => View.MouseLeave += value; remove => View.MouseLeave -= value; }
    }

    public class ShortcutsCollection : Collection<eShortcut>
    {
        readonly ToolStripMenuItem menu;

        internal ShortcutsCollection(ToolStripMenuItem menu) => this.menu = menu;

        protected override void InsertItem(int index, eShortcut item)
        {
            base.InsertItem(index, item);
            // Only the first valid shortcut added becomes the menu item's ShortcutKeys, for
            // example CtrlS as Control plus S. Later shortcuts and removals change nothing,
            // whereas DotNetBar answers every shortcut in the collection.
            if (menu != null && menu.ShortcutKeys == Keys.None && ToolStripManager.IsValidShortcut((Keys)item)) menu.ShortcutKeys = (Keys)item;
        }
    }

    public class Office2007StartButton : ButtonItem { }

    public class ColorPickerDropDown : ButtonItem { }

    public class RibbonTabItem : ButtonItem
    {
        public RibbonTabItem() => ((ToolStripMenuItem)View).CheckedChanged += (s, e) => { if (Checked) (ContainerControl as RibbonControl)?.ShowTab(this); };

        public RibbonPanel Panel { get; set; }

        public void Select() => Checked = true;

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        public object Shape { get; set; }
    }

    public class LabelItem : BaseItem
    {
        public LabelItem() : base(new ToolStripLabel()) { }

        /// <summary>
        /// The border, alignment and wrap settings from here down to WordWrap are only stored: the
        /// label draws no border, divider or wrapped text, unlike DotNetBar, which paints them.
        /// </summary>
        public StringAlignment TextAlignment { get; set; }
        public eBorderType BorderType { get; set; }
        public eBorderSide BorderSide { get; set; }
        public Color SingleLineColor { get; set; }
        public bool DividerStyle { get; set; }
        public bool WordWrap { get; set; }
        public int Width { get => View.Width; set { View.AutoSize = false; View.Width = value; } }
        public int Height { get => View.Height; set { View.AutoSize = false; View.Height = value; } }
        public int PaddingLeft { get => View.Padding.Left; set => View.Padding = new Padding(value, View.Padding.Top, View.Padding.Right, View.Padding.Bottom); }
        public int PaddingTop { get => View.Padding.Top; set => View.Padding = new Padding(View.Padding.Left, value, View.Padding.Right, View.Padding.Bottom); }
        public int PaddingRight { get => View.Padding.Right; set => View.Padding = new Padding(View.Padding.Left, View.Padding.Top, value, View.Padding.Bottom); }
        public int PaddingBottom { get => View.Padding.Bottom; set => View.Padding = new Padding(View.Padding.Left, View.Padding.Top, View.Padding.Right, value); }

        public event EventHandler DoubleClick { add { View.DoubleClickEnabled = true; View.DoubleClick += value; } remove => View.DoubleClick -= value; }
    }

    public class CheckBoxItem : BaseItem
    {
        readonly CheckBox box;

        public CheckBoxItem() : this(new CheckBox { AutoSize = true, BackColor = Color.Transparent }) { }

        public CheckBoxItem(string name, string text) : this()
        {
            Name = name;
            Text = text;
        }

        CheckBoxItem(CheckBox box) : base(new ToolStripControlHost(box))
        {
            this.box = box;
            box.CheckedChanged += (s, e) =>
            {
                if (box.Checked && CheckBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
                    foreach (var c in Parent.SubItems.OfType<CheckBoxItem>().Where(c => c != this && c.CheckBoxStyle == eCheckBoxStyle.RadioButton)) c.Checked = false;
                CheckedChanged?.Invoke(this, new CheckBoxChangeEventArgs());
            };
            box.Click += (s, e) => RaiseClick();
        }

        public override string Text { get => box.Text; set => box.Text = value; }
        public bool Checked { get => box.Checked; set => box.Checked = value; }
        public CheckState CheckState { get => box.CheckState; set => box.CheckState = value; }
        /// <summary>
        /// The style only decides which boxes clear each other: the item still shows a square check
        /// box where DotNetBar draws a round radio button.
        /// </summary>
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public event CheckBoxChangeEventHandler CheckedChanged;
    }

    public class ComboBoxItem : BaseItem
    {
        public ComboBoxItem() : base(new ToolStripControlHost(new Controls.ComboBoxEx { DropDownStyle = ComboBoxStyle.DropDownList }))
        {
            ComboBoxEx.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            ComboBoxEx.Click += (s, e) => RaiseClick();
        }

        public ComboBoxItem(string name, string text) : this()
        {
            Name = name;
            Text = text;
        }

        public Controls.ComboBoxEx ComboBoxEx => (Controls.ComboBoxEx)((ToolStripControlHost)View).Control;
        // An item with no list of its own (an entry of another combo box, listed by its Text) keeps the text it is given.
        string text;
        public override string Text { get => Items.Count > 0 ? ComboBoxEx.Text : text; set => ComboBoxEx.Text = text = value; }
        public ComboBox.ObjectCollection Items => ComboBoxEx.Items;
        public int SelectedIndex { get => ComboBoxEx.SelectedIndex; set => ComboBoxEx.SelectedIndex = value; }
        public object SelectedItem { get => ComboBoxEx.SelectedItem; set => ComboBoxEx.SelectedItem = value; }
        public int ComboWidth { get => ComboBoxEx.Width; set => ComboBoxEx.Width = value; }
        public int DropDownHeight { get => ComboBoxEx.DropDownHeight; set => ComboBoxEx.DropDownHeight = value; }
        public int ItemHeight { get => ComboBoxEx.ItemHeight; set => ComboBoxEx.ItemHeight = value; }
        public string Caption { get; set; }
        public bool AlwaysShowCaption { get; set; }
        public event EventHandler SelectedIndexChanged;
        public int SelectionStart { get => ComboBoxEx.SelectionStart; set => ComboBoxEx.SelectionStart = value; }
        public int SelectionLength { get => ComboBoxEx.SelectionLength; set => ComboBoxEx.SelectionLength = value; }
    }

    public class TextBoxItem : BaseItem
    {
        public TextBoxItem() : base(new ToolStripTextBox())
        {
            TextBox.TextChanged += (s, e) => TextChanged?.Invoke(this, e);
            TextBox.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            TextBox.GotFocus += (s, e) => GotFocus?.Invoke(this, e);
            TextBox.LostFocus += (s, e) => LostFocus?.Invoke(this, e);
        }

        public TextBox TextBox => ((ToolStripTextBox)View).TextBox;
        public override string Text { get => TextBox.Text; set => TextBox.Text = value; }
        public string SelectedText { get => TextBox.SelectedText; set => TextBox.SelectedText = value; }
        public int SelectionStart { get => TextBox.SelectionStart; set => TextBox.SelectionStart = value; }
        public HorizontalAlignment TextAlign { get => TextBox.TextAlign; set => TextBox.TextAlign = value; }
        public int TextBoxWidth { get => TextBox.Width; set { TextBox.MinimumSize = new Size(value, 0); View.AutoSize = false; View.Width = value; } }
        /// <summary>
        /// Only stored: the empty box shows no watermark, whereas DotNetBar draws this text in it
        /// until something is typed.
        /// </summary>
        public string WatermarkText { get; set; }
        public Color WatermarkColor { get; set; }
        public bool AlwaysShowCaption { get; set; }
        public int MaxLength { get => TextBox.MaxLength; set => TextBox.MaxLength = value; }
        public event EventHandler TextChanged, GotFocus, LostFocus;
        public event KeyEventHandler KeyDown;

        public void ReleaseFocus() => TextBox.FindForm()?.SelectNextControl(TextBox, true, true, true, true);
    }

    public class ControlContainerItem : BaseItem
    {
        Control control;

        public ControlContainerItem() : base(new ToolStripControlHost(new Panel { Size = Size.Empty })) { }

        Panel Host => (Panel)((ToolStripControlHost)View).Control;

        public Control Control
        {
            get => control;
            set
            {
                Host.Controls.Clear();
                control = value;
                if (value == null) return;
                Host.Size = value.Size;
                value.Location = Point.Empty;
                // The item shows the control it hosts (a designer leaves it hidden in the panel it stood in first).
                value.Visible = true;
                Host.Controls.Add(value);
            }
        }

        public bool AllowItemResize { get; set; }
    }

    public class ItemContainer : BaseItem
    {
        public ItemContainer() : this(new ItemStrip()) { }

        // The strip takes the size its items need: hosted in a bar's strip, nothing else sizes it (Mono's host keeps it
        // at its own size, the tool strip's default, and the items beyond it went to its overflow); in a row, it is as tall
        // as its tallest item (Mono gives a row a tool strip's height: the application menu's columns were cut). It stands
        // at its host's top left: centred at the size it had then, it stood past the host's edge once grown.
        ItemContainer(ItemStrip strip) : base(new StripHost(strip) { AutoSize = true, ControlAlign = ContentAlignment.TopLeft }, strip.Items) =>
            strip.Layout += (s, e) =>
            {
                Size preferred = strip.GetPreferredSize(Size.Empty);
                strip.Size = new Size(preferred.Width, Math.Max(preferred.Height, strip.Items.Cast<ToolStripItem>().Where(i => i.Available)
                    .Select(i => i.GetPreferredSize(Size.Empty).Height + i.Margin.Vertical + strip.Padding.Vertical).DefaultIfEmpty(0).Max()));
            };

        // Mono's host disposes the control it hosts from its own finalizer too: a strip that was painted (the application
        // menu's columns) then had its double buffer freed twice, which threw on the finalizer thread as the program ended
        // (logged); the strip is disposed by a Dispose call only.
        class StripHost : ToolStripControlHost
        {
            public StripHost(ItemStrip strip) : base(strip) { }
            protected override void Dispose(bool disposing) { if (disposing) base.Dispose(disposing); }
        }

        internal ItemContainer(ToolStripItemCollection target, object control) : base(new ToolStripLabel(), target) => ContainerControl = control;

        ItemStrip Strip => (View as ToolStripControlHost)?.Control as ItemStrip;

        public eOrientation LayoutOrientation
        {
            get => Strip?.LayoutStyle == ToolStripLayoutStyle.VerticalStackWithOverflow ? eOrientation.Vertical : eOrientation.Horizontal;
            set { if (Strip != null) Strip.LayoutStyle = value == eOrientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow; }
        }

        /// <summary>
        /// The getter gives the item's current size rather than the minimum that was set, unlike
        /// DotNetBar's, which gives back the set minimum. The setter does nothing for a container
        /// built on a label, since that container has no strip.
        /// </summary>
        public Size MinimumSize { get => View.Size; set { if (Strip != null) Strip.MinimumSize = value; } }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// ItemSpacing, MultiLine and the two alignments below are only stored: the strip lays its
        /// items out with no added spacing and no wrapping, unlike DotNetBar.
        /// </summary>
        public int ItemSpacing { get; set; }
        public bool MultiLine { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }

        internal override BaseItem Copy()
        {
            var c = (ItemContainer)base.Copy();
            c.LayoutOrientation = LayoutOrientation;
            return c;
        }
    }

    class ItemStrip : ToolStrip
    {
        public ItemStrip()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.None;
            AutoSize = true;
            BackColor = Color.Transparent;
        }

        // An item's mnemonic is taken with Alt only, as DotNetBar takes it; Mono's tool strip takes the bare letter,
        // so a letter typed into a page (the ladder's instruction keys: S opened Save) never reached it.
        protected override bool ProcessMnemonic(char charCode) => (ModifierKeys & Keys.Alt) != 0 && base.ProcessMnemonic(charCode);

        // A command chosen in a strip that stands in a drop-down (the application menu's columns) closes the drop-down, as
        // DotNetBar closes its popup; Mono's drop-down closes for its own items only, so the menu stayed over the ribbon.
        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            base.OnItemClicked(e);
            Control host = Parent;
            while (host != null && !(host is ToolStripDropDown)) host = host.Parent;
            if ((e.ClickedItem.Tag as BaseItem)?.HasClick == true || !(e.ClickedItem is ToolStripDropDownItem item && item.HasDropDownItems))
                (host as ToolStripDropDown)?.Close(ToolStripDropDownCloseReason.ItemClicked);
        }
    }

    public class ProgressBarItem : BaseItem
    {
        public ProgressBarItem() : base(new ToolStripProgressBar()) { }

        ToolStripProgressBar Bar => (ToolStripProgressBar)View;
        public int Value { get => Bar.Value; set => Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, value)); }
        public int Maximum { get => Bar.Maximum; set => Bar.Maximum = value; }
        public int Width { get => View.Width; set => View.Width = value; }
        /// <summary>
        /// Only stored: no text is drawn on the bar, whereas DotNetBar shows the progress text on
        /// it when this is true.
        /// </summary>
        public bool TextVisible { get; set; }
        public float ChunkGradientAngle { get; set; }
        public eProgressBarItemColor ColorTable { get; set; }
        public ElementStyle BackStyle { get; } = new ElementStyle();
    }

    public class SliderItem : BaseItem
    {
        public SliderItem() : base(new ToolStripControlHost(new TrackBar { AutoSize = false, Height = 20, TickStyle = TickStyle.None }))
        {
            Track.ValueChanged += (s, e) => ValueChanged?.Invoke(this, e);
        }

        TrackBar Track => (TrackBar)((ToolStripControlHost)View).Control;
        public int Value { get => Track.Value; set => Track.Value = Math.Max(Track.Minimum, Math.Min(Track.Maximum, value)); }
        public int Minimum { get => Track.Minimum; set => Track.Minimum = value; }
        public int Maximum { get => Track.Maximum; set => Track.Maximum = value; }
        public int Step { get => Track.SmallChange; set => Track.SmallChange = value; }
        public bool LabelVisible { get; set; }
        public eSliderPart MouseDownPart { get; set; }
        public event EventHandler ValueChanged;
        /// <summary>
        /// Neither button event is ever raised here, since the hosted TrackBar has no increase or
        /// decrease buttons; DotNetBar's slider raises them from its own buttons.
        /// </summary>
        public event EventHandler IncreaseButtonClick;
        public event EventHandler DecreaseButtonClick;
    }

    public class QatCustomizeItem : BaseItem
    {
        public ePersonalizedMenus PersonalizedMenus { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public SuperTooltip ToolTipControl { get; } = new SuperTooltip();
        public event EventHandler ToolTipVisibleChanged;
    }

    public class ExplorerBarGroupItem : BaseItem
    {
        /// <summary>
        /// Expanded is only stored and ExpandChange is never raised, so the group neither collapses
        /// nor expands, unlike DotNetBar's explorer bar group.
        /// </summary>
        public bool Expanded { get; set; }
        public eExplorerBarStockStyle StockStyle { get; set; }
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleHotStyle { get; } = new ElementStyle();
        public event EventHandler ExpandChange;
    }

    public class DockContainerItem : TabItem
    {
        public Control Control
        {
            get => AttachedControl;
            set { if (value != null) value.Dock = DockStyle.Fill; AttachedControl = value; }
        }

        // Selecting it brings its bar in sight, as selecting it through the bar does; a bar standing past its site's edge,
        // behind the one in sight, holds no selected item.
        public bool Selected { get => IsSelected && (!(ContainerControl is Bar bar) || bar.Seen); set { if (value && Strip != null) { Strip.SelectedTab = this; (ContainerControl as Bar)?.InSight(); } } }
        public Size DefaultFloatingSize { get; set; }
        EventHandler visibleChanged;
        public DockContainerItem() => View.AvailableChanged += (s, e) => visibleChanged?.Invoke(this, e);
        public event EventHandler VisibleChanged { add => visibleChanged += value; remove => visibleChanged -= value; }

        // Shown while its bar is hidden (the main form hides its dock bars at start, their items left visible), the item
        // raises VisibleChanged, whose handler shows the bar.
        public new bool Visible
        {
            get => base.Visible;
            set
            {
                bool inHiddenBar = value && base.Visible && ContainerControl is Bar bar && !bar.Visible && bar.Parent?.Visible == true;
                base.Visible = value;
                if (inHiddenBar) visibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class CheckBoxChangeEventArgs : EventArgs { }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    public class PopupOpenEventArgs : CancelEventArgs { }

    public class ExpandedChangeEventArgs : EventArgs
    {
        public bool NewExpandedValue { get; set; }
    }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public class ColorItem : BaseItem
    {
        public ColorItem() : base(new ToolStripMenuItem()) { }

        public ColorItem(string name, string text, Color color) : this()
        {
            Name = name;
            Text = text;
            Color = color;
        }

        internal ColorPickerButton Picker;
        internal Color Color { get => View.BackColor; set => View.BackColor = value; }
        public Size DesiredSize { get => View.Size; set { View.AutoSize = false; View.Size = value; } }

        protected override void OnClick(EventArgs e)
        {
            Picker?.Choose(this);
            base.OnClick(e);
        }
    }

    public class ItemPaintArgs : EventArgs { }

    /// <summary>
    /// Empty in this stub: it carries no Executed event or text, unlike DotNetBar's Command, which
    /// runs its handlers for the items bound to it.
    /// </summary>
    public class Command : Component { }
}

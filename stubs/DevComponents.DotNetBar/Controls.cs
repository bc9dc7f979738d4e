// Stands in for the DotNetBar control library (forms, buttons, labels, panels and input controls).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public interface BaseItemControl
    {
        ElementStyle BackgroundStyle { get; }
    }

    public interface PopupItemControl
    {
        eDotNetBarStyle Style { get; set; }
        bool ThemeAware { get; set; }
    }

    public class Office2007Form : Form
    {
        public string TitleText { get => Text; set => Text = value; }
    }

    public class Office2007RibbonForm : Office2007Form
    {
        // Mono keeps a message box shown with an owner among the owner's owned forms, and disposes neither: once both
        // are unreachable, the message box's finalizer lays its owner out on the finalizer thread, with the owner's
        // fonts already freed, which ends the program. While the window is idle, closed message boxes are let go.
        public Office2007RibbonForm() { Application.Idle += ReleaseClosedOwnedForms; }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Application.Idle -= ReleaseClosedOwnedForms;
            base.OnFormClosed(e);
        }

        private static void ReleaseClosedOwnedForms(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                foreach (Form owned in form.OwnedForms.Where(o => o.GetType().DeclaringType == typeof(MessageBox) && !o.IsHandleCreated)) owned.Owner = null;
        }

        // Shown maximized, the form takes its screen's working area. Where the platform leaves a maximized window at
        // its normal size (Mono on an X display with no window manager, which it asks to maximize the window), the
        // form would stay at its designer size, past a smaller screen's edge.
        protected override void OnShown(EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized) Bounds = Screen.FromControl(this).WorkingArea;
            base.OnShown(e);
        }

        // A key no control took raises the Click of the ribbon's enabled item that has it as a shortcut, as DotNetBar
        // dispatches them: those of the application menu and of the ribbon bars on its panels too, which Mono's tool
        // strips don't reach (its items stand in strips hosted in the menu's drop-down, a window of its own). A key
        // the bar manager dispatches to the control with the focus (AutoDispatchShortcuts) stays with a text box.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (base.ProcessCmdKey(ref msg, keyData)) return true;
            if (AutoDispatchShortcuts != null && AutoDispatchShortcuts.Contains((eShortcut)keyData) && FromChildHandle(msg.HWnd) is TextBoxBase) return false;
            var item = Controls.OfType<RibbonControl>().SelectMany(r => r.QuickToolbarItems.Concat(r.Items)
                .Concat(r.Controls.OfType<RibbonPanel>().SelectMany(p => p.Controls.OfType<RibbonBar>()).SelectMany(b => b.Items))).SelectMany(i => new[] { i }.Concat(i.AllItems()))
                .OfType<ButtonItem>().FirstOrDefault(b => b.Enabled && b.Shortcuts.Contains((eShortcut)keyData));
            item?.RaiseClick();
            return item != null;
        }

        // The shortcuts of the form's bar manager (its ParentForm) that go to the control with the focus.
        internal List<eShortcut> AutoDispatchShortcuts { get; set; }
    }

    /// <summary>The message box of the library, shown through the standard message box.</summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
    }

    public class ButtonX : Button, PopupItemControl
    {
        internal readonly ContextMenuStrip Menu = new ContextMenuStrip();

        public ButtonX() => SubItems = new SubItemsCollection(null, Menu.Items);

        public SubItemsCollection SubItems { get; }
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool ThemeAware { get; set; }
        public bool Checked { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool EnableMnemonicWithAltKeyOnly { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public bool DisabledImagesGrayScale { get; set; }
        public Image DisabledImage { get; set; }
        public Size ImageFixedSize { get; set; }
        public object Shape { get; set; }
        /// <summary>
        /// Tooltip is only stored in this stub and no tip is ever shown, unlike DotNetBar's
        /// ButtonX, which shows it when the mouse rests on the button.
        /// </summary>
        public string Tooltip { get; set; }
        public int SubItemsExpandWidth { get; set; } = 14;
        public eButtonTextAlignment TextAlignment { get; set; }
        public List<eShortcut> Shortcuts { get; } = new List<eShortcut>();
        public event EventHandler PopupOpen;

        public void Popup(Point screen)
        {
            PopupOpen?.Invoke(this, EventArgs.Empty);
            AddPalette(Menu);
            if (Menu.Items.Count > 0) Menu.Show(screen);
        }

        internal virtual void AddPalette(ContextMenuStrip menu) { }

        internal virtual bool HasPopup => SubItems.Count > 0;

        // Windows asks an MDI child's controls for their mnemonic only while it is the active child; Mono asks every child's,
        // so C typed on the ladder page was taken by the module configuration page's &Configure behind it.
        protected override bool ProcessMnemonic(char charCode) => !(FindForm() is Form form && form.IsMdiChild && form != form.MdiParent.ActiveMdiChild) && base.ProcessMnemonic(charCode);

        protected override void OnClick(EventArgs e)
        {
            if (HasPopup && (AutoExpandOnClick || PointToClient(MousePosition).X > Width - SubItemsExpandWidth)) Popup(PointToScreen(new Point(0, Height)));
            else base.OnClick(e);
        }
    }

    // Shows its theme and standard colours as rows of colour items above its sub items; choosing one selects its colour.
    public class ColorPickerButton : ButtonX
    {
        Color selected = Color.Empty;
        ColorItem[][] theme, standard;
        readonly List<ToolStripItem> rows = new List<ToolStripItem>();

        public Color SelectedColor { get => selected; set { selected = value; Invalidate(); } }
        public Rectangle SelectedColorImageRectangle { get; set; } = new Rectangle(2, 2, 12, 12);
        public ColorItem[][] CustomThemeColors { get => theme; set => theme = Adopt(value); }
        public ColorItem[][] CustomStandardColors { get => standard; set => standard = Adopt(value); }
        public bool DisplayMoreColors { get; set; } = true;
        public bool DisplayStandardColors { get; set; } = true;

        internal override bool HasPopup => base.HasPopup || theme != null || standard != null;

        // DotNetBar keeps the palette among the button's sub items, ahead of the items the code adds and finds by index: a
        // hidden item stands for it there.
        readonly LabelItem palette = new LabelItem { Visible = false };

        ColorItem[][] Adopt(ColorItem[][] colors)
        {
            if (colors != null && !SubItems.Contains(palette)) SubItems.Insert(0, palette);
            foreach (var item in colors?.SelectMany(r => r) ?? Enumerable.Empty<ColorItem>()) item.Picker = this;
            return colors;
        }

        internal override void AddPalette(ContextMenuStrip menu)
        {
            var mine = rows.Select(r => ((ToolStripControlHost)r).Control).ToList();
            foreach (var row in rows) menu.Items.Remove(row);
            rows.Clear();
            var palette = (theme ?? new ColorItem[0][]).Concat(DisplayStandardColors ? standard ?? new ColorItem[0][] : new ColorItem[0][]);
            foreach (var colors in palette.Where(r => r.All(c => c.View.Owner == null || mine.Contains(c.View.Owner))))
            {
                var strip = new ItemStrip();
                foreach (var item in colors) strip.Items.Add(item.View);
                rows.Add(new ToolStripControlHost(strip));
            }
            for (int i = 0; i < rows.Count; i++) menu.Items.Insert(i, rows[i]);
        }

        internal void Choose(ColorItem item)
        {
            SelectedColor = item.Color;
            Menu.Close();
        }

        protected override void OnClick(EventArgs e)
        {
            // When there is a popup, this stub gives it no More Colors entry, so the colour dialog
            // opens only for a button with no palette and no sub items. DotNetBar adds that entry
            // to the popup when DisplayMoreColors is set.
            if (HasPopup || !DisplayMoreColors) { base.OnClick(e); return; }
            using (var dialog = new ColorDialog { Color = SelectedColor, FullOpen = true })
                if (dialog.ShowDialog(this) == DialogResult.OK) SelectedColor = dialog.Color;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!selected.IsEmpty)
                using (var brush = new SolidBrush(selected)) e.Graphics.FillRectangle(brush, SelectedColorImageRectangle);
        }
    }

    public class LabelX : Label, BaseItemControl
    {
        StringAlignment horizontal, vertical = StringAlignment.Center;

        public LabelX() => TextAlign = ContentAlignment.MiddleLeft;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public eBorderType BorderType { get; set; }
        public Color SingleLineColor { get; set; }
        public bool AntiAlias { get; set; }
        public bool WordWrap { get; set; }
        public int PaddingLeft { get => Padding.Left; set => Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); }
        public int PaddingTop { get => Padding.Top; set => Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom); }
        public StringAlignment TextAlignment { get => horizontal; set { horizontal = value; Align(); } }
        public StringAlignment TextLineAlignment { get => vertical; set { vertical = value; Align(); } }

        void Align() => TextAlign = (ContentAlignment)((1 << (int)horizontal) << (4 * (int)vertical));
    }

    public class PanelEx : Panel
    {
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; } = new ItemStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool ThemeAware { get; set; }

        [Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | (Style.Alignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : Style.Alignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            // Markup tags are stripped and the rest is drawn as plain text in this stub, unlike
            // DotNetBar, which renders its text markup (bold, colours and so on) in the panel.
            TextRenderer.DrawText(e.Graphics, Regex.Replace(Text ?? "", "<[^>]*>", ""), Font, ClientRectangle, ForeColor, flags);
        }
    }

    public class ExpandablePanel : PanelEx
    {
        bool expanded = true;
        Rectangle expandedBounds;

        public ExpandablePanel()
        {
            TitlePanel = new PanelEx { Dock = DockStyle.Top, Height = 26 };
            TitlePanel.Click += (s, e) => { if (ExpandOnTitleClick || ExpandButtonVisible) Expanded = !Expanded; };
            Controls.Add(TitlePanel);
        }

        public PanelEx TitlePanel { get; }
        public ItemStyle TitleStyle => TitlePanel.Style;
        public string TitleText { get => TitlePanel.Text; set => TitlePanel.Text = value; }
        public int TitleHeight { get => TitlePanel.Height; set { TitlePanel.Height = value; TitlePanel.Visible = value > 0; } }
        public bool ExpandOnTitleClick { get; set; }
        public bool ExpandButtonVisible { get; set; } = true;
        /// <summary>
        /// AnimationTime is only stored in this stub, so Expanded changes the height at once,
        /// unlike DotNetBar, which animates the expand and collapse over that time.
        /// </summary>
        public int AnimationTime { get; set; }
        public event ExpandChangeEventHandler ExpandedChanging;

        public Rectangle ExpandedBounds
        {
            get => expanded ? Bounds : expandedBounds;
            set { expandedBounds = value; if (expanded) Bounds = value; }
        }

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (value == expanded) return;
                ExpandedChanging?.Invoke(this, new ExpandedChangeEventArgs { NewExpandedValue = value });
                if (!value) expandedBounds = Bounds;
                expanded = value;
                Height = value ? expandedBounds.Height : TitlePanel.Height;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            TitlePanel.SendToBack();
        }
    }

    public class ExpandableSplitter : Splitter
    {
        public Control ExpandableControl { get; set; }
        public bool Expandable { get; set; }
        public bool ExpandActionClick { get; set; }
        public bool ExpandActionDoubleClick { get; set; }
        public eSplitterStyle Style { get; set; }
        /// <summary>
        /// This stub stores the colour and colour scheme part properties but never reads them, so
        /// the splitter draws as a plain Splitter. DotNetBar uses them to paint the grip and the
        /// expand button.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color ExpandFillColor { get; set; }
        public Color ExpandLineColor { get; set; }
        public Color GripDarkColor { get; set; }
        public Color GripLightColor { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public Color HotExpandFillColor { get; set; }
        public Color HotExpandLineColor { get; set; }
        public Color HotGripDarkColor { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ExpandActionClick) Toggle();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (ExpandActionDoubleClick) Toggle();
        }

        void Toggle()
        {
            if (Expandable && ExpandableControl != null) ExpandableControl.Visible = !ExpandableControl.Visible;
        }
    }

    public class SuperTooltip : Component
    {
        readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();

        public string Text { get; set; }
        public Font Font { get; set; }
        public string LicenseKey { get; set; }

        public void SetSuperTooltip(object component, SuperTooltipInfo info)
        {
            // In this stub only a Control gets a tip, and it is a plain WinForms tooltip with
            // header and body text on two lines. The Text, Font and image settings are ignored.
            // DotNetBar's SuperTooltip draws header, body and footer, with images, in a styled
            // window of its own.
            if (component is Control control) tip.SetToolTip(control, info == null ? null : info.HeaderText + Environment.NewLine + info.BodyText);
        }
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }

        /// <summary>
        /// This stub drops footerText, footerImage and color, unlike DotNetBar's SuperTooltipInfo,
        /// which keeps them for the footer and the tooltip's colour scheme.
        /// </summary>
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            BodyText = bodyText;
            BodyImage = bodyImage;
        }

        public string HeaderText { get; set; }
        public string BodyText { get; set; }
        public Image BodyImage { get; set; }
    }

    public class ToolTip : Control
    {
        public void ShowToolTip()
        {
            var form = Form.ActiveForm;
            if (form == null) return;
            Size = TextRenderer.MeasureText(Text, Font) + new Size(6, 4);
            Location = form.PointToClient(MousePosition + new Size(12, 16));
            BackColor = SystemColors.Info;
            form.Controls.Add(this);
            BringToFront();
            Show();
        }

        protected override void OnPaint(PaintEventArgs e) => TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, SystemColors.InfoText);
    }

    public class Wizard : Control
    {
        readonly Button back = new Button(), next = new Button(), finish = new Button(), cancel = new Button(), help = new Button();
        readonly FlowLayoutPanel footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
        int selected;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            footer.Controls.AddRange(new Control[] { cancel, finish, next, back, help });
            Controls.Add(footer);
            back.Click += (s, e) => Step(BackButtonClick, -1);
            next.Click += (s, e) => Step(NextButtonClick, 1);
            finish.Click += (s, e) => FinishButtonClick?.Invoke(this, new CancelEventArgs());
            cancel.Click += (s, e) => Cancel();
            BackButtonText = "< Back";
            NextButtonText = "Next >";
            FinishButtonText = "Finish";
            CancelButtonText = "Cancel";
            help.Text = "Help";
        }

        public WizardPageCollection WizardPages { get; }
        public Control BackButtonControl => back;
        public string BackButtonText { get => back.Text; set => back.Text = value; }
        public string NextButtonText { get => next.Text; set => next.Text = value; }
        public string FinishButtonText { get => finish.Text; set => finish.Text = value; }
        public string CancelButtonText { get => cancel.Text; set => cancel.Text = value; }
        public bool HelpButtonVisible { get => help.Visible; set => help.Visible = value; }
        public int BackButtonWidth { get => back.Width; set => back.Width = value; }
        public int NextButtonWidth { get => next.Width; set => next.Width = value; }
        public int FinishButtonWidth { get => finish.Width; set => finish.Width = value; }
        public int CancelButtonWidth { get => cancel.Width; set => cancel.Width = value; }
        public int HelpButtonWidth { get => help.Width; set => help.Width = value; }
        public int FinishButtonTabIndex { get => finish.TabIndex; set => finish.TabIndex = value; }
        public int ButtonHeight { get => next.Height; set { foreach (Control b in footer.Controls) b.Height = value; } }
        public int FooterHeight { get => footer.Height; set => footer.Height = value; }
        public int HeaderHeight { get; set; }
        public int HeaderDescriptionIndent { get; set; }
        public Size HeaderImageSize { get; set; }
        public bool HeaderImageVisible { get; set; }
        public Font HeaderCaptionFont { get; set; }
        public Font HeaderDescriptionFont { get; set; }
        public ElementStyle HeaderStyle { get; } = new ElementStyle();
        public ElementStyle FooterStyle { get; } = new ElementStyle();
        public string LicenseKey { get; set; }
        public event CancelEventHandler BackButtonClick, NextButtonClick, FinishButtonClick, CancelButtonClick;

        internal int SelectedPageIndex
        {
            get => selected;
            set
            {
                selected = value;
                for (int i = 0; i < WizardPages.Count; i++) WizardPages[i].Visible = i == value;
                // Back leads from every page but the first, Next from every page but the last; Finish ends the last.
                back.Enabled = value > 0;
                next.Enabled = value < WizardPages.Count - 1;
                finish.Enabled = value == WizardPages.Count - 1;
            }
        }

        void Step(CancelEventHandler handler, int delta)
        {
            var e = new CancelEventArgs();
            handler?.Invoke(this, e);
            if (!e.Cancel && selected + delta >= 0 && selected + delta < WizardPages.Count) SelectedPageIndex = selected + delta;
        }

        // Cancel closes the wizard's form with DialogResult.Cancel, unless a CancelButtonClick handler sets e.Cancel.
        void Cancel()
        {
            var e = new CancelEventArgs();
            CancelButtonClick?.Invoke(this, e);
            if (!e.Cancel && FindForm() is Form form)
            {
                form.DialogResult = DialogResult.Cancel;
                form.Close();
            }
        }
    }

    public class WizardPageCollection : System.Collections.ObjectModel.Collection<WizardPage>
    {
        readonly Wizard owner;

        internal WizardPageCollection(Wizard owner) => this.owner = owner;

        public void AddRange(WizardPage[] pages)
        {
            foreach (var page in pages) Add(page);
        }

        protected override void InsertItem(int index, WizardPage item)
        {
            base.InsertItem(index, item);
            item.Dock = DockStyle.Fill;
            owner.Controls.Add(item);
            item.BringToFront();
            owner.SelectedPageIndex = owner.SelectedPageIndex;
        }
    }

    public class WizardPage : Panel
    {
        /// <summary>
        /// This stub never shows PageTitle or PageDescription, and the wizard has no header at all.
        /// DotNetBar's Wizard shows both in the header above the page.
        /// </summary>
        public string PageTitle { get; set; }
        public string PageDescription { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class CheckBoxX : CheckBox, BaseItemControl
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Color TextColor { get => ForeColor; set => ForeColor = value; }
        public bool EnableMnemonicWithAltKeyOnly { get; set; }
        public bool ConsiderEmptyStringAsNull { get; set; }
        public event EventHandler CheckValueChanged;

        public object CheckValue
        {
            // The checked and unchecked values are fixed at "Y" and "N" in this stub, and
            // ConsiderEmptyStringAsNull is ignored. DotNetBar takes these values from
            // CheckValueChecked and CheckValueUnchecked, whose defaults they are.
            get => Checked ? "Y" : "N";
            set => Checked = "Y".Equals(value) || true.Equals(value);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && CheckBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckBoxX x && x.CheckBoxStyle == eCheckBoxStyle.RadioButton) x.Checked = false;
            base.OnCheckedChanged(e);
            CheckValueChanged?.Invoke(this, e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton && Checked) return;
            base.OnClick(e);
        }
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        // An owner-drawn item is drawn as the library draws it (background, the item's text, focus); a form's DrawItem handler draws over it.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0) TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        /// <summary>
        /// This stub stores WatermarkText and WatermarkBehavior but never draws them, unlike
        /// DotNetBar's TextBoxX, which shows the watermark text in an empty box.
        /// </summary>
        public string WatermarkText { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }
    }

    public class GroupPanel : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool DrawTitleBox { get; set; }
        public bool ShowFocusRectangle { get; set; }

        [Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        readonly HashSet<Control> placed = new HashSet<Control>();

        int TitleHeight => Font.Height + 4;

        // The designer places children in the area below the title (if any), so each is moved down once, after it is placed.
        protected override void OnLayout(LayoutEventArgs e)
        {
            foreach (Control c in Controls)
                if (c.Dock == DockStyle.None && !string.IsNullOrEmpty(Text) && placed.Add(c)) c.Top += TitleHeight;
            base.OnLayout(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, TitleHeight / 2, Width, Height - TitleHeight / 2), SystemColors.ControlDark, ButtonBorderStyle.Solid);
            var size = TextRenderer.MeasureText(Text, Font);
            using (var brush = new SolidBrush(BackColor)) e.Graphics.FillRectangle(brush, 6, 0, string.IsNullOrEmpty(Text) ? 0 : size.Width, TitleHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(6, 2), ForeColor);
        }
    }

    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// TextVisible is only stored in this stub, so no text is drawn on the bar, unlike
        /// DotNetBar's ProgressBarX, which writes its Text over the bar when it is set.
        /// </summary>
        public bool TextVisible { get; set; }
    }

    public class DataGridViewX : DataGridView
    {
        public bool HighlightSelectedColumnHeaders { get; set; }
        public eScrollBarAppearance ScrollBarAppearance { get; set; }

        // A data source that is no list (the monitors' device dictionaries) is taken and binds no rows, as the
        // Windows grid takes it; Mono's grid refuses it (NotSupportedException), so the grid holds it unbound.
        object unbound;
        public new object DataSource
        {
            get => unbound ?? base.DataSource;
            set
            {
                if (value == null || value is System.Collections.IList || value is IListSource)
                {
                    unbound = null;
                    base.DataSource = value;
                    return;
                }
                base.DataSource = null;
                if (unbound != value)
                {
                    unbound = value;
                    OnDataSourceChanged(EventArgs.Empty);
                }
            }
        }

        // Enter and Escape typed in a box laid over a cell (a child of the grid other than its own editing control)
        // reach the box's key handlers, as in a text box outside a grid; Mono's grid takes them as its own (the
        // current cell moved down) before the box sees them.
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if ((key == Keys.Enter || key == Keys.Escape) && Controls.Cast<Control>().Any(c => c.ContainsFocus && c != EditingControl)) return false;
            return base.ProcessDialogKey(keyData);
        }
    }

    public class ListViewEx : ListView
    {
        static readonly Rendering.Office2007Renderer renderer = new Rendering.Office2007Renderer();

        public ElementStyle Border { get; } = new ElementStyle();

        public Rendering.Office2007Renderer GetRenderer() => renderer;

        // In virtual mode the Windows list view's Clear takes its columns and leaves its items to VirtualListSize;
        // Mono's refuses it (InvalidOperationException).
        public new void Clear()
        {
            if (VirtualMode) Columns.Clear(); else base.Clear();
        }
    }

    // A combo box whose drop-down list shows the nodes of its tree, indented by level.
    public class ComboTree : ComboBox
    {
        public ComboTree()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FormattingEnabled = true;
        }

        public AdvTree.AdvTree AdvTree { get; } = new AdvTree.AdvTree();
        public AdvTree.NodeCollection Nodes => AdvTree.Nodes;
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Editors.InputButtonSettings ButtonDropDown { get; } = new Editors.InputButtonSettings();
        public eDotNetBarStyle Style { get; set; }
        public bool KeyboardSearchNoSelectionAllowed { get; set; }
        public string LicenseKey { get; set; }

        public AdvTree.Node SelectedNode
        {
            get => SelectedItem as AdvTree.Node;
            set { Fill(); SelectedItem = value; }
        }

        void Fill()
        {
            var selected = SelectedItem;
            Items.Clear();
            foreach (var node in Flatten(Nodes)) Items.Add(node);
            SelectedItem = selected;
        }

        static IEnumerable<AdvTree.Node> Flatten(AdvTree.NodeCollection nodes) => nodes.SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));

        protected override void OnDropDown(EventArgs e)
        {
            Fill();
            base.OnDropDown(e);
        }

        protected override void OnFormat(ListControlConvertEventArgs e)
        {
            if (e.ListItem is AdvTree.Node node) e.Value = new string(' ', 2 * node.Level) + node.Text;
            else base.OnFormat(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            if (SelectedNode?.Selectable == false) SelectedIndex = -1;
            base.OnSelectionChangeCommitted(e);
        }
    }

    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
        internal readonly ContextMenuStrip Menu = new ContextMenuStrip();

        public DataGridViewButtonXColumn()
        {
            CellTemplate = new DataGridViewButtonXCell();
            SubItems = new SubItemsCollection(null, Menu.Items);
        }

        public SubItemsCollection SubItems { get; }
        public Image Image { get; set; }
        public eButtonColor ColorTable { get; set; }
        public eButtonTextAlignment TextAlignment { get; set; }
    }

    public class DataGridViewButtonXCell : DataGridViewButtonCell
    {
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            base.OnClick(e);
            if (OwningColumn is DataGridViewButtonXColumn column && column.SubItems.Count > 0)
            {
                var cell = DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                column.Menu.Show(DataGridView, new Point(cell.Left, cell.Bottom));
            }
        }
    }

    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn
    {
        public bool Checked { get; set; }
        public CheckState CheckState { get; set; }
        public object CheckValue { get; set; }
    }

    public class DataGridViewDoubleInputColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// In this stub MinValue, MaxValue, Increment and ShowUpDown are only stored: cells are
        /// edited in a plain text box with no range check. DotNetBar's column edits through a
        /// numeric input that keeps these limits and shows spin buttons.
        /// </summary>
        public double MinValue { get; set; } = double.MinValue;
        public double MaxValue { get; set; } = double.MaxValue;
        public double Increment { get; set; }
        public bool ShowUpDown { get; set; }
        public string DisplayFormat { get => DefaultCellStyle.Format; set => DefaultCellStyle.Format = value; }
    }

    public class DataGridViewIntegerInputColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// The limits and ShowUpDown are only stored in this stub, so integer cells are edited as
        /// unchecked text, unlike DotNetBar, which edits them in a numeric input held to the range.
        /// </summary>
        public int MaxValue { get; set; } = int.MaxValue;
        public int MinValue { get; set; } = int.MinValue;
        public bool ShowUpDown { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    // A text column whose editor opens DropDownControl below the cell on F4 or Alt+Down.
    public class DataGridViewTextBoxDropDownColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewTextBoxDropDownColumn()
        {
            CellTemplate = new DataGridViewTextBoxDropDownCell();
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Editors.InputButtonSettings ButtonDropDown { get; } = new Editors.InputButtonSettings();
        public Control DropDownControl { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public ImeMode ImeMode { get; set; }
        public RightToLeft RightToLeft { get; set; }
        public char PasswordChar { get; set; }
        public string Text { get; set; }
    }

    public class DataGridViewTextBoxDropDownCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(DataGridViewTextBoxDropDownEditingControl);
    }

    public class DataGridViewTextBoxDropDownEditingControl : DataGridViewTextBoxEditingControl
    {
        Control DropDownControl => (EditingControlDataGridView?.CurrentCell?.OwningColumn as DataGridViewTextBoxDropDownColumn)?.DropDownControl;

        public override bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            return keyData == Keys.F4 || keyData == (Keys.Alt | Keys.Down) || base.EditingControlWantsInputKey(keyData, dataGridViewWantsInputKey);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            var dropDown = DropDownControl;
            if (dropDown != null && (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)))
            {
                if (!dropDown.Visible && dropDown.Parent != null)
                {
                    dropDown.Location = dropDown.Parent.PointToClient(PointToScreen(new Point(0, Height)));
                    dropDown.BringToFront();
                }
                dropDown.Visible = !dropDown.Visible;
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            var dropDown = DropDownControl;
            if (dropDown != null && !dropDown.ContainsFocus) dropDown.Visible = false;
            base.OnLeave(e);
        }
    }

    public class DataGridViewIpAddressInputColumn : DataGridViewTextBoxColumn
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool AutoOverwrite { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public ImeMode ImeMode { get; set; }
        public RightToLeft RightToLeft { get; set; }
        public string Text { get; set; }
    }

    public class DataGridViewMaskedTextBoxAdvColumn : DataGridViewTextBoxColumn
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public ImeMode ImeMode { get; set; }
        public RightToLeft RightToLeft { get; set; }
        public string Text { get; set; }
        public string Mask { get; set; }
        public char PasswordChar { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }

    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewLabelXColumn()
        {
            CellTemplate = new DataGridViewLabelXCell();
            ReadOnly = true;
        }

        public Image Image { get; set; }
        public bool EnableMarkup { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public event EventHandler<BeforeCellPaintEventArgs> BeforeCellPaint;

        internal void OnBeforeCellPaint(int row) => BeforeCellPaint?.Invoke(this, new BeforeCellPaintEventArgs(row));
    }

    class DataGridViewLabelXCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            var column = OwningColumn as DataGridViewLabelXColumn;
            column?.OnBeforeCellPaint(rowIndex);
            var image = column?.Image;
            if (image != null) cellStyle.Padding = new Padding(image.Width + 4, 0, 0, 0);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            if (image != null) graphics.DrawImage(image, cellBounds.Left + 2, cellBounds.Top + (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
        }
    }

    public class BeforeCellPaintEventArgs : EventArgs
    {
        public BeforeCellPaintEventArgs(int rowIndex) => RowIndex = rowIndex;

        public int RowIndex { get; }
    }

    // A ring that fills by Value out of Maximum, with ProgressTextFormat written in its middle.
    public class CircularProgress : Control
    {
        int value;

        public CircularProgress()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public int Maximum { get; set; } = 100;

        public string ProgressTextFormat { get; set; } = "";

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(0, Math.Min(Maximum, value)); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int side = Math.Min(Width, Height) - 8;
            if (side <= 0)
                return;
            var ring = new System.Drawing.Rectangle((Width - side) / 2, (Height - side) / 2, side, side);
            using (var pen = new System.Drawing.Pen(System.Drawing.Color.SteelBlue, 4))
                e.Graphics.DrawArc(pen, ring, -90, Maximum > 0 ? 360f * value / Maximum : 0);
            // This stub draws ProgressTextFormat as it stands and never puts Value into it, and
            // the ring always uses a fixed colour. DotNetBar fills the value into the format's
            // placeholder.
            TextRenderer.DrawText(e.Graphics, ProgressTextFormat, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}

/*
 * Builds a two-page find-and-replace form entirely in code. InitializeComponent first has
 * CreateControls construct every control field, because each later step reads those fields. It
 * then sizes, captions and nests them with small static helpers: Stack lines up the bottom
 * buttons, Caption sets English texts and widths, Pair boxes two option boxes together, and Group
 * titles a group panel and hands its children to Flow, which wraps them in a FlowLayoutPanel. The
 * device and font pages sit in a tab control with a hidden tab strip, beside a left item panel
 * holding the Device and Font buttons, and the device page is selected first.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3.Global;
using WNVGlobalHelper = WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Find and replace dialog: a device page (the device to find, what it changes to, the parts
    /// and screens searched) and a font page (the font to find, the font it changes to, the
    /// screens searched), chosen with the two buttons on the left. The replace handler fills and
    /// reads the controls declared in ReplaceDialog.Designer.cs.
    /// </summary>
    public partial class ReplaceDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// A list view that never shows a horizontal scroll bar.
        /// </summary>
        public class NoHorizontalScrollListView : WindOINV3.Controls.ExtendedListView
        {
            /// <summary>
            /// Calls ShowScrollBar with the window handle before each message reaches the base list
            /// view, but only in List or Details view; in other views messages pass through
            /// untouched.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if (View == View.List || View == View.Details)
                    WNVGlobalHelper.Win32.ShowScrollBar(Handle, 0, 0);
                base.WndProc(ref m);
            }

            public NoHorizontalScrollListView() : base(true) { }
        }

        /// <summary>
        /// Order matters here. CreateControls must run first or every field below is null, and
        /// SuspendLayout holds layout until the final ResumeLayout(false). Docking follows add
        /// order: buttonPanel, added after mainPanel, is docked first and takes the bottom 40
        /// pixels, leaving the rest to mainPanel. Inside mainPanel, chartTypes is added after
        /// tbcMain, so it takes 100 pixels on the left and the tab control fills the remainder.
        /// Caption must run before Pair, which reads the 140-pixel widths Caption gives the option
        /// boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CreateControls();
            this.SuspendLayout();

            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Height = 40;
            Stack(this.buttonPanel, this.btnReplace, this.btnClose);
            this.btnReplace.Text = "Replace";
            this.btnClose.Text = "Close";

            this.mainPanel.Dock = DockStyle.Fill;
            this.chartTypes.Dock = DockStyle.Left;
            this.chartTypes.Width = 100;
            this.chartTypes.Items.Add(this.btnDeviceTab);
            this.chartTypes.Items.Add(this.btnFontTab);
            this.btnDeviceTab.Text = "Device";
            this.btnFontTab.Text = "Font";
            this.tbcMain.Dock = DockStyle.Fill;
            this.tabControlPanelDevice.Dock = DockStyle.Fill;
            this.tabControlPanelDevice.TabItem = this.tabDevice;
            this.tabDevice.AttachedControl = this.tabControlPanelDevice;
            this.tabControlPanelFont.Dock = DockStyle.Fill;
            this.tabControlPanelFont.TabItem = this.tabFont;
            this.tabFont.AttachedControl = this.tabControlPanelFont;
            this.tbcMain.Controls.Add(this.tabControlPanelDevice);
            this.tbcMain.Controls.Add(this.tabControlPanelFont);
            this.tbcMain.Tabs.Add(this.tabDevice);
            this.tbcMain.Tabs.Add(this.tabFont);
            this.tbcMain.SelectedTabIndex = 0;
            this.tbcMain.TabsVisible = false;
            this.mainPanel.Controls.Add(this.tbcMain);
            this.mainPanel.Controls.Add(this.chartTypes);

            // Device page
            Caption(this.findDeviceLbl, "Device:", this.findDeviceTypeLbl, "Device type:", this.deviceLbl, "Device:",
                this.deviceTypeLbl, "Device type:", this.bitLbl, "Bit:", this.addressLbl, "Address:", this.startAddressLbl,
                "Start address:", this.endAddressLbl, "End address:", this.pointsToReplaceLbl, "Points to replace:",
                this.lblReplaceType, "Replace:", this.bitDeviceRb, "Bit device", this.wordDeviceRb, "Word device",
                this.deviceAddressRb, "Device address", this.relativeAddressRb, "Address number", this.changeToDeviceLbl,
                "Device:", this.changrToDeviceTypeLbl, "Device type:", this.changeToBitLbl, "Bit:", this.changeToAddressLbl,
                "Address:", this.relativeValueLbl, "Relative value:", this.targetLbl, "Parts:", this.allObjectsRb, "All parts",
                this.sepcifyObjectsRb, "Specified parts", this.TextCb, "Text", this.bitButtonCb, "Bit Button", this.wordButtonCb,
                "Word Button", this.lampCb, "Pilot Lamp", this.printButtonCb, "Print Button", this.keyButtonCb, "Key Button",
                this.multiButtonCb, "Multi Button", this.gotoScreenCb, "Goto Screen", this.multiLampCb, "Multi-State Lamp",
                this.numbericalInputCb, "Numerical Input", this.numericalDisplayCb, "Numerical Display",
                this.btnDeviceSearchRangeAdd, "Add", this.btnDeviceSearchRangeRemove, "Remove", this.btnAddress, "...",
                this.btnChangeToAddress, "...", this.btnStartAddress, "...", this.btnEndAddress, "...");
            this.clNO.Text = "No.";
            this.clScreenType.Text = "Type";
            // At least one point is replaced; an address number shifts either way.
            this.pointsToReplaceNumericUpDown.Minimum = 1;
            this.relativeValueNumericUpDown.Minimum = -this.relativeValueNumericUpDown.Maximum;
            this.devicePanel.Dock = DockStyle.Fill;
            this.tabControlPanelDevice.Controls.Add(this.devicePanel);
            Group(this.groupPanel1, "Find", this.findDeviceTypeLbl, this.findDeviceTypeCmbBx, this.findDeviceLbl,
                this.findDeviceCmbBx, this.deviceTypeLbl, this.deviceTypeCmbBx, this.deviceLbl, this.deviceCmbBx, this.bitLbl,
                this.bitNumericUpDown, this.addressLbl, this.addressNumericUpDown, this.addressTxtBx, this.btnAddress,
                this.startAddressLbl, this.startAddressNumericUpDown, this.startAddressTxtBx, this.btnStartAddress,
                this.endAddressLbl, this.endAddressNumericUpDown, this.endAddressTxtBx, this.btnEndAddress,
                this.pointsToReplaceLbl, this.pointsToReplaceNumericUpDown);
            Group(this.gpDeviceAddress, "Device address", this.changrToDeviceTypeLbl, this.changeToDeviceTypeCmbBx,
                this.changeToDeviceLbl, this.changeToDeviceCmbBx, this.changeToBitLbl, this.changeToBitNumericUpDown,
                this.changeToAddressLbl, this.changeToAddressNumericUpDown, this.changeToAddressTxtBx, this.btnChangeToAddress);
            Group(this.gpAddressNumber, "Address number", this.relativeValueLbl, this.relativeValueNumericUpDown);
            Group(this.groupPanel2, "Change to", this.lblReplaceType, Pair(this.bitDeviceRb, this.wordDeviceRb),
                Pair(this.deviceAddressRb, this.relativeAddressRb), this.gpDeviceAddress, this.gpAddressNumber);
            this.groupPanel2.Height += this.gpDeviceAddress.Height + this.gpAddressNumber.Height;
            // The handler takes the panel's own controls as the part check boxes: they stand in it directly, four a row.
            Control[] parts = { this.TextCb, this.bitButtonCb, this.wordButtonCb, this.lampCb, this.printButtonCb,
                this.keyButtonCb, this.multiButtonCb, this.gotoScreenCb, this.multiLampCb, this.numbericalInputCb,
                this.numericalDisplayCb };
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i].SetBounds(4 + 144 * (i % 4), 4 + 24 * (i / 4), 140, 22);
                this.partsCbPanel.Controls.Add(parts[i]);
            }
            this.partsCbPanel.Size = new System.Drawing.Size(584, 80);
            Group(this.groupPanel3, "Target", this.targetLbl, this.allObjectsRb,
                this.sepcifyObjectsRb, this.partsCbPanel);
            this.groupPanel3.Height += this.partsCbPanel.Height;
            this.deviceTargetListView.View = View.Details;
            this.deviceTargetListView.Size = new System.Drawing.Size(300, 80);
            this.deviceTargetListView.Columns.Add(this.clNO);
            this.deviceTargetListView.Columns.Add(this.clScreenType);
            Group(this.groupPanel4, "Search range", this.deviceSearchRangeTargetCmbBx, this.btnDeviceSearchRangeAdd,
                this.btnDeviceSearchRangeRemove, this.deviceTargetListView);
            this.groupPanel4.Height += this.deviceTargetListView.Height;
            Flow(this.devicePanel, this.groupPanel1, this.groupPanel2, this.groupPanel3, this.groupPanel4, this.groupPanel5,
                this.groupPanel6);

            // Font page
            this.fontPanel.Dock = DockStyle.Fill;
            this.tabControlPanelFont.Controls.Add(this.fontPanel);
            Flow(this.findPanel, this.findStyleLbl, this.findStyleCmbBx, this.findSizeLbl, this.findSizeNumericUpDown,
                this.findMagnificationLbl, this.findMagnificationWLbl, this.findMagnificationWCmbBx, this.findMagnificationHLbl,
                this.findMagnificationHCmbBx);
            Flow(this.findWindowsPanel, this.findWindowsFontLbl, this.findWindowsStyleLbl, this.findWindowsStyleValLbl,
                this.findWindowsSizeLbl, this.findWindowsSizeValLbl, this.findWindowsCharSetLbl, this.findWindowsCharSetValLbl,
                this.findWindowsBtn);
            this.findWindowsPanel.Visible = false;
            this.findSampleGroupBox.Controls.Add(this.findSamplePanel);
            this.findSamplePanel.Dock = DockStyle.Fill;
            Group(this.findGroupPanel, "Find", this.lblFontFind, this.fontFindCmbBx, this.findPanel, this.findWindowsPanel,
                this.findSampleGroupBox);
            Flow(this.panel2, this.changeWindowsFontLbl, this.changeWindowsStyleLbl, this.changeWindowsStyleValLbl,
                this.changeWindowsSizeLbl, this.changeWindowsSizeValLbl, this.changeCharcterSetLbl, this.changeCharcterSetValLbl,
                this.changeWindowsChangeBtn);
            this.changeSampleGroupBox.Controls.Add(this.changeSamplePanel);
            this.changeSamplePanel.Dock = DockStyle.Fill;
            Group(this.changeToGroupPanel, "Change to", this.changeToLbl, this.panel2, this.changeSampleGroupBox);
            this.fontTargetListView.View = View.Details;
            this.fontTargetListView.Columns.Add(this.columnHeader1);
            this.fontTargetListView.Columns.Add(this.columnHeader2);
            this.fontTargetListView.Columns.Add(this.columnHeader4);
            Group(this.fontSearchRangeGroupPanel, "Search range", this.lblSearchRange, this.labelX1, this.fontSearchRangeTargetLbl,
                this.fontSearchRangeTargetCmbBx, this.fontSearchRangeAddBtn, this.fontSearchRangeDeleteBtn, this.fontTargetListView);
            Flow(this.fontPanel, this.findGroupPanel, this.changeToGroupPanel, this.fontSearchRangeGroupPanel, this.groupPanel9);

            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.buttonPanel);
            this.ClientSize = new System.Drawing.Size(760, 640);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ReplaceDialog";
            this.Text = "Replace";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only constructs the controls and column headers and sets no property on them; sizing,
        /// captions and nesting all happen afterwards in InitializeComponent, which calls this
        /// first, so a new control needs both a line here and its layout there.
        /// </summary>
        private void CreateControls()
        {
            this.btnClose = new ButtonX();
            this.btnReplace = new ButtonX();
            this.deviceTargetListView = new NoHorizontalScrollListView();
            this.clNO = new ColumnHeader();
            this.clScreenType = new ColumnHeader();
            this.btnDeviceSearchRangeRemove = new ButtonX();
            this.btnDeviceSearchRangeAdd = new ButtonX();
            this.deviceSearchRangeTargetCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.addressTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnAddress = new ButtonX();
            this.changeToAddressTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnChangeToAddress = new ButtonX();
            this.startAddressTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnStartAddress = new ButtonX();
            this.findDeviceTypeCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.findDeviceCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            // The tab buttons are ButtonItem items, not controls, which is why InitializeComponent
            // adds them to chartTypes.Items rather than to a Controls collection.
            this.btnDeviceTab = new ButtonItem();
            this.btnFontTab = new ButtonItem();
            this.tbcMain = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelDevice = new TabControlPanel();
            this.devicePanel = new ItemPanel();
            this.lblPointsToReplace = new LabelX();
            this.lblChangedTo = new LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblFind = new LabelX();
            this.lblTargetDevice = new LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblReplaceType = new LabelX();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.controlContainerItem1 = new ControlContainerItem();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gpDeviceAddress = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblSetting = new LabelX();
            this.gpAddressNumber = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.controlContainerItem2 = new ControlContainerItem();
            this.tabControlPanelFont = new TabControlPanel();
            this.fontPanel = new ItemPanel();
            this.lblSearchRange = new LabelX();
            this.controlContainerItem3 = new ControlContainerItem();
            this.groupPanel9 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.controlContainerItem4 = new ControlContainerItem();
            this.findGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.fontFindCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.controlContainerItem6 = new ControlContainerItem();
            this.findWindowsBtn = new ButtonX();
            this.findStyleCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.findMagnificationWCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.findMagnificationHCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.changeToLbl = new LabelX();
            this.changeToGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panel2 = new Panel();
            this.changeWindowsChangeBtn = new ButtonX();
            this.changeCharcterSetLbl = new LabelX();
            this.changeWindowsSizeLbl = new LabelX();
            this.changeWindowsStyleLbl = new LabelX();
            this.changeSampleGroupBox = new GroupBox();
            this.labelX1 = new LabelX();
            this.fontSearchRangeGroupPanel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.fontTargetListView = new NoHorizontalScrollListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.fontSearchRangeTargetLbl = new LabelX();
            this.fontSearchRangeDeleteBtn = new ButtonX();
            this.fontSearchRangeTargetCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.fontSearchRangeAddBtn = new ButtonX();
            this.allObjectsRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.sepcifyObjectsRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.TextCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bitButtonCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.relativeAddressRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.deviceAddressRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wordDeviceRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bitDeviceRb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lampCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.wordButtonCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.addressLbl = new LabelX();
            this.deviceTypeLbl = new LabelX();
            this.deviceLbl = new LabelX();
            this.bitLbl = new LabelX();
            this.pointsToReplaceLbl = new LabelX();
            this.pointsToReplaceNumericUpDown = new WNVNumericUpDownControl();
            this.bitNumericUpDown = new WNVNumericUpDownControl();
            this.addressNumericUpDown = new WNVNumericUpDownControl();
            this.deviceTypeCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.deviceCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.changeToDeviceTypeCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.changeToDeviceCmbBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.changeToBitNumericUpDown = new WNVNumericUpDownControl();
            this.changeToAddressNumericUpDown = new WNVNumericUpDownControl();
            this.relativeValueNumericUpDown = new WNVNumericUpDownControl();
            this.startAddressNumericUpDown = new WNVNumericUpDownControl();
            this.changeToBitLbl = new LabelX();
            this.changeToAddressLbl = new LabelX();
            this.relativeValueLbl = new LabelX();
            this.startAddressLbl = new LabelX();
            this.changrToDeviceTypeLbl = new LabelX();
            this.changeToDeviceLbl = new LabelX();
            this.findDeviceTypeLbl = new LabelX();
            this.findDeviceLbl = new LabelX();
            this.targetLbl = new LabelX();
            this.findWindowsStyleLbl = new LabelX();
            this.findWindowsSizeLbl = new LabelX();
            this.findWindowsCharSetLbl = new LabelX();
            this.findMagnificationWLbl = new LabelX();
            this.findMagnificationLbl = new LabelX();
            this.findSizeLbl = new LabelX();
            this.findStyleLbl = new LabelX();
            // partsCbPanel holds the eleven part check boxes directly, in a grid
            // InitializeComponent places by hand rather than through Flow: index i goes to x 4 +
            // 144 * (i % 4), y 4 + 24 * (i / 4), so i = 5 lands at (148, 28) and three rows fit in
            // the 80-pixel height.
            this.partsCbPanel = new Panel();
            this.btnEndAddress = new ButtonX();
            this.endAddressNumericUpDown = new WNVNumericUpDownControl();
            this.endAddressLbl = new LabelX();
            this.endAddressTxtBx = new DevComponents.DotNetBar.Controls.TextBoxX();
            // findPanel, findWindowsPanel and panel2 are plain Panel instances, so Flow makes each
            // of them size itself to its contents.
            this.findPanel = new Panel();
            this.findWindowsPanel = new Panel();
            this.findSizeNumericUpDown = new WNVNumericUpDownControl();
            this.findMagnificationHLbl = new LabelX();
            this.findWindowsStyleValLbl = new LabelX();
            this.findWindowsFontLbl = new LabelX();
            this.findWindowsSizeValLbl = new LabelX();
            this.findWindowsCharSetValLbl = new LabelX();
            this.changeWindowsStyleValLbl = new LabelX();
            this.changeWindowsSizeValLbl = new LabelX();
            this.changeWindowsFontLbl = new LabelX();
            this.changeCharcterSetValLbl = new LabelX();
            this.findSamplePanel = new Panel();
            this.changeSamplePanel = new Panel();
            this.findSampleGroupBox = new GroupBox();
            this.columnHeader4 = new ColumnHeader();
            this.printButtonCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.keyButtonCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.multiButtonCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gotoScreenCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.multiLampCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            // tabFont and tabDevice are linked to their panels in both directions in
            // InitializeComponent, through TabItem and AttachedControl.
            this.tabFont = new TabItem();
            this.tabDevice = new TabItem();
            this.buttonPanel = new Panel();
            this.mainPanel = new Panel();
            this.chartTypes = new ItemPanel();
            this.numbericalInputCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.numericalDisplayCb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblFontFind = new LabelX();
        }

        // Puts the controls side by side in a row.
        private static void Stack(Control parent, params Control[] children)
        {
            // With btnReplace and btnClose, the first lands at x 8 and the second at x 116, each
            // 100 wide with an 8-pixel gap, 8 pixels from the top of the 40-pixel button panel.
            int x = 8;
            foreach (Control child in children)
            {
                child.Location = new System.Drawing.Point(x, 8);
                child.Width = 100;
                x += 108;
                parent.Controls.Add(child);
            }
        }

        // Lets the controls flow left to right, wrapping at the container's width.
        private static void Flow(Control parent, params Control[] children)
        {
            // AddRange moves the given controls into this new FlowLayoutPanel, so a control passed
            // to two Flow or Group calls ends up only in the last one.
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.Dock = DockStyle.Fill;
            // In a fixed-size parent such as a group panel, rows past its height scroll instead of
            // being cut off.
            flow.AutoScroll = true;
            flow.Controls.AddRange(children);
            parent.Controls.Add(flow);
            // In front of an item panel's own item strip, which fills it too.
            flow.BringToFront();
            // Plain panels grow to their content instead: the flow is undocked and autosized and
            // the panel autosizes around it; GroupPanel is left out because Group has already
            // fixed its size.
            if (parent is Panel && !(parent is DevComponents.DotNetBar.Controls.GroupPanel))
            {
                ((Panel)parent).AutoSize = true;
                flow.AutoSize = true;
                flow.Dock = DockStyle.None;
                // A height of 0 sets no height limit, so the flow wraps at 600 pixels wide and
                // grows downwards as needed.
                flow.MaximumSize = new System.Drawing.Size(600, 0);
            }
        }

        // Gives each control (even places) the English caption after it; labels and check boxes wide enough for
        // theirs, so that two labelled fields stand in a group's row.
        private static void Caption(params object[] pairs)
        {
            // Arguments are read two at a time, a Control then its string, and an odd count throws
            // on the missing last caption; for example, (bitLbl, "Bit:") sets the label's text and
            // widens it to 140.
            for (int i = 0; i < pairs.Length; i += 2)
            {
                ((Control)pairs[i]).Text = (string)pairs[i + 1];
                // ButtonX controls keep their own width, so the Add, Remove and '...' buttons are
                // not stretched to 140.
                if (!(pairs[i] is ButtonX))
                {
                    ((Control)pairs[i]).Width = 140;
                }
            }
        }

        // A pair of option boxes that takes one choice: side by side in a panel of their own.
        private static Panel Pair(DevComponents.DotNetBar.Controls.CheckBoxX first, DevComponents.DotNetBar.Controls.CheckBoxX second)
        {
            first.CheckBoxStyle = second.CheckBoxStyle = eCheckBoxStyle.RadioButton;
            // first stays at its default left of 0, and Caption has already widened both boxes to
            // 140, so second starts at 144 and the panel built next is 284 wide (second.Right) and
            // as tall as the first box.
            second.Left = first.Width + 4;
            Panel pair = new Panel { Size = new System.Drawing.Size(second.Right, first.Height) };
            pair.Controls.Add(first);
            pair.Controls.Add(second);
            return pair;
        }

        // A titled group whose controls flow inside it.
        private static void Group(DevComponents.DotNetBar.Controls.GroupPanel group, string text, params Control[] children)
        {
            group.Text = text;
            // The controls flow below the title.
            group.Padding = new Padding(0, group.Font.Height + 4, 0, 0);
            // Height is 60 plus 30 per row of four children, rounded up by (n + 3) / 4.
            // gpAddressNumber has 2 children, so 90; gpDeviceAddress has 10, so three rows give
            // 150; groupPanel2 has 5 and gets 120, and InitializeComponent then adds the other two
            // heights for 360. Width 600 matches the wrap width Flow gives plain panels.
            group.Size = new System.Drawing.Size(600, 60 + 30 * ((children.Length + 3) / 4));
            // Because group is a GroupPanel, the flow stays docked to fill the padded area and
            // scrolls when its rows outgrow the height computed above.
            Flow(group, children);
        }
    }
}

namespace WindOINV4.CommonDialog
{
	public partial class WindLDROptions : System.Windows.Forms.Form
	{
		void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindLDROptions));

			// 
			// labelItem9
			// 
			this.labelItem9.PaddingLeft = 8;
            this.labelItem9.PaddingRight = 1;
            this.labelItem9.PaddingTop = 1;
            this.labelItem9.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem9.Tag = "TXT=RUNG_DISPLAY_0;";
            this.labelItem9.Text = "Rung Display";
			// 
			// itemContainer6
			// 
			this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.ItemSpacing = 5;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkShowRungComment});
			// 
			// chkShowRungComment
			// 
			this.chkShowRungComment.Name = "chkShowRungComment";
            this.chkShowRungComment.Tag = "TXT=SHOW_RUNG_COMMENT_0;";
            this.chkShowRungComment.Text = "Show Rung Comment";
			// 
			// itemContainer7
			// 
			this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.ItemSpacing = 5;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkShowRung});
			// 
			// chkShowRung
			// 
			this.chkShowRung.Name = "chkShowRung";
            this.chkShowRung.Tag = "TXT=SHOW_RUNG_0;";
            this.chkShowRung.Text = "Show Rung";
			// 
			// itemContainer9
			// 
			this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.ItemSpacing = 5;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkShowRungSeparator});
			// 
			// chkShowRungSeparator
			// 
			this.chkShowRungSeparator.Name = "chkShowRungSeparator";
            this.chkShowRungSeparator.Tag = "TXT=SHOW_RUNG_SEPARATOR_0;";
            this.chkShowRungSeparator.Text = "Show Rung Separator";
			// 
			// itemContainer15
			// 
			this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer15.ItemSpacing = 5;
            this.itemContainer15.Name = "itemContainer15";
            this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkShowMnemonics});
			// 
			// chkShowMnemonics
			// 
			this.chkShowMnemonics.Name = "chkShowMnemonics";
            this.chkShowMnemonics.Tag = "TXT=SHOW_MNEMONICS_0;";
            this.chkShowMnemonics.Text = "Show Mnemonics";
			// 
			// itemContainer16
			// 
			this.itemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer16.ItemSpacing = 5;
            this.itemContainer16.Name = "itemContainer16";
            this.itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkFixNoColumns,
            this.labelItem8,
            this.controlContainerItem8,
            this.lblLadderColumnRange});
			// 
			// chkFixNoColumns
			// 
			this.chkFixNoColumns.Name = "chkFixNoColumns";
            this.chkFixNoColumns.Tag = "TXT=FIX_NO_OF_COLUMNS_0;";
            this.chkFixNoColumns.Text = "Fix No. Of Columns                      ";
            this.chkFixNoColumns.Click += new System.EventHandler(this.chkFixNoColumns_Click);
			// 
			// labelItem8
			// 
			this.labelItem8.Name = "labelItem8";
            this.labelItem8.Text = "      ";
			// 
			// controlContainerItem8
			// 
			this.controlContainerItem8.AllowItemResize = false;
            this.controlContainerItem8.Control = this.intInputNoOfLadderColumns;
            this.controlContainerItem8.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem8.Name = "controlContainerItem8";
			// 
			// lblLadderColumnRange
			// 
			this.lblLadderColumnRange.Name = "lblLadderColumnRange";
            this.lblLadderColumnRange.Tag = "TXT=INTEGER_RANGE_9_20_0;";
            this.lblLadderColumnRange.Text = "(9-20)";
			// 
			// itemContainer17
			// 
			this.itemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer17.ItemSpacing = 5;
            this.itemContainer17.Name = "itemContainer17";
            this.itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkShowRungContinuously});
			// 
			// chkShowRungContinuously
			// 
			this.chkShowRungContinuously.Name = "chkShowRungContinuously";
            this.chkShowRungContinuously.Tag = "TXT=SHOW_RUNG_CONTINUOUSLY_0;";
            this.chkShowRungContinuously.Text = "Show Rung Continuously";
			// 
			// itemContainer18
			// 
			this.itemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer18.ItemSpacing = 5;
            this.itemContainer18.Name = "itemContainer18";
            this.itemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblColorSelection});
			// 
			// lblColorSelection
			// 
			this.lblColorSelection.Name = "lblColorSelection";
            this.lblColorSelection.PaddingLeft = DEFAULT_AUTOSAVE_DURATION;
            this.lblColorSelection.Tag = "TXT=COLOR_SELECTION_0;";
            this.lblColorSelection.Text = "Color Selection:";
			// 
			// itemContainer19
			// 
			this.itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer19.ItemSpacing = 5;
			this.itemContainer19.Name = "itemContainer19";
			this.itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem37,
            this.controlContainerItem9,
            this.controlContainerItem38,
            this.controlContainerItem14});
			// 
			// controlContainerItem37
			// 
			this.controlContainerItem37.AllowItemResize = false;
			this.controlContainerItem37.Control = this.labelX9;
			this.controlContainerItem37.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem37.Name = "controlContainerItem37";
			// 
			// controlContainerItem9
			// 
			this.controlContainerItem9.AllowItemResize = false;
			this.controlContainerItem9.Control = this.colorPickerBackgroundColor;
			this.controlContainerItem9.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem9.Name = "controlContainerItem9";
			// 
			// controlContainerItem38
			// 
			this.controlContainerItem38.AllowItemResize = false;
			this.controlContainerItem38.Control = this.labelX10;
			this.controlContainerItem38.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem38.Name = "controlContainerItem38";
			// 
			// controlContainerItem14
			// 
			this.controlContainerItem14.AllowItemResize = false;
			this.controlContainerItem14.Control = this.colorPickerRungLine;
			this.controlContainerItem14.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem14.Name = "controlContainerItem14";
			// 
			// itemContainer20
			// 
			this.itemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer20.ItemSpacing = 5;
			this.itemContainer20.Name = "itemContainer20";
			this.itemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem39,
            this.controlContainerItem15,
            this.controlContainerItem40,
            this.controlContainerItem12});
			// 
			// controlContainerItem39
			// 
			this.controlContainerItem39.AllowItemResize = false;
			this.controlContainerItem39.Control = this.labelX11;
			this.controlContainerItem39.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem39.Name = "controlContainerItem39";
			// 
			// controlContainerItem15
			// 
			this.controlContainerItem15.AllowItemResize = false;
			this.controlContainerItem15.Control = this.colorPickerRungNumber;
			this.controlContainerItem15.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem15.Name = "controlContainerItem15";
			// 
			// controlContainerItem40
			// 
			this.controlContainerItem40.AllowItemResize = false;
			this.controlContainerItem40.Control = this.labelX12;
			this.controlContainerItem40.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem40.Name = "controlContainerItem40";
			// 
			// controlContainerItem12
			// 
			this.controlContainerItem12.AllowItemResize = false;
			this.controlContainerItem12.Control = this.colorPickerRungLineNumbers;
			this.controlContainerItem12.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem12.Name = "controlContainerItem12";
			// 
			// itemContainer21
			// 
			this.itemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer21.ItemSpacing = 5;
			this.itemContainer21.Name = "itemContainer21";
			this.itemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem41,
            this.controlContainerItem19,
            this.controlContainerItem42,
            this.controlContainerItem20});
			// 
			// controlContainerItem41
			// 
			this.controlContainerItem41.AllowItemResize = false;
			this.controlContainerItem41.Control = this.labelX13;
			this.controlContainerItem41.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem41.Name = "controlContainerItem41";
			// 
			// controlContainerItem19
			// 
			this.controlContainerItem19.AllowItemResize = false;
			this.controlContainerItem19.Control = this.colorPickerCursorBorder;
			this.controlContainerItem19.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem19.Name = "controlContainerItem19";
			// 
			// controlContainerItem42
			// 
			this.controlContainerItem42.AllowItemResize = false;
			this.controlContainerItem42.Control = this.labelX14;
			this.controlContainerItem42.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem42.Name = "controlContainerItem42";
			// 
			// controlContainerItem20
			// 
			this.controlContainerItem20.AllowItemResize = false;
			this.controlContainerItem20.Control = this.colorPickerCursorBack;
			this.controlContainerItem20.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem20.Name = "controlContainerItem20";
			// 
			// itemContainer22
			// 
			this.itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer22.ItemSpacing = 5;
            this.itemContainer22.Name = "itemContainer22";
			// 
			// labelItem15
			// 
			this.labelItem15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem15.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem15.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem15.Name = "labelItem15";
            this.labelItem15.PaddingBottom = 1;
            this.labelItem15.PaddingLeft = 8;
            this.labelItem15.PaddingRight = 1;
            this.labelItem15.PaddingTop = 1;
            this.labelItem15.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem15.Tag = "TXT=COIL_PARAMETERS_0;";
            this.labelItem15.Text = "Coil Parameters";
			// 
			// itemContainer23
			// 
			this.itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer23.ItemSpacing = 5;
			this.itemContainer23.Name = "itemContainer23";
			this.itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.chkShowRungName});
			// 
			// chkShowRungName
			// 
			this.chkShowRungName.Name = "chkShowRungName";
            this.chkShowRungName.Tag = "TXT=SHOW_TAG_NAME_0;";
            this.chkShowRungName.Text = "Show Tag Name";
			this.chkShowRungName.Click += new System.EventHandler(this.chkShowRungName_Click);
			// 
			// itemContainer24
			// 
			this.itemContainer24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer24.ItemSpacing = 5;
			this.itemContainer24.Name = "itemContainer24";
			this.itemContainer24.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.chkShowAllocationNumber});
			// 
			// chkShowAllocationNumber
			// 
			this.chkShowAllocationNumber.Name = "chkShowAllocationNumber";
            this.chkShowAllocationNumber.Tag = "TXT=SHOW_ALLOCATION_NUMBER_0;";
            this.chkShowAllocationNumber.Text = "Show Device Address";
			this.chkShowAllocationNumber.Click += new System.EventHandler(this.chkShowAllocationNumber_Click);
			// 
			// itemContainer25
			// 
			this.itemContainer25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer25.ItemSpacing = 5;
			this.itemContainer25.Name = "itemContainer25";
			this.itemContainer25.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.controlContainerItem21,
			this.controlContainerItem1,
			this.lblCoilHeightRange});
			// 
			// controlContainerItem21
			// 
			this.controlContainerItem21.AllowItemResize = false;
			this.controlContainerItem21.Control = this.lblxCoilHeight;
			this.controlContainerItem21.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem21.Name = "controlContainerItem21";
			// 
			// controlContainerItem1
			// 
			this.controlContainerItem1.AllowItemResize = false;
			this.controlContainerItem1.Control = this.intInputCoilHeight;
			this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem1.Name = "controlContainerItem1";
			// 
			// lblCoilHeightRange
			// 
			this.lblCoilHeightRange.Name = "lblCoilHeightRange";
            this.lblCoilHeightRange.Tag = "TXT=INTEGER_RANGE_10_25_0;";
            this.lblCoilHeightRange.Text = "(10-25)";
			// 
			// itemContainer26
			// 
			this.itemContainer26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer26.ItemSpacing = 5;
			this.itemContainer26.Name = "itemContainer26";
			this.itemContainer26.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.controlContainerItem22,
			this.controlContainerItem2,
			this.labelItem16});
			// 
			// controlContainerItem22
			// 
			this.controlContainerItem22.AllowItemResize = false;
			this.controlContainerItem22.Control = this.lblxCoilWidth;
			this.controlContainerItem22.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem22.Name = "controlContainerItem22";
			// 
			// controlContainerItem2
			// 
			this.controlContainerItem2.AllowItemResize = false;
			this.controlContainerItem2.Control = this.intInputCoilWidth;
			this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem2.Name = "controlContainerItem2";
			// 
			// labelItem16
			// 
			this.labelItem16.Name = "labelItem16";
            this.labelItem16.Tag = "TXT=INTEGER_RANGE_60_120_0;";
            this.labelItem16.Text = "(60-120)";
			// 
			// itemContainer33
			// 
			this.itemContainer33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer33.ItemSpacing = 5;
			this.itemContainer33.Name = "itemContainer33";
			this.itemContainer33.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.controlContainerItem24,
			this.controlContainerItem6,
			this.lblLineWidthRange});
			// 
			// controlContainerItem24
			// 
			this.controlContainerItem24.AllowItemResize = false;
			this.controlContainerItem24.Control = this.labelX1;
			this.controlContainerItem24.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem24.Name = "controlContainerItem24";
			// 
			// controlContainerItem6
			// 
			this.controlContainerItem6.AllowItemResize = false;
			this.controlContainerItem6.Control = this.intInputLineWidth;
			this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem6.Name = "controlContainerItem6";
			// 
			// lblLineWidthRange
			// 
			this.lblLineWidthRange.Name = "lblLineWidthRange";
            this.lblLineWidthRange.Tag = "TXT=INTEGER_RANGE_1_3_0;";
            this.lblLineWidthRange.Text = "(1-3)";
			// 
			// itemContainer42
			// 
			this.itemContainer42.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer42.ItemSpacing = 5;
			this.itemContainer42.Name = "itemContainer42";
			this.itemContainer42.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.controlContainerItem26,
			this.controlContainerItem7,
			this.lblTagCommentLineRange});
			// 
			// controlContainerItem26
			// 
			this.controlContainerItem26.AllowItemResize = false;
			this.controlContainerItem26.Control = this.labelX2;
			this.controlContainerItem26.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem26.Name = "controlContainerItem26";
			// 
			// controlContainerItem7
			// 
			this.controlContainerItem7.AllowItemResize = false;
			this.controlContainerItem7.Control = this.intInputTagCommentLine;
			this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem7.Name = "controlContainerItem7";
			// 
			// lblTagCommentLineRange
			// 
			this.lblTagCommentLineRange.Name = "lblTagCommentLineRange";
            this.lblTagCommentLineRange.Tag = "TXT=INTEGER_RANGE_0_10_0;";
            this.lblTagCommentLineRange.Text = "(0-10)";
			// 
			// itemContainer43
			// 
			this.itemContainer43.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer43.ItemSpacing = 5;
			this.itemContainer43.Name = "itemContainer43";
			this.itemContainer43.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.labelItem14});
			// 
			// labelItem14
			// 
			this.labelItem14.BackColor = System.Drawing.Color.Transparent;
			this.labelItem14.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelItem14.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.labelItem14.Name = "labelItem14";
			this.labelItem14.PaddingBottom = 1;
			this.labelItem14.PaddingLeft = 8;
			this.labelItem14.PaddingRight = 1;
			this.labelItem14.PaddingTop = 1;
			this.labelItem14.SingleLineColor = System.Drawing.Color.Transparent;
			this.labelItem14.Tag = "TXT=COLOR_SELECTION_0;";
			this.labelItem14.Text = "Color Selection";
			// 
			// itemContainer44
			// 
			this.itemContainer44.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer44.ItemSpacing = 5;
			this.itemContainer44.Name = "itemContainer44";
			this.itemContainer44.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.controlContainerItem31,
			this.controlContainerItem23,
			this.controlContainerItem36,
			this.controlContainerItem25});
			// 
			// controlContainerItem31
			// 
			this.controlContainerItem31.AllowItemResize = false;
			this.controlContainerItem31.Control = this.labelX3;
			this.controlContainerItem31.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem31.Name = "controlContainerItem31";
			// 
			// controlContainerItem23
			// 
			this.controlContainerItem23.AllowItemResize = false;
			this.controlContainerItem23.Control = this.colorPickerCoilText;
			this.controlContainerItem23.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem23.Name = "controlContainerItem23";
			// 
			// controlContainerItem36
			// 
			this.controlContainerItem36.AllowItemResize = false;
			this.controlContainerItem36.Control = this.labelX8;
			this.controlContainerItem36.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem36.Name = "controlContainerItem36";
			// 
			// controlContainerItem25
			// 
			this.controlContainerItem25.AllowItemResize = false;
			this.controlContainerItem25.Control = this.colorPickerHighlightMonitor;
			this.controlContainerItem25.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem25.Name = "controlContainerItem25";
			// 
			// itemContainer45
			// 
			this.itemContainer45.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer45.ItemSpacing = 5;
			this.itemContainer45.Name = "itemContainer45";
			this.itemContainer45.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.controlContainerItem32,
			this.controlContainerItem27,
			this.controlContainerItem35,
			this.controlContainerItem28});
			// 
			// controlContainerItem32
			// 
			this.controlContainerItem32.AllowItemResize = false;
			this.controlContainerItem32.Control = this.labelX4;
			this.controlContainerItem32.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem32.Name = "controlContainerItem32";
			// 
			// controlContainerItem27
			// 
			this.controlContainerItem27.AllowItemResize = false;
			this.controlContainerItem27.Control = this.colorPickerDeviceAddress;
			this.controlContainerItem27.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem27.Name = "controlContainerItem27";
			// 
			// controlContainerItem35
			// 
			this.controlContainerItem35.AllowItemResize = false;
			this.controlContainerItem35.Control = this.labelX7;
			this.controlContainerItem35.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem35.Name = "controlContainerItem35";
			// 
			// controlContainerItem28
			// 
			this.controlContainerItem28.AllowItemResize = false;
			this.controlContainerItem28.Control = this.colorPickerHighlightOnlineEdit;
			this.controlContainerItem28.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem28.Name = "controlContainerItem28";
			// 
			// itemContainer46
			// 
			this.itemContainer46.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer46.ItemSpacing = 5;
			this.itemContainer46.MinimumSize = new System.Drawing.Size(50, 0);
			this.itemContainer46.Name = "itemContainer46";
			this.itemContainer46.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.controlContainerItem33,
			this.controlContainerItem29,
			this.controlContainerItem34,
			this.controlContainerItem30});
			// 
			// controlContainerItem33
			// 
			this.controlContainerItem33.AllowItemResize = false;
			this.controlContainerItem33.Control = this.labelX5;
			this.controlContainerItem33.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem33.Name = "controlContainerItem33";
			// 
			// controlContainerItem29
			// 
			this.controlContainerItem29.AllowItemResize = false;
			this.controlContainerItem29.Control = this.colorPickerMonitoredValue;
			this.controlContainerItem29.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem29.Name = "controlContainerItem29";
			// 
			// controlContainerItem34
			// 
			this.controlContainerItem34.AllowItemResize = false;
			this.controlContainerItem34.Control = this.labelX6;
			this.controlContainerItem34.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem34.Name = "controlContainerItem34";
			// 
			// controlContainerItem30
			// 
			this.controlContainerItem30.AllowItemResize = false;
			this.controlContainerItem30.Control = this.colorPickerHighlightSimulation;
			this.controlContainerItem30.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem30.Name = "controlContainerItem30";
			// 
			// lblTagEditor
			// 
			this.lblTagEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.lblTagEditor.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.lblTagEditor.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.lblTagEditor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTagEditor.Name = "lblTagEditor";
			this.lblTagEditor.PaddingBottom = 1;
			this.lblTagEditor.PaddingLeft = 8;
			this.lblTagEditor.PaddingRight = 1;
			this.lblTagEditor.PaddingTop = 1;
			this.lblTagEditor.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.lblTagEditor.Tag = "TXT=TAG_EDITOR_0;";
			this.lblTagEditor.Text = "Tag Editor";
			this.lblTagEditor.Visible = false;
			// 
			// TagEditorContainer
			// 
			this.TagEditorContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.TagEditorContainer.ItemSpacing = 5;
			this.TagEditorContainer.Name = "TagEditorContainer";
			this.TagEditorContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.chkHideTagEditorColumn});
			// 
			// chkHideTagEditorColumn
			// 
			this.chkHideTagEditorColumn.Name = "chkHideTagEditorColumn";
            this.chkHideTagEditorColumn.Tag = "TXT=HIDE_TAG_NAME_COL;";
            this.chkHideTagEditorColumn.Text = "Hide Tag Name Column";
			this.chkHideTagEditorColumn.Visible = false;
			// 
			// labelItemLadderEditor
			// 
			this.labelItemLadderEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
	        this.labelItemLadderEditor.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
	        this.labelItemLadderEditor.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
	        this.labelItemLadderEditor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	        this.labelItemLadderEditor.Name = "labelItemLadderEditor";
	        this.labelItemLadderEditor.PaddingBottom = 1;
	        this.labelItemLadderEditor.PaddingLeft = 8;
	        this.labelItemLadderEditor.PaddingRight = 1;
	        this.labelItemLadderEditor.PaddingTop = 1;
	        this.labelItemLadderEditor.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.labelItemLadderEditor.Tag = "TXT=LADDER_EDITOR;";
	        this.labelItemLadderEditor.Text = "Ladder Editor";
			// 
			// itemContainerDisableIME
			// 
	        this.itemContainerDisableIME.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.itemContainerDisableIME.Name = "itemContainerDisableIME";
	        this.itemContainerDisableIME.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
	        this.chkDisableIME});
			// 
			// chkDisableIME
			// 
	        this.chkDisableIME.Name = "chkDisableIME";
			this.chkDisableIME.Tag = "TXT=DISABLE_IME;";
	        this.chkDisableIME.Text = "Disable IME when entering tag names/device addresses";
			// 
			// labelItemErrorCheck
			// 
			this.labelItemErrorCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.labelItemErrorCheck.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelItemErrorCheck.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.labelItemErrorCheck.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelItemErrorCheck.Name = "labelItemErrorCheck";
			this.labelItemErrorCheck.PaddingBottom = 1;
			this.labelItemErrorCheck.PaddingLeft = 8;
			this.labelItemErrorCheck.PaddingRight = 1;
			this.labelItemErrorCheck.PaddingTop = 1;
			this.labelItemErrorCheck.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.labelItemErrorCheck.Tag = "TXT=ERROR_CHECK;";
			this.labelItemErrorCheck.Text = "Error Check";
			// 
			// itemContainerHostValidation
			// 
			this.itemContainerHostValidation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainerHostValidation.Name = "itemContainerHostValidation";
			this.itemContainerHostValidation.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.chkHostNameValidation});
			// 
			// chkHostNameValidation
			// 
			this.chkHostNameValidation.Name = "chkHostNameValidation";
			this.chkHostNameValidation.Tag = "TXT=ENABLE_HOSTNAME_VALIDATION;";
			this.chkHostNameValidation.Text = "Enable validation for host name";
			// 
			// itemContainerEmailValidation
			// 
			this.itemContainerEmailValidation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainerEmailValidation.Name = "itemContainerEmailValidation";
			this.itemContainerEmailValidation.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.chkEmailValidation});
			// 
			// chkEmailValidation
			// 
			this.chkEmailValidation.Name = "chkEmailValidation";
			this.chkEmailValidation.Tag = "TXT=ENABLE_EMAIL_VALIDATION;";
			this.chkEmailValidation.Text = "Enable validation for e-mail address";
			// 
			// labelItem24
			// 
			this.labelItem24.Name = "labelItem24";
			// 
			// itemContainer47
			// 
			this.itemContainer47.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer47.Name = "itemContainer47";
			this.itemContainer47.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.controlContainerItem43});
			// 
			// controlContainerItem43
			// 
			this.controlContainerItem43.AllowItemResize = false;
			this.controlContainerItem43.Control = this.btnxDefault;
			this.controlContainerItem43.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem43.Name = "controlContainerItem43";
			// 
			// tabLadderPreferences
			// 
			this.tabLadderPreferences.AttachedControl = this.tabControlPanel2;
			this.tabLadderPreferences.Name = "tabLadderPreferences";
			this.tabLadderPreferences.Text = "Ladder Preferences";
			// 
			// checkBoxItem2
			// 
			this.checkBoxItem2.Name = "checkBoxItem2";
			// 
			// itemContainerLadderEditor
			// 
			this.itemContainerLadderEditor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainerLadderEditor.Name = "itemContainerLadderEditor";
			// 
			// comboBoxItem1
			// 
			this.comboBoxItem1.AlwaysShowCaption = true;
			this.comboBoxItem1.Caption = "Sc&reenTip style:";
			this.comboBoxItem1.ComboWidth = 256;
			this.comboBoxItem1.DropDownHeight = 106;
			this.comboBoxItem1.ItemHeight = 14;
			this.comboBoxItem1.Name = "comboBoxItem1";
			this.comboItem9.Text = "Show feature descriptions in ScreenTips.";
			this.comboItem10.Text = "comboItem10";
			this.comboItem11.Text = "comboItem11";
			// 
			// buttonItem6
			// 
			this.buttonItem6.GlobalItem = false;
			this.buttonItem6.Name = "buttonItem6";
			this.buttonItem6.Text = "buttonItem6";
			// 
			// itemContainer1
			// 
			this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer1.Name = "itemContainer1";
			this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.labelItem1});
			// 
			// labelItem1
			// 
			this.labelItem1.Icon = ((System.Drawing.Icon)(resources.GetObject("labelItem1.Icon")));
			this.labelItem1.Name = "labelItem1";
			this.labelItem1.Text = "Customize the Quick Access Toolbar";
			// 
			// itemContainer3
			// 
			this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemContainer3.Name = "itemContainer3";
			this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
			this.labelItem2});
			// 
			// labelItem2
			// 
			this.labelItem2.Icon = ((System.Drawing.Icon)(resources.GetObject("labelItem2.Icon")));
			this.labelItem2.Name = "labelItem2";
			this.labelItem2.Text = "Customize the Quick Access Toolbar";
			// 
			// labelItem3
			// 
			this.labelItem3.Icon = ((System.Drawing.Icon)(resources.GetObject("labelItem3.Icon")));
			this.labelItem3.Name = "labelItem3";
			this.labelItem3.Text = "Customize the Quick Access Toolbar";
			// 
			// labelItem6
			// 
			this.labelItem6.Icon = ((System.Drawing.Icon)(resources.GetObject("labelItem6.Icon")));
			this.labelItem6.Name = "labelItem6";
			this.labelItem6.Tag = "TXT=MOST_POPULAR_OPTIONS_0;";
			this.labelItem6.Text = "Change the most popular options in WindLDR";
			// 
			// labelItem7
			// 
			this.labelItem7.Icon = ((System.Drawing.Icon)(resources.GetObject("labelItem7.Icon")));
			this.labelItem7.Name = "labelItem7";
			this.labelItem7.Tag = "TXT=MOST_POPULAR_OPTIONS_0;";
			this.labelItem7.Text = "Change the most popular options in WindLDR";
			// 
			// btnFactoryReset
			// 
			this.btnFactoryReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFactoryReset.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFactoryReset.Location = new System.Drawing.Point(6, 460);
            this.btnFactoryReset.Name = "btnFactoryReset";
            this.btnFactoryReset.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
            this.btnFactoryReset.Size = new System.Drawing.Size(100, 25);
            this.btnFactoryReset.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnFactoryReset.TabIndex = 9;
            this.btnFactoryReset.Tag = "TXT=DEFAULT_WLR_OPTION_0;";
            this.btnFactoryReset.Text = "Default";
            this.btnFactoryReset.Click += new System.EventHandler(this.btnFactoryReset_Click);
			// 
			// controlContainerItem45
			// 
			this.controlContainerItem45.AllowItemResize = true;
			this.controlContainerItem45.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem45.Name = "controlContainerItem45";
			// 
			// comboItem21
			// 
			this.comboItem21.ForeColor = System.Drawing.Color.Blue;
			this.comboItem21.Text = "Show feature descriptions in ScreenTips";
			// 
			// comboItem22
			// 
			this.comboItem22.ForeColor = System.Drawing.Color.Black;
			this.comboItem22.Text = "Don\'t show feature descriptions in ScreenTips";
			// 
			// comboItem23
			// 
			this.comboItem23.ForeColor = System.Drawing.Color.Silver;
			this.comboItem23.Text = "Don\'t show ScreenTips";
			// 
			// comboItem24
			// 
			this.comboItem24.Text = "Show feature descriptions in ScreenTips";
			// 
			// comboItem25
			// 
			this.comboItem25.ForeColor = System.Drawing.Color.Blue;
			this.comboItem25.Text = "Blue";
			// 
			// comboItem26
			// 
			this.comboItem26.ForeColor = System.Drawing.Color.Black;
			this.comboItem26.Text = "Black";
			// 
			// comboItem27
			// 
			this.comboItem27.ForeColor = System.Drawing.Color.Silver;
			this.comboItem27.Text = "Silver";
			// 
			// comboItem28
			// 
			this.comboItem28.Text = "More Colors...";
			// 
			// comboItem29
			// 
			this.comboItem29.Text = "Don\'t show ScreenTips";
			// 
			// labelItem20
			// 
			this.labelItem20.Name = "labelItem20";
			// 
			// WindLDROptions
			// 
			this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(835, 491);
            this.Controls.Add(this.btnFactoryReset);
            this.Controls.Add(this.tbcMain);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chartTypes);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(234, 122);
            this.Name = "WindLDROptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=WINDLDR_OPTIONS_1;";
            this.Text = "WindLDR Options";
            this.Load += new System.EventHandler(this.WindLDROptions_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.WindLDROptions_HelpButtonClicked);
            this.Shown += new System.EventHandler(this.WindLDROptions_Shown);
            this.tabControlPanel5.ResumeLayout(false);
            this.CustomizePanel.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.SavePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputAutomaticFileSaveDuration)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel6.ResumeLayout(false);
            this.ResourcesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbcMain)).EndInit();
            this.tbcMain.ResumeLayout(false);
            this.tabControlPanel4.ResumeLayout(false);
            this.itemPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.integerInputVerticle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputHorizontal)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.itemPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intInputNoOfLadderColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCoilHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCoilWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputLineWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTagCommentLine)).EndInit();
            this.ResumeLayout(false);
        }
	}
}

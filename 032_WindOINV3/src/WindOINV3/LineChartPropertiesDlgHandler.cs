/*
 * Connects the controls of the line chart properties dialog to handler methods of this class, and
 * handles image browsing and the OFF panel state. SubscribeEvents wires the OK button, the tab
 * strip, the general tab and the X-axis and Y-axis tab pages. The two smaller subscribe methods
 * attach one shared set of handlers to the date-and-time and cursor font-and-format groups. Many
 * handlers serve several controls, so they must tell their source apart by sender. btnBrowse_Click
 * keeps a line chart's size when the standard option is used, then calls
 * ShowHideFlangeControlData, which enables or disables the OFF panel from the shape count of the
 * part's OFF image representation.
 */
using static DevComponents.DotNetBar.TabStrip;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.DialogEventHandlers;
using WindOINV3.DialogManager;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.DialogManager.UserControls.Chart;
using WindOINV3.Global;
using WindOINV3.RepManager.RepresentationClasses;
using LineChartComponant = WindOINV3.Data.DataObjects.ShapeComponents.LineChartComponent;
using RepresentationManager = WindOINV3.RepManager.RepresentationManager;


namespace WindOINV3
{
    namespace DialogEventHandlers
    {
        /// <summary>
        /// The Event Handler for the Line Chart Properties Dialog.
        /// </summary>
        partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
        {
            /// <summary>
            /// Subscribe the events for this Dialog
            /// </summary>
            private void SubscribeEvents()
            {
                //Subscribe events of DialogBoxBase class for btnOk and for SelectedTabChanged
                this.partObjectPropertiesDialog.btnOk.Click += new System.EventHandler(this.btnOk_Click);
                // Every subscription below uses +=, so calling this method a second time on the
                // same instance attaches each handler again and every event would then run its
                // handler twice.
                this.partObjectPropertiesDialog.tabControl1.SelectedTabChanged += new SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);

                //subscribe events of LineChartPropertiesGeneralTabPage
                this.lineChartPropertiesGeneralTabPage.txtPartName.TextChanged += new System.EventHandler(this.TextPartName_TextChange);
                // The chart type combo is the only general-tab control besides the part name that
                // this method wires.
                this.lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndexChanged += new EventHandler(this.cmbChartType_SelectedIndexChange);

                #region TabPage X-Axis events

                //Subscribe event of lineChartPropertyGraphTypeTabPageEvent
                lineChartPropertyXAxisTabPage.rbDisplayPointsValue.CheckedChanged += new EventHandler(this.rbDisplayPointsValue_CheckedChanged);
                // Both radio buttons of the display-points pair share one handler. A switch from
                // one to the other can raise CheckedChanged on each button, so the handler may run
                // twice per switch and should read the Checked state rather than count calls.
                lineChartPropertyXAxisTabPage.rbDisplayPointsDevice.CheckedChanged += new EventHandler(this.rbDisplayPointsValue_CheckedChanged);
                // The numeric display-points value is handled on LostFocus instead of on every
                // value change, so its handler sees the edited value only once focus leaves the
                // control.
                lineChartPropertyXAxisTabPage.numDisplayPointsValue.LostFocus += new EventHandler(this.NumDisplayPointsValue_LostFocus);
                lineChartPropertyXAxisTabPage.btnDisplayPointsDevice.Click += new EventHandler(this.btnDisplayPointsDevice_Click);


                // The scroll amount uses the same pattern as display points: a numeric value read
                // on LostFocus, a radio pair with one shared handler, and a button for picking a
                // device.
                lineChartPropertyXAxisTabPage.numScrollValue.LostFocus += new EventHandler(this.NumScrollValue_LostFocus);
                lineChartPropertyXAxisTabPage.rbScrollValue.CheckedChanged += new EventHandler(this.rbScrollValue_CheckedChanged);
                lineChartPropertyXAxisTabPage.rbScrollDevice.CheckedChanged += new EventHandler(this.rbScrollValue_CheckedChanged);
                lineChartPropertyXAxisTabPage.btnScrollDevice.Click += new EventHandler(this.btnScrollDevice_Click);

                // The scroll-number device button is handled by BtnScrollAmountDevice_Click, whose
                // name differs from the control's.
                lineChartPropertyXAxisTabPage.chkScrollNumberDevice.CheckedChanged += new EventHandler(this.ChkScrollNumberDevice_CheckedChanged);
                lineChartPropertyXAxisTabPage.btnScrollNumberDevice.Click += new EventHandler(this.BtnScrollAmountDevice_Click);

                // The specified-date, specify-period and graph-display options each pair a check
                // box with a button for picking a device.
                lineChartPropertyXAxisTabPage.chkDisplaySpecifiedDate.CheckedChanged += new EventHandler(this.ChkDisplaySpecifiedDate_CheckedChanged);
                lineChartPropertyXAxisTabPage.btnDisplaySpecifiedDate.Click += new EventHandler(this.BtnDisplaySpecifiedDate_Click);

                // The start and end date boxes each get a picker button and a TextChanged handler,
                // so typed text and picked dates both reach the handlers.
                lineChartPropertyXAxisTabPage.btnStartDate.Click += new EventHandler(this.BtnStartDate_Click);
                lineChartPropertyXAxisTabPage.btnEndDate.Click += new EventHandler(this.BtnEndDate_Click);
                lineChartPropertyXAxisTabPage.txtStartDate.TextChanged += new EventHandler(this.TxtStartDate_TextChanged);
                lineChartPropertyXAxisTabPage.txtEndDate.TextChanged += new EventHandler(this.TxtEndDate_TextChanged);

                lineChartPropertyXAxisTabPage.chkSpecifyPeriod.CheckedChanged += new EventHandler(this.ChkSpecifyPeriod_CheckedChanged);
                lineChartPropertyXAxisTabPage.btnSpecifyPeriod.Click += new EventHandler(this.BtnSpecifyPeriod_Click);

                // The graph-display check box and the control-display device button are wired as a
                // pair, like the other check box and button pairs on this tab.
                lineChartPropertyXAxisTabPage.chkGraphDisplay.CheckedChanged += new EventHandler(this.ChkGraphDisplay_CheckedChanged);
                lineChartPropertyXAxisTabPage.btnControlDisplayDevice.Click += new EventHandler(this.BtnControlDisplayDevice_Click);

                // The left and right scroll device buttons each have their own click handler.
                lineChartPropertyXAxisTabPage.btnLeftScrollDevice.Click += new EventHandler(this.BtnLeftScrollDevice_Click);
                lineChartPropertyXAxisTabPage.btnRightScrollDevice.Click += new EventHandler(this.BtnRightScrollDevice_Click);

                //Subscribe event of GraduationTabPageEvent
                lineChartPropertyXAxisTabPage.chkShowTicks.CheckedChanged += new EventHandler(this.ChkShowTicks_CheckedChanged);
                // The ticks, date-and-time stamp and grid check boxes each have their own handler.
                lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.CheckedChanged += new EventHandler(this.chkShowDateAndTimeStamp_CheckedChanged);
                lineChartPropertyXAxisTabPage.chkShowGrid.CheckedChanged += new EventHandler(this.ChkShowGrid_CheckedChanged);
                // This font combo and the cursor group's font combo below share
                // cmbFont_SelectedIndexChanged, so that handler must use sender to tell the
                // date-and-time group from the cursor group.
                lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbFont.SelectedIndexChanged += new EventHandler(this.cmbFont_SelectedIndexChanged);

                //Subscribe events of CursorTabPageEvent
                lineChartPropertyXAxisTabPage.chkDisplayCursor.CheckedChanged += new EventHandler(this.ChkDisplayCursor_CheckedChanged);
                // The cursor touch and cursor position options each have their own check box
                // handler, and the position option also has a device button.
                lineChartPropertyXAxisTabPage.chkCursorTouch.CheckedChanged += new EventHandler(this.ChkCursorTouch_CheckedChanged);
                lineChartPropertyXAxisTabPage.chkCursorPosition.CheckedChanged += new EventHandler(this.ChkCursorPosition_CheckedChanged);
                lineChartPropertyXAxisTabPage.btnCursorDisplayPosition.Click += new EventHandler(this.btnCursorDisplayPosition_Click);
                lineChartPropertyXAxisTabPage.chkDisplayDataAtCenter.CheckedChanged += new EventHandler(this.ChkDisplayDataAtCenter_CheckedChanged);
                // The display-data-at-center device button is handled by
                // BtnScrollToDateDevice_Click. The center date box and its picker button use
                // BtnDate_Click and TxtDate_TextChanged.
                lineChartPropertyXAxisTabPage.btnDisplayDataAtCenter.Click += new EventHandler(this.BtnScrollToDateDevice_Click);
                lineChartPropertyXAxisTabPage.btnDateTimeAtCenter.Click += new EventHandler(this.BtnDate_Click);
                // As with the start and end dates, the center date box reports every text edit
                // through TextChanged.
                lineChartPropertyXAxisTabPage.txtDateTimeAtCenter.TextChanged += new EventHandler(this.TxtDate_TextChanged);

                // Storing date-and-time data and storing numerical data each pair a check box with
                // a device button.
                lineChartPropertyXAxisTabPage.chkStoreDataAndTimeData.CheckedChanged += new EventHandler(this.chkStoreDataAndTimeData_CheckedChanged);
                lineChartPropertyXAxisTabPage.chkStoreNumaricalData.CheckedChanged += new EventHandler(this.chkStoreNumaricalData_CheckedChanged);
                lineChartPropertyXAxisTabPage.btnStoreDataAndTimeData.Click += new EventHandler(this.BtnStoreDataAndTimeData_Click);
                lineChartPropertyXAxisTabPage.btnStoreNumaricalData.Click += new EventHandler(this.BtnStoreNumaricalData_Click);

                // These cursor line handlers are separate from the Y-axis pen line handlers wired
                // further down, even though both tabs have controls named cmbLineType and
                // cmbLineSize.
                lineChartPropertyXAxisTabPage.cmbLineType.SelectedIndexChanged += new EventHandler(this.cmbLineTypeCursor_SelectedIndexChanged);
                lineChartPropertyXAxisTabPage.cmbLineSize.SelectedIndexChanged += new EventHandler(this.cmbLineSizeCursor_SelectedIndexChanged);
                // The line color picker reports SelectedColorChanged for color changes. Its
                // MouseWheel event goes to the ColorPicker_MouseWheel handler shared by all color
                // pickers in this dialog.
                lineChartPropertyXAxisTabPage.colorPickerLineColor.SelectedColorChanged += new EventHandler(this.colorPickerLineColor_SelectedColorChanged);
                lineChartPropertyXAxisTabPage.colorPickerLineColor.MouseWheel += new MouseEventHandler(this.ColorPicker_MouseWheel);

                lineChartPropertyXAxisTabPage.chkShowCursorDataAndTimeData.CheckedChanged += new EventHandler(this.ChkShowCursorDataAndTimeData_CheckedChanged);
                // The cursor font combo uses the same shared font handler as the date-and-time
                // font combo.
                lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbFont.SelectedIndexChanged += new EventHandler(this.cmbFont_SelectedIndexChanged);

                #region X Axis Events
                // The X-axis label font combo is wired here. The Y-axis tab uses its own
                // CmbFontYAxis handler.
                lineChartPropertyXAxisTabPage.cmbFontXAxis.SelectedIndexChanged += new EventHandler(this.CmbFontXAxis_SelectedIndexChanged);
                lineChartPropertyXAxisTabPage.chkXAxis.CheckedChanged += new EventHandler(this.ChkXAxis_CheckedChanged);
                // The X use-text-manager check box gets ChkUseTextManager_CheckedChanged. The Y
                // tab's check box gets ChkYUseTextManager_CheckedChanged instead.
                lineChartPropertyXAxisTabPage.chkXUseTextManager.CheckedChanged += new EventHandler(this.ChkUseTextManager_CheckedChanged);
                // btnTextID_Click serves the text ID buttons of both the X and Y axes, so it must
                // use sender to know which axis to update.
                lineChartPropertyXAxisTabPage.btnTextIdXAxis.Click += new EventHandler(btnTextID_Click);
                // NumTextIdAxis_ValueChanged is also shared by the X and Y text ID inputs.
                lineChartPropertyXAxisTabPage.numTextIdXAxis.ValueChanged += new EventHandler(this.NumTextIdAxis_ValueChanged);
                // All integer inputs on both tabs send MouseWheel to IntegerInput_MouseWheel, so
                // any rule it applies holds for every one of them.
                lineChartPropertyXAxisTabPage.xNumMajorDiv.MouseWheel += new MouseEventHandler(this.IntegerInput_MouseWheel);
                lineChartPropertyXAxisTabPage.xNumMinorDiv.MouseWheel += new MouseEventHandler(this.IntegerInput_MouseWheel);
                lineChartPropertyXAxisTabPage.numTextIdXAxis.MouseWheel += new MouseEventHandler(this.IntegerInput_MouseWheel);

                // IntegerInput_Leave is the shared handler run when focus leaves an integer input,
                // on both the X and Y tabs.
                lineChartPropertyXAxisTabPage.xNumMajorDiv.Leave += new EventHandler(IntegerInput_Leave);
                // Besides Leave, the X major-division input also reports each value change through
                // NumMajorDiv_ValueChanged. No Y-axis input is wired to that handler here.
                lineChartPropertyXAxisTabPage.xNumMajorDiv.ValueChanged += new EventHandler(NumMajorDiv_ValueChanged);
                lineChartPropertyXAxisTabPage.xNumMinorDiv.Leave += new EventHandler(IntegerInput_Leave);
                lineChartPropertyXAxisTabPage.numTextIdXAxis.Leave += new EventHandler(IntegerInput_Leave);
                // The X-axis color picker joins the shared color picker mouse wheel handler.
                lineChartPropertyXAxisTabPage.colorPickerXAxis.MouseWheel += new MouseEventHandler(this.ColorPicker_MouseWheel);

                #endregion
                #endregion TabPage X-Axis events

                #region TabPage Y-Axis events

                //Subscribe event of YAxisTabPageEvent
                lineChartPropertyYAxisTabPage.intNumber.ValueChanged += new EventHandler(this.IntNumber_ValueChanged);
                // The Y-axis count input follows the integer input pattern: a ValueChanged handler
                // plus the shared mouse wheel and Leave handlers.
                lineChartPropertyYAxisTabPage.intNumber.MouseWheel += new MouseEventHandler(this.IntegerInput_MouseWheel);

                lineChartPropertyYAxisTabPage.intNumber.Leave += new EventHandler(IntegerInput_Leave);
                // The Y-axis list grid handles selection changes, double clicks and key presses
                // separately. A double click also changes the selection, so the selection handler
                // can run before the double click handler.
                lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged += new EventHandler(this.GrdYScaleList_SelectionChanged);
                lineChartPropertyYAxisTabPage.grdYAxisList.CellDoubleClick += new DataGridViewCellEventHandler(this.GrdYAxisList_CellDoubleClick);
                lineChartPropertyYAxisTabPage.grdYAxisList.KeyDown += new KeyEventHandler(this.GrdYAxisList_KeyDown);

                // btnYUp and btnYDown have handlers of their own, separate from btnUp and btnDown
                // further down.
                lineChartPropertyYAxisTabPage.btnYUp.Click += new EventHandler(this.BtnYUp_Click);
                lineChartPropertyYAxisTabPage.btnYDown.Click += new EventHandler(this.BtnYDown_Click);
                // OnPressAltW and OnPressAltH are events of the tab page itself rather than of a
                // single control.
                lineChartPropertyYAxisTabPage.OnPressAltW += new EventHandler(this.LineChartPropertyYAxisTabPage_OnPressAltW);
                lineChartPropertyYAxisTabPage.OnPressAltH += new EventHandler(this.LineChartPropertyYAxisTabPage_OnPressAltH);
                // The data type combo handles index changes, drop-down closing and key presses, so
                // a change made with the keyboard and one made with the mouse can reach different
                // handlers.
                lineChartPropertyYAxisTabPage.cmbDataType.SelectedIndexChanged += new EventHandler(this.cmbDataType_SelectedIndexChanged);
                lineChartPropertyYAxisTabPage.cmbDataType.DropDownClosed += new EventHandler(cmbDataType_DropDownClosed);
                lineChartPropertyYAxisTabPage.cmbDataType.KeyDown += new KeyEventHandler(cmbDataType_KeyDown);
                // The minimum radio pair shares rbMinDevice_CheckedChanged, so a switch between
                // value and device can raise it once for each button.
                lineChartPropertyYAxisTabPage.rbMinValue.CheckedChanged += new EventHandler(this.rbMinDevice_CheckedChanged);
                lineChartPropertyYAxisTabPage.rbMinDevice.CheckedChanged += new EventHandler(this.rbMinDevice_CheckedChanged);
                // The maximum radio pair shares rbMaxValue_CheckedChanged in the same way.
                lineChartPropertyYAxisTabPage.rbMaxValue.CheckedChanged += new EventHandler(this.rbMaxValue_CheckedChanged);
                lineChartPropertyYAxisTabPage.rbMaxDevice.CheckedChanged += new EventHandler(this.rbMaxValue_CheckedChanged);

                // The numeric maximum and minimum inputs are read on LostFocus, like the X-axis
                // numeric inputs.
                lineChartPropertyYAxisTabPage.numMaxValue.LostFocus += new EventHandler(this.NumMaxValue_LostFocus);
                lineChartPropertyYAxisTabPage.numMinimum.LostFocus += new EventHandler(this.NumMinimum_LostFocus);

                // Each limit has a device picker button with its own handler.
                lineChartPropertyYAxisTabPage.btnMaxDevice.Click += new EventHandler(this.btnMaxDevice_Click);
                lineChartPropertyYAxisTabPage.btnMinDevice.Click += new EventHandler(this.btnMinDevice_Click);

                // The min and max text boxes each have a LostFocus handler for committing the
                // value. They share one TextChanged handler that runs on every edit.
                lineChartPropertyYAxisTabPage.txtMinValue.LostFocus += new EventHandler(this.TxtMinValue_LostFocus);
                lineChartPropertyYAxisTabPage.txtMaxValue.LostFocus += new EventHandler(this.TxtMaxValue_LostFocus);

                // The same handler serves both text boxes, so it must use sender to know which
                // limit changed.
                lineChartPropertyYAxisTabPage.txtMinValue.TextChanged += new EventHandler(this.TxtValueMinMax_TextChanged);
                lineChartPropertyYAxisTabPage.txtMaxValue.TextChanged += new EventHandler(this.TxtValueMinMax_TextChanged);

                // btnAdd, btnDelete, btnUp and btnDown each have their own handler.
                lineChartPropertyYAxisTabPage.btnAdd.Click += new EventHandler(this.BtnAdd_Click);
                lineChartPropertyYAxisTabPage.btnDelete.Click += new EventHandler(btnDelete_Click);
                lineChartPropertyYAxisTabPage.btnUp.Click += new EventHandler(this.BtnUp_Click);
                lineChartPropertyYAxisTabPage.btnDown.Click += new EventHandler(this.BtnDown_Click);

                // The pen log grid handles double clicks and selection changes. The data log
                // setting button is wired next to it.
                lineChartPropertyYAxisTabPage.grdPenLog.CellDoubleClick += new DataGridViewCellEventHandler(grdPenLog_CellDoubleClick);
                lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged += new EventHandler(grdPenLog_SelectedIndexChanged);
                lineChartPropertyYAxisTabPage.btnDataLogSetting.Click += new EventHandler(this.BtnDataLogSetting_Click);

                // The color pattern picker subscriptions are made in this helper, not in this
                // method.
                ColorPatternPickerSubscribeEvents();

                // The reference device button and the Y-axis line size and line type combos each
                // get their own handler.
                lineChartPropertyYAxisTabPage.btnReferenceDevice.Click += new EventHandler(btnReferenceDevice_Click);
                lineChartPropertyYAxisTabPage.cmbLineSize.SelectedIndexChanged += new EventHandler(this.cmbLineSize_SelectedIndexChanged);
                lineChartPropertyYAxisTabPage.cmbLineType.SelectedIndexChanged += new EventHandler(this.cmbLineType_SelectedIndexChanged);
                // The line type, size and color options each have a radio handler and a device
                // button handler, one pair per property.
                lineChartPropertyYAxisTabPage.rbLTypeValue.CheckedChanged += new EventHandler(RbLTypeValue_CheckedChanged);
                lineChartPropertyYAxisTabPage.rbLSizeValue.CheckedChanged += new EventHandler(RbLSizeValue_CheckedChanged);
                lineChartPropertyYAxisTabPage.rbLColorValue.CheckedChanged += new EventHandler(RbLColorValue_CheckedChanged);
                lineChartPropertyYAxisTabPage.btnLineType.Click += new EventHandler(this.BtnLineType_Click);
                lineChartPropertyYAxisTabPage.btnLineSize.Click += new EventHandler(this.BtnLineSize_Click);
                lineChartPropertyYAxisTabPage.btnLineColor.Click += new EventHandler(this.BtnLineColor_Click);

                // The minimum and maximum limit check boxes each have their own handler.
                lineChartPropertyYAxisTabPage.chkMinimum.CheckedChanged += new EventHandler(this.ChkMinimum_CheckedChanged);
                lineChartPropertyYAxisTabPage.chkMaximum.CheckedChanged += new EventHandler(this.ChkMaximum_CheckedChanged);
                // The limit text boxes and the ip inputs each commit on LostFocus. Both text boxes
                // also share TxtValueDataOverMax_TextChanged for every edit.
                lineChartPropertyYAxisTabPage.txtMinimum.LostFocus += new EventHandler(this.TxtDataOverMinimum_LostFocus);
                lineChartPropertyYAxisTabPage.txtMaximum.LostFocus += new EventHandler(this.TxtDataOverMaximum_LostFocus);
                lineChartPropertyYAxisTabPage.ipMinimum.LostFocus += new EventHandler(this.IpMinimum_LostFocus);
                lineChartPropertyYAxisTabPage.ipMaximum.LostFocus += new EventHandler(this.IpMaximum_LostFocus);
                lineChartPropertyYAxisTabPage.txtMinimum.TextChanged += new EventHandler(this.TxtValueDataOverMax_TextChanged);
                lineChartPropertyYAxisTabPage.txtMaximum.TextChanged += new EventHandler(this.TxtValueDataOverMax_TextChanged);
                // The ticks, tick numbers, floating points, grid and axis check boxes on the Y tab
                // each have their own handler.
                lineChartPropertyYAxisTabPage.yChkOnShowTicks.CheckedChanged += new EventHandler(this.YChkOnShowTicks_CheckedChanged);
                lineChartPropertyYAxisTabPage.yChkOnShowTickNo.CheckedChanged += new EventHandler(this.YChkOnShowTicksNo_CheckedChanged);
                lineChartPropertyYAxisTabPage.yChkBxFloatingPoints.CheckedChanged += new EventHandler(this.YChkBxFloatingPoints_CheckedChanged);
                lineChartPropertyYAxisTabPage.yChkOnShowGrid.CheckedChanged += new EventHandler(this.YChkOnShowGrid_CheckedChanged);
                lineChartPropertyYAxisTabPage.chkYAxis.CheckedChanged += new EventHandler(this.ChkYAxis_CheckedChanged);
                lineChartPropertyYAxisTabPage.chkYUseTextManager.CheckedChanged += new EventHandler(this.ChkYUseTextManager_CheckedChanged);
                lineChartPropertyYAxisTabPage.btnTextIdYAxis.Click += new EventHandler(btnTextID_Click);
                lineChartPropertyYAxisTabPage.numTextIdYAxis.ValueChanged += new EventHandler(this.NumTextIdAxis_ValueChanged);

                // The Y tab has two font combos, yFontCmbBx and cmbFontYAxis, each with its own
                // handler.
                lineChartPropertyYAxisTabPage.yFontCmbBx.SelectedIndexChanged += new EventHandler(this.yFontCmbBx_SelectedIndexChanged);
                lineChartPropertyYAxisTabPage.cmbFontYAxis.SelectedIndexChanged += new EventHandler(this.CmbFontYAxis_SelectedIndexChanged);
                // Six Y-tab integer inputs join the shared mouse wheel handler, and each is also
                // given the shared Leave handler just below.
                lineChartPropertyYAxisTabPage.yNumMajorDiv.MouseWheel += new MouseEventHandler(this.IntegerInput_MouseWheel);
                lineChartPropertyYAxisTabPage.yNumMinorDiv.MouseWheel += new MouseEventHandler(this.IntegerInput_MouseWheel);
                lineChartPropertyYAxisTabPage.yIntInptDigits.MouseWheel += new MouseEventHandler(this.IntegerInput_MouseWheel);
                lineChartPropertyYAxisTabPage.yIntInptFloatingPoints.MouseWheel += new MouseEventHandler(this.IntegerInput_MouseWheel);
                lineChartPropertyYAxisTabPage.ySizeIntInpt.MouseWheel += new MouseEventHandler(this.IntegerInput_MouseWheel);
                lineChartPropertyYAxisTabPage.numTextIdYAxis.MouseWheel += new MouseEventHandler(this.IntegerInput_MouseWheel);
                lineChartPropertyYAxisTabPage.yNumMajorDiv.Leave += new EventHandler(IntegerInput_Leave);
                lineChartPropertyYAxisTabPage.yNumMinorDiv.Leave += new EventHandler(IntegerInput_Leave);
                lineChartPropertyYAxisTabPage.yIntInptDigits.Leave += new EventHandler(IntegerInput_Leave);
                lineChartPropertyYAxisTabPage.yIntInptFloatingPoints.Leave += new EventHandler(IntegerInput_Leave);
                lineChartPropertyYAxisTabPage.ySizeIntInpt.Leave += new EventHandler(IntegerInput_Leave);
                lineChartPropertyYAxisTabPage.numTextIdYAxis.Leave += new EventHandler(IntegerInput_Leave);
                // The Y-axis color picker and the custom line color picker join the shared color
                // picker mouse wheel handler.
                lineChartPropertyYAxisTabPage.colorPickerYAxis.MouseWheel += new MouseEventHandler(this.ColorPicker_MouseWheel);
                lineChartPropertyYAxisTabPage.customClrPkrLineColor.MouseWheel += new MouseEventHandler(this.ColorPicker_MouseWheel);
                #endregion TabPage Y-Axis events
            }

            /// <summary>
            /// Resizes the Y-axis tab's explorer bar so its height follows whether the data format
            /// group is expanded.
            /// </summary>
            private void ExplorerBar1_ExpandedChange(object sender, EventArgs e)
            {
                try
                {
                    if (lineChartPropertyYAxisTabPage.expGrpDataFormat.Expanded)
                    {
                        // 220 is the height used while the data format group is expanded. 50 is
                        // used otherwise.
                        lineChartPropertyYAxisTabPage.explorerBar1.Height = 220;
                    }
                    else
                    {
                        lineChartPropertyYAxisTabPage.explorerBar1.Height = 50;
                    }
                }
                catch (Exception e1)
                {
                    // Any exception is logged and not rethrown, so the bar keeps its previous
                    // height and the dialog stays open.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e1.Message, e1.StackTrace, ErrorType.Exception), null);
                }
            }

            /// <summary>
            /// Subscribe the events for this DateAndTimeData Controls
            /// </summary>
            private void SubscribeEventsForDateAndTimeDataControls()
            {
                // The same handlers are attached here and to the cursor group below, so each
                // handler must use sender to tell which font-and-format group changed.
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbStyle.SelectedIndexChanged += new EventHandler(cmbStyle_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.numSizeValue.LostFocus += new EventHandler(NumSizeValue_LostFocus);

                // Width and height magnification share one handler, so a change to either runs the
                // same code.
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbWidth.SelectedIndexChanged += new EventHandler(CmbMagnification_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbHeight.SelectedIndexChanged += new EventHandler(CmbMagnification_SelectedIndexChanged);

                // Text color is the one handler in this group that differs from the cursor
                // group's.
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.colorTextColor.SelectedColorChanged += new EventHandler(this.DateAndTimeDataColorTextColor_SelectedColorChanged);
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.colorTextColor.MouseWheel += new MouseEventHandler(this.ColorPicker_MouseWheel);

                // The display item, date type, year, month, time and display position combos are
                // wired the same way in both groups.
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDisplayItem.SelectedIndexChanged += new EventHandler(this.cmbDisplayItem_SelectedIndexChanged);
        
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDateType.SelectedIndexChanged += new EventHandler(this.cmbDateType_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbYear.SelectedIndexChanged += new EventHandler(this.cmbYear_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbMonth.SelectedIndexChanged += new EventHandler(this.cmbMonth_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbTime.SelectedIndexChanged += new EventHandler(this.cmbTime_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDisplayPosition.SelectedIndexChanged += new EventHandler(this.CmbDisplayPosition_SelectedIndexChanged);
            }

            /// <summary>
            /// Subscribe the events for this Cursor Controls
            /// </summary>
            private void SubscribeEventsForCursorControls()
            {
                // The cursor group uses the same style, size and magnification handlers as the
                // date-and-time group.
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbStyle.SelectedIndexChanged += new EventHandler(cmbStyle_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.numSizeValue.LostFocus += new EventHandler(NumSizeValue_LostFocus);

                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbWidth.SelectedIndexChanged += new EventHandler(CmbMagnification_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbHeight.SelectedIndexChanged += new EventHandler(CmbMagnification_SelectedIndexChanged);

                // The cursor text color uses its own handler, unlike the date-and-time text color.
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.colorTextColor.SelectedColorChanged += new EventHandler(this.CursorColorTextColor_SelectedColorChanged);
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.colorTextColor.MouseWheel += new MouseEventHandler(this.ColorPicker_MouseWheel);
                // Only the cursor group wires a background color picker.
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.colorBackColor.SelectedColorChanged += new EventHandler(this.ColorBackColor_SelectedColorChanged);
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.colorBackColor.MouseWheel += new MouseEventHandler(this.ColorPicker_MouseWheel);

                // The display item and date format combos reuse the same handlers as the
                // date-and-time group.
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDisplayItem.SelectedIndexChanged += new EventHandler(this.cmbDisplayItem_SelectedIndexChanged);
                
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDateType.SelectedIndexChanged += new EventHandler(this.cmbDateType_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbYear.SelectedIndexChanged += new EventHandler(this.cmbYear_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbMonth.SelectedIndexChanged += new EventHandler(this.cmbMonth_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbTime.SelectedIndexChanged += new EventHandler(this.cmbTime_SelectedIndexChanged);
                this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDisplayPosition.SelectedIndexChanged += new EventHandler(this.CmbDisplayPosition_SelectedIndexChanged);
            }

            /// <summary>
            /// This event is raised when Btn Browse is clicked i.e to browse a new image
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void btnBrowse_Click(object sender, EventArgs e)
            {
                // The standard option takes the group image path below. Any other option goes to
                // CallBrowserClick.
                if (this.viewPropertiesTabPage.rdoStandard.Checked)
                {
                    // The width and height are saved before the image update, because that update
                    // may overwrite them.
                    int width = this.viewPropertiesTabPage.ipSizeW.Value;
                    int height = this.viewPropertiesTabPage.ipSizeH.Value;
                    // selectedComponent is passed by ref, so the update may replace it, and the
                    // type check on the next line sees the result of the update.
                    UpdateImageForGroupComponent(sender, e, ref selectedComponent);
                    // Only a line chart gets its old size back. For example, a 200 by 150 chart
                    // stays 200 by 150 even if the new image would resize it. Other component
                    // types keep whatever size the update set.
                    if (this.selectedComponent is LineChartComponant)
                    {
                        this.viewPropertiesTabPage.ipSizeW.Value = width;
                        this.viewPropertiesTabPage.ipSizeH.Value = height;
                    }

                    // Refreshes the OFF panel state, because the new image may have a different
                    // number of OFF shapes.
                    ShowHideFlangeControlData();
                    // Returning here keeps the standard path from also running CallBrowserClick.
                    return;
                }

                // For any option other than standard, the browse is handled by CallBrowserClick.
                CallBrowserClick();
            }

            /// <summary>
            /// Enables the OFF group panel only when the selected OFF image has more than two shapes.
            /// </summary>
            public override void ShowHideFlangeControlData()
            {
                // The representation is looked up by the current part name and the OFF image ID
                // held in newPartLabelCDC.
                Representation selectedRep = RepresentationManager.Default.RepPartsMap.GetParticularRepresentation(
                RepresentationManager.Default.GetPartCurrentName(), newPartLabelCDC.OFFImageID);
                // If no representation is found, the panel keeps its current Enabled state.
                if (selectedRep != null)
                {
                    // A complex representation keeps its OFF shape count on its
                    // FlangeRepresentation, not on itself.
                    if (selectedRep.IfObjectIsComplex)
                    {
                        // With 2 OFF shapes the panel is disabled. With 3 it is enabled.
                        if ((selectedRep as ComplexRepresentation).FlangeRepresentation.OffShapes <= 2)
                        {
                            this.viewPropertiesTabPage.offGroupPanel.Enabled = false;
                        }
                        else
                        {
                            this.viewPropertiesTabPage.offGroupPanel.Enabled = true;
                        }
                    }
                    else
                    {
                        // A simple representation uses its own OffShapes count with the same limit
                        // of 2.
                        if (selectedRep.OffShapes <= 2)
                        {
                            this.viewPropertiesTabPage.offGroupPanel.Enabled = false;
                        }
                        else
                        {
                            this.viewPropertiesTabPage.offGroupPanel.Enabled = true;
                        }
                    }
                }
            }

        }
    }
}

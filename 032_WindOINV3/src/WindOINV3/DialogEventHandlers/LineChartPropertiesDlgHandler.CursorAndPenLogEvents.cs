/*
 * Handles edits on the X-axis and Y-axis pages of a line chart properties dialog. Each choice is
 * written into LineChartCDC_LocalCopy, the dialog's working copy of the chart settings. Several
 * handlers serve two matching font-and-format panels, one for date-and-time data and one for
 * cursor data, and tell them apart by comparing an ancestor control's name with the date-and-time
 * panel's name. The line size and line type combos limit each other by adding and removing items.
 * The pen log grid handlers reorder or delete rows, then renumber the label column while the
 * grid's selection handler is detached. Every event handler catches exceptions and sends them to
 * the shared error log.
 */
using DevComponents.DotNetBar.Controls;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.DialogManager;
using WindOINV4.TagManager;

namespace WindOINV3.DialogEventHandlers
{
    internal partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        #region Instance Members

        #region Event Handlers

        #region LineChartPropertyX Tab Page

        /// <summary>
        /// Selected index change event of the  CmbYear control
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Arguments</param>
        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo sits two levels below its font-and-format panel, so Parent.Parent is
                // the panel itself. A match with the date-and-time panel's name sends the edit to
                // DateAndTimeDataInfoCDC. Any other parent name, not just the cursor panel's,
                // falls to the else branch and edits CursorInfoCDC.
                if (((Control)sender).Parent.Parent.Name == lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Name)
                {
                    // The selected index is cast directly to eYear, so combo item k stands for the
                    // eYear whose numeric value is k. Reordering the combo's items would change
                    // which year gets stored.
                    LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.Year =
                        (eYear)lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbYear.SelectedIndex;
                }
                else
                {
                    LineChartCDC_LocalCopy.CursorInfoCDC.Year =
                        (eYear)lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbYear.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the dialog stays open and the local
                // copy keeps whatever was assigned before the failure.
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Selected index change event of combo box that changes dates
        /// </summary>
        /// <param name="sender"> Sender of the event</param>
        /// <param name="e"> Event Argument</param>
        private void cmbDateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same panel test as the year combo: Parent.Parent is the font-and-format panel
                // that owns this date type combo.
                if (((Control)sender).Parent.Parent.Name == lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Name)
                {
                    (lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat).SetDateTypeControls(LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.ClockType);

                    // The panel's controls are refreshed from the stored ClockType before the new
                    // DateType is read from the combo. As with the year combo, the combo index is
                    // cast directly to the enum value.
                    LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateType =
                        (eDateType)lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDateType.SelectedIndex;
                }
                else
                {
                    (lineChartPropertyXAxisTabPage.cursorFontAndFormat).SetDateTypeControls(LineChartCDC_LocalCopy.CursorInfoCDC.ClockType);

                    // Cursor branch, mirroring the date-and-time branch: the controls are
                    // refreshed from the cursor's stored ClockType, then the cursor DateType is
                    // stored from the combo index.
                    LineChartCDC_LocalCopy.CursorInfoCDC.DateType = (eDateType)lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDateType.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Selected index change event of combo box that displays different appearance of Date
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Argument</param>
        private void cmbDisplayItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Date-and-time panel test, the same as in the other font-and-format combo
                // handlers.
                if (((Control)sender).Parent.Parent.Name == lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Name)
                {
                    // The order is the reverse of the date type handler: ClockType is stored
                    // first, then SetDisplayItemControls receives the stored DateType. Each of the
                    // two combos therefore refreshes the panel using the other combo's saved
                    // setting.
                    LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.ClockType =
                        (eClockTypeTrend)lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbDisplayItem.SelectedIndex;
                    (lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat).SetDisplayItemControls(LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateType);
                }
                else
                {
                    // Cursor branch: stores the cursor ClockType from the combo index, then
                    // refreshes the cursor panel using the cursor's stored DateType.
                    LineChartCDC_LocalCopy.CursorInfoCDC.ClockType =
                        (eClockTypeTrend)lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbDisplayItem.SelectedIndex;
                    (lineChartPropertyXAxisTabPage.cursorFontAndFormat).SetDisplayItemControls(LineChartCDC_LocalCopy.CursorInfoCDC.DateType);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Selected index change event for combo box that sets the font
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Argument</param>
        void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written to the local copy here. The selected panel's font controls
                // are only re-stated from the stored DateFontWidth and DateFontType of the
                // matching info object.
                if (((Control)sender).Parent.Parent.Name == lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Name)
                {
                    (lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat).SetStateForFontPanelControls(LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateFontWidth,
                                                                    LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateFontType);
                }
                else
                {
                    (lineChartPropertyXAxisTabPage.cursorFontAndFormat).SetStateForFontPanelControls(LineChartCDC_LocalCopy.CursorInfoCDC.DateFontWidth,
                                                                    LineChartCDC_LocalCopy.CursorInfoCDC.DateFontType);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Event handler for magnification combo boxes
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Argument</param>
        void CmbMagnification_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is expected to be one of the width or height magnification combos of
                // either panel.
                ComboBoxEx cmbMagnification = sender as ComboBoxEx;
                // The magnification combos are nested one level deeper than the other combos, so
                // the owning panel is found at Parent.Parent.Parent rather than Parent.Parent.
                if (((Control)sender).Parent.Parent.Parent.Name == lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Name)
                {
                    // Inside a panel, width and height are told apart by comparing control names.
                    // A combo whose name matches neither leaves both magnifications unchanged.
                    if (string.Equals(cmbMagnification.Name, lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbWidth.Name))
                    {
                        // GetMagnification turns the combo's current selection into the value
                        // stored as the date width magnification.
                        LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateWidthMagnification = GetMagnification(cmbMagnification);
                    }
                    else if (string.Equals(cmbMagnification.Name, lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbHeight.Name))
                    {
                        LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateHeightMagnification = GetMagnification(cmbMagnification);
                    }
                }
                else
                {
                    // Cursor panel: the same name comparison against the cursor panel's width and
                    // height combos.
                    if (string.Equals(cmbMagnification.Name, lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbWidth.Name))
                    {
                        LineChartCDC_LocalCopy.CursorInfoCDC.DateWidthMagnification = GetMagnification(cmbMagnification);
                    }
                    else if (string.Equals(cmbMagnification.Name, lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbHeight.Name))
                    {
                        LineChartCDC_LocalCopy.CursorInfoCDC.DateHeightMagnification = GetMagnification(cmbMagnification);
                    }
                }
            }

            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// CmbStyle Click event for selecting style
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Parameters</param>
        private void cmbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((Control)sender).Parent.Parent.Name == lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Name)
                {
                    // Only indices 0 and 1 are mapped, to outline text and blink text. Any other
                    // index, including -1 for no selection, keeps the previously stored
                    // DateTextStyle.
                    switch (lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.cmbStyle.SelectedIndex)
                    {
                        case 0:
                            LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateTextStyle = eTextStyle.OutLineText;
                            break;
                        case 1:
                            LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.DateTextStyle = eTextStyle.BlinkText;
                            break;
                    }
                }
                else
                {
                    // Cursor panel: the same two-entry mapping, applied to CursorInfoCDC.
                    switch (lineChartPropertyXAxisTabPage.cursorFontAndFormat.cmbStyle.SelectedIndex)
                    {
                        case 0:
                            LineChartCDC_LocalCopy.CursorInfoCDC.DateTextStyle = eTextStyle.OutLineText;
                            break;
                        case 1:
                            LineChartCDC_LocalCopy.CursorInfoCDC.DateTextStyle = eTextStyle.BlinkText;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Click event for the check box used to show Cursor Data And Cursor Time Data
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Parameters</param>
        private void ChkShowCursorDataAndTimeData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The cursor font panel is enabled only when both Display Cursor and this check
                // box are ticked. For example, with Display Cursor unticked and this box ticked,
                // the flag is stored as true but the panel stays disabled.
                bool isDispCusorChecked = this.lineChartPropertyXAxisTabPage.chkDisplayCursor.Checked;
                // The flag is stored from this check box alone, whatever state Display Cursor is
                // in.
                LineChartCDC_LocalCopy.ShowDateAndTimeUnderCursor = GetCheckedStatusofCheckboxControl(lineChartPropertyXAxisTabPage.chkShowCursorDataAndTimeData);

                if (isDispCusorChecked && lineChartPropertyXAxisTabPage.chkShowCursorDataAndTimeData.Checked)
                {
                    this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.Enabled = true;
                }
                else
                {
                    this.lineChartPropertyXAxisTabPage.cursorFontAndFormat.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Click event for the Button open TCE dialog to add Cursor Display
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Parameters</param>
        private void btnCursorDisplayPosition_Click(object sender, EventArgs e)
        {
            try
            {
                // Delegates to the position text box's ShowTCEDialogForAll with the "WORD_RW"
                // argument. This handler writes nothing to the local copy; any result stays with
                // the text box.
                lineChartPropertyXAxisTabPage.txtCursorDisplayPosition.ShowTCEDialogForAll("WORD_RW");
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Click event for the color picker control that select the color to line type for cursor
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Arguments</param>
        private void colorPickerLineColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                // The cursor line colour goes on the chart-level settings, not on either
                // font-and-format info object.
                LineChartCDC_LocalCopy.CursorLineColor = lineChartPropertyXAxisTabPage.colorPickerLineColor.SelectedColor;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// click event for the color picker control that selects the text color of cursor data data and time.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Argument</param>
        private void CursorColorTextColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Text colour from the cursor panel's picker is stored on CursorInfoCDC only.
                LineChartCDC_LocalCopy.CursorInfoCDC.TextColor = lineChartPropertyXAxisTabPage.cursorFontAndFormat.colorTextColor.SelectedColor;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// click event for the color picker control that selects the text color of lagdate data and time.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Argument</param>
        private void DateAndTimeDataColorTextColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Text colour from the date-and-time panel's picker is stored on
                // DateAndTimeDataInfoCDC only, so the two panels keep independent text colours.
                LineChartCDC_LocalCopy.DateAndTimeDataInfoCDC.TextColor = lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.colorTextColor.SelectedColor;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// click event for the color picker control that selects the background color of cursor date data and time.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event Argument</param>
        private void ColorBackColor_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the cursor panel's background colour picker is handled here, and its value
                // is stored on CursorInfoCDC.
                LineChartCDC_LocalCopy.CursorInfoCDC.BackGroundColor = lineChartPropertyXAxisTabPage.cursorFontAndFormat.colorBackColor.SelectedColor;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Maps line size combo positions 0 to 3 to 1, 2, 3 and 5 dot widths, then adjusts the line
        /// type list to fit. Any other index keeps the previous LineSize, but the line type list is
        /// still adjusted against it. When the three-dot and five-dot entries have been removed,
        /// only positions 0 and 1 can be chosen.
        /// </summary>
        private void cmbLineSizeCursor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (lineChartPropertyXAxisTabPage.cmbLineSize.SelectedIndex)
                {
                    case 0:
                        LineChartCDC_LocalCopy.LineSize = eLineSize.E_1DOT;
                        break;
                    case 1:
                        LineChartCDC_LocalCopy.LineSize = eLineSize.E_2DOT;
                        break;
                    case 2:
                        LineChartCDC_LocalCopy.LineSize = eLineSize.E_3DOT;
                        break;
                    case 3:
                        LineChartCDC_LocalCopy.LineSize = eLineSize.E_5DOT;
                        break;
                }
                // Runs after LineSize is assigned, because the line type list is rebuilt from the
                // stored size rather than from the combo.
                this.AddOrRemoveTheLineTypeCursor();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }

        }

        /// <summary>
        /// Method to add or remove the line types.
        /// </summary>
        private void AddOrRemoveTheLineTypeCursor()
        {
            // Thick lines of 3 or 5 dots allow only the first line type, so the five patterned
            // types are removed. ComboBox item removal ignores items that are not in the list, so
            // repeated calls leave the list unchanged.
            if (LineChartCDC_LocalCopy.LineSize == eLineSize.E_3DOT || LineChartCDC_LocalCopy.LineSize == eLineSize.E_5DOT)
            {
                lineChartPropertyXAxisTabPage.cmbLineType.Items.Remove(dot);
                lineChartPropertyXAxisTabPage.cmbLineType.Items.Remove(dash);
                lineChartPropertyXAxisTabPage.cmbLineType.Items.Remove(longDash);
                lineChartPropertyXAxisTabPage.cmbLineType.Items.Remove(longDashDot);
                lineChartPropertyXAxisTabPage.cmbLineType.Items.Remove(longDashDotDot);

                // The selection is forced to the first entry, which is expected to be the only one
                // left. A patterned type can then no longer remain selected with a thick line.
                lineChartPropertyXAxisTabPage.cmbLineType.SelectedIndex = 0;
            }
            else
            {
                // The patterned types are re-added only when exactly one item remains, meaning an
                // earlier thick-line choice removed them. This prevents duplicates, and the types
                // return in the fixed order dot, dash, long dash, long dash dot, long dash dot
                // dot.
                if (lineChartPropertyXAxisTabPage.cmbLineType.Items.Count == 1)
                {
                    lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(dot);
                    lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(dash);
                    lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(longDash);
                    lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(longDashDot);
                    lineChartPropertyXAxisTabPage.cmbLineType.Items.Add(longDashDotDot);
                }
            }
        }

        /// <summary>
        /// SetLineStyleFromIndex converts the combo position into the stored line style, and the
        /// size list is then adjusted against that stored value.
        /// </summary>
        private void cmbLineTypeCursor_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LineChartCDC_LocalCopy.LineType = SetLineStyleFromIndex(lineChartPropertyXAxisTabPage.cmbLineType.SelectedIndex);
                this.AddOrRemoveTheLineSizeCursor();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to add or remove line size
        /// </summary>
        private void AddOrRemoveTheLineSizeCursor()
        {
            // Any style other than a plain line removes the three-dot and five-dot sizes. For
            // example, choosing dash leaves two size entries, so positions 2 and 3 in the size
            // handler cannot be reached until Line is chosen again. Together with the line type
            // method, this keeps thick widths and patterned styles from being combined.
            if (LineChartCDC_LocalCopy.LineType != eLineStyle.Line)
            {
                lineChartPropertyXAxisTabPage.cmbLineSize.Items.Remove(threeDot);
                lineChartPropertyXAxisTabPage.cmbLineSize.Items.Remove(fiveDot);
            }
            else
            {
                // The two thick sizes are re-added only when exactly two entries remain, which
                // prevents duplicates when Line is chosen repeatedly.
                if (lineChartPropertyXAxisTabPage.cmbLineSize.Items.Count == 2)
                {
                    lineChartPropertyXAxisTabPage.cmbLineSize.Items.Add(threeDot);
                    lineChartPropertyXAxisTabPage.cmbLineSize.Items.Add(fiveDot);
                }
            }
        }



        #endregion // LineChartPropertyX Tab Page

        #region LineChartPropertyY Tab Page

        /// <summary>
        /// Ticking the box records the checked state and enables the address text box and its
        /// button. Unticking records the unchecked state, disables both controls and clears the
        /// text so no old entry remains.
        /// </summary>
        private void chkStoreNumaricalData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (lineChartPropertyXAxisTabPage.chkStoreNumaricalData.Checked)
                {
                    LineChartCDC_LocalCopy.IsDataLogDataCheck=eCheckState.E_CHECKED;
                    lineChartPropertyXAxisTabPage.txtStoreNumaricalData.Enabled = true;
                    lineChartPropertyXAxisTabPage.btnStoreNumaricalData.Enabled = true;
                }
                else
                {
                    LineChartCDC_LocalCopy.IsDataLogDataCheck=eCheckState.E_UNCHECKED;
                    lineChartPropertyXAxisTabPage.txtStoreNumaricalData.Enabled = false;
                    lineChartPropertyXAxisTabPage.txtStoreNumaricalData.Text = string.Empty;
                    lineChartPropertyXAxisTabPage.btnStoreNumaricalData.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Same pattern as the numerical data box, applied to the date-and-time data flag, its text
        /// box and its button.
        /// </summary>
        private void chkStoreDataAndTimeData_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (lineChartPropertyXAxisTabPage.chkStoreDataAndTimeData.Checked)
                {
                    LineChartCDC_LocalCopy.IsDateAndTimeCheck=eCheckState.E_CHECKED;
                    lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData.Enabled = true;
                    lineChartPropertyXAxisTabPage.btnStoreDataAndTimeData.Enabled = true;
                }
                else
                {
                    LineChartCDC_LocalCopy.IsDateAndTimeCheck=eCheckState.E_UNCHECKED;
                    lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData.Enabled = false;
                    lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData.Text = string.Empty;
                    lineChartPropertyXAxisTabPage.btnStoreDataAndTimeData.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }


        private void BtnDataLogSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // Constructs a data log settings dialog handler with the global channel data
                // settings and the value 0. The instance is not stored anywhere, so everything it
                // does happens during construction or through the references it holds.
                new DataLogSettingDlgHandler(WNVManager.Default.ChannelDataSettingsCDC,0);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        #region  Ch 1 - 10 Button

        /// <summary>
        /// Moves the selected pen log row down by one position, then renumbers the labels and
        /// updates the settings button.
        /// </summary>
        private void BtnDown_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView1 = lineChartPropertyYAxisTabPage.grdPenLog;
                // Detaching the selection handler keeps the remove, insert and current-cell
                // changes below from raising grdPenLog_SelectedIndexChanged partway through the
                // move. Removing a newly created delegate works because delegates compare equal
                // when their target and method match.
                lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged -= new EventHandler(this.grdPenLog_SelectedIndexChanged);
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    // The row is taken from the first selected cell, so a single selected cell is
                    // enough to move its row.
                    int selectedRowIndex = dataGridView1.SelectedCells[0].RowIndex;
                    DataGridViewRow selectedRow = dataGridView1.Rows[selectedRowIndex];
                    dataGridView1.Rows.Remove(selectedRow);
                    // Example: with row 2 of 5 selected, the row is removed and reinserted at
                    // index 3. The current cell then moves to its label column and the row is
                    // selected.
                    dataGridView1.Rows.Insert(selectedRowIndex + 1, selectedRow);
                    dataGridView1.CurrentCell = dataGridView1.Rows[selectedRowIndex + 1].Cells[colNo];
                    dataGridView1.Rows[selectedRowIndex + 1].Selected = true;
                    // Renumbering starts one row above the old position, or at 0, which covers
                    // both rows that swapped places. For row 2 moved to 3, rows 1 to 4 are
                    // relabelled with the prefix followed by 2 to 5.
                    if (selectedRowIndex > 0)
                    {
                        SetPenLogGridRows_OnIndextChange(selectedRowIndex - 1);
                    }
                    else
                    {
                        SetPenLogGridRows_OnIndextChange(0);
                    }
                    // Called only after a row has actually moved, so the button state is based on
                    // the new grid order.
                    EnableDisableSettingsButton();
                }
                // Reattached even when nothing was selected. This keeps the detach and attach
                // paired, so the handler stays attached exactly once.
                lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged += new EventHandler(this.grdPenLog_SelectedIndexChanged);
                // After the button click, focus returns to the grid.
                lineChartPropertyYAxisTabPage.grdPenLog.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Moves the selected pen log row up by one position. Apart from the direction, this
        /// mirrors the down-button handler.
        /// </summary>
        private void BtnUp_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGridView1 = lineChartPropertyYAxisTabPage.grdPenLog;
                lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged -= new EventHandler(this.grdPenLog_SelectedIndexChanged);
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    int selectedRowIndex = dataGridView1.SelectedCells[0].RowIndex;
                    DataGridViewRow selectedRow = dataGridView1.Rows[selectedRowIndex];
                    dataGridView1.Rows.Remove(selectedRow);
                    // Example: with row 3 selected, the row is removed and reinserted at index 2,
                    // and the selection follows it there.
                    dataGridView1.Rows.Insert(selectedRowIndex - 1, selectedRow);
                    dataGridView1.CurrentCell = dataGridView1.Rows[selectedRowIndex - 1].Cells[colNo];
                    dataGridView1.Rows[selectedRowIndex - 1].Selected = true;
                    // Renumbering starts at the row's new index, which covers both rows that
                    // swapped places.
                    if (selectedRowIndex > 0)
                    {
                        SetPenLogGridRows_OnIndextChange(selectedRowIndex - 1);
                    }
                    else
                    {
                        SetPenLogGridRows_OnIndextChange(0);
                    }
                    EnableDisableSettingsButton();
                }
                lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged += new EventHandler(this.grdPenLog_SelectedIndexChanged);
                lineChartPropertyYAxisTabPage.grdPenLog.Focus();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Rewrites the label column of every row from fromindex to the end as messagePrefix
        /// followed by the 1-based row number. Example: with fromindex 2 and four rows, rows 2 and
        /// 3 get the prefix followed by 3 and by 4.
        /// </summary>
        private void SetPenLogGridRows_OnIndextChange(int fromindex)
        {
            DataGridView dataGridView1 = lineChartPropertyYAxisTabPage.grdPenLog;

            for (int counter = fromindex; counter < dataGridView1.RowCount; ++counter)
            {
                dataGridView1.Rows[counter].Cells[colNo].Value = messagePrefix + (counter+1).ToString();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Works on the first selected row. In this handler a selected cell on its own does
                // not count as a selected row.
                int selectedRow = lineChartPropertyYAxisTabPage.grdPenLog.SelectedRows[0].Index;
                if (selectedRow < lineChartPropertyYAxisTabPage.grdPenLog.Rows.Count)
                {
                    // Detached for the same reason as in the move handlers: the removal and
                    // reselection below would otherwise raise the selection handler.
                    lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged -= new EventHandler(this.grdPenLog_SelectedIndexChanged);

                    lineChartPropertyYAxisTabPage.grdPenLog.Rows.RemoveAt(selectedRow);

                    //fix UX issues for the numbers.
                    for (int counter = selectedRow; counter < lineChartPropertyYAxisTabPage.grdPenLog.Rows.Count; counter++)
                    {
                        // Example: after deleting row 3 of 5, the rows that were 4 and 5 become
                        // indices 3 and 4 and are labelled with the prefix followed by 4 and 5.
                        lineChartPropertyYAxisTabPage.grdPenLog.Rows[counter].Cells[colNo].Value = messagePrefix + (counter + 1).ToString();
                    }

                    if (lineChartPropertyYAxisTabPage.grdPenLog.Rows.Count > 0)
                    {
                        // After a deletion, the row above the deleted one is selected, or row 0
                        // when the top row was removed. An emptied grid is left with no selection.
                        if (selectedRow == 0)
                        {
                            lineChartPropertyYAxisTabPage.grdPenLog.Rows[0].Selected = true;
                        }
                        else
                        {
                            lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRow - 1].Selected = true;
                        }
                    }

                    lineChartPropertyYAxisTabPage.grdPenLog.SelectionChanged += new EventHandler(this.grdPenLog_SelectedIndexChanged);
                    // channelCount is lowered by one for each row this handler deletes.
                    channelCount--;
                    // Runs after the selection handler is reattached, so the button state reflects
                    // the reduced grid.
                    EnableDisableSettingsButton();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                    new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion // Ch 1 - 10 Button

        #endregion // LineChartPropertyY Tab Page
        #endregion // Event Handlers

        #endregion
    }
}

/*
 * Event handlers for the line chart properties dialog: in-grid editors for the pen log grid, and
 * enabling of controls on the Y-axis and X-axis tabs. A double-click handler elsewhere records
 * selectedRowOnDoubleClick and calls one of the ToSet methods, which place an editor over a cell;
 * the matching LostFocus handler writes the edited value back into that recorded row. The line
 * type and line size combo boxes restrict each other's items through AddOrRemoveTheLineSize and
 * AddOrRemoveTheLineType. Most handlers catch every exception and pass it to ErrorLogHandler, so a
 * failure leaves the dialog open and unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV4.TagManager;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.DialogManager;

namespace WindOINV3.DialogEventHandlers
{
    partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        /// <summary>
        /// Builds a fresh text box and a "..." button over a Device cell of the pen log grid for
        /// entering a bit device address. Both controls are added to panelEx1 rather than to the
        /// grid. So the cell's display location, which is relative to the grid, is shifted by the
        /// grid's own location. For example, a grid at (10, 40) and a cell at (100, 22) put the
        /// text box at (110, 62) and the button at (180, 62), right after the 70-pixel-wide text
        /// box. The three handlers wired at the end remove and dispose both controls through
        /// HideTriggerDeviceControls.
        /// </summary>
        private void ToSetDeviceTxtBtn(DataGridView grdPenLog, int RowIndex, int ColumnIndex)
        {
            txtChannelDevice = new TextBoxX();
            btnChannelDevice = new ButtonX();

            lineChartPropertyYAxisTabPage.panelEx1.Controls.Add(this.txtChannelDevice);
            lineChartPropertyYAxisTabPage.panelEx1.Controls.Add(this.btnChannelDevice);

            txtChannelDevice.Border.Class = "TextBoxBorder";
            txtChannelDevice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            Point ptCell = grdPenLog.GetCellDisplayRectangle(ColumnIndex, RowIndex, true).Location;
            txtChannelDevice.Location = new Point(grdPenLog.Location.X + ptCell.X, grdPenLog.Location.Y + ptCell.Y);
            txtChannelDevice.Font = new Font("Tahoma", 8.25f);
            txtChannelDevice.Height = 21;
            txtChannelDevice.Width = 70;
            txtChannelDevice.Focus();
            // An empty cell (null Value) starts the editor blank instead of throwing on ToString.
            txtChannelDevice.Text = grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value == null ? string.Empty : grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value.ToString();
            txtChannelDevice.SelectAll();
            txtChannelDevice.BringToFront();

            btnChannelDevice.Location = new Point(txtChannelDevice.Location.X + txtChannelDevice.Width, txtChannelDevice.Location.Y);
            btnChannelDevice.AccessibleRole = AccessibleRole.PushButton;
            btnChannelDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnChannelDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnChannelDevice.Font = new Font("Tahoma", 8.25f);
            btnChannelDevice.Width = 20;
            btnChannelDevice.Height = 21;
            btnChannelDevice.Text = "...";
            btnChannelDevice.BringToFront();

            txtChannelDevice.LostFocus += new EventHandler(TxtChannelDevice_LostFocus);
            btnChannelDevice.Click += new EventHandler(BtnChannelDevice_Click);
            btnChannelDevice.LostFocus += new EventHandler(BtnChannelDevice_LostFocus);


        }
        /// <summary>
        /// Runs when the device text box loses focus. If ValidateDeviceAddressInTCE accepts the
        /// text as a "BIT_R_RW" address, the box takes the string returned in strMessage. If it
        /// rejects the text, the typed text stays as it is.
        /// </summary>
        private void TxtChannelDevice_LostFocus(object sender, EventArgs e)
        {
            try
            {
                string strMessage = string.Empty;

                if (NV3HelperFunctions.ValidateDeviceAddressInTCE(((TextBoxX)sender).Text, "BIT_R_RW", out strMessage, false, false))
                {
                    ((TextBoxX)sender).Text = strMessage;
                }

                // When focus has moved to the "..." button, the controls must survive so its Click
                // can run; in every other case the edit is committed and both controls are torn
                // down.
                if (!(btnChannelDevice.Focused))
                {
                    HideTriggerDeviceControls();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }
        /// <summary>
        /// Tears the editor down when focus leaves the "..." button, unless the device selection
        /// started by BtnChannelDevice_Click is still open.
        /// </summary>
        private void BtnChannelDevice_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!isTriggerDeviceOpened)
                {
                    HideTriggerDeviceControls();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }
        /// <summary>
        /// isTriggerDeviceOpened is held true while SetTriggerDeviceForAllBit runs. If the button
        /// loses focus during that call, BtnChannelDevice_LostFocus then does not dispose
        /// txtChannelDevice while it is still being filled. After the call the flag is cleared and
        /// the editor is committed and hidden.
        /// </summary>
        private void BtnChannelDevice_Click(object sender, EventArgs e)
        {
            try
            {
                isTriggerDeviceOpened = true;
                SetTriggerDeviceForAllBit(txtChannelDevice);
                isTriggerDeviceOpened = false;
                HideTriggerDeviceControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// Writes the editor text into the Device cell of the row recorded at double-click and then
        /// removes and disposes both controls. It can run from more than one handler for the same edit.
        /// Repeating it rewrites the same text, and removing a control that is no longer in the
        /// panel leaves the collection unchanged.
        /// </summary>
        private void HideTriggerDeviceControls()
        {
            // The row comes from selectedRowOnDoubleClick, not the grid's current cell. The text
            // therefore lands in the row that was double-clicked even if the grid selection has
            // changed since.
            lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colDevice].Value = txtChannelDevice.Text;
            txtChannelDevice.Visible = false;
            btnChannelDevice.Visible = false;
            // Removing with a new delegate works because delegates to the same method on the same
            // instance compare equal.
            txtChannelDevice.LostFocus -= new EventHandler(TxtChannelDevice_LostFocus);
            btnChannelDevice.Click -= new EventHandler(BtnChannelDevice_Click);
            btnChannelDevice.LostFocus -= new EventHandler(BtnChannelDevice_LostFocus);
            lineChartPropertyYAxisTabPage.panelEx1.Controls.Remove(this.txtChannelDevice);
            lineChartPropertyYAxisTabPage.panelEx1.Controls.Remove(this.btnChannelDevice);
            // The fields still reference the disposed controls afterwards. ToSetDeviceTxtBtn
            // assigns new instances before they are used again.
            txtChannelDevice.Dispose();
            btnChannelDevice.Dispose();
        }

        /// <summary>
        /// Commits the line type chosen in the grid's combo box to the recorded row and hides the
        /// combo box.
        /// </summary>
        private void cmbLineType_LostFocus(object sender, EventArgs e)
        {
            try
            {
                lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colLineType].Value = cmbForGrid.SelectedItem.ToString();
                cmbForGrid.Visible = false;
                cmbForGrid.SendToBack();
                // The size is reset to oneDot when the row's size is threeDot or fiveDot and its
                // new type is anything but solid. Line type and size thus never end up as a
                // non-solid type paired with threeDot or fiveDot. A null size or type cell throws
                // here and is only logged, after the type has already been written.
                if (lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colLineSize].Value.ToString() == threeDot ||
                    lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colLineSize].Value.ToString() == fiveDot)
                {
                    if (lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colLineType].Value.ToString() != solid)
                    {
                        lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colLineSize].Value = oneDot;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// Replaces any previous numeric editor with a new IntegerInput for the Data No. column.
        /// Its range is 1 to 128, and it starts at 1 when the cell holds unRegistredText.
        /// </summary>
        private void ToSetDataNO(DataGridView grdPenLog, int RowIndex, int ColumnIndex)
        {
            if (numUpdownForGrid != null)
            {
                grdPenLog.Controls.Remove(numUpdownForGrid);
                numUpdownForGrid.Dispose();
            }
            numUpdownForGrid = new DevComponents.Editors.IntegerInput();
            DevComponents.Editors.IntegerInput numUpdown = numUpdownForGrid;
            // Unlike the device text box, this editor is a child of the grid itself. The cell
            // rectangle's location can be used directly, with no offset.
            grdPenLog.Controls.Add(this.numUpdownForGrid);

            numUpdown.Location = grdPenLog.GetCellDisplayRectangle(ColumnIndex, RowIndex, true).Location;
            if (object.Equals(grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value, unRegistredText))
            {
                numUpdown.Value = 1;
            }
            else
            {
                // The cast requires the cell to hold a boxed int.
                numUpdown.Value = (int)grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value;
            }
            numUpdown.MaxValue = 128;
            numUpdown.MinValue = 1;
            numUpdown.ShowUpDown = true;
            numUpdown.Width = grdPenLog.Columns[ColumnIndex].Width;
            numUpdown.Visible = true;
            // Turning off mouse-wheel input keeps scrolling the grid from silently changing the
            // value.
            numUpdown.InputMouseWheelEnabled = false;
            numUpdown.BringToFront();
            numUpdown.LostFocus += new EventHandler(numUpDownDataNO_LostFocus);
            // Data No. and Channel No. are set together. Editing one turns an unRegistredText in
            // the other into 1, so the row never has only one of the two filled in.
            if (object.Equals(lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colChannelNo].Value, unRegistredText))
            {
                lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colChannelNo].Value = 1;
            }
            numUpdown.Focus();
        }

        /// <summary>
        /// Commits the editor value to Data No. and hides the editor. The editor is hidden and sent
        /// behind the grid rather than removed. The next edit removes it and creates a new one.
        /// </summary>
        private void numUpDownDataNO_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Reads numUpdownForGrid rather than sender, so it always commits whatever editor
                // the most recent ToSet method created.
                lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colDataNo].Value = numUpdownForGrid.Value;
                numUpdownForGrid.Visible = false;
                numUpdownForGrid.SendToBack();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// Same editor set-up as ToSetDataNO, but for Channel No. with a range of 1 to 20. In this
        /// case an unRegistredText in the Data No. cell is what becomes 1.
        /// </summary>
        private void TosetChannelNo(DataGridView grdPenLog, int RowIndex, int ColumnIndex)
        {
            if (numUpdownForGrid != null)
            {
                grdPenLog.Controls.Remove(numUpdownForGrid);
                numUpdownForGrid.Dispose();
            }
            numUpdownForGrid = new DevComponents.Editors.IntegerInput();
            DevComponents.Editors.IntegerInput numUpdown = numUpdownForGrid;
            grdPenLog.Controls.Add(this.numUpdownForGrid);

            numUpdown.Location = grdPenLog.GetCellDisplayRectangle(ColumnIndex, RowIndex, true).Location;
            if (object.Equals(grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value, unRegistredText))
            {
                numUpdown.Value = 1;
            }
            else
            {
                // As in ToSetDataNO, the cell value must be a boxed int.
                numUpdown.Value = (int)grdPenLog.Rows[RowIndex].Cells[ColumnIndex].Value;
            }
            numUpdown.MaxValue = 20;
            numUpdown.MinValue = 1;
            numUpdown.Width = grdPenLog.Columns[ColumnIndex].Width;
            numUpdown.ShowUpDown = true;
            numUpdown.InputMouseWheelEnabled = false;
            numUpdown.Visible = true;
            numUpdown.BringToFront();
            numUpdown.Focus();
            if (object.Equals(lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colDataNo].Value, unRegistredText))
            {
                lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colDataNo].Value = 1;
            }
            numUpdown.LostFocus += new EventHandler(numUpDownChannelNo_LostFocus);

        }

        /// <summary>
        /// Commits the Channel No. value to the recorded row. Like the Data No. handler, it only
        /// hides the editor and leaves it in the grid.
        /// </summary>
        private void numUpDownChannelNo_LostFocus(object sender, EventArgs e)
        {
            try
            {
                lineChartPropertyYAxisTabPage.grdPenLog.Rows[selectedRowOnDoubleClick].Cells[colChannelNo].Value = numUpdownForGrid.Value;
                numUpdownForGrid.Visible = false;
                numUpdownForGrid.SendToBack();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// When Value is chosen, line type is picked from the combo box; otherwise it comes from a
        /// device, entered in the text box or through its button. The three line settings each
        /// toggle between those two input modes in the same way.
        /// </summary>
        private void RbLTypeValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isEnabled = lineChartPropertyYAxisTabPage.rbLTypeValue.Checked;

                lineChartPropertyYAxisTabPage.cmbLineType.Enabled = isEnabled;
                lineChartPropertyYAxisTabPage.txtLineType.Enabled = !isEnabled;
                lineChartPropertyYAxisTabPage.btnLineType.Enabled = !isEnabled;
                EnableDisableDataComment();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        private void RbLSizeValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isEnabled = lineChartPropertyYAxisTabPage.rbLSizeValue.Checked;

                lineChartPropertyYAxisTabPage.cmbLineSize.Enabled = isEnabled;
                lineChartPropertyYAxisTabPage.txtLineSize.Enabled = !isEnabled;
                lineChartPropertyYAxisTabPage.btnLineSize.Enabled = !isEnabled;
                EnableDisableDataComment();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        private void RbLColorValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isEnabled = lineChartPropertyYAxisTabPage.rbLColorValue.Checked;

                lineChartPropertyYAxisTabPage.customClrPkrLineColor.Enabled = isEnabled;
                lineChartPropertyYAxisTabPage.txtLineColor.Enabled = !isEnabled;
                lineChartPropertyYAxisTabPage.btnLineColor.Enabled = !isEnabled;
                EnableDisableDataComment();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// The data comment label is shown while at least one of line type, size or color is
        /// device-driven, and hidden when all three use fixed values.
        /// </summary>
        private void EnableDisableDataComment()
        {
            if (lineChartPropertyYAxisTabPage.rbLTypeDevice.Checked || lineChartPropertyYAxisTabPage.rbLSizeDevice.Checked || lineChartPropertyYAxisTabPage.rbLColorDevice.Checked)
                this.lineChartPropertyYAxisTabPage.lblDataComment.Visible = true;
            else
                this.lineChartPropertyYAxisTabPage.lblDataComment.Visible = false;
        }

        /// <summary>
        /// The device for line type, size or color is picked through SetTriggerDevice and written
        /// into the matching text box.
        /// </summary>
        private void BtnLineType_Click(object sender, EventArgs e)
        {
            try
            {
                SetTriggerDevice(lineChartPropertyYAxisTabPage.txtLineType);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        private void BtnLineSize_Click(object sender, EventArgs e)
        {
            try
            {
                SetTriggerDevice(lineChartPropertyYAxisTabPage.txtLineSize);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        private void BtnLineColor_Click(object sender, EventArgs e)
        {
            try
            {
                SetTriggerDevice(lineChartPropertyYAxisTabPage.txtLineColor);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// The selected line style decides which line sizes the size combo box offers.
        /// </summary>
        private void cmbLineType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                eLineStyle lineStyle = SetLineStyleFromIndex(lineChartPropertyYAxisTabPage.cmbLineType.SelectedIndex);
                AddOrRemoveTheLineSize(lineStyle);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// Maps the combo box position to a style. Any index outside 0 to 5, including -1 when
        /// nothing is selected, falls through to NO_LINE.
        /// </summary>
        private eLineStyle SetLineStyleFromIndex(int selectedIndex)
        {
            eLineStyle lineStyle = eLineStyle.NO_LINE;
            switch (selectedIndex)
            {
                case 0:
                    lineStyle = eLineStyle.NO_LINE;
                    break;
                case 1:
                    lineStyle = eLineStyle.E_SOLID;
                    break;
                case 2:
                    lineStyle = eLineStyle.E_DOTTED;
                    break;
                case 3:
                    lineStyle = eLineStyle.E_DASHED;
                    break;
                case 4:
                    lineStyle = eLineStyle.E_LONGDASHED;
                    break;
                case 5:
                    lineStyle = eLineStyle.E_LONGDASHDOT;
                    break;
            }
            return lineStyle;
        }

        /// <summary>
        /// With NO_LINE selected, threeDot and fiveDot are offered as sizes; any other style
        /// removes them. The Count == 2 check adds them back only when exactly two items remain, so
        /// repeated NO_LINE selections don't add duplicates. Items.Remove does nothing for an item
        /// that is already gone.
        /// </summary>
        private void AddOrRemoveTheLineSize(eLineStyle lineStyle)
        {
            if (lineStyle == eLineStyle.NO_LINE)
            {
                if (lineChartPropertyYAxisTabPage.cmbLineSize.Items.Count == 2)
                {
                    lineChartPropertyYAxisTabPage.cmbLineSize.Items.Add(threeDot);
                    lineChartPropertyYAxisTabPage.cmbLineSize.Items.Add(fiveDot);
                }
                return;
            }
            else
            {
                lineChartPropertyYAxisTabPage.cmbLineSize.Items.Remove(threeDot);
                lineChartPropertyYAxisTabPage.cmbLineSize.Items.Remove(fiveDot);
            }
        }

        /// <summary>
        /// The reverse rule for the type combo box: threeDot and fiveDot sizes remove the dotted
        /// and dashed patterns and select index 0. That selection goes through
        /// cmbLineType_SelectedIndexChanged and SetLineStyleFromIndex(0) to NO_LINE, so the two
        /// large sizes stay listed.
        /// </summary>
        private void AddOrRemoveTheLineType(eLineSize lineSize)
        {
            if (lineSize == eLineSize.E_3DOT || lineSize == eLineSize.E_5DOT)
            {
                lineChartPropertyYAxisTabPage.cmbLineType.Items.Remove(dot);
                lineChartPropertyYAxisTabPage.cmbLineType.Items.Remove(dash);
                lineChartPropertyYAxisTabPage.cmbLineType.Items.Remove(longDash);
                lineChartPropertyYAxisTabPage.cmbLineType.Items.Remove(longDashDot);
                lineChartPropertyYAxisTabPage.cmbLineType.Items.Remove(longDashDotDot);
                lineChartPropertyYAxisTabPage.cmbLineType.SelectedIndex = 0;
                return;
            }
            else if (lineChartPropertyYAxisTabPage.cmbLineType.Items.Count == 1)
            {
                lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(dot);
                lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(dash);
                lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(longDash);
                lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(longDashDot);
                lineChartPropertyYAxisTabPage.cmbLineType.Items.Add(longDashDotDot);
            }
        }

        /// <summary>
        /// Index 0 to 3 maps to 1, 2, 3 or 5 dots. Any other index, such as -1 with no selection,
        /// keeps the E_1DOT default and so takes the restore branch.
        /// </summary>
        private void cmbLineSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                eLineSize lineSize = eLineSize.E_1DOT;
                switch (lineChartPropertyYAxisTabPage.cmbLineSize.SelectedIndex)
                {
                    case 0:
                        lineSize = eLineSize.E_1DOT;
                        break;
                    case 1:
                        lineSize = eLineSize.E_2DOT;
                        break;
                    case 2:
                        lineSize = eLineSize.E_3DOT;
                        break;
                    case 3:
                        lineSize = eLineSize.E_5DOT;
                        break;
                }
                AddOrRemoveTheLineType(lineSize);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// Both buttons pick a device through SetTriggerDevice and write it into the reference
        /// device or scroll device text box.
        /// </summary>
        private void btnReferenceDevice_Click(object sender, EventArgs e)
        {
            try
            {
                SetTriggerDevice(lineChartPropertyYAxisTabPage.txtReferenceDevice);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        private void btnScrollDevice_Click(object sender, EventArgs e)
        {
            try
            {
                SetTriggerDevice(lineChartPropertyXAxisTabPage.txtScrollDevice);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// Tick options follow chkShowTicks. The date and time stamp controls need both ticks and
        /// the stamp checkbox turned on.
        /// </summary>
        private void ChkShowTicks_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isEnabled = lineChartPropertyXAxisTabPage.chkShowTicks.Checked;
                EnableDisableDivisionControls();
                lineChartPropertyXAxisTabPage.xShowTicksColorPicker.Enabled = isEnabled;
                lineChartPropertyXAxisTabPage.xLblShowTickColor.Enabled = isEnabled;
                lineChartPropertyXAxisTabPage.lblScaleType.Enabled = isEnabled;
                lineChartPropertyXAxisTabPage.cmbScaleType.Enabled = isEnabled;
                lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Enabled = isEnabled;
                bool isDateAndTimeStampChecked = lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Checked;
                lineChartPropertyXAxisTabPage.lblStampCount.Enabled = isDateAndTimeStampChecked && isEnabled;
                lineChartPropertyXAxisTabPage.lblStampCountValue.Enabled = isDateAndTimeStampChecked && isEnabled;
                lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Enabled = isDateAndTimeStampChecked && isEnabled;

                // With ticks on, the grid panel and checkbox are re-enabled and the grid
                // sub-controls follow chkShowGrid. With ticks off, only the panel is disabled, and
                // that disables everything inside it without touching their own Enabled flags.
                if (isEnabled)
                {
                    lineChartPropertyXAxisTabPage.pnlShowGridLine.Enabled = true;
                    lineChartPropertyXAxisTabPage.chkShowGrid.Enabled = true;
                    bool isGridChecked = lineChartPropertyXAxisTabPage.chkShowGrid.Checked;
                    lineChartPropertyXAxisTabPage.xLblLineType.Enabled = isGridChecked;
                    lineChartPropertyXAxisTabPage.xCmbBxLineType.Enabled = isGridChecked;
                    lineChartPropertyXAxisTabPage.xLblShowGridColor.Enabled = isGridChecked;
                    lineChartPropertyXAxisTabPage.xShowGridColorPicker.Enabled = isGridChecked;
                }
                else
                {
                    lineChartPropertyXAxisTabPage.pnlShowGridLine.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// The sender is cast to CheckBoxX, so this handler can only be attached to a CheckBoxX.
        /// </summary>
        private void ChkShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isEnabled = ((CheckBoxX)sender).Checked;
                this.lineChartPropertyXAxisTabPage.xLblLineType.Enabled = isEnabled;
                this.lineChartPropertyXAxisTabPage.xCmbBxLineType.Enabled = isEnabled;
                this.lineChartPropertyXAxisTabPage.xLblShowGridColor.Enabled = isEnabled;
                this.lineChartPropertyXAxisTabPage.xShowGridColorPicker.Enabled = isEnabled;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// A date and time stamp forces Minor Div. to 1 and locks it. Turning the stamp off unlocks
        /// Minor Div. but leaves its value at 1.
        /// </summary>
        private void chkShowDateAndTimeStamp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isEnabled = lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Checked;
                lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Enabled = isEnabled;
                lineChartPropertyXAxisTabPage.lblStampCount.Enabled = isEnabled;
                lineChartPropertyXAxisTabPage.lblStampCountValue.Enabled = isEnabled;
                lineChartPropertyXAxisTabPage.xlblMinorDiv.Enabled = !isEnabled;
                lineChartPropertyXAxisTabPage.xNumMinorDiv.Enabled = !isEnabled;
                if (isEnabled)
                    lineChartPropertyXAxisTabPage.xNumMinorDiv.Value = 1;
                EnableDisableDivisionControls();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        /// <summary>
        /// The X-axis font index is written straight into newPartLabelCDC, whereas the Y-axis
        /// handler writes into LineChartCDC_LocalCopy. The text box encoding is then updated for
        /// the new font before the byte-length limit is applied to it.
        /// </summary>
        private void CmbFontXAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ((LineChartCDC)(newPartLabelCDC)).AxisData.XAxisData.XScalePageStr.FontIndex = lineChartPropertyXAxisTabPage.cmbFontXAxis.SelectedIndex;
                WindOINV3.CDC.Helper.UpdateEncoding(lineChartPropertyXAxisTabPage.txtTextXAxis, lineChartPropertyXAxisTabPage.cmbFontXAxis.SelectedIndex, lineChartPropertyXAxisTabPage.chkXUseTextManager.Checked);
                WindOINV3.CDC.Helper.LimitTextBoxMaxByteLength(new WindOINV3.Global.WNVTextBoxControl[] { lineChartPropertyXAxisTabPage.txtTextXAxis }, dialogTitleString);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }

        private void CmbFontYAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedRows[0] throws when no Y-axis row is selected. The exception is caught
                // and logged, and the font index is not stored.
                int selectedRowIndex = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index;
                // Each Y scale keeps its own font, picked out by the selected row's index in
                // LstYScaleData.
                LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[selectedRowIndex].YScalePageStr.FontIndex = lineChartPropertyYAxisTabPage.cmbFontYAxis.SelectedIndex;
                WindOINV3.CDC.Helper.UpdateEncoding(lineChartPropertyYAxisTabPage.txtTextYAxis, lineChartPropertyYAxisTabPage.cmbFontYAxis.SelectedIndex, lineChartPropertyYAxisTabPage.chkYUseTextManager.Checked);
                WindOINV3.CDC.Helper.LimitTextBoxMaxByteLength(new WindOINV3.Global.WNVTextBoxControl[] { lineChartPropertyYAxisTabPage.txtTextYAxis }, dialogTitleString);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Developer));
            }
        }
    }
}

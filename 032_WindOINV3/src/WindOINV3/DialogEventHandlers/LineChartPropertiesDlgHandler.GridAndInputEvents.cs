/*
 * Handles the grid, tab and input events of the line chart properties dialog, keeping the Y-axis
 * scale grid, the pen grid and the scale list in LineChartCDC_LocalCopy in step. Changing the
 * Y-axis count adds or removes grid rows and scale entries, and choosing another scale row saves
 * the previous scale before loading the new one. Both paths track the last shown scale in preYNo
 * (1-based), and per-scale tick check states in yScaleCheckStates. Double-click or F2 on a name
 * cell lays a textbox over that cell, and losing focus writes the text back. Mouse-wheel handlers
 * mark wheel events handled on integer and colour inputs.
 */
using WindOINV3.Common.CDC;
using System;
using WindOINV3.Common;
using System.Drawing;
using Globals;
using WindOINV3.CDC;
using WindOINV3.DialogManager;
using DevComponents.DotNetBar;
using WindOINV3.Common.CommonMemberClasses;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using System.Windows.Forms;
using System.Linq;

namespace WindOINV3.DialogEventHandlers
{
    internal partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        /// <summary>
        /// Reached on every tab switch: restyles the expandable group titles of the newly shown
        /// axis tab, then, if the tab being left was the Y-axis tab, saves the selected scale
        /// before preTab moves on.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            try
            {
                // Each X-axis group title gets both background colours set to ControlLight and
                // black text; the Y-axis block below does the same for its groups.
                if (partObjectPropertiesDialog.tabControl1.SelectedTab == xAxisTbItem)
                {
                    lineChartPropertyXAxisTabPage.expGroupDisplayPt.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupDisplayPt.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupDisplayPt.TitleStyle.TextColor = Color.Black;

                    lineChartPropertyXAxisTabPage.expGroupScrollSize.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupScrollSize.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupScrollSize.TitleStyle.TextColor = Color.Black;

                    lineChartPropertyXAxisTabPage.expGroupDisplayData.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupDisplayData.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupDisplayData.TitleStyle.TextColor = Color.Black;

                    lineChartPropertyXAxisTabPage.expGroupScale.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupScale.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupScale.TitleStyle.TextColor = Color.Black;

                    lineChartPropertyXAxisTabPage.expGroupLabel.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupLabel.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupLabel.TitleStyle.TextColor = Color.Black;

                    lineChartPropertyXAxisTabPage.expGroupCursor.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupCursor.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyXAxisTabPage.expGroupCursor.TitleStyle.TextColor = Color.Black;
                }

                if (partObjectPropertiesDialog.tabControl1.SelectedTab == yAxisTbItem)
                {
                    lineChartPropertyYAxisTabPage.expGrpDataFormat.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpDataFormat.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpDataFormat.TitleStyle.TextColor = Color.Black;

                    lineChartPropertyYAxisTabPage.expGrpDataChannel.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpDataChannel.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpDataChannel.TitleStyle.TextColor = Color.Black;

                    lineChartPropertyYAxisTabPage.expGrpData.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpData.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpData.TitleStyle.TextColor = Color.Black;

                    lineChartPropertyYAxisTabPage.expGrpDataOver.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpDataOver.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpDataOver.TitleStyle.TextColor = Color.Black;

                    lineChartPropertyYAxisTabPage.expGrpDataScale.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpDataScale.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpDataScale.TitleStyle.TextColor = Color.Black;

                    lineChartPropertyYAxisTabPage.expGrpDataLabel.TitleStyle.BackColor = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpDataLabel.TitleStyle.BackColor2 = SystemColors.ControlLight;
                    lineChartPropertyYAxisTabPage.expGrpDataLabel.TitleStyle.TextColor = Color.Black;
                }

                // preTab still holds the tab shown before this change; the save uses a 1-based
                // scale number, so selected row index 2 saves scale 3.
                if (preTab == yAxisTbItem)
                {
                    SaveYAxisData(lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index + 1);
                }

                // Updated last so the next tab change can tell which tab was left.
                preTab = partObjectPropertiesDialog.tabControl1.SelectedTab;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failing handler leaves the dialog
                // open; every handler here follows this pattern.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void grdPenLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Mono's grid also raises SelectionChanged while it clears the rows it leaves,
                // with no row selected; Windows' grid raises it once, with the new row selected.
                if (lineChartPropertyYAxisTabPage.grdPenLog.SelectedRows.Count == 0)
                {
                    return;
                }
                lineChartPropertyYAxisTabPage.grdPenLog.Focus();
                // Remembers the selected pen row, cast to short, for later use by other handlers
                // before the settings button state is refreshed.
                selectedRowOnDoubleClick = (short)lineChartPropertyYAxisTabPage.grdPenLog.SelectedRows[0].Index;               
                EnableDisableSettingsButton();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Runs when the Y-axis count spinner changes: grows or shrinks the scale grid, adds scale
        /// entries for new numbers, recounts pen channels and refreshes button states.
        /// </summary>
        private void IntNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Detached so that the row adds, removals and reselections below don't save and
                // load scales through the selection handler; it is attached again near the end.
                lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged -= GrdYScaleList_SelectionChanged;

                int i;
                int preRowCount = lineChartPropertyYAxisTabPage.grdYAxisList.Rows.Count;

                int newRowCount = lineChartPropertyYAxisTabPage.intNumber.Value;
                // Zero-based index of the scale that was selected before the count changed.
                int preSelectedRow = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index;

                // Growing, e.g. from 2 to 4 rows, adds rows at indexes 2 and 3 labelled "3" and
                // "4", each named from the scale entry at that index if the list is long enough,
                // else left empty.
                if (newRowCount > preRowCount)
                {
                    for (i = 0; i < newRowCount - preRowCount; i++)
                    {
                        lineChartPropertyYAxisTabPage.grdYAxisList.Rows.Add();
                        lineChartPropertyYAxisTabPage.grdYAxisList.Rows[preRowCount + i].Cells["No"].Value = (preRowCount + i + 1).ToString();
                        lineChartPropertyYAxisTabPage.grdYAxisList.Rows[preRowCount + i].Cells["YAxisName"].Value = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count > preRowCount + i ?
                            LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[preRowCount + i].Name : string.Empty;

                        // A new scale entry is made only when no entry carries the new 1-based
                        // number; the shrink branch below removes no entries, so a scale dropped
                        // and re-added keeps its earlier settings.
                        if (LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Find(x => x.No == preRowCount + i + 1) == null)
                        {
                            Y_SCALE_DATA_STRUCT yScaleFormDataStruct = new Y_SCALE_DATA_STRUCT();
                            yScaleFormDataStruct.No = preRowCount + i + 1;
                            // A new scale gets the text "Y" plus its number, e.g. "Y3", and one
                            // shared colour for its grid, label, ticks and tick numbers.
                            yScaleFormDataStruct.YScalePageStr.Text = "Y" + yScaleFormDataStruct.No.ToString();
                            Color scaleColor = ColorTranslator.FromHtml("#888888");
                            yScaleFormDataStruct.YScalePageStr.GridColor = scaleColor;
                            yScaleFormDataStruct.YScalePageStr.LabelColor = scaleColor;
                            yScaleFormDataStruct.YScalePageStr.TickColor = scaleColor;
                            yScaleFormDataStruct.YScalePageStr.TickNumberColor = scaleColor;

                            LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Add(yScaleFormDataStruct);
                            // YAxisCount is raised together with each entry added to the list.
                            LineChartCDC_LocalCopy.AxisData.YAxisData.YAxisCount += 1;

                            // The data type and the min, max and data-over limits of each new
                            // scale are appended to these lists at the same moment it joins
                            // LstYScaleData.
                            preDataTypeLst.Add(yScaleFormDataStruct.DataType);

                            floatMinValueLst.Add(yScaleFormDataStruct.Min.ToString());
                            floatMaxValueLst.Add(yScaleFormDataStruct.Max.ToString());
                            floatMinValueDataOverLst.Add(yScaleFormDataStruct.DataOverMin.ToString());
                            floatMaxValueDataOverLst.Add(yScaleFormDataStruct.DataOverMax.ToString());
                        }

                        // Copies the scale's tick and tick-number check states into
                        // yScaleCheckStates; an entry must already exist at this index.
                        int index = preRowCount + i;
                        if (LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count > index)
                        {
                            YScalePageStruct scaleForm = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[index].YScalePageStr;
                            yScaleCheckStates[index].ShowTick = scaleForm.ShowTicksCheck;
                            yScaleCheckStates[index].ShowTickNumber = scaleForm.ShowTickNumberCheck;
                        }
                    }

                    // Reselects the row that was selected before, so the editor keeps showing the
                    // same scale.
                    lineChartPropertyYAxisTabPage.grdYAxisList.Rows[preSelectedRow].Selected = true;
                }
                else if (newRowCount < preRowCount)
                {
                    // Saves the scale being edited before any rows go, since it may be one of
                    // those removed.
                    SaveYAxisData(preSelectedRow + 1);
                    // Removes rows from the end so earlier indexes don't shift; 5 to 3 removes
                    // index 4, then 3, resetting both check states of each to unchecked.
                    for (i = 0; i < preRowCount - newRowCount; i++)
                    {
                        yScaleCheckStates[preRowCount - i - 1].ShowTick = eCheckState.E_UNCHECKED;
                        yScaleCheckStates[preRowCount - i - 1].ShowTickNumber = eCheckState.E_UNCHECKED;
                        lineChartPropertyYAxisTabPage.grdYAxisList.Rows[preRowCount - i - 1].Selected = true;
                        lineChartPropertyYAxisTabPage.grdYAxisList.Rows.RemoveAt(preRowCount - i - 1);
                    }

                    // If the selected row was removed, the new last row is selected; e.g. selected
                    // index 4 with 3 rows left selects index 2.
                    if (newRowCount < preSelectedRow + 1)
                    {
                        lineChartPropertyYAxisTabPage.grdYAxisList.Rows[newRowCount - 1].Selected = true;
                    }
                    else
                    {
                        lineChartPropertyYAxisTabPage.grdYAxisList.Rows[preSelectedRow].Selected = true;
                    }

                    // Loads the now-selected scale (1-based) into the editor controls.
                    SetYAxisInfo(lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index + 1);
                }
                else
                {
                    // Count unchanged: stores the current tick and tick-number checkboxes as the
                    // selected scale's check states.
                    if (preSelectedRow < lineChartPropertyYAxisTabPage.grdYAxisList.Rows.Count)
                    {
                        yScaleCheckStates[preSelectedRow].ShowTick = lineChartPropertyYAxisTabPage.yChkOnShowTicks.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                        yScaleCheckStates[preSelectedRow].ShowTickNumber = lineChartPropertyYAxisTabPage.yChkOnShowTickNo.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                    }
                }

               
                // Totals pen channels over the first newRowCount scales; the scale at
                // preSelectedRow counts the pen grid's rows instead of its stored list, e.g.
                // stored 2, 4, 1 with 5 grid rows for row 1 gives 2 + 5 + 1 = 8.
                channelCount = 0;
                for (int j = 0; j < newRowCount; j++)
                {
                    if (preSelectedRow != j)
                    {
                        channelCount += LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[j].LstPenChannelDataStruct.Count;
                    }
                    else
                    {
                        channelCount += lineChartPropertyYAxisTabPage.grdPenLog.RowCount;
                    }
                }

                EnableDisableSettingsButton();

                // Set to the selected 1-based scale before the selection handler is attached
                // again, so the next selection change saves the right scale.
                preYNo = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index + 1;
                EnableDisableYAxisUpDown();
                lineChartPropertyYAxisTabPage.grdYAxisList.SelectionChanged += GrdYScaleList_SelectionChanged;
                EnableDisableScaleTypeAndNumericalPositionInYAxis();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Saves the scale that was shown (preYNo) and its check states, then loads the newly
        /// selected one; saving must come first because SetYAxisInfo overwrites the editor
        /// controls.
        /// </summary>
        private void GrdYScaleList_SelectionChanged(Object sender, EventArgs e)
        {
            try
            {
                // Mono's grid also raises SelectionChanged while its window is made, with no row
                // selected yet; Windows' grid does not, and there is no scale to change to.
                if (lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows.Count == 0)
                {
                    return;
                }
                SaveYAxisData(preYNo);

                yScaleCheckStates[preYNo - 1].ShowTick = lineChartPropertyYAxisTabPage.yChkOnShowTicks.Checked ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                // Tick numbers count as checked only when ticks are checked too; ticks off with
                // tick numbers on stores unchecked.
                yScaleCheckStates[preYNo - 1].ShowTickNumber = (lineChartPropertyYAxisTabPage.yChkOnShowTicks.Checked && lineChartPropertyYAxisTabPage.yChkOnShowTickNo.Checked) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
                SetYAxisInfo(lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index + 1);
                EnableDisableYAxisUpDown();
                // Records the new scale as the one to save on the next change.
                preYNo = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index + 1;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void GrdYAxisList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the name column opens the overlay textbox; selectedYAxis tells the
                // lost-focus handler which row to write back to.
                if (lineChartPropertyYAxisTabPage.grdYAxisList.Columns[e.ColumnIndex].Name == "YAxisName")
                {
                    LocateNameTextbox(e.RowIndex, e.ColumnIndex);
                    selectedYAxis = e.RowIndex;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void GrdYAxisList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Taken from the current cell, so F2 edits the name of the row that has focus,
                // matching the double-click path.
                int rowIndex = lineChartPropertyYAxisTabPage.grdYAxisList.CurrentCell.RowIndex;
                int colIndex = lineChartPropertyYAxisTabPage.grdYAxisList.CurrentCell.ColumnIndex;

                if (e.KeyCode == Keys.F2 && lineChartPropertyYAxisTabPage.grdYAxisList.Columns[colIndex].Name == "YAxisName")
                {
                    LocateNameTextbox(rowIndex, colIndex);
                    selectedYAxis = rowIndex;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void IntegerInput_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // Only HandledMouseEventArgs can be marked handled; other wheel arguments pass
                // through unchanged.
                var handled = e as HandledMouseEventArgs;
                if (handled != null)
                {
                    handled.Handled = true;
                    // The sender is matched to the Y-axis count spinner by control Name, not by
                    // reference, and only that spinner is given focus.
                    if ((lineChartPropertyYAxisTabPage.intNumber as Control).Name == (sender as DevComponents.Editors.IntegerInput).Name)
                    {
                        (lineChartPropertyYAxisTabPage.intNumber as Control).Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void IntegerInput_Leave(Object sender, EventArgs e)
        {
            try
            {
                var depositNumber = (DevComponents.Editors.IntegerInput)sender;
                // A box left empty falls back to its MinValue, so it never stays blank after focus
                // leaves it.
                if (string.IsNullOrEmpty(((Control)depositNumber).Text))
                    depositNumber.Value = depositNumber.MinValue;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Shows the stamp count as one more than the major divisions, e.g. 4 divisions show 5;
        /// empty text uses MinValue + 1.
        /// </summary>
        private void NumMajorDiv_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                var depositNumber = (DevComponents.Editors.IntegerInput)sender;
                if (string.IsNullOrEmpty(((Control)depositNumber).Text))
                    lineChartPropertyXAxisTabPage.lblStampCountValue.Text = (depositNumber.MinValue + 1).ToString();
                else
                    lineChartPropertyXAxisTabPage.lblStampCountValue.Text = (depositNumber.Value + 1).ToString();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ColorPicker_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                var handled = e as HandledMouseEventArgs;
                if (handled != null)
                {
                    // Marking the wheel event handled is all this handler does for colour pickers.
                    handled.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        private void LocateNameTextbox(int rowIndex, int colIndex)
        {
            // The cell rectangle is relative to the grid, so adding the grid's Location gives a
            // point in the grid's parent, where the textbox is placed.
            Point cellLocation = lineChartPropertyYAxisTabPage.grdYAxisList.GetCellDisplayRectangle(colIndex, rowIndex, true).Location;
            lineChartPropertyYAxisTabPage.txtYScaleName.Location = new Point(cellLocation.X + lineChartPropertyYAxisTabPage.grdYAxisList.Location.X, cellLocation.Y + lineChartPropertyYAxisTabPage.grdYAxisList.Location.Y);
            // The textbox is 8 pixels shorter than the cell and as wide; a null cell value starts
            // it with empty text.
            lineChartPropertyYAxisTabPage.txtYScaleName.Height = lineChartPropertyYAxisTabPage.grdYAxisList.Rows[rowIndex].Cells[colIndex].Size.Height - 8;
            lineChartPropertyYAxisTabPage.txtYScaleName.Width = lineChartPropertyYAxisTabPage.grdYAxisList.Rows[rowIndex].Cells[colIndex].Size.Width;
            lineChartPropertyYAxisTabPage.txtYScaleName.Text = lineChartPropertyYAxisTabPage.grdYAxisList.Rows[rowIndex].Cells[colIndex].Value == null ? string.Empty : lineChartPropertyYAxisTabPage.grdYAxisList.Rows[rowIndex].Cells[colIndex].Value.ToString();
            // Hooked on every open and unhooked in TxtYScaleName_LostFocus, so each edit holds one
            // subscription.
            lineChartPropertyYAxisTabPage.txtYScaleName.LostFocus += TxtYScaleName_LostFocus;
            lineChartPropertyYAxisTabPage.txtYScaleName.Visible = true;
            // Brought to the front so it covers the grid cell it sits over.
            lineChartPropertyYAxisTabPage.txtYScaleName.BringToFront();
            lineChartPropertyYAxisTabPage.txtYScaleName.Focus();
        }

        private void TxtYScaleName_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Writes the edited name into the grid cell of the row saved in selectedYAxis;
                // only the grid cell is updated here.
                lineChartPropertyYAxisTabPage.grdYAxisList.Rows[selectedYAxis].Cells["YAxisName"].Value = lineChartPropertyYAxisTabPage.txtYScaleName.Text;
                // Unhooked so repeated opens don't stack handlers, then hidden until the next
                // double-click or F2.
                lineChartPropertyYAxisTabPage.txtYScaleName.LostFocus -= TxtYScaleName_LostFocus;
                lineChartPropertyYAxisTabPage.txtYScaleName.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
    }
}

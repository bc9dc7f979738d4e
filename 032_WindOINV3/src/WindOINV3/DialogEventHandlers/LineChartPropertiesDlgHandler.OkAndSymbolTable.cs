/*
 * Keeps the line chart properties dialog consistent with the chosen chart type and commits its
 * edits when OK is pressed. Changing the chart type shows or hides the X axis cursor and date and
 * time controls, switches the Y axis tab between its data and channel groups, and grows or trims
 * the Y axis grid against the scale list in LineChartCDC_LocalCopy. The OK handler saves the Y
 * axis grid into that local copy, snapshots it, and runs OnBtnOkClick. If m_ValidateChild is still
 * true afterwards, it saves every tab into the copy, assigns it to selectedComponent, updates
 * group children and the symbol table, and closes the dialog; otherwise it restores the snapshot.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.DrawObjects;

namespace WindOINV3.DialogEventHandlers
{
    internal partial class LineChartPropertiesDlgHandler : ChartPropertiesDlgHandler
    {
        /// <summary>
        /// Index 0 selects a normal chart, 1 a pen recorder and any other index a device display
        /// chart. Every path ends by refreshing the division, scale type and up/down button states.
        /// </summary>
        private void cmbChartType_SelectedIndexChange(object sender, EventArgs e)
        {
            // Any exception is logged and swallowed, so the dialog stays open and nothing reaches
            // the WinForms event loop.
            try
            {
                // Detached so that the programmatic writes to intNumber.Value below do not run
                // IntNumber_ValueChanged; it is attached again near the end of the try block.
                lineChartPropertyYAxisTabPage.intNumber.ValueChanged -= IntNumber_ValueChanged;
                // Normal and pen recorder charts share cursor, time stamp, display point and
                // restart settings; only scroll size depends on which of the two is picked.
                if (lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex == 0 || lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex == 1)
                {
                    ShowHideCursorAndTimeStampControls(true);
                    EnableDisableDisplayPoint(true);

                    if (lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex == 0)
                    {
                        LineChartCDC_LocalCopy.LineChartType = eLineChartType.E_NORMAL;
                        EnableDisableScrollSize(true);
                    }
                    else if (lineChartPropertiesGeneralTabPage.cmbChartType.SelectedIndex == 1)
                    {
                        LineChartCDC_LocalCopy.LineChartType = eLineChartType.E_PEN_RECORDER;
                        EnableDisableScrollSize(false);
                    }
                    lineChartPropertiesGeneralTabPage.cbRestartChart.Enabled = true;
                    if (this.lineChartPropertyYAxisTabPage.expGrpData.Visible)
                        this.lineChartPropertyYAxisTabPage.expGrpData.Visible = false;
                    if (!this.lineChartPropertyYAxisTabPage.expGrpDataChannel.Visible)
                        this.lineChartPropertyYAxisTabPage.expGrpDataChannel.Visible = true;

                    // If the grid was cut down to one row earlier (device display mode) while the
                    // scale list kept more entries, rows are added back from the list.
                    if (LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count > lineChartPropertyYAxisTabPage.grdYAxisList.RowCount)
                    {
                        // k holds the grid row count from before the loop, so the loop runs once
                        // per missing row. For example, 5 scale entries and 2 grid rows give 3
                        // passes that fill rows 2, 3 and 4.
                        for (int k = lineChartPropertyYAxisTabPage.grdYAxisList.RowCount, i = 0; i < LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count - k; i++)
                        {
                            // Read on each pass, before the row is added, so it is the index of
                            // the new row and also indexes the matching scale entry and
                            // yScaleCheckStates slot.
                            int rowCount = lineChartPropertyYAxisTabPage.grdYAxisList.RowCount;
                            lineChartPropertyYAxisTabPage.grdYAxisList.Rows.Add();
                            lineChartPropertyYAxisTabPage.grdYAxisList.Rows[rowCount].Cells["No"].Value = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[rowCount].No.ToString();
                            lineChartPropertyYAxisTabPage.grdYAxisList.Rows[rowCount].Cells["YAxisName"].Value = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[rowCount].Name;
                            yScaleCheckStates[rowCount].ShowTick = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[rowCount].YScalePageStr.ShowTicksCheck;
                            yScaleCheckStates[rowCount].ShowTickNumber = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData[rowCount].YScalePageStr.ShowTickNumberCheck;

                        }
                        // Setting intNumber here does not fire its ValueChanged handler, because
                        // that handler is detached.
                        lineChartPropertyYAxisTabPage.intNumber.Value = LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count;
                    }
                    // SetYAxisInfo and preYNo use a 1-based axis number, so the selected row index
                    // gets 1 added. The grid must have a selected row, or SelectedRows[0] throws.
                    SetYAxisInfo(lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index + 1);
                    preYNo = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index + 1;
                    EnableDisableScaleTypeAndNumericalPositionInYAxis();
                    lineChartPropertyYAxisTabPage.intNumber.Enabled = true;
                    partObjectPropertiesDialog.tabControl1.Refresh();
                }
                else
                {
                    // Device display charts have no cursor or date and time stamp, so those
                    // checkboxes are also cleared, not just hidden.
                    ShowHideCursorAndTimeStampControls(false);
                    lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Checked = false;
                    lineChartPropertyXAxisTabPage.chkDisplayCursor.Checked = false;
                    LineChartCDC_LocalCopy.LineChartType = eLineChartType.E_DEVICE_DISPLAY;
                    EnableDisableDisplayPoint(false);
                    EnableDisableScrollSize(false);
                    lineChartPropertiesGeneralTabPage.cbRestartChart.Enabled = false;
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    if (!lineChartPropertyYAxisTabPage.expGrpData.Visible)
                        lineChartPropertyYAxisTabPage.expGrpData.Visible = true;
                    if (lineChartPropertyYAxisTabPage.expGrpDataChannel.Visible)
                        lineChartPropertyYAxisTabPage.expGrpDataChannel.Visible = false;
                    // A device display chart has exactly one Y axis, so the axis count cannot be
                    // edited.
                    lineChartPropertyYAxisTabPage.intNumber.Enabled = false;

                    if (lineChartPropertyYAxisTabPage.grdYAxisList.RowCount > 1)
                    {
                        int k = 1;
                        // The update step i--, i++ leaves i at 1, so each pass removes whatever is
                        // now the second row until only the first row remains. Meanwhile k walks
                        // yScaleCheckStates from slot 1 and clears the tick flags of each removed
                        // axis. Only grid rows are removed; LstYScaleData keeps its entries.
                        for (int i = 1; i < lineChartPropertyYAxisTabPage.grdYAxisList.RowCount; i--, i++)
                        {
                            lineChartPropertyYAxisTabPage.grdYAxisList.Rows.RemoveAt(i);
                            yScaleCheckStates[k].ShowTick = eCheckState.E_UNCHECKED;
                            yScaleCheckStates[k].ShowTickNumber = eCheckState.E_UNCHECKED;
                            k++;
                        }
                        // After trimming, the count, the shown axis and preYNo all point back to
                        // axis 1.
                        lineChartPropertyYAxisTabPage.intNumber.Value = 1;
                        SetYAxisInfo(1);
                        preYNo = 1;
                    }
                    partObjectPropertiesDialog.tabControl1.Refresh();
                }
                EnableDisableDivisionControls();
                EnableDisableScaleTypeAndNumericalPositionInYAxis();
                // Attached again only after every programmatic intNumber change in this handler is
                // done.
                lineChartPropertyYAxisTabPage.intNumber.ValueChanged += IntNumber_ValueChanged;
                EnableDisableYAxisUpDown();
                MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// When shown, the grid line panel sits at a fixed top; when hidden, it moves up to 6
        /// pixels below the scale type combo. Either way, the containing panel is resized to end 2
        /// pixels below it.
        /// </summary>
        private void ShowHideCursorAndTimeStampControls(bool visible)
        {
            lineChartPropertyXAxisTabPage.expGroupDisplayData.Visible = visible;
            lineChartPropertyXAxisTabPage.expGroupCursor.Visible = visible;
            lineChartPropertyXAxisTabPage.chkShowDateAndTimeStamp.Visible = visible;
            lineChartPropertyXAxisTabPage.lblStampCount.Visible = visible;
            lineChartPropertyXAxisTabPage.lblStampCountValue.Visible = visible;
            lineChartPropertyXAxisTabPage.dateAndTimeFontAndFormat.Visible = visible;
            if (visible)
            {
                lineChartPropertyXAxisTabPage.pnlShowGridLine.Top = 530;
            }
            else
            {
                lineChartPropertyXAxisTabPage.pnlShowGridLine.Top = lineChartPropertyXAxisTabPage.cmbScaleType.Bottom + 6;
            }
            lineChartPropertyXAxisTabPage.panelEx3.Height = lineChartPropertyXAxisTabPage.pnlShowGridLine.Bottom + 2;
        }

        /// <summary>
        /// Applies the single IME mode returned by WNVManager to every device and date text box on
        /// the X and Y axis tabs, including the cursor store fields.
        /// </summary>
        private void SetDeviceImeModeFromAutoChangeIME()
        {
            ImeMode deviceImeMode = WNVManager.Default.GetImeModeFromAutoChangeIME();
            //Tab X Axis DeviceImeMode
            lineChartPropertyXAxisTabPage.txtDisplayPointsDevice.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtScrollDevice.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtControlDisplayDevice.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtRightScrollDevice.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtLeftScrollDevice.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtScrollNumberDevice.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtDisplaySpecifiedDate.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtStartDate.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtSpecifyPeriod.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtEndDate.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtDisplayDataAtCenter.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtDateTimeAtCenter.ImeMode = deviceImeMode;

            //Tab Y Axis DeviceImeMode
            lineChartPropertyYAxisTabPage.txtMinDevice.ImeMode = deviceImeMode;
            lineChartPropertyYAxisTabPage.txtMaxDevice.ImeMode = deviceImeMode;
            lineChartPropertyYAxisTabPage.txtReferenceDevice.ImeMode = deviceImeMode;
            lineChartPropertyYAxisTabPage.txtLineType.ImeMode = deviceImeMode;
            lineChartPropertyYAxisTabPage.txtLineSize.ImeMode = deviceImeMode;
            lineChartPropertyYAxisTabPage.txtLineColor.ImeMode = deviceImeMode;

            lineChartPropertyXAxisTabPage.txtCursorDisplayPosition.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtStoreNumaricalData.ImeMode = deviceImeMode;
            lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData.ImeMode = deviceImeMode;
        }

        /// <summary>
        /// The radio buttons follow bValue, but the dependent group controls are driven by whether
        /// the device option is checked.
        /// </summary>
        private void EnableDisableDisplayPoint(bool bValue)
        {
            lineChartPropertyXAxisTabPage.rbDisplayPointsValue.Enabled = bValue;
            lineChartPropertyXAxisTabPage.rbDisplayPointsDevice.Enabled = bValue;
            EnableDisableDisplayPointGrpControl(lineChartPropertyXAxisTabPage.rbDisplayPointsDevice.Checked);
        }

        /// <summary>
        /// Same pattern as EnableDisableDisplayPoint: bValue affects the radio buttons, and the
        /// scroll size group follows the device radio button's checked state.
        /// </summary>
        private void EnableDisableScrollSize(bool bValue)
        {
            lineChartPropertyXAxisTabPage.rbScrollValue.Enabled = bValue;
            lineChartPropertyXAxisTabPage.rbScrollDevice.Enabled = bValue;
            EnableDisableScrollSizeGrpControl(lineChartPropertyXAxisTabPage.rbScrollDevice.Checked);
        }

        /// <summary>
        /// Up is disabled on the first row and Down on the last. For example, with 3 rows and row 2
        /// selected, Up is enabled and Down is disabled. At least one row must be selected.
        /// </summary>
        private void EnableDisableYAxisUpDown()
        {
            int index = lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index;
            int totalNumberOfRows = lineChartPropertyYAxisTabPage.grdYAxisList.Rows.Count;
            lineChartPropertyYAxisTabPage.btnYUp.Enabled = index != 0;
            lineChartPropertyYAxisTabPage.btnYDown.Enabled = (index + 1 < totalNumberOfRows);
        }

        /// <summary>
        /// Scale type is enabled if any Y scale shows ticks. Numeric position needs a single scale
        /// that shows both ticks and tick numbers, so one scale with only ticks and another with
        /// only numbers does not enable it.
        /// </summary>
        private void EnableDisableScaleTypeAndNumericalPositionInYAxis()
        {
            bool enabled = yScaleCheckStates.Any(scale => scale.ShowTick == eCheckState.E_CHECKED);
            bool showPositionsEnabled = yScaleCheckStates.Any(scale => scale.ShowTick == eCheckState.E_CHECKED && scale.ShowTickNumber == eCheckState.E_CHECKED);
            lineChartPropertyYAxisTabPage.lblScaleType.Enabled = enabled;
            lineChartPropertyYAxisTabPage.cmbScaleType.Enabled = enabled;
            lineChartPropertyYAxisTabPage.lblNumericPosition.Enabled = showPositionsEnabled;
            lineChartPropertyYAxisTabPage.cmbNumericPosition.Enabled = showPositionsEnabled;
        }

        /// <summary>
        /// The part name is saved on every text change, not just when OK is pressed.
        /// </summary>
        private void TextPartName_TextChange(object sender, EventArgs e)
        {
            try
            {
                SavePartName(lineChartPropertiesGeneralTabPage.txtPartName);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before OnBtnOkClick and checked right after it; if it is false by then, the
                // commit is abandoned and the local copy is rolled back.
                m_ValidateChild = true;
                UpdateImageIDForGroupComponentKeyButton(ref selectedComponent);
                GroupComponent m_ClonedGroupComponent = null;
                if (selectedComponent is GroupComponent)
                {
                    // Cloned before any changes, so SetDisplayImage gets the group as it was
                    // before OK next to the updated selectedComponent.
                    m_ClonedGroupComponent = (GroupComponent)selectedComponent.Clone();
                }
                // Flushes the edits of the currently shown Y axis into the local copy before the
                // snapshot, so the snapshot includes them.
                SaveYAxisData(lineChartPropertyYAxisTabPage.grdYAxisList.SelectedRows[0].Index + 1);
                // Snapshot taken before the scale list is trimmed; the rollback branch restores
                // it, bringing back any scale entries removed just below.
                LineChartCDC localLineChartCDC = new LineChartCDC(LineChartCDC_LocalCopy);
                if (LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count > lineChartPropertyYAxisTabPage.grdYAxisList.RowCount)
                {
                    // Drops scale entries beyond the grid rows, e.g. 4 entries and 2 rows give
                    // RemoveRange(2, 2), and YAxisCount is set to match the grid.
                    LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.RemoveRange(lineChartPropertyYAxisTabPage.grdYAxisList.RowCount, LineChartCDC_LocalCopy.AxisData.YAxisData.LstYScaleData.Count - lineChartPropertyYAxisTabPage.grdYAxisList.RowCount);
                    LineChartCDC_LocalCopy.AxisData.YAxisData.YAxisCount = lineChartPropertyYAxisTabPage.grdYAxisList.RowCount;
                }

                OnBtnOkClick();

                if (m_ValidateChild)
                {
                    // Update the component properties based on image type
                    if (selectedComponent is GroupComponent)
                    {
                        // A group component gets its children updated and its display image set
                        // from the OFF image of initialPartLabelCDC. Any other component just has
                        // its image properties copied from the initial to the new label data.
                        UpdateGroupComponent(selectedComponent, LineChartCDC_LocalCopy);
                        SetDisplayImage(((PartImageCDC)initialPartLabelCDC).OFFImageID, eEntityType.ENTITY_INDICATOR, m_ClonedGroupComponent, selectedComponent);
                    }
                    else
                    {
                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                    }

                    //Update the Last Selected Properties in Manager for current entity type.
                    if (isOnlyStandard)
                    {
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);
                    }

                    // Update the dialog data in CDC
                    SaveDataOnGeneralTabPage();
                    // The tab data is written into LineChartCDC_LocalCopy here, before that copy
                    // is assigned to selectedComponent below.
                    SetDeviceAddressValuesFromTextBoxToCDC();

                    SaveNumericalValue();
                    SaveXAxisTabData();
                    SaveYAxisTabChannelData();
                    SaveDateAndTimeFontValue();

                    UpdateCommentTabDataInCDC();

                    // Clears the date and time and cursor controls once their values are already
                    // saved in the CDC.
                    SetDefaultValueForDateAndTimeDataControls();
                    SetDefaultValueForCursorControls();

                    // The component gets the local copy itself, and its bounds come from the
                    // copy's start and end points. For example, start (10, 20) and end (110, 80)
                    // give width 100 and height 60.
                    selectedComponent.partDataCDC = LineChartCDC_LocalCopy;
                    selectedComponent.StartPoint = new Point(LineChartCDC_LocalCopy.ptStart.X, LineChartCDC_LocalCopy.ptStart.Y);
                    selectedComponent.EndPoint = new Point(LineChartCDC_LocalCopy.ptEnd.X, LineChartCDC_LocalCopy.ptEnd.Y);
                    selectedComponent.Width = LineChartCDC_LocalCopy.ptEnd.X - LineChartCDC_LocalCopy.ptStart.X;
                    selectedComponent.Height = LineChartCDC_LocalCopy.ptEnd.Y - LineChartCDC_LocalCopy.ptStart.Y;
                    UpdateOptionTabDataInCDC();

                    // layerOrderFrontBack is applied before the group update, so the group children receive this
                    // layer order.
                    selectedComponent.LayerOrder = layerOrderFrontBack;
                    // Update the Devices to Symbol Table
                    AddDevicesToSymbolTable();

                    if (((PartImageCDC)newPartLabelCDC).ImageType == eImageType.SYMBOLIMAGE)
                    {
                        // Symbol images also need the part list refreshed.
                        UpdatePartList();
                    }

                    UpdateForGroupComponentSettings();
                    WNVScreenEntityManager.Default.UpdateTextIdUsedDictionaryForPartObject(newPartLabelCDC, initialPartLabelCDC);
                    // The flag is set on the CDC that is now on the component, which is the local
                    // copy assigned above.
                    selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                    WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                    partObjectPropertiesDialog.Close();
                }
                else
                {
                    // Restores the snapshot, and newPartLabelCDC is pointed at it again so both
                    // references share the same instance.
                    this.LineChartCDC_LocalCopy = localLineChartCDC;
                    this.newPartLabelCDC = LineChartCDC_LocalCopy;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// For a group, the drawn group on the active screen is resized first. Then each child's
        /// points are rebuilt from its stored ratios within the local copy's rectangle, and each
        /// child gets the security tab settings. A non-group component gets only the security
        /// settings.
        /// </summary>
        private void UpdateForGroupComponentSettings()
        {
            if (selectedComponent.ComponentType == "GROUP")
            {
                ((DrawGroupComponent)WNVManager.Default.ActiveScreen.SelectedEntity)
                    .ResizeSubEntityComponentsForGroup(selectedComponent.StartPoint, selectedComponent.EndPoint);

                foreach (IComponent item in ((GroupComponent)selectedComponent).ComponentList)
                {
                    // Each coordinate is start plus span times ratio, rounded by adding 0.5 before
                    // the int cast. For example, ptStart.X 100, ptEnd.X 300 and XStartPointRatio
                    // 0.25 give 100 + 50.5, so 150. Math.Abs keeps the span positive even if end
                    // is left of start.
                    var endpointX = (int)(LineChartCDC_LocalCopy.ptStart.X + (Math.Abs(LineChartCDC_LocalCopy.ptStart.X - LineChartCDC_LocalCopy.ptEnd.X) * item.XEndPointRatio + 0.5));
                    var endpointY = (int)(LineChartCDC_LocalCopy.ptStart.Y + (Math.Abs(LineChartCDC_LocalCopy.ptStart.Y - LineChartCDC_LocalCopy.ptEnd.Y) * item.YEndPointRatio + 0.5));
                    var startpointX = (int)(LineChartCDC_LocalCopy.ptStart.X + (Math.Abs(LineChartCDC_LocalCopy.ptStart.X - LineChartCDC_LocalCopy.ptEnd.X) * item.XStartPointRatio + 0.5));
                    var startpointY = (int)(LineChartCDC_LocalCopy.ptStart.Y + (Math.Abs(LineChartCDC_LocalCopy.ptStart.Y - LineChartCDC_LocalCopy.ptEnd.Y) * item.YStartPointRatio + 0.5));
                    item.StartPoint = new Point(startpointX, startpointY);
                    item.EndPoint = new Point(endpointX, endpointY);
                    #region Indicator Lamp
                    if (item.ComponentType == "KEYBUTTON")
                    {
                        // Only standard image key buttons take the chart's colors. A Black color,
                        // or an E_NONE or TRANSPARENT pattern, leaves the child's value unchanged;
                        // any other value is copied to both the ON and OFF sides.
                        if (((PartImageCDC)((ShapeComponent)item).partDataCDC).ImageType == eImageType.E_STANDARD_IMAGE)
                        {
                            if (LineChartCDC_LocalCopy.OnOrSwitchBackColor != Color.Black)
                            {
                                ((PartImageCDC)((ShapeComponent)item).partDataCDC).OffOrFlangeBackColor = LineChartCDC_LocalCopy.OnOrSwitchBackColor;
                                ((PartImageCDC)((ShapeComponent)item).partDataCDC).OnOrSwitchBackColor = LineChartCDC_LocalCopy.OnOrSwitchBackColor;
                            }
                            if (LineChartCDC_LocalCopy.OnOrSwitchForeColor != Color.Black)
                            {
                                ((PartImageCDC)((ShapeComponent)item).partDataCDC).OffOrFlangeForeColor = LineChartCDC_LocalCopy.OnOrSwitchForeColor;
                                ((PartImageCDC)((ShapeComponent)item).partDataCDC).OnOrSwitchForeColor = LineChartCDC_LocalCopy.OnOrSwitchForeColor;
                            }
                            if (LineChartCDC_LocalCopy.OnOrSwitchPattern != ePattern.E_NONE && LineChartCDC_LocalCopy.OnOrSwitchPattern != ePattern.TRANSPARENT)
                            {
                                ((PartImageCDC)((ShapeComponent)item).partDataCDC).OffOrFlangePattern = LineChartCDC_LocalCopy.OnOrSwitchPattern;
                                ((PartImageCDC)((ShapeComponent)item).partDataCDC).OnOrSwitchPattern = LineChartCDC_LocalCopy.OnOrSwitchPattern;
                            }
                            ((ShapeComponent)item).partDataCDC.CurrentMode = LineChartCDC_LocalCopy.CurrentMode;
                        }
                    }
                    #endregion
                    else if (item.ComponentType == "LINECHART")
                    {
                        ((ShapeComponent)item).partDataCDC = new LineChartCDC((LineChartCDC)LineChartCDC_LocalCopy);
                    }
                    // INVALID means no layer order was chosen, so children keep their own.
                    if (selectedComponent.LayerOrder != LayerOrderFrontBack.INVALID)
                    {
                        item.LayerOrder = selectedComponent.LayerOrder;
                    }
                    UpdateSecurityTabDataInComponent(((ShapeComponent)item).partDataCDC, IsShowInputColumn);
                }
            }
            else
            {
                UpdateSecurityTabDataInComponent(selectedComponent.partDataCDC, IsShowInputColumn);
            }
            if (selectedComponent is LineChartComponent)
            {
                // Marks the image as user changed when its OFF image ID no longer matches
                // orginalOFFImageID; a flag that is already true is never reset here.
                if (!((PartImageCDC)selectedComponent.partDataCDC).IsUserChanged && orginalOFFImageID != ((PartImageCDC)selectedComponent.partDataCDC).OFFImageID)
                {
                    ((PartImageCDC)selectedComponent.partDataCDC).IsUserChanged = true;
                }
            }
        }

        /// <summary>
        /// Registers devices from the X axis tab, then the Y axis tab, then the trigger conditions.
        /// </summary>
        private void AddDevicesToSymbolTable()
        {
            CheckAndAddXTabDevicesToSymbolTable();
            CheckAndAddYTabDevicesToSymbolTable();
            CheckAndAddTrigerConditionDevices();
        }

        /// <summary>
        /// Reads device names from the text boxes, not from the CDC. The cursor display position is
        /// registered whenever the cursor is on, and each store field only when its checkbox is
        /// checked.
        /// </summary>
        private void CheckAndAddCursorDevices()
        {
            if (LineChartCDC_LocalCopy.AxisData.XAxisData.ShowCursor == eCheckState.E_CHECKED)
            {
                WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtCursorDisplayPosition.Text);
                if (lineChartPropertyXAxisTabPage.chkStoreNumaricalData.Checked)
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtStoreNumaricalData.Text);
                if (lineChartPropertyXAxisTabPage.chkStoreDataAndTimeData.Checked)
                    WNVManager.Default.CheckAndAddNewSymbolForDisplayDevice(lineChartPropertyXAxisTabPage.txtStoreDataAndTimeData.Text);
            }
        }
    }
}

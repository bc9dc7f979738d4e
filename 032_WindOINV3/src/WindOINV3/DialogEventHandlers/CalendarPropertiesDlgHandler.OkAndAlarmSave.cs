/*
 * Handles the calendar part's properties dialog: alarm-tab control enabling, device-address browse
 * buttons, switching between basic and advanced mode, and committing the edits when OK is pressed.
 * On OK the flow is: validation, then OnBtnOkClick, then a check of m_ValidateChild, then saving
 * the general and alarm tabs into calendarCDC_LocalCopy. Only after those saves is that copy
 * installed as the selected component's data, together with its geometry, before the dialog
 * closes. IsAdvancedPropVisited links the two halves: the mode toggle sets it, and OK validation
 * reads it to decide whether advanced settings must be confirmed or reset.
 */
using System;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager.UserControls.DataDisplay;
using WindOINV3.CDC;
using WindOINV3.DialogManager.UserControls;
using WindOINV3.Global;
using WindOINV3.Drawing;
using WindOINV3.Data.DataObjects;
using WindOINV3.PictureManager;
using WindOINV4.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.Common;
using WindOINV3.Serialization;
using WindOINV4.WNVHelp;
using WindOINV4.CommonDialog;
using WindOINV4.NV4Converter;

namespace WindOINV3.DialogEventHandlers
{
    partial class CalendarPropertiesDlgHandler : DataDisplayPropertiesDlgHandler
    {
        /// <summary>
        /// Fired when check box is checked or unchecked.
        /// It shows the user input time.
        /// </summary>
        private void secondCk_CheckedChanged(object sender, EventArgs e)
        {
            // The seconds field's controls follow three inputs: its own check box, the
            // value/device radio pair, and the shared off-time check box. Example: secondCk
            // checked, deviceRadioBtn checked, offTimeCk unchecked leaves the on-time text and
            // button enabled, and disables and clears the off-time text and button and both
            // numeric inputs.
            bool secondCheck = calendarPropertiesAlarmTabPage.secondCk.Checked;
            bool timeRadioBtn = calendarPropertiesAlarmTabPage.valueRadioBtn.Checked;
            bool memAddRadioBtn = calendarPropertiesAlarmTabPage.deviceRadioBtn.Checked;

            bool offTimeCheck = calendarPropertiesAlarmTabPage.offTimeCk.Checked;

            calendarPropertiesAlarmTabPage.secondOnTimeInput.Enabled = secondCheck && timeRadioBtn;
            calendarPropertiesAlarmTabPage.secondOnTimeText.Enabled = secondCheck && memAddRadioBtn;

            calendarPropertiesAlarmTabPage.secondOnTimeBtn.Enabled = secondCheck && memAddRadioBtn;
            // Every off-time control also requires offTimeCk, so unchecking it disables the off
            // side while leaving the on side as it was.
            calendarPropertiesAlarmTabPage.secondOffTimeInput.Enabled = secondCheck && timeRadioBtn && offTimeCheck;
            calendarPropertiesAlarmTabPage.secondOffTimeText.Enabled = secondCheck && memAddRadioBtn && offTimeCheck;
            calendarPropertiesAlarmTabPage.secondOffTimeBtn.Enabled = secondCheck && memAddRadioBtn && offTimeCheck;

            // Disabled device-address text boxes are emptied here because SaveDataOnAlarmTabPage
            // reads every text box whether or not it is enabled. Numeric inputs are not cleared,
            // because the save skips them when they are disabled.
            if (!(secondCheck && memAddRadioBtn))
            {
                calendarPropertiesAlarmTabPage.secondOnTimeText.Text = string.Empty;
            }
            if (!(secondCheck && memAddRadioBtn && offTimeCheck))
            {
                calendarPropertiesAlarmTabPage.secondOffTimeText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Capture the check state changes
        /// </summary>
        private void checkedChanged(object sender, EventArgs e)
        {
            // Runs every field's handler, so that a change to a shared control such as the radio
            // pair or offTimeCk re-evaluates the enabled state of all seven fields, not just one.
            secondCk_CheckedChanged(sender, e);
            minuteCk_CheckedChanged(sender, e);
            hourCk_CheckedChanged(sender, e);
            dayOftheWeekCk_CheckedChanged(sender, e);
            dayCk_CheckedChanged(sender, e);
            monthCk_CheckedChanged(sender, e);
            yearCk_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Fired when user clicks on any button
        /// </summary>

        private void BtnDevice_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is identified by Name rather than by reference. A sender that is not
                // a ButtonX becomes null, and the Name access then throws into the catch below,
                // which logs it.
                ButtonX btnClick = (sender as ButtonX);
                if (btnClick.Name == calendarPropertiesGeneralTabPage.btnUseDevice.Name)
                {
                    // Each branch passes the text box paired with the clicked button, plus a
                    // device filter group; a button that matches no branch does nothing.
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesGeneralTabPage.txtUseDevice, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.reportDeviceBtn.Name)
                {
                    // The report device is the only target given the bit read/write filter; the
                    // general tab's device and every alarm time field use the word filter.
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.reportDeviceText, eFilterGroup.BIT_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.yearOnTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.yearOnTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.yearOffTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.yearOffTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.monthOnTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.monthOnTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.monthOffTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.monthOffTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.dayOnTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.dayOnTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.dayOffTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.dayOffTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.hourOnTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.hourOnTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.hourOffTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.hourOffTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.minuteOnTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.minuteOnTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.minuteOffTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.minuteOffTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.secondOnTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.secondOnTimeText, eFilterGroup.WORD_R_RW.ToString());
                }
                else if (btnClick.Name == calendarPropertiesAlarmTabPage.secondOffTimeBtn.Name)
                {
                    NV3HelperFunctions.ShowTCEDialogForAll(calendarPropertiesAlarmTabPage.secondOffTimeText, eFilterGroup.WORD_R_RW.ToString());
                }

            }
            catch (Exception generalException)
            {
                // Exceptions are logged and swallowed, so a failed browse leaves the dialog open
                // with the text box unchanged.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(generalException.Message, generalException.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Toggles newPartLabelCDC between basic and advanced mode, adding or removing the
        /// trigger-condition and option tabs to match, then lets SetCurrentModeOnUI update the rest
        /// of the UI.
        /// </summary>
        private void btnAdvancedBasic_Click(object sender, EventArgs e)
        {
            if (newPartLabelCDC.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                newPartLabelCDC.CurrentMode = eCurrentMode.E_ADVANCED_MODE;
                // Tabs are inserted only if absent, so repeated toggling never duplicates them;
                // the fixed positions 4 and 5 keep trigger condition before option.
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(triggerConditionTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(4, triggerConditionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    // Strings are reapplied after insertion so the newly added tabs show localized
                    // text.
                    MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
                if (!partObjectPropertiesDialog.tabControl1.Tabs.Contains(optionTbItem))
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Insert(5, optionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                    MultiLanguage.Default.UpdateStrings(partObjectPropertiesDialog);
                }
            }
            else if (newPartLabelCDC.CurrentMode == eCurrentMode.E_ADVANCED_MODE)
            {
                // Leaving advanced mode marks it as visited, which makes ValidationsOnOkButton run
                // ValidationsForAdvancedAndBasicMode when OK is pressed.
                this.IsAdvancedPropVisited = true;
                // Selection moves to the format tab before the advanced tabs are removed, so the
                // control is never left pointing at a tab that is no longer in its collection.
                if (partObjectPropertiesDialog.tabControl1.SelectedTab == triggerConditionTbItem || partObjectPropertiesDialog.tabControl1.SelectedTab == optionTbItem)
                {
                    partObjectPropertiesDialog.tabControl1.SelectedTab = formatTbItem;
                }

                newPartLabelCDC.CurrentMode = eCurrentMode.E_BASIC_MODE;

                // The Count > 1 guards keep at least one tab in the control; the option tab is
                // also skipped when optionTbItem is null.
                if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1 && optionTbItem != null)
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(optionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                }
                if (partObjectPropertiesDialog.tabControl1.Tabs.Count > 1)
                {
                    partObjectPropertiesDialog.tabControl1.Tabs.Remove(triggerConditionTbItem);
                    partObjectPropertiesDialog.tabControl1.Refresh();
                }
            }
            SetCurrentModeOnUI();

        }

        /// <summary>
        /// Commits the dialog only when validation passes and m_ValidateChild is true after
        /// OnBtnOkClick; in every other case the dialog stays open and the component is untouched.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ValidationsOnOkButton())
                {
                    this.OnBtnOkClick();
                    if (m_ValidateChild)
                    {
                        AddDevicesToSymbolTable();
                        WNVScreenEntityManager.Default.SetImageProperties(initialPartLabelCDC, newPartLabelCDC);
                        WNVScreenEntityManager.Default.SetLastSelectedProperties(newPartLabelCDC.EntityType, newPartLabelCDC);

                        // The part list is refreshed only for mixed-image parts.
                        if ((newPartLabelCDC as PartCommonDataCDC).ImageType == eImageType.MixedImage)
                        {
                            UpdatePartList();
                        }

                        (selectedComponent.partDataCDC as WindOINV3.CDC.PartImageCDC).ViewMode = eViewMode.None;

                        // Both saves write into calendarCDC_LocalCopy, which is then made the
                        // component's partDataCDC, so they must run before that assignment.
                        this.SaveDataOnGeneralTabPage();
                        this.SaveDataOnAlarmTabPage();

                        selectedComponent.partDataCDC = this.calendarCDC_LocalCopy;

                        //Change size attribute
                        selectedComponent.StartPoint = new System.Drawing.Point(calendarCDC_LocalCopy.ptStart.X, calendarCDC_LocalCopy.ptStart.Y);
                        selectedComponent.EndPoint = new System.Drawing.Point(calendarCDC_LocalCopy.ptEnd.X, calendarCDC_LocalCopy.ptEnd.Y);
                        // Width and height count both end points inclusively: ptStart.X 10 and
                        // ptEnd.X 109 give a width of 100.
                        selectedComponent.Width = calendarCDC_LocalCopy.ptEnd.X - calendarCDC_LocalCopy.ptStart.X + 1;
                        selectedComponent.Height = calendarCDC_LocalCopy.ptEnd.Y - calendarCDC_LocalCopy.ptStart.Y + 1;

                        selectedComponent.LayerOrder = layerOrderFrontBack;

                        // Security data is applied after the assignment, so it lands on the local
                        // copy that is now the component's data.
                        UpdateSecurityTabDataInComponent(selectedComponent.partDataCDC, this.IsShowInputColumn);

                        selectedComponent.partDataCDC.IsOkButtonClickedOnDialog = true;
                        // The trigger-condition map is reset from the temporary map before
                        // closing, so it reflects the edits committed by this OK.
                        WNVScreenEntityManager.Default.ResetRegTrigCondtnMap(WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.TempRegTrigCondtnMap);
                        partObjectPropertiesDialog.Close();
                    }
                }
            }
            catch (Exception generalException)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(generalException.Message, generalException.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Runs the checks in sequence and stops at the first failure. The advanced/basic check
        /// runs only if advanced mode was visited, and the alarm-tab check runs only if that first
        /// check passed.
        /// </summary>
        private bool ValidationsOnOkButton()
        {
            bool isValid = true;
            if (this.IsAdvancedPropVisited)
            {
                isValid = this.ValidationsForAdvancedAndBasicMode();
            }
            if (isValid)
            {
                isValid = this.ValidationForAlarmTabPage();
            }
            return isValid;
        }

        private bool ValidationsForAdvancedAndBasicMode()
        {
            bool isValid = true;

            // Only basic mode needs confirmation here; in advanced mode the method returns true
            // without prompting.
            if (calendarCDC_LocalCopy.CurrentMode == eCurrentMode.E_BASIC_MODE)
            {
                // The user is asked whether advanced settings should return to defaults. OK resets
                // the trigger-condition and option settings, unchecks notShowCalendar, and clears
                // IsAdvancedPropVisited so the prompt will not appear again. Cancel returns false,
                // which aborts the whole OK.
                if (MessageBox.Show(errMessageAdvancedModeReturnToDefault, dialogTitleString, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.OK)
                {
                    isValid = true;
                    this.ResetTriggerConditionSettings();
                    this.ResetOptionTabSettings();
                    triggerConditionPropertiesTabPage.notShowCalendar.Checked = false;
                    this.IsAdvancedPropVisited = false;
                }
                else
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Saves data from alarm tab page controls to work cdc component.
        /// </summary>
        private void SaveDataOnAlarmTabPage()
        {
            // Any state other than the value radio being checked is stored as DeviceAddress.
            calendarCDC_LocalCopy.AlarmDisplayType = calendarPropertiesAlarmTabPage.valueRadioBtn.Checked ?
                eAlarmDisplayType.E_ALARM_VALUE : eAlarmDisplayType.DeviceAddress;
            calendarCDC_LocalCopy.OffTimeCk = calendarPropertiesAlarmTabPage.offTimeCk.Checked ?
                eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC_LocalCopy.YearCk = calendarPropertiesAlarmTabPage.yearCk.Checked ?
                eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC_LocalCopy.MonthCk = calendarPropertiesAlarmTabPage.monthCk.Checked ?
                eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC_LocalCopy.DayCk = calendarPropertiesAlarmTabPage.dayCk.Checked ?
                eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC_LocalCopy.DayoftheWeekCk = calendarPropertiesAlarmTabPage.dayOftheWeekCk.Checked ?
                eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC_LocalCopy.HourCk = calendarPropertiesAlarmTabPage.hourCk.Checked ?
                eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC_LocalCopy.MinuteCk = calendarPropertiesAlarmTabPage.minuteCk.Checked ?
                eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            calendarCDC_LocalCopy.SecondCk = calendarPropertiesAlarmTabPage.secondCk.Checked ?
                eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;
            // Each numeric on/off value is copied only while its input is enabled, so a disabled
            // field keeps whatever value the local copy already held. The paired device-address
            // text is always copied, relying on the check handlers having emptied disabled text
            // boxes.
            if (calendarPropertiesAlarmTabPage.yearOnTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.YearOnTimeInput = calendarPropertiesAlarmTabPage.yearOnTimeInput.Value;
            }

            calendarCDC_LocalCopy.YearOnTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.yearOnTimeText) ;
            if (calendarPropertiesAlarmTabPage.yearOffTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.YearOffTimeInput = calendarPropertiesAlarmTabPage.yearOffTimeInput.Value;
            }

            calendarCDC_LocalCopy.YearOffTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.yearOffTimeText);
            if (calendarPropertiesAlarmTabPage.monthOnTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.MonthOnTimeInput = calendarPropertiesAlarmTabPage.monthOnTimeInput.Value;
            }

            calendarCDC_LocalCopy.MonthOnTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.monthOnTimeText); 
            if (calendarPropertiesAlarmTabPage.monthOffTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.MonthOffTimeInput = calendarPropertiesAlarmTabPage.monthOffTimeInput.Value;
            }

            calendarCDC_LocalCopy.MonthOffTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.monthOffTimeText);
            if (calendarPropertiesAlarmTabPage.dayOnTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.DayOnTimeInput = calendarPropertiesAlarmTabPage.dayOnTimeInput.Value;
            }

            calendarCDC_LocalCopy.DayOnTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.dayOnTimeText);
            if (calendarPropertiesAlarmTabPage.dayOffTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.DayOffTimeInput = calendarPropertiesAlarmTabPage.dayOffTimeInput.Value;
            }

            calendarCDC_LocalCopy.DayOffTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.dayOffTimeText);
            // Day of the week uses a combo box, whose SelectedIndex is cast straight to eDayType.
            // An enabled combo with no selection gives -1, which casts to (eDayType)-1. A disabled
            // combo stores (eDayType)0 instead of keeping the old value.
            if (calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeCB.Enabled)
            {
                calendarCDC_LocalCopy.DayOftheWeekOnTimeCB = (eDayType)calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeCB.SelectedIndex;
            }
            else
            {
                calendarCDC_LocalCopy.DayOftheWeekOnTimeCB = (eDayType)0;
            }

            calendarCDC_LocalCopy.DayOftheWeekOnTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.dayOftheWeekOnTimeText);
            if (calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeCB.Enabled)
            {
                calendarCDC_LocalCopy.DayOftheWeekOffTimeCB = (eDayType)calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeCB.SelectedIndex;
            }
            else
            {
                calendarCDC_LocalCopy.DayOftheWeekOffTimeCB = (eDayType)0;
            }

            calendarCDC_LocalCopy.DayOftheWeekOffTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.dayOftheWeekOffTimeText);
            if (calendarPropertiesAlarmTabPage.hourOnTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.HourOnTimeInput = calendarPropertiesAlarmTabPage.hourOnTimeInput.Value;
            }

            calendarCDC_LocalCopy.HourOnTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.hourOnTimeText);
            if (calendarPropertiesAlarmTabPage.hourOffTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.HourOffTimeInput = calendarPropertiesAlarmTabPage.hourOffTimeInput.Value;
            }

            calendarCDC_LocalCopy.HourOffTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.hourOffTimeText); 
            if (calendarPropertiesAlarmTabPage.minuteOnTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.MinuteOnTimeInput = calendarPropertiesAlarmTabPage.minuteOnTimeInput.Value;
            }

            calendarCDC_LocalCopy.MinuteOnTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.minuteOnTimeText);
            if (calendarPropertiesAlarmTabPage.minuteOffTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.MinuteOffTimeInput = calendarPropertiesAlarmTabPage.minuteOffTimeInput.Value;
            }

            calendarCDC_LocalCopy.MinuteOffTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.minuteOffTimeText);
            if (calendarPropertiesAlarmTabPage.secondOnTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.SecondOnTimeInput = calendarPropertiesAlarmTabPage.secondOnTimeInput.Value;
            }

            calendarCDC_LocalCopy.SecondOnTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.secondOnTimeText);
            if (calendarPropertiesAlarmTabPage.secondOffTimeInput.Enabled)
            {
                calendarCDC_LocalCopy.SecondOffTimeInput = calendarPropertiesAlarmTabPage.secondOffTimeInput.Value;
            }

            calendarCDC_LocalCopy.SecondOffTimeText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.secondOffTimeText);

            // The report device address is saved in all cases, independent of the field check
            // boxes and the radio choice.
            calendarCDC_LocalCopy.ReportDeviceText = GetDeviceAddressForCDCValues(calendarPropertiesAlarmTabPage.reportDeviceText);
        }

        /// <summary>
        /// Copies the month and day separators from their text boxes. The year separator comes from
        /// its text box unless the date format combo is at index 6 or 7, in which case "/" is
        /// stored whatever the text box holds.
        /// </summary>
        private void SaveDateSeprator()
        {
            calendarCDC_LocalCopy.MonthSeparator = calendarPropertiesGeneralTabPage.txtMonthDate.Text;
            calendarCDC_LocalCopy.DaySeparator = calendarPropertiesGeneralTabPage.txtDayDate.Text;
            if (calendarPropertiesGeneralTabPage.cbDate.SelectedIndex != 7 && calendarPropertiesGeneralTabPage.cbDate.SelectedIndex != 6)
            {
                calendarCDC_LocalCopy.YearSeparator = calendarPropertiesGeneralTabPage.txtYearDate.Text;
            }
            else
            {
                calendarCDC_LocalCopy.YearSeparator = "/";
            }
        }

    }
}

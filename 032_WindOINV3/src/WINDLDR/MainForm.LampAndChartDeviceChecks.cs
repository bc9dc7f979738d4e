/*
 * Validates the device settings of individual screen parts, one method per part kind: selector
 * switch, script and print commands, pilot lamp, bit write command, multi-state lamp, timer, pie
 * chart, line chart and picture display. Each method takes the part's data object from the
 * component and tests, with IsInvalidDeviceAddress, the addresses that its current options make
 * active. Any failure raises the caller's emptyDeviceFound flag. Most methods then look up the
 * part's trigger condition setting by ID and test it with IsInValidTriggerCondition, raising
 * invalidConditionFound and formatting a message. Flags are only ever set to true, never cleared,
 * so a flag that is already true on entry stays true and still produces the message.
 */
using System;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WINDLDR
{
    public partial class MainForm
    {
        /// <summary>
        /// Checks the destination device of each active notch against the BIT_RW group, then tests
        /// the trigger condition. The component must be a PartObjectComponent holding a
        /// SelectorSwitchCDC, because both casts use as and the next member access needs a non-null
        /// result.
        /// </summary>
        private void CheckSelecterSwitchForEmptyDevices(string deviceAddress, ref bool emptyDeviceFound, IComponent comp, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            SelectorSwitchCDC switchData = (comp as PartObjectComponent).partDataCDC as SelectorSwitchCDC;
            int maxNotchLimit;

            // Relies on the enum order: any switch type ordered before SWTYPE_MP_STANDBY_3POS has
            // notches 0 and 1 checked, and that type and every one after it has notches 0 to 2
            // checked. NotchList must hold at least that many entries.
            maxNotchLimit = switchData.SwitchType < eSwitchType.SWTYPE_MP_STANDBY_3POS ? 2 : 3;
            for (int index = 0; index < maxNotchLimit; index++)
            {
                // Stops at the first notch whose destination fails, because one failure is enough
                // to flag the part.
                if (IsInvalidDeviceAddress(switchData.NotchList[index].StrDestDevice, "BIT_RW"))
                {
                    emptyDeviceFound = true;
                    break;
                }
            }

            // Built from the flag, not from this loop alone. If the flag was already true on
            // entry, the message is still produced. If it is false, the message is reset to empty.
            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + switchData.PartName : string.Empty;

            // Looks up the trigger condition setting by the ID stored on the part. The validator
            // is given both the part's own condition object and the setting that was looked up.
            TriggerConditionSettingCDC triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(switchData.TriggerConditionCDC.DeviceORTriggerCondtnID);

            // The condition is tested twice, with the third argument false and then true, and
            // failing either one marks it. The message is written only on failure, so otherwise
            // invalidConditionMessage keeps whatever the caller passed in.
            if (IsInValidTriggerCondition(switchData.TriggerConditionCDC, triggerCondition, false, false) || IsInValidTriggerCondition(switchData.TriggerConditionCDC, triggerCondition, true, false))
            {
                invalidConditionFound = true;
                // The resource text is a format string filled with the device address, an empty
                // second argument and the part name.
                invalidConditionMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, switchData.PartName);
            }
        }

        /// <summary>
        /// Script commands have no device address to check here, so emptyDeviceFound is never
        /// touched. The returned string is the invalid-condition message, or empty when the
        /// condition passes. Only the variant with the third argument false is tested.
        /// </summary>
        private string CheckScriptCommandForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound)
        {
            string emptyDeviceMessage = string.Empty;

            ScriptCommandCDC scriptData = ((PartObjectComponent)com).partDataCDC as ScriptCommandCDC;
            TriggerConditionSettingCDC triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(scriptData.TriggerConditionCDC.DeviceORTriggerCondtnID);

            if (IsInValidTriggerCondition(scriptData.TriggerConditionCDC, triggerCondition, false, false))
            {
                invalidConditionFound = true;
                emptyDeviceMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, scriptData.PartName);
            }

            return emptyDeviceMessage;
        }

        /// <summary>
        /// Same steps as the script-command check, applied to a PrintCommandCDC. It returns the
        /// invalid-condition message or an empty string and leaves emptyDeviceFound unchanged.
        /// </summary>
        private string CheckPrintCommandForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound)
        {
            string emptyDeviceMessage = string.Empty;

            PrintCommandCDC printData = ((PartObjectComponent)com).partDataCDC as PrintCommandCDC;
            TriggerConditionSettingCDC triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(printData.TriggerConditionCDC.DeviceORTriggerCondtnID);

            if (IsInValidTriggerCondition(printData.TriggerConditionCDC, triggerCondition, false, false))
            {
                invalidConditionFound = true;
                emptyDeviceMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, printData.PartName);
            }

            return emptyDeviceMessage;
        }


        /// <summary>
        /// The reference or trigger device is required only in bit-state operation mode, where it
        /// is checked against BIT_R_RW. In any other mode no address is tested. The trigger
        /// condition is tested in both variants, as for the selector switch.
        /// </summary>
        private void CheckPilotLampForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            WindOINV3.Common.CDC.PilotLampCDC lampData = ((PartObjectComponent)com).partDataCDC as WindOINV3.Common.CDC.PilotLampCDC;
            if (lampData.OperationMode == eOperationMode.BIT_STATE_OPERATION && IsInvalidDeviceAddress(lampData.SReferenceOrTriggerDevice, eDeviceGroup.BIT_R_RW))
            {
                emptyDeviceFound = true;
            }
            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + lampData.PartName : string.Empty;

            TriggerConditionSettingCDC triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(lampData.TriggerConditionCDC.DeviceORTriggerCondtnID);

            if (IsInValidTriggerCondition(lampData.TriggerConditionCDC, triggerCondition, false, false) || IsInValidTriggerCondition(lampData.TriggerConditionCDC, triggerCondition, true, false))
            {
                invalidConditionFound = true;
                invalidConditionMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, lampData.PartName);
            }
        }

        /// <summary>
        /// The destination must pass the BIT_RW check. The source is checked only when the
        /// destination passed and the action mode is LOAD_ADDRESS, because the else-if skips it
        /// once the part is flagged. Only the false variant of the trigger condition test is used.
        /// </summary>
        private void CheckBitCommandForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            BitWriteCommandCDC bitData = ((PartObjectComponent)com).partDataCDC as WindOINV3.CDC.BitWriteCommandCDC;
            if (IsInvalidDeviceAddress(bitData.SDestinationDevice, "BIT_RW"))
            {
                emptyDeviceFound = true;
            }
            else if (bitData.ActionMode == eActionMode.LOAD_ADDRESS && IsInvalidDeviceAddress(bitData.SSourceDevice, eDeviceGroup.BIT_R_RW))
            {
                emptyDeviceFound = true;
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + bitData.PartName : string.Empty;

            TriggerConditionSettingCDC triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(bitData.TriggerConditionCDC.DeviceORTriggerCondtnID);

            if (IsInValidTriggerCondition(bitData.TriggerConditionCDC, triggerCondition, false, false))
            {
                invalidConditionFound = true;
                invalidConditionMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, bitData.PartName);
            }
        }

        /// <summary>
        /// Checks the trigger device against the word group WORD_R_RW. Unlike the other parts, it
        /// tests only the trigger-condition variant with the third argument true.
        /// </summary>
        private void CheckMultiStateLampForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            MultiStateLampCDC multiData = ((PartObjectComponent)com).partDataCDC as WindOINV3.CDC.MultiStateLampCDC;
            if (IsInvalidDeviceAddress(multiData.STriggerDeviceID, eDeviceGroup.WORD_R_RW))
            {
                emptyDeviceFound = true;
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + multiData.PartName : string.Empty;

            TriggerConditionSettingCDC triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(multiData.TriggerConditionCDC.DeviceORTriggerCondtnID);

            if (IsInValidTriggerCondition(multiData.TriggerConditionCDC, triggerCondition, true, false))
            {
                invalidConditionFound = true;
                invalidConditionMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, multiData.PartName);
            }
        }

        /// <summary>
        /// Only the indirect preset mode reads its preset from a reference device, so the address
        /// is tested only then. In any other mode the flag stays as it came in.
        /// </summary>
        private void CheckTimerForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            WindOINV3.Common.CDC.TimerCDC cdc = ((PartObjectComponent)com).partDataCDC as WindOINV3.Common.CDC.TimerCDC;
            if (cdc.TimerPresetValueMode == eTimerPresetValueMode.INDIRECT)
            {
                if (IsInvalidDeviceAddress(cdc.SReferenceDevice, eDeviceGroup.WORD_R_RW))
                {
                    emptyDeviceFound = true;
                }
            }


            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + cdc.PartName : string.Empty;

            TriggerConditionSettingCDC triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(cdc.TriggerConditionCDC.DeviceORTriggerCondtnID);

            if (IsInValidTriggerCondition(cdc.TriggerConditionCDC, triggerCondition, false, false))
            {
                invalidConditionFound = true;
                invalidConditionMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, cdc.PartName);
            }
        }

        /// <summary>
        /// Scans each slice's reference device and stops at the first failure; an empty list flags
        /// nothing. No trigger condition is checked, and the message is returned instead of being
        /// written to a ref parameter.
        /// </summary>
        private string CheckPieChartForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound)
        {
            PieChartCDC pieData = ((PartObjectComponent)com).partDataCDC as WindOINV3.CDC.PieChartCDC;
            for (int index = 0; index < pieData.PieChartDataList.Count; index++)
            {
                if (IsInvalidDeviceAddress(pieData.PieChartDataList[index].ReferenceDevice, eDeviceGroup.WORD_R_RW))
                {
                    emptyDeviceFound = true;
                    break;
                }
            }

            return emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + pieData.PartName : string.Empty;
        }

        /// <summary>
        /// Gathers the devices that the line chart's enabled options need. The checks do not stop
        /// at the first failure; later ones just set the same flag again. X-axis control, date and
        /// cursor options are checked only for line and bar charts. For Y-axis checks, XY charts
        /// use only the first scale and the single pen structure, while every other type walks all
        /// scales and their pens.
        /// </summary>
        private void CheckLineChartForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound
            , ref string emptyDeviceMessage, ref string invalidConditionMessage)

        {
            WindOINV3.Common.CDC.LineChartCDC lineChartData = ((PartObjectComponent)com).partDataCDC as WindOINV3.Common.CDC.LineChartCDC;
            // Because && binds tighter than ||, this reads as (display-point mode is device and
            // its device fails) or (scroll-size mode is device and its device fails). The
            // display-point device is checked against WORD_RW and the scroll-size device against
            // WORD_R_RW.
            if (lineChartData.AxisData.XAxisData.ValueDeviceMode_DisplayPoint == eMinMaxMode.E_DEVICE_MINMAX &&
                IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.DisplayPointDevice, eDeviceGroup.WORD_RW) ||
                lineChartData.AxisData.XAxisData.ValueDeviceMode_ScrollSize == eMinMaxMode.E_DEVICE_MINMAX &&
                IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.ScrollSizeDevice, eDeviceGroup.WORD_R_RW))
            {
                emptyDeviceFound = true;
            }

            if (lineChartData.LineChartType == eLineChartType.LINE ||
                lineChartData.LineChartType == eLineChartType.BAR)
            {
                if (lineChartData.AxisData.XAxisData.ControlGraphDisplay == eCheckState.E_CHECKED)
                {
                    // When graph display control is on, the control device and both scroll devices
                    // are all required. The || stops at the first one that fails.
                    if (IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.ControlDisplayDevice, "BIT_RW") ||
                        IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.LeftScrollDevice, eDeviceGroup.BIT_R_RW) ||
                        IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.RightScrollDevice, eDeviceGroup.BIT_R_RW))
                    {
                        emptyDeviceFound = true;
                    }
                }

                if (lineChartData.AxisData.XAxisData.SetScrollNumberByDevice == eCheckState.E_CHECKED &&
                    IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.ScrollNumberDevice, eDeviceGroup.WORD_RW))
                {
                    emptyDeviceFound = true;
                }

                if (lineChartData.AxisData.XAxisData.DisplayFromSpecifiedDate == eCheckState.E_CHECKED)
                {
                    // Both devices must pass the address check before the start date device goes
                    // to the range test with argument 5. An address already rejected is therefore
                    // never range-tested.
                    if (IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.DisplayFromSpecifiedDateDevice, eDeviceGroup.BIT_R_RW) ||
                        IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.StartDateDevice, eDeviceGroup.WORD_R_RW))
                    {
                        emptyDeviceFound = true;
                    }
                    else if (WindOINV4.TagManager.NV3HelperFunctions.ConfrimOutOfRangeForInternalAndControlDevice(lineChartData.AxisData.XAxisData.StartDateDevice, 5))
                    {
                        emptyDeviceFound = true;
                    }

                    // The display period is nested inside the specified-date option, so its
                    // devices are checked only when both options are on. The end date device
                    // follows the same order: address check first, then the range test.
                    if (lineChartData.AxisData.XAxisData.SetDisplayPeriod == eCheckState.E_CHECKED)
                    {
                        if (IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.DisplayPeriodDevice, eDeviceGroup.BIT_R_RW) ||
                            IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.EndDateDevice, eDeviceGroup.WORD_R_RW))
                        {
                            emptyDeviceFound = true;
                        }
                        else if (WindOINV4.TagManager.NV3HelperFunctions.ConfrimOutOfRangeForInternalAndControlDevice(lineChartData.AxisData.XAxisData.EndDateDevice, 5))
                        {
                            emptyDeviceFound = true;
                        }
                    }
                }

                if (lineChartData.AxisData.XAxisData.DisplayDataAtCenter == eCheckState.E_CHECKED)
                {
                    // Centred display needs both its switch device and its date-time device. Only
                    // when both pass is the date-time device range-tested.
                    if (IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.DisplayDataAtCenterDevice, eDeviceGroup.BIT_R_RW) ||
                        IsInvalidDeviceAddress(lineChartData.AxisData.XAxisData.DateTimeAtCenterDevice, eDeviceGroup.WORD_R_RW))
                    {
                        emptyDeviceFound = true;
                    }
                    else if (WindOINV4.TagManager.NV3HelperFunctions.ConfrimOutOfRangeForInternalAndControlDevice(lineChartData.AxisData.XAxisData.DateTimeAtCenterDevice, 5))
                    {
                        emptyDeviceFound = true;
                    }
                }

                if (lineChartData.AxisData.XAxisData.ShowCursor == eCheckState.E_CHECKED)
                {
                    // With the cursor shown, each of the three optional devices is checked only
                    // when its own option is checked. The data-log and date-and-time devices use
                    // the overload with two extra true arguments.
                    if ((lineChartData.AxisData.XAxisData.SpecifyCursorDisplayPosition == eCheckState.E_CHECKED &&
                        IsInvalidDeviceAddress(lineChartData.CursorPositionControlDevice, eDeviceGroup.WORD_RW)) ||
                        (lineChartData.IsDataLogDataCheck == eCheckState.E_CHECKED &&
                        IsInvalidDeviceAddress(lineChartData.DataLogDataDevice, eDeviceGroup.WORD_RW, true, true)) ||
                        (lineChartData.IsDateAndTimeCheck == eCheckState.E_CHECKED &&
                        IsInvalidDeviceAddress(lineChartData.DateAndTimeDevice, eDeviceGroup.WORD_RW, true, true)))
                    {
                        emptyDeviceFound = true;
                    }
                }
            }

            if (lineChartData.LineChartType == eLineChartType.XY)
            {
                // Reads LstYScaleData[0] directly, so an XY chart needs at least one Y scale
                // entry. As above, each half of the || pairs a device mode with its own device.
                if (lineChartData.AxisData.YAxisData.LstYScaleData[0].ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX &&
                    IsInvalidDeviceAddress(lineChartData.AxisData.YAxisData.LstYScaleData[0].MinDevice, eDeviceGroup.WORD_R_RW) ||
                    lineChartData.AxisData.YAxisData.LstYScaleData[0].ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX &&
                    IsInvalidDeviceAddress(lineChartData.AxisData.YAxisData.LstYScaleData[0].MaxDevice, eDeviceGroup.WORD_R_RW))
                {
                    emptyDeviceFound = true;
                }

                // The pen's reference device is required for XY charts whatever the mode settings
                // are.
                if (IsInvalidDeviceAddress(lineChartData.AxisData.YAxisData.PenDeviceDataStruct.ReferenceDevice, eDeviceGroup.WORD_R_RW))
                {
                    emptyDeviceFound = true;
                }

                if (lineChartData.AxisData.YAxisData.PenDeviceDataStruct.LineTypeValue == eMinMaxMode.E_DEVICE_MINMAX &&
                    IsInvalidDeviceAddress(lineChartData.AxisData.YAxisData.PenDeviceDataStruct.LineTypeDevice, eDeviceGroup.WORD_R_RW))
                {
                    emptyDeviceFound = true;
                }

                if (lineChartData.AxisData.YAxisData.PenDeviceDataStruct.LineSizeValue == eMinMaxMode.E_DEVICE_MINMAX &&
                    IsInvalidDeviceAddress(lineChartData.AxisData.YAxisData.PenDeviceDataStruct.LineSizeDevice, eDeviceGroup.WORD_R_RW))
                {
                    emptyDeviceFound = true;
                }

                if (lineChartData.AxisData.YAxisData.PenDeviceDataStruct.LineColorValue == eMinMaxMode.E_DEVICE_MINMAX &&
                    IsInvalidDeviceAddress(lineChartData.AxisData.YAxisData.PenDeviceDataStruct.LineColorDevice, eDeviceGroup.WORD_R_RW))
                {
                    emptyDeviceFound = true;
                }
            }
            else
            {
                // For every chart type other than XY, each Y scale is checked in turn. A failing
                // scale range breaks out of the whole scale loop, but a failing pen breaks only
                // the inner pen loop. For example, if a pen on the first of two scales fails, the
                // second scale is still examined; either way the flag ends up true.
                foreach (WindOINV3.Common.CDC.Y_SCALE_DATA_STRUCT yScaleData in lineChartData.AxisData.YAxisData.LstYScaleData)
                {
                    if (yScaleData.ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX &&
                        IsInvalidDeviceAddress(yScaleData.MinDevice, eDeviceGroup.WORD_R_RW) ||
                        yScaleData.ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX &&
                        IsInvalidDeviceAddress(yScaleData.MaxDevice, eDeviceGroup.WORD_R_RW))
                    {
                        emptyDeviceFound = true;
                        break;
                    }

                    foreach (WindOINV3.Common.CDC.PEN_CHANNEL_DATA_STRUCT penChannelData in yScaleData.LstPenChannelDataStruct)
                    {
                        // A pen's display device is needed only when the pen is triggered by
                        // OnStartTriggerDevice.
                        if (penChannelData.TriggerType == LineChartTrigger.OnStartTriggerDevice &&
                            IsInvalidDeviceAddress(penChannelData.DisplayDevice, eDeviceGroup.BIT_R_RW))
                        {
                            emptyDeviceFound = true;
                            break;
                        }
                    }
                }
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + lineChartData.PartName : string.Empty;

            TriggerConditionSettingCDC triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(lineChartData.TriggerConditionCDC.DeviceORTriggerCondtnID);

            // Line charts test only the trigger-condition variant with the third argument false.
            if (IsInValidTriggerCondition(lineChartData.TriggerConditionCDC, triggerCondition, false, false))
            {
                invalidConditionFound = true;
                invalidConditionMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, lineChartData.PartName);
            }
        }

        /// <summary>
        /// Reports a non-XY line chart that shows both tick marks and date-time stamps while the
        /// project's logging setting per device is below the major division count plus one. For
        /// example, with 10 major divisions 11 entries are needed, so a setting of 10 raises the
        /// message and 11 does not. The result goes straight to AddPartObjectMessage rather than to
        /// flags.
        /// </summary>
        private void CheckLineChartDateTimeDataDisplayCount(IComponent com, WindOINV3.Drawing.Interfaces.IDrawScreen screen)
        {
            WindOINV3.Common.CDC.LineChartCDC lineChartData = ((PartObjectComponent)com).partDataCDC as WindOINV3.Common.CDC.LineChartCDC;
            if (lineChartData.LineChartType != eLineChartType.XY && ((WindOINV3.Common.CommonMemberClasses.ScalePageStruct)lineChartData.AxisData.XAxisData.XScalePageStr).ShowTicksCheck == eCheckState.E_CHECKED &&
                    lineChartData.ShowDateAndTimeStamp == eCheckState.E_CHECKED &&
                        (WindOINV3.WNVManager.Default.projectSettingCDC.LoggingSettingPerDevice < (((WindOINV3.Common.CommonMemberClasses.ScalePageStruct)lineChartData.AxisData.XAxisData.XScalePageStr).MajorDivisions + 1)))
            {
                string errorMessage = XMLResourceManager.Default.GetMLString("WNV_LINECHART_DATE_TIME_DATA_DISPLAY_COUNT_ERROR");
                string ScnType;
                ScnType = screen.GetComponent().Type;
                // The screen type is compared with the literal "Popup Screen". Popup numbers from
                // 3026 to 3033 inclusive get the password-input label and any other popup number
                // gets the popup label. Every other screen type gets the plain screen label.
                if (ScnType == "Popup Screen")
                {
                    ScnType = screen.GetComponent().Number < 3026 || screen.GetComponent().Number > 3033 ? XMLResourceManager.Default.GetMLString("WNV_POPUP_SCREEN_50") : XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_50");
                }
                else
                {
                    ScnType = XMLResourceManager.Default.GetMLString("WNV_SCREEN_NAME_50");

                }
                // The error text is a format string filled with the screen label, the screen
                // number and the component name, in that order.
                errorMessage = String.Format(errorMessage, ScnType, screen.GetComponent().Number.ToString(), com.Name);
                AddPartObjectMessage(errorMessage, com, screen);
            }
        }

        private void CheckPictureDisplayForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            WindOINV3.Common.CDC.DataDisplayCDC.PictureDisplayCDC pictureDisplayCDC = ((PartObjectComponent)com).partDataCDC as WindOINV3.Common.CDC.DataDisplayCDC.PictureDisplayCDC;
            // The else-if chain stops at the first option group that fails. A group whose option
            // is on but whose devices pass falls through to the next group. The trigger device is
            // required unless switching is startup-only.
            if (pictureDisplayCDC.SwitchingMethod != eSwitchingMethod.StartupOnly &&
                IsInvalidDeviceAddress(pictureDisplayCDC.TriggerDevice, eDeviceGroup.WORD_R_RW))
            {
                emptyDeviceFound = true;
            }
            else if (pictureDisplayCDC.DynamicPosition == eCheckState.E_CHECKED &&
                (IsInvalidDeviceAddress(pictureDisplayCDC.DynamicPostionXDevice, eDeviceGroup.WORD_R_RW) || IsInvalidDeviceAddress(pictureDisplayCDC.DynamicPostionYDevice, eDeviceGroup.WORD_R_RW)))
            {
                emptyDeviceFound = true;
            }
            else if (pictureDisplayCDC.DynamicSize == eCheckState.E_CHECKED &&
                (IsInvalidDeviceAddress(pictureDisplayCDC.DynamicSizeHDevice, eDeviceGroup.WORD_R_RW) || IsInvalidDeviceAddress(pictureDisplayCDC.DynamicSizeWDevice, eDeviceGroup.WORD_R_RW)))
            {
                emptyDeviceFound = true;
            }
            else if (pictureDisplayCDC.DynamicRotation == eCheckState.E_CHECKED)
            {
                // Dynamic rotation requires the source device. Custom settings are checked only if
                // that device passed, and again only the first failing pair is detected: value
                // range, then angle range, then centre point, each only when its method is device.
                if (IsInvalidDeviceAddress(pictureDisplayCDC.SourceDeviceName, eDeviceGroup.WORD_R_RW))
                {
                    emptyDeviceFound = true;
                }
                else if (pictureDisplayCDC.UseCustomSettings == eCheckState.E_CHECKED)
                {
                    if (pictureDisplayCDC.ValueRangeMethod == eMinMaxMode.E_DEVICE_MINMAX &&
                        (IsInvalidDeviceAddress(pictureDisplayCDC.ValueRangeMinDeviceName, eDeviceGroup.WORD_R_RW) ||
                         IsInvalidDeviceAddress(pictureDisplayCDC.ValueRangeMaxDeviceName, eDeviceGroup.WORD_R_RW)
                        )
                       )
                    {
                        emptyDeviceFound = true;
                    }
                    else if (pictureDisplayCDC.AngleRangeMethod == eMinMaxMode.E_DEVICE_MINMAX &&
                        (IsInvalidDeviceAddress(pictureDisplayCDC.AngleRangeStartDeviceName, eDeviceGroup.WORD_R_RW) ||
                         IsInvalidDeviceAddress(pictureDisplayCDC.AngleRangeEndDeviceName, eDeviceGroup.WORD_R_RW)
                        )
                       )
                    {
                        emptyDeviceFound = true;
                    }
                    else if (pictureDisplayCDC.CenterPointMethod == eMinMaxMode.E_DEVICE_MINMAX &&
                        (IsInvalidDeviceAddress(pictureDisplayCDC.CenterPtXDeviceName, eDeviceGroup.WORD_R_RW) ||
                         IsInvalidDeviceAddress(pictureDisplayCDC.CenterPtYDeviceName, eDeviceGroup.WORD_R_RW)
                        )
                       )
                    {
                        emptyDeviceFound = true;
                    }
                }
            }

            // As in the other parts, the message depends on the shared flag, so it is produced
            // whenever the flag is true, even if this part's own devices all passed.
            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + pictureDisplayCDC.PartName : string.Empty;

            TriggerConditionSettingCDC triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(pictureDisplayCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);

            if (IsInValidTriggerCondition(pictureDisplayCDC.TriggerConditionCDC, triggerCondition, false, false))
            {
                invalidConditionFound = true;
                invalidConditionMessage = String.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, pictureDisplayCDC.PartName);
            }
        }
    }
}

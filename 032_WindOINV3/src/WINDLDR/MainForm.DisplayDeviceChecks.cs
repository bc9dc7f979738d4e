/*
 * Checks one display part at a time for device addresses that fail IsInvalidDeviceAddress and for
 * trigger conditions that fail IsInValidTriggerCondition, with one method per part kind. Each
 * method downcasts the component's partDataCDC to its own CDC type and tests only the addresses
 * whose mode or check box is set. The first failure raises the caller's emptyDeviceFound flag. The
 * flags passed by ref are only ever set to true and never cleared, so a caller can run several
 * parts through the same flags and read an accumulated result. The empty-device message is rebuilt
 * on every call, while the condition message is written only when a condition fails.
 */
namespace WINDLDR
{
    using System;
    using System.ServiceModel;
    using System.Windows.Forms;
    using WindLDR;
    using WindLDR.Globals.ResourceManagement;
    using WindOINV3;
    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.CDC.DataDisplayCDC;
    using WindOINV3.ConfigurationManager;
    using WindOINV3.Data;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.Data.DataObjects.ShapeComponents;
    using WindOINV3.DeviceCommunication;
    using WindOINV3.Drawing;
    using WindOINV3.Global;
    using WindOINV3.ProjectDB;
    using WindOINV3.TriggerConditionManager;
    using WindOINV4.WCFNetNamedPipeService;
    using WindOINV4.CommonDialog;
    using WindOINV4.NV4Converter;
    using WindOINV4.TagManager;
    using WindOINV4.WindLDRManager;
    using WindOINV4.WNVHelp;

    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        /// <summary>
        /// Requires com to be a PartObjectComponent whose partDataCDC is a BarChartCDC, since with
        /// the as casts any other component leaves oldCDC null and the first member access throws
        /// NullReferenceException. The origin, minimum and maximum devices are tested first, each
        /// only in the device mode; if none fails, the shared min/max, report and per-bar reference
        /// devices are tested in that order.
        /// </summary>
        private void CheckBarChartForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            BarChartCDC oldCDC = ((com as PartObjectComponent).partDataCDC as BarChartCDC);
            // The || chain stops at the first failing address. For example, with the origin in
            // fixed mode and the minimum in device mode with a bad MinDevice, the flag is set
            // without MaxDevice ever being looked at.
            if ((oldCDC.MinMaxMode_Origin == eMinMaxMode.E_DEVICE_MINMAX) && IsInvalidDeviceAddress(oldCDC.OriginDevice, "WORD_R_RW") ||
                (oldCDC.MinMaxMode_Minimum == eMinMaxMode.E_DEVICE_MINMAX) && IsInvalidDeviceAddress(oldCDC.MinDevice, "WORD_R_RW") ||
                (oldCDC.MinMaxMode_Maximum == eMinMaxMode.E_DEVICE_MINMAX) && IsInvalidDeviceAddress(oldCDC.MaxDevice, "WORD_R_RW"))
            {
                emptyDeviceFound = true;
            }
            else
            {
                // The shared min and max devices count only when the common mode is the device
                // mode and the matching check box is checked, and either bad one is enough.
                if (oldCDC.commonDataOverStruct.eMinMaxMode == eMinMaxMode.E_DEVICE_MINMAX &&
                    ((oldCDC.commonDataOverStruct.eMin == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.commonDataOverStruct.minDevice, "WORD_R_RW")) || 
                     (oldCDC.commonDataOverStruct.eMax == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.commonDataOverStruct.MaxDevice, "WORD_R_RW"))))
                {
                    emptyDeviceFound = true;
                }
                else if (oldCDC.commonDataOverStruct.eReport == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.commonDataOverStruct.ReportDevice, "BIT_RW"))
                {
                    // The report device is tested as the "BIT_RW" kind, unlike the word kinds used
                    // for the value devices.
                    emptyDeviceFound = true;
                }
                else if (!emptyDeviceFound)
                {
                    // The bar list is scanned only when the flag was still false on entry, so a
                    // true value passed in by the caller skips this branch. The break stops at the
                    // first bar whose reference device fails.
                    for (int i = 0; i < oldCDC.BarGraphDataList.Count; i++)
                    {
                        if (IsInvalidDeviceAddress(oldCDC.BarGraphDataList[i].ReferenceDevice, "WORD_R_RW"))
                        {
                            emptyDeviceFound = true;
                            break;
                        }
                    }
                }
            }
            // Rebuilt on every call. With the flag raised it is deviceAddress, then the resource
            // text, a space and PartName; otherwise string.Empty replaces whatever the caller's
            // variable held. A flag already true from the caller also yields a message naming this
            // part.
            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + oldCDC.PartName : string.Empty;

            // The setting record is looked up by the part's DeviceORTriggerCondtnID and passed,
            // with the part's own trigger condition, to the validity test.
            TriggerConditionSettingCDC cdc = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(oldCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
            if(IsInValidTriggerCondition(oldCDC.TriggerConditionCDC, cdc))
            {
                invalidConditionFound = true;
                // Format receives three arguments: deviceAddress, an empty string and the part
                // name. invalidConditionMessage is left untouched when the condition passes.
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, oldCDC.PartName);
            }
        }

        /// <summary>
        /// Requires a PartObjectComponent holding a CalendarCDC, or the casts leave oldCDC null and
        /// the switch throws. CalendarType decides which addresses are tested; a type not listed in
        /// the switch tests no address, and only the trigger condition is checked.
        /// </summary>
        private void CheckCalenderForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            CalendarCDC oldCDC = ((com as PartObjectComponent).partDataCDC as CalendarCDC);
            switch (oldCDC.CalendarType)
            {
                case CalendarType.Analog_Clock:
                    // The analog clock tests the value device unconditionally, while the digital
                    // clock below tests the same field only when UseValueInDeviceChk is set.
                    if (IsInvalidDeviceAddress(oldCDC.UseValueInDeviceText, "WORD_R_RW"))
                    {
                        emptyDeviceFound = true;
                    }
                    break;
                case CalendarType.DIGITALCLOCK:
                    if (oldCDC.UseValueInDeviceChk && IsInvalidDeviceAddress(oldCDC.UseValueInDeviceText, "WORD_R_RW"))
                    {
                        emptyDeviceFound = true;
                    }
                    break;
                case CalendarType.CALENDAR:
                case CalendarType.CALENDARWITHDIGITALCLOCK:
                    // For both calendar types the report device is tested on its own. The alarm
                    // checks that follow still run after it has failed, which leaves the flag true
                    // either way.
                    if (IsInvalidDeviceAddress(oldCDC.ReportDeviceText, "BIT_RW"))
                    {
                        emptyDeviceFound = true;
                    }
                    if (oldCDC.AlarmDisplayType == eAlarmDisplayType.ENABLE)
                    {
                        // With the alarm display enabled, each time component whose check box is
                        // set must have a valid on-time device, and the chain ends at the first
                        // bad one.
                        if ((oldCDC.YearCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.YearOnTimeText, "WORD_R_RW")) ||
                            (oldCDC.MonthCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.MonthOnTimeText, "WORD_R_RW")) ||
                            (oldCDC.DayCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.DayOnTimeText, "WORD_R_RW")) ||
                            (oldCDC.DayoftheWeekCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.DayOftheWeekOnTimeText, "WORD_R_RW")) ||
                            (oldCDC.HourCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.HourOnTimeText, "WORD_R_RW")) ||
                            (oldCDC.MinuteCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.MinuteOnTimeText, "WORD_R_RW")) ||
                            (oldCDC.SecondCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.SecondOnTimeText, "WORD_R_RW")))
                        {
                            emptyDeviceFound = true;
                        }
                        else if (oldCDC.OffTimeCk == eCheckState.E_CHECKED)
                        {
                            // Off-time devices are reached only when every checked on-time device
                            // passed and OffTimeCk is set. The same per-component check boxes
                            // select the fields, so with only HourCk checked just HourOffTimeText
                            // is tested.
                            if ((oldCDC.YearCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.YearOffTimeText, "WORD_R_RW")) ||
                                (oldCDC.MonthCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.MonthOffTimeText, "WORD_R_RW")) ||
                                (oldCDC.DayCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.DayOffTimeText, "WORD_R_RW")) ||
                                (oldCDC.DayoftheWeekCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.DayOftheWeekOffTimeText, "WORD_R_RW")) ||
                                (oldCDC.HourCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.HourOffTimeText, "WORD_R_RW")) ||
                                (oldCDC.MinuteCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.MinuteOffTimeText, "WORD_R_RW")) ||
                                (oldCDC.SecondCk == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.SecondOffTimeText, "WORD_R_RW")))
                            {
                                emptyDeviceFound = true;
                            }
                        }
                    }
                    break;
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + oldCDC.PartName : string.Empty;

            TriggerConditionSettingCDC cdc = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(oldCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
            if (IsInValidTriggerCondition(oldCDC.TriggerConditionCDC, cdc))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, oldCDC.PartName);
            }
        }

        /// <summary>
        /// Requires a PartObjectComponent holding a NumericalInputCDC. The reference and
        /// destination devices are tested only in the NODISPLAY keypad mode. After them come the
        /// colour and blink devices, then the shared min/max, the report device and the two
        /// arithmetic settings, stopping at the first failure.
        /// </summary>
        private void CheckNumericalInputForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            NumericalInputCDC oldCDC = ((com as PartObjectComponent).partDataCDC as NumericalInputCDC);

            // A valid, enabled reference device still lets control fall to the destination test,
            // so in NODISPLAY mode both must pass; in any other keypad mode neither is tested.
            if ((oldCDC.UseRefDevice == eCheckState.E_CHECKED && oldCDC.KPDDisplayMode == eKPDDisplayMode.NODISPLAY)
                && IsInvalidDeviceAddress(oldCDC.StrReferenceDevice, "WORD_R_RW"))
            {
                emptyDeviceFound = true;
            }
            else if (oldCDC.KPDDisplayMode == eKPDDisplayMode.NODISPLAY && IsInvalidDeviceAddress(oldCDC.StrDestinationDevice, "WORD_RW"))
            {
                emptyDeviceFound = true;
            }
            else if ((oldCDC.CheckChangeColor == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device1, "BIT_R_RW")) || (oldCDC.CheckBlink == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device3, "BIT_R_RW")))
            {
                // Device1 is tested only with change colour checked and Device3 only with blink
                // checked, both as the "BIT_R_RW" kind.
                emptyDeviceFound = true;
            }
            else
            {
                if (oldCDC.commonDataOverStruct.eMinMaxMode == eMinMaxMode.E_DEVICE_MINMAX &&
                    ((oldCDC.commonDataOverStruct.eMin == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.commonDataOverStruct.minDevice, "WORD_R_RW")) || (oldCDC.commonDataOverStruct.eMax == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.commonDataOverStruct.MaxDevice, "WORD_R_RW"))))
                {
                    emptyDeviceFound = true;
                }
                else if (oldCDC.commonDataOverStruct.eReport == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.commonDataOverStruct.ReportDevice, "BIT_RW"))
                {
                    emptyDeviceFound = true;
                }
                else if (oldCDC.DisplayArithmatic == eCheckState.E_CHECKED && IsInvalidSatisfyCondition(oldCDC.Display_Arithmatic, true))
                {
                    // Each arithmetic setting goes through IsInvalidSatisfyCondition with true as
                    // the second argument, and counts only when its own check box is checked.
                    emptyDeviceFound = true;
                }
                else if (oldCDC.InputArithmatic == eCheckState.E_CHECKED && IsInvalidSatisfyCondition(oldCDC.Input_Arithmatic, true))
                {
                    emptyDeviceFound = true;
                }
            }
            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + oldCDC.PartName : string.Empty;

            TriggerConditionSettingCDC cdc = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(oldCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
            // The part is rejected when either form of the trigger condition test fails or
            // IsInvalidOptionTab reports a problem. All three share the one condition message.
            if (IsInValidTriggerCondition(oldCDC.TriggerConditionCDC, cdc) || IsInValidTriggerCondition(oldCDC.TriggerConditionCDC, cdc, true) || IsInvalidOptionTab(oldCDC))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, oldCDC.PartName);
            }
        }

        /// <summary>
        /// Requires a PartObjectComponent holding a NumericDisplayCDC. Unlike numerical input, the
        /// display device is tested in every mode, and the reference device is tested whenever
        /// UseReferenceDevice is checked. There is only the display arithmetic check and no input
        /// arithmetic check.
        /// </summary>
        private void CheckNumericalDisplayForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            NumericDisplayCDC oldCDC = ((com as PartObjectComponent).partDataCDC as NumericDisplayCDC);

            if (IsInvalidDeviceAddress(oldCDC.DisplayDeviceAddr, "WORD_R_RW") || (oldCDC.UseReferenceDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.ReferenceDeviceAddr, "WORD_R_RW")))
            {
                emptyDeviceFound = true;
            }
            else if ((oldCDC.CheckChangeColor == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device1, "BIT_R_RW")) || (oldCDC.CheckBlink == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device3, "BIT_R_RW")))
            {
                emptyDeviceFound = true;
            }
            else
            {
                if (oldCDC.commonDataOverStruct.eMinMaxMode == eMinMaxMode.E_DEVICE_MINMAX &&
                    ((oldCDC.commonDataOverStruct.eMin == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.commonDataOverStruct.minDevice, "WORD_R_RW")) || (oldCDC.commonDataOverStruct.eMax == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.commonDataOverStruct.MaxDevice, "WORD_R_RW"))))
                {
                    emptyDeviceFound = true;
                }
                else if (oldCDC.commonDataOverStruct.eReport == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.commonDataOverStruct.ReportDevice, "BIT_RW"))
                {
                    emptyDeviceFound = true;
                }
                else if (oldCDC.DisplayArithmatic == eCheckState.E_CHECKED && IsInvalidSatisfyCondition(oldCDC.Display_Arithmatic, true))
                {
                    emptyDeviceFound = true;
                }
            }
            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + oldCDC.PartName : string.Empty;

            TriggerConditionSettingCDC cdc = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(oldCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
            // Only the two-argument trigger test runs here, combined with IsInvalidOptionTab.
            if (IsInValidTriggerCondition(oldCDC.TriggerConditionCDC, cdc) || IsInvalidOptionTab(oldCDC))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, oldCDC.PartName);
            }
        }

        /// <summary>
        /// Requires a PartObjectComponent holding a MessageSwitchingDisplayCDC. The trigger device
        /// is always tested first, then the colour and blink devices; no min/max or report devices
        /// take part.
        /// </summary>
        private void CheckMessageSwitchingDisplayForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            MessageSwitchingDisplayCDC oldCDC = ((com as PartObjectComponent).partDataCDC as MessageSwitchingDisplayCDC);

            if (IsInvalidDeviceAddress(oldCDC.TriggerDevice, "WORD_R_RW"))
            {
                emptyDeviceFound = true;
            }
            else if ((oldCDC.CheckChangeColor == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device1, "BIT_R_RW")) || (oldCDC.CheckBlink == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device3, "BIT_R_RW")))
            {
                emptyDeviceFound = true;
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + oldCDC.PartName : string.Empty;

            TriggerConditionSettingCDC cdc = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(oldCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
            // Only the three-argument form, with true, is used here, unlike the bar chart and
            // calendar checks.
            if (IsInValidTriggerCondition(oldCDC.TriggerConditionCDC, cdc, true))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, oldCDC.PartName);
            }
        }

        /// <summary>
        /// Requires a PartObjectComponent holding a MessageDisplayCDC. The channel devices and the
        /// colour devices are tested in two separate steps, so the second step runs even after a
        /// bad channel device.
        /// </summary>
        private void CheckMessageDisplayForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            MessageDisplayCDC oldCDC = ((com as PartObjectComponent).partDataCDC as MessageDisplayCDC);

            // A null channel list is skipped rather than treated as an error, and an empty list
            // tests nothing; the loop stops at the first bad channel device.
            if (oldCDC.ChannelInfoStruct != null)
            {
                for (int i = 0; i < oldCDC.ChannelInfoStruct.Count; i++)
                {
                    if (IsInvalidDeviceAddress(oldCDC.ChannelInfoStruct[i].Device, "WORD_R_RW"))
                    {
                        emptyDeviceFound = true;
                        break;
                    }
                }
            }

            // Both colour devices need CheckChangeColor plus a matching mode: Device1 with
            // CheckSpecifyColor as a bit kind, and Device2 with CheckSpecifyColorByDevice as a
            // word kind. Device3 depends only on blink.
            if ((oldCDC.CheckChangeColor == eCheckState.E_CHECKED && oldCDC.CheckSpecifyColor == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device1, "BIT_R_RW")) ||
                (oldCDC.CheckChangeColor == eCheckState.E_CHECKED && oldCDC.CheckSpecifyColorByDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device2, "WORD_R_RW")) ||
                (oldCDC.CheckBlink == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device3, "BIT_R_RW")))
            {
                emptyDeviceFound = true;
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + oldCDC.PartName : string.Empty;

            TriggerConditionSettingCDC cdc = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(oldCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
            if (IsInValidTriggerCondition(oldCDC.TriggerConditionCDC, cdc))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, oldCDC.PartName);
            }
        }

        /// <summary>
        /// Requires a PartObjectComponent holding a CharacterInputCDC. The destination and
        /// reference devices are tested only for NO_CONDITION_INPUT. After them come the
        /// font-change trigger device and the colour and blink devices, then a range check on the
        /// destination.
        /// </summary>
        private void CheckCharacterInputForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound, ref bool invalidConditionFound, ref string emptyDeviceMessage, ref string invalidConditionMessage)
        {
            CharacterInputCDC oldCDC = ((com as PartObjectComponent).partDataCDC as CharacterInputCDC);

            if (oldCDC.CharacterInputMethod == CharacterInputMethodType.NO_CONDITION_INPUT && IsInvalidDeviceAddress(oldCDC.DestinationDevice, "WORD_RW"))
            {
                emptyDeviceFound = true;
            }
            else if (oldCDC.CharacterInputMethod == CharacterInputMethodType.NO_CONDITION_INPUT && oldCDC.UseRefDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.SReferenceOrTriggerDevice, "WORD_R_RW"))
            {
                // The reference device is reached only when UseRefDevice is checked and the
                // destination already passed.
                emptyDeviceFound = true;
            }
            else
            {
                // The font-change trigger device counts only when eChangeFontWithDevice is checked
                // in the format page settings.
                if (oldCDC.StNumericalCharacterInputFormatPageStruct.eChangeFontWithDevice == eCheckState.E_CHECKED &&
                    IsInvalidDeviceAddress(oldCDC.StNumericalCharacterInputFormatPageStruct.TriggerDevice, "WORD_R_RW"))
                {
                    emptyDeviceFound = true;
                }
                else if ((oldCDC.CheckChangeColor == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device1, "BIT_R_RW")) || 
                    (oldCDC.CheckBlink == eCheckState.E_CHECKED && IsInvalidDeviceAddress(oldCDC.Device3, "BIT_R_RW")))
                {
                    emptyDeviceFound = true;
                }
            }
            // The range check runs only while the flag is still false, including when false was
            // passed in, and when the helper asks for confirmation on DestinationDevice. It uses
            // DestinationDevice whatever the input method.
            if (!emptyDeviceFound && WindOINV4.TagManager.NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(oldCDC.DestinationDevice))
            {
                bool isOutOfRange = false;

                // The range length comes from InputDigits and the project's
                // WriteNULLAsEndWhenDigitsMax setting. Only the isOutOfRange result of this call
                // is used here.
                TCE.TCEManager.Instance.IncrementDeviceAddress(oldCDC.DestinationDevice, 
                                                               WindOINV4.TagManager.NV3HelperFunctions.GetCharacterInputDeviceRangeLength(
                                                               (int)oldCDC.InputDigits,
                                                               WNVManager.Default.projectSettingCDC.WriteNULLAsEndWhenDigitsMax),
                                                               ref isOutOfRange, 
                                                               0, 
                                                               false);
                // A destination range that runs out of range counts the same as an empty device
                // and produces the same message.
                if (isOutOfRange)
                    emptyDeviceFound = true;
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + oldCDC.PartName : string.Empty;

            TriggerConditionSettingCDC cdc = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(oldCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
            // Both forms of the trigger condition test apply here, with no option tab test.
            if (IsInValidTriggerCondition(oldCDC.TriggerConditionCDC, cdc) || IsInValidTriggerCondition(oldCDC.TriggerConditionCDC, cdc, true))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, oldCDC.PartName);
            }
        }

        /// <summary>
        /// Requires a PartObjectComponent holding a MeterCDC. It returns its message instead of
        /// writing a ref string, and it checks no trigger condition. The reference device is always
        /// tested, then the min and max devices in device mode, then the four limit devices only
        /// when ShowRange is checked.
        /// </summary>
        private string CheckMeterForEmptyDevices(IComponent com, string deviceAddress, ref bool emptyDeviceFound)
        {
            MeterCDC oldCDC = ((com as PartObjectComponent).partDataCDC as MeterCDC);

            if (IsInvalidDeviceAddress(oldCDC.SReferenceOrTriggerDevice, "WORD_R_RW"))
            {
                emptyDeviceFound = true;
            }
            else if ((oldCDC.ValueDeviceMode_Min == eMinMaxMode.E_DEVICE_MINMAX && IsInvalidDeviceAddress(oldCDC.MinDevice, "WORD_R_RW")) || 
                     (oldCDC.ValueDeviceMode_Max == eMinMaxMode.E_DEVICE_MINMAX && IsInvalidDeviceAddress(oldCDC.MaxDevice, "WORD_R_RW")))
            {
                emptyDeviceFound = true;
            }
            else if (oldCDC.ShowRange == eCheckState.E_CHECKED)
            {
                // Each limit device counts only when its own mode is the device mode. For example,
                // ShowRange checked with only Limit3 in device mode tests Limit3Device alone.
                if ((oldCDC.ValueDeviceMode_Limit1 == eMinMaxMode.E_DEVICE_MINMAX && IsInvalidDeviceAddress(oldCDC.Limit1Device, "WORD_R_RW")) ||
                    (oldCDC.ValueDeviceMode_Limit2 == eMinMaxMode.E_DEVICE_MINMAX && IsInvalidDeviceAddress(oldCDC.Limit2Device, "WORD_R_RW")) ||
                     (oldCDC.ValueDeviceMode_Limit3 == eMinMaxMode.E_DEVICE_MINMAX && IsInvalidDeviceAddress(oldCDC.Limit3Device, "WORD_R_RW")) || 
                     (oldCDC.ValueDeviceMode_Limit4 == eMinMaxMode.E_DEVICE_MINMAX && IsInvalidDeviceAddress(oldCDC.Limit4Device, "WORD_R_RW")))
                {
                    emptyDeviceFound = true;
                }
            }

            // The text is built the same way as in the other checks; it is empty only when the
            // flag is false, and a flag already true from the caller also yields a message.
            return emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + oldCDC.PartName : string.Empty;
        }
    }
}

/*
 * Derives, from a screen part's data object, the device name reported when validating missing
 * objects, and the label text and text ID shown for the part. GetDeviceName switches on the
 * component type string and casts the data to its concrete class. It then either reads a device
 * property or hands off to a type-specific helper, and the multi-function helper calls back into
 * GetDeviceName for its first command. Several results are numbers as text rather than addresses,
 * such as screen numbers, script IDs, intervals, log numbers and formatted timer presets. The
 * label method dispatches in a similar way and writes through its ref parameters, taking text
 * either from a literal label or from the message browser of WNVManager.Default, looked up in its
 * display text group by text ID minus one. Some branches and helpers leave the ref values as the
 * caller passed them.
 */
#region USING_DIRECTIVES
using System;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindLDR.Globals.ResourceManagement;
using WindOINV3;
#endregion USING_DIRECTIVES
namespace WindOINV3
{
    /// <summary>
    /// Contains the WNV specific screen entities manager objects.
    /// </summary>
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// The method returns the device Name of the component.
        /// Used for Validation of mising objects found.
        /// </summary>
        /// <param name="partDataCDC">Specifies the PartDataCDC for which device name is required.</param>
        /// <param name="componentType">The component type</param>
        /// <returns>The device name</returns>
        public string GetDeviceName(PartDataCDC partDataCDC, string componentType)
        {
            // Starts empty and is returned unchanged for any component type not listed below, so
            // callers get an empty string for unknown types.
            string sDeviceName = string.Empty;

            // Matching is exact and case-sensitive, unlike the label method further down, which
            // upper-cases the type first; each case casts partDataCDC to the class for that type,
            // so a mismatched pair throws InvalidCastException.
            switch (componentType)
            {
                case "BITBUTTON":
                    sDeviceName = ((BitButtonCDC)partDataCDC).SDestinationDevice;
                    break;
                // Reached both directly and from GetDeviceNameForMultiFunction, which passes a
                // command entry of a multi-function part together with this type string.
                case "BITCOMMAND":
                    sDeviceName = ((BitWriteCommandCDC)partDataCDC).SDestinationDevice;
                    break;
                // Word commands are also read through the WordButtonCDC cast, so a word command
                // entry has to be that class or derive from it for the cast to succeed.
                case "WORDBUTTON":
                case "WORDCOMMAND":
                    sDeviceName = ((WordButtonCDC)partDataCDC).SDestinationDevice;
                    break;
                case "GOTOSCREENBUTTON":
                case "GOTOSCREENCOMMAND":
                    sDeviceName = GetDeviceNameForGotoScreen(partDataCDC);
                    break;
                // Hands off to the multi-function helper, which inspects only the first command
                // and calls back into this method.
                case "MULTIBUTTON":
                case "MULTICOMMAND":
                    sDeviceName = GetDeviceNameForMultiFunction(partDataCDC);
                    break;
                // The script ID is read from the base PartDataCDC, so no cast is needed; the
                // result is the number as text.
                case "SCRIPTCOMMAND":
                    sDeviceName = partDataCDC.ScriptID.ToString();
                    break;
                case "SELECTORSWITCH":
                    // Only the first notch's destination is reported. As in the label lookup, an
                    // empty or null NotchList gives an empty name.
                    SelectorSwitchCDC selectorCDC = (SelectorSwitchCDC)partDataCDC;
                    if (selectorCDC.NotchList != null && selectorCDC.NotchList.Count > 0)
                    {
                        sDeviceName = selectorCDC.NotchList[0].StrDestDevice;
                    }
                    break;
                case "POTENTIOMETER":
                    sDeviceName = ((PotentiometerCDC)partDataCDC).DestinationDeviceString;
                    break;
                case "PILOTLAMP":
                    sDeviceName = ((PilotLampCDC)partDataCDC).SReferenceOrTriggerDevice;
                    break;
                case "MULTISTATELAMP":
                    sDeviceName = ((MultiStateLampCDC)partDataCDC).STriggerDeviceID;
                    break;
                // Numerical input reports its destination only in BIT keypad display mode; every
                // other mode gives an empty name.
                case "NUMERICALINPUT":
                    NumericalInputCDC numericalCDC = (NumericalInputCDC)partDataCDC;
                    sDeviceName = (numericalCDC.KPDDisplayMode == eKPDDisplayMode.BIT) ? numericalCDC.StrDestinationDevice : string.Empty;
                    break;
                // Only the MACRO input method yields the destination device here; other input
                // methods return empty.
                case "CHARACTERINPUT":
                    CharacterInputCDC partData = (CharacterInputCDC)partDataCDC;
                    sDeviceName = (partData.CharacterInputMethod == CharacterInputMethodType.MACRO) ? partData.DestinationDevice : string.Empty;
                    break;
                case "PICTUREDISPLAY":
                    sDeviceName = GetDeviceNameForPictureDisplay(partDataCDC);
                    break;
                case "MESSAGEDISPLAY":
                    sDeviceName = GetDeviceNameForMessageDisplay(partDataCDC);
                    break;
                case "MESSAGESWITCHINGDISPLAY":
                    sDeviceName = ((MessageSwitchingDisplayCDC)partDataCDC).TriggerDevice;
                    break;
                case "NUMERICALDISPLAY":
                    sDeviceName = ((NumericDisplayCDC)partDataCDC).DisplayDeviceAddr;
                    break;
                case "CALENDAR":
                    sDeviceName = GetDeviceNameForCalendar(partDataCDC);
                    break;
                case "BARCHART":
                    sDeviceName = GetDeviceNameForBarChart(partDataCDC);
                    break;
                case "LINECHART":
                    sDeviceName = GetDeviceNameForLineChart(partDataCDC);
                    break;
                // Only the first pie data entry is reported; an empty list leaves the name empty.
                case "PIECHART":
                    PieChartCDC pieCDC = (PieChartCDC)partDataCDC;
                    if (pieCDC.PieChartDataList.Count > 0)
                    {
                        sDeviceName = pieCDC.PieChartDataList[0].ReferenceDevice;
                    }
                    break;
                case "METER":
                    sDeviceName = ((MeterCDC)partDataCDC).SReferenceOrTriggerDevice;
                    break;
                case "TIMER":
                    sDeviceName = GetDeviceNameForTimer(partDataCDC);
                    break;
                // The refresh device is reported only when a text ID is in use or at least one
                // channel is configured; otherwise the name stays empty even if RefreshDevice
                // holds a value.
                case "QRCODEDISPLAY":
                    QRCodeDisplayCDC qrCodeCDC = (QRCodeDisplayCDC)partDataCDC;
                    if (qrCodeCDC.UseTextID || qrCodeCDC.ChannelInfoStruct.Count > 0)
                    {
                        sDeviceName = qrCodeCDC.RefreshDevice;
                    }
                    break;
            }

            return sDeviceName;
        }

        /// <summary>
        /// The method returns the device name for the timer
        /// </summary>
        /// <param name="partDataCDC"> Specifies the partDataCDC</param>
        /// <returns></returns>
        public string GetDeviceNameForTimer(PartDataCDC partDataCDC)
        {
            // Every path below assigns this, so the initial empty value is never what gets
            // returned.
            string sDeviceName = string.Empty;
            TimerCDC timerCdc = (TimerCDC)partDataCDC;

            // In CONSTANT mode the result is a formatted preset value built with localized unit
            // strings from XMLResourceManager rather than a device address; in any other mode it
            // is the reference device.
            if (timerCdc.TimerPresetValueMode == eTimerPresetValueMode.CONSTANT)
            {
                if (timerCdc.TimerPresetValueUnit == eTimerPresetValueUnit.Sec)
                {
                    // Seconds are split into a quotient and remainder by 60: an integer preset of
                    // 125 becomes "2", the minutes suffix, "5", then the seconds suffix.
                    sDeviceName = ((timerCdc.PresetValue / 60).ToString()) + XMLResourceManager.Default.GetMLString("WNV_TIMER_PROPERTIES_GENERAL_PRESET_VAL_MIN_50")
                                  + ((timerCdc.PresetValue % 60).ToString()) + XMLResourceManager.Default.GetMLString("WNV_TIMER_PROPERTIES_GENERAL_PRESET_VAL_SEC_50");
                }
                else
                {
                    // Any unit other than Sec is shown as the raw count followed by the x100 ms
                    // suffix, so a preset of 15 becomes "15" plus that suffix.
                    sDeviceName = (timerCdc.PresetValue.ToString()) + XMLResourceManager.Default.GetMLString("WNV_TIMER_PROPERTIES_GENERAL_X100MSEC_50");
                }
            }
            else
            {
                sDeviceName = timerCdc.SReferenceDevice;
            }
            return sDeviceName;
        }

        /// <summary>
        /// The method returns the device Name for Picture Display
        /// </summary>
        /// <param name="partDataCDC">Specifies the PartDataCDC</param>
        /// <returns></returns>
        public string GetDeviceNameForPictureDisplay(PartDataCDC partDataCDC)
        {
            string sDeviceName = string.Empty;
            PictureDisplayCDC pictureDisplayCDC = (PictureDisplayCDC)partDataCDC;

            // The invalid switching method and any value not listed leave the name empty.
            switch (pictureDisplayCDC.SwitchingMethod)
            {
                case eSwitchingMethod.E_INVALID_SWITCHING_METHOD:
                    break;
                case eSwitchingMethod.DESIGNATED_DEVICE:
                case eSwitchingMethod.CONSECUTIVE:
                    sDeviceName = pictureDisplayCDC.TriggerDevice;
                    break;
                // A fixed-interval display is reported by its interval number as text rather than
                // by a trigger device, e.g. an interval of 3 becomes "3".
                case eSwitchingMethod.BY_FIXED_INTERVAL:
                    int interval = pictureDisplayCDC.Interval;
                    sDeviceName = interval.ToString();

                    break;
            }

            return sDeviceName;
        }

        /// <summary>
        /// The method returns device Name for Message Display
        /// </summary>
        /// <param name="partDataCDC">Specifies the PartDataCDC</param>
        /// <returns></returns>
        public string GetDeviceNameForMessageDisplay(PartDataCDC partDataCDC)
        {
            string sDeviceName = string.Empty;
            MessageDisplayCDC messageDisplayCDC = (MessageDisplayCDC)partDataCDC;

            // Only the first channel's device is reported; with no channels the name is empty.
            if (messageDisplayCDC.ChannelInfoStruct.Count > 0)
            {
                sDeviceName = messageDisplayCDC.ChannelInfoStruct[0].sDevice;
            }

            return sDeviceName;
        }

        /// <summary>
        /// The method returns the device Name for calendar
        /// </summary>
        /// <param name="partDataCDC">Specifies the PartDataCDC</param>
        /// <returns></returns>
        public string GetDeviceNameForCalendar(PartDataCDC partDataCDC)
        {
            string sDeviceName = string.Empty;
            CalendarCDC calendarCDC = (CalendarCDC)partDataCDC;

            // Calendar types not listed here give an empty name.
            switch (calendarCDC.CalendarType)
            {
                case CalendarType.DATEREADDISPLAY:
                case CalendarType.DATEREADDISPLAYANDCHANGE:
                    sDeviceName = calendarCDC.ReportDeviceText;
                    break;

                // The numerical input variant reports the use-value device text regardless of the
                // checkbox, while the pilot lamp variant below requires UseValueInDeviceChk to be
                // set.
                case CalendarType.DATEREADNUMERICALINPUT:
                    sDeviceName = calendarCDC.UseValueInDeviceText;
                    break;

                case CalendarType.DATEREADPILOTLAMP:
                    sDeviceName = calendarCDC.UseValueInDeviceChk ? calendarCDC.UseValueInDeviceText : string.Empty;
                    break;
            }

            return sDeviceName;
        }

        /// <summary>
        /// The method returns the device Name for Bar chart
        /// </summary>
        /// <param name="partDataCDC">Specifies the PartDataCDC</param>
        /// <returns></returns>
        public string GetDeviceNameForBarChart(PartDataCDC partDataCDC)
        {
            string sDeviceName = string.Empty;
            BarChartCDC barChartCDC = (BarChartCDC)partDataCDC;

            // Only the first bar data entry is reported; an empty list gives an empty name.
            if (barChartCDC.BarGraphDataList.Count > 0)
            {
                sDeviceName = barChartCDC.BarGraphDataList[0].ReferenceDevice;
            }

            return sDeviceName;
        }

        /// <summary>
        /// The method returns the device Name for the line chart
        /// </summary>
        /// <param name="partDataCDC">Specifies the PartDataCDC</param>
        /// <returns></returns>
        public string GetDeviceNameForLineChart(PartDataCDC partDataCDC)
        {
            string sDeviceName = string.Empty;
            LineChartCDC lineChartCDC = (LineChartCDC)partDataCDC;

            // Charts other than direct-drive report a log number from the first pen of the first Y
            // scale, while direct-drive charts report the pen reference device.
            if (lineChartCDC.LineChartType != eLineChartType.Direct_Drive)
            {
                if (lineChartCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.Count > 0)
                {
                    // A log number of 0 yields an empty string rather than "0"; any other number
                    // is returned as text, e.g. LogNo 7 yields "7".
                    sDeviceName = lineChartCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].LogNo == 0 ? string.Empty : lineChartCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].LogNo.ToString();
                }
            }
            else
            {
                sDeviceName = lineChartCDC.AxisData.YAxisData.PenDeviceDataStruct.ReferenceDevice;
            }

            return sDeviceName;
        }

        /// <summary>
        /// The method returns the device Name for multi function
        /// </summary>
        /// <param name="partDataCDC">Specifies the PartDataCDC</param>
        /// <returns></returns>
        public string GetDeviceNameForMultiFunction(PartDataCDC partDataCDC)
        {
            string sDeviceName = string.Empty;
            MultiFunctionButtonCDC multiFunctionButtonCDC = (MultiFunctionButtonCDC)partDataCDC;

            // Only the first entry in LstCommandType decides the result; a part with no commands
            // gives an empty name.
            if (multiFunctionButtonCDC.LstCommandType.Count > 0)
            {
                switch (multiFunctionButtonCDC.LstCommandType[0].EntityType)
                {
                    // These touch and mode commands yield no device name, so they leave the name
                    // empty, as do entity types not listed in this switch.
                    case eEntityType.STATICTOUCHDRAGMOVE:
                    case eEntityType.PRESDETERMINATIONMODE:
                    case eEntityType.PASSRECODING:
                    case eEntityType.NONASSIGNMENTTOUCHSWITCHNG:
                    case eEntityType.TOUCHFOCUS:
                    case eEntityType.TOUCHMOVE:
                    case eEntityType.MULTITOUCHMOVE:
                        break;
                    // The remaining cases map the entity type to the type string GetDeviceName
                    // expects and recurse with the command entry, which must then cast to that
                    // command's class, e.g. a BUZZER entry is read as a BitWriteCommandCDC.
                    case eEntityType.E_BITBUTTON:
                    case eEntityType.BUZZER:
                        sDeviceName = GetDeviceName(multiFunctionButtonCDC.LstCommandType[0], "BITCOMMAND");
                        break;
                    case eEntityType.E_WORDBUTTON:
                    case eEntityType.ENERGYSAVING:
                        sDeviceName = GetDeviceName(multiFunctionButtonCDC.LstCommandType[0], "WORDCOMMAND");
                        break;
                    case eEntityType.E_GOTOSCREENBUTTON:
                    case eEntityType.DISPLAYSCREENBUTTON:
                        sDeviceName = GetDeviceName(multiFunctionButtonCDC.LstCommandType[0], "GOTOSCREENCOMMAND");
                        break;
                    case eEntityType.E_SCRIPTCOMMAND:
                    case eEntityType.WINDOINSCRIPTCOMMAND:
                        sDeviceName = GetDeviceName(multiFunctionButtonCDC.LstCommandType[0], "SCRIPTCOMMAND");
                        break;
                }
            }

            return sDeviceName;
        }

        /// <summary>
        /// The method returns the device Name for the gotoscreen command
        /// </summary>
        /// <param name="partDataCDC">Specifies the PartDataCDC</param>
        /// <returns></returns>
        public string GetDeviceNameForGotoScreen(PartDataCDC partDataCDC)
        {
            string sDeviceName = string.Empty;
            GotoScreenButtonCDC gotoScreenCDC = (GotoScreenButtonCDC)partDataCDC;
            // Only the direct and word-specified screen number commands produce a value; every
            // other screen command, listed or not, returns empty.
            switch (gotoScreenCDC.ScreenCommand)
            {
                case eScreenCommand.BackScreenCommand:
                case eScreenCommand.PreviousScreen:
                    break;
                // A direct screen command reports its fixed screen number as text.
                case eScreenCommand.DirectScreenNoSpecified:
                    sDeviceName = gotoScreenCDC.ScreenNo.ToString();
                    break;
                case eScreenCommand.DScreenNoSpecifyByWord:
                case eScreenCommand.MScreenNoSpecifyByWord:
                    // The reference device is used only when its checkbox is E_CHECKED and the
                    // string is non-empty; otherwise the stored ScreenNo is used, so a checked box
                    // with an empty device still yields the number.
                    if (gotoScreenCDC.CheckUseRefDevice == eCheckState.E_CHECKED && !string.IsNullOrEmpty(gotoScreenCDC.SUseRefDevice))
                    {
                        sDeviceName = gotoScreenCDC.SUseRefDevice;
                    }
                    else
                    {
                        sDeviceName = gotoScreenCDC.ScreenNo.ToString();
                    }
                    break;
                case eScreenCommand.ScreenCalender:
                    break;
                case eScreenCommand.ChangeDisplayScreenModeDirectAccess:
                    break;
                case eScreenCommand.ChangeDisplayScreenModePreviousScreen:
                    break;
                case eScreenCommand.ChangeDisplayScreenModeBackScreen:
                    break;
                case eScreenCommand.UserLevelScreenTransitionDirectAccess:
                    break;
                case eScreenCommand.UserLevelScreenTransitionPreviousScreen:
                    break;
                case eScreenCommand.UserLevelScreenTransitionBackScreen:
                    break;
                case eScreenCommand.SimilarScreenDirectAccess:
                    break;
                case eScreenCommand.SimilarScreenRelativeAccess:
                    break;
                case eScreenCommand.BlockInSpecifiedScreenDirectAccess:
                    break;
                case eScreenCommand.BlockInSpecifiedScreenRelativeAccess:
                    break;
                case eScreenCommand.ScreenCommandReservationDirectAccess:
                    break;
            }

            return sDeviceName;
        }

        /// <summary>        
        /// Sets text and textID values to given label and image file values
        /// </summary>        
        public void SetLocalVariblesForPartObjectTextIdAndText(IComponent comp, PartLabelCDC cdc, ref string text, ref string textID)
        {
            // The component type is upper-cased before each comparison, so matching here ignores
            // case. Branches are tested in order, and the ON/OFF image fallback at the end applies
            // to every type not named. The DATALOGDISPLAY branch writes nothing, so text and
            // textID keep the caller's values.
            if (comp.ComponentType.ToUpperInvariant() == "ALARMLOGDISPLAY")
            {
                // Alarm log labels come from the item at index 1 of ItemDataStruct, so that list
                // needs at least two entries.
                AlarmLogDisplayCDC alarmCDC = (AlarmLogDisplayCDC)cdc;
                textID = cdc.UseTextBrowser == eCheckState.E_CHECKED ? (alarmCDC.ItemDataStruct[1].TextID).ToString() : string.Empty;
                // With the text browser, the text ID string is converted to a short and reduced by
                // one before the lookup in the display text group, so ID 5 requests entry 4;
                // without it the item's title is used.
                text = (cdc.UseTextBrowser == eCheckState.E_CHECKED) ? WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textID) - 1) : alarmCDC.ItemDataStruct[1].sTitle;
            }
            else if (comp.ComponentType.ToUpperInvariant() == "DATALOGDISPLAY")
            {
            }
            else if (comp.ComponentType.ToUpperInvariant() == "ALARMLISTDISPLAY")
            {
                AlarmListDisplayCDC alarmListCDC = (AlarmListDisplayCDC)cdc;
                // The alarm list has a text ID only in MESSAGE mode with at least one alarm block;
                // its text is then looked up, and otherwise both are empty with no literal
                // fallback.
                textID = (alarmListCDC.MessageSetting == eMessageSetting.MESSAGE && alarmListCDC.AlarmBlockSetting.Count > 0) ? alarmListCDC.StartTextID.ToString() : string.Empty;
                text = string.IsNullOrEmpty(textID) ? string.Empty : WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textID) - 1);
            }
            else if (comp.ComponentType.ToUpperInvariant() == "SELECTORSWITCH")
            {
                // The selector switch, multi-state lamp and message switching display helpers
                // return early on a null or empty list, leaving text and textID untouched.
                SetLocalVariblesForSelectSwitch(cdc, ref text, ref textID);
            }
            else if (comp.ComponentType.ToUpperInvariant() == "MULTISTATELAMP")
            {
                SetLocalVariblesForMultiLamp(cdc, ref text, ref textID);
            }
            else if (comp.ComponentType.ToUpperInvariant() == "MESSAGESWITCHINGDISPLAY")
            {
                SetLocalVariblesForMessageSwitchingDisplay(cdc, ref text, ref textID);
            }
            else if (comp.ComponentType.ToUpperInvariant() == "BARCHART")
            {
                // Bar and line charts take their label from the X scale page settings; the helpers
                // apply the show-label check and choose the text source.
                SetLocalVariblesForChart(cdc, ref text, ref textID);
            }
            else if (comp.ComponentType.ToUpperInvariant() == "LINECHART")
            {
                SetLocalVariblesForLineChart(cdc, ref text, ref textID);
            }
            else if ((comp.ComponentType.ToUpperInvariant() == "NUMERICALINPUT") || (comp.ComponentType.ToUpperInvariant() == "NUMERICALDISPLAY"))
            {
                // Numeric parts use the unit text only when WithUnit is checked; unchecked gives
                // an empty text and ID rather than a literal label.
                textID = (cdc.WithUnit == eCheckState.E_CHECKED) ? (cdc.UnitTextID).ToString() : string.Empty;
                text = (cdc.WithUnit == eCheckState.E_CHECKED) ? WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textID) - 1) : string.Empty;
            }
            else if (comp.ComponentType.ToUpperInvariant() == "MESSAGEDISPLAY")
            {
                MessageDisplayCDC messageCDC = (MessageDisplayCDC)cdc;
                // Without the text browser a message display shows its literal TextMessage.
                textID = (cdc.UseTextBrowser == eCheckState.E_CHECKED) ? (messageCDC.TextID).ToString() : string.Empty;
                text = (cdc.UseTextBrowser == eCheckState.E_CHECKED) ? WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textID) - 1) : messageCDC.TextMessage;
            }
            else if (cdc.Image == eImage.E_ON_IMAGE)
            {
                // The fallback picks ON or OFF label data from the part's Image setting; any value
                // other than E_ON_IMAGE uses the OFF fields.
                textID = cdc.UseTextBrowser == eCheckState.E_CHECKED ? (cdc.ONTextID).ToString() : string.Empty;
                text = (cdc.UseTextBrowser == eCheckState.E_CHECKED) ? WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textID) - 1) : cdc.ONLabel;
            }
            else
            {
                textID = cdc.UseTextBrowser == eCheckState.E_CHECKED ? (cdc.OFFTextID).ToString() : string.Empty;
                text = (cdc.UseTextBrowser == eCheckState.E_CHECKED) ? WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textID) - 1) : (cdc.OFFLabel);
            }
        }

        /// <summary>
        /// This method sets the local variable values for bar chart
        /// </summary>
        /// <param name="cdc"></param>
        /// <param name="text"></param>
        /// <param name="textId"></param>
        public void SetLocalVariblesForChart(PartLabelCDC cdc, ref string text, ref string textId)
        {
            BarChartCDC barCDC = (BarChartCDC)cdc;
            // When the X scale label is hidden, both outputs are cleared to empty.
            if (barCDC.AxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                // The bar chart uses the part-level UseTextBrowser flag to choose between a
                // message-browser lookup and the literal X scale text.
                if (barCDC.UseTextBrowser == eCheckState.E_CHECKED)
                {
                    textId = barCDC.AxisData.XScalePageStr.TextID.ToString();
                    text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textId) - 1);
                }
                else
                {
                    textId = string.Empty;
                    text = barCDC.AxisData.XScalePageStr.Text;
                }
            }
            else
            {
                textId = string.Empty;
                text = string.Empty;
            }
        }

        /// <summary>
        /// This method sets the local variable values for LineChart
        /// </summary>
        /// <param name="cdc"></param>
        /// <param name="text"></param>
        /// <param name="textId"></param>
        public void SetLocalVariblesForLineChart(PartLabelCDC cdc, ref string text, ref string textId)
        {
            LineChartCDC lineCDC = (LineChartCDC)cdc;
            // Line charts keep the X scale page under XAxisData, unlike bar charts; a hidden label
            // clears both outputs.
            if (lineCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck == eCheckState.E_CHECKED)
            {
                // The text source is chosen by UseTextManagerForLineChart on the scale page
                // itself, not by the part's UseTextBrowser flag.
                if (lineCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED)
                {
                    textId = lineCDC.AxisData.XAxisData.XScalePageStr.TextID.ToString();
                    text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textId) - 1);
                }
                else
                {
                    textId = string.Empty;
                    text = lineCDC.AxisData.XAxisData.XScalePageStr.Text;
                }
            }
            else
            {
                textId = string.Empty;
                text = string.Empty;
            }
        }

        /// <summary>
        /// This method sets the local variable values for SelectSwitch
        /// </summary>
        /// <param name="cdc"></param>
        /// <param name="text"></param>
        /// <param name="textId"></param>
        public void SetLocalVariblesForSelectSwitch(PartLabelCDC cdc, ref string text, ref string textId)
        {
            SelectorSwitchCDC selectCDC = (SelectorSwitchCDC)cdc;

            // With no notches the method returns without writing, so text and textId keep the
            // caller's values.
            if (selectCDC.NotchList == null || selectCDC.NotchList.Count == 0)
            {
                return;
            }

            // Only the first notch supplies the label, in line with the first-notch device
            // reported by GetDeviceName.
            textId = cdc.UseTextBrowser == eCheckState.E_CHECKED ? selectCDC.NotchList[0].TextID.ToString() : string.Empty;
            text = (cdc.UseTextBrowser == eCheckState.E_CHECKED) ? WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textId) - 1) : selectCDC.NotchList[0].Text;
        }

        /// <summary>
        /// This method sets the local variable values for MultiStateLamp
        /// </summary>
        /// <param name="cdc"></param>
        /// <param name="text"></param>
        /// <param name="textId"></param>
        public void SetLocalVariblesForMultiLamp(PartLabelCDC cdc, ref string text, ref string textId)
        {
            // ChangeState is the starting value; the adjustment below turns it into an index
            // within StateDataArray.
            int iVal = cdc.ChangeState;
            MultiStateLampCDC multiCDC = (MultiStateLampCDC)cdc;

            // A null or empty state array leaves text and textId unchanged.
            if ((multiCDC.StateDataArray == null) || (multiCDC.StateDataArray.Count == 0))
                return;

            // The index is normally ChangeState plus one, so entry 0 is skipped; when that would
            // reach past the end, the last entry is used. With 4 entries, ChangeState 1 selects
            // index 2, while ChangeState 3 selects index 3.
            if (multiCDC.StateDataArray.Count < iVal + 2)
                iVal = multiCDC.StateDataArray.Count - 1;
            else
                ++iVal;
            MultiStateLampCDC.STATEDATA_STRUCT MultiStructure = multiCDC.StateDataArray[iVal];

            textId = cdc.UseTextBrowser == eCheckState.E_CHECKED ? (MultiStructure.TextID).ToString() : string.Empty;
            text = (cdc.UseTextBrowser == eCheckState.E_CHECKED) ? WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textId) - 1) : MultiStructure.TextString;
        }


        /// <summary>
        /// This method sets the local variable values for MessageSwitchingDisplay
        /// </summary>
        /// <param name="cdc"></param>
        /// <param name="text"></param>
        /// <param name="textId"></param>
        public void SetLocalVariblesForMessageSwitchingDisplay(PartLabelCDC cdc, ref string text, ref string textId)
        {
            // Unlike the multi-state lamp, ChangeState is used as the index without an offset.
            int iVal = cdc.ChangeState;
            MessageSwitchingDisplayCDC messageCDC = (MessageSwitchingDisplayCDC)cdc;

            // A null or empty message list leaves text and textId unchanged.
            if ((messageCDC.messagelist == null) || messageCDC.messagelist.Count == 0)
                return;

            // An index past the end is clamped to the last message: with 3 messages, ChangeState 5
            // selects index 2, while ChangeState 1 stays at index 1.
            if (messageCDC.messagelist.Count < iVal + 1)
                iVal = messageCDC.messagelist.Count - 1;
            MessageSwitchingDisplayCDC.MESSAGELISTSTRUCT MultiStructure = messageCDC.messagelist[iVal];

            // A text ID of 0 counts as none, so with the text browser on it yields an empty ID and
            // empty text instead of a lookup; without the browser the literal message is used.
            textId = (cdc.UseTextBrowser == eCheckState.E_CHECKED && MultiStructure.textID != 0) ? (MultiStructure.textID).ToString() : string.Empty;
            text = (cdc.UseTextBrowser == eCheckState.E_CHECKED) ? (string.IsNullOrEmpty(textId) ? string.Empty : WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(textId) - 1)) : MultiStructure.message;
        }
    }
}

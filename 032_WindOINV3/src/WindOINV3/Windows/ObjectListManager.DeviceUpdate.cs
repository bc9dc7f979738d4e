/*
 * Maps a component type string, and for some types its settings, to a default device-type string;
 * writes a bulk-edited device value back into the matching field of a component's part data;
 * decides whether that value is edited as a number and within which bounds; and fills cells and
 * tooltips of the object-list grid. Multi buttons and multi commands are handled by reading only
 * the first entry of LstCommandType and calling the general dispatch method again with that
 * entry's part data and a single-command type name. Each of the three dispatch methods
 * (GetTCEDeviceType, UpdateComponentForDevice, IsNumericUpDownForDevice) therefore has a Multi
 * helper that calls back into it. Grid writes go through SetValueToCellByColumnName, which passes
 * the text, device and text-id columns on to SetToolTipToCellByColumnName, and
 * RefreshTextIdAndText reuses it to rebuild the text column. All grid access goes through
 * mainForm.wnvObjectList1.dataGridViewX and does nothing for a column the grid does not contain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using WindOINV3.Data.DataObjects;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.ProjectDB;
using WindOINV3.Global;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV4.MonitorManager;
using WindOINV4.TagManager;

namespace WindOINV3.Windows
{
    /// <summary>
    /// TCE List Manager
    /// </summary>
    public partial class ObjectListManager
    {
        #region -- メソッド --

        /// <summary>
        /// 指定されたデバイスタイプのデフォルトのMonitorTCE文字列を取得します。
        /// </summary>
        /// <param name="partDataCDC">ComponentのPartDataCDC   </param>
        /// <param name="compType">一致するデバイスタイプを取得するコンポーネント種類</param>
        /// <returns>デフォルトのデバイスタイプ</returns>
        private string GetTCEDeviceType(PartDataCDC partDataCDC, string compType)
        {
            // Every case assigns its own value except CALENDAR with a calendar type other than the
            // four tested ones, which leaves this string.Empty, so callers can receive an empty
            // string as well as null.
            string returnValue = string.Empty;

            // The comparison is case-insensitive because of ToUpperInvariant, so "BitButton"
            // matches "BITBUTTON"; a null compType throws NullReferenceException here.
            // UpdateComponentForDevice and IsNumericUpDownForDevice do not upper-case their input,
            // so they need upper-case names.
            switch (compType.ToUpperInvariant())
            {
                // Bit buttons, bit commands and selector switches have the default "BIT_RW"
                // whatever their part data holds.
                case "BITBUTTON":
                case "BITCOMMAND":
                case "SELECTORSWITCH":
                    returnValue = "BIT_RW";
                    break;

                case "CALENDAR":
                    // The part data must be a CalendarCDC or the cast throws InvalidCastException.
                    // Date and time calendars get "BIT_RW", and both clock kinds get "WORD_R_RW".
                    if (((CalendarCDC)partDataCDC).CalendarType == CalendarType.Calendar_Date ||
                        ((CalendarCDC)partDataCDC).CalendarType == CalendarType.Calendar_Time)
                    {
                        returnValue = "BIT_RW";
                    }
                    else if (((CalendarCDC)partDataCDC).CalendarType == CalendarType.Clock ||
                        ((CalendarCDC)partDataCDC).CalendarType == CalendarType.Analog_Clock)
                    {
                        returnValue = "WORD_R_RW";
                    }
                    break;

                // Pilot lamps and QR code displays share "BIT_R_RW".
                case "PILOTLAMP":
                case "QRCODEDISPLAY":
                    returnValue = "BIT_R_RW";
                    break;

                // Writable word components share "WORD_RW".
                case "WORDBUTTON":
                case "NUMERICALINPUT":
                case "CHARACTERINPUT":
                case "POTENTIOMETER":
                case "WORDCOMMAND":
                    returnValue = "WORD_RW";
                    break;

                // Display-style word components and go-to-screen items share "WORD_R_RW".
                case "LINECHART":
                case "MULTISTATELAMP":
                case "PICTUREDISPLAY":
                case "MESSAGEDISPLAY":
                case "BARCHART":
                case "PIECHART":
                case "GOTOSCREENBUTTON":
                case "NUMERICALDISPLAY":
                case "GOTOSCREENCOMMAND":
                case "MESSAGESWITCHINGDISPLAY":
                case "METER":
                case "TIMER":
                    returnValue = "WORD_R_RW";
                    break;

                // These types have no default device type and return null, the same result as the
                // default branch.
                case "PRINTCOMMAND":
                case "VIDEODISPLAY":
                case "ALARMLOGDISPLAY":
                    returnValue = null;
                    break;

                case "MULTIBUTTON":
                case "MULTICOMMAND":
                    // The result depends on the first command of the multi component, not on the
                    // multi component itself.
                    returnValue = GetTCEDeviceTypeForMultiFunction(partDataCDC);
                    break;

                default:
                    returnValue = null;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// 複数の動作ポリシーボタンのデフォルトのデバイスタイプを取得します。
        /// </summary>
        /// <param name="partDataCDC">PartDataCDC</param>
        /// <returns>デフォルトのデバイスタイプ</returns>
        private string GetTCEDeviceTypeForMultiFunction(PartDataCDC partDataCDC)
        {
            // Stays string.Empty only when the command list is empty; any command that is present
            // yields either a device-type string or null.
            string returnValue = string.Empty;

            // The part data must be a MultiFunctionButtonCDC or the cast throws
            // InvalidCastException.
            MultiFunctionButtonCDC srcMultiCDC = (MultiFunctionButtonCDC)partDataCDC;

            if (srcMultiCDC.LstCommandType.Count > 0)
            {
                // Only the first command decides the device type; any later commands in the list
                // are ignored here.
                PartDataCDC srcCDC = srcMultiCDC.LstCommandType[0];

                switch (srcCDC.EntityType)
                {
                    case eEntityType.Bit_Command_Type1:
                    case eEntityType.Bit_Command_Type2:

                        // The inner call ignores the part data for these names. Bit commands
                        // therefore give "BIT_RW", word commands "WORD_RW" and go-to-screen
                        // commands "WORD_R_RW".
                        returnValue = this.GetTCEDeviceType(srcCDC, "BITCOMMAND");
                        break;

                    case eEntityType.Word_Command_Type1:
                    case eEntityType.Word_Command_Type2:

                        returnValue = this.GetTCEDeviceType(srcCDC, "WORDCOMMAND");
                        break;

                    case eEntityType.GotoScreen_Command_Type1:
                    case eEntityType.GotoScreen_Command_Type2:

                        returnValue = this.GetTCEDeviceType(srcCDC, "GOTOSCREENCOMMAND");
                        break;

                    case eEntityType.Print_Command_Type:
                    case eEntityType.Print_Command_Type2:
                    case eEntityType.VideoDisplay_Command_Type:
                    case eEntityType.VideoDisplay_Command_Type2:
                    case eEntityType.AlarmLog_Command_Type:
                    case eEntityType.AlarmLog_Command_Type2:
                    case eEntityType.CF_Transfer_Command_Type:
                    case eEntityType.CF_Transfer_Command_Type2:
                    case eEntityType.CF_Export_Command_Type:
                    case eEntityType.LogClearCommand_Type:
                        // Print, video, alarm log, CF transfer, CF export and log clear commands
                        // have no device type. Script commands are not listed and also reach null
                        // through the default branch.
                        returnValue = null;
                        break;

                    default:
                        returnValue = null;
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 対象の列にターゲット値を設定します。
        /// </summary>
        /// <param name="colName">列の名前</param>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="targetValue">ターゲット値</param>
        private void SetValueToCellByColumnName(string colName, int rowIndex, string targetValue)
        {
            // 列が含まれている場合
            if (mainForm.wnvObjectList1.dataGridViewX.Columns.Contains(colName))
            {
                // 対象セルにデータを設定する
                mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[colName].Value = targetValue;

                // ツールチップ設定
                if (ObjectListDisplayItem.ITEM_TEXT.ToString().Equals(colName))
                {
                    // The text-id value is a 1-based message number, so 1 is subtracted to get the
                    // 0-based index. For example "5" reads entry 4 of the display text group. An
                    // empty or null value gives an empty tooltip with no lookup. A value that is
                    // not a decimal Int16 makes Convert.ToInt16 throw.
                    string toolTipText = string.IsNullOrEmpty(targetValue) ? string.Empty : WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(targetValue) - 1);

                    // The cell value was written above, so the empty-cell check in
                    // SetToolTipToCellByColumnName sees the new text.
                    this.SetToolTipToCellByColumnName(colName, rowIndex, toolTipText);
                }

                // ツールチップ設定
                else if (ObjectListDisplayItem.ITEM_DEVICE.ToString().Equals(colName))
                {
                    // The raw value stored above is replaced with its display form. The tooltip
                    // below still looks up the comment with the raw value.
                    mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[colName].Value = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(targetValue, true);

                    // Monitorモードがシミュレーションモードの場合、、コメントを表示する
                    if (WNVMonitorManager.Instance.MonitorMode == MonitorMode.SIMULATION_MODE)
                    {
                        // Outside simulation mode the device tooltip is left as it was, not
                        // cleared.
                        this.SetToolTipToCellByColumnName(colName, rowIndex, WNVManager.Default.NV3SymbolTable.GetComment(targetValue));
                    }
                }

                // ツールチップ設定
                else if (ObjectListDisplayItem.ITEM_TEXTID.ToString().Equals(colName))
                {
                    // The text-id value itself stays in the text-id column, but it becomes the
                    // tooltip of the text column.
                    this.SetToolTipToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), rowIndex, targetValue);
                }
            }
        }

        /// <summary>
        /// 対象の列にターゲット値を設定します。
        /// </summary>
        /// <param name="colName">列の名前</param>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="targetValue">ターゲット値</param>
        private void SetToolTipToCellByColumnName(string colName, int rowIndex, string targetValue)
        {
            // 列が含まれている場合
            if (mainForm.wnvObjectList1.dataGridViewX.Columns.Contains(colName))
            {
                // 対象セルにデータを設定する
                if (ObjectListDisplayItem.ITEM_TEXT.ToString().Equals(colName) && string.IsNullOrEmpty(mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[colName].Value.ToString())) //デバイス未設定で、表示文字列にNG文字列が入っているケースを考慮する。
                {
                    // An empty text cell always gets an empty tooltip, whatever tooltip text was
                    // passed in. Reading Value.ToString() requires the text cell's Value to be
                    // non-null.
                    targetValue = string.Empty;
                }

                // Every other column, and a non-empty text cell, receives the passed text
                // unchanged as its tooltip.
                mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[colName].ToolTipText = targetValue;
            }
        }

        /// <summary>
        /// 一括更新リストは、選択されたコンポーネントのデバイスを更新します。
        /// </summary>
        /// <param name="partDataCDC">PartDataCDC</param>
        /// <param name="componentType">コンポーネントの種類</param>
        /// <param name="deviceAdd">軸受</param>
        /// <returns>更新が行われた場合はTrue</returns>
        private bool UpdateComponentForDevice(PartDataCDC partDataCDC, string componentType, string deviceAdd)
        {
            // Stays true unless a script ID is not found or the multi helper returns false.
            // Component types not listed in the switch change nothing and still return true. The
            // switch is case-sensitive, so names must already be upper case.
            bool returnValue = true;

            switch (componentType)
            {
                // Each case casts to one part-data type, and a mismatch between componentType and
                // the actual part data throws InvalidCastException.
                case "BITBUTTON":
                    ((BitButtonCDC)partDataCDC).SDestinationDevice = deviceAdd;
                    break;

                case "BITCOMMAND":
                    ((BitWriteCommandCDC)partDataCDC).SDestinationDevice = deviceAdd;
                    break;

                case "WORDBUTTON":
                // Word buttons and word commands are both written through WordButtonCDC.
                case "WORDCOMMAND":
                    ((WordButtonCDC)partDataCDC).SDestinationDevice = deviceAdd;
                    break;

                case "GOTOSCREENBUTTON":
                case "GOTOSCREENCOMMAND":
                    // Depending on the screen command, the value becomes a screen number or a
                    // reference device.
                    this.UpdateDeviceForGotoScreen(partDataCDC, deviceAdd);
                    break;

                case "SCRIPTCOMMAND":
                    ScriptCommandCDC cdc = (ScriptCommandCDC)partDataCDC;

                    // The value must parse as an Int16 to be looked up, or Convert.ToInt16 throws.
                    // For example "12" with key 12 present stores ScriptID 12. If the key is
                    // absent, the method returns false and ScriptID keeps its old value.
                    if (WNVManager.Default.ScriptListWNV.Keys.Contains(Convert.ToInt16(deviceAdd)))
                    {
                        cdc.ScriptID = Convert.ToUInt64(deviceAdd);
                    }
                    else
                    {
                        returnValue = false;
                    }
                    break;

                case "MULTIBUTTON":
                case "MULTICOMMAND":
                    // Passes on the helper's result, which is false only for a script command
                    // whose ID is not found.
                    returnValue = this.UpdateDeviceForMultiButton(partDataCDC, deviceAdd);
                    break;

                case "SELECTORSWITCH":
                    //位置切り替えだけなので固定でOK[0]
                    SelectorSwitchCDC.NotchStruct notchStruct = new SelectorSwitchCDC.NotchStruct(((SelectorSwitchCDC)partDataCDC).NotchList[0]);
                    notchStruct.StrDestDevice = deviceAdd;

                    ((SelectorSwitchCDC)partDataCDC).NotchList[0] = notchStruct;
                    break;

                case "POTENTIOMETER":
                    ((PotentiometerCDC)partDataCDC).DestinationDeviceString = deviceAdd;
                    break;

                case "PILOTLAMP":
                    ((PilotLampCDC)partDataCDC).SReferenceOrTriggerDevice = deviceAdd;
                    break;

                case "MULTISTATELAMP":
                    ((MultiStateLampCDC)partDataCDC).STriggerDeviceID = deviceAdd;
                    break;

                case "NUMERICALINPUT":
                    ((NumericalInputCDC)partDataCDC).StrDestinationDevice = deviceAdd;
                    break;

                case "CHARACTERINPUT":
                    ((CharacterInputCDC)partDataCDC).DestinationDevice = deviceAdd;
                    break;

                case "PICTUREDISPLAY":
                    this.UpdateDeviceForPictureDisplay(partDataCDC, deviceAdd);
                    break;

                case "MESSAGEDISPLAY":
                    MessageDisplayCDC msgCDC = (MessageDisplayCDC)partDataCDC;
                    {
                        // A message display with no channel is left unchanged, and the method
                        // still returns true.
                        if (msgCDC.ChannelInfoStruct.Count > 0)
                        {
                            // The first channel is replaced by a new one that has the new device
                            // and keeps the old iWords.
                            MessageDisplayCDC.CHANNEL_INFO_STRUCT cDataStructure = new MessageDisplayCDC.CHANNEL_INFO_STRUCT(deviceAdd, msgCDC.ChannelInfoStruct[0].iWords);
                            msgCDC.ChannelInfoStruct[0] = cDataStructure;
                        }
                    }
                    break;

                case "MESSAGESWITCHINGDISPLAY":
                    ((MessageSwitchingDisplayCDC)partDataCDC).TriggerDevice = deviceAdd;
                    break;

                case "NUMERICALDISPLAY":
                    ((NumericDisplayCDC)partDataCDC).DisplayDeviceAddr = deviceAdd;
                    break;

                case "CALENDAR":
                    CalendarCDC cal = (CalendarCDC)partDataCDC;

                    // Date and time calendars store the value as the report device. Clocks always
                    // store it as the device for UseValueInDeviceText, but analog clocks do so
                    // only when UseValueInDeviceChk is set. Any other case changes nothing and
                    // still returns true.
                    if (cal.CalendarType == CalendarType.Calendar_Date ||
                        cal.CalendarType == CalendarType.Calendar_Time)
                    {
                        cal.ReportDeviceText = deviceAdd;
                    }
                    else if (cal.CalendarType == CalendarType.Clock ||
                        (cal.CalendarType == CalendarType.Analog_Clock && cal.UseValueInDeviceChk))
                    {
                        cal.UseValueInDeviceText = deviceAdd;
                    }
                    break;

                case "BARCHART":
                    BarChartCDC barCDC = (BarChartCDC)partDataCDC;

                    // Only the first bar series gets the device, and an empty list changes
                    // nothing.
                    if (barCDC.BarGraphDataList.Count > 0)
                    {
                        barCDC.BarGraphDataList[0].ReferenceDevice = deviceAdd;
                    }
                    break;

                case "LINECHART":
                    this.UpdateDeviceForLineChart(partDataCDC, deviceAdd);
                    break;

                case "PIECHART":
                    PieChartCDC pieCDC = (PieChartCDC)partDataCDC;

                    // Only the first pie series gets the device, and an empty list changes
                    // nothing.
                    if (pieCDC.PieChartDataList.Count > 0)
                    {
                        pieCDC.PieChartDataList[0].ReferenceDevice = deviceAdd;
                    }
                    break;

                case "METER":
                    ((MeterCDC)partDataCDC).SReferenceOrTriggerDevice = deviceAdd;
                    break;

                case "TIMER":
                    TimerCDC timerCDC = (TimerCDC)partDataCDC;
                    // A timer takes the device only in FixationOrReference preset mode, the same
                    // condition IsDefaultTCE tests; in other modes the value is dropped.
                    if (timerCDC.TimerPresetValueMode == eTimerPresetValueMode.FixationOrReference)
                    {
                        timerCDC.SReferenceDevice = deviceAdd;
                    }
                    break;

                case "QRCODEDISPLAY":
                    QRCodeDisplayCDC cdcBitData = (QRCodeDisplayCDC)partDataCDC;
                    // Same condition as the QRCODEDISPLAY branch of IsDefaultTCE; otherwise
                    // RefreshDevice is left as it was.
                    if (cdcBitData.UseTextID || cdcBitData.ChannelInfoStruct.Count > 0)
                    {
                        cdcBitData.RefreshDevice = deviceAdd;
                    }
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// 一括更新リストは、選択されたコンポーネントのデバイスを「線グラフ」で更新します。
        /// </summary>
        /// <param name="partDataCDC">PartDataCDC</param>
        /// <param name="deviceAdd">軸受</param>
        private void UpdateDeviceForLineChart(PartDataCDC partDataCDC, string deviceAdd)
        {
            // The part data must be a LineChartCDC or the cast throws InvalidCastException.
            LineChartCDC lineCDC = (LineChartCDC)partDataCDC;

            // サンプリング取り込み転写位置モードの場合
            if (lineCDC.LineChartType == eLineChartType.SamplingReflectPosition)
            {
                // The pen data is read into a local, given the new reference device and written
                // back through the property setter.
                PEN_CHANNEL_DATA_STRUCT cDataStructureClass = lineCDC.AxisData.YAxisData.PenDeviceDataStruct;
                cDataStructureClass.ReferenceDevice = deviceAdd;
                lineCDC.AxisData.YAxisData.PenDeviceDataStruct = cDataStructureClass;
            }
            // 「サンプリング取り込み転写位置」モード以外の場合
            else
            {
                // In the other modes the value is a log number, not a device. It is parsed as an
                // Int16, so non-numeric text throws. The line colour, size, type, data number,
                // trigger type and display device are copied from the first pen of the first Y
                // scale. Every other field keeps the value set by the constructor. That first Y
                // scale and its first pen must exist.
                PEN_CHANNEL_DATA_STRUCT cDataStructureClass = new PEN_CHANNEL_DATA_STRUCT(true);

                {
                    cDataStructureClass.LogNo = Convert.ToInt16(deviceAdd);
                    cDataStructureClass.LineColor = lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].LineColor;
                    cDataStructureClass.LineSize = lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].LineSize;
                    cDataStructureClass.LineType = lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].LineType;
                    cDataStructureClass.DataNo = lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].DataNo;
                    cDataStructureClass.TriggerType = lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].TriggerType;
                    cDataStructureClass.DisplayDevice = lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].DisplayDevice;

                    // Removing and inserting at index 0 replaces only the first pen and keeps the
                    // order of the other pens.
                    lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.RemoveAt(0);
                    lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.Insert(0, cDataStructureClass);
                }
            }
        }

        /// <summary>
        /// 一括更新リストは、選択されたコンポーネントのデバイスを「絵画表示」で更新します。
        /// </summary>
        /// <param name="partDataCDC">PartDataCDC</param>
        /// <param name="deviceAdd">軸受</param>
        private void UpdateDeviceForPictureDisplay(PartDataCDC partDataCDC, string deviceAdd)
        {
            PictureDisplayCDC pictureDisplayCDC = (PictureDisplayCDC)partDataCDC;
            // With bit or word switching the value is the trigger device. With timer switching it
            // is the Interval, parsed as an Int16, which IsNumericUpDownForDeviceForPictureDisplay
            // bounds to 2..600. With any other switching method nothing changes.
            if (pictureDisplayCDC.SwitchingMethod == eSwitchingMethod.E_BIT || pictureDisplayCDC.SwitchingMethod == eSwitchingMethod.Word)
            {
                pictureDisplayCDC.TriggerDevice = deviceAdd;
            }
            else if (pictureDisplayCDC.SwitchingMethod == eSwitchingMethod.Timer)
            {
                pictureDisplayCDC.Interval = Convert.ToInt16(deviceAdd);
            }
        }

        /// <summary>
        /// ターゲットジャンプ「ボタン」または「TCE」による一括更新リストは、選択されたコンポーネントの軸受を更新します。
        /// </summary>
        /// <param name="partDataCDC">PartDataCDC</param>
        /// <param name="deviceAdd">軸受</param>
        private void UpdateDeviceForGotoScreen(PartDataCDC partDataCDC, string deviceAdd)
        {
            // The part data must be a GotoScreenButtonCDC or the cast throws InvalidCastException.
            GotoScreenButtonCDC gotoScreenCDC = (GotoScreenButtonCDC)partDataCDC;

            switch (gotoScreenCDC.ScreenCommand)
            {
                // 基本画面切り替え命令の場合
                case eScreenCommand.E_SWITCH_BASE_SCREEN:
                    // For a base-screen switch the value is always a screen number and must parse
                    // as an Int16.
                    gotoScreenCDC.ScreenNo = Convert.ToInt16(deviceAdd);
                    break;

                // 「画面呼び出し」
                case eScreenCommand.CallScreenStack:
                // 「選択されたスタック画面を表示」
                case eScreenCommand.DisplaySelectedStackScreen:

                    // 参照設定を使用する場合、デバイスを更新する
                    if (partDataCDC.CurrentMode == eCurrentMode.Reference)
                    {
                        // Only one of ScreenNo and SUseRefDevice carries the target after this
                        // step. With the reference-device check on, ScreenNo is reset to 0 and the
                        // value is kept as device text. Otherwise the device text is cleared and
                        // the value is parsed as a screen number, so "3" gives ScreenNo 3 and an
                        // empty SUseRefDevice.
                        if (gotoScreenCDC.CheckUseRefDevice == eCheckState.E_CHECKED)
                        {
                            gotoScreenCDC.ScreenNo = 0;
                            gotoScreenCDC.SUseRefDevice = deviceAdd;
                        }
                        else
                        {
                            gotoScreenCDC.SUseRefDevice = string.Empty;
                            gotoScreenCDC.ScreenNo = Convert.ToInt16(deviceAdd);
                        }
                    }
                    else
                    {
                        // Outside reference mode the value is always treated as a screen number,
                        // whatever the check state is.
                        gotoScreenCDC.SUseRefDevice = string.Empty;
                        gotoScreenCDC.ScreenNo = Convert.ToInt16(deviceAdd);
                    }
                    break;

                // Other screen commands are left unchanged, and the caller still reports true.
                default:
                    break;
            }
        }

        /// <summary>
        /// Multiボタンで一括更新リストは、選択されたコンポーネントのデバイスを更新します。
        /// </summary>
        /// <param name="partDataCDC">PartDataCDC</param>
        /// <param name="deviceAdd">軸受</param>
        /// <returns>更新が行われた場合はTrue</returns>
        private bool UpdateDeviceForMultiButton(PartDataCDC partDataCDC, string deviceAdd)
        {
            // Returns true for an empty command list and for command types that change nothing.
            // This differs from GetTCEDeviceTypeForMultiFunction, which returns null for those
            // cases.
            bool returnValue = true;
            MultiFunctionButtonCDC srcMultiCDC = (MultiFunctionButtonCDC)partDataCDC;

            if (srcMultiCDC.LstCommandType.Count > 0)
            {
                PartDataCDC srcCDC = srcMultiCDC.LstCommandType[0];
                switch (srcCDC.EntityType)
                {
                    case eEntityType.Bit_Command_Type1:
                    case eEntityType.Bit_Command_Type2:
                        // The first command's own part data is passed, so the casts in
                        // UpdateComponentForDevice apply to it: BitWriteCommandCDC for bit
                        // commands, WordButtonCDC for word commands, GotoScreenButtonCDC for
                        // go-to-screen commands and ScriptCommandCDC for script commands.
                        returnValue = this.UpdateComponentForDevice(srcCDC, "BITCOMMAND", deviceAdd);
                        break;

                    case eEntityType.Word_Command_Type1:
                    case eEntityType.Word_Command_Type2:
                        returnValue = this.UpdateComponentForDevice(srcCDC, "WORDCOMMAND", deviceAdd);
                        break;

                    case eEntityType.GotoScreen_Command_Type1:
                    case eEntityType.GotoScreen_Command_Type2:
                        returnValue = this.UpdateComponentForDevice(srcCDC, "GOTOSCREENCOMMAND", deviceAdd);
                        break;

                    case eEntityType.Script_Command_Type1:
                    case eEntityType.Script_Command_Type2:
                        // Only this path can make the method return false, when the script ID is
                        // not in ScriptListWNV.
                        returnValue = this.UpdateComponentForDevice(srcCDC, "SCRIPTCOMMAND", deviceAdd);
                        break;

                    case eEntityType.Print_Command_Type:
                    case eEntityType.Print_Command_Type2:
                    case eEntityType.VideoDisplay_Command_Type:
                    case eEntityType.VideoDisplay_Command_Type2:
                    case eEntityType.AlarmLog_Command_Type:
                    case eEntityType.AlarmLog_Command_Type2:
                    case eEntityType.CF_Transfer_Command_Type:
                    case eEntityType.CF_Transfer_Command_Type2:
                    case eEntityType.CF_Export_Command_Type:
                    case eEntityType.LogClearCommand_Type:
                        // These commands have no device, so nothing is written and the result
                        // stays true.
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// タイプがデフォルト形状かどうかをチェックします。
        /// </summary>
        /// <param name="comp">Component</param>
        /// <returns>True：デフォルトのデバイスタイプを取得します</returns>
        private bool IsDefaultTCE(IComponent comp)
        {
            // Component types not listed in the switch return false. These include CALENDAR,
            // PILOTLAMP, LINECHART, BARCHART, PIECHART, MESSAGEDISPLAY and the go-to-screen and
            // multi types.
            bool returnValue = false;

            // Upper-casing makes the type match case-insensitive. The conditional cases need comp
            // to be a PartObjectComponent whose part data has the matching type, or the casts
            // throw.
            switch (comp.ComponentType.ToUpperInvariant())
            {
                case "PICTUREDISPLAY":
                    // Picture displays qualify unless they switch by timer, since timer switching
                    // stores an interval instead of a device.
                    returnValue = (((PictureDisplayCDC)((PartObjectComponent)comp).partDataCDC).SwitchingMethod != eSwitchingMethod.Timer);
                    break;

                case "NUMERICALINPUT":
                    // Numerical inputs qualify only in TenKey keypad display mode.
                    returnValue = (((NumericalInputCDC)((PartObjectComponent)comp).partDataCDC).KPDDisplayMode == eKPDDisplayMode.TenKey);
                    break;

                case "CHARACTERINPUT":
                    // Character inputs qualify only with keyboard input.
                    returnValue = (((CharacterInputCDC)((PartObjectComponent)comp).partDataCDC).CharacterInputMethod == CharacterInputMethodType.KeyboardInput);
                    break;

                case "TIMER":
                    // Same mode test that UpdateComponentForDevice uses before it writes the
                    // timer's reference device.
                    returnValue = (((TimerCDC)((PartObjectComponent)comp).partDataCDC).TimerPresetValueMode == eTimerPresetValueMode.FixationOrReference);
                    break;

                case "BITBUTTON":
                case "BITCOMMAND":
                case "SELECTORSWITCH":
                case "MULTISTATELAMP":
                case "METER":
                case "WORDBUTTON":
                case "WORDCOMMAND":
                case "POTENTIOMETER":
                case "MESSAGESWITCHINGDISPLAY":
                case "NUMERICALDISPLAY":
                    // These types qualify whatever their part data holds.
                    returnValue = true;
                    break;

                case "QRCODEDISPLAY":
                    QRCodeDisplayCDC cdcBitData = (QRCodeDisplayCDC)((PartObjectComponent)comp).partDataCDC;
                    // Same condition that UpdateComponentForDevice uses before it writes
                    // RefreshDevice.
                    returnValue = (cdcBitData.UseTextID || cdcBitData.ChannelInfoStruct.Count > 0);
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Numeric UpDownを使うかどうかをチェックします。
        /// </summary>
        /// <param name="cdc">PartDataCDC</param>
        /// <param name="compType">コンポーネントの種類</param>
        /// <param name="minValue">WindowsオブジェクトのMin</param>
        /// <param name="maxValue">WindowsオブジェクトのMax</param>
        /// <returns>True：Numeric UpDownを使用する</returns>
        private bool IsNumericUpDownForDevice(PartDataCDC cdc, string compType, ref int minValue, ref int maxValue)
        {
            // minValue and maxValue are written only on paths that return true. When the result is
            // false they keep the values the caller passed in.
            bool returnValue = false;

            // The match is case-sensitive, so compType must already be upper case.
            switch (compType)
            {
                case "BITBUTTON":
                case "KEYBUTTON":
                case "PILOTLAMP":
                case "BITCOMMAND":
                case "WORDBUTTON":
                case "WORDCOMMAND":
                case "PRINTBUTTON":
                case "PRINTCOMMAND":
                case "VIDEODISPLAY":
                case "SELECTORSWITCH":
                case "MULTISTATELAMP":
                case "NUMERICALINPUT":
                case "CHARACTERINPUT":
                case "MESSAGEDISPLAY":
                case "DATALOGDISPLAY":
                case "POTENTIOMETER":
                case "QRCODEDISPLAY":
                case "TIMER":
                case "METER":
                case "MESSAGESWITCHINGDISPLAY":
                case "ALARMLISTDISPLAY":
                case "NUMERICALDISPLAY":
                case "ALARMLOGDISPLAY":
                case "CALENDAR":
                case "BARCHART":
                case "PIECHART":
                    // These types are listed only to return false, the same result as the default
                    // branch.
                    returnValue = false;
                    break;

                case "GOTOSCREENBUTTON":
                case "GOTOSCREENCOMMAND":
                    returnValue = this.IsNumericUpDownForDeviceForGoto(cdc, ref minValue, ref maxValue);
                    break;

                case "MULTIBUTTON":
                case "MULTICOMMAND":
                    returnValue = this.IsNumericUpDownForDeviceForMulti(cdc, ref minValue, ref maxValue);
                    break;

                case "SCRIPTCOMMAND":
                    // Script IDs are bounded to 1..32000. UpdateComponentForDevice separately
                    // rejects any ID that is not in ScriptListWNV.
                    minValue = 1;
                    maxValue = 32000;
                    returnValue = true;
                    break;

                case "PICTUREDISPLAY":
                    returnValue = this.IsNumericUpDownForDeviceForPictureDisplay(cdc, ref minValue, ref maxValue);
                    break;

                case "LINECHART":
                    returnValue = this.IsNumericUpDownForDeviceForLineChart(cdc, ref minValue, ref maxValue);
                    break;

                default:
                    returnValue = false;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// 絵画表示に設定されている参照デバイスを編集しようとした場合に、それに適したダイアログを使用するかどうかを確認します。
        /// </summary>
        /// <param name="cdc">PartDataCDC</param>
        /// <param name="minValue">WindowsオブジェクトのMin</param>
        /// <param name="maxValue">WindowsオブジェクトのMax</param>
        /// <returns> True：Numeric UpDownを使用する</returns>
        private bool IsNumericUpDownForDeviceForPictureDisplay(PartDataCDC cdc, ref int minValue, ref int maxValue)
        {
            bool returnValue = false;

            PictureDisplayCDC picCDC = (PictureDisplayCDC)cdc;
            // Only timer switching is edited as a number, bounded 2..600, matching the Interval
            // that UpdateDeviceForPictureDisplay parses. Bit and word switching return false.
            if (picCDC.SwitchingMethod == eSwitchingMethod.Timer)
            {
                minValue = 2;
                maxValue = 600;
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// 線グラフに設定された参照デバイスを編集しようとした場合に、それに適したダイアログを使用するかどうかを確認します。
        /// </summary>
        /// <param name="cdc">PartDataCDC</param>
        /// <param name="minValue">WindowsオブジェクトのMin</param>
        /// <param name="maxValue">WindowsオブジェクトのMax</param>
        /// <returns>True：Numeric UpDownを使用する</returns>
        private bool IsNumericUpDownForDeviceForLineChart(PartDataCDC cdc, ref int minValue, ref int maxValue)
        {
            bool returnValue = false;

            LineChartCDC lineCDC = (LineChartCDC)cdc;

            // モードが「サンプリング取り込み転写位置」以外の場合
            if (lineCDC.LineChartType != eLineChartType.SamplingReflectPosition)
            {
                if (lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct != null)
                {
                    if (lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct.Count > 0)
                    {
                        // A first pen with LogNo 0 returns false. Any other LogNo gives the bounds
                        // 1..20, which feed the log number that UpdateDeviceForLineChart parses.
                        if (lineCDC.AxisData.YAxisData.LstYScaleData[0].LstPenChannelDataStruct[0].LogNo == 0)
                        {
                            returnValue = false;
                        }
                        else
                        {
                            minValue = 1;
                            maxValue = 20;
                            returnValue = true;
                        }
                    }
                    else
                    {
                        returnValue = false;
                    }
                }
                else
                {
                    returnValue = false;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// ターゲットジャンプボタンで編集された参照デバイスを編集しようとしているコンポーネントを確認し、それに対する適切なダイアログが使用されているかどうか確認を行います。
        /// </summary>
        /// <param name="cdc">値PartDataCDC</param>
        /// <param name="minValue">WindowsオブジェクトのMin</param>
        /// <param name="maxValue">WindowsオブジェクトのMax</param>
        /// <returns>True：Numeric UpDownを使用する</returns>
        private bool IsNumericUpDownForDeviceForGoto(PartDataCDC cdc, ref int minValue, ref int maxValue)
        {
            bool returnValue = false;

            // The part data must be a GotoScreenButtonCDC or the cast throws InvalidCastException.
            GotoScreenButtonCDC gotoCDC = (GotoScreenButtonCDC)cdc;

            // 「背景画面切替」命令の場合
            if (gotoCDC.ScreenCommand == eScreenCommand.E_SWITCH_BASE_SCREEN)
            {
                minValue = 1;
                // The upper bound is the configured maximum number of base screens, so the range
                // is 1 up to that count.
                maxValue = ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens("Base Screen");
                returnValue = true;
            }
            else if (string.IsNullOrEmpty(gotoCDC.SUseRefDevice))
            {
                // 「呼び出し画面のスタック」または「この画面を呼び出し画面スタックの最後に追加して表示」命令の場合
                if (gotoCDC.ScreenCommand == eScreenCommand.CallScreenStack || gotoCDC.ScreenCommand == eScreenCommand.DisplaySelectedStackScreen)
                {
                    minValue = 1;
                    // For call-stack commands the upper bound is the configured maximum number of
                    // popup screens.
                    maxValue = ConfigurationDataBase.Default.ScreeenData.QueryMaxScreens("Popup Screen");
                    returnValue = true;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Multiで選択されたコンポーネントの参照デバイスを編集しようとしているコンポーネント（ターゲットジャンプ、Monitorコマンド、スクリプト実行）を確認し、それに対する適切なダイアログが使用されているかどうか確認を行います。
        /// </summary>
        /// <param name="cdc">値PartDataCDC</param>
        /// <param name="minValue">WindowsオブジェクトのMin</param>
        /// <param name="maxValue">WindowsオブジェクトのMax</param>
        /// <returns>True：Numeric UpDownを使用する</returns>
        private bool IsNumericUpDownForDeviceForMulti(PartDataCDC cdc, ref int minValue, ref int maxValue)
        {
            bool returnValue = false;
            MultiFunctionButtonCDC srcMultiCDC = (MultiFunctionButtonCDC)cdc;

            // An empty command list returns false. Otherwise only the first command is checked, by
            // calling IsNumericUpDownForDevice again with a single-command name. Bit and word
            // commands give false, go-to-screen commands use the go-to-screen bounds, and script
            // commands use 1..32000.
            if (srcMultiCDC.LstCommandType.Count > 0)
            {
                PartDataCDC srcCDC = srcMultiCDC.LstCommandType[0];
                switch (srcCDC.EntityType)
                {
                    case eEntityType.Print_Command_Type:
                    case eEntityType.Print_Command_Type2:
                    case eEntityType.VideoDisplay_Command_Type:
                    case eEntityType.VideoDisplay_Command_Type2:
                    case eEntityType.AlarmLog_Command_Type:
                    case eEntityType.AlarmLog_Command_Type2:
                    case eEntityType.CF_Transfer_Command_Type:
                    case eEntityType.CF_Transfer_Command_Type2:
                    case eEntityType.CF_Export_Command_Type:
                    case eEntityType.LogClearCommand_Type:
                        // These commands have no editable device, so the result stays false and
                        // the bounds are not touched.
                        break;

                    case eEntityType.Bit_Command_Type1:
                    case eEntityType.Bit_Command_Type2:
                        returnValue = this.IsNumericUpDownForDevice(srcCDC, "BITCOMMAND", ref minValue, ref maxValue);
                        break;

                    case eEntityType.Word_Command_Type1:
                    case eEntityType.Word_Command_Type2:
                        returnValue = this.IsNumericUpDownForDevice(srcCDC, "WORDCOMMAND", ref minValue, ref maxValue);
                        break;

                    case eEntityType.GotoScreen_Command_Type1:
                    case eEntityType.GotoScreen_Command_Type2:
                        returnValue = this.IsNumericUpDownForDevice(srcCDC, "GOTOSCREENCOMMAND", ref minValue, ref maxValue);
                        break;

                    case eEntityType.Script_Command_Type1:
                    case eEntityType.Script_Command_Type2:
                        returnValue = this.IsNumericUpDownForDevice(srcCDC, "SCRIPTCOMMAND", ref minValue, ref maxValue);
                        break;
                }
            }

            return returnValue;
        }
        #endregion -- メソッド --

        #region -- イベントハンドラ --

        /// <summary>
        /// MessageToTextId列のテキストを表示するメッセージとコメントを更新します。
        /// </summary>
        public void RefreshTextIdAndText()
        {
            // For each row with a non-empty text ID, the text column is refilled from the
            // current message table. This is needed after the messages change, since the text
            // is derived from the message number.
            for (int i = 0; i < mainForm.wnvObjectList1.dataGridViewX.RowCount; i++)
            {
                // When the grid has no text-id column, the loop runs through every row and changes
                // nothing.
                if (mainForm.wnvObjectList1.dataGridViewX.Columns.Contains(ObjectListDisplayItem.ITEM_TEXTID.ToString()))
                {
                    object cellValue = mainForm.wnvObjectList1.dataGridViewX.Rows[i].Cells[ObjectListDisplayItem.ITEM_TEXTID.ToString()].Value;
                    // The cell value is an object, so it is checked for null before ToString; rows
                    // with an empty text ID keep their current text.
                    if (cellValue != null && !string.IsNullOrEmpty(cellValue.ToString()))
                    {
                        // The text-id value is a 1-based message number, so an ID of "7" reads
                        // entry 6 of the display text group, and an ID that is not a decimal Int16
                        // makes Convert.ToInt16 throw.
                        SetValueToCellByColumnName(ObjectListDisplayItem.ITEM_TEXT.ToString(), i, WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, Convert.ToInt16(cellValue) - 1));
                    }
                }
            }
        }

        #endregion -- イベントハンドラ --
    }
}

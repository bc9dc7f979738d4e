/*
 * Supports monitor mode for the object list grid. For each displayed row it registers the devices
 * the row's part reads, taken from its device column and from the devices of its input and visible
 * trigger conditions, with the monitor manager, and keeps the total at no more than 64 monitored
 * device structs. RefreshDeviceListForMonitor is the entry point: it empties
 * objectListMonitorDevice and objectListMonitorDeviceData, runs a registration pass (isDoFirst
 * true) and then calls RegisterMonitorCDC. A pass with isDoFirst false registers nothing; it reads
 * the monitored values to build cell tooltips and paints a row fuchsia when its input trigger
 * holds. Word trigger conditions are evaluated by compiling the condition text into mnemonic
 * commands and running them over a string stack.
 */
using System;
using ScriptManager.ScriptInterfaces;
using System.Collections.Generic;
using WindOINV3.CDC;
using WindOINV3.GlobalLibrary;
using WindOINV3.DeviceCommunication;
using WindOINV3.TriggerConditionManager;
using WindOINV4.MonitorManager;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using Enums = WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptCompiler;
using CommonClasses.DataClasses.PLCs.FunctionAreaSettings;
using WindOINV3.Data.DataObjects;
using static WindOINV3.WNVScreenEntityManager;
using Data.Core;
using System.Drawing;
using WindOINV3.Windows.Commands;
using WindOINV4.TagManager;
using System.Windows.Forms;
using WindOINV3.Drawing.Interfaces;
using WNVGlobalHelper = WindOINV3.GlobalLibrary.WNVGlobalHelper;

namespace WindOINV3.Windows
{
    /// <summary>
    /// ObjectListの下部の機能を管理するクラス
    /// </summary>
    public partial class ObjectListManager
    {
        #region Refresh Device List For Monitor Mode
        /// <summary>
        /// モニタ設定のデバイスリストを更新
        /// </summary>
        /// <param name="isDoFirst"></param>
        private void RefreshDataTypeOrTooltipForMonitor(bool isDoFirst = false)
        {
            // Set once a row reports failure. After that the registration pass stops at the next
            // displayed row, while the tooltip pass blanks and blackens every later displayed row.
            // Rows whose Displayed is false are skipped in both passes and keep their old tooltips
            // and colors.
            bool isFastInvalidMonitor = false;
            for (int i = 0; i < mainForm.wnvObjectList1.dataGridViewX.RowCount; i++)
            {
                if (mainForm.wnvObjectList1.dataGridViewX.Rows[i].Displayed)
                {
                    if (!isFastInvalidMonitor)
                    {
                        // A false result means the row would push the registered struct count past
                        // 64, or one of its trigger devices was refused.
                        if (!RefreshSelectedDataTypeOrTooltipForMonitor(isDoFirst, i))
                        {
                            isFastInvalidMonitor = true;
                        }
                    }
                    else
                    {
                        if(isDoFirst)
                        {
                            // The registration pass breaks out here, so no row after the first
                            // refused one gets any devices registered.
                            break;
                        }
                        //触发出错,清空地址和触发器提示Tips,设置行颜色为黑色
                        SetToolTipToCellByColumnName(ObjectListDisplayItem.ITEM_DEVICE.ToString(), i, string.Empty);
                        SetToolTipToCellByColumnName(ObjectListDisplayItem.EnableToolTip.ToString(), i, string.Empty);
                        SetToolTipToCellByColumnName(ObjectListDisplayItem.VisibleToolTip.ToString(), i, string.Empty);
                        SetRowColor(i, false);
                    }
                }
            }
        }

        /// <summary>
        /// 单行的数据类型和提示Tips刷新
        /// </summary>
        /// <param name="isDoFirst">是否是第一次执行</param>
        /// <param name="index">行索引</param>
        /// <returns>False,有超过64个软元件；True,没有</returns>
        private bool RefreshSelectedDataTypeOrTooltipForMonitor(bool isDoFirst, int index)
        {
            // Stays true for graphic rows that need no monitoring, so such rows can never stop the
            // loop.
            bool ret = true;
            if (IsRecordNeedMonitor(mainForm.wnvObjectList1.dataGridViewX.Rows[index].Cells[ObjectListDisplayItem.ITEM_TYPE_INVISIBLE.ToString()].Value.ToString()))
            {
                #region 刷新Address
                if (IsColumnExistNotEmpty(ObjectListDisplayItem.ITEM_DEVICE.ToString(), index))
                {
                    string address = mainForm.wnvObjectList1.dataGridViewX.Rows[index].Cells[ObjectListDisplayItem.ITEM_DEVICE.ToString()].Value.ToString();
                    // The displayed address is turned into the key used by
                    // objectListMonitorDevice, so the lookups and registrations below all use the
                    // same form.
                    string keyValue = NV3HelperFunctions.GetDeviceAddressForCDCValues(address, null);
                    if (isDoFirst)
                    {
                        // A device takes part only if it is already a key in
                        // objectListMonitorDevice or GetMonitorCDC returns true for it.
                        if (objectListMonitorDevice.ContainsKey(keyValue) || GetMonitorCDC(keyValue))
                        {
                            eDataType dataType = (eDataType)mainForm.wnvObjectList1.dataGridViewX.Rows[index].Cells[ObjectListDisplayItem.ITEM_DATATYPE_INVISIBLE.ToString()].Value;
                            // The data type is merged in before the struct list is built, so a
                            // 32-bit type on this row can widen an entry that an earlier row
                            // stored as 16-bit.
                            SetDataTypeForMonitor(dataType, keyValue);

                            // Passing null below only counts the new structs without collecting
                            // them. Worked example: 62 structs already registered and 3 of this
                            // device's structs not yet present gives 65, which is over 64, so
                            // nothing is registered and the row fails. Structs already registered
                            // are not counted, so devices shared between rows cost nothing.
                            HashSet<MonitorDeviceStruct> currentList = WNVMonitorManager.Instance.GetMonitorDeviceDataListForObjectList(keyValue, objectListMonitorDevice);
                            if (GetNotContainCount(currentList, objectListMonitorDeviceData, null) + objectListMonitorDeviceData.DeviceStructList.Count <= 64)
                            {
                                WNVMonitorManager.Instance.RegisterObjectListMonitorDeviceData(keyValue, objectListMonitorDevice, currentList, ref objectListMonitorDeviceData);
                            }
                            else
                            {
                                ret = false;
                            }
                        }
                    }
                    else
                    {
                        // The tooltip pass neither registers anything nor checks the limit; it
                        // only formats the current value of an already monitored device.
                        string toolTipForMonitor = SetTooltipForMonitor(keyValue, (eDataType)mainForm.wnvObjectList1.dataGridViewX.Rows[index].Cells[ObjectListDisplayItem.ITEM_DATATYPE_INVISIBLE.ToString()].Value, address);
                        SetToolTipToCellByColumnName(ObjectListDisplayItem.ITEM_DEVICE.ToString(), index, toolTipForMonitor);
                    }
                }
                #endregion
                #region 刷新Enable和Visible
                if (ret)//没有超过64个再继续执行代码
                {
                    // The trigger columns are handled only when the device column fit, and their
                    // result becomes the row's result.
                    ret = RefreshToolTipForMonitorForTiggerCondtion(index, isDoFirst);
                }
                #endregion
            }
            return ret;
        }

        /// <summary>
        /// 刷新触发器条件下的提示
        /// </summary>
        /// <param name="index"></param>
        /// <param name="isDoFirst"></param>
        /// <returns></returns>
        private bool RefreshToolTipForMonitorForTiggerCondtion(int index, bool isDoFirst)
        {
            // A column counts only when it exists in the grid and the row has a non-empty value in
            // it. A row with neither column is reset to black further down.
            bool isContinueEnable = IsColumnExistNotEmpty(ObjectListDisplayItem.EnableToolTip.ToString(), index);
            bool isContinueVisible = IsColumnExistNotEmpty(ObjectListDisplayItem.VisibleToolTip.ToString(), index);
            if (isContinueEnable || isContinueVisible)
            {
                // The cast assumes the component at this row index is a PartObjectComponent. The
                // input and visible checks both read the same trigger condition ID from its data.
                PartDataCDC partDataCDC = ((PartObjectComponent)GetComponentByIndex(index, false, false)).partDataCDC;
                TriggerConditionSettingCDC triggerSetting = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
                FIND_DEVICE_STRUCT findDeviceStruct = new FIND_DEVICE_STRUCT(false);
                if (isContinueEnable)
                {
                    findDeviceStruct.FoundInputTriggerConditionIdList.Add(partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
                }
                // The return value is used only in the tooltip pass, to decide whether the Enable
                // tooltip is filled or cleared.
                bool isContinueGetDataForInput = WNVScreenEntityManager.Default.GetFoundDeviceDictInInputTriggerCondition(triggerSetting, ref findDeviceStruct);
                //有添加Input Trigger
                if (isDoFirst)
                {
                    // If the input devices are refused, the visible devices are not looked at and
                    // the row fails.
                    if (!GetDataTypeForTrigger(triggerSetting.InputDataType, findDeviceStruct))
                    {
                        return false;
                    }
                }
                else//之后继续执行方法，按行刷新ToolTips和变色
                {
                    // Row color follows the input trigger. For SInt and UInt trigger types the
                    // condition text in the EnableToolTip cell is compiled and evaluated. For
                    // bit-on types the row is lit when the first device is nonzero, and an
                    // unmonitored device counts as off. For bit-off types the default true is
                    // negated, so the row is lit only when the first device is monitored and reads
                    // zero.
                    SetToolTipForTriggerConditionForMonitor(isContinueGetDataForInput, findDeviceStruct, index, ObjectListDisplayItem.EnableToolTip.ToString(), triggerSetting.InputDataType);
                    //Set Input Trigger Record enable prop background color
                    if ((triggerSetting.InputTriggerType == eTriggerType.BitON_SInt || triggerSetting.InputTriggerType == eTriggerType.BitON_UInt)
                            && CalcuateTriggerCondition(mainForm.wnvObjectList1.dataGridViewX.Rows[index].Cells[ObjectListDisplayItem.EnableToolTip.ToString()].Value.ToString(),
                           triggerSetting.InputDataType, partDataCDC)
                        || ((triggerSetting.InputTriggerType == eTriggerType.BitON_Bit || triggerSetting.InputTriggerType == eTriggerType.BitON_RT)
                            && CalculateTiggerConditionAsBitDevice(findDeviceStruct, false))
                        || ((triggerSetting.InputTriggerType == eTriggerType.BitOFF_Bit || triggerSetting.InputTriggerType == eTriggerType.BitOFF_RT)
                            && !CalculateTiggerConditionAsBitDevice(findDeviceStruct, true)))
                    {
                        SetRowColor(index, true);
                    }
                    else
                    {
                        SetRowColor(index, false);
                    }
                }
                // Reset so the visible lookup starts from an empty address list instead of reusing
                // the input devices.
                findDeviceStruct = new FIND_DEVICE_STRUCT(false);
                if (isContinueVisible)
                {
                    findDeviceStruct.FoundVisibleTriggerConditionIdList.Add(partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
                }
                bool isContinueGetDataForVisible = WNVScreenEntityManager.Default.GetFoundDeviceDictInVisibleTriggerCondition(triggerSetting, ref findDeviceStruct);
                if (isDoFirst)
                {
                    if (!GetDataTypeForTrigger(triggerSetting.VisibleDataType, findDeviceStruct))
                    {
                        return false;
                    }
                }
                else//之后继续执行方法，按行刷新ToolTips和变色
                {
                    SetToolTipForTriggerConditionForMonitor(isContinueGetDataForVisible, findDeviceStruct, index, ObjectListDisplayItem.VisibleToolTip.ToString(), triggerSetting.VisibleDataType);
                }
            }
            else
            {
                // Rows with no trigger columns are painted black so that a color left over from an
                // earlier refresh is cleared.
                SetRowColor(index, false);
            }
            return true;
        }

        /// <summary>
        /// Bit设备的触发器,获取值
        /// </summary>
        /// <param name="deviceList"></param>
        private bool CalculateTiggerConditionAsBitDevice(FIND_DEVICE_STRUCT deviceList, bool defaultValue)
        {
            bool isTrigger = defaultValue;
            // Only the first found address is read. It is normalized to the same key form used
            // when it was registered.
            string keyValue = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceList.FindDeviceAddressList[0], null);
            if (objectListMonitorDevice.ContainsKey(keyValue))
            {
                // Any nonzero value counts as on. If the device is not monitored, the caller's
                // default is returned unchanged.
                if (objectListMonitorDevice[keyValue].IntValue == 0)
                {
                    isTrigger = false;
                }
                else
                {
                    isTrigger = true;
                }
            }
            return isTrigger;
        }



        /// <summary>
        /// 判断列名存在且值不为空
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool IsColumnExistNotEmpty(string columnName, int index)
        {
            // The column test comes first, so the && short-circuit never indexes a missing column.
            // A null cell value is caught before ToString is called.
            return mainForm.wnvObjectList1.dataGridViewX.Columns.Contains(columnName) &&
                mainForm.wnvObjectList1.dataGridViewX.Rows[index].Cells[columnName].Value != null &&
                !(string.IsNullOrEmpty(mainForm.wnvObjectList1.dataGridViewX.Rows[index].Cells[columnName].Value.ToString()));
        }

        /// <summary>
        /// 获取Trigger设备列表
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="findDeviceStruct"></param>
        /// <returns></returns>
        private bool GetDataTypeForTrigger(eDataType dataType, FIND_DEVICE_STRUCT findDeviceStruct)
        {
            // Handles registration for one trigger side as all or nothing. New structs are counted
            // across every device of the trigger, and the devices are registered only if the
            // combined total stays within 64.
            bool isContinue = true;
            int newCount = 0;
            HashSet<MonitorDeviceStruct> currentList = new HashSet<MonitorDeviceStruct>();
            HashSet<MonitorDeviceStruct> inputTriggerNotContainList = new HashSet<MonitorDeviceStruct>();
            //<Device Name, NotContainDeviceStrutList>
            Dictionary<string, HashSet<MonitorDeviceStruct>> tempList = new Dictionary<string, HashSet<MonitorDeviceStruct>>();
            Document doc;
            bool isNativeTagDevice = false;
            // Any AB native, Micro800 controller tag or DRAVEVIO protocol device stops the scan. The
            // whole trigger is then refused, even if other devices were already counted.
            foreach (var deviceAddress in findDeviceStruct.FindDeviceAddressList)
            {
                // A device with no program file (doc null) is not refused and goes on to be
                // counted normally.
                NV3HelperFunctions.GetProgramFileNameForDeviceAddress(deviceAddress, out doc);
                if (doc != null)
                {
                    if (doc.PrgFile.IsABNativeTag() || doc.PrgFile.IsABMicro800ControllerTag() || doc.PrgFile.IsDRAVEVIOProtocol())
                    {
                        isNativeTagDevice = true;
                        break;
                    }
                }

                string keyValue = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddress, null);
                if (objectListMonitorDevice.ContainsKey(keyValue) || GetMonitorCDC(keyValue))
                {
                    SetDataTypeForMonitor(dataType, keyValue);
                    // Each device gets its own not-yet-registered set, kept in tempList under its
                    // key so that registration can be done later in one step.
                    currentList = WNVMonitorManager.Instance.GetMonitorDeviceDataListForObjectList(keyValue, objectListMonitorDevice);
                    inputTriggerNotContainList = new HashSet<MonitorDeviceStruct>();
                    newCount += GetNotContainCount(currentList, objectListMonitorDeviceData, inputTriggerNotContainList);
                    tempList.Add(keyValue, inputTriggerNotContainList);
                }
            }
            //无有效设备,或者超过64个,返回false
            if (isNativeTagDevice || newCount + objectListMonitorDeviceData.DeviceStructList.Count > 64)
            {
                isContinue = false;
            }
            else
            {
                // Runs only after the whole trigger has passed the check, so a refused trigger
                // leaves objectListMonitorDeviceData as it was.
                foreach (var list in tempList)
                {
                    WNVMonitorManager.Instance.RegisterObjectListMonitorDeviceData(list.Key, objectListMonitorDevice, list.Value, ref objectListMonitorDeviceData);
                }
            }
            return isContinue;
        }

        /// <summary>
        /// 取出不包含deviceList的设备个数
        /// </summary>
        /// <param name="deviceList"></param>
        /// <param name="monitorDeviceData"></param>
        /// <param name="notContainDeviceList"></param>
        /// <returns></returns>
        private int GetNotContainCount(HashSet<MonitorDeviceStruct> deviceList, MonitorDeviceData monitorDeviceData, HashSet<MonitorDeviceStruct> notContainDeviceList)
        {
            // Counts the structs in deviceList that are not yet keys of monitorDeviceData. When a
            // collection is given, it also gathers them there; null only counts. An empty
            // deviceList gives 0.
            int ret = 0;
            foreach (var deviceStruct in deviceList)
            {
                if (!monitorDeviceData.DeviceStructList.ContainsKey(deviceStruct))
                {
                    if (notContainDeviceList != null)
                    {
                        notContainDeviceList.Add(deviceStruct);
                    }
                    ret++;
                }
            }
            return ret;
        }

        /// <summary>
        /// 设置数据类型
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="deviceName"></param>
        private void SetDataTypeForMonitor(eDataType dataType, string deviceName)
        {
            // Names not in objectListMonitorDevice are ignored. The stored type can only widen,
            // through SetDataType, and its display string is rebuilt to match.
            if (objectListMonitorDevice.ContainsKey(deviceName))
            {
                objectListMonitorDevice[deviceName].DataTypeValue = SetDataType(dataType, objectListMonitorDevice[deviceName].DataTypeValue);
                objectListMonitorDevice[deviceName].DataType = MonitorManagerCDC.Instance.GetDataTypeString(objectListMonitorDevice[deviceName].DataTypeValue);
            }
        }

        /// <summary>
        /// 设置这一行ObjectList记录的前景色
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="isON"></param>
        private void SetRowColor(int rowIndex, bool isON)
        {
            foreach (DataGridViewColumn column in mainForm.wnvObjectList1.dataGridViewX.Columns)
            {
                // Every column of the row gets the same color: fuchsia for on and black for off.
                SetColor(rowIndex, column.Name, isON ? Color.Fuchsia : Color.Black);
            }
        }

        /// <summary>
        /// 设置单元格颜色
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnName"></param>
        /// <param name="color"></param>
        private void SetColor(int rowIndex, string columnName, Color color)
        {
            // The selection color is set as well, so a selected row still shows its on/off state.
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[columnName].Style.ForeColor = color;
            mainForm.wnvObjectList1.dataGridViewX.Rows[rowIndex].Cells[columnName].Style.SelectionForeColor = color;
        }

        /// <summary>
        /// 设置单元格监视提示
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="dataType"></param>
        /// <param name="displayName"></param>
        private string SetTooltipForMonitor(string deviceName, eDataType dataType, string displayName)
        {
            // Stays empty for a device that is not monitored, so the cell shows no tooltip for it.
            string toolTip = string.Empty;
            if (objectListMonitorDevice.ContainsKey(deviceName))
            {
                MonitorCDC mdd = objectListMonitorDevice[deviceName];
                int intValue = 0;
                string dataTypeValue = string.Empty;
                string hexadecimal = string.Empty;
                // Word devices show the value converted to the row's type, followed by a hex
                // string. Bit devices show only the raw DeviceValue.
                if (mdd.DeviceType == DeviceType.WORD_DEVICE)
                {
                    // When the stored type and the requested type are both 32-bit or both not, the
                    // cached values are used. Otherwise the raw value of the entry's first struct
                    // is read from ObjectScriptDeviceData and a hex string is rebuilt from it.
                    if ((Helper.IsBit32(mdd.DataTypeValue) && Helper.IsBit32(dataType)) || (!Helper.IsBit32(mdd.DataTypeValue) && !Helper.IsBit32(dataType)))
                    {
                        intValue = mdd.IntValue;
                        hexadecimal = mdd.Hexadecimal;
                    }
                    else
                    {
                        MonitorValue ddd = WNVMonitorManager.Instance.ObjectScriptDeviceData.DeviceStructList[mdd.DeviceStructList[0]];
                        intValue = ddd.DeviceValue;
                        hexadecimal = WNVGlobalHelper.WNVHelperFunction.ConvertIntToHexadecimal((int)ddd.DeviceValue, 16);
                    }
                    dataTypeValue = WNVMonitorManager.Instance.ConvertIntValueAsDataType(intValue, dataType);
                    // The tooltip takes the form "displayName = value (hex)", with the value
                    // converted to the requested data type.
                    toolTip = displayName + " = " + dataTypeValue + " (" + hexadecimal + ")";
                }
                else
                {
                    toolTip = displayName + " = " + mdd.DeviceValue;
                }
            }
            return toolTip;
        }

        /// <summary>
        /// record是否需要监视
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool IsRecordNeedMonitor(string type)
        {
            // The type strings must match the row's component type exactly. Any type not listed,
            // including a new one, is monitored by default.
            bool isRecordNeedMonitor = false;
            switch (type)
            {
                //Graphic Group
                case "GROUP":
                case "LINE":
                case "FILL":
                case "POLYLINE":
                case "TRIANGLE":
                case "PENTAGON":
                case "POLYGON":
                case "DIAMOND":
                case "HEXAGON":
                case "OCTAGON":
                case "ARC":
                case "PIE":
                case "RECTANGLE":
                case "CIRCLE":
                case "PICTURECOMPONENT":
                case "TEXTCOMPONENT":
                    // Graphic parts have no device to read, so their rows are skipped by both
                    // passes.
                    isRecordNeedMonitor = false;
                    break;
                default:
                    isRecordNeedMonitor = true;
                    break;
            }
            return isRecordNeedMonitor;
        }

        /// <summary>
        /// Returns the new type only when it is 32-bit and the old one is not; in every other case
        /// the old type stays. Worked example: old 16-bit and new 32-bit gives the 32-bit type,
        /// while old 32-bit and new 16-bit keeps the 32-bit type. Within one refresh an entry can
        /// therefore widen but never narrow.
        /// </summary>
        private eDataType SetDataType(eDataType newDataType, eDataType oldDataType)
        {
            eDataType dataType = oldDataType;
            if (Helper.IsBit32(newDataType) && !Helper.IsBit32(oldDataType))
            {
                dataType = newDataType;
            }
            return dataType;
        }

        /// <summary>
        /// 刷新Tirgger对象记录的监视ToolTip和数据类型
        /// </summary>
        /// <param name="isContinue">是否监视</param>
        /// <param name="findDeviceStruct"></param>
        /// <param name="index"></param>
        /// <param name="colName"></param>
        private void SetToolTipForTriggerConditionForMonitor(bool isContinue, FIND_DEVICE_STRUCT findDeviceStruct, int index, string colName, eDataType dataType)
        {
            // Builds one tooltip line per trigger device, joined by CRLF. While the text is still
            // empty, an empty result (an unmonitored device) adds no separator. When isContinue is
            // false, the column's tooltip is cleared.
            if (isContinue)
            {
                string tlp = string.Empty;
                foreach (string deviceAddress in findDeviceStruct.FindDeviceAddressList)
                {
                    string deviceAddressCDC = NV3HelperFunctions.GetDeviceAddressForCDCValues(deviceAddress, null);
                    string displayDeviceName = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(deviceAddressCDC);
                    if (!string.IsNullOrEmpty(tlp))
                    {
                        //Set Tooltip tekst
                        tlp = tlp + "\r\n" + SetTooltipForMonitor(deviceAddressCDC, dataType, displayDeviceName);
                    }
                    else
                    {

                        tlp += SetTooltipForMonitor(deviceAddressCDC, dataType, displayDeviceName);
                    }
                }
                SetToolTipToCellByColumnName(colName, index, tlp);
            }
            else
            {
                SetToolTipToCellByColumnName(colName, index, string.Empty);
            }
        }
        #endregion

        #region ObjectListGridView Event

        /// <summary>
        /// Monitor里不应显示Tips
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObjectListGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only when a monitor mode is active and object-script monitoring is on. Hovering
            // a cell with empty tooltip text turns grid tooltips off, and any other cell,
            // including headers with negative indexes, turns them on. Outside monitor mode the
            // setting is left as it is. Exceptions are logged, not rethrown.
            try
            {
                if (WNVMonitorManager.Instance.MonitorMode != MonitorMode.NONE
                    && WNVMonitorManager.Instance.IsUseObjectScriptMonitor)
                {
                    if (e.ColumnIndex >= 0 && e.RowIndex >= 0
                        && string.IsNullOrEmpty(mainForm.wnvObjectList1.dataGridViewX.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText))
                    {
                        mainForm.wnvObjectList1.dataGridViewX.ShowCellToolTips = false;
                    }
                    else
                    {
                        mainForm.wnvObjectList1.dataGridViewX.ShowCellToolTips = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer), null);
            }
        }
        #endregion

        /// <summary>
        /// Wraps the condition in an if/else that sets TRUEFLAG to 1 or 0, compiles it for the
        /// matching script data type and runs the resulting commands. Any exception, a null script
        /// or an empty mnemonic list gives false.
        /// </summary>
        private bool CalcuateTriggerCondition(string trgCondition, eDataType dataType, PartDataCDC cdc)
        {
            bool isTrigger = false;
            try
            {
                IScriptCode scriptCode = null;
                WindLDR.ScriptManager.ScriptCompiler.CCompiler compiler = new WindLDR.ScriptManager.ScriptCompiler.CCompiler
                    (@"if(" + trgCondition + ")" + "{" + "TRUEFLAG" + " = 1;" + "}" + "else" + "{" + "TRUEFLAG" + " = 0;" + "}",
                    ConvertDataType(dataType), ref scriptCode, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, true, new string[0]);
                // The address validator is attached before conversion so that the compiler can
                // check the device names in the condition.
                compiler.delegateValidateDeviceAddress += NV3HelperFunctions.ValidateDeviceAddress;
                scriptCode = compiler.ConvertTriggerCodition();

                if (scriptCode == null || scriptCode.ScriptMnemonicList.Count == 0)
                {
                    isTrigger = false;
                }
                else
                {
                    List<CalculationCommand> commandList = CreateScriptCommandList(scriptCode.ScriptMnemonicList, dataType);

                    Stack<string> stack = new Stack<string>();
                    for (int i = 0; i < commandList.Count; i++)
                    {
                        // Each command shares the stack and receives the monitored values, its own
                        // index and the part's IsInputBit flag. The last STR executed decides the
                        // result. A JMP's returned value is added to i before the loop's own
                        // increment.
                        int value = commandList[i].Execute(objectListMonitorDevice, stack, i, cdc.TriggerConditionCDC.IsInputBit);
                        if (commandList[i] is STRCommand)
                        {
                            isTrigger = Convert.ToBoolean(value);
                        }
                        else if (commandList[i] is JMPCommand)
                        {
                            i += value;
                        }
                    }
                }
            }
            catch (Exception)
            {
                isTrigger = false;
            }
            return isTrigger;
        }

        /// <summary>
        /// Turns mnemonics into executable commands by their binary code. Code 33 ends the
        /// translation, and codes not listed are skipped without adding a command.
        /// </summary>
        private List<CalculationCommand> CreateScriptCommandList(List<IScriptMnemonic> scriptMnemonicList, eDataType dataType)
        {
            List<CalculationCommand> commandList = new List<CalculationCommand>();
            for (int i = 0; i < scriptMnemonicList.Count; i++)
            {
                int cmdCode = ScriptTable.GetBinaryCodeForCommand(scriptMnemonicList[i].MnemonicCommand);
                if (cmdCode == 33)
                {
                    break;
                }
                string operand = scriptMnemonicList[i].Operand;
                switch (cmdCode)
                {
                    case 1://LOD
                        // LOD commands read from the monitor manager's ObjectScriptDeviceData,
                        // while the other commands work on the stack.
                        commandList.Add(new LODCommand(operand, dataType, WNVMonitorManager.Instance.ObjectScriptDeviceData));
                        continue;
                    case 2://STR
                        commandList.Add(new STRCommand(operand, dataType));
                        continue;
                    case 11:
                        commandList.Add(new NOTCommand(operand, dataType));
                        continue;
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                        commandList.Add(new CMPCommand(operand, dataType, cmdCode));
                        continue;
                    case 30:
                    case 31:
                    case 32:
                        commandList.Add(new JMPCommand(operand, dataType, cmdCode, scriptMnemonicList));
                        continue;
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                        commandList.Add(new BitOperaterCommand(operand, dataType, cmdCode));
                        continue;
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                        commandList.Add(new ArithmeticOperaterCommand(operand, dataType, cmdCode));
                        continue;
                    default:
                        continue;
                }
            }

            return commandList;
        }

        #region Check Monitor Value

        private Enums.eDataType ConvertDataType(eDataType dataType)
        {
            // Any type not listed below stays -1 cast to the script enum and is passed to the
            // compiler in that form.
            Enums.eDataType convertedDataType = (Enums.eDataType)(-1);

            switch (dataType)
            {
                case eDataType.BIN:
                    {
                        convertedDataType = Enums.eDataType.E_DT_INTEGER;
                        break;
                    }

                case eDataType.E_DT_BIN32_PLUSMINUS:
                    {
                        convertedDataType = Enums.eDataType.E_DT_LONG;
                        break;
                    }

                case eDataType.E_DT_FLOAT32:
                    {
                        convertedDataType = Enums.eDataType.E_DT_FLOAT;
                        break;
                    }

                case eDataType.UINT:
                    {
                        convertedDataType = Enums.eDataType.E_DT_WORD;
                        break;
                    }

                case eDataType.E_DT_BIN32_PLUS:
                    {
                        convertedDataType = Enums.eDataType.E_DT_DOUBLE;
                        break;
                    }

                case eDataType.ULINT:
                    {
                        convertedDataType = Enums.eDataType.BIT64;
                        break;
                    }
                case eDataType.LINT:
                    {
                        convertedDataType = Enums.eDataType.INT64;
                        break;
                    }
            }

            return convertedDataType;
        }
        #endregion

        #region 按编辑行刷新数字量控件的数据类型

        /// <summary>
        /// 刷新数据类型
        /// </summary>
        public void RefreshDeviceListForMonitor(bool refreshDeviceList)
        {
            // Does nothing outside monitor mode, without object-script monitoring, or while a
            // component is being edited through its properties.
            if (WNVMonitorManager.Instance.MonitorMode != MonitorMode.NONE && WNVMonitorManager.Instance.IsUseObjectScriptMonitor && !isEditCompByProperty)
            {
                if (refreshDeviceList)
                {
                    // Rebuilds the device-holder components of the active base screen before the
                    // rows are read.
                    IDrawScreen drawScreen = WNVScreenEntityManager.Default.GetScreen(WNVMonitorManager.Instance.ActiveBaseScreenInfo.Number, WNVMonitorManager.Instance.ActiveBaseScreenInfo.Type);
                    WNVScreenEntityManager.Default.RefreshDeviceHolderComponentDict(drawScreen);
                }
                // Fresh containers make the registration pass start from zero structs, so the 64
                // limit applies to this refresh alone.
                objectListMonitorDevice = new Dictionary<string, MonitorCDC>();
                objectListMonitorDeviceData = new MonitorDeviceData();
                //Refresh datatype bevore registermonitordevice, used fordatatype outof the monitor range.
                RefreshDataTypeOrTooltipForMonitor(true);
                RegisterMonitorCDC();
                // Flags mark the device set as changed and ask for a refresh after the new
                // registration.
                WNVMonitorManager.Instance.IsObjectScriptMonitorDeviceChanged = true;
                needRefresh = true;
            }
        }
        #endregion

        #region 双击进入属性画面
        /// <summary>
        /// Copies the data type from the component's data into compDataType, choosing the cast by
        /// componentType. Multi-function parts use their first command only when it is a word
        /// command or word button; otherwise compDataType is left unchanged. Types not listed get
        /// -1.
        /// </summary>
        private void SetLocalVariblesForDataType(PartLabelCDC cdc)
        {
            if ((this.componentType == "MULTIBUTTON") || (this.componentType == "MULTICOMMAND"))
            {
                MultiFunctionButtonCDC item = (MultiFunctionButtonCDC)cdc;
                if ((item.LstCommandType.Count > 0) && ((item.LstCommandType[0].EntityType == eEntityType.WORDCOMMAND) || (item.LstCommandType[0].EntityType == eEntityType.E_WORDBUTTON)))
                {
                    this.compDataType = ((WordButtonCDC)item.LstCommandType[0]).DataType;
                }
            }
            else if (this.componentType == "POTENTIOMETER")
            {
                this.compDataType = ((PotentiometerCDC)cdc).DataType;
            }
            else if (((this.componentType == "NUMERICALINPUT") || (this.componentType == "NUMERICALDISPLAY")) || ((this.componentType == "BARCHART") || (this.componentType == "LINECHART")) || (this.componentType == "METER"))
            {
                this.compDataType = ((PartCommonDataCDC)cdc).DataType;
            }
            else if (this.componentType == "PIECHART")
            {
                this.compDataType = ((PieChartCDC)cdc).DataType;
            }
            else if ((this.componentType == "WORDBUTTON") || (this.componentType == "WORDCOMMAND"))
            {
                this.compDataType = ((WordButtonCDC)cdc).DataType;
            }
            else
            {
                this.compDataType = (eDataType)(-1);
            }
        }
        #endregion       
    }
}

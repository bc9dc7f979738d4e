using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Data;

using Data.Core;

using TCE.ICore.Interfaces;
using TCE.ICore.Data;

using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.ScriptManager.Enums;

using GartaVan.BACNet.DataClasses;
using GartaVan.EIP.DataClasses;
using GartaVan.NV4Device;
using GartaVan.MQTT.DataClasses;

using WindOINV3.CDC;
using WindOINV3.Common.CDC;
using WindOINV3.TriggerConditionManager;
using static WindOINV3.TriggerConditionManager.RegCondtnOccuranceData;

using WindOINV4.TagManager;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Public Methods
        /// <summary>
        /// Searches the device lists of every connection point first, then each scan-list entry's
        /// connection list and each connection's IN and OUT device lists. Returns true if any
        /// helper call reported a hit.
        /// </summary>
        public bool GetFoundDeviceDictInEIPData(EtherNetIPDataTable data, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isFind = false;
            foreach (var item in data.etherNetIPConnectionPointList)
            {
                if (GetFoundDeviceDictInListDataTable(item.DeviceList, ref findDeviceStruct))
                {
                    isFind = true;
                    if (findDeviceStruct.FindExitMode)
                        break;
                }
            }
            // The scan list is skipped only when exit mode is on and the connection points already
            // gave a hit; otherwise both sources are searched so that every hit gets recorded.
            if (!findDeviceStruct.FindExitMode || !isFind)
            {
                foreach (var item in data.etherNetIPScanList)
                {
                    if (GetFoundDeviceDictInListDataTable(item.ConList, ref findDeviceStruct))
                    {
                        isFind = true;
                        if (findDeviceStruct.FindExitMode)
                            break;
                    }
                    // After the connection list itself, each connection's input and output device
                    // lists are searched separately.
                    foreach (var con in item.ConList)
                    {
                        if (GetFoundDeviceDictInListDataTable(con.DeviceListIN, ref findDeviceStruct))
                        {
                            isFind = true;
                            if (findDeviceStruct.FindExitMode)
                                break;
                        }
                        if (GetFoundDeviceDictInListDataTable(con.DeviceListOUT, ref findDeviceStruct))
                        {
                            isFind = true;
                            if (findDeviceStruct.FindExitMode)
                                break;
                        }
                    }
                }
            }
            return isFind;
        }

        /// <summary>
        /// Passes the base data and then six object-type lists to the helpers. This method never
        /// checks FindExitMode itself, so all seven sources are handed on, and hits from every one
        /// of them gather in the same findDeviceStruct.
        /// </summary>
        public bool GetFoundDeviceDictInBACNet(BACnetIPDataTable data, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isFind = false;
            if (GetFoundDeviceDictInDataTable(data.GetBacnetIPBaseData(), ref findDeviceStruct))
            {
                isFind = true;
            }
            if (GetFoundDeviceDictInListDataTable(data.BACnetIPAnalogInputDataList, ref findDeviceStruct))
            {
                isFind = true;
            }
            if (GetFoundDeviceDictInListDataTable(data.BACnetIPAnalogOutputDataList, ref findDeviceStruct))
            {
                isFind = true;
            }
            if (GetFoundDeviceDictInListDataTable(data.BACnetIPAnalogValueDataList, ref findDeviceStruct))
            {
                isFind = true;
            }
            if (GetFoundDeviceDictInListDataTable(data.BACnetIPBinaryInputDataList, ref findDeviceStruct))
            {
                isFind = true;
            }
            if (GetFoundDeviceDictInListDataTable(data.BACnetIPBinaryOutputDataList, ref findDeviceStruct))
            {
                isFind = true;
            }
            if (GetFoundDeviceDictInListDataTable(data.BACnetIPBinaryValueDataList, ref findDeviceStruct))
            {
                isFind = true;
            }
            return isFind;
        }

        /// <summary>
        /// Searches the chart object, its X axis data, the Y axis pen device struct and the list of
        /// Y scale entries, then every pen channel of each scale. isFind is true if any of these
        /// reported a hit.
        /// </summary>
        public bool GetFoundDeviceDictInLineChartCDC(LineChartCDC objectCDC, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isFind = false;
            if (GetFoundDeviceDictInCDC(objectCDC, ref findDeviceStruct))
            {
                isFind = true;
            }
            if (GetFoundDeviceDictInCDC(objectCDC.AxisData.XAxisData, ref findDeviceStruct))
            {
                isFind = true;
            }
            if (GetFoundDeviceDictInCDC(objectCDC.AxisData.YAxisData.PenDeviceDataStruct, ref findDeviceStruct))
            {
                isFind = true;
            }
            if (GetFoundDeviceDictInListCDC(objectCDC.AxisData.YAxisData.LstYScaleData, ref findDeviceStruct))
            {
                isFind = true;
            }
            // Pen channels sit two levels deep, so they are walked here one by one rather than
            // through the list helper used on the line above.
            foreach (var item in objectCDC.AxisData.YAxisData.LstYScaleData)
            {
                // Scales with a null or empty channel list are skipped.
                if (item.LstPenChannelDataStruct != null && item.LstPenChannelDataStruct.Count > 0)
                {
                    foreach (var pcdc in item.LstPenChannelDataStruct)
                    {
                        if (GetFoundDeviceDictInCDC(pcdc, ref findDeviceStruct))
                        {
                            isFind = true;
                            if (findDeviceStruct.FindExitMode)
                                break;
                        }
                    }
                    // The break above leaves only the channel loop, so this check stops the scale
                    // loop as well. Because isFind also carries hits from the calls above, in exit
                    // mode the loop ends after the first scale that has channels.
                    if (isFind && findDeviceStruct.FindExitMode)
                        break;
                }
            }
            return isFind;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Handles one property of objectCDC by the DeviceType string of its WNVDeviceAttribute.
        /// The property must carry that attribute, because DeviceType is read without a null check.
        /// A new index list is used for each call, so AddDeviceInfo records only the device indexes
        /// this property matched. A DeviceType that matches none of the branches returns false.
        /// </summary>
        private bool GetFoundDeviceDictInCDCByPropertyInfo<T>(PropertyInfo devicePropertyInfo, T objectCDC, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isFind = false;
            List<int> foundDeviceIndexList = new List<int>();
            WNVDeviceAttribute customAttribute = Attribute.GetCustomAttribute(devicePropertyInfo, typeof(WNVDeviceAttribute)) as WNVDeviceAttribute;
            if (string.Equals(customAttribute.DeviceType, "Support Device"))
            {
                string tagNameOrAddress = devicePropertyInfo.GetValue(objectCDC, null) as string;
                if (GetFoundDeviceIndex(tagNameOrAddress, ref foundDeviceIndexList, ref findDeviceStruct))
                {
                    isFind = true;
                    AddDeviceInfo(objectCDC, devicePropertyInfo, foundDeviceIndexList, ref findDeviceStruct);
                }
            }
            else if (string.Equals(customAttribute.DeviceType, "Support Value or Device for BACNET"))
            {
                // Only the Device string of the fixed-value data is checked. A null value, or a
                // value of another type, gives no hit. The hit is recorded against the owning
                // object and property, not against the FixedValueDeviceData.
                FixedValueDeviceData data = devicePropertyInfo.GetValue(objectCDC, null) as FixedValueDeviceData;
                if (data != null && GetFoundDeviceIndex(data.Device, ref foundDeviceIndexList, ref findDeviceStruct))
                {
                    isFind = true;
                    AddDeviceInfo(objectCDC, devicePropertyInfo, foundDeviceIndexList, ref findDeviceStruct);
                }
            }
            else if (string.Equals(customAttribute.DeviceType, "Struct"))
            {
                // The struct value arrives boxed. Because no replaceDevice is passed, the call
                // only searches, so nothing needs to be written back to the property.
                object structValue = devicePropertyInfo.GetValue(objectCDC, null);
                if (GetOrReplaceFoundDeviceDictInStruct(ref structValue, ref foundDeviceIndexList, ref findDeviceStruct))
                {
                    isFind = true;
                    AddDeviceInfo(objectCDC, devicePropertyInfo, foundDeviceIndexList, ref findDeviceStruct);
                }
            }
            else if (string.Equals(customAttribute.DeviceType, "List Struct"))
            {
                // The value is read as a non-generic IList so that lists of any struct type can be
                // handled here.
                IList objList = devicePropertyInfo.GetValue(objectCDC, null) as IList;
                if (GetFoundDeviceDictInListStruct(objList, ref foundDeviceIndexList, ref findDeviceStruct))
                {
                    isFind = true;
                    AddDeviceInfo(objectCDC, devicePropertyInfo, foundDeviceIndexList, ref findDeviceStruct);
                }
            }
            else if (string.Equals(customAttribute.DeviceType, "Trigger Condition"))
            {
                // No AddDeviceInfo here: GetFoundTriggerConditionIds either scans the referenced
                // condition directly, in exit mode, or only queues its ID for a later pass.
                TriggerConditionCDC triggerConditionCDC = devicePropertyInfo.GetValue(objectCDC, null) as TriggerConditionCDC;
                isFind = GetFoundTriggerConditionIds(triggerConditionCDC, ref findDeviceStruct);
            }
            else if (string.Equals(customAttribute.DeviceType, "Arithmatic Operation"))
            {
                // The property holds an expression in which devices are written in square
                // brackets; see GetOrReplaceFoundDeviceDictInArithmaticOperation for how they are
                // pulled out.
                string arithmaticOperationText = devicePropertyInfo.GetValue(objectCDC, null) as string;
                if (GetOrReplaceFoundDeviceDictInArithmaticOperation(ref arithmaticOperationText, ref foundDeviceIndexList, ref findDeviceStruct))
                {
                    isFind = true;
                    AddDeviceInfo(objectCDC, devicePropertyInfo, foundDeviceIndexList, ref findDeviceStruct);
                }
            }
            else if (string.Equals(customAttribute.DeviceType, "Support Value or Device for MQTT"))
            {
                // A payload item holds a device only in Device format. In other formats the string
                // is not treated as a device.
                if (objectCDC is MQTTPayloadItem && (objectCDC as MQTTPayloadItem).DataFormat == MQTTPayloadItem.PayloadDataFormat.Device)
                {
                    string tagNameOrAddress = devicePropertyInfo.GetValue(objectCDC, null) as string;
                    if (GetFoundDeviceIndex(tagNameOrAddress, ref foundDeviceIndexList, ref findDeviceStruct))
                    {
                        isFind = true;
                        AddDeviceInfo(objectCDC, devicePropertyInfo, foundDeviceIndexList, ref findDeviceStruct);
                    }
                }
                else
                {
                    // Outside the payload-item Device case, only MQTTBasicSettings fields can
                    // count as devices; any other object type gives no hit for this DeviceType.
                    if (objectCDC is MQTTBasicSettings)
                    {
                        MQTTBasicSettings mqttBasicSettings = objectCDC as MQTTBasicSettings;
                        // Each basic-settings field counts as a device only when its matching type
                        // selects the data register or hostname form.
                        if ((devicePropertyInfo.Name == "Hostname" && mqttBasicSettings.Format == MQTTBasicSettings.EndpointFormat.Hostname)
                            || (devicePropertyInfo.Name == "ClientID" && mqttBasicSettings.ClientIDType == MQTTBasicSettings.ClientIDTypes.DataRegister)
                            || (devicePropertyInfo.Name == "GroupID" && mqttBasicSettings.GroupType == MQTTBasicSettings.GroupTypes.DataRegister)
                            || (devicePropertyInfo.Name == "EdgeNodeID" && mqttBasicSettings.EdgeNodeType == MQTTBasicSettings.EdgeNodeTypes.DataRegister))
                        {
                            string tagNameOrAddress = devicePropertyInfo.GetValue(objectCDC, null) as string;
                            if (GetFoundDeviceIndex(tagNameOrAddress, ref foundDeviceIndexList, ref findDeviceStruct))
                            {
                                isFind = true;
                                AddDeviceInfo(objectCDC, devicePropertyInfo, foundDeviceIndexList, ref findDeviceStruct);
                            }
                        }
                    }
                }
            }
            else if (string.Equals(customAttribute.DeviceType, "Support Metric Device Item for SparkPlugB"))
            {
                // A SparkPlugB metric holds a device only when its data format is Device. The
                // property value is an MQTTMetricItemValue whose FixedDeviceData string names the
                // device.
                if (objectCDC is MQTTMetricItem && (objectCDC as MQTTMetricItem).DataFormat == MQTTPayloadItem.PayloadDataFormat.Device)
                {
                    MQTTMetricItemValue mqttMetricItemValue = devicePropertyInfo.GetValue(objectCDC, null) as MQTTMetricItemValue;
                    if (mqttMetricItemValue != null)
                    {
                        string tagNameOrAddress = mqttMetricItemValue.FixedDeviceData;
                        if (GetFoundDeviceIndex(tagNameOrAddress, ref foundDeviceIndexList, ref findDeviceStruct))
                        {
                            isFind = true;
                            // The hit is recorded against the value object and its FixedDeviceData
                            // property rather than the metric item, so the stored location points
                            // at the property that actually holds the string.
                            AddDeviceInfo(mqttMetricItemValue, typeof(MQTTMetricItemValue).GetProperty("FixedDeviceData"), foundDeviceIndexList, ref findDeviceStruct);
                        }
                    }
                }
            }
            return isFind;
        }

        /// <summary>
        /// Works in two modes. With no replaceDevice it collects every bracketed device name in the
        /// text and looks each one up, adding matches to foundDeviceIndexList. With replaceDevice
        /// it rewrites each bracketed name that equals the tag or address of the device at
        /// foundDeviceIndexList[0], which must then hold at least one index. The text is changed
        /// only when at least one name was replaced.
        /// </summary>
        public bool GetOrReplaceFoundDeviceDictInArithmaticOperation(ref string arithmaticOperationText, ref List<int> foundDeviceIndexList, ref FIND_DEVICE_STRUCT findDeviceStruct, string replaceDevice = null)
        {
            bool isFind = false;
            if (string.IsNullOrEmpty(replaceDevice))
            {
                // Depth counts open brackets. Characters are gathered while depth is non-zero, and
                // the name is closed when depth drops back to zero. For "[D0]+[D10]": at "[" depth
                // is 1 and "[" is gathered; "D0" follows; at "]" depth is 0 and the name "[D0" is
                // closed. The result is "D0" and then "D10". An unclosed "[D0" at the end is never
                // added.
                int depth = 0;
                string currentDevice = string.Empty;
                List<string> foundDeviceList = new List<string>();
                string formularString = arithmaticOperationText;
                char[] chars = formularString.ToCharArray();
                for (int i = 0; i < formularString.Length; i++)
                {
                    char curr = chars[i];
                    if ("[" == curr.ToString())
                    {
                        depth++;
                    }
                    else if ("]" == curr.ToString())
                    {
                        depth--;
                    }
                    if (depth != 0)
                    {
                        currentDevice += curr;
                    }
                    else if ((depth == 0) && (currentDevice != string.Empty))
                    {
                        // The opening bracket was gathered because depth is checked after it is
                        // incremented, so it is stripped here. The closing bracket was never
                        // gathered, because depth is already zero when it is checked.
                        currentDevice = currentDevice.Substring(1);
                        foundDeviceList.Add(currentDevice);
                        currentDevice = string.Empty;
                    }
                }
                // Every collected name is looked up without checking exit mode, so indexes from
                // all the names build up in foundDeviceIndexList.
                foreach (var device in foundDeviceList)
                {
                    if (GetFoundDeviceIndex(device, ref foundDeviceIndexList, ref findDeviceStruct))
                    {
                        isFind = true;
                    }
                }
            }
            else
            {
                // Splitting on "[" leaves each piece as "name]rest". For "[D0]+[D10]" the pieces
                // are "", "D0]+" and "D10]". With the target D0 and replaceDevice D5, piece 1
                // becomes "[D5]+", piece 2 is kept as "[D10]", and the result is "[D5]+[D10]".
                string[] arrAndOpTexts = arithmaticOperationText.Split('[');
                StringBuilder newArithmaticOperationTextBuilder = new StringBuilder();
                for (int i = 0; i < arrAndOpTexts.Length; i++)
                {
                    string[] arrAndOpSubTexts = arrAndOpTexts[i].Split(']');
                    // Only a piece that contains "]" can be a bracketed device. A piece without
                    // one is plain text before the first bracket and is copied unchanged.
                    if (arrAndOpSubTexts.Length > 1)
                    {
                        if (!string.IsNullOrEmpty(arrAndOpSubTexts[0]))
                        {
                            if (string.Equals(findDeviceStruct.FindDeviceList[foundDeviceIndexList[0]].Tag, arrAndOpSubTexts[0])
                                || string.Equals(findDeviceStruct.FindDeviceAddressList[foundDeviceIndexList[0]], arrAndOpSubTexts[0]))
                            {
                                newArithmaticOperationTextBuilder.Append("[" + replaceDevice + "]" + arrAndOpSubTexts[1]);
                                isFind = true;
                                continue;
                            }
                        }
                        // A name that does not match gets back the "[" that the split removed.
                        newArithmaticOperationTextBuilder.Append("[" + arrAndOpTexts[i]);
                    }
                    else
                    {
                        newArithmaticOperationTextBuilder.Append(arrAndOpTexts[i]);
                    }
                }
                // The caller's text is replaced only when a name matched; otherwise
                // arithmaticOperationText stays as it was.
                if ((!string.IsNullOrEmpty(replaceDevice)) & isFind)
                    arithmaticOperationText = newArithmaticOperationTextBuilder.ToString();
            }
            return isFind;
        }

        /// <summary>
        /// Replaces the device at currentIndex with changeToDeviceAddress in both the input and the
        /// visible condition of one trigger condition setting. The index list is seeded with
        /// currentIndex because the replace code compares against the device at the first index.
        /// The "as" cast needs a reference type, so the edits land on the object passed in.
        /// </summary>
        public void FindAddReplaceDeviceAddressesInTriggerCondition(int currentIndex, string changeToDeviceAddress, object obj, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            TriggerConditionSettingCDC triggerConditionSettingCDC = obj as TriggerConditionSettingCDC;
            List<int> foundDeviceIndexList = new List<int>() { currentIndex };
            FindAddReplaceDeviceAddressesInTriggerConditionForInput(currentIndex, changeToDeviceAddress, ref triggerConditionSettingCDC, ref findDeviceStruct, ref foundDeviceIndexList);
            FindAddReplaceDeviceAddressesInTriggerConditionForVisible(currentIndex, changeToDeviceAddress, ref triggerConditionSettingCDC, ref findDeviceStruct, ref foundDeviceIndexList);
        }

        /// <summary>
        /// Rewrites the operands of the input condition, with the true flag selecting the input
        /// side. If anything changed, it rebuilds the input condition text from the settings and
        /// stores it, then recompiles the byte code.
        /// </summary>
        public void FindAddReplaceDeviceAddressesInTriggerConditionForInput(int currentIndex, string changeToDeviceAddress, ref TriggerConditionSettingCDC triggerConditionSettingCDC, ref FIND_DEVICE_STRUCT findDeviceStruct, ref List<int> foundDeviceIndexList)
        {
            List<byte> arrInputByteCode = new List<byte>();
            string inputCondition = string.Empty;
            if (Default.GetOrReplaceFoundDeviceDictInTriggerConditionOperands(ref triggerConditionSettingCDC, ref findDeviceStruct, ref foundDeviceIndexList, true, changeToDeviceAddress))
            {
                TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref inputCondition, true, triggerConditionSettingCDC);
                triggerConditionSettingCDC.InputCondition = inputCondition;
                // Byte code is regenerated only when the setting already has some. A null
                // ArrInputByteCode stays null.
                if (triggerConditionSettingCDC.ArrInputByteCode != null)
                {
                    arrInputByteCode = GenerateIntermediateCode(inputCondition, triggerConditionSettingCDC.InputDataType);
                    // A failed compile returns an empty list, and the existing byte code is kept
                    // in that case.
                    if (arrInputByteCode.Count > 0)
                    {
                        triggerConditionSettingCDC.ArrInputByteCode = arrInputByteCode;
                    }
                }
            }
        }

        /// <summary>
        /// The visible-condition counterpart of the input method above: the false flag selects the
        /// visible operands, and the text is rebuilt with
        /// FormatTriggerConditionForVisibleCondition.
        /// </summary>
        public void FindAddReplaceDeviceAddressesInTriggerConditionForVisible(int currentIndex, string changeToDeviceAddress, ref TriggerConditionSettingCDC triggerConditionSettingCDC, ref FIND_DEVICE_STRUCT findDeviceStruct, ref List<int> foundDeviceIndexList)
        {
            List<byte> arrVisibleByteCode = new List<byte>();
            string visibleCondition = string.Empty;
            if (Default.GetOrReplaceFoundDeviceDictInTriggerConditionOperands(ref triggerConditionSettingCDC, ref findDeviceStruct, ref foundDeviceIndexList, false, changeToDeviceAddress))
            {
                TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerConditionForVisibleCondition(ref visibleCondition, true, triggerConditionSettingCDC);
                triggerConditionSettingCDC.VisibleCondition = visibleCondition;
                if (triggerConditionSettingCDC.ArrVisibleByteCode != null)
                {
                    arrVisibleByteCode = GenerateIntermediateCode(visibleCondition, triggerConditionSettingCDC.VisibleDataType);
                    if (arrVisibleByteCode.Count > 0)
                    {
                        triggerConditionSettingCDC.ArrVisibleByteCode = arrVisibleByteCode;
                    }
                }
            }
        }

        /// <summary>
        /// Compiles a condition into byte code by wrapping it in a script that sets TRUEFLAG. For
        /// condition "D0 &gt; 5" the script is "if(D0 &gt; 5){TRUEFLAG = 1;}else{TRUEFLAG = 0;}".
        /// On success the bytes are copied from ScriptCompiler.CCode.ArrByteCode into a new list,
        /// so the caller holds its own list. Any other result returns an empty list, and the error
        /// text is not used.
        /// </summary>
        private List<byte> GenerateIntermediateCode(string condition, WindOINV3.CDC.eDataType dataType)
        {
            List<byte> arrByteCode = new List<byte>();

            int ret;
            string strConsolidatedError;
            IScript c_Script;
            c_Script = new WindLDR.ScriptManager.ScriptClass.Script();
            // The CDC data type is mapped to the script's data type, which in turn selects the
            // compile data type through ConfigManager.
            c_Script.ScriptDataType = CDC.Helper.GetScriptDataType(dataType);
            c_Script.ScriptData = "if(" + condition + "){TRUEFLAG = 1;}else{TRUEFLAG = 0;}";
            ScriptManager.ScriptInterfaces.IScriptCode importScriptCode;
            importScriptCode = c_Script.ScriptCode;
            ret = WindLDR.ScriptManager.ScriptHandler.Instance.Compile(c_Script.ScriptData,
                                                                                  ConfigManager.Instance.GetDataType(c_Script.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV),
                                                                                                                               ScriptLauncher.WNV,
                                                                                                                              ref importScriptCode,
                                                                                                                            false,
                                                                                                                                   out strConsolidatedError);
            // Only a return value of 1 counts as success.
            if (ret == 1)
            {
                arrByteCode.Clear();
                for (int nArry = 0; nArry < WindLDR.ScriptManager.ScriptCompiler.CCode.ArrByteCode.Count; nArry++)
                {
                    arrByteCode.Add(WindLDR.ScriptManager.ScriptCompiler.CCode.ArrByteCode[nArry]);
                }
            }

            return arrByteCode;
        }

        /// <summary>
        /// In exit mode, it resolves the referenced condition and scans it at once. The || skips
        /// the visible side when the input side already had a hit. Otherwise it only queues the ID
        /// on both the input and the visible list for GetFoundDeviceDictInTriggerCondition. An ID
        /// of zero means no condition and is not queued. The lists do not check for duplicates, so
        /// an ID shared by several properties is queued once per property.
        /// </summary>
        public bool GetFoundTriggerConditionIds(TriggerConditionCDC triggerConditionCDC, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isFind = false;
            if (findDeviceStruct.FindExitMode)
            {
                // An unknown ID resolves to an empty settings object rather than null.
                if (GetFoundDeviceDictInInputTriggerCondition(GetTriggerConditionSettingCDCById(triggerConditionCDC.DeviceORTriggerCondtnID), ref findDeviceStruct)
                    || GetFoundDeviceDictInVisibleTriggerCondition(GetTriggerConditionSettingCDCById(triggerConditionCDC.DeviceORTriggerCondtnID), ref findDeviceStruct))
                {
                    isFind = true;
                }
            }
            else
            {
                if (triggerConditionCDC.DeviceORTriggerCondtnID != 0)
                {
                    findDeviceStruct.FoundInputTriggerConditionIdList.Add(triggerConditionCDC.DeviceORTriggerCondtnID);
                    isFind = true;
                }
                if (triggerConditionCDC.DeviceORTriggerCondtnID != 0)
                {
                    findDeviceStruct.FoundVisibleTriggerConditionIdList.Add(triggerConditionCDC.DeviceORTriggerCondtnID);
                    isFind = true;
                }
            }
            return isFind;
        }

        /// <summary>
        /// Looks up one tag name or address among the target devices and adds its index to
        /// foundDeviceIndexList once. A tag match is tried first, with the string as given.
        /// Otherwise the string is compared with FindDeviceAddressList, ignoring spaces: with
        /// addresses "D0" and "D 10", the input "D10" matches index 1. In GetAllDeviceMode an
        /// address that does not match is appended as a new target, so the same address matches
        /// normally on the next call.
        /// </summary>
        public bool GetFoundDeviceIndex(string tagNameOrAddress, ref List<int> foundDeviceIndexList, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isFind = false;
            int index = 0;
            string strTagName = string.Empty;
            Document tagDoc = null;

            TCE.ICore.Interfaces.IDevice deviceOut = findDeviceStruct.FindDeviceList.Where(dev => !string.IsNullOrEmpty(dev.Tag) && string.Equals(dev.Tag, tagNameOrAddress)).FirstOrDefault();
            // isDeviceAddressSelected is a class field. When it is set and this is not a
            // bit-device replace, the address is reduced to its word address before the address
            // comparison. The tag comparison above has already used the original string.
            if (isDeviceAddressSelected && !findDeviceStruct.IsBitDeviceReplace)
            {
                tagNameOrAddress = WindOINV3.CDC.Helper.GetWordDeviceAddress(tagNameOrAddress);
            }
            // find device by device name or device address
            if (deviceOut != null || (!string.IsNullOrWhiteSpace(tagNameOrAddress)
                && findDeviceStruct.FindDeviceAddressList.Where(address => string.Equals(address.Replace(" ", ""), tagNameOrAddress.Replace(" ", ""))).ToList().Count > 0))// user set tag empty, need to compare the address
            {
                isFind = true;
                if (deviceOut != null)
                {
                    index = findDeviceStruct.FindDeviceList.IndexOf(deviceOut);
                }
                else
                {
                    // First picks the first address that is equal when spaces are ignored. IndexOf
                    // then gives its position in the list.
                    index = findDeviceStruct.FindDeviceAddressList.IndexOf(findDeviceStruct.FindDeviceAddressList.First(address => string.Equals(address.Replace(" ", ""), tagNameOrAddress.Replace(" ", ""))));
                }
                if (!foundDeviceIndexList.Contains(index))
                {
                    foundDeviceIndexList.Add(index);
                }
            }
            // get all device
            else if (findDeviceStruct.GetAllDeviceMode && !string.IsNullOrWhiteSpace(tagNameOrAddress))
            {
                isFind = true;
                findDeviceStruct.FindDeviceAddressList.Add(tagNameOrAddress);
                // A blank Device stands in when no device is found for the address. This keeps
                // FindDeviceList the same length as FindDeviceAddressList, so Count - 1 is the new
                // index in both.
                deviceOut = NV3HelperFunctions.GetDeviceForDeviceAddress(ref tagNameOrAddress, ref strTagName, ref tagDoc) ?? new Device() as TCE.ICore.Interfaces.IDevice;
                findDeviceStruct.FindDeviceList.Add(deviceOut);
                foundDeviceIndexList.Add(findDeviceStruct.FindDeviceAddressList.Count - 1);
            }
            return isFind;
        }

        /// <summary>
        /// Records in FoundDeviceDict, for each index, which object and which of its properties use
        /// that device. For example, index 2 found through property P and then property Q of object
        /// A gives dict[2][A] = [P, Q], and a second P is ignored. A null propertyInfo, as the
        /// trigger condition callers pass, is stored only when the index or the object entry is
        /// first created. Object keys are compared with their Equals and GetHashCode.
        /// </summary>
        public void AddDeviceInfo(object obj, PropertyInfo propertyInfo, List<int> foundDeviceIndexList, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            foreach (int index in foundDeviceIndexList)
            {
                if (!findDeviceStruct.FoundDeviceDict.ContainsKey(index))
                {
                    List<PropertyInfo> barr = new List<PropertyInfo>() { propertyInfo };
                    Dictionary<object, List<PropertyInfo>> dictPropertyInfoList = new Dictionary<object, List<PropertyInfo>>();
                    dictPropertyInfoList.Add(obj, barr);
                    findDeviceStruct.FoundDeviceDict.Add(index, dictPropertyInfoList);
                }
                else if (!findDeviceStruct.FoundDeviceDict[index].ContainsKey(obj))
                {
                    List<PropertyInfo> arper = new List<PropertyInfo>() { propertyInfo };
                    findDeviceStruct.FoundDeviceDict[index].Add(obj, arper);
                }
                else if (propertyInfo != null && !findDeviceStruct.FoundDeviceDict[index][obj].Contains(propertyInfo))
                {
                    findDeviceStruct.FoundDeviceDict[index][obj].Add(propertyInfo);
                }
            }
        }

        /// <summary>
        /// Searches each element of the list as a struct. Each element is copied to a local because
        /// a foreach variable cannot be passed by ref; this is a search with no replaceDevice, so
        /// nothing is written back to the list.
        /// </summary>
        private bool GetFoundDeviceDictInListStruct(IList objList, ref List<int> foundDeviceIndexList, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isFind = false;

            if (objList != null && objList.Count > 0)
            {
                foreach (object item in objList)
                {
                    object tempItem = item;
                    if (GetOrReplaceFoundDeviceDictInStruct(ref tempItem, ref foundDeviceIndexList, ref findDeviceStruct))
                    {
                        isFind = true;
                        if (findDeviceStruct.FindExitMode)
                            break;
                    }
                }
            }
            return isFind;
        }

        /// <summary>
        /// Reflects over the public properties of obj and handles only string properties whose
        /// DeviceType is "Support Device". With no replaceDevice and replaceToEmpty false it only
        /// searches. Otherwise it writes the replacement into each property that refers to the
        /// device at foundDeviceIndexList[0]. A boxed struct is changed inside its box, which the
        /// caller holds through the ref parameter. Any exception ends the loop and returns the
        /// result gathered so far.
        /// </summary>
        public bool GetOrReplaceFoundDeviceDictInStruct(ref object obj, ref List<int> foundDeviceIndexList, ref FIND_DEVICE_STRUCT findDeviceStruct, string replaceDevice = null, bool replaceToEmpty = false, Dictionary<PropertyInfo, List<string>> needToRemoveDevicePropertyInfoDict = null)
        {
            bool isFind = false;
            // Localized text that marks an unregistered device. A property holding exactly this
            // text is skipped in both modes.
            string noneDeviceString = XMLResourceManager.Default.GetMLString("WNV_MESSAGEDISPLAY_PROPERTIES_GENERAL_UNREGISTERED_DEVICE_50");

            try
            {
                if (obj != null)
                {
                    foreach (PropertyInfo propertyInfo in obj.GetType().GetProperties())
                    {
                        WNVDeviceAttribute customAttribute = Attribute.GetCustomAttribute(propertyInfo, typeof(WNVDeviceAttribute)) as WNVDeviceAttribute;
                        // IsDefined is tested first, so DeviceType is read only when the attribute
                        // fetched above is not null.
                        if (Attribute.IsDefined(propertyInfo, typeof(WNVDeviceAttribute)) && string.Equals(customAttribute.DeviceType, "Support Device"))
                        {
                            string tagNameOrAddress = propertyInfo.GetValue(obj, null) as string;
                            if (!noneDeviceString.Equals(tagNameOrAddress)) // ignore unregister device
                            {
                                if (string.IsNullOrEmpty(replaceDevice) && !replaceToEmpty)
                                {
                                    if (GetFoundDeviceIndex(tagNameOrAddress, ref foundDeviceIndexList, ref findDeviceStruct))
                                    {
                                        isFind = true;
                                        if (findDeviceStruct.FindExitMode)
                                            break;
                                    }
                                }
                                else
                                {
                                    // CheckIfNeedToRemoveDevice may turn replaceDevice into a
                                    // different value for this property, using
                                    // needToRemoveDevicePropertyInfoDict.
                                    string finalReplaceDevice = CheckIfNeedToRemoveDevice(replaceDevice, propertyInfo, needToRemoveDevicePropertyInfoDict);
                                    string getDeviceAddress = tagNameOrAddress;
                                    if (isDeviceAddressSelected && !findDeviceStruct.IsBitDeviceReplace)
                                    {
                                        getDeviceAddress = WindOINV3.CDC.Helper.GetWordDeviceAddress(tagNameOrAddress);
                                    }
                                    // An empty current value is considered only when replacing to
                                    // empty; otherwise the property is skipped.
                                    if (!string.IsNullOrEmpty(tagNameOrAddress) || replaceToEmpty)
                                    {
                                        // Only the first found index is the replacement target. It
                                        // is compared by tag, and also by address when the tag
                                        // differs.
                                        if (string.Equals(findDeviceStruct.FindDeviceList[foundDeviceIndexList[0]].Tag, getDeviceAddress)
                                            || string.Equals(findDeviceStruct.FindDeviceAddressList[foundDeviceIndexList[0]], getDeviceAddress))
                                        {
                                            if (isDeviceAddressSelected && !findDeviceStruct.IsBitDeviceReplace)
                                            {
                                                // In word-address mode the new value is built from
                                                // the old full address and the replacement, rather
                                                // than written as given.
                                                finalReplaceDevice = WindOINV3.CDC.Helper.GetReplacedDeviceAddress(tagNameOrAddress, finalReplaceDevice);
                                            }
                                            propertyInfo.SetValue(obj, finalReplaceDevice, null);
                                            isFind = true;
                                        }
                                        else
                                            continue;
                                    }
                                    else
                                        continue;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return isFind;
        }

        /// <summary>
        /// Second pass over the trigger condition IDs queued by GetFoundTriggerConditionIds: each
        /// input ID is scanned on its input side, and each visible ID on its visible side. With
        /// isCopyFromOtherInstance the settings come from the supplied RegTrigCondtnMap through
        /// GetTriggerConditionData; otherwise they come from the manager's own map. Every queued ID
        /// is scanned, with no exit-mode check.
        /// </summary>
        public bool GetFoundDeviceDictInTriggerCondition(ref FIND_DEVICE_STRUCT findDeviceStruct, bool isCopyFromOtherInstance = false, Dictionary<ulong, sRegCondtnOccuranceData> RegTrigCondtnMap = null)
        {
            bool isFind = false;
            if (isCopyFromOtherInstance)
            {
                foreach (ulong triggerConditionId in findDeviceStruct.FoundInputTriggerConditionIdList)
                {
                    TriggerConditionSettingCDC triggerConditionSettingCDC = GetTriggerConditionData(RegTrigCondtnMap, triggerConditionId);
                    if (GetFoundDeviceDictInInputTriggerCondition(triggerConditionSettingCDC, ref findDeviceStruct))
                    {
                        isFind = true;
                    }
                }
                foreach (ulong triggerConditionId in findDeviceStruct.FoundVisibleTriggerConditionIdList)
                {
                    TriggerConditionSettingCDC triggerConditionSettingCDC = GetTriggerConditionData(RegTrigCondtnMap, triggerConditionId);
                    if (GetFoundDeviceDictInVisibleTriggerCondition(triggerConditionSettingCDC, ref findDeviceStruct))
                    {
                        isFind = true;
                    }
                }
            }
            else
            {
                foreach (ulong triggerConditionId in findDeviceStruct.FoundInputTriggerConditionIdList)
                {
                    if (GetFoundDeviceDictInInputTriggerCondition(GetTriggerConditionSettingCDCById(triggerConditionId), ref findDeviceStruct))
                    {
                        isFind = true;
                    }
                }
                foreach (ulong triggerConditionId in findDeviceStruct.FoundVisibleTriggerConditionIdList)
                {
                    if (GetFoundDeviceDictInVisibleTriggerCondition(GetTriggerConditionSettingCDCById(triggerConditionId), ref findDeviceStruct))
                    {
                        isFind = true;
                    }
                }
            }
            return isFind;
        }

        /// <summary>
        /// Looks up the setting in TriggerConditionManager.Default.RegTrigCondtnMap. It never
        /// returns null: a missing ID gives a new, empty TriggerConditionSettingCDC.
        /// </summary>
        private TriggerConditionSettingCDC GetTriggerConditionSettingCDCById(ulong triggerConditionId)
        {
            TriggerConditionSettingCDC triggerConditionSettingCDC = new TriggerConditionSettingCDC();
            sRegCondtnOccuranceData regcondtnOccurance;
            if (TriggerConditionManager.TriggerConditionManager.Default.RegTrigCondtnMap.TryGetValue(triggerConditionId, out regcondtnOccurance))
            {
                triggerConditionSettingCDC = regcondtnOccurance.m_TriggerCondtnSettingCDC;
            }
            return triggerConditionSettingCDC;
        }

        /// <summary>
        /// Scans the operands of the input condition into a new index list. The settings object
        /// itself is then recorded, with a null property, for every index found. An empty list adds
        /// nothing, and null settings return false.
        /// </summary>
        public bool GetFoundDeviceDictInInputTriggerCondition(TriggerConditionSettingCDC triggerConditionSettingCDC, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isFind = false;
            if (triggerConditionSettingCDC != null)
            {
                List<int> foundDeviceIndexList = new List<int>();
                isFind = GetOrReplaceFoundDeviceDictInTriggerConditionOperands(ref triggerConditionSettingCDC, ref findDeviceStruct, ref foundDeviceIndexList, true);
                AddDeviceInfo(triggerConditionSettingCDC, null, foundDeviceIndexList, ref findDeviceStruct);
            }
            return isFind;
        }

        /// <summary>
        /// The visible-condition counterpart of the input scan: the false flag selects the visible
        /// operands, and hits are recorded the same way against the settings object.
        /// </summary>
        public bool GetFoundDeviceDictInVisibleTriggerCondition(TriggerConditionSettingCDC triggerConditionSettingCDC, ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isFind = false;
            if (triggerConditionSettingCDC != null)
            {
                List<int> foundDeviceIndexList = new List<int>();
                isFind = GetOrReplaceFoundDeviceDictInTriggerConditionOperands(ref triggerConditionSettingCDC, ref findDeviceStruct, ref foundDeviceIndexList, false);
                AddDeviceInfo(triggerConditionSettingCDC, null, foundDeviceIndexList, ref findDeviceStruct);
            }
            return isFind;
        }

        #endregion

    }
}

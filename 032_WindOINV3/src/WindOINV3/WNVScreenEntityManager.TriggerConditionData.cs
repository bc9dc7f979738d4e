/*
 * Collects message text IDs for alarm log displays, rewrites device operands in trigger
 * conditions, re-registers trigger conditions after paste or delete, and carries driver and device
 * data through the clipboard. Text IDs go through AddTextForAlarmLogDisplay into AddTextIDToList,
 * which shares handledTextIdDic so that each missing text is handled once. Trigger-condition
 * registration walks selected components and their nested groups, looking up earlier settings in a
 * map keyed by condition ID. On copy, driver files and used devices are serialized into
 * DataForClipboard. On paste, they are restored only when a component came from another process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using TCE.ICore.Data;
using TCE.ICore.Interfaces;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.TriggerConditionManager;
using WindOINV4.TagManager;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        /// <summary>
        /// Does anything only when Component is an alarm log display group. It uses the first
        /// AlarmLogDisplayComponent in the group, and only if its text browser is checked. The same
        /// idList instance it received is returned, with IDs added by AddTextIDToList.
        /// </summary>
        private List<int> AddTextForAlarmLogDisplay(List<int> idList, MessageBrowserCDC tempMessageBrawserCDC, MessageBrowserCDC messageBrowserCDCFromCopyInst, int displayGrp, GroupComponent Component, bool isPartLib = false)
        {
            if (IsGroupComponent(Component, "ALARMLOGDISPLAY"))
            {
                IComponent comp = null;
                // Only the first matching child counts; any later alarm log display in the group
                // is ignored.
                foreach (IComponent alarmLogComp in Component.ComponentList)
                {
                    if (alarmLogComp is AlarmLogDisplayComponent)
                    {
                        comp = alarmLogComp;
                        break;
                    }
                }

                if (comp != null)
                {
                    AlarmLogDisplayCDC alarmLogDisplayCDC = ((ShapeComponent)(PartObjectComponent)comp).partDataCDC as AlarmLogDisplayCDC;
                    if (alarmLogDisplayCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        for (int itemDataStructIndex = 0; itemDataStructIndex < alarmLogDisplayCDC.ItemDataStruct.Count; itemDataStructIndex++)
                        {
                            // Each item's IsTextIDUpdated flag is cleared, and the item is stored
                            // back at the same index before its TextID is passed on.
                            AlarmLogDisplayCDC.ITEMDATA itemDataStruct = alarmLogDisplayCDC.ItemDataStruct[itemDataStructIndex];
                            itemDataStruct.IsTextIDUpdated = false;
                            alarmLogDisplayCDC.ItemDataStruct[itemDataStructIndex] = itemDataStruct;

                            // Every item is looked up in the message browser's own
                            // DisplayTextGroupIndex, not in displayGrp.
                            AddTextIDToList(alarmLogDisplayCDC.ItemDataStruct[itemDataStructIndex].TextID, tempMessageBrawserCDC.DisplayTextGroupIndex,
                                ref idList, tempMessageBrawserCDC, messageBrowserCDCFromCopyInst, displayGrp, isPartLib);
                        }
                    }
                }
            }

            return idList;
        }

        /// <summary>
        /// IDs already in handledTextIdDic are skipped entirely. The message lookup uses textID -
        /// 1, so text ID 1 reads entry 0. For example, if ID 5 has text at entry 4, it is added to
        /// idList. If that entry is empty, 5 is recorded as handled and its group information is
        /// updated, and later calls for 5 do nothing.
        /// </summary>
        private void AddTextIDToList(int textID, int displayTextGroup, ref List<int> idList, MessageBrowserCDC tempMessageBrowserCDC, MessageBrowserCDC messageBrowserCDCFromCopyInst, int displayGrp, bool isPartLib = false)
        {
            if (!handledTextIdDic.ContainsKey(textID))
            {
                if (!string.IsNullOrEmpty(tempMessageBrowserCDC.GetMessageString(displayTextGroup, textID - 1)))
                {
                    // Keeps idList free of duplicates when several items share a text ID.
                    if (!idList.Contains(textID))
                    {
                        idList.Add(textID);
                    }
                }
                else
                {
                    // An ID of 0 is neither recorded as handled nor updated, so it can reach this
                    // branch again on later calls.
                    if (textID != 0)
                    {
                        // Marking the ID before the update call means the update runs at most once
                        // per ID while the dictionary keeps it.
                        handledTextIdDic.Add(textID, ConfirmationDialogBoxResult.Yes);
                        UpdateMessageGroupInformationForTextID(textID, messageBrowserCDCFromCopyInst, textID, true, isPartLib);
                    }
                }
            }
        }

        /// <summary>
        /// Every device operand in the input list whose device ID equals addressDevice gets
        /// changeToDevice as both its ID and its value. For example, operands A, B, A with
        /// addressDevice A become X, B, X. Non-device operands are never touched, even if their
        /// value matches.
        /// </summary>
        public void SetDeviceForTriggercondition(TriggerConditionSettingCDC trigger, string addressDevice, string changeToDevice)
        {
            List<sTriggerOperandInfo> arrInputOperands = trigger.arrInputOperands;
            for (int indexInputOperand = 0; indexInputOperand < arrInputOperands.Count; indexInputOperand++)
            {
                sTriggerOperandInfo item = arrInputOperands[indexInputOperand];
                // Equals here is the string Equals call, so the match is exact and case-sensitive.
                if (arrInputOperands[indexInputOperand].m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE && arrInputOperands[indexInputOperand].strDeviceID.Equals(addressDevice))
                {
                    item.strDeviceID = changeToDevice;
                    item.m_sVal = changeToDevice;
                    // The changed item is written back at its index so the list holds the updated
                    // operand.
                    trigger.arrInputOperands[indexInputOperand] = item;
                }
            }

            // The condition text is reformatted after the operands change, through a ref
            // parameter, and the result is stored back on the trigger.
            string input = trigger.InputCondition;
            TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerCondition(ref input, true, trigger);
            trigger.InputCondition = input;
        }

        /// <summary>
        /// Same rewrite as SetDeviceForTriggercondition, but applied to the visible operands and
        /// the visible condition text.
        /// </summary>
        public void SetDeviceForVisibleTriggercondition(TriggerConditionSettingCDC trigger, string addressDevice, string changeToDevice)
        {
            List<sTriggerOperandInfo> arrVisibleOperands = trigger.arrVisibleOperands;
            for (int indexVisibleOperand = 0; indexVisibleOperand < arrVisibleOperands.Count; indexVisibleOperand++)
            {
                sTriggerOperandInfo item = arrVisibleOperands[indexVisibleOperand];
                if (arrVisibleOperands[indexVisibleOperand].m_eTriggerOperand == eTriggerOperandType.E_OPERAND_DEVICE && arrVisibleOperands[indexVisibleOperand].strDeviceID.Equals(addressDevice))
                {
                    item.strDeviceID = changeToDevice;
                    item.m_sVal = changeToDevice;
                    trigger.arrVisibleOperands[indexVisibleOperand] = item;
                }
            }

            // Reformatted only after every matching operand has been replaced.
            string visible = trigger.VisibleCondition;
            TriggerConditionManager.TriggerConditionManager.Default.FormatTriggerConditionForVisibleCondition(ref visible, true, trigger);
            trigger.VisibleCondition = visible;
        }

        //Registers TCs again on redo of delete or paste operations.
        public void SetTriggerConditionData(List<IComponent> lstSelectedComponent, Dictionary<ulong,RegCondtnOccuranceData.sRegCondtnOccuranceData> regTrigCondtnMap, bool isDelete = false)
        {
            // Each top-level selection is handled on its own; nested groups are walked further
            // down.
            foreach (IComponent component in lstSelectedComponent)
            {
                RegisterUpdatedTriggerConditions(regTrigCondtnMap, component, isDelete);
            }
            return;
        }

        /// <summary>
        /// Part objects are registered directly. A group's direct children are passed on, and
        /// RegisterUpdatedTriggCondition recurses into any nested group. Other component kinds are
        /// ignored.
        /// </summary>
        private void RegisterUpdatedTriggerConditions(Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> regTrigCondtnMap, IComponent comp, bool isDelete)
        {
            if (comp is PartObjectComponent)
            {
                RegisterUpdatedTriggCondition(regTrigCondtnMap, comp, isDelete);
            }
            else if (comp is GroupComponent)
            {
                foreach (Component component in ((GroupComponent)comp).ComponentList)
                {
                    RegisterUpdatedTriggCondition(regTrigCondtnMap,component,isDelete);
                }
            }
        }

        /// <summary>
        /// Finds the earlier setting by the component's current DeviceORTriggerCondtnID. It
        /// registers only when a non-null setting is stored for that ID.
        /// </summary>
        private static void RegisterUpdatedTriggCondition(Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> regTrigCondtnMap, IComponent comp, bool isDelete = false)
        {
            if (comp is PartObjectComponent)
            {
                RegCondtnOccuranceData.sRegCondtnOccuranceData oldRegCondtnOccuranceData;
                regTrigCondtnMap.TryGetValue(((ShapeComponent)(comp as PartObjectComponent)).partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID, out oldRegCondtnOccuranceData);
                if (oldRegCondtnOccuranceData.m_TriggerCondtnSettingCDC != null)
                {
                    // The manager receives a clone of the stored setting, not the map's own
                    // object.
                    TriggerConditionSettingCDC oldTrigCondtnSettingCDC = (TriggerConditionSettingCDC)oldRegCondtnOccuranceData.m_TriggerCondtnSettingCDC.Clone();
                    // Registration happens if any one of these holds: the input trigger type is
                    // not empty, the input data type is neither empty nor -1, the visible trigger
                    // type is not external, or the visible data type is neither empty nor -1.
                    if (oldTrigCondtnSettingCDC.InputTriggerType != eTriggerType.E_EMPTY ||
                        (oldTrigCondtnSettingCDC.InputDataType != eDataType.DATATYPE_EMPTY && (int)oldTrigCondtnSettingCDC.InputDataType != -1) ||
                        ((oldTrigCondtnSettingCDC.VisibleTriggerType != eTriggerType.TRIGGER_TYPE_EXTERNAL) ||
                        (oldTrigCondtnSettingCDC.VisibleDataType != eDataType.DATATYPE_EMPTY && (int)oldTrigCondtnSettingCDC.VisibleDataType != -1)))
                    {
                        if (!isDelete)
                        {
                            //Should reset the DeviceORTriggCondnID before call to register. Should not before because we need previous
                            //TC data to update or deregister in case of delete and redo of delete. So setting this only in case of PASTE and redo of PASTE operation
                            ((ShapeComponent)(comp as PartObjectComponent)).partDataCDC.TriggerConditionCDC.DeviceORTriggerCondtnID = 0;
                        }

                        // Passes the component's condition, the cloned earlier setting and the
                        // delete flag together so the manager can tell paste from delete.
                        TriggerConditionManager.TriggerConditionManager.Default.RegisterTriggerCondtn(((ShapeComponent)(comp as PartObjectComponent)).partDataCDC.TriggerConditionCDC,
                                                                                                      oldTrigCondtnSettingCDC, isDelete);                    
                    }
                }
            }
            else if (comp is GroupComponent)
            {
                foreach (IComponent component in ((GroupComponent)comp).ComponentList)
                {
                    RegisterUpdatedTriggCondition(regTrigCondtnMap, component, isDelete);
                }
            }
        }

        /// <summary>
        /// Returns the stored setting for the ID, or null when the ID is absent or has no setting.
        /// The object returned is the map's own, not a copy.
        /// </summary>
        private TriggerConditionSettingCDC GetTriggerConditionData(Dictionary<ulong, RegCondtnOccuranceData.sRegCondtnOccuranceData> regTrigCondtnMap, ulong triggerConditionID)
        {
            RegCondtnOccuranceData.sRegCondtnOccuranceData regCondtnOccuranceData;
            TriggerConditionSettingCDC triggerConditionSetting = null;
            regTrigCondtnMap.TryGetValue(triggerConditionID, out regCondtnOccuranceData);
            if (regCondtnOccuranceData.m_TriggerCondtnSettingCDC != null)
            {
                triggerConditionSetting = regCondtnOccuranceData.m_TriggerCondtnSettingCDC;
            }
            return triggerConditionSetting;
        }

        //Supports copy and paste between different versions.
        private void SetCommunicationDriverInformationForCopy(ref DataForClipboard dataForClipboard)
        {
            // A fresh list replaces any earlier driver entries on each copy.
            dataForClipboard.CommunicationProgramfiles = new List<string>();

            //Add driver information to CopyData
            for (int driverCount = 1; driverCount < NV3ProgramFiles.Default.programFilesForAll.Count; driverCount++)
            {
                ProgramFile programFile = NV3ProgramFiles.Default.programFilesForAll[driverCount];
                if (!string.IsNullOrEmpty(programFile.HostPLCName))
                {
                    dataForClipboard.CommunicationProgramfiles.Add(programFile.Serialize());
                }
            }

            // Cross-reference information is created first, and then the host and HG tag files in
            // the temporary folder are read as the initial used-device list.
            WNVManager.Default.CreateCrossReferenceInformation();
            NV4TagFileSerializer nv4TagFileSerializer = new NV4TagFileSerializer();
            List<IDevice> usedDeviceList = nv4TagFileSerializer.ReadHostAndHGTagFiles(WNVManager.Default.TemporaryFolderPath, null);
            
            // true selects the copy-side search; the paste path calls the same method with false.
            FIND_DEVICE_STRUCT findDeviceStruct = FindAllDevicesInDataForClipboard(dataForClipboard, true);
            findDeviceStruct.FindDeviceAddressList.ForEach(
                delegate(string device)
                {
                    // Addresses not matched by AllocationNo in the tag-file devices are looked up
                    // in the open documents. Velledex strings and normal addresses use different
                    // lookups, and devices that are not found are skipped.
                    if (!usedDeviceList.Any(d => d.AllocationNo == device))
                    {
                        IDevice projectDevice = null;
                        if (NV3HelperFunctions.IsVelledexString(device))
                        {
                            projectDevice = NV3HelperFunctions.GetVelledexDeviceFromDocument(device, TCE.TCEManager.Instance.DocMgr.Documents);
                        }
                        else
                        {
                            projectDevice = NV3HelperFunctions.GetNormalDeviceFromDocument(device, TCE.TCEManager.Instance.DocMgr.Documents);
                        }
                        if (projectDevice != null)
                        {
                            usedDeviceList.Add(projectDevice);
                        }
                    }
                });

            // Keeps only devices whose AllocationNo is among the addresses found in the copied
            // data. For example, tag files give A and B, the clipboard uses B and C, and C is
            // found in the documents: the result is B and C serialized, and A is dropped.
            dataForClipboard.UsedProjectDeviceList = usedDeviceList.Where(device => findDeviceStruct.FindDeviceAddressList.Contains(device.AllocationNo)).Select(device => (device as Device).Serialize()).ToList();
            
        }

        /// <summary>
        /// An empty selection, or one made entirely in this process, leaves everything unchanged.
        /// </summary>
        private void ValidateDevicesOnPaste(DataForClipboard dataForClipboard)
        {
            List<IComponent> selectedComponents = dataForClipboard.LstSelectedComponent;

            bool isDifferentProcessID = false;
            foreach (IComponent component in selectedComponents)
            {
                // A single component from another process ID is enough to treat the whole paste as
                // coming from another instance.
                if (component.ProcessID != Process.GetCurrentProcess().Id)
                {
                    isDifferentProcessID = true;
                    break;
                }
            }
            if (isDifferentProcessID)
            {
                // Drivers are restored from the serialized program files before the devices are
                // rebuilt.
                SetCommunicationDriverInformationForPaste(dataForClipboard.CommunicationProgramfiles);
                // The shared reuse list is replaced with devices deserialized from the clipboard,
                // before the find and validate calls that follow. The validation result is stored
                // in the active screen's IsDeviceRemoved.
                NV3HelperFunctions.ReuseProjectDeviceList = dataForClipboard.UsedProjectDeviceList.Select(device =>
                {
                    Device projectDevice = new Device();
                    projectDevice.DeSerialize(device);
                    return (IDevice)projectDevice;
                }).ToList();
                FIND_DEVICE_STRUCT findDeviceStruct = FindAllDevicesInDataForClipboard(dataForClipboard, false);
                (WNVManager.Default.ActiveScreen.GetComponent() as ScreenPropertyComponent).IsDeviceRemoved = ValidateDevicesForConvert(findDeviceStruct, dataForClipboard, false); 
            }
        }
    }
}

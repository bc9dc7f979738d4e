/*
 * Finds where project devices are used across the project's settings objects, scripts and trigger
 * conditions, and in some places rewrites a found device with a replacement. Each
 * GetFoundDeviceDictIn… method walks one settings area and hands its items to the shared search
 * helpers, passing one FIND_DEVICE_STRUCT by reference so that every area adds to the same search
 * state. When FindExitMode is set, a search stops at its first hit; otherwise it keeps going and
 * gathers every hit. RefreshAllDeviceHolderSettingsCDCList runs one such existence check per
 * settings object and per screen on the thread pool, blocks until the last one finishes, and so
 * rebuilds the set of settings names that hold any device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using System.Threading;
using TALVINIA.WNV;
using WindOINV3.Common.MultiOIType;
using WindLDR.ScriptManager.ScriptCompiler;
using ScriptManager.CDC;
using WindOINV3.CDC;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager;

namespace WindOINV3
{
    /// <summary>
    /// EntityManager class for project.
    /// To find the device which is used in screen and its components.
    /// </summary>
    public partial class WNVScreenEntityManager
    {

        #region Non-Public Methods

        /// <summary>
        /// Searches or rewrites the device-memory operands of one trigger condition, using the
        /// input operands when isInputType is true and the visible operands otherwise. Operands of
        /// any other type are skipped. With no replaceDevice it only searches, and stops at the
        /// first hit when FindExitMode is set. With a replaceDevice it rewrites every matching
        /// operand, never stops early, and needs foundDeviceIndexList to hold at least one index;
        /// the first index picks the device to match. Returns true if any operand was found or
        /// replaced.
        /// </summary>
        public bool GetOrReplaceFoundDeviceDictInTriggerConditionOperands(ref WindOINV3.CDC.TriggerConditionSettingCDC triggerConditionSettingCDC, ref FIND_DEVICE_STRUCT findDeviceStruct, ref List<int> foundDeviceIndexList, bool isInputType, string replaceDevice = null)
        {
            bool isDeviceFounded = false;
            string deviceName;
            // The list is taken by reference, so the replacements made below change the trigger
            // condition itself.
            List<WindOINV3.CDC.sTriggerOperandInfo> arrOperandInfo = triggerConditionSettingCDC.arrInputOperands;
            if (!isInputType)
            {
                arrOperandInfo = triggerConditionSettingCDC.arrVisibleOperands;
            }

            if (arrOperandInfo.Count > 0)
            {
                for (int i = 0; i < arrOperandInfo.Count; i++)
                {
                    if (arrOperandInfo[i].m_eTriggerOperand == WindOINV3.CDC.eTriggerOperandType.DeviceMemory)
                    {
                        deviceName = (string)arrOperandInfo[i].strDeviceID;
                        if (string.IsNullOrEmpty(replaceDevice))
                        {
                            // GetFoundDeviceIndex is given the shared index list and search state,
                            // and its result alone decides whether this operand counts as found.
                            if (GetFoundDeviceIndex(deviceName, ref foundDeviceIndexList, ref findDeviceStruct))
                            {
                                isDeviceFounded = true;
                                if (findDeviceStruct.FindExitMode)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            string replaceDeviceTemp = replaceDevice;
                            string deviceNameTemp = deviceName;
                            // In address mode without bit replacement, the stored name is reduced
                            // to its word device address before the comparison, so an operand
                            // matches on its word address as well as on its exact name.
                            if (isDeviceAddressSelected && !findDeviceStruct.IsBitDeviceReplace)
                            {
                                deviceNameTemp = WindOINV3.CDC.Helper.GetWordDeviceAddress(deviceName);
                            }

                            // An operand matches when its name, or its word address, equals either
                            // the tag or the address of the device picked by the first found
                            // index.
                            if (!string.IsNullOrEmpty(deviceName) && (string.Equals(findDeviceStruct.FindDeviceList[foundDeviceIndexList[0]].Tag, deviceNameTemp) || string.Equals((string)findDeviceStruct.FindDeviceAddressList[foundDeviceIndexList[0]], deviceNameTemp)))
                            {
                                // A new operand is built from the old one and stored back at the
                                // same index, so the list entry itself is replaced rather than
                                // edited in place.
                                WindOINV3.CDC.sTriggerOperandInfo sTriggerOperandInfoData = new sTriggerOperandInfo(arrOperandInfo[i]);
                                if (isDeviceAddressSelected && !findDeviceStruct.IsBitDeviceReplace)
                                {
                                    // The replacement is derived from the operand's original full
                                    // name, not from the reduced word address, so what
                                    // GetReplacedDeviceAddress returns for that name becomes the
                                    // new device.
                                    replaceDeviceTemp = WindOINV3.CDC.Helper.GetReplacedDeviceAddress(deviceName, replaceDevice);
                                }
                                sTriggerOperandInfoData.strDeviceID = replaceDeviceTemp;
                                // Both the device id and the value field get the new name, so the
                                // two stay in step after the rewrite.
                                sTriggerOperandInfoData.m_sVal = replaceDeviceTemp;
                                arrOperandInfo[i] = sTriggerOperandInfoData;

                                isDeviceFounded = true;
                            }
                        }
                    }
                }
            }
            return isDeviceFounded;
        }

        /// <summary>
        /// Searches each user communication protocol in this order: its normal command list as a
        /// whole, then the data settings of each normal command, then the same two levels for the
        /// inching commands, but only when IsProtocolInchingUsed reports inching in use. Returns
        /// false when the communication settings or their protocol list are null or empty.
        /// </summary>
        public bool GetFoundDeviceDictInUserCommunicationSettings(ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isDeviceFounded = false;
            if (WNVManager.Default.projectSettingCDC.UserCommunicationCDC != null && WNVManager.Default.projectSettingCDC.UserCommunicationCDC.ArrProtocolCDC != null && WNVManager.Default.projectSettingCDC.UserCommunicationCDC.ArrProtocolCDC.Count > 0)
            {
                foreach (ProtocolCDC ObjProtocolCDC in WNVManager.Default.projectSettingCDC.UserCommunicationCDC.ArrProtocolCDC)
                {
                    // The command list is searched as an item in its own right before the data
                    // settings of the commands inside it.
                    if (GetFoundDeviceDictInListCDC(ObjProtocolCDC.NormalCommandList, ref findDeviceStruct))
                    {
                        isDeviceFounded = true;
                        if (findDeviceStruct.FindExitMode)
                        {
                            break;
                        }
                    }

                    if (ObjProtocolCDC.NormalCommandList != null && ObjProtocolCDC.NormalCommandList.Count > 0)
                    {
                        foreach (CommandSettingCDC objCommandSettingCDC in ObjProtocolCDC.NormalCommandList)
                        {
                            if (GetFoundDeviceDictInListCDC(objCommandSettingCDC.arrDataSettingCDC, ref findDeviceStruct))
                            {
                                isDeviceFounded = true;
                                if (findDeviceStruct.FindExitMode)
                                {
                                    // This break only leaves the loop over commands; the check at
                                    // the end of the protocol body is what ends the protocol loop.
                                    // So after a hit here, the inching lists of the same protocol
                                    // are still searched before the search stops.
                                    break;
                                }
                            }
                        }
                    }

                    // Inching commands are searched only when the protocol's InchingUse setting
                    // passes this check, so devices in unused inching commands are never reported.
                    if (WNVManager.Default.IsProtocolInchingUsed(ObjProtocolCDC.InchingUse, false))
                    {
                        if (GetFoundDeviceDictInListCDC(ObjProtocolCDC.InchingCommandList, ref findDeviceStruct))
                        {
                            isDeviceFounded = true;
                            if (findDeviceStruct.FindExitMode)
                            {
                                break;
                            }
                        }

                        if (ObjProtocolCDC.InchingCommandList != null && ObjProtocolCDC.InchingCommandList.Count > 0)
                        {
                            foreach (CommandSettingCDC objCommandSettingCDC in ObjProtocolCDC.InchingCommandList)
                            {
                                if (GetFoundDeviceDictInListCDC(objCommandSettingCDC.arrDataSettingCDC, ref findDeviceStruct))
                                {
                                    isDeviceFounded = true;
                                    if (findDeviceStruct.FindExitMode)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Ends the protocol loop after a hit found in the inner command loops, whose
                    // breaks exit only those loops.
                    if (isDeviceFounded && findDeviceStruct.FindExitMode)
                    {
                        break;
                    }
                }
            }
            return isDeviceFounded;
        }

        /// <summary>
        /// Searches the communication interface list through GetFoundDeviceDictInListCDC. The loop
        /// runs once per interface but passes the whole list every time; with FindExitMode set, the
        /// first hit ends it.
        /// </summary>
        public bool GetFoundDeviceDictInCommunicationInterface(ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isDeviceFounded = false;
            for (int i = 0; i < WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Count; i++)
            {
                if (GetFoundDeviceDictInListCDC(WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC, ref findDeviceStruct))
                {
                    isDeviceFounded = true;
                    if (findDeviceStruct.FindExitMode)
                    {
                        break;
                    }
                }
            }
            return isDeviceFounded;
        }

        /// <summary>
        /// Searches the alarm log settings object, then its channel array. The channel search is
        /// skipped only when the first search already found a device and FindExitMode is set.
        /// </summary>
        public bool GetFoundDeviceDictInAlarmLogSettings(ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isDeviceFounded = false;
            isDeviceFounded = GetFoundDeviceDictInCDC(WNVManager.Default.alarmlogSettingsCDC, ref findDeviceStruct);

            if (!isDeviceFounded || !findDeviceStruct.FindExitMode)
            {
                // The compound OR keeps a true result from the first search even when the channel
                // search finds nothing.
                isDeviceFounded |= GetFoundDeviceDictInListCDC(WNVManager.Default.alarmlogSettingsCDC.AlarmLogChannelArray, ref findDeviceStruct);
            }
            return isDeviceFounded;
        }

        /// <summary>
        /// Same two-step search as the alarm log method, applied to the data log settings and their
        /// channel array.
        /// </summary>
        public bool GetFoundDeviceDictInDataLogSettings(ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isDeviceFounded = false;
            isDeviceFounded = GetFoundDeviceDictInCDC(WNVManager.Default.ChannelDataSettingsCDC, ref findDeviceStruct);
            if (!isDeviceFounded || !findDeviceStruct.FindExitMode)
            {
                isDeviceFounded |= GetFoundDeviceDictInListCDC(WNVManager.Default.ChannelDataSettingsCDC.ChannelDataArray, ref findDeviceStruct);
            }
            return isDeviceFounded;
        }

        /// <summary>
        /// Searches the recipe block list as a whole, then the channel array of each block. A null
        /// or empty block list skips the second step, and with FindExitMode set, the first hit in
        /// any block ends the loop.
        /// </summary>
        public bool GetFoundDeviceDictInRecipeSettings(ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isDeviceFounded = false;
            isDeviceFounded = GetFoundDeviceDictInListCDC(WNVManager.Default.recipeSettingsCDC.RecipeBlockArray, ref findDeviceStruct);

            if (!isDeviceFounded || !findDeviceStruct.FindExitMode)
            {
                if (WNVManager.Default.recipeSettingsCDC.RecipeBlockArray != null && WNVManager.Default.recipeSettingsCDC.RecipeBlockArray.Count > 0)
                {
                    foreach (RecipeBlockCDC objRecipeBlockCDC in WNVManager.Default.recipeSettingsCDC.RecipeBlockArray)
                    {
                        if (GetFoundDeviceDictInListCDC(objRecipeBlockCDC.RecipeChannelArray, ref findDeviceStruct))
                        {
                            isDeviceFounded = true;
                            if (findDeviceStruct.FindExitMode)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return isDeviceFounded;
        }

        /// <summary>
        /// Searches the data copy setting list as a whole, then the item list of each setting, with
        /// the same early exit as the recipe search.
        /// </summary>
        public bool GetFoundDeviceDictInDataCopySettings(ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isDeviceFound = false;
            isDeviceFound = GetFoundDeviceDictInListCDC(WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList, ref findDeviceStruct);

            if (!isDeviceFound || !findDeviceStruct.FindExitMode)
            {
                if (WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList != null && WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList.Count > 0)
                {
                    foreach (DataCopySettingCDC objDataCopySettingCDC in WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList)
                    {
                        if (GetFoundDeviceDictInListCDC(objDataCopySettingCDC.DataCopyItemList, ref findDeviceStruct))
                        {
                            isDeviceFound = true;
                            if (findDeviceStruct.FindExitMode)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return isDeviceFound;
        }

        /// <summary>
        /// The multimedia settings are one object, so a single search covers them.
        /// </summary>
        public bool GetFoundDeviceDictInMultimediaSettings(ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            return GetFoundDeviceDictInCDC(WNVManager.Default.MultimediaCDC, ref findDeviceStruct);
        }

        /// <summary>
        /// Searches scripts for devices. With no script list it uses the project's script list, and
        /// with no id list it uses every key of that list. Each id must be a key of the list,
        /// because the SortedList indexer throws for a missing key. Each script starts with a fresh
        /// index list, and a script with a hit is recorded through AddDeviceInfo with that list.
        /// </summary>
        public bool GetFoundDeviceDictInScriptManager(ref FIND_DEVICE_STRUCT findDeviceStruct, List<int> scriptIDList = null, SortedList<int, IScript> scriptList = null)
        {
            bool isDeviceFounded = false;
            if (scriptList == null)
            {
                scriptList = WNVManager.Default.ScriptListWNV;
            }

            if (scriptIDList == null)
            {
                scriptIDList = scriptList.Select(keyValue => keyValue.Key).ToList();
            }

            List<int> foundDeviceIndexList = new List<int>();

            foreach (int scriptId in scriptIDList)
            {
                // A new list per script keeps one script's found indexes from being recorded
                // against the next.
                foundDeviceIndexList = new List<int>();
                if (GetOrReplaceFoundDeviceDictInScript(scriptList[scriptId], ref foundDeviceIndexList, ref findDeviceStruct))
                {
                    isDeviceFounded = true;
                    AddDeviceInfo(scriptList[scriptId], null, foundDeviceIndexList, ref findDeviceStruct);
                    if (findDeviceStruct.FindExitMode)
                    {
                        break;
                    }
                }
            }
            return isDeviceFounded;
        }

        /// <summary>
        /// Finds or replaces devices in a script's text, where a device appears inside square
        /// brackets. With no replaceDevice it gathers every bracketed name and checks each one.
        /// With a replaceDevice it rewrites the matching bracketed names and saves the new text. It
        /// needs a non-empty foundDeviceIndexList and the alreadyReplacedScriptDeviceDict, which
        /// records, per script, the bracket segments already rewritten. Returns true if any name
        /// was found or replaced.
        /// </summary>
        public bool GetOrReplaceFoundDeviceDictInScript(IScript script, ref List<int> foundDeviceIndexList, ref FIND_DEVICE_STRUCT findDeviceStruct, Dictionary<object, List<int>> alreadyReplacedScriptDeviceDict = null, string replaceDevice = null)
        {
            bool isDeviceFounded = false;

            if (string.IsNullOrEmpty(replaceDevice))
            {
                //For devices which contain square brackets, e.g. GD[DataRegister[DataRegister][5]]
                int nested_square_brackets = 0; //Counter variable to handle nested square brackets
                // Collects the text of the current outermost bracket pair, including its opening
                // '['. The closing ']' that brings the depth back to zero is not added.
                string sTemp = string.Empty;
                List<string> deviceNameList = new List<string>();

                string scriptData = script.ScriptData;

                // Example: for "[A[B]]" the depth goes 1, 2, 1, 0. sTemp grows to "[A[B]", and
                // when the depth reaches zero it yields "A[B]" once the leading '[' is cut off.
                for (int i = 0; i < scriptData.Length; i++)
                {
                    Char temp_char = scriptData[i];
                    if ("[" == temp_char.ToString())
                    {
                        nested_square_brackets++;
                    }
                    else if ("]" == temp_char.ToString())
                    {
                        nested_square_brackets--;
                    }

                    if (nested_square_brackets != 0)
                        sTemp = sTemp + temp_char.ToString();
                    else if (nested_square_brackets == 0 && sTemp != string.Empty)
                    {
                        // Cuts off the outer '[' that was stored when the depth first rose from
                        // zero.
                        sTemp = sTemp.Substring(1);
                        deviceNameList.Add(sTemp);
                        sTemp = string.Empty;
                    }
                }

                foreach (string deviceName in deviceNameList)
                {
                    // Every gathered name is checked. A hit does not end the loop, so all the
                    // names in the script reach the shared search state.
                    if (GetFoundDeviceIndex(deviceName, ref foundDeviceIndexList, ref findDeviceStruct))
                    {
                        isDeviceFounded = true;
                    }
                }
            }
            else
            {
                // Here a name is the text between a '[' and the next ']'. Nested names are
                // therefore split differently than in the search above. Example: "x=[D0]+[D1];"
                // splits into "x=", "D0]+" and "D1];", and the names are D0 and D1.
                string[] stringTemp = script.ScriptData.Split('[');
                string[] stringTempTemp;
                StringBuilder stringBuilder = new StringBuilder();
                string deviceTemp = string.Empty;
                for (int i = 0; i < stringTemp.Length; i++)
                {
                    // Splitting on ']' at most once separates the name from the rest of the
                    // segment, which is copied back unchanged.
                    stringTempTemp = stringTemp[i].Split(new char[] { ']' }, 2);
                    if (stringTempTemp.Length > 1)
                    {
                        deviceTemp = stringTempTemp[0];
                        string deviceNameTemp = deviceTemp;
                        if (isDeviceAddressSelected && !findDeviceStruct.IsBitDeviceReplace)
                        {
                            deviceNameTemp = WindOINV3.CDC.Helper.GetWordDeviceAddress(deviceTemp);
                        }

                        if (!string.IsNullOrEmpty(deviceTemp) && (string.Equals(findDeviceStruct.FindDeviceList[foundDeviceIndexList[0]].Tag, deviceNameTemp) || string.Equals((string)findDeviceStruct.FindDeviceAddressList[foundDeviceIndexList[0]], deviceNameTemp)))
                        {
                            // The segment index i is remembered per script, so a later call with
                            // the same dictionary leaves a segment that was already replaced
                            // untouched. The plain copy in the else branch keeps such a segment as
                            // it is.
                            if (!alreadyReplacedScriptDeviceDict.ContainsKey(script) || !alreadyReplacedScriptDeviceDict[script].Contains(i))
                            {
                                string replaceDeviceTemp = replaceDevice;
                                if (isDeviceAddressSelected && !findDeviceStruct.IsBitDeviceReplace)
                                {
                                    replaceDeviceTemp = WindOINV3.CDC.Helper.GetReplacedDeviceAddress(deviceTemp, replaceDevice);
                                }

                                // Example: segment "D0]+" with replacement D100 becomes "[D100]+".
                                // Without address mode the replacement is used as given.
                                stringBuilder.Append("[" + replaceDeviceTemp + "]" + stringTempTemp[1]);
                                isDeviceFounded = true;
                                if (!alreadyReplacedScriptDeviceDict.ContainsKey(script))
                                {
                                    alreadyReplacedScriptDeviceDict.Add(script, new List<int>() { i });
                                }
                                else
                                {
                                    alreadyReplacedScriptDeviceDict[script].Add(i);
                                }
                            }
                            else
                            {
                                stringBuilder.Append("[" + stringTemp[i]);
                            }
                        }
                        else
                        {
                            stringBuilder.Append("[" + stringTemp[i]);
                        }
                    }
                    else
                    {
                        // A segment with no ']' is copied back. Only the first segment comes
                        // before any '[', so a '[' is added back to every later one, and text
                        // without a device is kept as it was.
                        stringBuilder.Append(i > 0 ? "[" + stringTemp[i] : stringTemp[i]);
                    }
                }

                if (!string.IsNullOrEmpty(replaceDevice) & isDeviceFounded)
                {
                    // The text is written back only when something was replaced. The script is
                    // then stored again under its ScriptId in the project's script list.
                    script.ScriptData = stringBuilder.ToString();
                    WNVManager.Default.ScriptListWNV[script.ScriptId] = script;
                }
            }
            return isDeviceFounded;
        }

        /// <summary>
        /// Adds a new script when isAddOrReplace is true; SortedList.Add throws if the id is
        /// already present. Otherwise it sets the entry for the id, replacing any script stored
        /// there. In both cases the script is then passed to ScriptHandler's
        /// SetOneScriptToDebugCDC.
        /// </summary>
        public void AddOrReplaceScript(IScript txtScript, bool isAddOrReplace)
        {
            if (isAddOrReplace)
            {
                WNVManager.Default.ScriptListWNV.Add(txtScript.ScriptId, txtScript);
            }
            else
            {
                WNVManager.Default.ScriptListWNV[txtScript.ScriptId] = txtScript;
            }

            ScriptHandler.Instance.SetOneScriptToDebugCDC(txtScript);
        }

        /// <summary>
        /// Goes through the project scripts that are checked as in use. In FindExitMode it searches
        /// each one's input trigger condition, looked up by its id, and stops at the first hit.
        /// Otherwise it only adds each trigger condition id to FoundInputTriggerConditionIdList, so
        /// only the exit-mode path can make the return true.
        /// </summary>
        public bool GetFoundDeviceDictInGlobalScript(ref FIND_DEVICE_STRUCT findDeviceStruct)
        {
            bool isDeviceFounded = false;
            foreach (ProjectScriptCDC ObjProjectScriptCDC in WNVManager.Default.MultipleProjectScriptCDC)
            {
                if (ObjProjectScriptCDC.CheckUseProjectScript == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    if (findDeviceStruct.FindExitMode)
                    {
                        if (!GetFoundDeviceDictInInputTriggerCondition(GetTriggerConditionSettingCDCById(ObjProjectScriptCDC.TriggerConditionCDC.DeviceORTriggerCondtnID), ref findDeviceStruct))
                        {
                            // Scripts whose trigger condition holds no device are passed over, and
                            // the search goes on to the next checked script.
                            continue;
                        }
                        isDeviceFounded = true;
                        break;
                    }
                    else
                    {
                        findDeviceStruct.FoundInputTriggerConditionIdList.Add(ObjProjectScriptCDC.TriggerConditionCDC.DeviceORTriggerCondtnID);
                    }
                }
            }
            return isDeviceFounded;
        }

        /// <summary>
        /// Rebuilds the device holder set by queuing one worker per settings object and per screen,
        /// then blocking this thread on resetHandler until the last worker signals. The screen list
        /// and the OI type checks must give the same answers when counting and when queuing. If
        /// they differ, the count no longer matches the work items, and the wait either ends early
        /// or is never released.
        /// </summary>
        public void RefreshAllDeviceHolderSettingsCDCList()
        {
            // The count must equal the number of work items queued below, and it is set before any
            // is queued because each worker decrements it as it finishes. The 18 are the
            // unconditional settings items: ten queued here, then recipe, e-mail, FTP transfer and
            // five more near the end (10 + 1 + 1 + 1 + 5). Add one per screen. With 3 screens the
            // count starts at 21. Each optional item adds one, counted before any is queued.
            refreshAllDeviceThreadCount = 18 + ScreenList.List.Count;

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                refreshAllDeviceThreadCount++;
            }

            // The optional items queued below are counted here too, by the same checks.
            var oiType = CurrentOITypeHelper.Instance.CurrentOIType;
            if (oiType.IsBacnetEnabled() && oiType.IsBACNetStartingByNV())
            {
                refreshAllDeviceThreadCount++;
            }
            if (oiType.IsEtherNetIPEnabled())
            {
                refreshAllDeviceThreadCount++;
            }
            if (oiType.IsMQTTEnabled())
            {
                refreshAllDeviceThreadCount++;
            }
            if (oiType.IsDataCopyEnabled())
            {
                refreshAllDeviceThreadCount++;
            }
            if (oiType.IsSNSEnabled())
            {
                refreshAllDeviceThreadCount++;
            }
            if (oiType.IsMultimediaEnable())
            {
                refreshAllDeviceThreadCount++;
            }

            // UnsafeQueueUserWorkItem does not carry over the caller's execution context, so the
            // workers run without it.
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.alarmlogSettingsCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectCDC.ChannelDataSettingCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.MultipleProjectScriptCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectCDC.OperationLogDataCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectCDC.PreventiveMaintenanceCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectSettingCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectSettingCDC.UserCommunicationCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectSettingCDC.LstCommunicationDriver);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectSettingCDC.CommunicationInterface);

            // BACnet data is checked only when it is enabled and started by this side; it is
            // counted above.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled() && CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV())
            {
                ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectSettingCDC.BACNetDataTable);
            }

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsEtherNetIPEnabled())
            {
                ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectSettingCDC.EIPDataTable);
            }

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsMQTTEnabled())
            {
                ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectSettingCDC.MQTTTableLocal);
            }

            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.recipeSettingsCDC);

            if (CurrentOITypeHelper.Instance.CurrentOIType.IsDataCopyEnabled())
            {
                ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList);
            }

            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList);
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSNSEnabled())
            {
                ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList);
            }

            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectCDC.FtpFileTransferCDC);
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsSoundFileAvailable())
            {
                ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectCDC.SoundSettingsCDC);
            }

            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WindOINV3.CDC.UserManagerCDC.Instance);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.MessageBrowserCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectCDC.EmailAddressBookCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.projectCDC.FTPServerManagerCDC);
            ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.ScriptListWNV);

            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsMultimediaEnable())
            {
                ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderSettingsCDCListWaitCall, WNVManager.Default.MultimediaCDC);
            }

            foreach (var component in ScreenList.List)
            {
                ThreadPool.UnsafeQueueUserWorkItem(RefreshDeviceHolderComponentDictWaitCall, component);
            }

            // Released by SetCompleteStateForSingleThread when the count reaches zero. Each worker
            // decrements in a finally block, so a failing worker still counts as finished.
            resetHandler.WaitOne();
        }

        /// <summary>
        /// Thread-pool entry for one settings object. A null object is skipped but still counted as
        /// done, and any exception is logged rather than rethrown, so the waiting thread is
        /// released either way.
        /// </summary>
        private void RefreshDeviceHolderSettingsCDCListWaitCall(object stateInfo)
        {
            try
            {
                if (stateInfo != null)
                {
                    RefreshDeviceHolderSettingsCDCList(stateInfo);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SetCompleteStateForSingleThread();
            }
        }

        /// <summary>
        /// Membership is by the object's ToString text, so objects whose ToString returns the same
        /// text share one entry.
        /// </summary>
        public bool IsCDCNameExistInList(Object settingsCDC)
        {
            bool isExist = false;
            if (DeviceHolderSettingsCDCList.Contains(settingsCDC.ToString()))
            {
                isExist = true;
            }
            return isExist;
        }

        /// <summary>
        /// Runs the search for one settings object, then adds its name to the set if a device was
        /// found, or removes the name if not. The search runs outside the lock, so only the short
        /// update holds it.
        /// </summary>
        public void RefreshDeviceHolderSettingsCDCList(Object settingsCDC)
        {
            bool isDeviceFound = FindIfDeviceExistsInSpecificCDC(settingsCDC);
            // The workers of RefreshAllDeviceHolderSettingsCDCList run at once; the set is changed
            // by one at a time.
            lock (DeviceHolderSettingsCDCList)
            {
                if (isDeviceFound)
                {
                    DeviceHolderSettingsCDCList.Add(settingsCDC.ToString());
                }
                else
                {
                    if (DeviceHolderSettingsCDCList.Contains(settingsCDC.ToString()))
                    {
                        DeviceHolderSettingsCDCList.Remove(settingsCDC.ToString());
                    }
                }
            }
        }

        private bool FindIfDeviceExistsInSpecificCDC(Object settingsCDC)
        {
            // A fresh search state per object keeps parallel workers from sharing one
            // FIND_DEVICE_STRUCT.
            FIND_DEVICE_STRUCT findDeviceStruct = new FIND_DEVICE_STRUCT(true);
            bool isDeviceFounded = false;

            // The object is matched to its settings area with Object.Equals, which for types that
            // don't override Equals means the same instance. The first match wins, and an object
            // that matches no branch yields false, so its name is removed from the set.
            if (Object.Equals(settingsCDC, WNVManager.Default.projectSettingCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInCDC(WNVManager.Default.projectSettingCDC, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectSettingCDC.UserCommunicationCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInUserCommunicationSettings(ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectSettingCDC.CommunicationInterface))
            {
                isDeviceFounded = GetFoundDeviceDictInCommunicationInterface(ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectSettingCDC.LstCommunicationDriver))
            {
                isDeviceFounded = GetFoundDeviceDictInListCDC(WNVManager.Default.projectSettingCDC.LstCommunicationDriver, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInCDC(WNVManager.Default.projectSettingCDC.objHostIFNetworkCDC, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectSettingCDC.MQTTTableLocal))
            {
                isDeviceFounded = GetFoundDeviceDictInMQTTSettings(ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.alarmlogSettingsCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInAlarmLogSettings(ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.ChannelDataSettingsCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInDataLogSettings(ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.operationLogDataCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInCDC(WNVManager.Default.operationLogDataCDC, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.recipeSettingsCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInRecipeSettings(ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList))
            {
                isDeviceFounded = GetFoundDeviceDictInDataCopySettings(ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.MultimediaCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInMultimediaSettings(ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectCDC.SoundSettingsCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInCDC(WNVManager.Default.projectCDC.SoundSettingsCDC, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.MessageBrowserCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInCDC(WNVManager.Default.MessageBrowserCDC, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectCDC.EmailAddressBookCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInCDC(WNVManager.Default.projectCDC.EmailAddressBookCDC, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectCDC.FTPServerManagerCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInCDC(WNVManager.Default.projectCDC.FTPServerManagerCDC, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.ScriptListWNV))
            {
                isDeviceFounded = GetFoundDeviceDictInScriptManager(ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.PreventiveMaintenanceCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInListCDC(WNVManager.Default.PreventiveMaintenanceCDC.PreventiveMaintananceArray, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WindOINV3.CDC.UserManagerCDC.Instance))
            {
                isDeviceFounded = GetFoundDeviceDictInCDC(WindOINV3.CDC.UserManagerCDC.Instance, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.MultipleProjectScriptCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInGlobalScript(ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList))
            {
                isDeviceFounded = GetFoundDeviceDictInListCDC(WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList))
            {
                isDeviceFounded = GetFoundDeviceDictInListCDC(WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectCDC.FtpFileTransferCDC))
            {
                isDeviceFounded = GetFoundDeviceDictInListCDC(WNVManager.Default.projectCDC.FtpFileTransferCDC.FtpFileTransferSettingCDCList, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectSettingCDC.EIPDataTable))
            {
                isDeviceFounded = GetFoundDeviceDictInEIPData(WNVManager.Default.projectSettingCDC.EIPDataTable, ref findDeviceStruct);
            }
            else if (Object.Equals(settingsCDC, WNVManager.Default.projectSettingCDC.BACNetDataTable))
            {
                isDeviceFounded = GetFoundDeviceDictInBACNet(WNVManager.Default.projectSettingCDC.BACNetDataTable, ref findDeviceStruct);
            }

            return isDeviceFounded;
        }

        /// <summary>
        /// Thread-pool entry for one screen. The state is cast to IDrawScreen, and a failed cast or
        /// a failed refresh is logged. As with the settings workers, completion is always reported.
        /// </summary>
        private void RefreshDeviceHolderComponentDictWaitCall(object stateInfo)
        {
            try
            {
                if (stateInfo != null)
                {
                    WindOINV3.Drawing.Interfaces.IDrawScreen screen = (WindOINV3.Drawing.Interfaces.IDrawScreen)stateInfo;
                    RefreshDeviceHolderComponentDict(screen);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                SetCompleteStateForSingleThread();
            }
        }

        /// <summary>
        /// Called once by each worker as it finishes. The decrement and the zero test run under one
        /// lock, so exactly one caller sees zero and sets resetHandler. Example: with 3 screens and
        /// no optional items the count starts at 21, and the 21st call releases the waiting thread.
        /// </summary>
        private void SetCompleteStateForSingleThread()
        {
            try
            {
                lock (this)
                {
                    // Any exception here is logged. If it were lost, the count could stop short of
                    // zero and leave RefreshAllDeviceHolderSettingsCDCList waiting.
                    refreshAllDeviceThreadCount--;
                    if (refreshAllDeviceThreadCount == 0)
                    {
                        resetHandler.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }
        #endregion

    }
}

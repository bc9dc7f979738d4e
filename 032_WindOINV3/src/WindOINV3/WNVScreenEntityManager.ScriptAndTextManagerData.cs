/*
 * Merges the scripts and text-manager messages carried by pasted, reused or part-library
 * components into the current project. SetScriptManagerDataForEachComponent walks parts and groups
 * recursively and passes each script ID to AddScriptIdToList, which clones unknown scripts into
 * WNVManager.Default.ScriptListWNV and collects the IDs that already exist there;
 * OverwriteScriptIDForComponent rewrites references to a remapped ID. SetTextManagerData gathers
 * text IDs, asks the user about each one and calls UpdateMessageGroupInformationForTextID to copy
 * message entries and group names into WNVManager.Default.MessageBrowserCDC. The handled-ID
 * dictionaries and the Yes-to-all and cancel flags are fields, so answers carry over between
 * calls. The script helpers convert device addresses between display and CDC form around each
 * compile.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.ServiceModel;
using System.Collections.Generic;
using System.Windows.Forms;



using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Common;
using WindOINV3.Global;
using WindOINV3.Serialization;
using WindOINV3.Data.DataObjects;
using WindOINV3.DeviceCommunication;
using WindOINV3.PictureManager.Handlers;

using WindOINV4.TagManager;



using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;



using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;

using WindOINV3.DialogManager;



using WindLDR.ConfigurationManagement;

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Methods

        #region Script Handler delegates

        /// <summary>
        /// A pasted script is compiled only when its Error is "OK". The compiler's device filter
        /// dictionary is then handed to NV3HelperFunctions, and ValidateInfoOfScriptInCopyPaste is
        /// used to strip device addresses from the text. A script with any other Error only has its
        /// addresses converted from CDC to display form. Both paths then recompile the script and
        /// leave ScriptData in CDC form.
        /// </summary>
        private void CompileScriptForManagerDataInCopyPaste(WindLDR.ScriptManager.Interfaces.IScript script)
        {
            if (string.Equals(script.Error, "OK"))
            {
                // This runs before Compile so the registration against NV3SymbolTable is in place
                // for this compile.
                NV3HelperFunctions.RegisterDelegatesForWNVScript
                    (WNVManager.Default.NV3SymbolTable);
                string scriptData = script.ScriptData;
                ScriptManager.ScriptInterfaces.IScriptCode scriptCodeInCopyPaste = script.ScriptCode;
                string errorInCopyPaste = string.Empty;
                // The flag is reset right after the call. Leaving it set would carry into every
                // later compile through the shared ScriptHandler.Instance.
                WindLDR.ScriptManager.ScriptHandler.Instance.CompileWithoutError = true;
                WindLDR.ScriptManager.ScriptHandler.Instance.Compile(scriptData, WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.GetDataType(script.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV), WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, ref scriptCodeInCopyPaste, false, out errorInCopyPaste);
                WindLDR.ScriptManager.ScriptHandler.Instance.CompileWithoutError = false;
                // This is read after Compile so it reflects the state of this compilation.
                NV3HelperFunctions.ReuseScriptDeviceIndexAndDeviceFiltersDict
                    = WindLDR.ScriptManager.ScriptHandler.Instance.DeviceIndexAndDeviceFiltersDict;
                // scriptData is rewritten by ref, and the next line stores the result back on the
                // script.
                NV3HelperFunctions.ValidateAndRemoveDeviceAddressForScript(ValidateInfoOfScriptInCopyPaste, ref scriptData);
                script.ScriptData = scriptData;
            }
            else
            {
                script.ScriptData = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(
                    script.ScriptData, false, SerializationManager.Default.MaxLKRAddress,
                    SerializationManager.Default.MaxLKAddress);
            }

            // AnyDeviceRemoved is copied whichever branch ran.
            script.DeviceRemoved = ValidateInfoOfScriptInCopyPaste.AnyDeviceRemoved;
            // ReCompileScript receives the text in display form together with the LKR and LK
            // address limits. The conversion that follows means ScriptData leaves this method in
            // CDC form on both paths.
            WindLDR.ScriptManager.ScriptHandler.Instance.ReCompileScript(script,
                true, false, SerializationManager.Default.MaxLKRAddress, SerializationManager.Default.MaxLKAddress);
            script.ScriptData = NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(script.ScriptData);
        }

        /// <summary>
        /// To recompile Script Manager again for NG script.
        /// </summary>
        public void RecompileScriptManagerForNG()
        {
            // Any exception stops the loop and is only logged, so scripts after the failing one
            // are left unchanged.
            try
            {
                WindLDR.ScriptManager.Interfaces.IScript script = null;
                ScriptManager.ScriptInterfaces.IScriptCode scriptCodeInCopyPaste = null;
                string scriptDataInCopyPaste = string.Empty;
                string errorInCopyPaste = string.Empty;
                int result = 0;
                foreach (int id in WNVManager.Default.ScriptListWNV.Keys)
                {
                    script = WNVManager.Default.ScriptListWNV[id];
                    // Only scripts marked "NG" that have at least one used-device entry are
                    // retried.
                    if (script.ArrUsedDevicesInfo.Count > 0 && string.Equals(script.Error, "NG"))
                    {
                        scriptDataInCopyPaste = script.ScriptData;
                        errorInCopyPaste = string.Empty;
                        scriptCodeInCopyPaste = script.ScriptCode;
                        // ScriptData is stored in CDC form, while Compile below receives the text
                        // as it was before the conversion (scriptDataInCopyPaste).
                        script.ScriptData = NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(
                            scriptDataInCopyPaste);
                        result = WindLDR.ScriptManager.ScriptHandler.Instance.Compile(scriptDataInCopyPaste,
                            WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.GetDataType
                            (script.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV),
                            WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, ref scriptCodeInCopyPaste, false, out errorInCopyPaste);
                        // Byte code is cleared before the result is checked. A script that still
                        // fails therefore keeps Error "NG" with an empty ArrByteCode.
                        script.ArrByteCode.Clear();
                        // Only a return value of 1 is treated as success. Any other value leaves
                        // the script marked "NG".
                        if (result.Equals(1))
                        {
                            // Results are read from the static ScriptCompiler.CCode state of the
                            // compile just run. ReadTableCount and WriteTableCount are appended to
                            // rather than replaced, while the used-device entry for ScriptId is
                            // replaced with a fresh copy. The cast requires the script to be the
                            // concrete Script class.
                            script.ArrByteCode.AddRange(WindLDR.ScriptManager.ScriptCompiler.CCode.ArrByteCode);
                            script.Error = "OK";
                            ((WindLDR.ScriptManager.ScriptClass.Script)script).ReadTableCount.AddRange
                                (WindLDR.ScriptManager.ScriptCompiler.CCode.DWArrHostReadDevicesAddress);
                            ((WindLDR.ScriptManager.ScriptClass.Script)script).WriteTableCount.AddRange
                                (WindLDR.ScriptManager.ScriptCompiler.CCode.DWArrHostWriteDevicesAddress);
                            script.ArrUsedDevicesInfo[script.ScriptId] = new List<WindLDR.ScriptManager.ScriptCompiler.UsedDeviceInfo>
                                    (WindLDR.ScriptManager.ScriptCompiler.CCode.m_dwArrUsedDevicesInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        #endregion Script Handlers delegates

        /// <summary>
        /// Recursively replaces references to oldID with newIdList[oldID] in a part, or in every
        /// part inside a group. Multi-function buttons check each command's ScriptID, and other
        /// parts check their own. Stored IDs are ulong and are compared through long. For example,
        /// oldID 5 with newIdList {5: 12} turns a ScriptID of 5 into 12. newIdList must contain
        /// oldID whenever a match is found, or the indexer throws KeyNotFoundException. Components
        /// that are neither parts nor groups are ignored.
        /// </summary>
        private static void OverwriteScriptIDForComponent(Dictionary<int, int> newIdList, int oldID, IComponent com)
        {
            if (com is PartObjectComponent)
            {
                PartObjectComponent partCom = (PartObjectComponent)com;
                if (partCom.partDataCDC.EntityType == eEntityType.MultiFunctionTouchSwitch ||
                    partCom.partDataCDC.EntityType == eEntityType.MultiFunctionPushButton)
                {
                    if (((MultiFunctionButtonCDC)partCom.partDataCDC).LstCommandType.Count > 0)
                    {
                        foreach (PartDataCDC cmdPartDataCDC in ((MultiFunctionButtonCDC)partCom.partDataCDC).LstCommandType)
                        {
                            if ((long)cmdPartDataCDC.ScriptID == oldID)
                            {
                                cmdPartDataCDC.ScriptID = (ulong)newIdList[oldID];
                            }
                        }
                    }
                }
                else
                {
                    if ((long)partCom.partDataCDC.ScriptID == oldID)
                    {
                        partCom.partDataCDC.ScriptID = (ulong)newIdList[oldID];
                        return;
                    }
                }
            }
            else if (com is GroupComponent)
            {
                foreach (IComponent innerCom in (com as GroupComponent).ComponentList)
                {
                    WNVScreenEntityManager.OverwriteScriptIDForComponent(newIdList, oldID, innerCom);
                }
            }
        }

        /// <summary>
        /// Collects the script IDs referenced by a part, or recursively by every part in a group,
        /// through AddScriptIdToList. During copy-paste, parts whose ProcessID equals the current
        /// process are skipped unless isPartLib is set. Multi-function buttons contribute each
        /// command's ScriptID. idList is shared across the recursion and gathers the IDs already
        /// present in ScriptListWNV.
        /// </summary>
        private void SetScriptManagerDataForEachComponent(ScreenPropertyComponent screen, SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> scriptListWNVFromCopy, bool isCopyPaste, List<int> idList, IComponent com, bool isPartLib = false)
        {
            if (com is PartObjectComponent)
            {
                if ((!isCopyPaste) || (isCopyPaste && ((com as Component).ProcessID != Process.GetCurrentProcess().Id)) || isPartLib)
                {
                    var partCom = (PartObjectComponent)com;
                    if (partCom.partDataCDC.EntityType == eEntityType.MultiFunctionTouchSwitch ||
                        partCom.partDataCDC.EntityType == eEntityType.MultiFunctionPushButton)
                    {
                        if (((MultiFunctionButtonCDC)partCom.partDataCDC).LstCommandType.Count > 0)
                        {
                            foreach (PartDataCDC cmdPartDataCDC in ((MultiFunctionButtonCDC)partCom.partDataCDC).LstCommandType)
                            {
                                // ScriptID is cast from ulong to int, so it must fit in an int.
                                AddScriptIdToList(screen, scriptListWNVFromCopy, (int)cmdPartDataCDC.ScriptID, ref idList);
                            }
                        }
                    }
                    else
                    {
                        AddScriptIdToList(screen, scriptListWNVFromCopy, (int)partCom.partDataCDC.ScriptID, ref idList);
                        return;
                    }
                }
            }
            else if (com is GroupComponent)
            {
                foreach (IComponent innerCom in (com as GroupComponent).ComponentList)
                {
                    SetScriptManagerDataForEachComponent(screen, scriptListWNVFromCopy, isCopyPaste, idList, innerCom, isPartLib);
                }
            }
        }

        /// <summary>
        /// ID 0 and any ID already in handledScriptIdDic are skipped. An ID already in
        /// ScriptListWNV is added to idList once and left for the caller. An unknown ID gets a deep
        /// clone of the source script, which must exist in scriptListWNVFromCopy or the indexer
        /// throws. For example, if the project holds scripts 1 and 2, a pasted part using 3 gets
        /// script 3 cloned in and recorded as Yes, while a part using 2 puts 2 into idList.
        /// </summary>
        private void AddScriptIdToList(ScreenPropertyComponent screen, SortedList<int, WindLDR.ScriptManager.Interfaces.IScript> scriptListWNVFromCopy,
            int scriptID, ref List<int> idList)
        {
            if (!handledScriptIdDic.ContainsKey(scriptID) && scriptID != 0)
            {
                if (WNVManager.Default.ScriptListWNV.Keys.Contains(scriptID))
                {
                    if (!idList.Contains(scriptID))
                    {
                        idList.Add(scriptID);
                    }
                }
                else
                {
                    WNVManager.Default.ScriptListWNV.Add(scriptID, scriptListWNVFromCopy[scriptID].DeepClone());
                    // The OR keeps the screen flagged once any added script reports a removed
                    // device.
                    screen.IsDeviceRemoved = scriptListWNVFromCopy[scriptID].DeviceRemoved || screen.IsDeviceRemoved;
                    // Without this mark, a later part using the same ID would find it in
                    // ScriptListWNV and wrongly land in idList.
                    handledScriptIdDic.Add(scriptID, ConfirmationDialogBoxResult.Yes);
                }
            }
        }

        /// <summary>
        /// Imports the text-manager IDs used by components, and optionally by the screen, from a
        /// source MessageBrowserCDC into the current one, asking the user about each distinct ID.
        /// The method acts only for a reused screen, a part library, or components whose first
        /// entry came from another process; otherwise it returns true with no changes. It returns
        /// false when the answer is No, either from the dialog or remembered from an earlier call,
        /// and that also stops further IDs. Cancel in the text browser removes the affected
        /// components from componentList, and the caller sees that change.
        /// </summary>
        private bool SetTextManagerData(List<IComponent> componentList, string title, string errorMsg,
            bool isCopyPaste = false, MessageBrowserCDC messageBrowserCDCFromCopyInst = null,
            ScreenPropertyComponent screen = null, bool isPartLib = false)
        {
            bool retFlag = true;
            // The Count check keeps componentList[0] from being read on an empty list. An empty
            // list still passes when IsReuseScreen or isPartLib is set.
            if (GlobalFunctions.IsReuseScreen || isPartLib
                || componentList.Count > 0 && (componentList[0] as Component).ProcessID != Process.GetCurrentProcess().Id)
            {
                List<int> combinedTextIDList = new List<int>();
                MessageBrowserCDC curMsgBrowserCDC = WNVManager.Default.MessageBrowserCDC;
                Dictionary<IComponent, List<int>> componentTextIDDic = new Dictionary<IComponent, List<int>>();

                if (!isCopyPaste)
                {
                    // For a reused screen the source always comes from
                    // ReuseScreenMessageBrowserCDC, overriding the argument.
                    messageBrowserCDCFromCopyInst = WNVManager.Default.ReuseScreenMessageBrowserCDC;
                }

                int copyPasteDisplayGroupIndex = 0;
                // Copy-paste uses the source's DisplayTextGroupIndex unchanged. The reuse path
                // takes DefaultTextGroup and subtracts 1, so a DefaultTextGroup of 3 gives index
                // 2.
                copyPasteDisplayGroupIndex = isCopyPaste ? messageBrowserCDCFromCopyInst.DisplayTextGroupIndex : messageBrowserCDCFromCopyInst.DefaultTextGroup;
                if (!isCopyPaste)
                {
                    copyPasteDisplayGroupIndex -= 1;
                }
                foreach (var com in componentList)
                {
                    List<int> idList = new List<int>();
                    AddTextIdOfCompToList(ref idList, ref curMsgBrowserCDC, com, messageBrowserCDCFromCopyInst, copyPasteDisplayGroupIndex, isPartLib);

                    // Each component's IDs are also kept separately in componentTextIDDic, so a
                    // Cancel can later find which components use a given ID.
                    combinedTextIDList.AddRange(idList);
                    componentTextIDDic.Add(com, idList);
                }

                // The screen's text is included only when it uses the text manager with a non-zero
                // TextID. Its ID goes into the combined list but not into componentTextIDDic, so
                // Cancel never removes the screen.
                if (screen != null && screen.UseTextManager && screen.TextID != 0)
                {
                    AddTextIDToList(screen.TextID, curMsgBrowserCDC.DisplayTextGroupIndex, ref combinedTextIDList, curMsgBrowserCDC, messageBrowserCDCFromCopyInst, copyPasteDisplayGroupIndex, isPartLib);
                }

                ConfirmationMessageBoxHandler confirmationMessageBoxHandler = new ConfirmationMessageBoxHandler(
                    XMLResourceManager.Default.GetMLString(title), false, true);

                // Distinct gives one prompt per ID even when several components share it.
                // handledTextIdDic.Add throws if an ID was already recorded there by an earlier
                // call.
                foreach (int ID in combinedTextIDList.Distinct().ToList())
                {
                    ConfirmationDialogBoxResult result;
                    // After YesToAll, every remaining ID is treated as YesToAll. After a No, every
                    // remaining ID becomes No, which ends the loop at once. YesToAll wins if both
                    // flags are set, and since they are fields they also apply to later calls.
                    if (isYesToAllClickedForText || isCancelClickedForText)
                    {
                        result = (isYesToAllClickedForText ? ConfirmationDialogBoxResult.YesToAll : ConfirmationDialogBoxResult.No);
                        handledTextIdDic.Add(ID, result);
                    }
                    else
                    {
                        confirmationMessageBoxHandler.ShowConformationDialog(
                        String.Format(XMLResourceManager.Default.GetMLString(errorMsg), ID));
                        result = confirmationMessageBoxHandler.Result;
                        handledTextIdDic.Add(ID, result);
                    }

                    if (result == ConfirmationDialogBoxResult.Yes || result == ConfirmationDialogBoxResult.YesToAll)
                    {
                        // Yes keeps the same ID: messages are copied from the source onto that ID
                        // in the current browser, and the used count is left untouched.
                        UpdateMessageGroupInformationForTextID(ID, messageBrowserCDCFromCopyInst, ID, true, isPartLib);

                        if (result == ConfirmationDialogBoxResult.YesToAll)
                        {
                            isYesToAllClickedForText = true;
                        }
                    }
                    else if (result == ConfirmationDialogBoxResult.OkForTextManager)
                    {
                        DialogResult dr; int textId = 0;
                        // The dialog result and the chosen ID are read right after the handler is
                        // constructed.
                        var idialog = new WindOINV3.DialogEventHandlers.TextBrowserDialogHandler(WNVManager.Default.MessageBrowserCDC);
                        dr = idialog.TextManagerDlg.DialogResult;
                        textId = idialog.CurrentTextID;
                        if (dr == DialogResult.OK)
                        {
                            // With OK the pasted text moves to the chosen textId. The source count
                            // for ID (key ID - 1) is zeroed first, so the update below, with
                            // retainUsedCount false, sets the current count for textId to 0.
                            // References to ID in every component, and the screen's TextID if it
                            // matches, are then rewritten to textId.
                            messageBrowserCDCFromCopyInst.TextIDUsedCountDic[ID - 1] = 0;
                            UpdateMessageGroupInformationForTextID(textId, messageBrowserCDCFromCopyInst, ID, false, isPartLib);

                            foreach (var com in componentList)
                            {
                                NewTextIdUpdateInTextManager(ID, textId, com);
                            }

                            if (screen != null && screen.UseTextManager && screen.TextID != 0 && screen.TextID == ID)
                            {
                                screen.TextID = textId;
                            }
                        }
                        else if (dr == DialogResult.Cancel)
                        {
                            // Cancel drops every component that references ID from the caller's
                            // componentList. Removal happens after the scan so the list is not
                            // changed while it is being enumerated.
                            List<IComponent> compListToRemove = new List<IComponent>();
                            foreach (var com in componentList)
                            {
                                List<int> idList = null;
                                if (componentTextIDDic.TryGetValue(com, out idList))
                                {
                                    if (idList.Contains(ID))
                                    {
                                        compListToRemove.Add(com);
                                    }
                                }
                            }
                            foreach (var com in compListToRemove)
                            {
                                componentList.Remove(com);
                            }
                        }
                    }
                    else if (result == ConfirmationDialogBoxResult.No)
                    {
                        // No abandons the remaining IDs and is remembered through
                        // isCancelClickedForText.
                        retFlag = false;
                        isCancelClickedForText = true;
                        break;
                    }
                }
            }
            return retFlag;
        }

        #region Private Method
        /// <summary>
        /// Copies the source's messages for replacedTextID onto textID in
        /// WNVManager.Default.MessageBrowserCDC, first growing the current group count to match the
        /// source if needed. Text IDs are 1-based, while dictionary keys use ID - 1: ID 7 is stored
        /// under key 6, paired with the group index in MessageRefDic.
        /// </summary>
        private void UpdateMessageGroupInformationForTextID(int textID, MessageBrowserCDC messageBrowserCDC, int replacedTextID, bool retainUsedCount, bool isPartLib = false)
        {
            if (messageBrowserCDC.NumberOfTextGroups > WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups)
            {
                // Only groups beyond the current count are visited, so a current count of 2 and a
                // source count of 4 handles indexes 2 and 3. A part library gets generated names
                // such as "3-<default group name> 3". Otherwise the source's name is used and also
                // overwrites an existing name, so the source must have a name for each such index.
                for (int idx = WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups; idx < messageBrowserCDC.NumberOfTextGroups; idx++)
                {
                    if (!WNVManager.Default.MessageBrowserCDC.GroupNameDic.ContainsKey(idx))
                    {
                        var groupDefaultName = XMLResourceManager.Default.GetMLString("WNV_TXT_MGR_GROUP_50");
                        var groupName = isPartLib ? (idx + 1).ToString() + "-" + groupDefaultName + " " + (idx + 1).ToString() : messageBrowserCDC.GroupNameDic[idx];
                        WNVManager.Default.MessageBrowserCDC.GroupNameDic.Add(idx, groupName);
                    }
                    else
                    {
                        if (!isPartLib)
                        {
                            WNVManager.Default.MessageBrowserCDC.GroupNameDic[idx] = messageBrowserCDC.GroupNameDic[idx];
                        }
                    }
                }
                WNVManager.Default.MessageBrowserCDC.NumberOfTextGroups = messageBrowserCDC.NumberOfTextGroups;
            }

            // One key is built per source group for the replaced ID. Groups in the current browser
            // beyond the source's count are left unchanged.
            List<Tuple<int, int>> keysList = new List<Tuple<int, int>>();
            for (int idx = 0; idx < messageBrowserCDC.NumberOfTextGroups; idx++)
            {
                keysList.Add(Tuple.Create(idx, replacedTextID - 1));
            }

            foreach (Tuple<int, int> replacedKeyInfo in keysList)
            {
                Tuple<int, int> newKeyInfo = Tuple.Create(replacedKeyInfo.Item1, textID - 1);
                // The target mirrors the source. An existing message is copied as a new MessageCDC
                // with FontType recomputed from its FontIndex, and it replaces or is added to the
                // target entry. A missing source message removes the target entry, so no earlier
                // text at textID survives in that group.
                if (messageBrowserCDC.MessageRefDic.ContainsKey(replacedKeyInfo))
                {
                    MessageCDC msgCDC = new MessageCDC(messageBrowserCDC.MessageRefDic[replacedKeyInfo]);
                    msgCDC.FontType = Helper.GetFontTypeByFontIndexInTextManager(msgCDC.FontIndex);
                    if (WNVManager.Default.MessageBrowserCDC.MessageRefDic.ContainsKey(newKeyInfo))
                    {
                        WNVManager.Default.MessageBrowserCDC.MessageRefDic[newKeyInfo] = msgCDC;
                    }
                    else
                    {
                        WNVManager.Default.MessageBrowserCDC.MessageRefDic.Add(newKeyInfo, msgCDC);
                    }
                }
                else
                {
                    if (WNVManager.Default.MessageBrowserCDC.MessageRefDic.ContainsKey(newKeyInfo))
                    {
                        WNVManager.Default.MessageBrowserCDC.MessageRefDic.Remove(newKeyInfo);
                    }
                }
            }
            // With retainUsedCount false, the target's used count mirrors the source's count for
            // replacedTextID. It is copied when the source has a count and removed when the source
            // does not.
            if (!retainUsedCount)
            {
                if (WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic.ContainsKey(textID - 1))
                {
                    if (messageBrowserCDC.TextIDUsedCountDic.ContainsKey(replacedTextID - 1))
                    {
                        WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic[textID - 1] = messageBrowserCDC.TextIDUsedCountDic[replacedTextID - 1];
                    }
                    else
                    {
                        WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic.Remove(textID - 1);
                    }
                }
                else
                {
                    if (messageBrowserCDC.TextIDUsedCountDic.ContainsKey(replacedTextID - 1))
                    {
                        WNVManager.Default.MessageBrowserCDC.TextIDUsedCountDic.Add(textID - 1, messageBrowserCDC.TextIDUsedCountDic[replacedTextID - 1]);
                    }
                }
            }
        }
        #endregion Private Method

        #endregion Methods
    }
}

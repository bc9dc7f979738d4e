/*
 * Checks button parts, button commands and two display parts for device addresses that
 * IsInvalidDeviceAddress rejects, and for trigger-condition and security-setting problems. Each
 * check casts the component's partDataCDC to the data type it expects and tests only the fields
 * that the part's modes and checkboxes enable. Results go back through ref flags that are only
 * ever set to true and never cleared, so a caller can keep one set of flags across many parts.
 * Each message is built from deviceAddress, a multilingual resource string and the part name.
 */
#region Using Directives
using System;
using System.Linq;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.TriggerConditionManager;
#endregion Using Directives

namespace WINDLDR
{
    public partial class MainForm : WindOINV4.WCFNetNamedPipeService.INVServerToWindLDR
    {
        #region Methods

        /// <summary>
        /// Walks a multi-function button's command list and checks each command by its entity type.
        /// The loop stops at the first command with a failing device, so any later commands,
        /// including their key-button and script checks, are not visited. A failure found by the
        /// NavigateScreen check before the loop does not stop the loop; only failures found inside
        /// it do.
        /// </summary>
        private void CheckMultiButtonAndCommandForEmptyDevices(IComponent com, IDrawScreen screen, string nameOfScreen,
            string deviceAddress, 
            ref bool emptyDeviceFound,
            ref int countOfPartObject,
            ref bool invalidConditionFound,
            ref string emptyDeviceMessage,
            ref string invalidConditionMessage)
        {
            // The as cast gives null when the data is not a MultiFunctionButtonCDC, and the loop
            // below then throws a NullReferenceException, so callers must pass only components
            // that hold this data type.
            var thisObj = ((PartObjectComponent)com).partDataCDC as MultiFunctionButtonCDC;
            // For any other ComponentType the reference or trigger device is not checked here;
            // only the command list is.
            if (com.ComponentType == "MULTIBUTTON")
            {
                if (thisObj.ViewMode == eViewMode.NavigateScreen)
                {
                    if (IsInvalidDeviceAddress(thisObj.SReferenceOrTriggerDevice, "BIT_R_RW"))
                    {
                        emptyDeviceFound = true;
                    }
                }
            }

            // Count() here is the LINQ extension from System.Linq and is evaluated again on every
            // pass of the loop.
            for (int i = 0; i < thisObj.LstCommandType.Count(); i++)
            {
                // Adds one for each command visited, including the one that causes a break. For
                // example, with three commands and a failure in the second, the count rises by 2.
                countOfPartObject = countOfPartObject + 1;
                // An element that is not a PartDataCDC throws InvalidCastException here. Entity
                // types not handled below are counted but not checked.
                PartDataCDC tempCommandCDC = (PartDataCDC)thisObj.LstCommandType[i];
                if (tempCommandCDC.EntityType == eEntityType.E_GOTOSCREENBUTTON)
                {
                    GotoScreenButtonCDC tempCDC = (GotoScreenButtonCDC)tempCommandCDC;

                    // The reference device is only validated when its checkbox is checked, so a
                    // stale value in an unchecked field is ignored.
                    if (tempCDC.CheckUseRefDevice == eCheckState.E_CHECKED)
                    {
                        if (IsInvalidDeviceAddress(tempCDC.SUseRefDevice, "WORD_R_RW"))
                        {
                            emptyDeviceFound = true;
                            break;
                        }
                    }
                    // The X and Y reference devices share one checkbox, and either one failing
                    // flags the command.
                    if (tempCDC.CheckUseRefDeviceX == eCheckState.E_CHECKED)
                    {
                        if (IsInvalidDeviceAddress(tempCDC.SUseRefDeviceX, "WORD_R_RW") ||
                            IsInvalidDeviceAddress(tempCDC.SUseRefDeviceY, "WORD_R_RW"))
                        {
                            emptyDeviceFound = true;
                            break;
                        }
                    }
                }
                else if (tempCommandCDC.EntityType == eEntityType.E_BITWRITECOMMAND)
                {
                    BitWriteCommandCDC tempCDC = (BitWriteCommandCDC)tempCommandCDC;

                    // A bit write always needs a valid destination. The source is only required in
                    // Copy mode.
                    if (IsInvalidDeviceAddress(tempCDC.SDestinationDevice, "BIT_RW"))
                    {
                        emptyDeviceFound = true;
                        break;
                    }
                    if (tempCDC.ActionMode == eActionMode.Copy)
                    {
                        if (IsInvalidDeviceAddress(tempCDC.SSourceDevice, "BIT_R_RW"))
                        {
                            emptyDeviceFound = true;
                            break;
                        }
                    }
                }
                else if (tempCommandCDC.EntityType == eEntityType.E_WORDWRITECOMMAND)
                {
                    var tempCDC = (WordWriteCommandCDC)tempCommandCDC;

                    // When the destination fails, the loop breaks before any source device is
                    // examined.
                    if (IsInvalidDeviceAddress(tempCDC.SDestinationDevice, "WORD_RW"))
                    {
                        emptyDeviceFound = true;
                        break;
                    }
                    else
                    {
                        if (tempCDC.ActionMode == eActionMode.Copy)
                        {
                            // In Copy mode the source data device is always required. The
                            // reference destination and reference devices are only required when
                            // their own check states are E_CHECKED.
                            if ((IsInvalidDeviceAddress(tempCDC.SSourceDataDevice, "WORD_R_RW")) ||
                                (tempCDC.EUseRefDestDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tempCDC.SUseRefDestDevice, "WORD_R_RW")) ||
                                (tempCDC.EUseRefDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(tempCDC.SUseRefDevice, "WORD_R_RW")))
                            {
                                emptyDeviceFound = true;
                                break;
                            }
                        }
                        // The eight arithmetic and logic modes need Source1. The source data
                        // device is only checked when SourceData is DEVICE, because other sources
                        // carry no device. Copy is not in this list, so at most one of the two
                        // mode blocks applies to a command.
                        if (tempCDC.ActionMode == eActionMode.E_SUB ||
                            tempCDC.ActionMode == eActionMode.E_AND ||
                            tempCDC.ActionMode == eActionMode.E_OR ||
                            tempCDC.ActionMode == eActionMode.E_XOR ||
                            tempCDC.ActionMode == eActionMode.E_ADD ||
                            tempCDC.ActionMode == eActionMode.E_MULTI ||
                            tempCDC.ActionMode == eActionMode.E_DIV ||
                            tempCDC.ActionMode == eActionMode.E_MOD)
                        {
                            if (IsInvalidDeviceAddress(tempCDC.SSource1Device, "WORD_R_RW") ||
                                (tempCDC.SourceData == eSourceData.DEVICE &&
                                IsInvalidDeviceAddress(tempCDC.SSourceDataDevice, "WORD_R_RW")))
                            {
                                emptyDeviceFound = true;
                                break;
                            }
                        }
                    }
                }
                else if (tempCommandCDC.EntityType == eEntityType.E_KEYBUTTON)
                {
                    KeyButtonCDC tempCDC = (KeyButtonCDC)tempCommandCDC;

                    // Key-button and script commands never set emptyDeviceFound in this method.
                    // They are passed to their own checks together with the screen and screen
                    // name.
                    CheckKeyButtonForNonKeyType(com, tempCDC, screen, nameOfScreen);
                }
                else if (tempCommandCDC.EntityType == eEntityType.E_SCRIPTCOMMAND)
                {
                    CheckScriptCommandForInvalidScriptID(com, (ScriptCommandCDC)tempCommandCDC, screen, nameOfScreen);
                }
            }

            // The message follows the flag's value on exit, so it is built when the flag was
            // already true on entry even if this part passed. For example, it becomes
            // deviceAddress, then the resource text, then a space, then PartName.
            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + thisObj.PartName : string.Empty;

            // The stored setting is looked up by the part's DeviceORTriggerCondtnID, and both
            // trigger checks below compare against it.
            TriggerConditionSettingCDC receivedSettingCDC = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(thisObj.TriggerConditionCDC.DeviceORTriggerCondtnID);

            // Because && binds tighter than ||, this reads as: the first check fails, or the
            // component is a MULTIBUTTON and the check with true fails. The second format argument
            // is always string.Empty.
            if (IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC) ||
                com.ComponentType == "MULTIBUTTON" && IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC, true))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, thisObj.PartName);
            }
        }

        /// <summary>
        /// REQ-21BLM014-001 : 機能拡張 : キーパート/キーボード印刷パート/キーボード印刷ページパート一括登録時デバイスチェック機能
        /// </summary>
        private void CheckKeyAndPrintButtonForEmptyDevices(IComponent com, string deviceAddress,
                                                        ref bool emptyDeviceFound,
                                                        ref bool invalidConditionFound,
                                                        ref string emptyDeviceMessage,
                                                        ref string invalidConditionMessage)
        {
            // No cast to a specific type is made here, so any part data exposing ViewMode,
            // SReferenceOrTriggerDevice and TriggerConditionCDC works.
            var thisObj = ((PartObjectComponent)com).partDataCDC;
            if (thisObj.ViewMode == eViewMode.NavigateScreen)
            {
                if (IsInvalidDeviceAddress(thisObj.SReferenceOrTriggerDevice, "BIT_R_RW"))
                {
                    emptyDeviceFound = true;
                }
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + thisObj.PartName : string.Empty;

            TriggerConditionSettingCDC receivedSettingCDC = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(thisObj.TriggerConditionCDC.DeviceORTriggerCondtnID);
            // Unlike the multi-button check, both trigger-condition calls run regardless of
            // component type.
            if (IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC) ||
                IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC, true))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, thisObj.PartName);
            }
        }

        private void CheckWordCommandForEmptyDevices(IComponent com, string deviceAddress,
                                    ref bool emptyDeviceFound,                                    
                                    ref bool invalidConditionFound,
                                    ref string emptyDeviceMessage,
                                    ref string invalidConditionMessage)
        {
            // The as cast gives null for data that is not a WordWriteCommandCDC, and the next line
            // then throws, so only word-command parts may be passed.
            var thisObj = ((PartObjectComponent)com).partDataCDC as WordWriteCommandCDC;

            // An invalid destination flags the part and skips all source checks. Copy and the
            // arithmetic modes are exclusive through else-if.
            if (IsInvalidDeviceAddress(thisObj.SDestinationDevice, "WORD_RW"))
            {
                emptyDeviceFound = true;
            }
            else
            {
                if (thisObj.ActionMode == eActionMode.Copy)
                {
                    if ((IsInvalidDeviceAddress(thisObj.SSourceDataDevice, "WORD_R_RW")) ||
                        (thisObj.EUseRefDestDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(thisObj.SUseRefDestDevice, "WORD_R_RW")) ||
                        (thisObj.EUseRefDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(thisObj.SUseRefDevice, "WORD_R_RW")))
                    {
                        emptyDeviceFound = true;
                    }
                }
                else if (thisObj.ActionMode == eActionMode.E_SUB ||
                    thisObj.ActionMode == eActionMode.E_AND ||
                    thisObj.ActionMode == eActionMode.E_OR ||
                    thisObj.ActionMode == eActionMode.E_XOR ||
                    thisObj.ActionMode == eActionMode.E_ADD ||
                    thisObj.ActionMode == eActionMode.E_MULTI ||
                    thisObj.ActionMode == eActionMode.E_DIV ||
                    thisObj.ActionMode == eActionMode.E_MOD)
                {
                    if (IsInvalidDeviceAddress(thisObj.SSource1Device, "WORD_R_RW") ||
                        (thisObj.SourceData == eSourceData.DEVICE &&
                        IsInvalidDeviceAddress(thisObj.SSourceDataDevice, "WORD_R_RW")))
                    {
                        emptyDeviceFound = true;
                    }
                }
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + thisObj.PartName : string.Empty;

            TriggerConditionSettingCDC receivedSettingCDC = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(thisObj.TriggerConditionCDC.DeviceORTriggerCondtnID);
            // Only the single-argument trigger-condition check is applied to word commands,
            // without the check that passes true.
            if (IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, thisObj.PartName);
            }
        }

        /// <summary>
        /// Returns the message instead of writing it through ref, and returns string.Empty when
        /// nothing is wrong. A part opening the user account settings screen fails when security
        /// functions are off or when StoreSecuritySettingsTopDevice is null or empty.
        /// </summary>
        private string CheckGotoScreenButtonAndCommandForSecuritySettings(IComponent com, string deviceAddress, ref bool isInVaildSecuritySettings)
        {
            string invalidSecuritySettingsMessage = string.Empty;
            // Data that is not a GotoScreenButtonCDC gives null here and throws on the next line.
            var thisObj = ((PartObjectComponent)com).partDataCDC as GotoScreenButtonCDC;
            if ((thisObj.ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN && !UserManagerCDC.Instance.UseSecurityFunctions) ||
                (thisObj.ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN && string.IsNullOrEmpty(UserManagerCDC.Instance.StoreSecuritySettingsTopDevice)))
            {
                isInVaildSecuritySettings = true;
                invalidSecuritySettingsMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_SECURITY_SETTINGS_ERROR_50"), deviceAddress, string.Empty, thisObj.PartName);
            }
            return invalidSecuritySettingsMessage;
        }

        private string CheckMultiFunctionButtonAndCommandForSecuritySettings(IComponent com, string deviceAddress, ref bool isInVaildSecuritySettings)
        {
            string invalidSecuritySettingsMessage = string.Empty;
            var thisObj = ((PartObjectComponent)com).partDataCDC as MultiFunctionButtonCDC;
            // Non-goto commands are skipped by the is test. The loop stops at the first offending
            // command, and the message names that command's PartName rather than the button's.
            foreach (var tempCommandCDC in thisObj.LstCommandType)
            {
                if (tempCommandCDC is GotoScreenButtonCDC)
                {
                    GotoScreenButtonCDC tempCDC = (GotoScreenButtonCDC)tempCommandCDC;
                    if ((tempCDC.ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN && !UserManagerCDC.Instance.UseSecurityFunctions) ||
                        (tempCDC.ScreenCommand == eScreenCommand.OPEN_USER_ACCOUNT_SETTINGS_SCREEN && string.IsNullOrEmpty(UserManagerCDC.Instance.StoreSecuritySettingsTopDevice)))
                    {
                        isInVaildSecuritySettings = true;
                        invalidSecuritySettingsMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_SECURITY_SETTINGS_ERROR_50"), deviceAddress, string.Empty, tempCommandCDC.PartName);
                        break;
                    }
                }
            }
            return invalidSecuritySettingsMessage;
        }

        private void CheckGotoScreenButtonAndCommandForEmptyDevices(IComponent com, string deviceAddress,
                                                                ref bool emptyDeviceFound,
                                                                ref bool invalidConditionFound,
                                                                ref string emptyDeviceMessage,
                                                                ref string invalidConditionMessage)
        {
            var thisObj = ((PartObjectComponent)com).partDataCDC as GotoScreenButtonCDC;
            // The else-if chain stops at the first failing test. Because every branch sets the
            // same flag, the result is the same as testing all of them; only evaluation is cut
            // short.
            if (thisObj.CheckUseRefDevice == eCheckState.E_CHECKED &&
                IsInvalidDeviceAddress(thisObj.SUseRefDevice, "WORD_R_RW"))
            {
                emptyDeviceFound = true;
            }
            else if (thisObj.CheckUseRefDeviceX == eCheckState.E_CHECKED &&
                (IsInvalidDeviceAddress(thisObj.SUseRefDeviceX, "WORD_R_RW") ||
                IsInvalidDeviceAddress(thisObj.SUseRefDeviceY, "WORD_R_RW")))
            {
                emptyDeviceFound = true;
            }
            else if (com.ComponentType == "GOTOSCREENBUTTON" &&
                thisObj.ViewMode == eViewMode.NavigateScreen &&
                IsInvalidDeviceAddress(thisObj.SReferenceOrTriggerDevice, "BIT_R_RW"))
            {
                emptyDeviceFound = true;
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + thisObj.PartName : string.Empty;

            TriggerConditionSettingCDC receivedSettingCDC = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(thisObj.TriggerConditionCDC.DeviceORTriggerCondtnID);

            // As with the multi-button, && binds first, so the check that passes true applies only
            // to GOTOSCREENBUTTON components.
            if (IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC) ||
                com.ComponentType == "GOTOSCREENBUTTON" && IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC, true))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, thisObj.PartName);
            }
        }

        private void CheckWordButtonForEmptyDevices(IComponent com, string deviceAddress,
                                                ref bool emptyDeviceFound,
                                                ref bool invalidConditionFound,
                                                ref string emptyDeviceMessage,
                                                ref string invalidConditionMessage)
        {
            // Data that is not a WordButtonCDC gives null and throws on the next line.
            var thisObj = ((PartObjectComponent)com).partDataCDC as WordButtonCDC;

            if (IsInvalidDeviceAddress(thisObj.SDestinationDevice, "WORD_RW"))
            {
                emptyDeviceFound = true;
            }
            else
            {
                // The mode test and the device tests share one condition. A Copy button whose
                // sources are valid therefore falls through to the NavigateScreen branch and still
                // has its reference device checked.
                if (thisObj.ActionMode == eActionMode.Copy &&
                    ((IsInvalidDeviceAddress(thisObj.SSourceDataDevice, "WORD_R_RW")) ||
                    (thisObj.EUseRefDestDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(thisObj.SUseRefDestDevice, "WORD_R_RW")) ||
                    (thisObj.EUseRefDevice == eCheckState.E_CHECKED && IsInvalidDeviceAddress(thisObj.SUseRefDevice, "WORD_R_RW"))))
                {
                    emptyDeviceFound = true;
                }
                else if ((thisObj.ActionMode == eActionMode.E_SUB ||
                    thisObj.ActionMode == eActionMode.E_AND ||
                    thisObj.ActionMode == eActionMode.E_OR ||
                    thisObj.ActionMode == eActionMode.E_XOR ||
                    thisObj.ActionMode == eActionMode.E_ADD ||
                    thisObj.ActionMode == eActionMode.E_MULTI ||
                    thisObj.ActionMode == eActionMode.E_DIV ||
                    thisObj.ActionMode == eActionMode.E_MOD) &&
                    (IsInvalidDeviceAddress(thisObj.SSource1Device, "WORD_R_RW") ||
                    (thisObj.SourceData == eSourceData.DEVICE &&
                    IsInvalidDeviceAddress(thisObj.SSourceDataDevice, "WORD_R_RW"))))
                {
                    emptyDeviceFound = true;
                }
                else if (thisObj.ViewMode == eViewMode.NavigateScreen &&
                    IsInvalidDeviceAddress(thisObj.SReferenceOrTriggerDevice, "BIT_R_RW"))
                {
                    emptyDeviceFound = true;
                }
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + thisObj.PartName : string.Empty;

            TriggerConditionSettingCDC receivedSettingCDC = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(thisObj.TriggerConditionCDC.DeviceORTriggerCondtnID);
            // Both trigger-condition checks run for every word button.
            if (IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC) ||
                IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC, true))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, thisObj.PartName);
            }
        }

        private void CheckBitButtonForEmptyDevices(IComponent com, string deviceAddress,
                                                ref bool emptyDeviceFound,
                                                ref bool invalidConditionFound,
                                                ref string emptyDeviceMessage,
                                                ref string invalidConditionMessage)
        {
            // Data that is not a BitButtonCDC gives null and throws on the next line.
            var thisObj = ((PartObjectComponent)com).partDataCDC as BitButtonCDC;

            // A failing destination skips the other tests. A Copy button with a valid source still
            // reaches the NavigateScreen reference check, because mode and device are tested in
            // one condition.
            if (IsInvalidDeviceAddress(thisObj.SDestinationDevice, "BIT_RW"))
            {
                emptyDeviceFound = true;
            }
            else if (thisObj.ActionMode == eActionMode.Copy &&
                IsInvalidDeviceAddress(thisObj.SSourceDevice, "BIT_R_RW"))
            {
                emptyDeviceFound = true;
            }
            else if (thisObj.ViewMode == eViewMode.NavigateScreen &&
                IsInvalidDeviceAddress(thisObj.SReferenceOrTriggerDevice, "BIT_R_RW"))
            {
                emptyDeviceFound = true;
            }

            emptyDeviceMessage = emptyDeviceFound ? deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + thisObj.PartName : string.Empty;

            TriggerConditionSettingCDC receivedSettingCDC = TriggerConditionManager.Default.GetTriggerConditionSettingCDC(thisObj.TriggerConditionCDC.DeviceORTriggerCondtnID);
            if (IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC) ||
                IsInValidTriggerCondition(thisObj.TriggerConditionCDC, receivedSettingCDC, true))
            {
                invalidConditionFound = true;
                invalidConditionMessage = string.Format(XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_INVALID_CONDITION_ERROR_50"), deviceAddress, string.Empty, thisObj.PartName);
            }
        }

        /// <summary>
        /// WindLDRでデータログ印刷ボタンのデバイスアドレスが空いるもチェックする.
        /// </summary>
        /// <param name="deviceAddress">デバイスアドレス</param>
        /// <param name="emptyDevcieFound">デバイスチェック成否</param>
        /// <param name="com">部品objA</param>
        /// <returns>errorメッセージ</returns>
        private string CheckForEmptyDevicesInDataLogDisplay(string deviceAddress, ref bool emptyDevcieFound, IComponent com)
        {
            // Both casts use as, so a component or data of another type gives null and throws on
            // the next line.
            DataLogDisplayCDC partData = (com as PartObjectComponent).partDataCDC as DataLogDisplayCDC;

            // The special-date bit device and the start-date word device are required only when
            // UseSpecialDate is checked, and either one failing flags the part.
            if (partData.UseSpecialDate == eCheckState.E_CHECKED)
            {
                if (IsInvalidDeviceAddress(partData.SpecialDateDevice, "BIT_R_RW") ||
                    IsInvalidDeviceAddress(partData.StartDateDevice, "WORD_R_RW"))
                {
                    emptyDevcieFound = true;
                }
            }

            // The return depends on the flag's value on exit, so a flag that was already true on
            // entry yields a message for this part even when its own devices pass.
            if (!emptyDevcieFound)
            {
                return string.Empty;
            }
            else
            {
                string emptyDeviceMessage = deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + partData.PartName;

                return emptyDeviceMessage;
            }
        }


        /// <summary>
        /// WindLDRでアラームチェック欄印刷パートのデバイスアドレスが空いるもチェックする.
        /// </summary>
        /// <param name="deviceAddress">デバイスアドレス</param>
        /// <param name="emptyDeviceFound">デバイスチェック成否</param>
        private string CheckForEmptyDevicesInAlarmListDisplay(string deviceAddress, ref bool emptyDeviceFound, IComponent comp)
        {
            AlarmListDisplayCDC partData = (comp as PartObjectComponent).partDataCDC as AlarmListDisplayCDC;

            // The destination device is required only when RegisterNo is checked.
            if (partData.RegisterNo == eCheckState.E_CHECKED)
            {
                if (IsInvalidDeviceAddress(partData.DestinationDevice, "WORD_RW"))
                {
                    emptyDeviceFound = true;
                }
            }

            // Every alarm block's trigger device is checked without stopping at the first failure.
            // An empty block list adds nothing.
            for (int i = 0; i < partData.AlarmBlockSetting.Count; i++)
            {
                if (IsInvalidDeviceAddress(partData.AlarmBlockSetting[i].triggerDevice, "WORD_R_RW"))
                {
                    emptyDeviceFound = true;
                }
            }

            // As in the data-log check, the message depends on the flag's value on exit, which
            // includes a true value passed in.
            if (!emptyDeviceFound)
            {
                return string.Empty;
            }
            else
            {
                string emptyDeviceMessage = deviceAddress + XMLResourceManager.Default.GetMLString("WNV_PARTNAME_ERROR_50") + " " + partData.PartName;

                return emptyDeviceMessage;
            }
        }
        #endregion Methods
    }
}

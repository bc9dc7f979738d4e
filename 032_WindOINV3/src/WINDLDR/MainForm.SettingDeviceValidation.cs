/*
 * Checks project settings before download and reports what is wrong. The password input screen
 * checks read counts and lists already gathered in passwordInputScreenCheckInfo, and they turn
 * each missing or misplaced item into an error on the current message list through
 * CreatePasswordInputScreenMessage. The setting validators each read one settings object from
 * WNVManager.Default and fail on an enabled field whose device IsInvalidDeviceAddress rejects.
 * That helper treats an empty address as invalid and otherwise defers to
 * ValidateDeviceAddressInTCE, and the trigger-condition validator in the document uses it as well.
 * The data copy validator also adds devices to a DEVICE_STRUCT list owned by the caller and
 * applies a 128-device limit to that list. ValidateLKAndLKRAdress is a membership test on a list
 * of setting names.
 */
#region StartCode

#endregion


#region Using Directives Region

using System;
using System.Collections.Generic;
using System.Linq;
using DevComponents.DotNetBar;
using WindOINV3.Common;
using WindOINV3.Serialization;
using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MessageHandler;
#endregion

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, WindOINV3.Common.IObserver, INVServerToWindLDR
    {
        #region Passsword Input Screen

        /// <summary>
        /// Compares each screen's number with the configured default customized password input
        /// screen number. An empty screen list gives false. The screen type is not compared, so a
        /// screen of any type with that number makes the result true.
        /// </summary>
        private bool IsValidPasswordInputDefaultScreen()
        {
            // True only if some screen in the project has the number set as the default customized
            // password input screen.
            return WindOINV3.WNVScreenEntityManager.Default.ScreenList.List
                .Any(screen => screen.GetComponent().Number == WindOINV3.CDC.UserManagerCDC.Instance.DefaultCustomizePasswordInputScreenNo);
        }

        /// <summary>
        /// Turns the password input tallies for one screen into errors and returns nothing, so
        /// callers learn of problems only from the message list. Missing required elements use
        /// ErrorCategory.Recheck. Password parts found on other screens and alt key entries use
        /// ErrorCategory.Highlight. Every message is raised with Severity.Error.
        /// </summary>
        private void CheckPasswordInputScreenControls(WindOINV3.Drawing.Interfaces.IDrawScreen drawScreen)
        {
            string message = string.Empty;
            // The component of the drawing screen supplies the number used in each message and the
            // type and number used for the error target.
            IScreen screen = drawScreen.GetComponent();

            // The screen-specific checks run only when a customized password input screen is in
            // use. The alt key check further down runs in every case.
            if (WindOINV3.CDC.Helper.IsUseCustomizePasswordInputScreen())
            {
                // On the password input screen itself, each required display and key must appear
                // at least once. Every missing one adds its own error.
                if (WindOINV3.CDC.Helper.IsPasswordInputScreen(screen))
                {
                    // The counts and lists in passwordInputScreenCheckInfo must already hold the
                    // results for this screen before the call. This method only reports them.
                    if (this.passwordInputScreenCheckInfo.userNameAsDisplayCharacterInputCountInPasswordInputScreen <= 0)
                    {
                        // This template is formatted with the screen number as its only argument.
                        message = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_NO_USER_DISPLAY_50");
                        message = string.Format(message, screen.Number.ToString());
                        // Passing null as the target makes the error point at the screen itself,
                        // built from its type and number.
                        CreatePasswordInputScreenMessage(screen, message, Severity.Error, ErrorCategory.Recheck, null);
                    }

                    if (this.passwordInputScreenCheckInfo.passwordAsDisplayCharacterInputCountInPasswordInputScreen <= 0)
                    {
                        message = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_NO_PASSWORD_DISPLAY_50");
                        message = string.Format(message, screen.Number.ToString());
                        CreatePasswordInputScreenMessage(screen, message, Severity.Error, ErrorCategory.Recheck, null);
                    }

                    //Up Character
                    if (this.passwordInputScreenCheckInfo.previousUserKeyButtonCountInPasswordInputScreen <= 0)
                    {
                        message = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_NO_CHANGE_USER_KEY_50");
                        // The same message is used for both user-change keys. The second argument
                        // names which key is missing.
                        message = string.Format(message, screen.Number.ToString(), XMLResourceManager.Default.GetMLString("WNV_KB_Fcs_Up"));
                        CreatePasswordInputScreenMessage(screen, message, Severity.Error, ErrorCategory.Recheck, null);
                    }

                    //Down Character
                    if (this.passwordInputScreenCheckInfo.nextUserKeyButtonCountInPasswordInputScreen <= 0)
                    {
                        message = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_NO_CHANGE_USER_KEY_50");
                        message = string.Format(message, screen.Number.ToString(), XMLResourceManager.Default.GetMLString("WNV_KB_Fcs_Down"));
                        CreatePasswordInputScreenMessage(screen, message, Severity.Error, ErrorCategory.Recheck, null);
                    }

                    //Ent Character
                    if (this.passwordInputScreenCheckInfo.entKeyCountInPasswordInputScreen <= 0)
                    {
                        // The Ent and Cancel templates are not passed through string.Format, so
                        // their text is used as loaded, with no screen number filled in.
                        message = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_NO_ENT_KEY_50");
                        CreatePasswordInputScreenMessage(screen, message, Severity.Error, ErrorCategory.Recheck, null);
                    }

                    //Cancel Character
                    if (this.passwordInputScreenCheckInfo.cancelKeyCountInPasswordInputScreen <= 0)
                    {
                        message = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_NO_CANCEL_KEY_50");
                        CreatePasswordInputScreenMessage(screen, message, Severity.Error, ErrorCategory.Recheck, null);
                    }
                }
                else
                {
                    // Here the screen is not the password input screen, so password input parts
                    // recorded as placed on it are reported.
                    if (this.passwordInputScreenCheckInfo.userNameAsDisplayCharacterInputCountInOtherScreen > 0)
                    {
                        // One error is added per string in the list. For example, three recorded
                        // entries give three errors for this screen.
                        foreach (string errMessage in this.passwordInputScreenCheckInfo.userNameAsDisplayCharacterInputUseInOtherScreenInfo)
                        {
                            message = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_USER_DISPLAY_IN_OTHER_SCREEN_50");
                            // The arguments are the localized screen type label, the screen number
                            // and the recorded entry string.
                            message = string.Format(message, GetScreenTypeName(drawScreen), screen.Number.ToString(), errMessage);
                            CreatePasswordInputScreenMessage(screen, message, Severity.Error, ErrorCategory.Highlight, null);
                        }
                    }

                    if (this.passwordInputScreenCheckInfo.passwordAsDisplayCharacterInputCountInOtherScreen > 0)
                    {
                        foreach (string errMessage in this.passwordInputScreenCheckInfo.passwordAsDisplayCharacterInputUseInOtherScreenInfo)
                        {
                            message = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_PASSWORD_DISPLAY_IN_OTHER_SCREEN_50");
                            message = string.Format(message, GetScreenTypeName(drawScreen), screen.Number.ToString(), errMessage);
                            CreatePasswordInputScreenMessage(screen, message, Severity.Error, ErrorCategory.Highlight, null);
                        }
                    }

                    // Unlike the two display checks above, this check tests the Count of the list
                    // itself rather than a separate counter.
                    if (this.passwordInputScreenCheckInfo.passwordInputKeyButtonUseInOtherScreenInfo.Count > 0)
                    {
                        foreach (Tuple<string, string> errMessage in this.passwordInputScreenCheckInfo.passwordInputKeyButtonUseInOtherScreenInfo)
                        {
                            message = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_CHANGE_USER_KEY_IN_OTHER_SCREEN_50");
                            // Each tuple supplies two further arguments after the screen type
                            // label and the screen number.
                            message = string.Format(message, GetScreenTypeName(drawScreen), screen.Number.ToString(), errMessage.Item1, errMessage.Item2);
                            CreatePasswordInputScreenMessage(screen, message, Severity.Error, ErrorCategory.Highlight, null);
                        }
                    }
                }
            }

            // Every alt key entry is reported as an error, whatever kind of screen this is.
            if (this.passwordInputScreenCheckInfo.altKeyButtonInfo.Count > 0)
            {
                // Item1 fills the first slot of the template, followed by the screen number, Item2
                // and Item3.
                foreach (Tuple<string, string, string> errMessage in this.passwordInputScreenCheckInfo.altKeyButtonInfo)
                {
                    message = XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_ALT_KEY_WARNING_50");
                    // Unlike the other messages here, the first argument comes from the tuple
                    // rather than from GetScreenTypeName.
                    message = string.Format(message, errMessage.Item1, screen.Number.ToString(), errMessage.Item2, errMessage.Item3);
                    CreatePasswordInputScreenMessage(screen, message, Severity.Error, ErrorCategory.Highlight, null);
                }
            }
        }

        /// <summary>
        /// Nothing is reported when screen is null. A null target is replaced by the screen
        /// target built here.
        /// </summary>
        private void CreatePasswordInputScreenMessage(IScreen screen, string message, Severity level, ErrorCategory category, object target)
        {
            if (screen != null)
            {
                // The target records only the screen type and number. The error is tied to the
                // screen, not to a part on it.
                InfoWindowTarget screenInfo = new InfoWindowTarget();
                screenInfo.ScreenType = screen.Type;
                screenInfo.ScreenNumber = screen.Number;
                // The target passed by the caller is used when it is not null. Every call in this
                // document passes null, so the screen target is used in each case.
                IError newError = new Error(message, level, category, target ?? screenInfo);
                // The new error is added to the current message list.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(newError, true);
            }
        }

        #endregion Passsword Input Screen

        #region Validate Data Buffer Settings

        /// <summary>
        /// An empty address counts as invalid. Callers therefore test only the fields whose feature
        /// is switched on, so unused empty fields are not flagged.
        /// </summary>
        private bool IsInvalidDeviceAddress(string deviceAddress, string deviceTypeFilter, bool isCDCStoreDevice = false, bool isInternalOnly = false)
        {
            bool result = false;
            string cdcStoreFilePathStr = string.Empty;
            // IsEmptyDevice is called with false as its second argument. An empty address is
            // invalid whatever deviceTypeFilter, isCDCStoreDevice or isInternalOnly say, and the
            // device validation is not reached for it.
            if (IsEmptyDevice(deviceAddress, false))
            {
                result = true;
            }
            else if (NV3HelperFunctions.ValidateDeviceAddressInTCE(deviceAddress, deviceTypeFilter, out cdcStoreFilePathStr, isCDCStoreDevice, isInternalOnly))
            {
                // The validation reports validity, so its true result becomes false here.
                result = false;
            }
            else
            {
                // Any non-empty address that fails the validation for deviceTypeFilter, with the
                // given store and internal flags, is reported as invalid.
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Stops at the first invalid device and returns false. Returns true only when every block
        /// and enabled channel passes.
        /// </summary>
        private bool ValidateRecipeSettingDevices()
        {
            // Reads the project's single recipe settings object. The method adds no messages
            // itself and only returns the outcome.
            WindOINV3.CDC.RecipeDataSettingCDC recipeSettingCDC = WindOINV3.WNVManager.Default.recipeSettingsCDC;

            // NoofBlock and MaxChannels bound the loops. RecipeBlockArray and RecipeChannelArray
            // must hold at least that many entries.
            for (int blockCount = 0; blockCount < recipeSettingCDC.NoofBlock; blockCount++)
            {
                // Example: for a block set to E_RWP_WRITE, this test is false, the next one checks
                // WriteTriggerDevice, and the ReadWrite branch is skipped. All trigger devices use
                // the "WORD_R_RW" filter with isInternalOnly false.
                if (recipeSettingCDC.RecipeBlockArray[blockCount].TriggerSetting == WindOINV3.CDC.eReadWriteProperty.E_RWP_READ
                    && this.IsInvalidDeviceAddress(recipeSettingCDC.RecipeBlockArray[blockCount].ReadTriggerDevice, "WORD_R_RW", true, false))
                {
                    return false;
                }

                if (recipeSettingCDC.RecipeBlockArray[blockCount].TriggerSetting == WindOINV3.CDC.eReadWriteProperty.E_RWP_WRITE
                    && this.IsInvalidDeviceAddress(recipeSettingCDC.RecipeBlockArray[blockCount].WriteTriggerDevice, "WORD_R_RW", true, false))
                {
                    return false;
                }

                // With ReadWrite, both trigger devices must be valid. With Read or Write, only the
                // matching one is checked.
                if (recipeSettingCDC.RecipeBlockArray[blockCount].TriggerSetting == WindOINV3.CDC.eReadWriteProperty.E_RWP_READWRITE)
                {
                    // The write device is tested before the read device, and either one failing
                    // returns false.
                    if (this.IsInvalidDeviceAddress(recipeSettingCDC.RecipeBlockArray[blockCount].WriteTriggerDevice, "WORD_R_RW", true, false)
                        || this.IsInvalidDeviceAddress(recipeSettingCDC.RecipeBlockArray[blockCount].ReadTriggerDevice, "WORD_R_RW", true, false))
                    {
                        return false;
                    }
                }

                // Channels are checked whatever the trigger setting is. Only enabled channels need
                // a valid top device.
                for (int Channel = 0; Channel < recipeSettingCDC.MaxChannels; Channel++)
                {
                    // Channel top devices must pass the "WORD_RW" filter, while the trigger
                    // devices above accept "WORD_R_RW". A disabled channel is skipped even when
                    // its top device is empty.
                    if (recipeSettingCDC.RecipeBlockArray[blockCount].RecipeChannelArray[Channel].EnableStatus == WindOINV3.CDC.eEnableStatus.E_ENABLE
                        && this.IsInvalidDeviceAddress(recipeSettingCDC.RecipeBlockArray[blockCount].RecipeChannelArray[Channel].TargetTopDevice, "WORD_RW", true, false))
                    {
                        return false;
                    }
                }
            }

            // Reached only when every block passes. With NoofBlock at zero nothing is checked and
            // the result is true.
            return true;
        }

        /// <summary>
        /// Devices for every non-default data copy setting are added to the caller's
        /// deviceStructDic, so the caller's list grows. The total of 128 is checked only after all
        /// settings are walked, and only if no other check failed.
        /// </summary>
        private bool ValidateDataCopySettingDevices(List<DEVICE_STRUCT> deviceStructDic, List<WindOINV3.CDC.DataCopySettingCDC> dataCopyList)
        {
            bool result = true;

            // Settings are walked in list order. A break from this outer loop leaves
            // deviceStructDic holding the devices from earlier settings plus any already added for
            // the failing one.
            foreach (WindOINV3.CDC.DataCopySettingCDC dataCopySetting in dataCopyList)
            {
                // Default settings are neither checked nor collected.
                if (dataCopySetting.IsDefault == false)
                {
                    // The completion device must pass the "BIT_RW" filter, and it is required for
                    // every non-default setting.
                    if (this.IsInvalidDeviceAddress(dataCopySetting.CompleteDevice, "BIT_RW", true, false))
                    {
                        result = false;
                        break;
                    }

                    // Only devices that are not host devices are collected. Host devices never
                    // count toward the 128 limit.
                    if (!NV3HelperFunctions.CheckForHostDevice(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(
                        dataCopySetting.CompleteDevice, "BIT_RW", true, false)))
                    {
                        // GetDeviceInfo fills the new DEVICE_STRUCT from the completion device
                        // address before the bit is cleared.
                        DEVICE_STRUCT dataCopyControlDevice = new DEVICE_STRUCT(true);
                        SerializationManager.Default.GetDeviceInfo(dataCopySetting.CompleteDevice, ref dataCopyControlDevice);
                        // The bit is cleared before the Contains lookup. Control devices that
                        // differ only in bit position then count as one entry toward the 128
                        // limit.
                        dataCopyControlDevice.Bit = 0;
                        if (!deviceStructDic.Contains(dataCopyControlDevice))
                        {
                            deviceStructDic.Add(dataCopyControlDevice);
                        }
                    }

                    // The status device is checked only after the completion device has been
                    // collected, so a status failure still leaves that device in the caller's
                    // list.
                    if (dataCopySetting.IsUseStatusDevice
                        && this.IsInvalidDeviceAddress(dataCopySetting.StatusDevice, "WORD_RW", true, false))
                    {
                        result = false;
                        break;
                    }

                    //Check in TriggerConditionDevice
                    WindOINV3.CDC.TriggerConditionSettingCDC triggerConditionSetting = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(dataCopySetting.ObjTriggerConditionCDC.DeviceORTriggerCondtnID);
                    // isVisible is false, so the input trigger type, input operands and input
                    // condition text are validated.
                    if (IsInValidTriggerCondition(dataCopySetting.ObjTriggerConditionCDC, triggerConditionSetting, false, false))
                    {
                        result = false;
                        break;
                    }

                    // The trigger condition's devices are added only after the condition itself
                    // has been validated. An invalid condition breaks out before anything from it
                    // is collected.
                    WindOINV3.WNVScreenEntityManager.Default.GetTriggerConditionDevice(triggerConditionSetting, ref deviceStructDic, true);

                    //Check for Data Copy list is Empty
                    if (dataCopySetting.DataCopyItemList.Count == 0)
                    {
                        // A setting with no copy items fails, after its completion and trigger
                        // devices have already been collected.
                        result = false;
                        break;
                    }

                    //Check DataCopyItemList
                    Data.Core.Document targetDocument = null;
                    // A break inside this loop leaves only the item loop. The outer loop goes on
                    // to later settings and may still add devices to deviceStructDic, but result
                    // stays false because nothing sets it back to true.
                    foreach (WindOINV3.CDC.DataCopyItemCDC dataCopyItemCDC in dataCopySetting.DataCopyItemList)
                    {
                        // targetDocument receives the document found for the source address, and
                        // the range check below uses it.
                        targetDocument = null;
                        //source
                        if (!NV3HelperFunctions.ValidateDeviceAddress(dataCopyItemCDC.SourceDevice, "ALL", out targetDocument, true, false))
                        {
                            // The source may be of any device type, because the filter is "ALL".
                            result = false;
                            break;
                        }
                        else if (NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(
                            NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(dataCopyItemCDC.SourceDevice, "ALL", true, false))
                            && TCE.TCEManager.Instance.GetAddressRange(targetDocument, dataCopyItemCDC.SourceDevice, (int)dataCopyItemCDC.DataCount, null).Count
                                < dataCopyItemCDC.DataCount)
                        {
                            // The range check runs only when
                            // IsNeedtoConfirmOutOfRangeAfterValidate asks for it. Example: a
                            // DataCount of 10 with only 8 addresses available from the source
                            // gives 8 < 10, and the item fails.
                            result = false;
                            break;
                        }

                        // Cleared again before the destination is validated.
                        targetDocument = null;
                        //target
                        if (!NV3HelperFunctions.ValidateDeviceAddress(dataCopyItemCDC.DestinationDevice, "BIT_RW", out targetDocument, true, false)
                            && !NV3HelperFunctions.ValidateDeviceAddress(dataCopyItemCDC.DestinationDevice, "WORD_RW", out targetDocument, true, false))
                        {
                            // The destination passes if it validates as either a writable bit or a
                            // writable word, and it is rejected only when both fail. When the bit
                            // check passes, && skips the word check, so targetDocument holds the
                            // result of whichever call ran last.
                            result = false;
                            break;
                        }
                        else if ((NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(dataCopyItemCDC.DestinationDevice, "BIT_RW", true, false))
                                 || NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(NV3HelperFunctions.GetCDCDeviceAddressByInputDeviceAddress(dataCopyItemCDC.DestinationDevice, "WORD_RW", true, false)))
                                 && TCE.TCEManager.Instance.GetAddressRange(targetDocument, dataCopyItemCDC.DestinationDevice, (int)dataCopyItemCDC.DataCount, null).Count
                                    < dataCopyItemCDC.DataCount)
                        {
                            // Confirmation is needed when either the bit form or the word form of
                            // the destination asks for it. The range count then uses
                            // targetDocument from the validation above.
                            result = false;
                            break;
                        }
                        // A word-of-bit device is rejected on either side of a copy item, even
                        // when both addresses passed the checks above.
                        if (NV3HelperFunctions.CheckDeviceWordOfBit(dataCopyItemCDC.SourceDevice) || NV3HelperFunctions.CheckDeviceWordOfBit(dataCopyItemCDC.DestinationDevice))
                        {
                            // CheckDeviceWordOfBit is applied to the addresses as stored in the
                            // item, not to their converted CDC form.
                            result = false;
                            break;
                        }
                    }
                }
            }

            if (result)
            {
                // More than 128 collected devices fails; exactly 128 still passes.
                if (deviceStructDic.Count > 128)
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks the event recording trigger device, the only multimedia field examined. The
        /// result is true whenever event recording is off.
        /// </summary>
        private bool ValidateMultimediaSettingsDevices()
        {
            bool result = true;
            WindOINV3.CDC.MultimediaSettingsCDC multimediaSettingsCDC = WindOINV3.WNVManager.Default.MultimediaCDC;

            // The trigger device is checked only when event recording is on.
            if (multimediaSettingsCDC.UseEventRecording == WindOINV3.CDC.eCheckState.E_CHECKED
                && this.IsInvalidDeviceAddress(multimediaSettingsCDC.TriggerDeviceName, "BIT_R_RW", true, false))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Validates every preventive maintenance entry. The OT group and the OC group follow the
        /// same pattern, each with its own flags and devices, and the first failure returns false.
        /// </summary>
        private bool ValidatePreventiveMaintenanceSettingDevices()
        {
            WindOINV3.CDC.PreventiveMaintenanceCDC pmsCDC = WindOINV3.WNVManager.Default.PreventiveMaintenanceCDC;

            // Stops at the first failing maintenance entry. The monitoring device is checked for
            // every entry, with no enable flag.
            foreach (WindOINV3.CDC.IndividualPMSCDC individualPMS in pmsCDC.PreventiveMaintananceArray)
            {
                // The monitoring device uses the "BIT_R_RW" filter with isInternalOnly false. The
                // report and threshold devices below pass true instead.
                if (this.IsInvalidDeviceAddress(individualPMS.StringMonitoringDevice, "BIT_R_RW", true, false))
                {
                    return false;
                }

                // The storing devices are not validated as addresses. They only have to contain
                // the text "LKR" when their measurement is on.
                if (individualPMS.eOTMeasureOperatingTimee == WindOINV3.CDC.eCheckState.E_CHECKED
                    && (!individualPMS.stringOTTimeDataStoringDevice.Contains("LKR")))
                {
                    // string.Contains is an ordinal, case-sensitive match, so the text must appear
                    // in upper case.
                    return false;
                }

                if (individualPMS.eOCMeasureOperatingCounte == WindOINV3.CDC.eCheckState.E_CHECKED
                    && (!individualPMS.stringOCCountDataStoringDevice.Contains("LKR")))
                {
                    return false;
                }

                // Level 1 devices are always required when reporting is on. Levels 2 and 3 are
                // checked only when those levels are enabled. These report and threshold devices
                // pass isInternalOnly as true.
                if (individualPMS.eOTReportOnThresholdValuee == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    // Example: with reporting on, level 2 off and level 3 on, the level 1 and
                    // level 3 report devices are checked. The level 2 device is ignored even when
                    // it is empty.
                    if (this.IsInvalidDeviceAddress(individualPMS.stringOTReportDeviceLvl1, "BIT_RW", true, true)
                        || (individualPMS.eOTThresholdLvl2e == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(individualPMS.stringOTReportDeviceLvl2, "BIT_RW", true, true))
                        || (individualPMS.eOTThresholdLvl3e == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(individualPMS.stringOTReportDeviceLvl3, "BIT_RW", true, true)))
                    {
                        return false;
                    }

                    // Threshold devices are needed only when the threshold comes from a device
                    // value.
                    if (individualPMS.eOTThresholde == WindOINV3.CDC.eThreshold.E_THRESHOLD_VALUE)
                    {
                        // Threshold levels reuse the level 2 and level 3 enable flags of the
                        // report devices, but they must pass the "WORD_R_RW" filter instead of
                        // "BIT_RW".
                        if (this.IsInvalidDeviceAddress(individualPMS.stringOTThresholdDeviceLvl1, "WORD_R_RW", true, true)
                            || (individualPMS.eOTThresholdLvl2e == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(individualPMS.stringOTThresholdDeviceLvl2, "WORD_R_RW", true, true))
                            || (individualPMS.eOTThresholdLvl3e == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(individualPMS.stringOTThresholdDeviceLvl3, "WORD_R_RW", true, true)))
                        {
                            return false;
                        }
                    }
                }

                // The count group applies the same report and threshold rules as the time group,
                // using the OC flags and devices.
                if (individualPMS.eOCReportOnThresholdValuee == WindOINV3.CDC.eCheckState.E_CHECKED)
                {
                    if (this.IsInvalidDeviceAddress(individualPMS.stringOCReportDeviceLvl1, "BIT_RW", true, true)
                        || (individualPMS.eOCThresholdLvl2e == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(individualPMS.stringOCReportDeviceLvl2, "BIT_RW", true, true))
                        || (individualPMS.eOCThresholdLvl3e == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(individualPMS.stringOCReportDeviceLvl3, "BIT_RW", true, true)))
                    {
                        return false;
                    }

                    if (individualPMS.eOCThresholde == WindOINV3.CDC.eThreshold.E_THRESHOLD_VALUE)
                    {
                        if (this.IsInvalidDeviceAddress(individualPMS.stringOCThresholdDeviceLvl1, "WORD_R_RW", true, true)
                            || (individualPMS.eOCThresholdLvl2e == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(individualPMS.stringOCThresholdDeviceLvl2, "WORD_R_RW", true, true))
                            || (individualPMS.eOCThresholdLvl3e == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(individualPMS.stringOCThresholdDeviceLvl3, "WORD_R_RW", true, true)))
                        {
                            return false;
                        }
                    }
                }
            }

            // Also reached with an empty maintenance array.
            return true;
        }

        /// <summary>
        /// Validates the operation log devices in two groups. Within each group, || stops at the
        /// first enabled option whose device fails.
        /// </summary>
        private bool ValidateOperationLogSettingDevices()
        {
            WindOINV3.CDC.OperationLogDataCDC operationLogDataCDC = WindOINV3.WNVManager.Default.operationLogDataCDC;
            // Nothing is checked while operation logging is off. Each device is checked only when
            // its own option is selected.
            if (operationLogDataCDC.EnableOperationLogSettings == WindOINV3.CDC.eCheckState.E_CHECKED)
            {
                // Each term pairs an option flag with its device, so an unchecked option never
                // causes its device to be checked. In this first group, only the trigger condition
                // device, used when the trigger is device-based, passes isInternalOnly as true.
                if ((operationLogDataCDC.MonitorLoggingData == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.MonitorLoggingDeviceName, "WORD_RW", true, false))
                 || (operationLogDataCDC.UsedCapacityCheck == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.UsedCapacityDeviceName, "WORD_RW", true, false))
                 || (operationLogDataCDC.SpecifiedValueCheck == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.SpecifiedValueDeviceName, "BIT_RW", true, false))
                 || (operationLogDataCDC.ThresholdLimitCheck == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.ThreshHoldLimitDeviceName, "BIT_RW", true, false))
                 || (operationLogDataCDC.EraseOperationLogData == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.EraseOperationLogDataDeviceName, "BIT_R_RW", true, false))
                 || (operationLogDataCDC.TriggerCondition == WindOINV3.CDC.eTriggerConditionForOperationLogData.Device && this.IsInvalidDeviceAddress(operationLogDataCDC.TriggerConditionDeviceName, "BIT_RW", true, true)))
                {
                    return false;
                }

                //CF
                if ((operationLogDataCDC.Batch == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.CFBatchTriggerDevice, "BIT_R_RW", true, false))
                 || (operationLogDataCDC.CheckAddFileToDeviceBatch == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.AddFileToDeviceBatch, "WORD_R_RW", true, false))
                 || (operationLogDataCDC.CheckAddFileToDeviceRT == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.AddFileToDeviceRT, "WORD_R_RW", true, false))
                 || (operationLogDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.SpecifyFileNamebyValueOfDeviceBatch, "WORD_R_RW", true, true))
                 || (operationLogDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.SpecifyFileNamebyValueOfDeviceRealTime, "WORD_R_RW", true, true))
                 || (operationLogDataCDC.CheckRealTimeOutput == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(operationLogDataCDC.RealTimeOutputDevice, "BIT_R_RW", true, true)))
                {
                    return false;
                }
            }
            // Also reached directly when operation logging is disabled.
            return true;
        }

        /// <summary>
        /// Validates the global clear device and then each channel with logging enabled. The first
        /// failure returns false, and later channels are not examined.
        /// </summary>
        private bool ValidateDataLogSettingDevices()
        {
            // ClearLogDataCheck below is the global option. Each channel has its own
            // ClearLogDataCheckState, which is checked inside the loop.
            WindOINV3.CDC.ChannelDataSettingCDC channelDataCDC = WindOINV3.WNVManager.Default.ChannelDataSettingsCDC;

            // The global clear device is checked before any channel. A failure here skips all
            // per-channel checks.
            if (channelDataCDC.ClearLogDataCheck == WindOINV3.CDC.eCheckState.E_CHECKED
                && this.IsInvalidDeviceAddress(channelDataCDC.ClearLogDataDeviceName, "BIT_R_RW", true, false))
            {
                return false;
            }

            // Declared outside the loop and reassigned for each enabled channel.
            WindOINV3.CDC.ChannelDataCDC channelDataSetting = null;
            // MaxChannels bounds the loop, so ChannelDataArray must hold at least that many
            // entries.
            for (int Channels = 0; Channels < channelDataCDC.MaxChannels; Channels++)
            {
                // Only channels with logging enabled are validated. The first failure returns
                // false.
                if (channelDataCDC.ChannelDataArray[Channels].LogFunction == WindOINV3.CDC.eEnableStatus.E_ENABLE)
                {
                    // channelDataSetting and ChannelDataArray[Channels] are the same entry, and
                    // both forms are used below. The sampling method chooses the filter for
                    // DeviceName: a trigger device must be a readable bit and a trigger condition
                    // a readable word. The two CSV store path helpers report validity, so their
                    // results are negated.
                    channelDataSetting = channelDataCDC.ChannelDataArray[Channels];

                    //Log Operation Setting
                    if ((channelDataSetting.SamplingMethod == WindOINV3.CDC.eSamplingMethod.logTriggerDevice && this.IsInvalidDeviceAddress(channelDataSetting.DeviceName, "BIT_R_RW", true, false))
                     || (channelDataSetting.SamplingMethod == WindOINV3.CDC.eSamplingMethod.logTriggerCondition && this.IsInvalidDeviceAddress(channelDataSetting.DeviceName, "WORD_R_RW", true, false))
                     || (channelDataSetting.MonitorNoOfStoredData == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.MonitorNoOfStoredDataDeviceName, "WORD_RW", true, false))
                     || (channelDataSetting.ReportWhenNumberOfStoredData == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.ReportWhenNumberOfStoredDataDeviceName, "BIT_RW", true, false))
                     || (channelDataSetting.MonitorSpaceUsed == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.MonitorSpaceUsedDeviceName, "WORD_RW", true, false))
                     || (channelDataSetting.ReportWhenSpaceUsed == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.ReportWhenSpaceUsedDeviceName, "BIT_RW", true, false))
                     || (channelDataSetting.ClearLogDataCheckState == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.ClearLogDataDevice, "BIT_R_RW", true, false))
                     || (channelDataSetting.ReadingStatusCheckState == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.ReadingStatusDeviceName, "WORD_RW", true, false))
                     || (!this.IsVaildDeviceAddressForStoreFilePathOfCsvFileForBatch(channelDataSetting))
                     || (!this.IsVaildDeviceAddressForStoreFilePathOfCsvFileForRealTime(channelDataSetting)))
                    {
                        return false;
                    }

                    //CF
                    if ((channelDataSetting.Batch == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.BatchTriggerDeviceName, "BIT_R_RW", true, false))
                     || (channelDataSetting.CheckAddDeviceDataToFileNameBatch == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.FileNameDeviceBatch, "WORD_R_RW", true, false))
                     || (channelDataSetting.CheckSpecifyFileNamebyValueOfDeviceBatch == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.SpecifyFileNamebyValueOfDeviceBatch, "WORD_R_RW", true, true))
                     || (channelDataSetting.CheckAddDeviceDataToFileNameRealTime == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.FileNameDevicerealTime, "WORD_R_RW", true, false))
                     || (channelDataSetting.CheckSpecifyFileNamebyValueOfDeviceRealTime == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.SpecifyFileNamebyValueOfDeviceRealTime, "WORD_R_RW", true, true))
                     || (channelDataSetting.CheckRealTimeOutput == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.RealTimeOutputDevice, "BIT_R_RW", true, true)))
                    {
                        return false;
                    }

                    // Bit-type items need a bit top device. Every other data type needs a word top
                    // device.
                    for (int AdvSettings = 0; AdvSettings < channelDataCDC.ChannelDataArray[Channels].AdvancedChannelSettingArray.Count; AdvSettings++)
                    {
                        // An empty AdvancedChannelSettingArray skips this loop, and the channel
                        // goes on to the data copy checks.
                        if (channelDataCDC.ChannelDataArray[Channels].AdvancedChannelSettingArray[AdvSettings].Datatype == WindOINV3.CDC.eDataType.E_DT_BIT)
                        {
                            if (this.IsInvalidDeviceAddress(channelDataCDC.ChannelDataArray[Channels].AdvancedChannelSettingArray[AdvSettings].TopDeviceAddressName, "BIT_R_RW", true, false))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (this.IsInvalidDeviceAddress(channelDataCDC.ChannelDataArray[Channels].AdvancedChannelSettingArray[AdvSettings].TopDeviceAddressName, "WORD_R_RW", true, false))
                            {
                                return false;
                            }
                        }
                    }

                    // Data Copy Setting
                    if ((channelDataSetting.CopyDataLogData == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.DestinationDeviceName, "WORD_RW", true, true))
                     || (channelDataSetting.CheckSpecifyFileNamebyValueOfDeviceBatch == WindOINV3.CDC.eCheckState.E_CHECKED && this.IsInvalidDeviceAddress(channelDataSetting.SpecifyFileNamebyValueOfDeviceBatch, "WORD_R_RW", true, true))
                     || (channelDataSetting.NumberOfData == WindOINV3.CDC.eCopyRangeValue.Device && this.IsInvalidDeviceAddress(channelDataSetting.NumberOfDataDeviceName, "WORD_R_RW", true, true))
                     || (channelDataSetting.CopyTriggerConditionValue == WindOINV3.CDC.eCopyTriggerCondition.E_TRIGER_DEVICE && this.IsInvalidDeviceAddress(channelDataSetting.TriggerConditionDeviceName, "BIT_R_RW", true, false)))
                    {
                        return false;
                    }

                    // Target data Setting
                    //Data No & Target Block Selection
                    if (channelDataSetting.TargetDataDataNo == WindOINV3.CDC.eCopyDataValue.E_COPY_DATA_DEVICE)
                    {
                        // When the data number is taken from a device, the end number device is
                        // required in every case.
                        if (this.IsInvalidDeviceAddress(channelDataSetting.TargetDataEndNoDeviceName, "WORD_R_RW", true, true))
                        {
                            return false;
                        }

                        // The start number device is needed only while SamplyingTime is unchecked.
                        // With it checked, only the end number device is validated.
                        if (channelDataSetting.SamplyingTime == WindOINV3.CDC.eCheckState.E_UNCHECKED
                            && this.IsInvalidDeviceAddress(channelDataSetting.TargetDataStartNoDeviceName, "WORD_R_RW", true, true))
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached when no enabled channel failed, which includes the case where every channel
            // is disabled.
            return true;
        }

        /// <summary>
        /// Returns false when settings is in SettingsListForLKANDLKR, and true otherwise.
        /// </summary>
        private bool ValidateLKAndLKRAdress(string settings)
        {
            // The match is on the exact string passed in. The caller in this document passes the
            // localized script manager label, so the list has to hold that same localized text for
            // the check to fail.
            if (WindOINV3.WNVManager.SettingsListForLKANDLKR.Contains(settings))
            {
                return false;
            }

            return true;
        }

        #endregion Validate Data Buffer Settings
    }
}

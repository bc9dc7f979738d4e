/*
 * Builds the print-ready data objects for the global script, script manager, sound, multimedia,
 * user account and security sections of a printout. Each builder maps live project data from
 * WNVManager.Default or UserManagerCDC.Instance into a Print…CDC object through
 * AutoMapperManager.Mapping. It then fills the caption fields with localized text from GetMLString
 * or RemoveSuffix and turns enums, check states and bitmasks into display strings. Most builders
 * finish by storing the count of the list they filled. The builders only read shared state, and
 * GetScriptManagerCDC also reads printsettingCDC; ClearMemory is separate and forces a garbage
 * collection and working-set trim.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.IO;

using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CDC.PrintCDC;
using WindOINV3.Global;
using WindOINV3.CDC;

using WindLDR.Globals;
using WindOINV3.Drawing;
using WindOINV3.Serialization;
using WindOINV3.DialogManager;
using WindLDR.ScriptManager.Interfaces;
using WindOINV4.WCFNetNamedPipeService;


using WindLDR.ScriptManager.ConfigurationManager;
using WindLDR.Globals.ResourceManagement;
using WindOINV4.TagManager;

using GartaVan.AutoMapperHelpCommon;
using MultiOIType = WindOINV3.Common.MultiOIType;
namespace WindOINV3
{
    public partial class PrintManager
    {
        /// <summary>
        /// Returns only the project scripts whose CheckUseProjectScript is checked, each enriched
        /// with its script name, trigger type text and trigger condition text.
        /// </summary>
        private PrintGlobalScriptSettingCDC GetGlobalScriptSettingCDC()
        {
            PrintGlobalScriptSettingCDC globalScriptSetting = new PrintGlobalScriptSettingCDC();

            globalScriptSetting.TitleLabel = GetMLString("WNV_RIBBON_SYSTEMS_GLOBAL_SCRIPT_50");
            globalScriptSetting.GlobalScriptNumberLabel = GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_ORDER_50");
            globalScriptSetting.ScriptIDLabel = GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_ID_50");
            globalScriptSetting.ScriptNameLabel = GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_SCRIPT_NAME_50");
            globalScriptSetting.TriggerTypeLabel = GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_TRIGGER_TYPE_50");
            globalScriptSetting.TriggerConditionLabel = GetMLString("WNV_GLOBAL_SCRIPT_SETTINGS_TRIGGER_CONDITION_50");
            globalScriptSetting.NoDataMsg = GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");

            globalScriptSetting.ProjectScriptCDCList = new List<PrintProjectScriptCDC>();

            foreach (var item in GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<List<ProjectScriptCDC>, List<PrintProjectScriptCDC>>(WNVManager.Default.MultipleProjectScriptCDC).Where(item => item.CheckUseProjectScript == eCheckState.E_CHECKED))
            {
                // The cast ScriptID is used as the key into ScriptListWNV, so every checked script
                // must have its ID in that sorted list; a missing key makes the SortedList indexer
                // throw KeyNotFoundException.
                var scriptid = (int)item.ScriptID;
                item.ScriptName = WNVManager.Default.ScriptListWNV[scriptid].ScriptName;
                item.TriggerTypeDisplay = Helper.GetTriggerTypeString(item.TriggerType);

                string triggerCondition = string.Empty;

                // Non-constant triggers get their condition rebuilt as script text by the trigger
                // condition manager, with brackets stripped afterwards. Constant triggers use the
                // InputCondition stored in their setting as is.
                if (item.TriggerType != eTriggerType.Constant)
                {
                    triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(item.TriggerConditionID, true);
                    // The string is passed by ref, so the stripped text replaces triggerCondition
                    // in place before it is assigned at the next step.
                    WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.DeleteBracketsFromTriggerCondition(ref triggerCondition);
                }
                else
                {
                    triggerCondition = WindOINV3.TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionSettingCDC(item.TriggerConditionID).InputCondition;
                }

                item.TriggerCondition = triggerCondition;

                globalScriptSetting.ProjectScriptCDCList.Add(item);
            }
            // Counted after the filter, so this is the number of checked scripts and is zero when
            // none are checked.
            globalScriptSetting.LstProjectScriptCDCCount = globalScriptSetting.ProjectScriptCDCList.Count();
            return globalScriptSetting;
        }

        /// <summary>
        /// Maps every script in ScriptListWNV, not only the ones used by the project, and prepares
        /// an HTML fragment of each script body plus a localized OK or NG status.
        /// </summary>
        private PrintScriptManagerCDC GetScriptManagerCDC()
        {
            PrintScriptManagerCDC scriptManager = new PrintScriptManagerCDC();

            scriptManager.ScriptList = GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<SortedList<int, IScript>, List<PrintScriptCDC>>(WNVManager.Default.ScriptListWNV);

            scriptManager.TitleLabel = GetMLString("WNV_SCRIPT_MGR_50");

            scriptManager.IdLabel = GetMLString("IDS_SCRIPTID0");
            scriptManager.ErrorLabel = GetMLString("IDS_ERROR");
            scriptManager.ScriptNameLabel = GetMLString("SCRIPT_NAME");

            // The detail captions go through RemoveSuffix instead of GetMLString, unlike the
            // column captions above.
            scriptManager.DetailIdLabel = RemoveSuffix("IDS_SCRIPTID");
            scriptManager.DetailNameLabel = RemoveSuffix("IDS_SCRIPTNAME");
            scriptManager.DetailDataTypeLabel = RemoveSuffix("DATATYPE_2");
            scriptManager.DetailContentLabel = RemoveSuffix("WNV_PRINT_SCRIPT_CONTENT_50");
            scriptManager.NoDataMsg = RemoveSuffix("WNV_PRINT_NO_SETTING_MESSAGE_50");

            // Opening span tag built once for all scripts from the configured script font and
            // size; for example a font of Consolas and a size of 10 give "<span
            // style='font-family:Consolas;font-size:10pt'>".
            var fontFamilySetting = string.Format("<span style='font-family:{0};font-size:{1}pt'>", ConfigManager.Instance.ScriptFormatSetting.ScriptFont, ConfigManager.Instance.ScriptFormatSetting.ScriptFontSize);
            scriptManager.ScriptManagerMode = printsettingCDC.ScriptManagerMode;

            foreach (var item in scriptManager.ScriptList)
            {
                // Device addresses are converted to display form first, then "<" and ">" are
                // escaped so comparison operators in the script body are not read as HTML tags.
                // This must run before the span is added at the next step, or the span tags
                // themselves would be escaped.
                item.ScriptDataDisplay = NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(item.ScriptData, false).Replace("<", "&lt;").Replace(">", "&gt;");

                item.ScriptDataDisplay = fontFamilySetting + item.ScriptDataDisplay + "</span>";

                // Only the exact string "OK" counts as success; any other value, including null or
                // a different case, shows the NG text.
                if (item.Error == "OK")
                {
                    item.ErrorDisplay = GetMLString("WNV_SCRIPT_ERROR_OK_50");
                }
                else
                {
                    item.ErrorDisplay = GetMLString("WNV_SCRIPT_ERROR_NG_50");
                }
            }
            scriptManager.ScriptListCount = scriptManager.ScriptList.Count();
            return scriptManager;
        }

        /// <summary>
        /// Maps the project's sound settings and rewrites each row into display text for file name,
        /// storage location, trigger condition, trigger address and repeat.
        /// </summary>
        private PrintSoundSettingsCDC GetSoundSettingCDC()
        {
            PrintSoundSettingsCDC soundSetting = new PrintSoundSettingsCDC();
            soundSetting = GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<SoundSettingsCDC, PrintSoundSettingsCDC>(WNVManager.Default.projectCDC.SoundSettingsCDC);

            soundSetting.TitleLabel = GetMLString("WNV_SOUND_SETTINGS_DLG_TITLE_50");
            soundSetting.IdLabel = GetMLString("WNV_SOUND_SETTINGS_DGV_COL_ID_50");
            soundSetting.FileNameLabel = GetMLString("WNV_SOUND_SETTINGS_DGV_COL_FILE_NAME_50");
            soundSetting.SaveToLabel = GetMLString("WNV_SOUND_SETTINGS_DGV_COL_SAVE_TO_50");
            soundSetting.TriggerConditionLabel = GetMLString("WNV_SOUND_SETTINGS_DGV_COL_TRIGGER_CONDITION_50");
            soundSetting.TriggerDeviceAddressLabel = GetMLString("WNV_SOUND_SETTINGS_DGV_COL_Trigger_Device_Address_50");
            soundSetting.RepeatLabel = GetMLString("WNV_SOUND_SETTINGS_DGV_COL_REPEAT_50");
            soundSetting.NoDataMsg = GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");

            var saveToInternal = GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_SAVE_TO_INTERNAL_MEMORY_50");
            var saveToExternal = GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_SAVE_TO_EXTERNAL_MEMORY_DEVICE_50");
            var triggerCondition = GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_TRIGGER_CONDITION_DEVICE_ADDRESS_50");
            var none = GetMLString("WNV_SOUND_SETTINGS_DGV_ITEM_TRIGGER_CONDITION_NONE_50");

            // Rows with a null or empty file name are dropped first, so the count stored at the
            // end covers only sound slots that have a file.
            soundSetting.SoundSettingsList = soundSetting.SoundSettingsList.Where(item => !string.IsNullOrEmpty(item.FileName)).ToList();
            foreach (var item in soundSetting.SoundSettingsList)
            {
                // Only the bare file name is shown; for example "C:\Sounds\alarm.wav" becomes
                // "alarm".
                item.FileName = System.IO.Path.GetFileNameWithoutExtension(item.FileName);

                // Every SaveTo value other than ExternalMemoryDevice is shown as internal memory.
                if (item.SaveTo == SaveTo.ExternalMemoryDevice)
                {
                    item.SaveToDisplay = saveToExternal;
                }
                else
                {
                    item.SaveToDisplay = saveToInternal;
                }

                // Every TriggerCondition value other than DeviceAddress is shown with the "none"
                // text, but the trigger address below is converted for every row regardless.
                if (item.TriggerCondition == TriggerCondition.DeviceAddress)
                {
                    item.TriggerConditionDisplay = triggerCondition;
                }
                else
                {
                    item.TriggerConditionDisplay = none;
                }

                item.TriggerDeviceAddressDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(item.TriggerDeviceAddress);

                // Repeat is rendered as a checked or empty ballot box character instead of a
                // localized word.
                if (item.Repeat == eCheckState.E_CHECKED)
                {
                    item.RepeatDisplay = "☑";
                }
                else
                {
                    item.RepeatDisplay = "☐";
                }
            }
            soundSetting.SoundSettingsListCount = soundSetting.SoundSettingsList.Count();
            return soundSetting;
        }


        /// <summary>
        /// Maps the project's multimedia settings, numbers its file paths and turns the recording,
        /// trigger and video input options into checkbox or radio text.
        /// </summary>
        private PrintMultimediaSettingsCDC GetMultimediaSettingsCDC()
        {
            PrintMultimediaSettingsCDC multiMediaSetting = new PrintMultimediaSettingsCDC();
            multiMediaSetting = GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<MultimediaSettingsCDC, PrintMultimediaSettingsCDC>(WNVManager.Default.projectCDC.MultimediaCDC);

            multiMediaSetting.TitleLabel = GetMLString("WNV_MULTIMEDIA_SETTING_DIALOG_50");
            multiMediaSetting.IdLabel = GetMLString("WNV_MULTIMEDIA_ID_50");
            multiMediaSetting.FilePathLabel = GetMLString("WNV_MULTIMEDIA_FILE_PATH_50");
            // The recording caption depends on the current OI type: dual-channel AVI movie types
            // show the recording channel caption, all others show the recording target caption.
            multiMediaSetting.RecTargetLabel = MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie() ? GetMLString("WNV_MULTIMEDIA_RECORDING_CHANNEL_50") : GetMLString("WNV_MULTIMEDIA_RECORDING_TARGET_50");
            multiMediaSetting.TriggerDeviceNameLabel = RemoveSuffix("WNV_MULTIMEDIA_TRIGGER_DEVICE_ADDRESS_50");
            multiMediaSetting.RecTimeBeforeLabel = RemoveSuffix("WNV_MULTIMEDIA_RECORDING_TIME_BEFORE_50");
            multiMediaSetting.RecTimeAfterLabel = RemoveSuffix("WNV_MULTIMEDIA_RECORDING_TIME_AFTER_50");
            multiMediaSetting.SecondLabel = RemoveSuffix("WNV_MULTIMEDIA_SEC_50");
            multiMediaSetting.VInputLabel = GetMLString("WNV_MULTIMEDIA_INPUT_SIGNAL_50");
            multiMediaSetting.NoDataMsg = GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");

            multiMediaSetting.MultiFilePathList = new List<PrintMultiFilePathCDC>();
            // The paths are read from the project's MultimediaCDC directly rather than from the
            // mapped object.
            var filePathList = WNVManager.Default.projectCDC.MultimediaCDC.FilePathList;

            for (int i = 0; i < filePathList.Count; i++)
            {
                PrintMultiFilePathCDC multiFilePathCDC = new PrintMultiFilePathCDC();
                multiFilePathCDC.FilePath = filePathList[i];
                // Ids are 1-based in list order; for example three paths get Ids 1, 2 and 3.
                multiFilePathCDC.Id = i + 1;
                multiMediaSetting.MultiFilePathList.Add(multiFilePathCDC);
            }
            multiMediaSetting.FilePathListCount = multiMediaSetting.MultiFilePathList.Count();

            multiMediaSetting.UseEventRecordingDisplay = GetOutputCheckboxString(multiMediaSetting.UseEventRecording == eCheckState.E_CHECKED, "WNV_MULTIMEDIA_USE_EVENT_RECORDING_50");

            // The same two fields RecTargetVedioAndAudio and RecTargetVedio hold the channel 1 and
            // channel 2 radio texts on dual-channel types, and the video-and-audio and video-only
            // texts otherwise. The OI type check must agree with the one used for RecTargetLabel.
            if (MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
            {
                multiMediaSetting.RecTargetVedioAndAudio = GetOutputRadioString(multiMediaSetting.RecordInputChannel == RecordingChannel.Input1, "WNV_MULTIMEDIA_RECORDING_CHANNEL_1_50");
                multiMediaSetting.RecTargetVedio = GetOutputRadioString(multiMediaSetting.RecordInputChannel == RecordingChannel.Input2, "WNV_MULTIMEDIA_RECORDING_CHANNEL_2_50");
            }
            else
            {
                multiMediaSetting.RecTargetVedioAndAudio = GetOutputRadioString(multiMediaSetting.RecTarget == RecordingTarget.VideoAndAudio, "WNV_MULTIMEDIA_VIDEO_AND_AUDIO_50");
                multiMediaSetting.RecTargetVedio = GetOutputRadioString(multiMediaSetting.RecTarget == RecordingTarget.Video, "WNV_MULTIMEDIA_VIDEO_ONLY_50");
            }

            multiMediaSetting.TriggerDeviceNameDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(multiMediaSetting.TriggerDeviceName);

            // Each radio text gets true only when VInput equals its own value, so a VInput that is
            // neither NTSC nor PAL marks neither option.
            multiMediaSetting.VInputNTSC = GetOutputRadioString(multiMediaSetting.VInput == VideoInput.NTSC, "WNV_MULTIMEDIA_NTSC_50");
            multiMediaSetting.VInputPAL = GetOutputRadioString(multiMediaSetting.VInput == VideoInput.PAL, "WNV_MULTIMEDIA_PAL_50");
            return multiMediaSetting;
        }

        /// <summary>
        /// Maps the current UserManagerCDC into the account printout and derives captions, the
        /// default user name and device address displays for the options that are on.
        /// </summary>
        private PrintUserAccountCDC GetUserAccountSettingCDC()
        {
            PrintUserAccountCDC userAccount = GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<UserManagerCDC, PrintUserAccountCDC>(UserManagerCDC.Instance);
            userAccount.TitleLabel = GetMLString("WNV_RIBBON_SECURITYS_USER_ACOUNT_50");
            userAccount.UserNameTitleLabel = GetMLString("WNV_USERNAME_50") + ":";
            userAccount.ProjectUserLabel = RemoveSuffix("WNV_USER_LIST_50");
            userAccount.DefaultUserLabel = RemoveSuffix("WNV_DEFAULT_USER_50");

            userAccount.NumberLabel = GetMLString("USER_SETTING_COLUMN_1");
            userAccount.UserNameLabel = GetMLString("USER_SETTING_COLUMN_2");
            userAccount.GroupLabel = GetMLString("USER_SETTING_COLUMN_4");

            userAccount.UseSecurityFunctionsLabel = GetOutputCheckboxString(userAccount.UseSecurityFunctions, "WNV_USE SECURITY_FUNCTIONS_50");

            // With security functions off, the user name shown is the first entry's, so
            // UserPasswordCDCArry must hold at least one user in that case.
            if (!userAccount.UseSecurityFunctions)
            {
                userAccount.UserName = userAccount.UserPasswordCDCArry[0].UserName;
            }

            // A DefaultUserID of 0 is shown as the localized "none" group text. Any other ID must
            // match an entry's UserID, because FirstOrDefault yields null on no match and reading
            // UserName then throws.
            if (userAccount.DefaultUserID == 0)
            {
                userAccount.DefaultUser = GetMLString("WNV_SECURITY_GROUP_NONE_50");
            }
            else
            {
                userAccount.DefaultUser = userAccount.UserPasswordCDCArry.Where(item => item.UserID == userAccount.DefaultUserID).FirstOrDefault().UserName;
            }
            userAccount.UserPasswordCDCArryCount = userAccount.UserPasswordCDCArry.Count;

            userAccount.StoreUserNameTopDeviceLabel = RemoveSuffix("WNV_TOP_DEVICE_ADDRESS_50");
            userAccount.BackToDefaultUserMinuteLabel = RemoveSuffix("WNV_MINUTES_LABEL_50");
            userAccount.PasswordScreenAutoLabel = RemoveSuffix("WNV_PWD_SCREEN_AUTO");

            // For this and the following options, the checkbox text is always built, but the
            // matching device address display is filled only when the option is on; otherwise it
            // keeps whatever the mapping gave it.
            userAccount.ChangeUserByDeviceLabel = GetOutputCheckboxString(userAccount.ChangeUserByDevice, "WNV_CHANGE_USER_BY_DEVICE_50");
            if (userAccount.ChangeUserByDevice)
            {
                userAccount.ChangeUserDeviceDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(userAccount.ChangeUserDevice);
            }

            userAccount.IsStoreUserNameByDeviceLabel = GetOutputCheckboxString(userAccount.IsStoreUserNameByDevice, "WNV_STORE_CURRENT_LOGGING_USER_NAME_BY_DEVICE_50");
            if (userAccount.IsStoreUserNameByDevice)
            {
                userAccount.StoreUserNameTopDeviceDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(userAccount.StoreUserNameTopDevice);
                // The label for the stored user name range is built by WNVScreenEntityManager from
                // the top device address and the count passed here.
                userAccount.StoreUserNameDeviceLabel = WNVScreenEntityManager.Default.SetTopDeviceAddressRange(userAccount.StoreUserNameTopDevice, 4);
            }

            userAccount.BackToDefaultUserLabel = GetOutputCheckboxString(userAccount.BackToDefaultUser, "WNV_TIME_TO_GET_BACK_TO_DEFAULT_USER_50");
            userAccount.StatusOfPasswordEntryLabel = GetOutputCheckboxString(userAccount.StatusOfPasswordEntry, "WNV_STATUS_OF_PASSWORD_ENTRY_50");

            if (userAccount.StatusOfPasswordEntry)
            {
                userAccount.StatusDeviceDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(userAccount.StatusDevice);
            }

            userAccount.CustomizePasswordInputScreenLabel = GetOutputCheckboxString(userAccount.IsCustomizePasswordInputScreens, "WNV_PASSWORD_CUSTOMIZE_50");

            // The default screen caption is set only when customized password screens are enabled;
            // otherwise the mapped value stays.
            if (userAccount.IsCustomizePasswordInputScreens)
            {
                userAccount.PasswordInputScreenDefaultNoLabel = RemoveSuffix("WNV_PASSWORD_CUSTOMIZE_DEFAULT_SCREEN_50");
            }

            userAccount.OperatePartObjectLabel = GetOutputCheckboxString(userAccount.OperatePartObject, "WNV_OPERATION_PART_OBJECT");
            userAccount.ChangeScreenLabel = GetOutputCheckboxString(userAccount.ChangeScreen, "WNV_CHANGE_SCREEN");
            userAccount.ChangeScreenAutoAfterPWDLabel = GetOutputCheckboxString(userAccount.ChangeScreenAutoAfterPWD, "WNV_CHANGE_SCREEN_AUTOMATICALLY_AFTER_ENTERING_PWD");

            userAccount.ChkReportWhenNotAuthorizedLabel = GetOutputCheckboxString(userAccount.ChkReportWhenNotAuthorized, "WNV_REPORT_WHEN_NOT_AUTHORIZED");

            if (userAccount.ChkReportWhenNotAuthorized)
            {
                userAccount.ReportWhenNotAuthorizedDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(userAccount.TxtReportWhenNotAuthorized);
            }

            return userAccount;
        }

        /// <summary>
        /// Builds the security printout: one entry per security group listing the operations its
        /// authority bitmask allows, and one entry per web page listing permitted or prohibited for
        /// each group.
        /// </summary>
        private PrintSecuritySettingCDC GetSecuritySettingCDC()
        {
            PrintSecuritySettingCDC security = new PrintSecuritySettingCDC();

            security.TitleLabel = GetMLString("WNV_SECURITY_GROUP_TITLE_50");
            security.GroupTtitleLabel = GetMLString("WNV_SECURITY_SETTINGS_TAB_GROUP_50");
            security.BodyTtitleLabel = GetMLString("WNV_RIBBON_SHOW_SECURITY_50") + ":";
            security.WebPageTitleLabel = GetMLString("WNV_SECURITY_SETTINGS_TAB_WEB_PAGE_50");
            security.NoDataMsg = GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");

            security.GroupIDLabel = GetMLString("WNV_SECURITY_SETTINGS_GROUP_NO_COLUMN_50");
            security.GroupNameLabel = GetMLString("WNV_SECURITY_SETTINGS_GROUP_NAME_COLUMN_50");
            security.AuthorityLabel = GetMLString("WNV_SECURITY_SETTINGS_OPERATOR_OPERATION_COLUMN_50");

            security.FileLabel = GetMLString("WNV_SECURITY_SETTINGS_FILE_NAME_50");

            // Copied straight from UserManagerCDC.Instance rather than through a mapping.
            security.UseSecurityFunctions = UserManagerCDC.Instance.UseSecurityFunctions;

            security.LstProjectSecurityCDC = new List<PrintProjectSecurityCDC>();

            security.LstPrintWebPageCDC = GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<List<WebPageCDC>, List<PrintWebPageCDC>>(WNVManager.Default.projectCDC.WebPageCDCList);
            security.LstPrintWebPageCount = security.LstPrintWebPageCDC.Count();

            // Groups are added in array order, so index i in LstProjectSecurityCDC always refers
            // to the group at index i in AllSecurityGroupsArry, which the inner loop relies on.
            for (var i = 0; i < UserManagerCDC.Instance.AllSecurityGroupsArry.Count; i++)
            {
                security.LstProjectSecurityCDC.Add(GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<GroupPasswordCDC, PrintProjectSecurityCDC>(UserManagerCDC.Instance.AllSecurityGroupsArry[i]));

                // Bit positions 0 to 16 of GroupAuthority are tested, and each set bit j adds one
                // operation whose caption key uses j + 1. For example, an authority with bits 0
                // and 2 set adds the captions for WNV_SECURITY_OPERATOR_1_50 and
                // WNV_SECURITY_OPERATOR_3_50; operations whose bit is clear are left out.
                for (var j = 0; j < 17; j++)
                {
                    var authority = security.LstProjectSecurityCDC[i].GroupAuthority;

                    PrintOperationCDC operation = new PrintOperationCDC();

                    if (BitOperations.GetBitAtPosition(authority, j))
                    {
                        operation.Operation = GetMLString($"WNV_SECURITY_OPERATOR_{j + 1}_50");

                        security.LstProjectSecurityCDC[i].Authority.Add(operation);
                    }
                }
            }

            // Runs after all groups are built, because the group count decides how many permission
            // labels each web page gets.
            foreach (var item in security.LstPrintWebPageCDC)
            {
                var totalGroup = security.LstProjectSecurityCDC.Count();

                item.PermissionLabelList = new List<string>();

                // Positions 1 through the group count are tested and position 0 is skipped, so the
                // k-th label in the list comes from bit k + 1. For example, with three groups and
                // bits 1 and 3 set, the list reads permitted, prohibited, permitted. With no
                // groups, every page gets an empty list.
                for (int g = 1; g <= totalGroup; g++)
                {
                    if (BitOperations.GetBitAtPosition(item.Permission, g))
                    {
                        item.PermissionLabelList.Add(GetMLString("WNV_SECURITY_SETTINGS_PERMITTED_50"));
                    }
                    else
                    {
                        item.PermissionLabelList.Add(GetMLString("WNV_SECURITY_SETTINGS_PROHIBITED_50"));
                    }
                }
            }
            return security;
        }

        /// <summary>
        /// Forces a full garbage collection and waits for pending finalizers, then, on NT-family
        /// Windows only, calls SetProcessWorkingSetSize with -1 for both sizes. That Win32 value
        /// asks the OS to remove as many pages as possible from the process working set.
        /// </summary>
        public void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
}

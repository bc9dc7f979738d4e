/*
 * Checks the project-wide settings dialogs for bad or missing device addresses before a download
 * and records each problem in the shared message list, turning the matching project window tree
 * node red. ValidateProjectWindowDevices runs one section per dialog. Each section runs a device
 * check and an LK/LKR address check, logs a dialog message through AddDialogMessage, and then sets
 * that section's node image. Smaller helpers check the BACnet, email, SNS, sound, user account,
 * global script and CSV file path devices. The Add*Message helpers wrap each problem in an Error
 * with a category and target and add it to MessageHandler's current list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.DialogEventHandlers;
using WindOINV3.Drawing.Interfaces;
using WindOINV4.TagManager;
using WindOINV4.WCFNetNamedPipeService;

using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.MessageHandler;

namespace WINDLDR
{
    public partial class MainForm : Office2007RibbonForm, IObserver, INVServerToWindLDR
    {
        #region Private Member Functions

        /// <summary>
        /// Each section uses the same isError flag. It is set by the section's device check and by
        /// ValidateLKAndLKRAdress, which gets the section's localized title. The flag is then
        /// passed to UpdateNodeImageForError for that section's node and cleared before the next
        /// section. A section's node is therefore red only for its own failures.
        /// isFromProjectSettings only decides whether the Script Manager section runs. The email
        /// and SNS sections share a combined device limit and are handled together near the end.
        /// </summary>
        private void ValidateProjectWindowDevices(bool isFromProjectSettings)
        {
            // 1st. Project Settings Dialog is handled especially in different way.
            bool isError = false;
            // Project Settings is the only section whose device check adds the empty-device
            // message before a second group of checks runs.
            if (!ValidateProjectSettingsDevices())
            {
                ProjectDialog dialogCategory = ProjectDialog.PROJECT_SETTINGS;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }

            // The || chain stops at the first check that fails, so later checks in the list do not
            // run on this pass. Any messages those later checks would add, such as the BACnet
            // message that ValidateBACNetSettings adds itself, appear only after the earlier
            // failures are gone.
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50")) ||
                !ValidateDefaultShowingPageSetting() || !ValidateExpansionModule() || !ValidateBACNetSettings() || !ValidationEtherNetIPBeforeDownload() ||
                !ValidateMQTTDevices() || !IsProjectIPSettingsValid())
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_PROJECT_SETTINGS_50", isError);
            // The flag is cleared here so the next section starts without this section's result.
            // Every later section clears it the same way after updating its node.
            isError = false;


            // Alarm Logging Settings
            if (!ValidateAlarmLogSettingDevices())
            {
                ProjectDialog dialogCategory = ProjectDialog.AlarmMessageLog;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            // A failed LK/LKR check only marks the node red. Any message for it is left to
            // ValidateLKAndLKRAdress itself.
            if (!ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_ALARM_LOG_SETTING_DIALOG_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_ALARM_LOG_SETTING_DIALOG_50", isError);
            isError = false;

            // Data Logging Settings
            if (!ValidateDataLogSettingDevices())
            {
                ProjectDialog dialogCategory = ProjectDialog.DATA_LOG_SETTINGS;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_DATA_SETTINGS_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_DATA_LOG_SETTINGS_50", isError);
            isError = false;

            // Operation Log Settings
            if (!ValidateOperationLogSettingDevices())
            {
                ProjectDialog dialogCategory = ProjectDialog.OperationLog;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_OPLOG_SETTINGS_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_OPLOG_SETTINGS_50", isError);
            isError = false;

            // Preventive Maintenance Settings
            if (!ValidatePreventiveMaintenanceSettingDevices())
            {
                ProjectDialog dialogCategory = ProjectDialog.PreventiveMaintenance;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_PREVENTIVE_MAIN_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_PREVENTIVE_MAIN_50", isError);
            isError = false;



            // Recipe Settings
            if (!ValidateRecipeSettingDevices())
            {
                ProjectDialog dialogCategory = ProjectDialog.RECIPE_SETTINGS;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_RECEIPE_SETTING_DIALOG_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_RECEIPE_SETTING_DIALOG_50", isError);
            isError = false;

            // Data Copy Settings
            List<DEVICE_STRUCT> deviceStructList = new List<DEVICE_STRUCT>();
            // Data Copy passes a fresh device list and the project's data copy settings to its
            // validator. It also logs its own data copy message key instead of the shared
            // empty-device key.
            if (!this.ValidateDataCopySettingDevices(deviceStructList, WindOINV3.WNVManager.Default.projectCDC.DataCopyCDC.DataCopySettingCDCList))
            {
                ProjectDialog dialogCategory = ProjectDialog.DataCopy;
                string message = XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_PROJECT_WINDOW_ERROR");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_DATA_COPY_TITLE")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_DATA_COPY_TITLE", isError);
            isError = false;

            // Movie Settings
            if (!this.ValidateMultimediaSettingsDevices())
            {
                ProjectDialog dialogCategory = ProjectDialog.MULTIMEDIA_SETTINGS;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_MULTIMEDIA_SETTING_DIALOG_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_MULTIMEDIA_SETTING_DIALOG_50", isError);
            isError = false;

            // Project Window : Global Script Management
            if (this.ValidateGlobalScriptDevices())
            {
                ProjectDialog dialogCategory = ProjectDialog.GLOBAL_SCRIPT;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            else
            {
                // The total of read devices used in scripts is checked only when the trigger
                // conditions passed. A failure here adds no message from this method; it only
                // turns the node red.
                var isValidReadDevices = this.ValidateTotalReadDevicesInScript();
                if (!isValidReadDevices)
                {
                    isError = true;
                }
            }

            // The LK/LKR check runs whichever way the global script checks went, so it can turn
            // the node red by itself.
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_GLOBAL_SCRIPT_DLG_TITLE_50", isError);
            isError = false;

            // Sound Settings
            if (!this.ValidateSoundSettingsDevices())
            {
                ProjectDialog dialogCategory = ProjectDialog.SOUND_SETTINGS;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_SOUND_SETTINGS_DLG_TITLE_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_PROJECT_WINDOW_TEXT_SOUND_SETTINGS_50", isError);
            isError = false;

            // User Accounts
            if (!this.ValidateUserAccountDevices())
            {
                ProjectDialog dialogCategory = ProjectDialog.UserAccounts;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }

            // The LK/LKR check runs even when the account device check has already failed, and
            // either result keeps isError set.
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_USER_ACCOUNTS_50")))
            {
                isError = true;
            }

            // Check valid password input default screen
            if (Helper.IsUseCustomizePasswordInputScreen())
            {
                if (!IsValidPasswordInputDefaultScreen())
                {
                    string message = string.Format(XMLResourceManager.Default.GetMLString("WNV_PASSWORD_INPUT_SCREEN_CUSTOMIZE_NO_DEFAULT_SCREEN_50"),
                                                    UserManagerCDC.Instance.DefaultCustomizePasswordInputScreenNo.ToString());
                    AddDialogMessage(message, ProjectDialog.UserAccounts);
                    isError = true;
                }
            }

            // The node is updated only after both the device checks and the password screen check,
            // so any of them can make it red.
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_USER_ACCOUNTS_50", isError);
            isError = false;

            // Text Manager
            if (!this.ValidateTextManagerDevice())
            {
                ProjectDialog dialogCategory = ProjectDialog.TEXT_MANAGER;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_RIBBON_HOME_EDITING_REPLACE_TARGET_TEXT_GROUP_SETTINGS_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_TXT_MGR_TEXT_MANAGER_50", isError);
            isError = false;



            // Email Address
            if (!this.ValidateEmailAddressDevice() || this.ValidateEmailAddressNo(WindOINV3.WNVManager.Default.projectCDC.EmailAddressBookCDC.EmailAddressList) >= 0)
            {
                ProjectDialog dialogCategory = ProjectDialog.EmailAddress;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_EMAIL_ADDRESS_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_TXT_MGR_EMAIL_ADDRESS_50", isError);
            isError = false;



            // FTP Server
            if (!this.ValidateFTPServerDevice())
            {
                ProjectDialog dialogCategory = ProjectDialog.FTPServer;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_FTP_SERVER_MANAGER_TITLE_50", isError);
            isError = false;



            // FTP File Transfer
            if (!this.ValidateFTPFileTransferDevice())
            {
                ProjectDialog dialogCategory = ProjectDialog.FTPFileTransfer;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_TITLE_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_FTP_FILE_TRANSFER_TITLE_50", isError);
 
            //Project Window : 'Script Manager' Validation
            if (!isFromProjectSettings)
            {
                // ValidationOfInvalidScript runs first. The Script Manager LK/LKR check runs only
                // if it passes, because || stops at the first failure. The node is set directly to
                // red or normal without using isError.
                if (!ValidationOfInvalidScript() || !this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_WNV4OPTION_SCRIPTMANAGER_50")))
                {
                    WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_SCRIPT_MGR_50", true);
                }
                else
                {
                    WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_SCRIPT_MGR_50", false);
                }
            }
            // This clears the flag left over from the FTP File Transfer section, which the Script
            // Manager branch never reads.
            isError = false;

            // Once Act Email
            deviceStructList = new List<DEVICE_STRUCT>();
            // The email settings list is validated together with the rule that each non-default
            // entry must have at least one To, CC or BCC address.
            if (!ValidateEmailSettingsDevice(deviceStructList, WindOINV3.WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList) ||
                !ValidateEmailSettingsEmailAddress())
            {
                ProjectDialog dialogCategory = ProjectDialog.EMAIL_SETTINGS;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_EMAIL_SETTING_DIALOG_50")))
            {
                isError = true;
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_EMAIL_SETTING_DIALOG_50", isError);
            // The count is read after the validator has run on this list. It feeds the combined
            // email and SNS device limit checked below.
            int emailDeviceListCount = deviceStructList.Count;
            // The email result is saved before the flag is cleared. The combined limit check needs
            // it to avoid adding a second message for a section that already failed.
            bool hasEmailActErrors = isError; // Holding the email validation result
            isError = false;

            // SNS Settings
            deviceStructList = new List<DEVICE_STRUCT>();
            // SNS entries are validated through the same email settings validator, but on the SNS
            // list and with a new device list.
            if (!ValidateEmailSettingsDevice(deviceStructList, WindOINV3.WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList) ||
                !ValidateSNSSettingsAccount())
            {
                ProjectDialog dialogCategory = ProjectDialog.SNSSettings;
                string message = XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50");
                AddDialogMessage(message, dialogCategory);
                isError = true;
            }
            if (!this.ValidateLKAndLKRAdress(XMLResourceManager.Default.GetMLString("WNV_SNS_SETTING_DIALOG")))
            {
                isError = true;
            }

            // The SNS node image is not set here. It is set once, after the combined limit check,
            // so that check can still change the result.
            bool hasSNSErrors = isError; // Holding the SNS validation result
            int snsDeviceListCount = deviceStructList.Count;

            // Combine counts
            if (emailDeviceListCount + snsDeviceListCount > 255)
            {
                isError = true; // Mark errors only if the maximum count is exceeded
   
                // If email already failed, its message and red node came from its own section, so
                // nothing is added twice.
                if (emailDeviceListCount != 0 && !hasEmailActErrors)
                {
                    ProjectDialog emailDialogCategory = ProjectDialog.EMAIL_SETTINGS;
                    AddDialogMessage(XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50"), emailDialogCategory);
                    WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_EMAIL_SETTING_DIALOG_50", isError);
                }
                  
                // When SNS already failed, isError stays true from the SNS section and no second
                // message is added.
                if (!hasSNSErrors)
                {
                    if (snsDeviceListCount > 0)
                    {
                        ProjectDialog snsDialogCategory = ProjectDialog.SNSSettings;
                        AddDialogMessage(XMLResourceManager.Default.GetMLString("WNV_DEVICE_EMPTY_PROJECT_WINDOW_ERROR_50"), snsDialogCategory);
                    }
                    else if (snsDeviceListCount == 0)
                    {
                        // With no SNS devices, SNS did not cause the overflow, so the flag is
                        // cleared and the SNS node stays normal even though the limit was
                        // exceeded.
                        isError = false;
                    }

                }
                   
            }

            // Set RED Project Node image if error exists
            WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_SNS_SETTING_DIALOG", isError);

            // The highest LK and LKR device addresses in use must be below the configured
            // maximums. For example, with MaxLKAddress set to 1000, an address of 999 passes and
            // 1000 fails. This failure is logged as a project-level message and changes no node
            // image.
            if (WindOINV3.WNVManager.MaxLKRDeviceAddress > WindOINV3.WNVManager.Default.projectSettingCDC.MaxLKRAddress - 1 || WindOINV3.WNVManager.MaxLKDeviceAddress > WindOINV3.WNVManager.Default.projectSettingCDC.MaxLKAddress - 1)
            {
                string message = XMLResourceManager.Default.GetMLString("WNV_INVALID_LK_LKR_DEVICE_ADDRESS_ERROR_50");
                AddProjectMessage(message);
            }

            // The web page editor is validated only for Linux-series OI types, and its node is set
            // from that check alone.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                isError = !ValidateWebPage();

                // Set RED Project Node image if error exists
                WNVManager.ProjectWindowTreeManager.UpdateNodeImageForError("WNV_WEB_PAGE_EDITOR_50", isError);
            }
        }

        /// <summary>
        /// Function to handle validate specified device for BACNet
        /// </summary>
        /// <returns>Result for validate BACNet settings</returns>
        private bool ValidateBACNetSettings()
        {
            // The checks below run in order, and each runs only while isValid is still true. At
            // most one BACnet message is added, for the first rule broken.
            bool isValid = true;
            string errorMessage = string.Empty;

            // Nothing is checked unless the OI type supports BACnet and the project has BACnet
            // turned on. Otherwise the method returns true.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsBacnetEnabled() && WindOINV3.WNVManager.Default.projectSettingCDC.IsUseBACnet)
            {
                if (CurrentOITypeHelper.Instance.CurrentOIType.IsControlDeviceEnabled())
                {
                    // The control device count comes from the BACnet data table and may not exceed
                    // 512. A count of 513 fails, and the message shows that number.
                    int currentControlDevice = CommonDelegateBACnet.Instance.GetControlDeviceForBACNet(WindOINV3.WNVManager.Default.projectSettingCDC.BACNetDataTable);
                    if (currentControlDevice > 512)
                    {
                        isValid = false;
                        errorMessage = string.Format(XMLResourceManager.Default.GetMLString("BACNET_MAX_DEVICE_ERROR"), currentControlDevice.ToString());
                    }
                }

                if (isValid)
                {
                    // BACnet cannot be used while any communication interface is set to MQTT or
                    // EtherNet/IP, so either protocol makes the settings invalid.
                    if (WindOINV3.WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC.Any(i => i.SelectableProtocol == eSelectableProtocol.MQTT || i.SelectableProtocol == eSelectableProtocol.ETHERNET_IP)
                        && WindOINV3.WNVManager.Default.projectSettingCDC.IsUseBACnet)
                    {
                        isValid = false;
                        errorMessage = XMLResourceManager.Default.GetMLString("BACNET_MQTT_EIP_OI_LINK_CONFLICT_ERROR");
                    }
                }

                // Each BACnet device is checked only for OI types where BACnet starts from the NV
                // side, and only after the earlier checks passed.
                if (isValid &&
                    CurrentOITypeHelper.Instance.CurrentOIType.IsBACNetStartingByNV() &&
                    !CommonDelegateBACnet.Instance.IsAllDeviceOfBACNetValid(WindOINV3.WNVManager.Default.projectSettingCDC.BACNetDataTable))
                {
                    isValid = false;
                    errorMessage = XMLResourceManager.Default.GetMLString("BACNET_PROJECT_SETTING_EXIST_ERROR");
                }

                if (!isValid)
                {
                    // The single message for the first rule broken is filed under the Project
                    // Settings dialog, so it is grouped with that section's other problems.
                    AddDialogMessage(errorMessage, ProjectDialog.PROJECT_SETTINGS);
                }
            }

            return isValid;
        }

        // Check validate of device address is valid to use for storing file path of csv file for Batch
        public bool IsVaildDeviceAddressForStoreFilePathOfCsvFileForBatch(ChannelDataCDC objChannelDataCDC)
        {
            // When the Batch path checkbox is unchecked, the method returns true without reading
            // the address. The range text in deviceRange is produced but not used.
            bool result = true;
            const string filter = "WORD_RW";
            string deviceRange = string.Empty;
            string fileName = objChannelDataCDC.BatchFileName;
            bool isSpecifyFileNameByValueOfDevice = (objChannelDataCDC.CheckSpecifyFileNamebyValueOfDeviceBatch == eCheckState.E_CHECKED);
            bool isAddDeviceData = (objChannelDataCDC.CheckAddDeviceDataToFileNameBatch == eCheckState.E_CHECKED);
            int addTimeStamp = Helper.GetTimeStampIndex(objChannelDataCDC.TimestampBatch);
            string topDeviceAddress = objChannelDataCDC.StoreFilePathOfCsvFileForBatch;

            // The address must first pass the word read/write device check. The range from the top
            // address is then checked only when NV3HelperFunctions says an out-of-range check is
            // needed for this address.
            if (objChannelDataCDC.StoreFilePathOfCsvFileForBatchCheckState == eCheckState.E_CHECKED)
            {
                //Validate user input device for "Store File Path of CSV File for Batch" text box
                result = !(IsInvalidDeviceAddress(topDeviceAddress, filter, true));
                if (result && NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(topDeviceAddress) &&
                    !(IsStoreCSVFilePathTextVaild(fileName, isSpecifyFileNameByValueOfDevice, isAddDeviceData, addTimeStamp, topDeviceAddress, out deviceRange)))
                {
                    result = false;
                }
            }

            return result;
        }

        // Check validate of device address is valid to use for storing file path of csv file for Real Time
        public bool IsVaildDeviceAddressForStoreFilePathOfCsvFileForRealTime(ChannelDataCDC objChannelDataCDC)
        {
            // This is the Real Time version of the Batch check above. It reads the Real Time file
            // name, options and address and applies the same rules.
            bool result = true;
            const string filter = "WORD_RW";
            string deviceRange = string.Empty;
            string fileName = objChannelDataCDC.RealTimeFileName;
            bool isSpecifyFileNameByValueOfDevice = (objChannelDataCDC.CheckSpecifyFileNamebyValueOfDeviceRealTime == eCheckState.E_CHECKED);
            bool isAddDeviceData = (objChannelDataCDC.CheckAddDeviceDataToFileNameRealTime == eCheckState.E_CHECKED);
            int addTimeStamp = Helper.GetTimeStampIndex(objChannelDataCDC.TimeStampRealTime);
            string topDeviceAddress = objChannelDataCDC.StoreFilePathOfCsvFileForRealTime;

            if (objChannelDataCDC.StoreFilePathOfCsvFileForRealTimeCheckState == eCheckState.E_CHECKED)
            {
                //Validate user input device for "Store File Path of CSV File for Real Time" text box
                result = !(IsInvalidDeviceAddress(topDeviceAddress, filter, true));
                if (result && NV3HelperFunctions.IsNeedtoConfirmOutOfRangeAfterValidate(topDeviceAddress) &&
                    !(IsStoreCSVFilePathTextVaild(fileName, isSpecifyFileNameByValueOfDevice, isAddDeviceData, addTimeStamp, topDeviceAddress, out deviceRange)))
                {
                    result = false;
                }
            }

            return result;
        }

        //Check store file path text are valid
        public bool IsStoreCSVFilePathTextVaild(string fileName,
                                         bool isSpecifyFileNameByValueOfDevice,
                                         bool isAddDeviceData,
                                         int addTimeStamp,
                                         string storeFilePathOfCsvFile,
                                         out string deviceRange)
        {
            // The record length in bytes is 8 fixed bytes, plus the file name, 3 bytes for device
            // data if that option is on, and the timestamp width. It is then padded to a whole
            // number of 2-byte words with the end of record added. The constants are used only as
            // the numbers 2 and 1.
            const int Unicode = 2;
            const int ASCII = 1;
            const int EndOfCSVRecord = 2;
            int totalByte = 8;
            // When the file name comes from a device value, the fixed maximum
            // STORE_CSV_FILE_NAME_MAX_LENGTH is counted, because the real name is not known at
            // this point. Otherwise the byte count of the typed name is used.
            totalByte += isSpecifyFileNameByValueOfDevice ? STORE_CSV_FILE_NAME_MAX_LENGTH : Helper.GetByteCount(fileName);//+ Constant for 'File Name'

            totalByte += isAddDeviceData ? 3 : 0; //Constant for 'Add Device Data'

            // Timestamp index 0 or any unlisted value adds nothing. Indexes 1 to 6 add the byte
            // widths shown for each format.
            switch (addTimeStamp)
            {
                case 1: //YYMMDDhh
                    totalByte += 3;
                    break;
                case 2: //YYMMDDhhmm
                    totalByte += 5;
                    break;
                case 3: // YYMMDDhhmmss
                    totalByte += 7;
                    break;
                case 4: // YYYYMMDDhh
                    totalByte += 10;
                    break;
                case 5: // YYYYMMDDhhmm
                    totalByte += 12;
                    break;
                case 6: //YYYYMMDDhhmmss
                    totalByte += 14;
                    break;
                default:
                    break;
            }
            // An even total gets the 2-byte end of record. An odd total gets 1 byte to reach a
            // word boundary. For example, 8 + 5 + 3 + 7 = 23 is odd and becomes 24, while 8 + 4 +
            // 10 = 22 is even and also becomes 24.
            totalByte += ((totalByte % Unicode) == 0) ? EndOfCSVRecord : ASCII; //Add 2 end of CSV record or Add 1 to complete the nearest 2 bytes Device OFFSET 
            // The byte total becomes a step count of words minus one. For example, 24 bytes gives
            // 24 / 2 - 1 = 11, so the range covers the top word plus 11 more, 12 words in all.
            return RefreshRangeLabel(storeFilePathOfCsvFile, "WORD_RW", ((totalByte / Unicode) - ASCII), out deviceRange);
        }

        //Check validate of device address
        public bool RefreshRangeLabel(string topDeviceAddress, string filter, int stepCount, out string deviceRange)
        {
            bool result = true;
            string bottomDeviceAddress;
            string deviceRangeTop;

            // If the top address fails the device check for the filter, both ends of the range are
            // left blank and the method returns false without trying to increment.
            if (!NV3HelperFunctions.ValidateDeviceForInternalAndControlDevice(topDeviceAddress, filter)) // if 'Store File Path of CSV File for Batch Operation/Realtime Save' is invalid
            {
                bottomDeviceAddress = string.Empty;
                deviceRangeTop = bottomDeviceAddress;
                result = false;
            }
            else
            {
                bool isOutOfRange = false;
                // The address is converted to its CDC form and incremented by stepCount while
                // still in that form. Only after that is the external ID removed from the top for
                // display.
                deviceRangeTop = topDeviceAddress.GetDeviceAddressForCDCValues();
                bottomDeviceAddress = TCE.TCEManager.Instance.IncrementDeviceAddress(deviceRangeTop, stepCount, ref isOutOfRange, 0);
                deviceRangeTop = NV3HelperFunctions.GetDeviceWithoutExternalIDForUniversalComProtocol(deviceRangeTop);

                // If the increment runs past the end of the device area, the method returns false
                // and the bottom end of the label shows the localized out-of-range text instead of
                // an address.
                if (isOutOfRange)
                {
                    result = false;
                    bottomDeviceAddress = XMLResourceManager.Default.GetMLString("WNV_COMMON_OUT_OF_RANGE_50");
                }
                else
                {
                    bottomDeviceAddress = NV3HelperFunctions.GetDeviceWithoutExternalIDForUniversalComProtocol(bottomDeviceAddress);
                }
            }
            // The range is always written as "(top - bottom)", whichever way the checks went, so
            // callers can show it as a label.
            deviceRange = string.Format("({0} - {1})", deviceRangeTop, bottomDeviceAddress);
            return result;
        }

        /// <summary>
        /// Check email address setting devices
        /// </summary>
        /// <returns> The result of email address setting devices</returns>
        private bool ValidateEmailSettingsEmailAddress()
        {
            // An empty settings list passes. The loop stops at the first non-default entry that
            // has no To, CC or BCC address.
            bool isVaild = true;

            foreach (var item in WindOINV3.WNVManager.Default.projectCDC.EmailSettingsCDC.EmailSettingsList)
            {
                if (!item.IsDefault &&
                     item.AddressTo.Count == 0 &&
                     item.AddressCC.Count == 0 &&
                     item.AddressBCC.Count == 0)
                {
                    isVaild = false;
                    break;
                }
            }
            return isVaild;
        }
        /// <summary>
        /// Check SNS address setting devices
        /// </summary>
        /// <returns> The result of email address setting devices</returns>
        private bool ValidateSNSSettingsAccount()
        {
            // Account number 0 counts as no account set. Default entries are skipped, and an empty
            // list passes.
            bool isVaild = true;

            foreach (var item in WindOINV3.WNVManager.Default.projectCDC.EmailSettingsCDC.SNSSettingsList)
            {
                if (!item.IsDefault && item.AccountNo == 0)
                {
                    isVaild = false;
                    break;
                }
            }
            return isVaild;
        }

        /// <summary>
        /// The following method will be perform to shwo error message in error dialog
        /// </summary> 
        /// <param name="errorString"> Error string</param>
        /// <param name="messageBoxIcon"> Message box icon</param>
        private void ShowErrorMessage(string errorString, MessageBoxIcon messageBoxIcon = MessageBoxIcon.Hand)
        {
            // Only the first error is shown until isErrorMessageShown is cleared elsewhere. Later
            // calls before that do nothing.
            if (!isErrorMessageShown)
            {
                // When dialogs are off, the text is saved in errorMsg instead of being shown. The
                // shown flag is set in both cases, so later errors are not saved either.
                if (isShowErrorDialog)
                {
                    MessageBox.Show(errorString, WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_MESSAGE_TITLE_50"), MessageBoxButtons.OK, messageBoxIcon);
                }
                else
                {
                    errorMsg = errorString;
                }
                isErrorMessageShown = true;
            }
        }

        private void AddScreenMessage(string message, IDrawScreen screen, ErrorCategory screenCategory)
        {
            // A null screen adds nothing. Otherwise the screen is flagged as having an error, and
            // the message points to it by screen type and number.
            if (screen != null)
            {
                screen.GetComponent().ErrorInScreen = true;

                // Add an info window target for this message
                InfoWindowTarget targetInfo = new InfoWindowTarget();
                targetInfo.ScreenType = screen.GetComponent().Type;
                targetInfo.ScreenNumber = screen.GetComponent().Number;

                IError IError = new Error(message, Severity.Error, screenCategory, targetInfo, null);
                MessageHandler.GetCurrentMessageList().AddMessage(IError);
            }
        }

        private void AddProjectMessage(string message)
        {
            // Project messages have no target, so they point to no particular screen or dialog.
            IError IError = new Error(message, Severity.Error, ErrorCategory.ProjectCategory, null, null);
            MessageHandler.GetCurrentMessageList().AddMessage(IError);
        }

        private void AddDialogMessage(string message, ProjectDialog dialogCategory)
        {
            // The dialog category is passed as the target, so the message is tied to that settings
            // dialog.
            IError IError = new Error(message, Severity.Error, ErrorCategory.DialogCategory, dialogCategory, null);
            MessageHandler.GetCurrentMessageList().AddMessage(IError);
        }

        private void AddWebPage(string message, ProjectDialog dialogCategory, string filePath)
        {
            // Web page messages also carry the page's file path as the last argument to Error.
            IError iError = new Error(message, Severity.Error, ErrorCategory.WebPage, dialogCategory, filePath);
            MessageHandler.GetCurrentMessageList().AddMessage(iError);
        }

        /// <summary>
        /// Add error message to the list
        /// </summary>
        /// <param name="message"></param>
        private void AddPartObjectMessage(string message, IComponent com, IDrawScreen screen, Severity messageType = Severity.Error)
        {
            // Both the screen and the component must be non-null, or nothing is added. Only Error
            // severity sets the screen and component error flags, so warnings are listed without
            // marking either one.
            if (screen != null && com != null)
            {
                if (messageType == Severity.Error)
                {
                    screen.GetComponent().ErrorInScreen = true;
                    com.ErrorInComponent = true;
                }

                // Add an info window target for this message
                InfoWindowTarget targetInfo = new InfoWindowTarget();
                targetInfo.ScreenType = screen.GetComponent().Type;
                targetInfo.ScreenNumber = screen.GetComponent().Number;
                targetInfo.ComponentType = com.ComponentType;
                targetInfo.ComponentID = com.EntityID;

                IError IError = new Error(message, messageType, ErrorCategory.PartsCategory, targetInfo, null);
                MessageHandler.GetCurrentMessageList().AddMessage(IError);
            }
        }

        /// <summary>
        /// Function to validate specified device for Global Script
        /// </summary>
        /// <returns>Device validate result</returns>
        private bool ValidateGlobalScriptDevices()
        {
            // The result is inverted compared with the other validators: true means an enabled
            // script has an invalid trigger condition. Slots 0 to 15 are read by index, disabled
            // scripts are skipped, and the loop stops at the first invalid trigger.
            bool returnResult = false;
            ProjectScriptCDC projectScriptCdc = null;

            for (int i = 0; i < 16; i++)
            {
                projectScriptCdc = WindOINV3.WNVManager.Default.MultipleProjectScriptCDC[i];
                if (projectScriptCdc.CheckUseProjectScript == eCheckState.E_CHECKED)
                {
                    returnResult = this.IsInValidTriggerCondition(projectScriptCdc.TriggerConditionCDC);

                    if (returnResult)
                    {
                        break;
                    }
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Function to validate specified device for Sound Settings
        /// </summary>
        /// <returns> Device validate result</returns>
        private bool ValidateSoundSettingsDevices()
        {
            bool returnResult = true;

            // Only sound entries whose trigger type is Condition have their trigger device
            // checked, and it must be a bit read or read/write device. The first invalid one ends
            // the loop.
            foreach (WindOINV3.CDC.SoundSettingsCDC.SOUNDSETTINGS_STRUCT soundSettingStructCdc in WindOINV3.WNVManager.Default.projectCDC.SoundSettingsCDC.SoundSettingsList)
            {
                if (soundSettingStructCdc.TriggerCondition == TriggerCondition.Condition &&
                    this.IsInvalidDeviceAddress(soundSettingStructCdc.TriggerDeviceAddress, "BIT_R_RW", true))
                {
                    returnResult = false;
                    break;
                }
            }

            // The volume level device is checked as a word device, and only when that option is on
            // and the trigger devices passed.
            if (returnResult && WindOINV3.WNVManager.Default.projectCDC.SoundSettingsCDC.IsChangeVolumeLevel == eCheckState.E_CHECKED &&
                this.IsInvalidDeviceAddress(WindOINV3.WNVManager.Default.projectCDC.SoundSettingsCDC.ChangeVolumeLevel, "WORD_R_RW", true))
            {
                returnResult = false;
            }

            // The mute device is checked as a bit device, and only when muting is enabled and
            // every earlier check passed.
            if (returnResult && WindOINV3.WNVManager.Default.projectCDC.SoundSettingsCDC.IsEnableMute == eCheckState.E_CHECKED &&
                this.IsInvalidDeviceAddress(WindOINV3.WNVManager.Default.projectCDC.SoundSettingsCDC.EnableMute, "BIT_R_RW", true))
            {
                returnResult = false;
            }

            return returnResult;
        }

        /// <summary>
        /// Check device is empty or not
        /// </summary>
        /// <param name="device">Device for checking</param>
        /// <param name="onlyCheckEmpty">is only check empty</param>
        /// <returns>
        /// True only checkEmpty = True and Device = empty string OR checkEmpty = False AND Device = empty string or Device = "[]"
        /// False: Others case
        /// </returns>
        private bool IsEmptyDevice(string device, bool onlyCheckEmpty = false)
        {
            // A null or empty device always counts as empty. The literal "[]" also counts, unless
            // onlyCheckEmpty is true. For example, "[]" returns true by default and false with
            // onlyCheckEmpty set.
            return string.IsNullOrEmpty(device) || (!onlyCheckEmpty && device.Equals("[]"));
        }

        /// <summary>
        /// Function to validate specified device for User Accounts
        /// </summary>
        /// <returns>Device validate result</returns>
        private bool ValidateUserAccountDevices()
        {
            // With security functions off, no device is checked and the method returns true.
            if (WindOINV3.CDC.UserManagerCDC.Instance.UseSecurityFunctions)
            {
                // Each device is checked only when its option is on. The change-user, status and
                // user-name devices must be word read/write and the not-authorized report device
                // bit read/write. The || chain returns false at the first invalid device, and the
                // user-name check passes one more true argument than the others.
                if ((WindOINV3.CDC.UserManagerCDC.Instance.ChangeUserByDevice &&
                     this.IsInvalidDeviceAddress(WindOINV3.CDC.UserManagerCDC.Instance.ChangeUserDevice, "WORD_RW", true)) ||
                    (WindOINV3.CDC.UserManagerCDC.Instance.StatusOfPasswordEntry &&
                     this.IsInvalidDeviceAddress(WindOINV3.CDC.UserManagerCDC.Instance.StatusDevice, "WORD_RW", true)) ||
                    (WindOINV3.CDC.UserManagerCDC.Instance.ChkReportWhenNotAuthorized &&
                     this.IsInvalidDeviceAddress(WindOINV3.CDC.UserManagerCDC.Instance.TxtReportWhenNotAuthorized, "BIT_RW", true)) ||
                       (WindOINV3.CDC.UserManagerCDC.Instance.IsStoreUserNameByDevice &&
                     this.IsInvalidDeviceAddress(WindOINV3.CDC.UserManagerCDC.Instance.StoreUserNameTopDevice, "WORD_RW", true, true)))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}

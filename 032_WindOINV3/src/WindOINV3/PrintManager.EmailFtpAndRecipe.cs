/*
 * Builds print-ready copies of the project's email, SNS, FTP transfer, FTP server and recipe
 * settings. Each method maps the stored settings object into a print type with AutoMapperManager
 * and fills its title, column and message labels from XMLResourceManager. It then filters the
 * mapped list, puts an empty list in its place and adds back only the kept items, after writing
 * display strings onto each one. Finally it stores the count of kept items. The methods read
 * shared project state from WNVManager.Default and the printsettingCDC field, and none of them
 * depends on another having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.Data;
using WindLDR.Globals;
using WindOINV3.Global;
using WindOINV3.FontManager;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindLDR.Globals.ResourceManagement;
using WindOINV4.WebPageEditor;
using WindOINV3.ConfigurationManager;
using WindOINV3.ProjectDB;
using System.Data;
using WindOINV3.Common.MultiOIType;
using WindOINV4.TagManager;
using WindOINV4.WindLDRManager;
using WindOINV3.TriggerConditionManager;
using GartaVan.AutoMapperHelpCommon;

namespace WindOINV3
{
    public partial class PrintManager
    {
        /// <summary>
        /// Get Email Setting CDC
        /// </summary>
        private PrintEmailSettingCDC GetEmailSettingCDC()
        {
            // The mapped object gets its items from the project's email settings. Everything after
            // the labels works on this copy, and the returned object carries both the labels and
            // the rewritten rows.
            PrintEmailSettingCDC returnEmailSettingCDC;
            var emailSettings = WNVManager.Default.projectCDC.EmailSettingsCDC;
            returnEmailSettingCDC = AutoMapperManager.Mapping<EmailSettingsCDC, PrintEmailSettingCDC >(emailSettings);
            returnEmailSettingCDC.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_EMAIL_SETTING_DIALOG_50");
            returnEmailSettingCDC.EmailNumberLabel = XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_COL_NO_50");
            returnEmailSettingCDC.SubjectLabel = XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_COL_SUBJECT_50");
            returnEmailSettingCDC.TriggerTypeLabel = XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_COL_TRIG_TYPE_50");
            returnEmailSettingCDC.TriggerConditionLabel = XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_COL_TRIG_COND_50");

            returnEmailSettingCDC.DetailEmailNumberLabel = XMLResourceManager.Default.GetMLString("WNV_SCREEN_PROPERTY_NO_50");
            returnEmailSettingCDC.DetailEmailContentLabel = XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_EMAIL_CONTENT_50");
            returnEmailSettingCDC.DetailEmailToLabel = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_TO_50");
            returnEmailSettingCDC.DetailEmailCCLabel = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_CC_50");
            returnEmailSettingCDC.DetailEmailBCCLabel = XMLResourceManager.Default.GetMLString("WNV_EMAIL_ADDRESS_BCC_50");

            // This call passes the resource key to RemoveSuffix, not an already resolved string
            // like the neighbouring labels, so the subject label comes from that helper.
            returnEmailSettingCDC.DetailEmailSubjectLabel = RemoveSuffix("WNV_EMAILSETTING_EMAIL_SUBJECT_50");
            returnEmailSettingCDC.NoDataMsg = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");
            returnEmailSettingCDC.DetailEmailAttachFileLabel = XMLResourceManager.Default.GetMLString("WNV_PRINT_EMAIL_ATTACH_FILE_50");
            // The display mode comes from the class's printsettingCDC field, not from the
            // project's email settings.
            returnEmailSettingCDC.EmailSettingMode = printsettingCDC.EmailSettingMode;

            // The Where is deferred, but the list it reads is fetched now. The next line replaces
            // the property, and the loop still enumerates the old list while it adds to the new
            // one. Building this query after the reassignment would make it read the new, empty
            // list. Only non-default entries whose function is a conditional trigger email are
            // kept.
            var emailSettingsList = returnEmailSettingCDC.EmailSettingsList.Where(item => !item.IsDefault && item.EmailFunction == EmailFunctionState.CONDITIONAL_TRIGGER_EMAIL);
            returnEmailSettingCDC.EmailSettingsList = new List<PrintEmailSettingsDataRangeCDC>();
            foreach (var setting in emailSettingsList)
            {
                // The trigger type and condition are turned into readable text by
                // TriggerConditionManager. The condition script is requested with its second
                // argument set to true.
                setting.TriggerTypeDisplay = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(setting.TriggerType);
                setting.TriggerCondition = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(setting.TriggerCondtnID, true);
                // AddressTo, AddressCC and AddressBCC hold address-book IDs. Each set is resolved
                // against the project's address book and then joined into one display string, and
                // the same variable is reused for all three.
                var listEmail = Helper.GetEmailListByIDs(WNVManager.Default.projectCDC.EmailAddressBookCDC, setting.AddressTo);
                setting.AddressToDisplay = WNVScreenEntityManager.Default.GetEmailAddressString(listEmail);
                listEmail = Helper.GetEmailListByIDs(WNVManager.Default.projectCDC.EmailAddressBookCDC, setting.AddressCC);
                setting.AddressCCDisplay = WNVScreenEntityManager.Default.GetEmailAddressString(listEmail); 
                listEmail = Helper.GetEmailListByIDs(WNVManager.Default.projectCDC.EmailAddressBookCDC, setting.AddressBCC);
                setting.AddressBCCDisplay = WNVScreenEntityManager.Default.GetEmailAddressString(listEmail);

                // The mail body is a mixed list of literal strings and device references, rebuilt
                // in order into one HTML string. Elements of any other type are skipped without
                // output.
                foreach (var mailSetting in setting.MailBodyBlockList)
                {
                    if (mailSetting is string)
                    {
                        var text = (string)mailSetting;

                        #region OptionID: #1DM_0072  <> symbols cause errors
                        // The angle brackets in the user's text are escaped so that the rendered
                        // HTML shows them as literal characters and does not treat them as tags.
                        // For example "a<b>" becomes "a&lt;b&gt;". The ampersand is not escaped.
                        text = text.Replace("<", "&lt;").Replace(">", "&gt;");
                        #endregion
                        // The text is appended to whatever MailBody already holds after mapping.
                        // If that value is null, string concatenation treats it as empty.
                        setting.MailBody += text;  
                    }
                    else if (mailSetting is EmailSettingsDeviceCDC)
                    {
                        var device = (EmailSettingsDeviceCDC)mailSetting;
                        // A device reference is shown as its formatted address text, wrapped in a
                        // bold red span so that it stands out from the literal body text.
                        string deviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(device.InsertDevice, true);
                        setting.MailBody += "<span style='font-weight:bold;color:red'>" + WindOINV3.CDC.Helper.GetFormatDeviceString(device, deviceAddress) + "</span>";
                    }
                }

                // AttchedFileOptions is a bit field. Bits 0 to 3 in turn give the screenshot,
                // alarm log, data log and operation log attachments, and each bit is turned into a
                // checkbox-style label with its own resource key.
                setting.ScreenshotLabel = GetOutputCheckboxString(BitOperations.GetBitAtPosition(setting.AttchedFileOptions, 0), "WNV_EMAILSETTING_ATTACHFILE_SCREENSHOT_50");
                setting.AlarmLogFileLabel = GetOutputCheckboxString(BitOperations.GetBitAtPosition(setting.AttchedFileOptions, 1), "WNV_EMAILSETTING_ATTACHFILE_ALARMLOG_FILE_50");
                setting.DataLogFileLabel = GetOutputCheckboxString(BitOperations.GetBitAtPosition(setting.AttchedFileOptions, 2), "WNV_EMAILSETTING_ATTACHFILE_DATALOG_FILE_50");
                setting.OperationLogFileLabel = GetOutputCheckboxString(BitOperations.GetBitAtPosition(setting.AttchedFileOptions, 3), "WNV_EMAILSETTING_ATTACHFILE_OPERATION_FILE_50");

                returnEmailSettingCDC.EmailSettingsList.Add(setting);
            }
            // The count is taken after filtering, so it reflects only the rows that will be
            // printed. It can be zero, for example when every entry is a default one.
            returnEmailSettingCDC.EmailSettingsListCount = returnEmailSettingCDC.EmailSettingsList.Count();
            return returnEmailSettingCDC;
        }

        /// <summary>
        /// Get SNS Setting CDC
        /// </summary>
        private PrintSNSSettingCDC GetSNSSettingCDC()
        {
            // The SNS print object is mapped from the same project email settings object used for
            // email. Its rows are told apart by SNSFunction rather than by EmailFunction.
            PrintSNSSettingCDC returnSNSSettingCDC;
            var emailSettings = WNVManager.Default.projectCDC.EmailSettingsCDC;
            returnSNSSettingCDC = AutoMapperManager.Mapping<EmailSettingsCDC, PrintSNSSettingCDC >(emailSettings);
            returnSNSSettingCDC.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_SNS_SETTING_DIALOG");
            returnSNSSettingCDC.SNSNumberLabel = XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_COL_NO_50");
            returnSNSSettingCDC.MessageLabel = XMLResourceManager.Default.GetMLString("WNV_SNSSETTING_DGV_COL_SUBJECT");
            returnSNSSettingCDC.TriggerTypeLabel = XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_COL_TRIG_TYPE_50");
            returnSNSSettingCDC.TriggerConditionLabel = XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_COL_TRIG_COND_50");

            returnSNSSettingCDC.DetailSNSNumberLabel = XMLResourceManager.Default.GetMLString("WNV_EMAILSETTING_DGV_COL_NO_50");
            returnSNSSettingCDC.DetailSNSContentLabel = XMLResourceManager.Default.GetMLString("WNV_SNSSETTING_EMAIL_CONTENT");
            returnSNSSettingCDC.DetailAccountLabel = XMLResourceManager.Default.GetMLString("WNV_SNSSETTING_ACCOUNT_PRINT");
            returnSNSSettingCDC.NoDataMsg = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");
            // As with email, the display mode is taken from the printsettingCDC field.
            returnSNSSettingCDC.SNSSettingMode = printsettingCDC.SNSSettingMode;

            // ToList copies the filtered items before the property is replaced. The loop therefore
            // enumerates a snapshot rather than a deferred query over the old list.
            var snsSettingsList = returnSNSSettingCDC.SNSSettingsList.Where(item => !item.IsDefault && item.SNSFunction == EmailFunctionState.CONDITIONAL_TRIGGER_EMAIL).ToList();
            returnSNSSettingCDC.SNSSettingsList = new List<PrintSNSSettingsDataRangeCDC>();
            foreach (var setting in snsSettingsList)
            {
                setting.TriggerTypeDisplay = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerTypeString(setting.TriggerType);
                setting.TriggerCondition = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(setting.TriggerCondtnID, true);
                // The account is looked up by AccountNo in the project's SNS account list, and
                // only its name is shown.
                setting.AccountDisplay = Helper.GetSpecifiedSNSAccountCDC(WNVManager.Default.projectCDC.SnsAccountListCDC.SnsAccountCDCList, setting.AccountNo).AccountName;
                
                // The message is built twice from the same blocks. MessageDisplay gets device text
                // wrapped in a highlighted HTML span, and Message gets the same device text
                // without markup. Literal text is angle-bracket escaped in both.
                foreach (var mailSetting in setting.MailBodyBlockList)
                {
                    if (mailSetting is string)
                    {
                        var text = (string)mailSetting;
                        #region OptionID: #1DM_0001  <> symbols cause errors
                        text = text.Replace("<", "&lt;").Replace(">", "&gt;");
                        #endregion
                        setting.MessageDisplay += text;
                        setting.Message += text;
                    }
                    else if (mailSetting is EmailSettingsDeviceCDC)
                    {
                        var device = (EmailSettingsDeviceCDC)mailSetting;
                        string deviceAddress = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(device.InsertDevice, true);
                        setting.MessageDisplay += "<span style='font-weight:bold;color:red'>" + WindOINV3.CDC.Helper.GetFormatDeviceString(device, deviceAddress) + "</span>";
                        setting.Message += WindOINV3.CDC.Helper.GetFormatDeviceString(device, deviceAddress);
                    }
                }

                // SNS has a single screenshot flag, not the attachment bit field used for email.
                setting.AttchedScreenShotDisplay = GetOutputCheckboxString(setting.AttchedScreenShot, "WNV_SNSSETTING_ATTACH_SCREENSHOT");

                returnSNSSettingCDC.SNSSettingsList.Add(setting);
            }
            // The count covers only the conditional-trigger, non-default rows kept above.
            returnSNSSettingCDC.SNSSettingsListCount = returnSNSSettingCDC.SNSSettingsList.Count();
            return returnSNSSettingCDC;
        }

        /// <summary>
        /// Get FTP File Transfer
        /// </summary>
        /// <returns></returns>
        private PrintFtpFileTransferCDC GetFtpFileTransferCDC()
        {
            // The project's FTP transfer settings are mapped into the print type. The loop below
            // replaces the source and destination text only for entries that point at FTP storage.
            var fileTransferCDC = AutoMapperManager.Mapping<FTPFileTransferCDC, PrintFtpFileTransferCDC>(WNVManager.Default.projectCDC.FtpFileTransferCDC);

            var ftpFileTransferCDC = fileTransferCDC as PrintFtpFileTransferCDC;
            ftpFileTransferCDC.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_TITLE_50");
            ftpFileTransferCDC.NumberIDLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_COL_NO_50");
            ftpFileTransferCDC.FtpTransferSourceLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_COL_SOURCE_50");
            ftpFileTransferCDC.FtpTransferDestinationLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_COL_DESTINATION_50");
            ftpFileTransferCDC.FtpTriggerTypeLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_COL_TRIGGER_TYPE_50");
            ftpFileTransferCDC.FtpTriggerConditionLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_FILE_TRANSFER_SETTINGS_COL_TRIGGER_CONDITION_50");
            ftpFileTransferCDC.NoDataMsg = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");


            // Only entries marked IsDataSetting are kept. The query is deferred over the list
            // fetched here, so it must be built before that list property is replaced on the next
            // statement.
            var fileTransferSettingCDCList = ftpFileTransferCDC.FtpFileTransferSettingCDCList.Where(item => item.IsDataSetting);

            ftpFileTransferCDC.FtpFileTransferSettingCDCList = new List<PrintFTPFileTransferSettingCDC>();
            // The server list is read straight from the project, not from
            // GetPrintFTPServerManagerCDC. It therefore includes servers with empty names, which
            // the server printout skips.
            var fTPServerInfoCDCList = WNVManager.Default.projectCDC.FTPServerManagerCDC.FTPServerList;
            foreach (PrintFTPFileTransferSettingCDC printFileTransferSettingCDC in fileTransferSettingCDCList)
            {
                // For FTP storage the source is shown as "ID.ServerName", so ID 2 on a server
                // named "Backup" prints "2.Backup". First throws InvalidOperationException if no
                // server has that Number. For any other memory type the mapped source text stays
                // unchanged.
                if (printFileTransferSettingCDC.SourceExternalMemoryType == FTPExternalMemoryType.FTP_TRANSFER_STORAGE)
                {
                    printFileTransferSettingCDC.FtpTransferSource = printFileTransferSettingCDC.SourceFTPID.ToString() + "." + fTPServerInfoCDCList.First(ftp => ftp.Number == printFileTransferSettingCDC.SourceFTPID).ServerName;
                }
                // The destination follows the same rule as the source, matched on
                // DestinationFTPID.
                if (printFileTransferSettingCDC.DestinationExternalMemoryType == FTPExternalMemoryType.FTP_TRANSFER_STORAGE)
                {
                    printFileTransferSettingCDC.FtpTransferDestination = printFileTransferSettingCDC.DestinationFTPID.ToString() + "." + fTPServerInfoCDCList.First(ftp => ftp.Number == printFileTransferSettingCDC.DestinationFTPID).ServerName;
                }
                // The trigger type text comes from Helper.GetTriggerTypeString, while the email
                // and SNS rows use TriggerConditionManager. The condition is keyed by
                // DeviceORTriggerCondtnID.
                printFileTransferSettingCDC.FtpTriggerTypeDisplay = Helper.GetTriggerTypeString(printFileTransferSettingCDC.FtpTriggerType);
                printFileTransferSettingCDC.FtpTriggerCondition = TriggerConditionManager.TriggerConditionManager.Default.GetTriggerConditionScript(printFileTransferSettingCDC.DeviceORTriggerCondtnID, true);

                ftpFileTransferCDC.FtpFileTransferSettingCDCList.Add(printFileTransferSettingCDC);
            }
            // The count covers only the entries that passed the IsDataSetting filter.
            ftpFileTransferCDC.FtpFileTransferSettingCDCListCount = ftpFileTransferCDC.FtpFileTransferSettingCDCList.Count();
            return ftpFileTransferCDC;
        }

        /// <summary>
        /// Get SpecifiedPrintFTPServerManagerCDC
        /// </summary>
        /// <returns></returns>
        private PrintFTPServerManagerCDC GetPrintFTPServerManagerCDC()
        {
            // Mapped from the project's FTP server manager. The labels cover every server column,
            // including user name and password.
            PrintFTPServerManagerCDC returnFtpServerManagerCDC;
            var ftpServerList = WNVManager.Default.projectCDC.FTPServerManagerCDC;
            returnFtpServerManagerCDC = AutoMapperManager.Mapping<FTPServerManagerCDC, PrintFTPServerManagerCDC>(ftpServerList);
            returnFtpServerManagerCDC.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TITLE_50");
            returnFtpServerManagerCDC.NumberLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_NO_50");
            returnFtpServerManagerCDC.ServerNameLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_SERVERNAME_50");
            returnFtpServerManagerCDC.HostIpLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_IPADDRESS_50");
            returnFtpServerManagerCDC.UserNameLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_USERNAME_50");
            returnFtpServerManagerCDC.PasswordLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_PASSWORD_50");
            returnFtpServerManagerCDC.PortNumberLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_PORTNO_50");
            returnFtpServerManagerCDC.TransferModeLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TRANSFERMODE_50");
            returnFtpServerManagerCDC.ConnectTimeoutLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_CONNTIMEOUT_50");
            returnFtpServerManagerCDC.TransferTimeoutLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TRANTIMEOUT_50");
            returnFtpServerManagerCDC.TopDeviceAddressLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_TOPDEVICEADDRESS_50");
            returnFtpServerManagerCDC.CopyToDeviceAddressLabel = XMLResourceManager.Default.GetMLString("WNV_FTP_SERVER_MANAGER_COPYDEFAULT_50");
            returnFtpServerManagerCDC.NoDataMsg = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50"); 
            // Whether the connection timeout column is shown depends on the current OI type, so
            // the same project can print differently on different targets.
            returnFtpServerManagerCDC.IsShowConnTimeout = CurrentOITypeHelper.Instance.CurrentOIType.IsConnTimeOutEnable();
            // Despite its name, this holds the servers themselves: only those with a non-empty
            // ServerName. The query is deferred over the list fetched here, before the property is
            // replaced.
            var ftpServerListCount = returnFtpServerManagerCDC.FtpServerList.Where(item => !string.IsNullOrEmpty(item.ServerName));
            returnFtpServerManagerCDC.FtpServerList = new List<FTPServerInfoCDC>();
            foreach (FTPServerInfoCDC setting in ftpServerListCount)
            {
                // The top and copy-to device addresses are turned into display strings, using the
                // same helper and flag as the other device addresses in this class.
                setting.TopDeviceAddressDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(setting.TopDeviceAddress, true);
                setting.CopyToDeviceAddressDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(setting.CopyToDeviceAddress, true);
                returnFtpServerManagerCDC.FtpServerList.Add(setting);
            }
            // The count includes only the named servers.
            returnFtpServerManagerCDC.FtpServerListCount = returnFtpServerManagerCDC.FtpServerList.Count();
            return returnFtpServerManagerCDC;
        }

        /// <summary>
        /// Get Recipe Setting
        /// </summary>
        /// <returns></returns>
        private PrintRecipeDataSettingCDC GetRecipeSettingCDC()
        {
            // Recipe settings come from WNVManager.Default.recipeSettingsCDC, not from projectCDC
            // like the other printouts.
            var recipeSetting = AutoMapperManager.Mapping<RecipeDataSettingCDC, PrintRecipeDataSettingCDC >(WNVManager.Default.recipeSettingsCDC);
            recipeSetting.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_RECEIPE_SETTING_DIALOG_50");
            recipeSetting.NumberLabel = XMLResourceManager.Default.GetMLString("WNV_RECEIPE_NO_50");
            recipeSetting.AccessToLabel = XMLResourceManager.Default.GetMLString("WNV_ACCESS_TO_50");
            recipeSetting.TriggerSettingLabel = XMLResourceManager.Default.GetMLString("WNV_TRIGGER_SETTING_50");
            recipeSetting.ReadTriggerDeviceLabel = XMLResourceManager.Default.GetMLString("WNV_READ_TRIGGER_50");
            recipeSetting.WriteTriggerDeviceLabel = XMLResourceManager.Default.GetMLString("WNV_WRITE_TRIGGER_50");
            recipeSetting.RecipeNameLabel = XMLResourceManager.Default.GetMLString("WNV_RECEIPE_NAME_50");
            recipeSetting.TargetTopDeviceLabel = XMLResourceManager.Default.GetMLString("WNV_RECIPE_TOP_DEVICE_50");
            recipeSetting.DataTypeLabel = XMLResourceManager.Default.GetMLString("WNV_DATATYPE_50");
            recipeSetting.NoofDevicesLabel = XMLResourceManager.Default.GetMLString("WNV_NO_DATA_50");
            recipeSetting.DisplayTypeLabel = XMLResourceManager.Default.GetMLString("WNV_DISPLAY_TYPE_50");
            recipeSetting.NoDataMsg = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");            
            // These option strings are resolved once, before the loop, and are then shared by
            // every channel row.
            string accessTo_InternalMemoryString = XMLResourceManager.Default.GetMLString("WNV_ACCESS_TO_INTERNAL_MEMORY_50");
            string accessTo_External = XMLResourceManager.Default.GetMLString("WNV_ACCESS_TO_MEMORY_50");
            string triggerSetting_WriteOnlyTrigger = XMLResourceManager.Default.GetMLString("WNV_WRITE_ONLY_TRIGGER_50");
            string triggerSetting_ReadOnly = XMLResourceManager.Default.GetMLString("WNV_READ_ONLY_50");
            string triggerSetting_ReadWrite = XMLResourceManager.Default.GetMLString("WNV_READ_WRITE_50");
            string displayTypeHex = XMLResourceManager.Default.GetMLString("WNV_DATA_HEXADECIMAL_50");
            string displayTypeDec = XMLResourceManager.Default.GetMLString("WNV_DATA_DECIMAL_50");
            // Only blocks up to NoofBlock are kept, with the bound included. With NoofBlock 3,
            // blocks 1 to 3 print and block 4 is dropped. Every channel of a kept block is
            // included.
            var recipeBlockSetting = recipeSetting.RecipeBlockArray.Where(item => item.BlockIndex <= recipeSetting.NoofBlock);
            recipeSetting.RecipeBlockArray = new List<PrintRecipeChannelCDC>();
            foreach (PrintRecipeChannelCDC setting in recipeBlockSetting)
            {
                // The row number joins the block and channel, so block 2, channel 5 becomes "2-5".
                setting.Number = setting.BlockIndex.ToString() + "-" + setting.ChannelIndex.ToString();
                // Any AccessTo value other than InternalMemory shows the external memory label.
                setting.AccessToDisplay = setting.AccessTo == eAccessTo.InternalMemory ? accessTo_InternalMemoryString : accessTo_External;
                // READ_ONLY and E_RWP_READWRITE have their own labels, and every other value falls
                // through to the write-only trigger label.
                setting.TriggerSettingDisplay =
                    setting.TriggerSetting == eReadWriteProperty.READ_ONLY ? triggerSetting_ReadOnly :
                    setting.TriggerSetting == eReadWriteProperty.E_RWP_READWRITE ? triggerSetting_ReadWrite : triggerSetting_WriteOnlyTrigger;
                setting.ReadTriggerDeviceDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(setting.ReadTriggerDevice, true);
                setting.WriteTriggerDeviceDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(setting.WriteTriggerDevice, true);
                setting.TargetTopDeviceDisplay = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(setting.TargetTopDevice, true);
                setting.DataTypeDisplay = Helper.GetScriptDataType(setting.DataType);
                // Only E_HEX_DISPLAY shows as hexadecimal, and every other display type prints as
                // decimal.
                setting.DisplayTypeDisplay = setting.DisplayType == eDisplayType.E_HEX_DISPLAY ? displayTypeHex : displayTypeDec;
                recipeSetting.RecipeBlockArray.Add(setting);
            }
            // The count covers the channels of the kept blocks only.
            recipeSetting.RecipeBlockArrayCount = recipeSetting.RecipeBlockArray.Count();
            return recipeSetting;
        }
    }
}

/*
 * Builds the data objects that feed the cover page and the project-settings section of a print
 * job, and sizes the cover page's HTML blocks. GetPrintCDCData turns an item index into a
 * PrintItems value and passes the work to one builder per item. GetCoverCDC copies the cover texts
 * and check flags from the shared printsettingCDC and works out the page height from its margins.
 * GetProjectSettingCDC maps the project's live settings into a print object, copies the section
 * check states from printsettingCDC, and then fills only the sections whose state is E_CHECKED.
 * GetProSettingSystemData fills the system section. All of these read the shared fields
 * printsettingCDC and isWordOutput and the singleton WNVManager.Default.projectCDC, so those must
 * be set before any builder runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using WindLDR.Globals.ResourceManagement;

namespace WindOINV3
{
    /// <summary>
    /// Printing management class
    /// </summary>
    public partial class PrintManager
    {
        #region Data setting to CDC for print

        /// <summary>
        /// Replaces the id attributes of the three cover blocks with inline heights: the date and
        /// title blocks each get a quarter of pageHeight and the company block gets half. Casting
        /// to int truncates, so pageHeight 1001 gives 250, 250 and 500, a total of 1000. Each id
        /// attribute is replaced by a style attribute, which removes the id from the markup. A
        /// second call on the same string therefore finds nothing to change and leaves the first
        /// heights in place.
        /// </summary>
        private void GetCoverHtml(ref string htmStr, int pageHeight)
        {
            // Both working variables are reused for each of the three blocks, so each branch sets
            // them again before using them.
            int proportion = 0;
            string divStyle = string.Empty;

            // The search text is the exact attribute id="dateinfo" with straight double quotes.
            // Markup that uses single quotes or extra spaces does not match and keeps its id
            // unchanged.
            string divTarget = string.Format("id=\"{0}\"", "dateinfo");
            if (htmStr.Contains(divTarget))
            {
                // A 0.25 share of pageHeight 800 gives a height of 200px for the date block.
                proportion = (int)(pageHeight * 0.25);
                divStyle = string.Format("style=\"height:{0}px\"", proportion);
                // String.Replace changes every occurrence. If the id appears more than once, every
                // copy gets the same height.
                htmStr = htmStr.Replace(divTarget, divStyle);
            }
            // The title block gets the same quarter share as the date block.
            divTarget = string.Format("id=\"{0}\"", "titleinfo");
            if (htmStr.Contains(divTarget))
            {
                proportion = (int)(pageHeight * 0.25);
                divStyle = string.Format("style=\"height:{0}px\"", proportion);
                htmStr = htmStr.Replace(divTarget, divStyle);
            }
            divTarget = string.Format("id=\"{0}\"", "cominfo");
            if (htmStr.Contains(divTarget))
            {
                // The company block takes the remaining half, so the three shares add up to the
                // whole page height.
                proportion = (int)(pageHeight * 0.5);
                divStyle = string.Format("style=\"height:{0}px\"", proportion);
                htmStr = htmStr.Replace(divTarget, divStyle);
            }
        }

        /// <summary>
        /// CDC reconstruction
        /// </summary>
        /// <param name="itemIndex">Corresponding items</param>
        /// <returns>Print CDC</returns>
        private object GetPrintCDCData(int itemIndex)
        {
            // objNew starts as a plain object, not null. An index that matches no case below is
            // returned as this empty object, and callers get no error.
            object objNew = new object();

            // The int is cast to PrintItems without a range check. Any int value is accepted by
            // the cast, and an undefined value falls through the switch to the default object.
            switch ((WindOINV3.CDC.PrintItems)itemIndex)
            {
                case WindOINV3.CDC.PrintItems.Cover:
                    objNew = GetCoverCDC();
                    break;
                case WindOINV3.CDC.PrintItems.PRJSET:
                    objNew = GetProjectSettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.ALARM:
                    objNew = GetAlarmLogSettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.DATA:
                    objNew = GetDataLogSettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.OPERATE:
                    objNew = GetOperationLogDataCDC();
                    break;
                case WindOINV3.CDC.PrintItems.RecipeSetting:
                    objNew = GetRecipeSettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.DC:
                    objNew = GetDataCopySettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.PM:
                    objNew = GetPreventiveMaintenanceCDC();
                    break;
                case WindOINV3.CDC.PrintItems.EmailSetting:
                    objNew = GetEmailSettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.SNSSetting:
                    objNew = GetSNSSettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.FTP:
                    objNew = GetFtpFileTransferCDC();
                    break;
                case WindOINV3.CDC.PrintItems.FtpServerManager:
                    objNew = GetPrintFTPServerManagerCDC();
                    break;
                case WindOINV3.CDC.PrintItems.SOUND_SETTING:
                    objNew = GetSoundSettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.MULTIMEDIA_SETTING:
                    objNew = GetMultimediaSettingsCDC();
                    break;
                case WindOINV3.CDC.PrintItems.UserAccount:
                    objNew = GetUserAccountSettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.SecuritySetting:
                    objNew = GetSecuritySettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.GlobalScript:
                    objNew = GetGlobalScriptSettingCDC();
                    break;
                case WindOINV3.CDC.PrintItems.ScriptManager:
                    objNew = GetScriptManagerCDC();
                    break;
                case WindOINV3.CDC.PrintItems.TextManager:
                    objNew = GetTextManagerCDC();
                    break;
                case WindOINV3.CDC.PrintItems.TagEditor:
                    objNew = GetTagEditorCDC();
                    break;
                case WindOINV3.CDC.PrintItems.SCREEN_SETTING:
                    // Screen settings are the only item whose builder takes an argument: the list
                    // of screens checked for printing in printsettingCDC.
                    objNew = GetScreenSettingCDC(printsettingCDC.PrintScreenCDCListForChecked);
                    break;
            }

            // The return type is object, so callers must cast the result to the concrete print
            // type that belongs to the item they asked for.
            return objNew;
        }
        /// <summary>
        /// Cover CDC creation
        /// </summary>
        /// <returns>CDC generated</returns>
        private WindOINV3.CDC.PrintCoverCDC GetCoverCDC()
        {
            // Each label comes from RemoveSuffix applied to a resource key, and each value and Chk
            // flag comes from printsettingCDC. ChkProjectName takes its value from ChkTitle, and
            // Title is copied without a matching label.
            WindOINV3.CDC.PrintCoverCDC coverCDC = new WindOINV3.CDC.PrintCoverCDC
            {
                CreateDateLabel = RemoveSuffix("WNV_PRINT_COVER_CREATEDATE_50"),
                ManageNumberLabel = RemoveSuffix("WNV_PRINT_COVER_MANAGENUMBER_50"),
                CompanyLabel = RemoveSuffix("WNV_PRINT_COVER_COMPANY_50"),
                DepartmentLabel = RemoveSuffix("WNV_PRINT_COVER_DEPARTMENT_50"),
                CreatorNameLabel = RemoveSuffix("WNV_PRINT_COVER_PROGRAMMER_50"),
                AddressLabel = RemoveSuffix("WNV_PRINT_COVER_ADDRESS_50"),
                PhoneNumberLabel = RemoveSuffix("WNV_PRINT_COVER_PHONENUMBER_50"),
                FaxNumberLabel = RemoveSuffix("WNV_PRINT_COVER_FAX_50"),
                CommentLabel = RemoveSuffix("WNV_PRINT_COVER_COMMENT_50"),
                CreateDate = this.printsettingCDC.CreateDate,
            
                ManageNumber = this.printsettingCDC.ControlNumber,
                Title = this.printsettingCDC.Title,
                CompanyName = this.printsettingCDC.CompanyName,
                Department = this.printsettingCDC.Department,
                CreatorName = this.printsettingCDC.CreatorName,
                Address = this.printsettingCDC.Address,
                PhoneNumber = this.printsettingCDC.PhoneNumber,
                FaxNumber = this.printsettingCDC.FaxNumber,
                Comment = this.printsettingCDC.Comment,
                ChkProjectName = this.printsettingCDC.ChkTitle,
                ChkCreateDate = this.printsettingCDC.ChkCreateDate,
                ChkManageNumber = this.printsettingCDC.ChkControlNumber,
                ChkCompanyName = this.printsettingCDC.ChkCompanyName,
                ChkDepartment = this.printsettingCDC.ChkDepartment,
                ChkCreatorName = this.printsettingCDC.ChkCreatorName,
                ChkAddress = this.printsettingCDC.ChkAddress,
                ChkPhoneNumber = this.printsettingCDC.ChkPhoneNumber,
                ChkFaxNumber = this.printsettingCDC.ChkFaxNumber,
                ChkComment = this.printsettingCDC.ChkComment,
            };

            // The top and bottom margins are converted with the invariant culture, so a decimal
            // point always parses the same way whatever the user's locale. Their sum is multiplied
            // by 25.4 and truncated. For example, 0.5 and 0.5 give 1.0 × 25.4 = 25.4, which
            // becomes 25. A value that Convert cannot parse as a number throws here and stops the
            // whole cover build.
            int nHeight = (int)((Convert.ToDouble(this.printsettingCDC.MarginTop, CultureInfo.InvariantCulture) + Convert.ToDouble(this.printsettingCDC.MarginBottom, CultureInfo.InvariantCulture)) * 25.4);
            // GetPageSize receives the combined top and bottom margin. Its result is what
            // GetCoverHtml later divides into the three block heights.
            coverCDC.PageHeight = GetPageSize(nHeight);

            // The Word flag comes from the shared isWordOutput field, so it must be set for the
            // current output type before this method runs.
            coverCDC.IsWord = isWordOutput;

            return coverCDC;
        }
        /// <summary>
        /// Project setting CDC creation
        /// </summary>
        /// <returns>CDC generated</returns>
        private WindOINV3.CDC.PrintProjectSettingCDC GetProjectSettingCDC()
        {
            // Whatever this constructor produces is discarded, because the mapping on the next
            // line assigns a new reference to proSettingCDC. Every later assignment goes to the
            // mapped object.
            WindOINV3.CDC.PrintProjectSettingCDC proSettingCDC = new WindOINV3.CDC.PrintProjectSettingCDC();

            // The print object is mapped from the project's live ProjectSettingCDC. Most section
            // values read further down, such as backlight times and device names, come from this
            // mapped object rather than from the project itself.
            proSettingCDC = global::GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<CDC.ProjectSettingCDC, CDC.PrintProjectSettingCDC>(WNVManager.Default.projectCDC.ProjectSettingCDC);
            // The network list and the protocol list are nested collections with their own print
            // types. They are mapped separately from the host-interface network list and the
            // user-communication protocol array.
            proSettingCDC.CommDriverNetworkList = global::GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<List<WindOINV3.CDC.NetworkSettingForDeviceCDC>, List<WindOINV3.CDC.PrintProjectSettingCDC.PrintCommDriverNetworkCDC>>(WNVManager.Default.projectCDC.ProjectSettingCDC.objHostIFNetworkCDC.NetworkList);
            proSettingCDC.UserCommProtocolList = global::GartaVan.AutoMapperHelpCommon.AutoMapperManager.Mapping<List<WindOINV3.CDC.ProtocolCDC>, List<WindOINV3.CDC.PrintProjectSettingCDC.PrintProtocolCDC>>(WNVManager.Default.projectCDC.ProjectSettingCDC.UserCommunicationCDC.ArrProtocolCDC);

            // The section title is set before any section is filled and does not depend on the
            // check states.
            proSettingCDC.TitleLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_50");

            // The check states are copied from printsettingCDC before the checks below, because
            // every section test reads them from proSettingCDC. A section left unchecked keeps
            // only its mapped values and gets no labels or display strings. The comm interface is
            // the one exception: when unchecked, GetProSettingCommInterfaceComData runs in its
            // place.
            proSettingCDC.SystemSetting = printsettingCDC.SystemSetting;
            proSettingCDC.CommInterface = printsettingCDC.CommInterface;
            proSettingCDC.CommDriver = printsettingCDC.CommDriver;
            proSettingCDC.CommDriverNetwork = printsettingCDC.CommDriverNetwork;
            proSettingCDC.UserCommunication = printsettingCDC.UserCommunication;
            proSettingCDC.Autorun = printsettingCDC.Autorun;
            proSettingCDC.WebServer = printsettingCDC.WebServer;
            proSettingCDC.FtpServer = printsettingCDC.FtpServer;
            proSettingCDC.ExpansionModule = printsettingCDC.ExpansionModule;
            proSettingCDC.ExternalMemory = printsettingCDC.ExternalMemory;
            proSettingCDC.Email = printsettingCDC.Email;
            proSettingCDC.SubHost = printsettingCDC.SubHost;
            proSettingCDC.OILink = printsettingCDC.OILink;
            proSettingCDC.FontSetting = printsettingCDC.FontSetting;
            proSettingCDC.Printer = printsettingCDC.Printer;
            proSettingCDC.BACnet = printsettingCDC.BACnet;
            proSettingCDC.InternalClock = printsettingCDC.InternalClock;
            proSettingCDC.MqttSettings = printsettingCDC.MqttSettings;
            proSettingCDC.EtherNetIP = printsettingCDC.EtherNetIP;

            // SYSTEM SETTING
            if (proSettingCDC.SystemSetting == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingSystemData(proSettingCDC);

            // COMM INTERFACE
            if (proSettingCDC.CommInterface == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingCommInterfaceData(proSettingCDC);
            else
                GetProSettingCommInterfaceComData(proSettingCDC);

            // COMM DRIVER 
            if (proSettingCDC.CommDriver == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingCommDriverData(proSettingCDC);

            // COMM NETWORK DRIVER 
            if (proSettingCDC.CommDriverNetwork == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingCommDriverNetworkData(proSettingCDC);

            // USER COMMUNICATION
            if (proSettingCDC.UserCommunication == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingUserCommData(proSettingCDC);

            // AUTO RUN SETTING
            if (proSettingCDC.Autorun == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingAutorunData(proSettingCDC);

            // WEB SERVER
            if (proSettingCDC.WebServer == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingWebServerData(proSettingCDC);

            // FTP SERVER
            if (proSettingCDC.FtpServer == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingFTPServerData(proSettingCDC);

            // EXTENSION MODULE
            if (proSettingCDC.ExpansionModule == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingExpansionModData(proSettingCDC);

            // EXTERNAL MEMORY
            if (proSettingCDC.ExternalMemory == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingExternalMemoryData(proSettingCDC);

            // EMAIL VIA SMTP SERVER
            if (proSettingCDC.Email == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingEmailData(proSettingCDC);

            // SUB-HOST IF
            if (proSettingCDC.SubHost == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingSubHostData(proSettingCDC);

            // OI-LINK(MASTER)
            if (proSettingCDC.OILink == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingOLinkData(proSettingCDC);

            // FONT SETTING 
            if (proSettingCDC.FontSetting == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingFontSettingData(proSettingCDC);

            // PRINTER
            if (proSettingCDC.Printer == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingPrinterData(proSettingCDC);

            // BACNET
            if (proSettingCDC.BACnet == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingBACnetData(proSettingCDC);

            // INTERNAL CLOCK
            if (proSettingCDC.InternalClock == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingInternalClockData(proSettingCDC);

            // Mqtt
            if (proSettingCDC.MqttSettings == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingMQTT(proSettingCDC);

            // EtherNet/IP
            if (proSettingCDC.EtherNetIP == WindOINV3.CDC.eCheckState.E_CHECKED)
                GetProSettingEtherNetIPData(proSettingCDC);

            // The empty-section and not-in-use messages are set last and do not depend on which
            // sections were filled.
            proSettingCDC.NoContentLabel = XMLResourceManager.Default.GetMLString("WNV_PRINT_NO_SETTING_MESSAGE_50");
            proSettingCDC.NotUseLabel = XMLResourceManager.Default.GetMLString("WNV_PRINT_NOTUSE_SETTING_MESSAGE_50");

            return proSettingCDC;
        }

        // SYSTEM SETTING
        private void GetProSettingSystemData(WindOINV3.CDC.PrintProjectSettingCDC proSettingCDC)
        {
            // Show Start Logo
            proSettingCDC.IsLogoPictureEnable = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsStartLogoVisible();
            // GetOutputCheckboxString takes the checked state and a resource key. Here the state
            // is true only when UseStartLogoPicture is E_CHECKED, and the logo is enabled
            // separately based on what the current OI type supports.
            proSettingCDC.DisplayLogoPicture = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.UseStartLogoPicture == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_STARTPICTURE_LABEL_50");
            // The logo file name is read from logo.ini in the start-logo folder under the
            // temporary folder. The folder path and "logo.ini" are joined by plain string
            // concatenation, not Path.Combine.
            proSettingCDC.LogoPictureName = WindOINV3.CDC.Helper.GetStartLogoBmpFileName(WindOINV3.CDC.Helper.GetStartLogoFolderPath(WNVManager.Default.TemporaryFolderPath) + "logo.ini");

            proSettingCDC.SystemSettingLabel = XMLResourceManager.Default.GetMLString("WNV_SYSTEM_50");
            proSettingCDC.ScrNumFormatLabel = XMLResourceManager.Default.GetMLString("WNV_SYSSCREEN_NO_50");
            // The screen-number format prints as two radio entries, one per option, each told
            // whether it is the selected one. BCD is on only when ScreenNoForm is E_BCD, and BIN
            // only when it is E_BIN.
            proSettingCDC.ScrNumFormatBCDStr = this.GetOutputRadioString(WNVManager.Default.projectCDC.ProjectSettingCDC.ScreenNoForm == WindOINV3.CDC.eScreenNoForm.E_BCD, "WNV_BCD_50");
            proSettingCDC.ScrNumFormatBINStr = this.GetOutputRadioString(WNVManager.Default.projectCDC.ProjectSettingCDC.ScreenNoForm == WindOINV3.CDC.eScreenNoForm.E_BIN, "WNV_BIN_50");

            // RemoveSuffix is used for labels that sit next to a value, while GetMLString returns
            // the resource text unchanged for section headings.
            proSettingCDC.DefaultScrNumLabel = RemoveSuffix("WNV_DEFAULT_SCR_50");

            proSettingCDC.StartTimeLabel = RemoveSuffix("WNV_START_TIME_50");

            proSettingCDC.BackLightLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SYSTEM_BACKLIGHT_50");
            // The auto-off checkbox is not stored as a flag. It counts as checked when
            // AutoBackLightOffTime is above zero, so a time of 0 prints as unchecked.
            proSettingCDC.AutoOFFStr = this.GetOutputCheckboxString(proSettingCDC.AutoBackLightOffTime > 0, "WNV_AUTOLIGHT_50");
            proSettingCDC.TimeMinLabel = RemoveSuffix("WNV_TIME_MIN_50");
            // Halving the brightness works the same way: a HalveBackLightTime of zero prints as
            // unchecked.
            proSettingCDC.HalveBackLightStr = this.GetOutputCheckboxString(proSettingCDC.HalveBackLightTime > 0, "WNV_PROJECT_SETTINGS_SYSTEM_HALVEBRIGHTNESS_50");
            proSettingCDC.LightOnScrChangeStr = this.GetOutputCheckboxString(proSettingCDC.LightOnWithScreenChanging == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_LIGHTON_SCRCHANGE_50");

            proSettingCDC.TouchSoundStr = this.GetOutputCheckboxString(proSettingCDC.TouchSound == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_TOUCH_SOUND_50");
            // Beep and sound file are two radio entries tested against SoundType. If SoundType
            // matches neither, both print as unselected.
            proSettingCDC.BeepSoundStr = this.GetOutputRadioString(WNVManager.Default.projectCDC.ProjectSettingCDC.SoundType == WindOINV3.CDC.SoundType.BeepSound, "WNV_PROJECT_SETTINGS_SYSTEM_BEEP_SOUND_50");
            proSettingCDC.SoundFileStr = this.GetOutputRadioString(WNVManager.Default.projectCDC.ProjectSettingCDC.SoundType == WindOINV3.CDC.SoundType.SoundFile, "WNV_PROJECT_SETTINGS_SYSTEM_SOUND_FILE_50");
            proSettingCDC.SoundIDLabel = RemoveSuffix("WNV_PROJECT_SETTINGS_SYSTEM_SOUND_ID_50");
            proSettingCDC.ControlByDeviceStr = this.GetOutputCheckboxString(proSettingCDC.TouchSoundControlByDevice == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_CONTROLBY_DEVICE_50");
            // The device name is overwritten in place with its display form, taken from the mapped
            // value. Running this method twice on the same object would convert text that is
            // already in display form.
            proSettingCDC.TouchSoundControlDeviceName = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(proSettingCDC.TouchSoundControlDeviceName, true);

            proSettingCDC.EnableMaintenceStr = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.EnableMaintenance == WindOINV3.CDC.eCheckState.E_CHECKED,
                "WNV_ENABLE_MAIN_50");
            proSettingCDC.UseLargeFontStr = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.UseLargeFont == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_USE_LARGEFONT_50");
            proSettingCDC.EnableTwoPtPushStr = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.EnableTwoPtPush == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_ENABLE_PUSH_50");
            // Whether the battery entry appears depends only on the current OI type, not on the
            // project setting.
            proSettingCDC.IsShowBattery = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsBatteryLowCheckOrInitClockDataExists();
            // Both branches print the same BatteryWarning state. Only the label resource changes,
            // chosen by whether the current OI type displays clock-data initialisation.
            if (WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsDisplayInitClockData())
            {
                proSettingCDC.BatteryWarningStr = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.BatteryWarning == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_NOTIFY_INITIALIZE_CLOCK_DATA");
            }
            else
            {
                proSettingCDC.BatteryWarningStr = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.BatteryWarning == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_ENABLE_BATTERY_WAR_50");
            }
            proSettingCDC.EnableScriptErrorStr = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.EnableScriptErrorCheck == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_PROJECT_SETTINGS_SYSTEM_SHOW_SCRIPT_ERROR_50");

            proSettingCDC.SystemLanguageLabel = RemoveSuffix("WNV_SY_LANG_50");
            // Only English is tested. Any other value of SystemLanguageAndDateFormat prints the
            // Japanese language name.
            proSettingCDC.SystemLanguage = (WNVManager.Default.projectCDC.ProjectSettingCDC.SystemLanguageAndDateFormat == WindOINV3.CDC.eSystemLanguageAndDateFormat.English) ? XMLResourceManager.Default.GetMLString("WNV_LANG_ENGLISH_50") : XMLResourceManager.Default.GetMLString("WNV_LANG_JAPANESE_50");

            proSettingCDC.UseSystemAreaStr = this.GetOutputCheckboxString(proSettingCDC.UseSystemArea == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_USE_SYS_AREA_50");

            // The system-area device is converted to display form in place, like the touch-sound
            // device above.
            proSettingCDC.SystemAreaDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(proSettingCDC.SystemAreaDevice, true);
            proSettingCDC.SystemAreaDeviceLabel = RemoveSuffix("WNV_DEVICE1_50");

            proSettingCDC.UseSystemArea3_4Str = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.UseSystemArea3_4 == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_USE_SYSAREA_3_4_50");

            proSettingCDC.ClearKpdBitStr = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.ClearKpdBitInSysAreaAutomatically == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_CLEAR_KEYPAD_BIT_50");

            proSettingCDC.FlashingCycleLabel = XMLResourceManager.Default.GetMLString("WNV_BLINNK_CYCLE_50");
            // The flashing cycle prints as two radio entries. A BlinkingCycle that is neither Sec1
            // nor Half leaves both unselected.
            proSettingCDC.OneSecStr = this.GetOutputRadioString(WNVManager.Default.projectCDC.ProjectSettingCDC.BlinkingCycle == WindOINV3.CDC.eBlinkingCycle.Sec1, "WNV_1_SEC_50");
            proSettingCDC.HalfSecStr = this.GetOutputRadioString(WNVManager.Default.projectCDC.ProjectSettingCDC.BlinkingCycle == WindOINV3.CDC.eBlinkingCycle.Half, "WNV_0_5SEC_50");

            // The fixed-period write checkbox counts as checked when WriteValueFixPeriodTime is
            // above zero. WatchDevice is then converted to display form whatever that time is.
            proSettingCDC.WatchDogStr = this.GetOutputCheckboxString(proSettingCDC.WriteValueFixPeriodTime > 0, "WNV_WRITEVALUE_IN_FIX_50");
            proSettingCDC.WatchDevice = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(proSettingCDC.WatchDevice, true);
            proSettingCDC.WriteFixPeriodDeviceLabel = RemoveSuffix("WNV_DEVICE2_50");
            proSettingCDC.TimeSecLabel = RemoveSuffix("WNV_TIME_SEC_50");

            proSettingCDC.DisableSwitchStr = this.GetOutputCheckboxString(proSettingCDC.DisableDevice == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_DISABLE_SWITCH_50");
            proSettingCDC.DisableSwitchDeviceLabel = RemoveSuffix("WNV_DEVICE3_50");
            // The disable-switch device name is converted in place regardless of whether
            // DisableDevice is checked.
            proSettingCDC.DisableDeviceName = WindOINV4.TagManager.NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(proSettingCDC.DisableDeviceName, true);

            proSettingCDC.UseDeviceCacheStr = this.GetOutputCheckboxString(
                WNVManager.Default.projectCDC.ProjectSettingCDC.UseDeviceCache == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_USE_DEV_CACHE_50");

            proSettingCDC.StartPartWithSyncStr = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.StartPartWithSynchromous == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_START_PART_SYNC_50");
            proSettingCDC.StartZeroEntryModeStr = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.StartZeroEntryMode == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_START_FRM_0_50");

            proSettingCDC.StorageStrDataLabel = RemoveSuffix("WNV_STORAGE_TRING_50");
            // Any storage method other than the upper-byte value prints as lower byte.
            proSettingCDC.StorageMethodStringData = (WNVManager.Default.projectCDC.ProjectSettingCDC.StorageMethodOfStringData == WindOINV3.CDC.eStorageMethodOfStringData.E_STORAGE_METHOD_OF_STRING_DATA_FROM_UPPER_BYTE)
                ? XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERBYTE_50") : XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERBYTE_50");
            proSettingCDC.StorageNumeDataLabel = RemoveSuffix("WNV_STORAGE_NUMERICAL_50");
            // The numeric storage method uses the same rule. Only UpperByte prints the upper-word
            // text, and every other value prints lower word.
            proSettingCDC.StorageMethodNumericData = (WNVManager.Default.projectCDC.ProjectSettingCDC.StorageMethodOfNumericData == WindOINV3.CDC.eStorageMethodOfNumericData.UpperByte)
                ? XMLResourceManager.Default.GetMLString("WNV_FROM_UPPERWORD_50") : XMLResourceManager.Default.GetMLString("WNV_FROM_LOWERWORD_50");

            // Enable Glove Mode
            proSettingCDC.IsGloveModeEnable = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsEnableGloveModeSupport();
            // The glove-mode checkbox string is built even when the OI type does not support glove
            // mode. Whether it appears is left to IsGloveModeEnable, set just above.
            proSettingCDC.EnableGloveModeStr = this.GetOutputCheckboxString(WNVManager.Default.projectCDC.ProjectSettingCDC.EnableGloveMode == WindOINV3.CDC.eCheckState.E_CHECKED, "WNV_ENABLE_GLOVE_MODE");

        }

        #endregion
    }
}

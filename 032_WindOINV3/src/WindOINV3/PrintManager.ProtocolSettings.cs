/*
 * Fills a PrintProjectSettingCDC with the localized labels and formatted values that a printed
 * report of the project settings needs, one method per settings area: email, sub-host
 * communication, O/I link, fonts, printer, BACnet, EtherNet/IP, internal clock and MQTT. Each
 * method reads its settings from WNVManager.Default (or from fields already present on the passed
 * object), looks up captions through XMLResourceManager, and turns flags into printable checkbox
 * or radio text with GetOutputCheckboxString and GetOutputRadioString. The methods write disjoint
 * sets of fields on the same object and do not call one another, so they can run in any order,
 * except that GetProSettingSubHostData and GetProSettingOLinkData read protocol and type fields
 * from the passed object.
 */
namespace WindOINV3
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Versioning;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;    
    //Start for TagManager
    using System.IO.Pipes;
    using WindOINV3.CDC;
    using WindOINV3.ConfigurationManager;
    using WindOINV4.TagManager;
    //End for TagManager
    using WindOINV3.Common.MultiOIType;
    using WindLDR.Globals.ResourceManagement;

    /// <summary> PrintManager class </summary>
    public partial class PrintManager
    {
        /// <summary>
        /// Builds the email section. The host-name radio, authentication, device-address and
        /// copy-as-default states are read from proSettingCDC itself, while the secure-connection
        /// state and password come from the project's EmailServerFunctionCDC.
        /// </summary>
        private void GetProSettingEmailData(PrintProjectSettingCDC proSettingCDC)
        {
            EmailServerFunctionCDC emailCDC = WNVManager.Default.projectSettingCDC.EmailServerFunctionCDC;

            proSettingCDC.EmailLabel = XMLResourceManager.Default.GetMLString("WNV_EMAIL_TAB_50");
            proSettingCDC.GeneralSettingLabel = XMLResourceManager.Default.GetMLString("WNV_EMAIL_TAB_GENERAL_SETTING_50");
            proSettingCDC.OutgoingMailServerLabel = XMLResourceManager.Default.GetMLString("WNV_EMAIL_TAB_SMTP_SERVER_50");

            // The two radio conditions are complementary, so exactly one of host name and IP
            // address is printed as selected; an unchecked host name means IP address.
            proSettingCDC.HostNameStr = GetOutputRadioString(proSettingCDC.IsHostNameChecked == eCheckState.E_CHECKED, "WNV_EMAIL_TAB_HOST_NAME_50");
            proSettingCDC.IpAddressEStr = GetOutputRadioString(proSettingCDC.IsHostNameChecked != eCheckState.E_CHECKED, "WNV_EMAIL_TAB_IP_ADDRESS_50");
            proSettingCDC.OutgoingMailSerPortNoLabel = RemoveSuffix("WNV_EMAIL_TAB_SMTP_SERVER_PORT_50");
            proSettingCDC.SenderEmailAddressLabel = RemoveSuffix("WNV_EMAIL_TAB_SENDER_EMAIL_ADDRESS_50");
            proSettingCDC.SenderNameLabel = RemoveSuffix("WNV_EMAIL_TAB_SENDER_NAME_50");
            proSettingCDC.UseSecureConnectionStr = GetOutputCheckboxString(emailCDC.IsUseSecureConnection == eCheckState.E_CHECKED, "WNV_EMAIL_TAB_USE_SECURE_CONNECTION_50");


            proSettingCDC.AuthenticationSettingLabel = XMLResourceManager.Default.GetMLString("WNV_EMAIL_TAB_AUTHENTICATION_SETTING_50");

            proSettingCDC.RequireAuthSendMailStr = GetOutputCheckboxString(proSettingCDC.IsAuthenticated == eCheckState.E_CHECKED, "WNV_EMAIL_TAB_AUTHENTICATION_50");
            proSettingCDC.AccountNameLabel = RemoveSuffix("WNV_EMAIL_TAB_ACCOUNT_NAME_50");
            proSettingCDC.PasswordLabel = RemoveSuffix("WNV_EMAIL_TAB_PASSWORD_50");

            // The password is printed as one asterisk per character, so only its length shows; for
            // example "abc1" becomes "****", and an empty password prints an empty string.
            string passWord = string.Empty;
            emailCDC.Password.ToList().ForEach(ch => passWord += "*");
            proSettingCDC.PasswordValue = passWord;

            proSettingCDC.AdvancedSettingLabel = XMLResourceManager.Default.GetMLString("WNV_EMAIL_TAB_ADVANCED_SETTING_50");

            proSettingCDC.SpecifyGeneralAndAuthStr = GetOutputCheckboxString(proSettingCDC.IsSettingByValueOfDeviceAddress == eCheckState.E_CHECKED, "WNV_EMAIL_TAB_SETTING_BY_VALUE_OF_DEVICE_ADDRESS_50");
            proSettingCDC.SpecifyDeviceLabel = RemoveSuffix("WNV_EMAIL_TAB_TOP_DEVICE_ADDRESS_50");
            // SpecifyDevice and CopyAsDefaultDevice are overwritten in place with their display
            // form, so on entry they are expected to hold the stored CDC value rather than an
            // already converted one.
            proSettingCDC.SpecifyDevice = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(proSettingCDC.SpecifyDevice, true);
            proSettingCDC.CopyAsDefaultStr = GetOutputCheckboxString(proSettingCDC.IsCopyAsTheDefaultValue == eCheckState.E_CHECKED, "WNV_EMAIL_TAB_COPY_AS_THE_DEFAULT_VALUE_50");
            proSettingCDC.CopyAsDefaultDevice = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(proSettingCDC.CopyAsDefaultDevice, true);


            // Runs last, after both device fields have been converted to display form.
            SetAddressRange(proSettingCDC);
        }

        /// <summary>
        /// Builds the sub-host communication section: captions, one table row per configured device
        /// address with its bit-width column, the three station-number checkboxes, and the
        /// IsSetSubhostData flag that says whether the section has anything to show.
        /// </summary>
        private void GetProSettingSubHostData(PrintProjectSettingCDC proSettingCDC)
        {
            ExtendHostCommunicationCDC subHostCDC = WNVManager.Default.projectSettingCDC.ExtendHostCommunicationCDC;

            proSettingCDC.SubHostLabel = XMLResourceManager.Default.GetMLString("WNV_SUBHOSTCOMM_50");

            proSettingCDC.ProtocolLabel = RemoveSuffix("WNV_COMMPROTOCOL_50");
            proSettingCDC.AddressOfHMILabel = XMLResourceManager.Default.GetMLString("WNV_SHCTAB_HG_LINK_REGISTER_GROUPBOX");
            proSettingCDC.SettingLabel = RemoveSuffix("WNV_SHCTAB_SETTINGS");
            proSettingCDC.AddressNoHeaderLabel = XMLResourceManager.Default.GetMLString("WNV_SUBHOST_COLLLRDEVICE_50");
            proSettingCDC.DeviceAddressHeaderLabel = XMLResourceManager.Default.GetMLString("WNV_SUBHOST_DEVICEADDRESS_50");
            proSettingCDC.BwHeaderLabel = XMLResourceManager.Default.GetMLString("WNV_SUBHOST_BW_50");

            // Selects which extend program file backs the document used for the bit-width lookup:
            // index 1 for "Modbus RTU Master", and index 0 for "MicroSmart" and for any other
            // protocol name.
            int programIndex = 0;
            if (proSettingCDC.SubHostProtocolName == "MicroSmart")
            {
                programIndex = 0;
            }
            else if (proSettingCDC.SubHostProtocolName == "Modbus RTU Master")
            {
                programIndex = 1;
            }

            global::Data.Core.Document doc = new global::Data.Core.TCEDocument(NV3ProgramFiles.Default.programFilesForExtend[programIndex], TCE.TCEManager.Instance.DocMgr, true, null);

            // Empty address slots are skipped but the loop index i is still passed to the row, so
            // a row keeps the number of its original slot; for example entries "", "D0100" produce
            // one row numbered 1.
            for (int i = 0; i < subHostCDC.ArrDeviceAddress.Count; i++)
            {
                string deviceAddress = subHostCDC.ArrDeviceAddress[i];

                if (deviceAddress != string.Empty)
                {

                    string displayStr = deviceAddress;
                    // A dash takes priority over a dot: if the address contains "-", only dashes
                    // are replaced and any dots stay. For example "D0100-5" becomes "D0100", the
                    // current bit separator and "5".
                    if (deviceAddress.Contains("-"))
                    {
                        displayStr = deviceAddress.Replace("-", global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR);
                    }
                    else if (deviceAddress.Contains("."))
                    {
                        displayStr = deviceAddress.Replace(".", global::Common.Defines.StaticVariables.CURRENT_BIT_SEPERATOR);
                    }


                    // The bit width is computed from the raw deviceAddress, not from the display
                    // string with the replaced separator.
                    proSettingCDC.SettingList.Add(new PrintProjectSettingCDC.SubHostAddressCDC(i, displayStr, GetBW(deviceAddress, doc)));
                }

            }
            // The count is stored separately after the loop so it matches the rows actually added,
            // excluding empty slots.
            proSettingCDC.SettingListCount = proSettingCDC.SettingList.Count;

            proSettingCDC.MonitorAllSlaveNoStr = GetOutputCheckboxString(proSettingCDC.MonitorOfAllStationNoCheckState == eCheckState.E_CHECKED, "WNV_SHCTAB_ALL_STATION_NUMBER");
            proSettingCDC.MonitorEachSlaveNoStr = GetOutputCheckboxString(proSettingCDC.MonitorOfEachStationNoCheckState == eCheckState.E_CHECKED, "WNV_SHCTAB_EACH_STATION_NUMBER");
            proSettingCDC.KeepSlaveNoStr = GetOutputCheckboxString(proSettingCDC.KeepRunningWithSkipingStationNoCheckState == eCheckState.E_CHECKED, "WNV_SHCTAB_STATION_NUMBER_WITH_COMMUNICATION_ERROR");

            // These two station-number fields are converted to display form in place, so the
            // IsSetSubhostData test below compares the converted value against the empty string.
            proSettingCDC.MonitorOfAllStationNo = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(proSettingCDC.MonitorOfAllStationNo, true);
            proSettingCDC.MonitorOfEachStationNo = NV3HelperFunctions.GetDisplayDeviceAddressByCDCValues(proSettingCDC.MonitorOfEachStationNo, true);

            // The section is marked as having data when any one of these holds: all-station
            // monitoring is on with an address, the protocol is Modbus RTU Master, each-station
            // monitoring or skip-on-error is on, or at least one address row was added.
            proSettingCDC.IsSetSubhostData = (proSettingCDC.MonitorOfAllStationNoCheckState == eCheckState.E_CHECKED && proSettingCDC.MonitorOfAllStationNo != string.Empty)
                || proSettingCDC.SubHostProtocolName == "Modbus RTU Master" || proSettingCDC.MonitorOfEachStationNoCheckState == eCheckState.E_CHECKED
                || proSettingCDC.KeepRunningWithSkipingStationNoCheckState == eCheckState.E_CHECKED
                || proSettingCDC.SettingList.Count > 0;

        }

        /// <summary>
        /// Builds the O/I link section. Nothing beyond the two captions is set when the link type
        /// is NONE; a master lists every slave checkbox, and a slave prints only its own number.
        /// </summary>
        private void GetProSettingOLinkData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.OILinkLabel = XMLResourceManager.Default.GetMLString("WNV_O_I_LINK_TAB");
            proSettingCDC.OIStationLabel = RemoveSuffix("WNV_O_I_LINK_TYPE");

            if (proSettingCDC.OILinkType != eOILinkType.NONE)
            {
                if (proSettingCDC.OILinkType == eOILinkType.E_MASTER)
                {
                    proSettingCDC.OILinkTypeStr = XMLResourceManager.Default.GetMLString("WNV_O_I_LINK_TYPE_CMBVALUEMASTER");
                    proSettingCDC.SlaveSettingLabel = XMLResourceManager.Default.GetMLString("WNV_O_I_LINK_SLAVESETTINGS");


                    // The pattern is not anchored, so it matches any property whose name contains
                    // "Slave", a digit 1 to 9, any run of digits 0 to 5, then "Str", such as
                    // Slave1Str or Slave12Str.
                    string pattern = "Slave[1-9][0-5]*Str";
                    List<PropertyInfo> propertyList = typeof(PrintProjectSettingCDC).GetProperties().Where(u => Regex.Match(u.Name, pattern).Success).ToList();
                    foreach (var item in propertyList)
                    {
                        // The slave number is the property's position in the matched list plus
                        // one, and that number is cast straight to eOILinkType; so the first
                        // matched property is tested against enum value 1, the second against 2,
                        // and so on.
                        int index = propertyList.IndexOf(item) + 1;
                        eOILinkType slaveOption = (eOILinkType)index;

                        // A slave is printed as checked only when its enum value appears in the
                        // project's OILinkInfoList; either way the caption is followed by the
                        // slave number, e.g. the checkbox caption plus "3".
                        if (WNVManager.Default.projectSettingCDC.OILinkInfoList.Contains(slaveOption))
                        {
                            item.SetValue(
                                proSettingCDC,
                                GetOutputCheckboxString(true, "WNV_O_I_LINK_TYPE_CMBVALUESLAVE") + index.ToString()
                            );
                        }
                        else
                        {
                            item.SetValue(
                                proSettingCDC,
                                GetOutputCheckboxString(false, "WNV_O_I_LINK_TYPE_CMBVALUESLAVE") + index.ToString()
                            );
                        }
                    }
                }
                else
                {
                    // The slave number is taken from the enum name by dropping the "E_Slave"
                    // prefix, so a type named E_Slave7 gives "7"; this relies on every non-master,
                    // non-NONE value having a name with that prefix.
                    string prefix = "E_Slave";
                    string slaveNumber = proSettingCDC.OILinkType.ToString().Substring(prefix.Length);
                    proSettingCDC.OILinkTypeStr = XMLResourceManager.Default.GetMLString("WNV_O_I_LINK_TYPE_CMBVALUESLAVE") + slaveNumber;
                }
            }
        }


        /// <summary>
        /// Builds the font section by testing single bits of a combined font word, one bit per
        /// optional font checkbox.
        /// </summary>
        private void GetProSettingFontSettingData(PrintProjectSettingCDC proSettingCDC)
        {
            // The two font words are ORed, so a font prints as selected when its bit is set in
            // either word.
            uint dwFontSetting = WNVManager.Default.CommunicationCDC.FontSettingInfo | WNVManager.Default.CommunicationCDC.m_dwFontInformation;
            // The section title depends on whether the current O/I type supports the font
            // dictionary.
            proSettingCDC.IsUseKanjiEnable = CurrentOITypeHelper.Instance.CurrentOIType.IsFontDictionaryEnabled();
            if (proSettingCDC.IsUseKanjiEnable)
            {
                proSettingCDC.FontSettingLabel = XMLResourceManager.Default.GetMLString("WNV_FONT_DICTIONARY_SETTINGS_50");
            }
            else
            {
                proSettingCDC.FontSettingLabel = XMLResourceManager.Default.GetMLString("WNV_FONT_SETTINGS_50");
            }

            proSettingCDC.OptionalFontLabel = XMLResourceManager.Default.GetMLString("WNV_OPTIONAL_FONTS_TO_BE_DOWNLOADED_50");

            // Each test masks one bit and shifts it down to 0 or 1; for example a word of 0x14 has
            // bits 4 and 2 set, so the first Japanese large font and the Chinese font print as
            // checked and the rest as unchecked.
            bool boolValue = (dwFontSetting & 0x10) >> 4 == 1;
            proSettingCDC.JapaneseFirStr = GetOutputCheckboxString(boolValue, "WNV_JAPANESE_LARGE_FONT_FIRST_50");

            boolValue = (dwFontSetting & 0x8) >> 3 == 1;
            proSettingCDC.JapaneseSecStr = GetOutputCheckboxString(boolValue, "WNV_JAPANESE_LARGE_FONT_SECOND_50");

            boolValue = (dwFontSetting & 0x4) >> 2 == 1;
            proSettingCDC.ChineseStr = GetOutputCheckboxString(boolValue, "WNV_CHINESE_FONT_50");

            boolValue = (dwFontSetting & 0x1) >> 0 == 1;
            proSettingCDC.TaiwaneseStr = GetOutputCheckboxString(boolValue, "WNV_TAIWANESE_FONT_50");

            boolValue = (dwFontSetting & 0x2) >> 1 == 1;
            proSettingCDC.KoreanStr = GetOutputCheckboxString(boolValue, "WNV_KOREAN_FONT_50");

            boolValue = (dwFontSetting & 0x20) >> 5 == 1;
            proSettingCDC.EuropeanLarStr = GetOutputCheckboxString(boolValue, "WNV_EUROPEAN_LARGE_FONT_50");

            boolValue = (dwFontSetting & 0x100) >> 8 == 1;
            proSettingCDC.EuropeanCenStr = GetOutputCheckboxString(boolValue, "WNV_CENTRAL_EUROPEAN_FONT_50");

            boolValue = (dwFontSetting & 0x400) >> 10 == 1;
            proSettingCDC.BalticStr = GetOutputCheckboxString(boolValue, "WNV_BALTIC_FONT_50");

            boolValue = (dwFontSetting & 0x1000) >> 12 == 1;
            proSettingCDC.CyrillicStr = GetOutputCheckboxString(boolValue, "WNV_CYRILLIC_FONT_50");

            // The dictionary option prints as checked only when all five bits 19 to 23 are set,
            // which is the same as (dwFontSetting & 0xF80000) == 0xF80000; a word with any one of
            // those bits clear prints it unchecked.
            boolValue = (dwFontSetting & 0x80000) >> 19 == 1 && (dwFontSetting & 0x100000) >> 20 == 1 &&
                        (dwFontSetting & 0x200000) >> 21 == 1 && (dwFontSetting & 0x400000) >> 22 == 1 && (dwFontSetting & 0x800000) >> 23 == 1;

            proSettingCDC.UseKanji = GetOutputCheckboxString(boolValue, "WNV_DOWNLOADABLE_PROJECT_SIZE_FONT_DICTIONARY_50");
        }

        /// <summary>
        /// Builds the printer section: paper size is Letter only for E_LETTER and A4 for every
        /// other value, followed by the reverse-color checkbox.
        /// </summary>
        private void GetProSettingPrinterData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.PrinterLabel = XMLResourceManager.Default.GetMLString("WNV_PRINTER_PRINTERTITLE_50");
            proSettingCDC.PaperSizeLabel = RemoveSuffix("WNV_PRINTER_FORM_50");
            if (WNVManager.Default.projectSettingCDC.EPaperForm == ePaperForm.E_LETTER)
            {
                proSettingCDC.PaperSize = XMLResourceManager.Default.GetMLString("WNV_PRINTER_FORM_LETTER_50");
            }
            else
            {
                proSettingCDC.PaperSize = XMLResourceManager.Default.GetMLString("WNV_PRINTER_FORM_A4_50");
            }
            proSettingCDC.ReverseModeStr = GetOutputCheckboxString(WNVManager.Default.projectSettingCDC.EReverseColor == eCheckState.E_CHECKED, "WNV_PRINTER_REVERSE_50");
            // Reset first so that the flag reflects only the current interface list; it becomes
            // true at the first interface whose protocol is the printer protocol, and the loop
            // stops there.
            proSettingCDC.IsUsePrinter = false;

            foreach (var item in WNVManager.Default.projectSettingCDC.CommunicationInterface.InterfaceBaseCDC)
            {
                if (item.SelectableProtocol == eSelectableProtocol.E_PROTOCOL_PRINTER)
                {
                    proSettingCDC.IsUsePrinter = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Prints the BACnet enable checkbox for every O/I type, but builds the BACnet/IP table
        /// only for Linux-series types; otherwise PrintBACnetIPDataTable keeps whatever value it
        /// already had.
        /// </summary>
        private void GetProSettingBACnetData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.BACnetLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_BACNET_TAB_PRINT_TITLE_50");
            proSettingCDC.BACnetCheckStatus = GetOutputCheckboxString(WNVManager.Default.projectSettingCDC.IsUseBACnet, "WNV_PROJECT_SETTINGS_BACNET_USE_50");
            if(CurrentOITypeHelper.Instance.CurrentOIType.IsLinuxSeries())
            {
                GartaVan.Print.DataClasses.PrintBACnetIPDataTable out_DataTable;
                // The shared print manager turns the project's BACnet data table and enable flag
                // into the print-ready table returned through the out parameter.
                GartaVan.Print.PrintCommonManager.Instance.GetPrintBACnetIPDataTable(out out_DataTable, WindOINV3.WNVManager.Default.projectSettingCDC.BACNetDataTable, WNVManager.Default.projectSettingCDC.IsUseBACnet);
                proSettingCDC.PrintBACnetIPDataTable = out_DataTable;
            }
        }

        /// <summary>
        /// Builds the EtherNet/IP section; unlike BACnet, the print table is built for every O/I
        /// type and the enable flag is passed along with the project's EIP table.
        /// </summary>
        private void GetProSettingEtherNetIPData(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.EtherNetIPLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_EIP_TAB_TITLE");
            proSettingCDC.EtherNetIPCheckStatus = GetOutputCheckboxString(WNVManager.Default.projectSettingCDC.IsUseEIP, "WNV_PROJECT_SETTINGS_EIP_USE");

            GartaVan.Print.DataClasses.PrintEtherNetIPSettingData out_TableForPrint;
            GartaVan.Print.PrintCommonManager.Instance.GetPrintEtherNetIPSettingData(out out_TableForPrint, WindOINV3.WNVManager.Default.projectSettingCDC.EIPDataTable, WNVManager.Default.projectSettingCDC.IsUseEIP);
            proSettingCDC.PrintEtherNetIPData = out_TableForPrint;
        }
        /// <summary>
        /// Builds the internal clock (SNTP) section. Each value string is left empty when its
        /// checkbox is off, so an unchecked option prints only its caption; the time zone text is
        /// always printed.
        /// </summary>
        private void GetProSettingInternalClockData(PrintProjectSettingCDC proSettingCDC)
        {
            InternalClockCDC internalClockData = WNVManager.Default.projectSettingCDC.InternalClockData;
            // The time zone display object is looked up once by ID and supplies the zone name as
            // well as the daylight-saving start and end texts used below.
            TALVINIATimeZoneCDC timeZoneDisplay = WindOINV3.Common.Collections.SNTPTimeZoneCollection.GetTimeZoneDisplayByID(internalClockData.TimeZoneID);

            proSettingCDC.InternalClockLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_TIME_TAB_50");
            proSettingCDC.SntpServerLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_SERVER_LABEL_50");

            proSettingCDC.SntpHostName = GetOutputCheckboxString(internalClockData.IsHostNameChecked, "WNV_PROJECT_SETTINGS_SNTP_HOSTNAME_50");
            proSettingCDC.SntpHostNameStr = internalClockData.IsHostNameChecked ? internalClockData.HostName : string.Empty;

            proSettingCDC.SntpIPAddress = GetOutputCheckboxString(internalClockData.IsIPAddressChecked, "WNV_IPADRESS_50");
            // When the IP address option is checked, the address is formatted by
            // GetIPAddressString; when it is not, the string is empty.
            proSettingCDC.SntpIPAddressStr = internalClockData.IsIPAddressChecked ? GetIPAddressString(internalClockData.IpAddress) : string.Empty;

            proSettingCDC.SntpTimeAutoLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_DAYLIGHT_FIXED_LABEL_50");

            proSettingCDC.SntpCycle = GetOutputCheckboxString(internalClockData.IsCycleChecked, "WNV_PROJECT_SETTINGS_SNTP_DAYLIGHT_FIXED_50");
            proSettingCDC.SntpCycleStr = internalClockData.IsCycleChecked ? GetSNTPCycleString(internalClockData.Cycle) : string.Empty;

            proSettingCDC.SntpPower = GetOutputCheckboxString(internalClockData.IsPowerOnChecked, "WNV_PROJECT_SETTINGS_SNTP_POWER_50");

            proSettingCDC.SntpTimeZone = RemoveSuffix("WNV_PROJECT_SETTINGS_SNTP_TIME_ZONE_50");
            proSettingCDC.SntpTimeZoneStr = timeZoneDisplay.TimeZoneDisplay;

            proSettingCDC.SntpDaylight = GetOutputCheckboxString(internalClockData.IsDayLightTimeChecked, "WNV_PROJECT_SETTINGS_SNTP_DAYLIGHT_SAVING_TIME_50");

            proSettingCDC.SntpDaylightStart = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_DAYLIGHT_START_50");
            // Daylight-saving start and end come from the time zone display only when daylight
            // saving is checked; otherwise both print empty.
            proSettingCDC.SntpDaylightStartStr = internalClockData.IsDayLightTimeChecked ? timeZoneDisplay.StartDisplay : string.Empty;

            proSettingCDC.SntpDaylightEnd = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_DAYLIGHT_END_50");
            proSettingCDC.SntpDaylightEndStr = internalClockData.IsDayLightTimeChecked ? timeZoneDisplay.EndDisplay : string.Empty;
        }
        /// <summary>
        /// Builds the MQTT section; the project's local MQTT table is cast to MQTTTable before
        /// being handed to the print manager together with the enable flag and the clock's time
        /// zone ID.
        /// </summary>
        private void GetProSettingMQTT(PrintProjectSettingCDC proSettingCDC)
        {
            proSettingCDC.MqttLabel = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_MQTT_SETTING_TITLE");
            proSettingCDC.MqttCheckStatus = GetOutputCheckboxString(WNVManager.Default.projectSettingCDC.EnableMQTT, "MQTT_ENABLE_MQTT_0");

            GartaVan.Print.DataClasses.PrintMQTTTable out_TableForPrint;
            GartaVan.Print.PrintCommonManager.Instance.GetPrintMQTTTable(out out_TableForPrint, (GartaVan.MQTT.DataClasses.MQTTTable)WindOINV3.WNVManager.Default.projectSettingCDC.MQTTTableLocal, WNVManager.Default.projectSettingCDC.EnableMQTT, WNVManager.Default.projectSettingCDC.InternalClockData.TimeZoneID);
            proSettingCDC.PrintMQTTTable = out_TableForPrint;
        }
        /// <summary>
        /// Maps an SNTP cycle to its localized caption; any value not listed in the switch returns
        /// an empty string, so the printout shows no cycle text.
        /// </summary>
        private string GetSNTPCycleString(SNTPCycle cycle)
        {
            string res = string.Empty;
            switch (cycle)
            {
                case SNTPCycle.TEN_MIN:
                    res = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_EVERY_TEN_MINUTES_50");
                    break;
                case SNTPCycle.ONE_DAY:
                    res = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_EVERY_ONE_DAY_50");
                    break;
                case SNTPCycle.ONE_HOUR:
                    res = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_EVERY_ONE_HOUR_50");
                    break;
                case SNTPCycle.ONE_WEEK:
                    res = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_EVERY_ONE_WEEK_50");
                    break;
                case SNTPCycle.THIRTY_DAYS:
                    res = XMLResourceManager.Default.GetMLString("WNV_PROJECT_SETTINGS_SNTP_EVERY_THIRTY_DAYS_50");
                    break;
            }
            return res;
        }

    }
}

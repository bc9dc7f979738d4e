namespace WindOINV3.Common.MultiOIType
{
    /// <summary>
    /// OI Type HG2G-V
    /// </summary>
    public class HG2GV : HGHelper
    {
        #region Method

        /// <summary>
        /// HG2GV support Printer
        /// </summary>
        /// <returns>Return true</returns>
        public override bool IsPrintEnable()
        {
            // The printer option is on for this model, and GetProtocolStatusForPrinter below also
            // returns true. Keep the two in step when either one changes.
            return true;
        }

        /// <summary>
        /// HG2GV does't have sound file definition
        /// </summary>
        /// <returns>Return false</returns>
        public override bool IsSoundFileAvailable()
        {
            // Sound files are unavailable here, and IsSupportSamplingRates below rejects every
            // rate. Both flags say this model has no sound settings.
            return false;
        }

        /// <summary>
        /// HG2GV alarm log setting
        /// </summary>
        /// <returns>Return 11660</returns>
        public override int AlarmLogMaxStartLineNo()
        {
            // Fixed alarm-log limit for this model. It is about twice the 5520 used by the other
            // two profiles, so do not copy it between them.
            return 11660;
        }

        /// <summary>
        /// Is Current type color.
        /// </summary>
        /// <returns>The flag of the type is current type color.</returns>
        public override bool IsCurrentTypeColor()
        {
            // All three profiles return true here, so this flag does not tell the models apart.
            return true;
        }
        
        /// <summary>
        /// Is Compatible and Web Server Visible.
        /// </summary>
        /// <returns>The flag of the Operation mode setting is Compatible.</returns>
        public override bool IsCompatibleAndWebServerVisible()
        {
            // All three profiles return true, so the compatible/web server option always shows for
            // these models.
            return true;
        }
        /// <summary>
        /// IsMultimediaEnable.
        /// </summary>
        /// <returns>The flag of the type is enable multimedia.</returns>
        public override bool IsMultimediaEnable()
        {
            // Multimedia stays off, to match IsDualChannelAndAVIMovie and IsAudioInputEnabled,
            // which also return false.
            return false;
        }

        /// <summary>
        /// is Copy File Enable.
        /// </summary>
        /// <returns>The flag of the type is Copy File Enable.</returns>
        public override bool IsCopyFilesEnable()
        {
            // File copy is offered for this model, as it is for the other two profiles.
            return true;
        }
        
        /// <summary>
        /// IsSerialInterfaceVisible.
        /// </summary>
        /// <returns>The flag of the Serial 1 have interface setting.</returns>
        public override bool IsSerialInterfaceVisible()
        {
            // Serial 1 shows an interface choice because GetSerial1InterfaceItems gives three
            // options. Turning this off while the list stays non-null would leave those items
            // unused.
            return true;
        }

        /// <summary>
        /// IsSerial2InterfaceVisible.
        /// </summary>
        /// <returns>The flag of the Serial 2 have interface setting.</returns>
        public override bool IsSerial2InterfaceVisible()
        {
            // Serial 2 shows no interface choice here, which is why GetSerial2InterfaceItems
            // returns null. Callers must check this flag before they read that list.
            return false;
        }
        /// <summary>
        ///  GetSerial1Name
        /// </summary>
        /// <returns>Serial1 Connector Name</returns>
        public override string GetSerial1Name()
        {
            // Connector names come from resource keys, so the shown text follows the loaded
            // language. Only the key is fixed in code.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM1_50");
        }

        /// <summary>
        /// GetSerial2Name
        /// </summary>
        /// <returns>Serial2 Connector Name</returns>
        public override string GetSerial2Name()
        {
            // Serial 2 is the RS232 side of the second connector. It matches
            // GetPortArrayForSerial2, which holds only E_RS232C.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM2_RS232_50");
        }
        /// <summary>
        /// GetSerial3Name
        /// </summary>
        /// <returns>String value of Serial3</returns>
        public override string GetSerial3Name()
        {
            // Serial 3 is the RS422 side of the same second connector. It matches
            // GetPortArrayForSerial3, which holds only the 2-wire and 4-wire ports.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM2_RS422_50");
        }
        /// <summary>
        /// GetUSBName.
        /// </summary>
        /// <returns>The mapping USB name of the current OI device.</returns>
        public override string GetUSBName()
        {
            // The USB key here ends in USB2, while GetUSB1Name below uses USB1. Keep each key with
            // its own method.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USB2_50");
        }

        /// <summary>
        ///GetUSB1Name
        /// </summary>
        /// <returns>String value of USB1</returns>
        public override string GetUSB1Name()
        {
            // The resource key for USB1 on this model.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USB1_50");
        }
        /// <summary>
        ///GetProtocolStatusForOILinkMasterSlave
        /// </summary>
        /// <returns>Protocol Status</returns>
        public override bool GetProtocolStatusForOILinkMasterSlave()
        {
            // The OI link master/slave protocol is offered on this model, but not on the other two
            // profiles.
            return true;
        }

        /// <summary>
        ///GetProtocolStatusForPrinter
        /// </summary>
        /// <returns>Protocol Status</returns>
        public override bool GetProtocolStatusForPrinter()
        {
            // Kept equal to IsPrintEnable, so the printer protocol is listed only where printing
            // is enabled.
            return true;
        }
        /// <summary>
        /// GetSerial1InterfaceItems.
        /// </summary>
        /// <returns>String group of comunication interface for Serial1 .</returns>
        public override string[] GetSerial1InterfaceItems()
        {
            // The order here must match GetPortArrayForSerial1: RS232C, then 2-wire, then 4-wire.
            // A combo box index taken from this list lines up with the port at the same index.
            string[] temp = { WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS232C_50")
                              , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50")
                              , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")
                            };
            return temp;
        }

        /// <summary>
        /// GetSerial2InterfaceItems.
        /// </summary>
        /// <returns>String group of comunication interface for Serial2 .</returns>
        public override string[] GetSerial2InterfaceItems()
        {
            // Null, not an empty array. Serial 2 has one fixed port and IsSerial2InterfaceVisible
            // is false, so callers must guard against null before they enumerate.
            return null;
        }

        /// <summary>
        /// GetSerial3InterfaceItems.
        /// </summary>
        /// <returns>String group of comunication interface for Serial3 .</returns>
        public override string[] GetSerial3InterfaceItems()
        {
            // Same order as GetPortArrayForSerial3, with 2-wire first and 4-wire second, so the
            // indexes correspond.
            string[] temp = { WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50")
                              , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")
                            };
            return temp;
        }

        /// <summary>
        /// IsIgnorePort0ForSerial1
        /// </summary>
        /// <returns>The flag of the Serial 1 is Ignore the Port0.</returns>
        public override bool IsIgnorePort0ForSerial1()
        {
            // Port0 is not ignored on Serial 1 here, and IsSerial1NeedCheckPort0 is true. Serial 1
            // therefore takes part in the Port0 handling.
            return false;
        }

        /// <summary>
        /// IsIgnorePort0ForSerial2
        /// </summary>
        /// <returns>The flag of the Serial 2 is Ignore the Port0.</returns>
        public override bool IsIgnorePort0ForSerial2()
        {
            // Serial 2 ignores Port0, yet IsSerial2NeedCheckPort0 still returns true. These are
            // separate flags, and both are read as set.
            return true;
        }

        /// <summary>
        /// IsIgnorePort0ForSerial3
        /// </summary>
        /// <returns>The flag of the Serial 3 is Ignore the Port0.</returns>
        public override bool IsIgnorePort0ForSerial3()
        {
            // Serial 3 ignores Port0 and skips the Port0 check, but it does take part in the
            // Port1/2 check.
            return true;
        }

        /// <summary>
        /// GetPortArrayForSerial1
        /// </summary>
        /// <returns>PortArray of Serial1</returns>
        public override System.Collections.Generic.List<WindOINV3.CDC.ePort> GetPortArrayForSerial1()
        {
            // A new list is built on every call, so a caller may change the result without
            // affecting later calls.
            System.Collections.Generic.List<WindOINV3.CDC.ePort> tempResult = new System.Collections.Generic.List<WindOINV3.CDC.ePort>();
            // Index 0 is RS232C, the same port GetDefaultSerialInterface returns, so the default
            // is also the first entry.
            tempResult.Add(WindOINV3.CDC.ePort.E_RS232C);
            tempResult.Add(WindOINV3.CDC.ePort.E_RS485_422_2WIRE);
            tempResult.Add(WindOINV3.CDC.ePort.E_RS485_422_4WIRE);

            return tempResult;
        }

        /// <summary>
        /// GetPortArrayForSerial2
        /// </summary>
        /// <returns>PortArray of Serial2</returns>
        public override System.Collections.Generic.List<WindOINV3.CDC.ePort> GetPortArrayForSerial2()
        {
            // Serial 2 has a single port, so no choice is needed. This fits the null interface
            // list above.
            System.Collections.Generic.List<WindOINV3.CDC.ePort> tempResult = new System.Collections.Generic.List<WindOINV3.CDC.ePort>();
            tempResult.Add(WindOINV3.CDC.ePort.E_RS232C);

            return tempResult;
        }

        /// <summary>
        /// GetPortArrayForSerial3
        /// </summary>
        /// <returns>PortArray of Serial3</returns>
        public override System.Collections.Generic.List<WindOINV3.CDC.ePort> GetPortArrayForSerial3()
        {
            System.Collections.Generic.List<WindOINV3.CDC.ePort> tempResult = new System.Collections.Generic.List<WindOINV3.CDC.ePort>();
            // 2-wire comes first, and GetDefaultSerialInterfaceCom422 returns it as the default
            // for this connector.
            tempResult.Add(WindOINV3.CDC.ePort.E_RS485_422_2WIRE);
            tempResult.Add(WindOINV3.CDC.ePort.E_RS485_422_4WIRE);

            return tempResult;
        }

        /// <summary>
        /// IsSerial1NeedCheckPort0
        /// </summary>
        /// <returns>Flag about whether Serial1 need the Port0 checking</returns>
        public override bool IsSerial1NeedCheckPort0()
        {
            // Port0 is checked on Serial 1 and Serial 2 but not on Serial 3. Serial 3 is the RS422
            // side and goes through the Port1/2 check instead.
            return true;
        }

        /// <summary>
        /// IsSerial2NeedCheckPort0
        /// </summary>
        /// <returns>Flag about whether Serial2 need the Port0 checking</returns>
        public override bool IsSerial2NeedCheckPort0()
        {
            return true;
        }

        /// <summary>
        /// IsSerial3NeedCheckPort0
        /// </summary>
        /// <returns>Flag about whether Serial3 need the Port0 checking</returns>
        public override bool IsSerial3NeedCheckPort0()
        {
            return false;
        }

        /// <summary>
        /// IsSerial1NeedCheckPort12
        /// </summary>
        /// <returns>Flag about whether Serial1 need the Port1/2 checking</returns>
        public override bool IsSerial1NeedCheckPort12()
        {
            // Port1/2 is checked on Serial 1 and Serial 3, the two ports that offer RS485/422
            // choices. Serial 2 is RS232C only and is left out.
            return true;
        }

        /// <summary>
        /// IsSerial2NeedCheckPort12
        /// </summary>
        /// <returns>Flag about whether Serial2 need the Port1/2 checking</returns>
        public override bool IsSerial2NeedCheckPort12()
        {
            return false;
        }

        /// <summary>
        /// IsSerial3NeedCheckPort12
        /// </summary>
        /// <returns>Flag about whether Serial3 need the Port1/2 checking</returns>
        public override bool IsSerial3NeedCheckPort12()
        {
            return true;
        }

        /// <summary>
        /// IsCOMInterface
        /// </summary>
        /// <returns>The flag of the COM interface is used</returns>
        public override bool IsCOMInterface()
        {
            // This is the only profile of the three that returns true. Its interface list splits
            // COM2 into separate RS232 and RS422 entries.
            return true;
        }

        /// <summary>
        /// GetInterfceItems.
        /// </summary>
        /// <returns>String group of comunication interface.</returns>
        public override string[] GetInterfaceItems()
        {
            // Four entries, with COM2 split into RS232 and RS422 and Ethernet last. The other two
            // profiles list three entries, so index-based callers must not assume a fixed count.
            string[] temp = { WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM1_50")
                              , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM2_RS232_50")
                              , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM2_RS422_50")
                              , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50")
                            };
            return temp;
        }

        /// <summary>
        /// GetFlowControlItems.
        /// </summary>
        /// <returns>String group of flow Control Items.</returns>
        public override string[] GetFlowControlItems()
        {
            // Two flow control choices, none and ER, in that order. User communication below
            // offers none only.
            string[] temp = { WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NONE_50")
                              , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ER_50")
                            };
            return temp;
        }

        /// <summary>
        /// GetFlowControlItemsForUserCommunication.
        /// </summary>
        /// <returns>String group of flow Control Items.</returns>
        public override string[] GetFlowControlItemsForUserCommunication()
        {
            // A one-item array, so user communication can only use no flow control on this model.
            string[] temp = { WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NONE_50") };
            return temp;
        }

        /// <summary>
        /// GetDefaultSerialInterface
        /// </summary>
        /// <returns>Default Serial Interface type</returns>
        public override WindOINV3.CDC.ePort GetDefaultSerialInterface()
        {
            // The default must be one of the ports in GetPortArrayForSerial1. RS232C is that
            // list's first entry.
            return WindOINV3.CDC.ePort.E_RS232C;
        }

        /// <summary>
        /// GetDefaultSerialInterfaceCom422
        /// </summary>
        /// <returns>Default Serial Interface type for 422</returns>
        public override WindOINV3.CDC.ePort GetDefaultSerialInterfaceCom422()
        {
            // The default for the RS422 side must come from GetPortArrayForSerial3. 2-wire is that
            // list's first entry.
            return WindOINV3.CDC.ePort.E_RS485_422_2WIRE;
        }

        /// <summary>
        /// IsExpansionModuleVisible.
        /// </summary>
        /// <returns>The flag of the type is Expansion module need to visible.</returns>
        public override bool IsExpansionModuleVisible()
        {
            // Expansion modules show only on this model, which also returns true for analog
            // modules and controller function data.
            return true;
        }

        /// <summary>
        /// is Action mode Enable.
        /// </summary>
        /// <returns>The flag of the type is Action mode Enable.</returns>
        public override bool IsActionModeEnable()
        {
            return true;
        }

        /// <summary>
        /// is UDP operation mode Enable.
        /// </summary>
        /// <returns>The flag of the type is UDP operation mode Enable.</returns>
        public override bool IsUDPOperationModeEnable()
        {
            return true;
        }

        /// <summary>
        /// IsSDMemoryCardOrUSB1Enable
        /// </summary>
        /// <returns>true. Use SLIDE memory card or USB1.</returns>
        public override bool IsSDMemoryCardOrUSB1Enable()
        {
            // SD card or USB1 storage is enabled on all three profiles.
            return true;
        }

        /// <summary>
        /// NeedLoadExternalDeviceAndProtocol
        /// </summary>
        /// <returns>true. Need read external device and protocol information from driver dir</returns>
        public override bool NeedLoadExternalDeviceAndProtocol()
        {
            // External device and protocol definitions are loaded for every model shown.
            return true;
        }

        /// <summary>
        /// IsEraseAllScreenshotFilesEnable
        /// </summary>
        /// <returns>Is Erase All Screen shot Files Enable</returns>
        public override bool IsEraseAllScreenshotFilesEnable()
        {

            return true;
        }
        /// <summary>
        /// IsExecPeriodOfCtrlFuncEnable
        /// </summary>
        /// <returns>Is Exec Period Of Control Func Enable</returns>
        public override bool IsExecPeriodOfCtrlFuncEnable()
        {

            // The control function execution period stays off, as do IsControlFunctionEnabled and
            // IsControlDeviceEnabled.
            return false;
        }
        
        /// <summary>
        /// GetEthernetProcessingInterval
        /// </summary>
        /// <returns>Ethernet Processing Interva.</returns>
        public override int GetEthernetProcessingInterval()
        {
            // 5, against 1000 on the other two profiles. The units are set by the caller, so treat
            // the two values as different scales in the same setting.
            return 5;
        }
        /// <summary>
        /// IsCOM3Enable
        /// </summary>
        /// <returns>Is COM3 Enable</returns>
        public override bool IsCOM3Enable()
        {

            // COM3 is available only on this model. It matches the third serial port defined
            // above.
            return true;
        }
        /// <summary>
        /// IsBatteryLowCheckOrInitClockDataExists
        /// </summary>
        /// <returns>Retruen BatteryLow check Or InitClockDataExists</returns>
        public override bool IsBatteryLowCheckOrInitClockDataExists()
        {
            return true;
        }

        /// <summary>
        /// IsInchingEnabled
        /// </summary>
        /// <returns>Retruen IsInchingEnabled</returns>
        public override bool IsInchingEnabled()
        {
            return false;
        }


        /// <summary>
        /// IsNeedWindLDR.
        /// </summary>
        /// <returns>default false.</returns>
        public override bool IsNeedWindLDR()
        {
            // This profile returns true even though the doc comment says the default is false. The
            // code value is the one that takes effect.
            return true;
        }

        /// <summary>
        /// IsBacnetEnabled.
        /// </summary>
        /// <returns>default true.</returns>
        public override bool IsBacnetEnabled()
        {
            return true;
        }

        /// <summary>
        /// IsBACNetStartingByNV.
        /// </summary>
        /// <returns>default false.</returns>
        public override bool IsBACNetStartingByNV()
        {
            // BACnet is enabled here but does not start from NV. The two Linux-series profiles
            // return true for this.
            return false;
        }

        /// <summary>
        /// IsHiraganaKeyBoardEnabled
        /// </summary>
        /// <returns>is suport hiraganaKeyBoard</returns>
        public override bool IsHiraganaKeyBoardEnabled()
        {
            // The hiragana keyboard and font dictionary are on here. The other two profiles turn
            // both off.
            return true;
        }

        /// <summary>
        /// IsFontDictionaryEnabled
        /// </summary>
        /// <returns>is suport font dictionnay</returns>
        public override bool IsFontDictionaryEnabled()
        {
            return true;
        }

        /// <summary>
        /// To support AVI movie, Move the below definitions to the OI profile.
        /// IsDualChannelAndAVIMovie
        /// </summary>
        /// <returns>This is a flag to indicate if the OI suports dual channel</returns>
        public override bool IsDualChannelAndAVIMovie()
        {
            return false;
        }

        /// <summary>
        /// IsAnalogModuleEnabled
        /// </summary>
        /// <returns>This is a flag to indicate if the OI suports analog module</returns>
        public override bool IsAnalogModuleEnabled()
        {
            return true;
        }

        /// <summary>
        /// IsControllerFunctionDataAvailable
        /// </summary>
        /// <returns>This is a flag to indicate if the OI support controller function data</returns>
        public override bool IsControllerFunctionDataAvailable()
        {
            return true;
        }

        /// <summary>
        /// IsKeepC2fFile
        /// </summary>
        /// <returns>Is Generate c2f files</returns>
        public override bool IsKeepC2fFile()
        {
            // All three profiles return false, so c2f files are never kept for these models.
            return false;
        }

        /// <summary>
        /// IsAudioInputEnabled
        /// </summary>
        /// <returns>There is no audio input function.</returns>
        public override bool IsAudioInputEnabled()
        {
            return false;
        }
        /// <summary>
        /// to fix the issue of "Device which is reduction rate function is unsupported stops communicating."
        /// Sleep_AG
        /// </summary>
        public override int Sleep_AG
        {
            get
            {
                // 5000 for this model against 4000 for the others. The value goes through the base
                // property's getter, so only this override sets it.
                return 5000;
            }
        }
        /// <summary>
        /// IsSupportIPAddressIncrementValid
        /// </summary>
        public override bool IsIPAddressIncrementSupported()
        {
            // IP address increment is off here and on for the two Linux-series profiles.
            return false;
        }
        
        /// <summary>
        /// This is a flag to indicate if the OI support COM invalid setting
        /// </summary>
        public override bool IsCOMInvalid()
        {
            // This model has no COM invalid setting, which fits its fixed set of three serial
            // ports.
            return false;
        }

        public override bool IsMQTTEnabled()
        {
            return false;
        }

        public override bool IsSNSEnabled()
        {
            return false;
        }

        /// <summary>
        ///　This is a flag to indicate if the OI support data copy
        /// </summary>
        public override bool IsDataCopyEnabled()
        {
            // Data copy, MQTT and SNS are all off on this non-Linux model.
            return false;
        }

        public override bool IsLinuxSeries()
        {
            // False marks this as the non-Linux profile. Many flags in this class take the
            // opposite value to the two profiles where this is true.
            return false;
        }

        /// <summary>
        /// to fix the issue of "Device which is reduction rate function is unsupported stops communicating."
        /// IsSupportSubHost
        /// </summary>
        public override bool IsSupportSubHost()
        {
            // Sub-host, fill, selector switch and potentiometer are all true only here. Change
            // them together if the model's support changes.
            return true;
        }
         
        /// <summary>
        /// to fix the issue of "Device which is reduction rate function is unsupported stops communicating."
        /// IsSupportFill
        /// </summary>
        public override bool IsSupportFill()
        {
            return true;
        }
         
        /// <summary>
        /// to fix the issue of "Device which is reduction rate function is unsupported stops communicating."
        /// IsSupportSelectorSwitch
        /// </summary>
        public override bool IsSupportSelectorSwitch()
        {
            return true;
        }
         
        /// <summary>
        /// to fix the issue of "Device which is reduction rate function is unsupported stops communicating."
        /// IsSupportPotentiometer
        /// </summary>
        public override bool IsSupportPotentiometer()
        {
            return true;
        }
        /// <summary>
        /// Is Connect Speed Setting Visiable 
        /// </summary>
        public override bool IsConnectSpeedSetingVisiable()
        {
            // The connect speed setting is hidden on all three profiles.
            return false;
        }

        /// <summary>
        /// This is a flag to indicate if the OI support outline font.
        /// </summary>
        public override bool IsOutlineFontEnabled()
        {
            return false;
        }

        public override string GetDefaultIP()
        {
            // The factory IP address offered for this model. The two Linux-series profiles use
            // 192.168.1.150.
            return "192.168.1.6";
        }

        public override bool IsConnTimeOutEnable()
        {
            // Connection timeout is enabled only on this model.
            return true;
        }

        /// <summary>
        /// This Log Filter OI Addend A
        /// </summary>
        public override bool IsSupportingVolume()
        {
            return false;
        }

        /// <summary>
        /// This Log Filter OI Addend A
        /// </summary>
        public override bool IsSNTPSupported()
        {
            // SNTP is off here and on for the Linux-series profiles.
            return false;
        }
         
        /// <summary>
        /// GetDriveAName.
        /// </summary>
        /// <returns>The Drive A string.</returns>
        public override string GetDriveAName()
        {
            // Drive names use the source combo keys here. The other profiles use the driver name
            // keys.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING1_50");
        }

        /// <summary>
        /// GetDriveBName.
        /// </summary>
        /// <returns>The Drive B string.</returns>
        public override string GetDriveBName()
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING2_50");
        }

        /// <summary>
        /// GetSecurityName
        /// </summary>
        /// <returns>The name of the security operator.</returns>
        public override string GetSecurityName(int rowIndex)
        {
            // rowIndex goes straight into the key, so row 3 looks up "WNV_SECURITY_OPERATOR_3_50".
            // No row on this model uses a substitute key.
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(
                 string.Format("WNV_SECURITY_OPERATOR_{0}_50", rowIndex));
        }
        /// <summary>
        ///  is support OnlineEncrytion.
        /// </summary>
        /// <returns>The flag of the type support OnlineEncrytion.</returns>
        public override bool IsOnlineEncryption()
        {
            // Online encryption is on for all three profiles.
            return true;
        }
        /// <summary>
        /// This Log Filter OI Addend A
        /// </summary>
        public override bool IsSupportWifiUSB()
        {
            return false;
        }
         
        /// <summary>
        /// This Log Filter OI Addend A
        /// </summary>
        public override bool IsSupportUSBSpeaker()
        {
            return false;
        }

        /// <summary>
        /// This Log Filter OI Addend D
        /// </summary>
        public override bool IsSupportUserNameUsingSharpAsStart()
        {
            // User names that start with '#' are allowed only on this model.
            return true;
        }
         
        /// <summary>
        /// This Log Filter OI Addend A
        /// </summary>
        public override bool IsSupportFormatExternalMemory()
        {
            // External memory format is allowed only here.
            return true;
        }

        /// <summary>
        /// This is a flag to indicate whether the Default Start Logo related UI and process are supported or not.
        /// IsStartLogoVisible
        /// </summary>
        /// <returns>This is a flag to indicate whether the Default Start Logo related UI and process are supported or not.</returns>
        public override bool IsStartLogoVisible()
        {
            // The start logo is hidden here. This matches MaxStartLogoPictureSize returning 0.
            return false;
        }

        /// <summary>
        /// IsSupportSamplingRates
        /// </summary>
        public override bool IsSupportSamplingRates(uint samplingRage)
        {
            // No rate is accepted on this model, whatever the argument. This matches
            // IsSoundFileAvailable being false.
            return false;
        }

        /// <summary>
        /// 　『IP Address (Ethernet Port)』が[かんたん] or [DHCP]の場合
        /// "※伝送サイクルタイム等の設定により、工場出荷時設定での通信が遅延する場合があります。伝送サイクルタイム等の設定や、
        /// 割出周期等の設定でECサイクルを伸ばすことにより通信が改善されますが、セットアップメニューの時計機能が正常に動作しない場合が
        /// あります。"
        /// IsShowEthernetRestrictLabel
        /// </summary>
        public override bool IsShowEthernetRestrictLabel()
        {
            // The Ethernet restriction note named in the summary is hidden on this model.
            return false;
        }
       
        public override bool IsSupporNMFForLibrary()
        {
            // NMF for the library is on only here. USB2 user communication is off only here.
            return true;
        }
         
        public override bool IsUSB2SupporUserCommunication()
        {
            return false;
        }
        /// <summary>
        /// GetNMFV0201SeriesVersion
        /// </summary>
        public override byte GetNMFV0201SeriesVersion()
        {
            // Both NMF series versions are 2 here. The Linux-series profiles return 3 and 4.
            return 2;
        }

        /// <summary>
        /// GetNMFV0202SeriesVersion
        /// </summary>
        public override byte GetNMFV0202SeriesVersion()
        {
            return 2;
        }
        /// <summary>
        /// [Table sound cassette] In relation to the panel setting, do not display sound cassette.
        /// The visible flag of the controls used to set a font substitute.
        /// lbl25Kor50HzEnvironment
        /// cmbFont
        /// lbl25Kor50HzEnvironmentExample
        /// </summary>
        public override bool[] GetFontReplaceControlsVisibleUsual()
        {
            // Array positions follow the summary's control order: label, font combo, example
            // label. Here both labels show and the combo stays hidden. A new array is built each
            // call.
            return new bool[] { true, false, true };
        }

        /// <summary>
        /// IsControlFunctionEnabled
        ///  Returns true if the spec of the application supports a control function.
        /// </summary>
        public override bool IsControlFunctionEnabled()
        {
            // Control function and control device are both off on all three profiles.
            return false;
        }

        /// <summary>
        /// IsControlDeviceEnabled
        /// </summary>
        public override bool IsControlDeviceEnabled()
        {
            return false;
        }
        /// <summary>
        /// IsDisplayInitClockData
        /// </summary>
        /// <returns>Is Display Init Clock Data</returns>
        public override bool IsDisplayInitClockData()
        {

            // Initial clock data is not shown here, even though
            // IsBatteryLowCheckOrInitClockDataExists returns true.
            return false;
        }

        /// <summary>
        /// Whether to uses 24BitMap or not.
        /// Is24bitSupport
        /// </summary>
        public override bool Is24bitSupport()
        {
            // 24-bit bitmaps are not supported on this model.
            return false;
        }

        /// <summary>
        /// Is EtherNet/IP enabled.
        /// </summary>
        public override bool IsEtherNetIPEnabled()
        {
            // EtherNet/IP is off here and on for the Linux-series profiles.
            return false;
        }

        /// <summary>
        /// MaxStartLogoPictureSize
        /// </summary>
        public override int MaxStartLogoPictureSize()
        {

            // 0 goes with the hidden start logo above, so no logo size is allowed.
            return 0;
        }

        /// <summary>
        /// IsQRCodeDisplayEnabled
        /// </summary>
        /// <returns>ture: is Disp QR Code'</returns>
        public override bool IsQRCodeDisplayEnabled()
        {
            // QR code display and glove mode are off on this model.
            return false;
        }

        /// <summary>
        /// 'IsStorageMethodOfNumericDataForControlDeviceSupport'
        /// </summary>
        public override bool IsStorageMethodOfNumericDataForControlDeviceSupport()
        {
            return false;
        }

        /// <summary>
        /// Is Enable surface switch mode.
        /// </summary>
        /// <returns>True if surface switch mode is currently enabled.</returns>
        public override bool IsEnableGloveModeSupport()
        {
            return false;
        }

        /// <summary>
        /// IsTranFilesToSubfoDirAftCreSubfoDirSupport
        /// </summary>
        /// <returns>ture: is Tran Files To Subfold Dir Aft Cre Subfold Dir</returns>
        public override bool IsTranFilesToSubfoDirAftCreSubfoDirSupport()
        {
            // Transfer into a subfolder after creating it is supported only on this model.
            return true;
        }

        #endregion Method
    }
}

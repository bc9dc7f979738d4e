namespace WindOINV3.Common.MultiOIType
{
    /// <summary>
    /// OI Type HG2J-7U
    /// </summary>
    public class HG2J7U : HGHelper
    {
        #region Method

        /// <summary>
        /// HG2J-7U does't support Printer
        /// </summary>
        /// <returns>Return false</returns>
        public override bool IsPrintEnable()
        {
            // Printing is off, to match GetProtocolStatusForPrinter.
            return false;
        }

        /// <summary>
        /// HG2J-7U have sound file definition
        /// </summary>
        /// <returns>Return true</returns>
        public override bool IsSoundFileAvailable()
        {
            return true;
        }

        /// <summary>
        /// HG2J-7U alarm log setting
        /// </summary>
        /// <returns>Return 5520</returns>
        public override int AlarmLogMaxStartLineNo()
        {
            // The same alarm-log limit as HG1J-4F.
            return 5520;
        }

        /// <summary>
        /// Is Current type color.
        /// </summary>
        /// <returns>The flag of the type is current type color.</returns>
        public override bool IsCurrentTypeColor()
        {
            return true;
        }

        /// <summary>
        /// Is Compatible and Web Server Visible.
        /// </summary>
        /// <returns>The flag of the Operation mode setting is Compatible.</returns>
        public override bool IsCompatibleAndWebServerVisible()
        {
            return true;
        }
        /// <summary>
        /// IsMultimediaEnable.
        /// </summary>
        /// <returns>The flag of the type is enable multimedia.</returns>
        public override bool IsMultimediaEnable()
        {
            return false;
        }

        /// <summary>
        /// is Copy File Enable.
        /// </summary>
        /// <returns>The flag of the type is Copy File Enable.</returns>
        public override bool IsCopyFilesEnable()
        {
            return true;
        }

        /// <summary>
        /// IsSerialInterfaceVisible.
        /// </summary>
        /// <returns>The flag of the Serial 1 have interface setting.</returns>
        public override bool IsSerialInterfaceVisible()
        {
            // Serial 1 is RS232C only, so it shows no choice and its items list is null.
            return false;
        }

        /// <summary>
        /// IsSerial2InterfaceVisible.
        /// </summary>
        /// <returns>The flag of the Serial 2 have interface setting.</returns>
        public override bool IsSerial2InterfaceVisible()
        {
            return true;
        }

        /// <summary>
        ///  GetSerial1Name
        /// </summary>
        /// <returns>Serial1 Connector Name</returns>
        public override string GetSerial1Name()
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM_RS232C_50");
        }

        /// <summary>
        /// GetSerial2Name
        /// </summary>
        /// <returns>Serial2 Connector Name</returns>
        public override string GetSerial2Name()
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM_RS422_485_50");
        }

        /// <summary>
        /// GetSerial3Name
        /// </summary>
        /// <returns>Serial3 Connector Name</returns>
        public override string GetSerial3Name()
        {
            // Empty because there is no third serial port. Callers should read empty as absent.
            return string.Empty;
        }

        /// <summary>
        /// GetUSBName.
        /// </summary>
        /// <returns>The mapping USB name of the current OI device.</returns>
        public override string GetUSBName()
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USB1_A_50");
        }

        /// <summary>
        ///GetUSB1Name
        /// </summary>
        /// <returns>String value of USB1</returns>
        public override string GetUSB1Name()
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_USB2_A_50");
        }
        /// <summary>
        ///GetProtocolStatusForOILinkMasterSlave
        /// </summary>
        /// <returns>Protocol Status</returns>
        public override bool GetProtocolStatusForOILinkMasterSlave()
        {
            return false;
        }

        /// <summary>
        ///GetProtocolStatusForPrinter
        /// </summary>
        /// <returns>Protocol Status</returns>
        public override bool GetProtocolStatusForPrinter()
        {
            return false;
        }
        /// <summary>
        /// GetSerial1InterfaceItems.
        /// </summary>
        /// <returns>String group of comunication interface for Serial1 .</returns>
        public override string[] GetSerial1InterfaceItems()
        {
            // Null, so test for null or check the visibility flag before enumerating.
            return null;
        }

        /// <summary>
        /// GetSerial2InterfaceItems.
        /// </summary>
        /// <returns>String group of comunication interface for Serial2 .</returns>
        public override string[] GetSerial2InterfaceItems()
        {
            // 2-wire then 4-wire, the same order as GetPortArrayForSerial2.
            string[] temp = { WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50")
                              , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")
                            };
            return temp;
        }

        /// <summary>
        /// GetSerial3InterfaceItems.
        /// </summary>
        /// <returns>String group of comunication interface for Serial3 .</returns>
        public override string[] GetSerial3InterfaceItems()
        {
            // Null, since there is no Serial 3.
            return null;
        }

        /// <summary>
        /// IsIgnorePort0ForSerial1
        /// </summary>
        /// <returns>The flag of the Serial 1 is Ignore the Port0.</returns>
        public override bool IsIgnorePort0ForSerial1()
        {
            return true;
        }

        /// <summary>
        /// IsIgnorePort0ForSerial2
        /// </summary>
        /// <returns>The flag of the Serial 2 is Ignore the Port0.</returns>
        public override bool IsIgnorePort0ForSerial2()
        {
            return true;
        }

        /// <summary>
        /// IsIgnorePort0ForSerial3
        /// </summary>
        /// <returns>The flag of the Serial 3 is Ignore the Port0.</returns>
        public override bool IsIgnorePort0ForSerial3()
        {
            return true;
        }

        /// <summary>
        /// GetPortArrayForSerial1
        /// </summary>
        /// <returns>PortArray of Serial1</returns>
        public override System.Collections.Generic.List<WindOINV3.CDC.ePort> GetPortArrayForSerial1()
        {
            System.Collections.Generic.List<WindOINV3.CDC.ePort> tempResult = new System.Collections.Generic.List<WindOINV3.CDC.ePort>();
            tempResult.Add(WindOINV3.CDC.ePort.E_RS232C);

            return tempResult;
        }

        /// <summary>
        /// GetPortArrayForSerial2
        /// </summary>
        /// <returns>PortArray of Serial2</returns>
        public override System.Collections.Generic.List<WindOINV3.CDC.ePort> GetPortArrayForSerial2()
        {
            System.Collections.Generic.List<WindOINV3.CDC.ePort> tempResult = new System.Collections.Generic.List<WindOINV3.CDC.ePort>();
            tempResult.Add(WindOINV3.CDC.ePort.E_RS485_422_2WIRE);
            tempResult.Add(WindOINV3.CDC.ePort.E_RS485_422_4WIRE);

            return tempResult;
        }

        /// <summary>
        /// GetPortArrayForSerial3
        /// </summary>
        /// <returns>PortArray of Serial3</returns>
        public override System.Collections.Generic.List<WindOINV3.CDC.ePort> GetPortArrayForSerial3()
        {
            System.Collections.Generic.List<WindOINV3.CDC.ePort> tempResult = new System.Collections.Generic.List<WindOINV3.CDC.ePort>();
            // One invalid-port entry instead of an empty list, the same as HG1J-4F.
            tempResult.Add(WindOINV3.CDC.ePort.E_INVALID_PORT);
            return tempResult;
        }

        /// <summary>
        /// IsSerial1NeedCheckPort0
        /// </summary>
        /// <returns>Flag about whether Serial1 need the Port0 checking</returns>
        public override bool IsSerial1NeedCheckPort0()
        {
            // Port0 is checked only on Serial 1 and Port1/2 only on Serial 2.
            return true;
        }

        /// <summary>
        /// IsSerial2NeedCheckPort0
        /// </summary>
        /// <returns>Flag about whether Serial2 need the Port0 checking</returns>
        public override bool IsSerial2NeedCheckPort0()
        {
            return false;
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
            return false;
        }

        /// <summary>
        /// IsSerial2NeedCheckPort12
        /// </summary>
        /// <returns>Flag about whether Serial2 need the Port1/2 checking</returns>
        public override bool IsSerial2NeedCheckPort12()
        {
            return true;
        }

        /// <summary>
        /// IsSerial3NeedCheckPort12
        /// </summary>
        /// <returns>Flag about whether Serial3 need the Port1/2 checking</returns>
        public override bool IsSerial3NeedCheckPort12()
        {
            return false;
        }

        /// <summary>
        /// IsCOMInterface
        /// </summary>
        /// <returns>The flag of the COM interface is used</returns>
        public override bool IsCOMInterface()
        {
            // False, so the three-entry interface list applies.
            return false;
        }

        /// <summary>
        /// GetInterfceItems.
        /// </summary>
        /// <returns>String group of comunication interface.</returns>
        public override string[] GetInterfaceItems()
        {
            // RS232C connector, RS422/485 connector, then Ethernet.
            string[] temp = { WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM_RS232C_50")
                              , WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_COM_RS422_485_50")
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
            string[] temp = { WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_NONE_50") };
            return temp;
        }

        /// <summary>
        /// GetDefaultSerialInterface
        /// </summary>
        /// <returns>Default Serial Interface type</returns>
        public override WindOINV3.CDC.ePort GetDefaultSerialInterface()
        {
            // 2-wire is the default, and it is the first entry of GetPortArrayForSerial2.
            return WindOINV3.CDC.ePort.E_RS485_422_2WIRE;
        }

        /// <summary>
        /// GetDefaultSerialInterfaceCom422
        /// </summary>
        /// <returns>Default Serial Interface type for 422</returns>
        public override WindOINV3.CDC.ePort GetDefaultSerialInterfaceCom422()
        {
            // E_INVALID_PORT because this model has no separate 422 side.
            return WindOINV3.CDC.ePort.E_INVALID_PORT;
        }

        /// <summary>
        /// IsExpansionModuleVisible.
        /// </summary>
        /// <returns>The flag of the type is Expansion module need to visible.</returns>
        public override bool IsExpansionModuleVisible()
        {
            return false;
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
            return true;
        }
         
        /// <summary>
        /// NeedLoadExternalDeviceAndProtocol
        /// </summary>
        /// <returns>true. Need read external device and protocol information from driver dir</returns>
        public override bool NeedLoadExternalDeviceAndProtocol()
        {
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

            return false;
        }

       
       

        /// <summary>
        /// GetEthernetProcessingInterval
        /// </summary>
        /// <returns>Ethernet Processing Interva.</returns>
        public override int GetEthernetProcessingInterval()
        {
            // 1000, the same as HG1J-4F.
            return 1000;
        }
        /// <summary>
        /// IsCOM3Enable
        /// </summary>
        /// <returns>Is COM3 Enable</returns>
        public override bool IsCOM3Enable()
        {

            // COM3 is off because there is no third serial port.
            return false;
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
            return false;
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
            // BACnet starts from NV, as on HG1J-4F.
            return true;
        }

        /// <summary>
        /// IsHiraganaKeyBoardEnabled
        /// </summary>
        /// <returns>is suport hiraganaKeyBoard</returns>
        public override bool IsHiraganaKeyBoardEnabled()
        {
            return false;
        }

        /// <summary>
        /// IsFontDictionaryEnabled
        /// </summary>
        /// <returns>is suport font dictionnay</returns>
        public override bool IsFontDictionaryEnabled()
        {
            return false;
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
            return false;
        }

        /// <summary>
        /// IsControllerFunctionDataAvailable
        /// </summary>
        /// <returns>This is a flag to indicate if the OI support controller function data</returns>
        public override bool IsControllerFunctionDataAvailable()
        {
            return false;
        }

        /// <summary>
        /// IsKeepC2fFile
        /// </summary>
        /// <returns>Is Generate c2f files</returns>
        public override bool IsKeepC2fFile()
        {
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
                // 4000, the same as HG1J-4F.
                return 4000;
            }
        }
        /// <summary>
        /// IsSupportIPAddressIncrementValid
        /// </summary>
        public override bool IsIPAddressIncrementSupported()
        {
            return true;
        }

        /// <summary>
        /// This is a flag to indicate if the OI support COM invalid setting
        /// </summary>
        public override bool IsCOMInvalid()
        {
            return true;
        }

        public override bool IsMQTTEnabled()
        {
            return true;
        }

        public override bool IsSNSEnabled()
        {
            return true;
        }

        /// <summary>
        ///　This is a flag to indicate if the OI support data copy
        /// </summary>
        public override bool IsDataCopyEnabled()
        {
            return true;
        }

        /// <summary>
        /// Is Connect Speed Setting Visiable 
        /// </summary>
        public override bool IsConnectSpeedSetingVisiable()
        {
            return false;
        }

        public override bool IsLinuxSeries()
        {
            // A Linux-series profile. Its flags match HG1J-4F except for 24-bit support and the
            // logo size limit.
            return true;
        }

        /// <summary>
        /// to fix the issue of "Device which is reduction rate function is unsupported stops communicating."
        /// IsSupportSubHost
        /// </summary>
        public override bool IsSupportSubHost()
        {
            return false;
        }

        /// <summary>
        /// to fix the issue of "Device which is reduction rate function is unsupported stops communicating."
        /// IsSupportFill
        /// </summary>
        public override bool IsSupportFill()
        {
            return false;
        }

        /// <summary>
        /// to fix the issue of "Device which is reduction rate function is unsupported stops communicating."
        /// IsSupportSelectorSwitch
        /// </summary>
        public override bool IsSupportSelectorSwitch()
        {
            return false;
        }

        /// <summary>
        /// to fix the issue of "Device which is reduction rate function is unsupported stops communicating."
        /// IsSupportPotentiometer
        /// </summary>
        public override bool IsSupportPotentiometer()
        {
            return false;
        }

        /// <summary>
        /// This is a flag to indicate if the OI support outline font.
        /// </summary>
        public override bool IsOutlineFontEnabled()
        {
            return true;
        }

        public override string GetDefaultIP()
        {
            // The factory IP address, the same as HG1J-4F.
            return "192.168.1.150";
        }

        public override bool IsConnTimeOutEnable()
        {
            return false;
        }

        /// <summary>
        /// This Log Filter OI Addend A
        /// </summary>
        public override bool IsSupportingVolume()
        {
            return false;
        }

        /// <summary>
        /// SNTP is supported, as on HG1J-4F.
        /// </summary>
        public override bool IsSNTPSupported()
        {
            return true;
        }

        /// <summary>
        /// GetDriveAName.
        /// </summary>
        /// <returns>The Drive A string.</returns>
        public override string GetDriveAName()
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DRIVER1_NAME");
        }

        /// <summary>
        /// GetDriveBName.
        /// </summary>
        /// <returns>The Drive B string.</returns>
        public override string GetDriveBName()
        {
            return WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DRIVER2_NAME");
        }

        /// <summary>
        /// GetSecurityName
        /// </summary>
        /// <returns>The name of the security operator.</returns>
        public override string GetSecurityName(int rowIndex)
        {
            // The general key is looked up first. For example, row 0 gives
            // "WNV_SECURITY_OPERATOR_0_50".
            string tempResult = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(
                string.Format("WNV_SECURITY_OPERATOR_{0}_50", rowIndex));
            // Rows 12 and 13 switch to the HGXJ key, and the first lookup is discarded for them.
            if (rowIndex == 12 || rowIndex == 13)
            {
                tempResult = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(
                    string.Format("WNV_SECURITY_OPERATOR_{0}_HGXJ_50", rowIndex));
            }

            return tempResult;
        }

        /// <summary>
        /// This Log Filter OI Addend A
        /// </summary>
        public override bool IsSupportWifiUSB()
        {
            return true;
        }

        /// <summary>
        /// This Log Filter OI Addend A
        /// </summary>
        public override bool IsSupportUSBSpeaker()
        {
            return true;
        }

        /// <summary>
        /// This Log Filter OI Addend D
        /// </summary>
        public override bool IsSupportUserNameUsingSharpAsStart()
        {
            return false;
        }

        /// <summary>
        ///  is support OnlineEncrytion.
        /// </summary>
        /// <returns>The flag of the type support OnlineEncrytion.</returns>
        public override bool IsOnlineEncryption()
        {
            return true;
        }

        /// <summary>
        /// This Log Filter OI Addend A
        /// </summary>
        public override bool IsSupportFormatExternalMemory()
        {
            return false;
        }

        /// <summary>
        /// This is a flag to indicate whether the Default Start Logo related UI and process are supported or not.
        /// IsStartLogoVisible
        /// </summary>
        /// <returns>This is a flag to indicate whether the Default Start Logo related UI and process are supported or not.</returns>
        public override bool IsStartLogoVisible()
        {
            // The start logo is shown, with the size limit set in MaxStartLogoPictureSize.
            return true;
        }

        /// <summary>
        /// IsSupportSamplingRates
        /// </summary>
        public override bool IsSupportSamplingRates(uint samplingRage)
        {
            // Same nine rates as HG1J-4F. Order does not matter for Contains, and the list is
            // rebuilt on every call.
            System.Collections.Generic.List<uint> SamplingRatesList = new System.Collections.Generic.List<uint>
            {
                 8000,
                 11025,
                 22050,
                 44100,
                 32000,
                 24000,
                 16000,
                 12000,
                 48000
            };
            // Only exact matches pass. 48000 is accepted, and any other value, including 0,
            // returns false.
            return SamplingRatesList.Contains(samplingRage);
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
            // The Ethernet restriction note is shown, as on HG1J-4F.
            return true;
        }
         
        public override bool IsSupporNMFForLibrary()
        {
            return false;
        }
         
        public override bool IsUSB2SupporUserCommunication()
        {
            return true;
        }
        /// <summary>
        /// GetNMFV0201SeriesVersion
        /// </summary>
        public override byte GetNMFV0201SeriesVersion()
        {
            // NMF series versions 3 and 4, the same as HG1J-4F.
            return 3;
        }

        /// <summary>
        /// GetNMFV0202SeriesVersion
        /// </summary>
        public override byte GetNMFV0202SeriesVersion()
        {
            return 4;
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
            // Only the font combo shows. Positions follow the control order in the summary.
            return new bool[] { false, true, false };
        }

        /// <summary>
        /// IsControlFunctionEnabled
        ///  Returns true if the spec of the application supports a control function.
        /// </summary>
        public override bool IsControlFunctionEnabled()
        {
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

            return true;
        }

        /// <summary>
        /// Whether to uses 24BitMap or not.
        /// Is24bitSupport
        /// </summary>
        public override bool Is24bitSupport()
        {
            // 24-bit bitmaps are not supported on this model, unlike HG1J-4F.
            return false;
        }

        /// <summary>
        /// Is EtherNet/IP enabled.
        /// </summary>
        public override bool IsEtherNetIPEnabled()
        {
            return true;
        }

        /// <summary>
        /// MaxStartLogoPictureSize
        /// </summary>
        public override int MaxStartLogoPictureSize()
        {

            // The start logo size limit for this model, larger than HG1J-4F's 392000.
            return 1160000;
        }

        /// <summary>
        /// IsQRCodeDisplayEnabled
        /// </summary>
        /// <returns>ture: is Disp QR Code'</returns>
        public override bool IsQRCodeDisplayEnabled()
        {
            return true;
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
            // Glove mode and QR code display are both on.
            return true;
        }

        /// <summary>
        /// IsTranFilesToSubfoDirAftCreSubfoDirSupport
        /// </summary>
        /// <returns>ture: is Tran Files To Subfold Dir Aft Cre Subfold Dir</returns>
        public override bool IsTranFilesToSubfoDirAftCreSubfoDirSupport()
        {
            return false;
        }

        #endregion Method
    }
}

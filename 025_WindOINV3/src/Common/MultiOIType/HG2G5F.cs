/*
 * Answers HGHelper's capability and settings queries for the HG2G and HG5F device types with fixed
 * values. Booleans and counts are constants, labels are looked up by key through
 * XMLResourceManager.Default.GetMLString, and port lists hold ePort values. Each array or list
 * method builds a new instance per call, so a caller may change what it gets back without
 * affecting later calls. An instance can be stored in CurrentOITypeHelper.Instance.CurrentOIType,
 * so shared code reads these answers without testing the device type itself. Serial ports 1 and 2
 * are set up alike, while every serial 3 query reports the port as unavailable.
 */
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;
using System.Collections.Generic;

namespace WindOINV3.Common.MultiOIType
{
    /// <summary>
    /// HG2G and HG5F
    /// </summary>
    public class HG2G5F : HGHelper
    {

        public override bool IsPrintEnable()
        {
            return true;
        }
        /// <summary>
        /// Sound files and multimedia are both off here, whereas HG5G4G3GV turns both on.
        /// </summary>
        public override bool IsSoundFileAvailable()
        {
            return false;
        }
        /// <summary>
        /// Same value as HG5G4G3GV returns, so the two types share it.
        /// </summary>
        public override int AlarmLogMaxStartLineNo() { return 11660; }
        public override bool IsCurrentTypeColor() { return true; }
        public override bool IsCompatibleAndWebServerVisible()
        {
            return true;
        }
        public override bool IsMultimediaEnable()
        {
            return false;
        }
        public override bool IsCopyFilesEnable()
        {
            return true;
        }
        public override bool IsSerialInterfaceVisible() { return true; }
        public override bool IsSerial2InterfaceVisible() { return true; }
        /// <summary>
        /// Serial 1 and 2 names use the same keys as the first two entries of GetInterfaceItems, so
        /// the labels agree.
        /// </summary>
        public override string GetSerial1Name() { return XMLResourceManager.Default.GetMLString("WNV_COM1_50"); }
        public override string GetSerial2Name() { return XMLResourceManager.Default.GetMLString("WNV_COM2_50"); }
        /// <summary>
        /// Serial 3 has no name here; with the null item list, the invalid-only port list and
        /// IsCOM3Enable returning false, the third serial port is reported as unavailable for this
        /// type.
        /// </summary>
        public override string GetSerial3Name() { return string.Empty; }
        /// <summary>
        /// The list is not empty: it holds a single E_INVALID_PORT, so code that reads element 0
        /// gets that value rather than an out-of-range exception.
        /// </summary>
        public override List<ePort> GetPortArrayForSerial3(){return new List<ePort>(){ePort.E_INVALID_PORT};}
        public override string GetUSBName() { return XMLResourceManager.Default.GetMLString("WNV_USB2_50"); }
        public override string GetUSB1Name() { return XMLResourceManager.Default.GetMLString("WNV_USB1_50"); }

        public override bool GetProtocolStatusForOILinkMasterSlave() { return true; }
        public override bool GetProtocolStatusForPrinter() { return true; }
        /// <summary>
        /// The three labels name the same ports, in the same order, as GetPortArrayForSerial1; keep
        /// the two in step when adding or removing a port.
        /// </summary>
        public override string[] GetSerial1InterfaceItems()
        {
            return new string[]{
                        XMLResourceManager.Default.GetMLString("WNV_RS232C_50"),
                        XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"),
                        XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")};
        }
  
        /// <summary>
        /// Identical to the serial 1 list, since both ports offer the same three modes for this
        /// type.
        /// </summary>
        public override string[] GetSerial2InterfaceItems()
        {
            return new string[]{
                        XMLResourceManager.Default.GetMLString("WNV_RS232C_50"),
                        XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"),
                        XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")};
        }

        /// <summary>
        /// Returns null rather than an empty array, so callers must check for null before reading
        /// its length.
        /// </summary>
        public override string[] GetSerial3InterfaceItems()
        {
            return null;
        }

        public override bool IsIgnorePort0ForSerial1()
        {
            return false;
        }

        public override bool IsIgnorePort0ForSerial2()
        {
            return false;
        }

        /// <summary>
        /// Only serial 3 ignores port 0 for this type; serials 1 and 2 return false.
        /// </summary>
        public override bool IsIgnorePort0ForSerial3()
        {
            return true;
        }

        /// <summary>
        /// Ordered E_RS232C, 2-wire, 4-wire, matching the labels from GetSerial1InterfaceItems
        /// position by position.
        /// </summary>
        public override List<ePort> GetPortArrayForSerial1()
        {
            return new List<ePort>(){ePort.E_RS232C, ePort.E_RS485_422_2WIRE, ePort.E_RS485_422_4WIRE};;
        }

        public override List<ePort> GetPortArrayForSerial2()
        {
            return new List<ePort>(){ePort.E_RS232C, ePort.E_RS485_422_2WIRE, ePort.E_RS485_422_4WIRE};;
        }
        /// <summary>
        /// Both the port 0 and the port 12 checks are on for serials 1 and 2, and both are off for
        /// serial 3 further down.
        /// </summary>
        public override bool IsSerial1NeedCheckPort0() { return true; }
        public override bool IsSerial2NeedCheckPort0() { return true; }
        public override bool IsSerial1NeedCheckPort12() { return true; }
        public override bool IsSerial2NeedCheckPort12() { return true; }

        public override bool IsCOMInterface() { return true; }
        /// <summary>
        /// Three entries: the two serial ports and Ethernet; HG5G4G3GV adds a fourth for its second
        /// COM2 mode.
        /// </summary>
        public override string[] GetInterfaceItems()
        {
            return new string[]{
                        XMLResourceManager.Default.GetMLString("WNV_COM1_50"),
                        XMLResourceManager.Default.GetMLString("WNV_COM2_50"),
                        XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50"),
            };
        }

        /// <summary>
        /// Two flow control choices; user communication gets only the first of them, as the next
        /// method shows.
        /// </summary>
        public override string[] GetFlowControlItems()
        {
            return new string[]{ XMLResourceManager.Default.GetMLString("WNV_NONE_50"),
                                 XMLResourceManager.Default.GetMLString("WNV_ER_50")
            };
        }
        public override string[] GetFlowControlItemsForUserCommunication()
        {
            return new string[]{ XMLResourceManager.Default.GetMLString("WNV_NONE_50"),
                               };
        }

        /// <summary>
        /// 因Firmware和Ldr中HG2G/HG5F的Port有所不同，
        /// 所以统一将“Port0”名字改成“COM1、2”，表示串行接口1和2，
        /// 以这个print成功作为依据
        /// </summary>
        /// <returns></returns>
        public override WindOINV3.CDC.ePort GetDefaultSerialInterface() { return WindOINV3.CDC.ePort.E_RS232C; }
        /// <summary>
        /// Returns E_INVALID_PORT, consistent with serial 3 having no usable ports for this type.
        /// </summary>
        public override WindOINV3.CDC.ePort GetDefaultSerialInterfaceCom422() { return WindOINV3.CDC.ePort.E_INVALID_PORT; }
        public override bool IsExpansionModuleVisible() { return true; }
        public override bool IsActionModeEnable() { return true; }
        public override bool IsUDPOperationModeEnable() { return true; }
        public override bool IsSDMemoryCardOrUSB1Enable() { return true; }
        public override bool NeedLoadExternalDeviceAndProtocol() { return true; }
        public override bool IsEraseAllScreenshotFilesEnable() { return true; }
        public override bool IsExecPeriodOfCtrlFuncEnable() { return false; }
        public override int GetEthernetProcessingInterval() { return 5; }

        public override bool IsCOM3Enable() { return false; }
        public override bool IsSerial3NeedCheckPort12() { return false; }
        public override bool IsSerial3NeedCheckPort0() { return false; }

        public override bool IsBatteryLowCheckOrInitClockDataExists() { return true; }
        public override bool IsInchingEnabled() { return false; }

        /// <summary>
        /// False here and true in HG5G4G3GV.
        /// </summary>
        public override bool IsNeedWindLDR() { return false; }

        /// <summary>
        /// Both BACnet queries return false for this type.
        /// </summary>
        public override bool IsBacnetEnabled() { return false; }
        public override bool IsBACNetStartingByNV() { return false; }

        /// <summary>
        /// The Hiragana keyboard and the font dictionary are off here and on in HG5G4G3GV.
        /// </summary>
        public override bool IsHiraganaKeyBoardEnabled() { return false;}
        public override bool IsFontDictionaryEnabled() { return false; }
        /// <summary>
        /// 除HG5G4G3GV外，其他机型均返回false。
        /// </summary>
        /// <returns></returns>
        public override bool IsDualChannelAndAVIMovie() { return false; }
        public override bool IsAnalogModuleEnabled() { return false; }
        public override bool IsControllerFunctionDataAvailable() { return false; }

        /// <summary>
        /// True here but false in HG5G4G3GV, one of the few answers that differ between the two
        /// types.
        /// </summary>
        public override bool IsKeepC2fFile() { return true; }

        public override bool IsAudioInputEnabled() { return false; }

        /// <summary>
        /// Returns 4000 here against 5000 in HG5G4G3GV.
        /// </summary>
        public override int Sleep_AG { get { return 4000; } }

        public override bool IsIPAddressIncrementSupported() { return false; }

        public override bool IsCOMInvalid() { return false; }
        public override bool IsMQTTEnabled() { return false; }
        public override bool IsSNSEnabled() { return false; }
        public override bool IsDataCopyEnabled() { return false; }
        public override bool IsConnectSpeedSetingVisiable() { return false; }
        public override bool IsLinuxSeries() { return false; }

        public override bool IsSupportSubHost() { return true; }
        public override bool IsSupportFill() { return true; }
        public override bool IsSupportSelectorSwitch() { return true;}
        public override bool IsSupportPotentiometer() { return true; }
        public override bool IsOutlineFontEnabled() { return false; }

        /// <summary>
        /// Returns a fixed IPv4 literal, identical in both device classes, so a change of default
        /// must be made in each.
        /// </summary>
        public override string GetDefaultIP() { return "192.168.1.6"; }

        public override bool IsConnTimeOutEnable() { return true; }
        public override bool IsSupportingVolume() { return false; }
        public override bool IsSNTPSupported() { return false; }


        public override string GetDriveAName()
        {
            return XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING1_50");
        }

        public override string GetDriveBName()
        {
            return XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING2_50");
        }

        public override string GetSecurityName(int rowIndex) 
        {
            // The key is built by string concatenation, so rowIndex 3 looks up
            // WNV_SECURITY_OPERATOR_3_50; the row number is not range-checked here.
            return XMLResourceManager.Default.GetMLString("WNV_SECURITY_OPERATOR_" + rowIndex + "_50");
        }
        public override bool IsOnlineEncryption() { return true; }
        public override bool IsSupportWifiUSB() { return false; }
        public override bool IsSupportUSBSpeaker() { return false; }
        public override bool IsSupportUserNameUsingSharpAsStart()
        {
            return true;
        }

        public override bool IsSupportFormatExternalMemory() 
        {
            return true;
        }

        /// <summary>
        /// The start logo is off, and MaxStartLogoPictureSize below returns 0 to go with it.
        /// </summary>
        public override bool IsStartLogoVisible(){return false;}
        /// <summary>
        /// HG5000 series added the 8kHz samplingrates. 
        /// HG4000/3000 series not supported.
        /// HG2G/5F not supported.
        /// </summary>
        /// <param name="samplingRage"></param>
        /// <returns></returns>
        public override bool IsSupportSamplingRates(uint samplingRage) { return false; }

        public override bool IsShowEthernetRestrictLabel() { return false; }
        public override bool IsSupporNMFForLibrary() { return true; }
        public override bool IsUSB2SupporUserCommunication()
        { return false; }

        /// <summary>
        /// Both NMF series version bytes are 2, as in HG5G4G3GV.
        /// </summary>
        public override byte GetNMFV0201SeriesVersion() { return 2; }
        public override byte GetNMFV0202SeriesVersion() { return 2; }

        public override bool[] GetFontReplaceControlsVisibleUsual()
        {
            // Three flags with the middle one false; HG5G4G3GV returns the same pattern.
            return new bool[] { true, false, true };
        }

        public override bool IsControlFunctionEnabled()
        {
            return false; 
        }

        public override bool IsControlDeviceEnabled() { return false; }

        public override bool IsDisplayInitClockData() { return false; }

        public override bool Is24bitSupport() { return false; }

        public override bool IsEtherNetIPEnabled(){ return false;}

        public override int MaxStartLogoPictureSize() { return 0; }

        /// <summary>
        /// QR code display, like EtherNet/IP and 24-bit support above, is off for this type.
        /// </summary>
        public override bool IsQRCodeDisplayEnabled() { return false; }

        /// <summary>
        /// 目前HG2G/5F不支持，直接返回false
        /// </summary>
        /// <returns></returns>
        public override bool IsStorageMethodOfNumericDataForControlDeviceSupport() 
        { 
            return false;
        }

        public override bool IsEnableGloveModeSupport()
        {
            return false;
        }

        /// <summary>
        /// Returns true, the same answer as HG5G4G3GV, so this query does not distinguish the two
        /// types.
        /// </summary>
        public override bool IsTranFilesToSubfoDirAftCreSubfoDirSupport() { return true; }
    }//end class
}

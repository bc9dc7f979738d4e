/*
 * Answers HGHelper's capability and settings queries for the device types this class covers, using
 * fixed values, labels looked up through XMLResourceManager.Default.GetMLString, and ePort lists,
 * with a new array or list built on every call. Its serial layout differs from HG2G5F: serial 1
 * offers three modes, serial 2 is RS232C only, and serial 3 carries the two RS485/422 modes, so
 * GetInterfaceItems lists four entries. Serial 3 is enabled through IsCOM3Enable, and several
 * multimedia, font and BACnet queries return true where HG2G5F returns false.
 */
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using System.Collections.Generic;

namespace WindOINV3.Common.MultiOIType
{
    /// <summary>
    /// HG5000_4000, HG4000, HG3000(V type) 的实现
    /// </summary>
    public class HG5G4G3GV : HGHelper
    {      
        public override bool IsPrintEnable()
        {
            return true;
        }
        /// <summary>
        /// Sound files and multimedia are both on here and off in HG2G5F.
        /// </summary>
        public override bool IsSoundFileAvailable()
        {
            return true;
        }
        public override int AlarmLogMaxStartLineNo() { return 11660; }
        public override bool IsCurrentTypeColor() { return true; }
        public override bool IsCompatibleAndWebServerVisible()
        {
            return true;
        }
        public override bool IsMultimediaEnable()
        {
            return true;
        }
        public override bool IsCopyFilesEnable()
        {
            return true;
        }
        public override bool IsSerialInterfaceVisible() { return true; }
        /// <summary>
        /// Serial 2 is hidden even though it has a name and a one-entry port list, and
        /// GetSerial2InterfaceItems returns null.
        /// </summary>
        public override bool IsSerial2InterfaceVisible() { return false; }
        public override string GetSerial1Name() { return XMLResourceManager.Default.GetMLString("WNV_COM1_50"); }
        /// <summary>
        /// Serial 2 and 3 names use the same keys as the middle two entries of GetInterfaceItems.
        /// </summary>
        public override string GetSerial2Name() { return XMLResourceManager.Default.GetMLString("WNV_COM2_RS232_50"); }
        public override string GetSerial3Name() { return XMLResourceManager.Default.GetMLString("WNV_COM2_RS422_50"); }
        public override string GetUSBName() { return XMLResourceManager.Default.GetMLString("WNV_USB2_50"); }
        public override string GetUSB1Name() { return XMLResourceManager.Default.GetMLString("WNV_USB1_50"); }

        public override bool GetProtocolStatusForOILinkMasterSlave() { return true; }
        public override bool GetProtocolStatusForPrinter() { return true; }
        public override string[] GetSerial1InterfaceItems()
        {
            return new string[]{
                        XMLResourceManager.Default.GetMLString("WNV_RS232C_50"),
                        XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"),
                        XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")};
        }

        /// <summary>
        /// Returns null even though GetPortArrayForSerial2 lists E_RS232C, so callers must
        /// null-check the items before use.
        /// </summary>
        public override string[] GetSerial2InterfaceItems()
        {
            return null;
        }

        /// <summary>
        /// Two labels matching, in order, the two ports from GetPortArrayForSerial3; serial 3 has
        /// no RS232C option.
        /// </summary>
        public override string[] GetSerial3InterfaceItems()
        {
            return new string[]{
                        XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"),
                        XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")};
        }

        public override bool IsIgnorePort0ForSerial1()
        {
            return false;
        }

        /// <summary>
        /// Serials 2 and 3 ignore port 0 for this type, and serial 1 does not.
        /// </summary>
        public override bool IsIgnorePort0ForSerial2()
        {
            return true;
        }

        public override bool IsIgnorePort0ForSerial3()
        {
            return true;
        }

        public override List<ePort> GetPortArrayForSerial1()
        {
            return new List<ePort>(){ePort.E_RS232C, ePort.E_RS485_422_2WIRE, ePort.E_RS485_422_4WIRE};;
        }

        /// <summary>
        /// A single-entry list, which fixes serial 2 to RS232C.
        /// </summary>
        public override List<ePort> GetPortArrayForSerial2()
        {
            return new List<ePort>(){ePort.E_RS232C};;
        }

        /// <summary>
        /// The first entry, E_RS485_422_2WIRE, is also what GetDefaultSerialInterfaceCom422
        /// returns.
        /// </summary>
        public override List<ePort> GetPortArrayForSerial3()
        {
            return new List<ePort>(){ePort.E_RS485_422_2WIRE, ePort.E_RS485_422_4WIRE};;
        }
        /// <summary>
        /// Port 0 checks are on for serials 1 and 2 and port 12 checks for serials 1 and 3, so
        /// serial 1 is the only port with both.
        /// </summary>
        public override bool IsSerial1NeedCheckPort0(){ return true; }
        public override bool IsSerial2NeedCheckPort0(){ return true; }
        public override bool IsSerial3NeedCheckPort0(){ return false; }
        public override bool IsSerial1NeedCheckPort12() { return true; }
        public override bool IsSerial2NeedCheckPort12() { return false; }
        public override bool IsSerial3NeedCheckPort12() { return true; }


        public override bool IsCOMInterface() { return true; }
        /// <summary>
        /// Four entries in the order COM1, the RS232 and RS422 keys for COM2, then Ethernet; HG2G5F
        /// lists only three.
        /// </summary>
        public override string[] GetInterfaceItems()
        {
            return new string[]{
                        XMLResourceManager.Default.GetMLString("WNV_COM1_50"),
                        XMLResourceManager.Default.GetMLString("WNV_COM2_RS232_50"),
                        XMLResourceManager.Default.GetMLString("WNV_COM2_RS422_50"),
                        XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50"),
            };
        }
      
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

        public override WindOINV3.CDC.ePort GetDefaultSerialInterface() { return WindOINV3.CDC.ePort.E_RS232C; }
        /// <summary>
        /// A real port here, unlike the E_INVALID_PORT of HG2G5F, matching IsCOM3Enable returning
        /// true.
        /// </summary>
        public override ePort GetDefaultSerialInterfaceCom422() { return ePort.E_RS485_422_2WIRE; }
        public override bool IsExpansionModuleVisible() { return true; }
        public override bool IsActionModeEnable() { return true; }
        public override bool IsUDPOperationModeEnable() { return true; } 
        public override bool IsSDMemoryCardOrUSB1Enable() { return true; }
        public override bool NeedLoadExternalDeviceAndProtocol() { return true; }
        public override bool IsEraseAllScreenshotFilesEnable() { return true; }
        public override bool IsExecPeriodOfCtrlFuncEnable() { return false; }
        public override int GetEthernetProcessingInterval() { return 5; }

        public override bool IsCOM3Enable() { return true; }
        public override bool IsBatteryLowCheckOrInitClockDataExists() { return true; }
        public override bool IsInchingEnabled() { return false; }

        /// <summary>
        /// True here and false in HG2G5F.
        /// </summary>
        public override bool IsNeedWindLDR(){ return true; }

        /// <summary>
        /// BACnet is enabled, but the starting-by-NV query still returns false.
        /// </summary>
        public override bool IsBacnetEnabled() { return true; }
        public override bool IsBACNetStartingByNV() { return false; }
        public override bool IsHiraganaKeyBoardEnabled() { return true; }
        public override bool IsFontDictionaryEnabled() { return true; }
        /// <summary>
        /// 除HG5G4G3GV外，其他机型均返回false。
        /// </summary>
        /// <returns></returns>
        public override bool IsDualChannelAndAVIMovie() { return true; }
        /// <summary>
        /// Analog modules and controller function data are reported as available; both are false in
        /// HG2G5F.
        /// </summary>
        public override bool IsAnalogModuleEnabled() { return true; }
        public override bool IsControllerFunctionDataAvailable() { return true; }
        /// <summary>
        /// False here and true in HG2G5F, one of the answers that separate the two types.
        /// </summary>
        public override bool IsKeepC2fFile() { return false; }
        public override bool IsAudioInputEnabled() { return false; }

        /// <summary>
        /// Returns 5000 here against 4000 in HG2G5F.
        /// </summary>
        public override int Sleep_AG { get { return 5000; } }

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

        public override string GetDefaultIP() {return "192.168.1.6";}

        public override bool IsConnTimeOutEnable() { return true; }

        /// <summary>
        /// Volume is supported here but not in HG2G5F; SNTP stays off in both.
        /// </summary>
        public override bool IsSupportingVolume() { return true; }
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
            // The key is built by concatenation, so rowIndex 1 gives WNV_SECURITY_OPERATOR_1_50;
            // rowIndex is not range-checked.
            return XMLResourceManager.Default.GetMLString("WNV_SECURITY_OPERATOR_" + rowIndex + "_50");
        }
        public override bool IsOnlineEncryption() { return true; }
        public override bool IsSupportWifiUSB() { return false;}
        public override bool IsSupportUSBSpeaker() { return false; }
        public override bool IsSupportUserNameUsingSharpAsStart()
        {
            return true;
        }

        public override bool IsSupportFormatExternalMemory() 
        { 
            return true;
        }

        public override bool IsStartLogoVisible(){return false;}

        public override bool IsSupportSamplingRates(uint samplingRage)
        {
            // Membership test on a fixed list of eight rates: 44100 returns true, while 48000 or 0
            // returns false. The list is unsorted, which does not matter because Contains scans
            // every entry.
            List<uint> list = new List<uint>() { 8000, 11025, 22050, 44100, 32000, 24000, 16000, 12000 };
            return list.Contains(samplingRage);
        }
        public override bool IsShowEthernetRestrictLabel() { return false; }
        public override bool IsSupporNMFForLibrary() { return true; }
        public override bool IsUSB2SupporUserCommunication()
        { return false; }

        public override byte GetNMFV0201SeriesVersion() { return 2; }
        public override byte GetNMFV0202SeriesVersion() { return 2; }

        public override bool[] GetFontReplaceControlsVisibleUsual()
        {
            return new bool[] { true, false, true };
        }

        public override bool IsControlFunctionEnabled()
        {
            return false; 
        }

        public override bool IsControlDeviceEnabled() { return false; }

        public override bool IsDisplayInitClockData() { return false; }

        /// <summary>
        /// 24-bit support, EtherNet/IP and QR code display are all off, as in HG2G5F.
        /// </summary>
        public override bool Is24bitSupport() { return false; }

        public override bool IsEtherNetIPEnabled(){ return false;}
        public override int MaxStartLogoPictureSize() { return 0; }

        public override bool IsQRCodeDisplayEnabled() { return false; }

        public override bool IsStorageMethodOfNumericDataForControlDeviceSupport() 
        { 
            // Returns false unconditionally, the same as HG2G5F.
            return false;
        }

        public override bool IsEnableGloveModeSupport()
        {
            return false;
        }

        /// <summary>
        /// True in both device classes, so this query does not tell them apart.
        /// </summary>
        public override bool IsTranFilesToSubfoDirAftCreSubfoDirSupport() { return true;}
    }//end class
}

/*
 * Supplies three fixed device profiles, FT1J4F, FT2J7U and HG1GRZ. Each is a concrete HGHelper
 * that answers every capability query with a constant, or with a string looked up by key through
 * XMLResourceManager.Default.GetMLString. No field or state is kept, so the methods can be called
 * in any order and any number of times. Each call that returns an array or list builds a new
 * instance, so a caller may change what it receives without affecting later calls. FT1J4F and
 * FT2J7U differ only in Is24bitSupport and MaxStartLogoPictureSize. All three agree on the serial
 * layout: serial 1 is E_RS232C, serial 2 offers the two RS485/422 wirings, and serial 3 is
 * E_INVALID_PORT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;

namespace WindOINV3.Common.MultiOIType
{
    /// <summary>
    /// FT1J4F matches FT2J7U member for member except that it reports 24-bit support and a
    /// start-logo size limit of 392000 instead of 1160000, so a change meant for both profiles has
    /// to be made in both classes.
    /// </summary>
    public class FT1J4F : HGHelper
    {
        public override bool IsPrintEnable() { return false; }
        public override bool IsSoundFileAvailable() { return true; }
        /// <summary>
        /// 5 * 1024 + 400 evaluates to 5520, and all three classes return this same value.
        /// </summary>
        public override int AlarmLogMaxStartLineNo() { return (5*1024+400); }
        public override bool IsCurrentTypeColor() { return true; }
        public override bool IsCompatibleAndWebServerVisible() { return true; }
        public override bool IsMultimediaEnable() { return false; }
        public override bool IsCopyFilesEnable() { return true; }
        /// <summary>
        /// Interface selection is hidden for serial 1 and shown for serial 2, consistent with
        /// serial 2 being the only port that has two wiring choices in GetPortArrayForSerial2.
        /// </summary>
        public override bool IsSerialInterfaceVisible() { return false; }
        public override bool IsSerial2InterfaceVisible() { return true; }
        /// <summary>
        /// Serial and USB names are plain resource lookups by fixed key, so the displayed text
        /// comes from the loaded language resources rather than from this class.
        /// </summary>
        public override string GetSerial1Name() { return XMLResourceManager.Default.GetMLString("WNV_COM_RS232C_50"); }
        public override string GetSerial2Name() { return XMLResourceManager.Default.GetMLString("WNV_COM_RS422_485_50"); }
        /// <summary>
        /// Serial 3 has no name; an empty string is returned directly instead of being looked up.
        /// </summary>
        public override string GetSerial3Name() { return string.Empty; }
        public override string GetUSBName() { return XMLResourceManager.Default.GetMLString("WNV_USB1_A_50"); }
        public override string GetUSB1Name() { return XMLResourceManager.Default.GetMLString("WNV_USB2_A_50"); }

        /// <summary>
        /// OI-Link仅可选择"无协议"
        /// </summary>
        public override bool GetProtocolStatusForOILinkMasterSlave() { return false; }
        /// <summary>
        /// 打印专用仅可选择"无协议"
        /// </summary>
        public override bool GetProtocolStatusForPrinter() { return false; }

        /// <summary>
        /// Returns null, not an empty array, so a caller must test for null before iterating.
        /// Serial 1 has only the single E_RS232C port in GetPortArrayForSerial1 and so offers no
        /// list to choose from.
        /// </summary>
        public override string[] GetSerial1InterfaceItems() { return null; }
        /// <summary>
        /// Lists two entries, 2-wire first and 4-wire second, in the same order as the ports in
        /// GetPortArrayForSerial2, so the two results line up position by position.
        /// </summary>
        public override string[] GetSerial2InterfaceItems()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"), 
                                  XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50") };
        }
        public override string[] GetSerial3InterfaceItems() { return null; }
        /// <summary>
        /// All three ports are flagged to ignore port 0. In the members below, only serial 1 is
        /// flagged to need a port-0 check and only serial 2 a port-12 check.
        /// </summary>
        public override bool IsIgnorePort0ForSerial1() { return true; }
        public override bool IsIgnorePort0ForSerial2() { return true; }
        public override bool IsIgnorePort0ForSerial3() { return true; }

        public override List<ePort> GetPortArrayForSerial1() { return new List<ePort> { ePort.E_RS232C }; }
        public override List<ePort> GetPortArrayForSerial2() { return new List<ePort> { ePort.E_RS485_422_2WIRE, ePort.E_RS485_422_4WIRE }; }
        /// <summary>
        /// Serial 3 gets a one-element list holding E_INVALID_PORT rather than an empty list. Count
        /// is therefore 1, and a caller must compare the element instead of testing for emptiness.
        /// </summary>
        public override List<ePort> GetPortArrayForSerial3() { return new List<ePort> { ePort.E_INVALID_PORT }; }
        
        public override bool IsSerial1NeedCheckPort0() { return true; }
        public override bool IsSerial2NeedCheckPort0() { return false; }
        public override bool IsSerial3NeedCheckPort0() { return false; }
        public override bool IsSerial1NeedCheckPort12() {return false;}
        public override bool IsSerial2NeedCheckPort12() {return true;}
        public override bool IsSerial3NeedCheckPort12() {return false;}
        public override bool IsCOMInterface() { return false; }

        /// <summary>
        /// Lists three entries: the same two serial keys that GetSerial1Name and GetSerial2Name
        /// use, followed by Ethernet.
        /// </summary>
        public override string[] GetInterfaceItems()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_COM_RS232C_50"), 
                                  XMLResourceManager.Default.GetMLString("WNV_COM_RS422_485_50"),
                                  XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50") };
        }

        /// <summary>
        /// Offers two flow-control options, none and ER; GetFlowControlItemsForUserCommunication
        /// below offers only the first of these.
        /// </summary>
        public override string[] GetFlowControlItems()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_NONE_50"), 
                                  XMLResourceManager.Default.GetMLString("WNV_ER_50") };
        }

        public override string[] GetFlowControlItemsForUserCommunication()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_NONE_50") };
        }

        /// <summary>
        /// The default, E_RS485_422_2WIRE, is the first entry of GetPortArrayForSerial2, while the
        /// 422-specific default is E_INVALID_PORT.
        /// </summary>
        public override ePort GetDefaultSerialInterface() { return ePort.E_RS485_422_2WIRE; }
        public override ePort GetDefaultSerialInterfaceCom422() { return ePort.E_INVALID_PORT; }

        public override bool IsExpansionModuleVisible() { return false; }
        public override bool IsActionModeEnable() { return true; }
        public override bool IsUDPOperationModeEnable() { return true; }
        public override bool IsSDMemoryCardOrUSB1Enable() { return true; }
        public override bool NeedLoadExternalDeviceAndProtocol() { return true; }
        public override bool IsEraseAllScreenshotFilesEnable() { return true; }
        public override bool IsExecPeriodOfCtrlFuncEnable() { return false; }
        /// <summary>
        /// Both FT classes return 1000 here; HG1GRZ returns 100.
        /// </summary>
        public override int GetEthernetProcessingInterval() { return 1000; }
        public override bool IsCOM3Enable() { return false; }
        public override bool IsBatteryLowCheckOrInitClockDataExists() { return true; }
        public override bool IsInchingEnabled() { return false; }
        public override bool IsNeedWindLDR() { return true; }
        public override bool IsBacnetEnabled() { return true; }
        public override bool IsBACNetStartingByNV() { return true; }
        public override bool IsHiraganaKeyBoardEnabled() { return false; }
        public override bool IsFontDictionaryEnabled() { return false; }
        public override bool IsDualChannelAndAVIMovie() { return false; }
        public override bool IsAnalogModuleEnabled() { return false; }
        public override bool IsControllerFunctionDataAvailable() { return true; }
        public override bool IsKeepC2fFile() { return false; }
        public override bool IsAudioInputEnabled() { return false; }
        /// <summary>
        /// Sleep_AG is the only property among the overrides, and all three classes give it 4000.
        /// </summary>
        public override int Sleep_AG { get { return 4000; } }
        public override bool IsIPAddressIncrementSupported() { return true; }
        public override bool IsCOMInvalid() { return true; }
        public override bool IsMQTTEnabled() { return true; }
        public override bool IsSNSEnabled() { return true; }
        public override bool IsDataCopyEnabled() { return true; }
        public override bool IsConnectSpeedSetingVisiable() { return false; }
        public override bool IsLinuxSeries() { return true; }
        public override bool IsSupportSubHost() { return false; }
        public override bool IsSupportFill() { return false; }
        public override bool IsSupportSelectorSwitch() { return false; }
        public override bool IsSupportPotentiometer() { return false; }
        public override bool IsOutlineFontEnabled() { return true; }
        /// <summary>
        /// Both FT classes return the same default IP string; HG1GRZ returns a different one.
        /// </summary>
        public override string GetDefaultIP() { return "192.168.1.150"; }
        public override bool IsConnTimeOutEnable() { return false; }
        public override bool IsSupportingVolume() { return false; }
        public override bool IsSNTPSupported() { return true; }

        /// <summary>
        /// initDrive()函数从XMLHelper.LocalDialogInfo.TransSrcStr[][]中根据索引获取头两个作为”外接存储器“的显示字符串，
        /// 最后两个作为其显示图片：
        /// </summary>
        public override string GetDriveAName() { return XMLResourceManager.Default.GetMLString("WNV_DRIVER1_NAME"); }
        /// <summary>
        /// initDrive()函数从XMLHelper.LocalDialogInfo.TransSrcStr[][]中根据索引获取头两个作为”外接存储器“的显示字符串，
        /// 最后两个作为其显示图片：
        /// </summary>
        public override string GetDriveBName() { return XMLResourceManager.Default.GetMLString("WNV_DRIVER2_NAME"); }
        /// <summary>
        /// Builds the key from rowIndex, so rowIndex 5 gives "WNV_SECURITY_OPERATOR_5_50". For
        /// rowIndex 12 or 13 that first lookup still runs, and its result is then replaced by the
        /// _HGXJ_ variant, so 12 yields "WNV_SECURITY_OPERATOR_12_HGXJ_50". There is no range
        /// check; any integer, including a negative one, simply forms another key.
        /// </summary>
        public override string GetSecurityName(int rowIndex)
        {
            string targetStr = XMLResourceManager.Default.GetMLString(string.Format("WNV_SECURITY_OPERATOR_{0}_50", rowIndex));
            if (rowIndex == 12 || rowIndex == 13)
            {
                targetStr = XMLResourceManager.Default.GetMLString(string.Format("WNV_SECURITY_OPERATOR_{0}_HGXJ_50", rowIndex));
            }
            return targetStr;
        }
        public override bool IsSupportWifiUSB() { return true; }
        public override bool IsSupportUSBSpeaker() { return true; }
        public override bool IsSupportUserNameUsingSharpAsStart() { return false; }
        public override bool IsOnlineEncryption() { return true; }
        public override bool IsSupportFormatExternalMemory() { return false; }
        public override bool IsStartLogoVisible() { return true; }
        public override bool IsSupportSamplingRates(uint samplingRage) 
        {
            // Holds nine rates in no sorted order, and Contains scans them one by one. For
            // example, 44100 returns true, while 96000 or 0 return false. The list is rebuilt on
            // every call.
            List<uint> list = new List<uint> { 8000, 11025, 22050, 44100, 32000, 24000, 16000, 12000, 48000 };
            return list.Contains(samplingRage);
        }
        public override bool IsShowEthernetRestrictLabel() { return true; }
        public override bool IsSupporNMFForLibrary() { return false; }
        public override bool IsUSB2SupporUserCommunication() { return true; }
        /// <summary>
        /// The FT classes report 3 and 4 for the two NMF series versions, while HG1GRZ reports 2
        /// for both.
        /// </summary>
        public override byte GetNMFV0201SeriesVersion() { return 3; }
        public override byte GetNMFV0202SeriesVersion() { return 4; }

        /// <summary>
        /// Holds three visibility flags by position; the FT classes show only the middle control.
        /// </summary>
        public override bool[] GetFontReplaceControlsVisibleUsual() { return new bool[] { false, true, false }; }
        public override bool IsControlFunctionEnabled() { return true; }
        public override bool IsControlDeviceEnabled() { return true; }
        public override bool IsDisplayInitClockData() { return true; }
        public override bool Is24bitSupport() { return true; }
        public override bool IsEtherNetIPEnabled() { return true; }
        /// <summary>
        /// The FT1J4F limit is 392000; FT2J7U allows 1160000 and HG1GRZ returns 0.
        /// </summary>
        public override int MaxStartLogoPictureSize() { return 392000; }
        public override bool IsQRCodeDisplayEnabled() { return true; }
        public override bool IsStorageMethodOfNumericDataForControlDeviceSupport() { return true; }
        public override bool IsEnableGloveModeSupport() { return true; }
        public override bool IsTranFilesToSubfoDirAftCreSubfoDirSupport() { return false; }
    }
    /// <summary>
    /// FT2J7U copies FT1J4F except for Is24bitSupport, which is false here, and
    /// MaxStartLogoPictureSize, which is 1160000.
    /// </summary>
    public class FT2J7U : HGHelper
    {
        public override bool IsPrintEnable() { return false; }
        public override bool IsSoundFileAvailable() { return true; }
        public override int AlarmLogMaxStartLineNo() { return (5 * 1024 + 400); }
        public override bool IsCurrentTypeColor() { return true; }
        public override bool IsCompatibleAndWebServerVisible() { return true; }
        public override bool IsMultimediaEnable() { return false; }
        public override bool IsCopyFilesEnable() { return true; }
        public override bool IsSerialInterfaceVisible() { return false; }
        public override bool IsSerial2InterfaceVisible() { return true; }
        public override string GetSerial1Name() { return XMLResourceManager.Default.GetMLString("WNV_COM_RS232C_50"); }
        public override string GetSerial2Name() { return XMLResourceManager.Default.GetMLString("WNV_COM_RS422_485_50"); }
        public override string GetSerial3Name() { return string.Empty; }
        public override string GetUSBName() { return XMLResourceManager.Default.GetMLString("WNV_USB1_A_50"); }
        public override string GetUSB1Name() { return XMLResourceManager.Default.GetMLString("WNV_USB2_A_50"); }

        /// <summary>
        /// OI-Link仅可选择"无协议"
        /// </summary>
        public override bool GetProtocolStatusForOILinkMasterSlave() { return false; }
        /// <summary>
        /// 打印专用仅可选择"无协议"
        /// </summary>
        public override bool GetProtocolStatusForPrinter() { return false; }

        /// <summary>
        /// Uses the same contract as FT1J4F: null for serial 1 and serial 3, and a two-entry array
        /// only for serial 2.
        /// </summary>
        public override string[] GetSerial1InterfaceItems() { return null; }
        public override string[] GetSerial2InterfaceItems()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"), 
                                  XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50") };
        }
        public override string[] GetSerial3InterfaceItems() { return null; }
        public override bool IsIgnorePort0ForSerial1() { return true; }
        public override bool IsIgnorePort0ForSerial2() { return true; }
        public override bool IsIgnorePort0ForSerial3() { return true; }

        public override List<ePort> GetPortArrayForSerial1() { return new List<ePort> { ePort.E_RS232C }; }
        public override List<ePort> GetPortArrayForSerial2() { return new List<ePort> { ePort.E_RS485_422_2WIRE, ePort.E_RS485_422_4WIRE }; }
        /// <summary>
        /// Again a single E_INVALID_PORT entry marks serial 3 as unused, rather than an empty list.
        /// </summary>
        public override List<ePort> GetPortArrayForSerial3() { return new List<ePort> { ePort.E_INVALID_PORT }; }

        public override bool IsSerial1NeedCheckPort0() { return true; }
        public override bool IsSerial2NeedCheckPort0() { return false; }
        public override bool IsSerial3NeedCheckPort0() { return false; }
        public override bool IsSerial1NeedCheckPort12() { return false; }
        public override bool IsSerial2NeedCheckPort12() { return true; }
        public override bool IsSerial3NeedCheckPort12() { return false; }

        public override bool IsCOMInterface() { return false; }
        public override string[] GetInterfaceItems()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_COM_RS232C_50"), 
                                  XMLResourceManager.Default.GetMLString("WNV_COM_RS422_485_50"),
                                  XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50") };
        }

        public override string[] GetFlowControlItems()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_NONE_50"), 
                                  XMLResourceManager.Default.GetMLString("WNV_ER_50") };
        }

        public override string[] GetFlowControlItemsForUserCommunication()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_NONE_50") };
        }

        /// <summary>
        /// The default matches the first serial-2 port, exactly as in FT1J4F.
        /// </summary>
        public override ePort GetDefaultSerialInterface() { return ePort.E_RS485_422_2WIRE; }
        public override ePort GetDefaultSerialInterfaceCom422() { return ePort.E_INVALID_PORT; }

        public override bool IsExpansionModuleVisible() { return false; }
        public override bool IsActionModeEnable() { return true; }
        public override bool IsUDPOperationModeEnable() { return true; }
        public override bool IsSDMemoryCardOrUSB1Enable() { return true; }
        public override bool NeedLoadExternalDeviceAndProtocol() { return true; }
        public override bool IsEraseAllScreenshotFilesEnable() { return true; }
        public override bool IsExecPeriodOfCtrlFuncEnable() { return false; }
        public override int GetEthernetProcessingInterval() { return 1000; }
        public override bool IsCOM3Enable() { return false; }
        public override bool IsBatteryLowCheckOrInitClockDataExists() { return true; }
        public override bool IsInchingEnabled() { return false; }
        public override bool IsNeedWindLDR() { return true; }
        public override bool IsBacnetEnabled() { return true; }
        public override bool IsBACNetStartingByNV() { return true; }
        public override bool IsHiraganaKeyBoardEnabled() { return false; }
        public override bool IsFontDictionaryEnabled() { return false; }
        public override bool IsDualChannelAndAVIMovie() { return false; }
        public override bool IsAnalogModuleEnabled() { return false; }
        public override bool IsControllerFunctionDataAvailable() { return true; }
        public override bool IsKeepC2fFile() { return false; }
        public override bool IsAudioInputEnabled() { return false; }
        public override int Sleep_AG { get { return 4000; } }
        public override bool IsIPAddressIncrementSupported() { return true; }
        public override bool IsCOMInvalid() { return true; }
        public override bool IsMQTTEnabled() { return true; }
        public override bool IsSNSEnabled() { return true; }
        public override bool IsDataCopyEnabled() { return true; }
        public override bool IsConnectSpeedSetingVisiable() { return false; }
        public override bool IsLinuxSeries() { return true; }
        public override bool IsSupportSubHost() { return false; }
        public override bool IsSupportFill() { return false; }
        public override bool IsSupportSelectorSwitch() { return false; }
        public override bool IsSupportPotentiometer() { return false; }
        public override bool IsOutlineFontEnabled() { return true; }
        public override string GetDefaultIP() { return "192.168.1.150"; }
        public override bool IsConnTimeOutEnable() { return false; }
        public override bool IsSupportingVolume() { return false; }
        public override bool IsSNTPSupported() { return true; }
        /// <summary>
        /// initDrive()函数从XMLHelper.LocalDialogInfo.TransSrcStr[][]中根据索引获取头两个作为”外接存储器“的显示字符串，
        /// 最后两个作为其显示图片：
        /// </summary>
        public override string GetDriveAName() { return XMLResourceManager.Default.GetMLString("WNV_DRIVER1_NAME"); }
        /// <summary>
        /// initDrive()函数从XMLHelper.LocalDialogInfo.TransSrcStr[][]中根据索引获取头两个作为”外接存储器“的显示字符串，
        /// 最后两个作为其显示图片：
        /// </summary>
        public override string GetDriveBName() { return XMLResourceManager.Default.GetMLString("WNV_DRIVER2_NAME"); }
        /// <summary>
        /// Uses the same key logic as FT1J4F: rows 12 and 13 switch to the _HGXJ_ key after a first
        /// lookup by the plain key, and every other row keeps the plain key.
        /// </summary>
        public override string GetSecurityName(int rowIndex)
        {
            string targetStr = XMLResourceManager.Default.GetMLString(string.Format("WNV_SECURITY_OPERATOR_{0}_50", rowIndex));
            if (rowIndex == 12 || rowIndex == 13)
            {
                targetStr = XMLResourceManager.Default.GetMLString(string.Format("WNV_SECURITY_OPERATOR_{0}_HGXJ_50", rowIndex));
            }
            return targetStr;
        }
        public override bool IsSupportWifiUSB() { return true; }
        public override bool IsSupportUSBSpeaker() { return true; }
        public override bool IsSupportUserNameUsingSharpAsStart() { return false; }
        public override bool IsOnlineEncryption() { return true; }
        public override bool IsSupportFormatExternalMemory() { return false; }
        public override bool IsStartLogoVisible() { return true; }
        /// <summary>
        /// Accepts the same nine rates as FT1J4F; only membership is tested, so the order of the
        /// list carries no meaning.
        /// </summary>
        public override bool IsSupportSamplingRates(uint samplingRage) 
        {
            List<uint> list = new List<uint> { 8000, 11025, 22050, 44100, 32000, 24000, 16000, 12000, 48000 };
            return list.Contains(samplingRage);
        }
        public override bool IsShowEthernetRestrictLabel() { return true; }
        public override bool IsSupporNMFForLibrary() { return false; }
        public override bool IsUSB2SupporUserCommunication() { return true; }

        public override byte GetNMFV0201SeriesVersion() { return 3; }
        public override byte GetNMFV0202SeriesVersion() { return 4; }
        public override bool[] GetFontReplaceControlsVisibleUsual() { return new bool[] { false, true, false }; }
        public override bool IsControlFunctionEnabled() { return true; }
        public override bool IsControlDeviceEnabled() { return true; }
        public override bool IsDisplayInitClockData() { return true; }
        /// <summary>
        /// This is the first of the two members where this class differs from FT1J4F, which returns
        /// true here.
        /// </summary>
        public override bool Is24bitSupport() { return false; }
        public override bool IsEtherNetIPEnabled() { return true; }
        /// <summary>
        /// This is the second difference: the start-logo size limit is 1160000 here, against 392000
        /// in FT1J4F.
        /// </summary>
        public override int MaxStartLogoPictureSize() { return 1160000; }
        public override bool IsQRCodeDisplayEnabled() { return true; }
        public override bool IsStorageMethodOfNumericDataForControlDeviceSupport() { return true; }
        public override bool IsEnableGloveModeSupport() { return true; }
        public override bool IsTranFilesToSubfoDirAftCreSubfoDirSupport() { return false; }
    }
    /// <summary>
    /// HG1GRZ keeps the serial layout of the FT classes but reports most later features off. It is
    /// the only profile that turns on sub-host, fill, selector switch, potentiometer, connection
    /// time-out, external-memory formatting, the SharpAsStart user-name option, NMF for libraries
    /// and transfer to subfolders. It also uses different resource keys for its USB and drive
    /// names.
    /// </summary>
    public class HG1GRZ : HGHelper
    {
        public override bool IsPrintEnable() { return false; }
        /// <summary>
        /// Sound files and file copying are both off here, unlike in the FT classes.
        /// </summary>
        public override bool IsSoundFileAvailable() { return false; }
        public override int AlarmLogMaxStartLineNo() { return (5 * 1024 + 400); }
        public override bool IsCurrentTypeColor() { return true; }
        public override bool IsCompatibleAndWebServerVisible() { return true; }
        public override bool IsMultimediaEnable() { return false; }
        public override bool IsCopyFilesEnable() { return false; }
        public override bool IsSerialInterfaceVisible() { return false; }
        public override bool IsSerial2InterfaceVisible() { return true; }
        public override string GetSerial1Name() { return XMLResourceManager.Default.GetMLString("WNV_COM_RS232C_50"); }
        public override string GetSerial2Name() { return XMLResourceManager.Default.GetMLString("WNV_COM_RS422_485_50"); }
        public override string GetSerial3Name() { return string.Empty; }
        /// <summary>
        /// Uses different keys from the FT classes, and the pairing is reversed: here GetUSBName
        /// looks up the USB2 key and GetUSB1Name the USB1 key, whereas the FT classes map
        /// GetUSBName to USB1 and GetUSB1Name to USB2.
        /// </summary>
        public override string GetUSBName() { return XMLResourceManager.Default.GetMLString("WNV_USB2_50"); }
        public override string GetUSB1Name() { return XMLResourceManager.Default.GetMLString("WNV_USB1_50"); }

        /// <summary>
        /// OI-Link仅可选择"无协议"
        /// </summary>
        public override bool GetProtocolStatusForOILinkMasterSlave() { return false; }
        /// <summary>
        /// 打印专用仅可选择"无协议"
        /// </summary>
        public override bool GetProtocolStatusForPrinter() { return false; }

        public override string[] GetSerial1InterfaceItems() { return null; }
        public override string[] GetSerial2InterfaceItems()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"),
                                  XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50") };
        }
        public override string[] GetSerial3InterfaceItems() { return null; }
        public override bool IsIgnorePort0ForSerial1() { return true; }
        public override bool IsIgnorePort0ForSerial2() { return true; }
        public override bool IsIgnorePort0ForSerial3() { return true; }

        public override List<ePort> GetPortArrayForSerial1() { return new List<ePort> { ePort.E_RS232C }; }
        public override List<ePort> GetPortArrayForSerial2() { return new List<ePort> { ePort.E_RS485_422_2WIRE, ePort.E_RS485_422_4WIRE }; }
        public override List<ePort> GetPortArrayForSerial3() { return new List<ePort> { ePort.E_INVALID_PORT }; }
        
        public override bool IsSerial1NeedCheckPort0() { return true; }
        public override bool IsSerial2NeedCheckPort0() { return false; }
        public override bool IsSerial3NeedCheckPort0() { return false; }
        public override bool IsSerial1NeedCheckPort12() {return false;}
        public override bool IsSerial2NeedCheckPort12() {return true;}
        public override bool IsSerial3NeedCheckPort12() {return false;}
        public override bool IsCOMInterface() { return false; }

        public override string[] GetInterfaceItems()
        {
            return new string[] {XMLResourceManager.Default.GetMLString("WNV_COM_RS232C_50"),
                                 XMLResourceManager.Default.GetMLString("WNV_COM_RS422_485_50"),
                                 XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50") };
        }

        public override string[] GetFlowControlItems()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_NONE_50"), 
                                  XMLResourceManager.Default.GetMLString("WNV_ER_50") };
        }

        public override string[] GetFlowControlItemsForUserCommunication()
        {
            return new string[] { XMLResourceManager.Default.GetMLString("WNV_NONE_50") };
        }

        public override ePort GetDefaultSerialInterface() { return ePort.E_RS485_422_2WIRE; }
        public override ePort GetDefaultSerialInterfaceCom422() { return ePort.E_INVALID_PORT; }

        public override bool IsExpansionModuleVisible() { return false; }
        public override bool IsActionModeEnable() { return true; }
        /// <summary>
        /// The UDP operation mode and the SD-card-or-USB1 option are both off in this class.
        /// </summary>
        public override bool IsUDPOperationModeEnable() { return false; }
        public override bool IsSDMemoryCardOrUSB1Enable() { return false; }
        public override bool NeedLoadExternalDeviceAndProtocol() { return true; }
        public override bool IsEraseAllScreenshotFilesEnable() { return true; }
        public override bool IsExecPeriodOfCtrlFuncEnable() { return false; }
        /// <summary>
        /// Returns 100, against 1000 in both FT classes.
        /// </summary>
        public override int GetEthernetProcessingInterval() { return 100; }
        public override bool IsCOM3Enable() { return false; }
        public override bool IsBatteryLowCheckOrInitClockDataExists() { return true; }
        public override bool IsInchingEnabled() { return false; }
        /// <summary>
        /// This and the two BACnet members are all false here, while both FT classes return true
        /// for each.
        /// </summary>
        public override bool IsNeedWindLDR() { return false; }
        public override bool IsBacnetEnabled() { return false; }
        public override bool IsBACNetStartingByNV() { return false; }
        public override bool IsHiraganaKeyBoardEnabled() { return false; }
        public override bool IsFontDictionaryEnabled() { return false; }
        public override bool IsDualChannelAndAVIMovie() { return false; }
        public override bool IsAnalogModuleEnabled() { return false; }
        public override bool IsControllerFunctionDataAvailable() { return false; }
        public override bool IsKeepC2fFile() { return false; }
        public override bool IsAudioInputEnabled() { return false; }
        public override int Sleep_AG { get { return 4000; } }
        public override bool IsIPAddressIncrementSupported() { return false; }
        public override bool IsCOMInvalid() { return true; }
        /// <summary>
        /// MQTT, SNS and data copy are all off here, while both FT classes enable them.
        /// </summary>
        public override bool IsMQTTEnabled() { return false; }
        public override bool IsSNSEnabled() { return false; }
        public override bool IsDataCopyEnabled() { return false; }
        public override bool IsConnectSpeedSetingVisiable() { return false; }
        /// <summary>
        /// This profile is not a Linux series, and the four items that follow are on only in this
        /// class.
        /// </summary>
        public override bool IsLinuxSeries() { return false; }
        public override bool IsSupportSubHost() { return true; }
        public override bool IsSupportFill() { return true; }
        public override bool IsSupportSelectorSwitch() { return true; }
        public override bool IsSupportPotentiometer() { return true; }
        /// <summary>
        /// The default IP differs from the one both FT classes return.
        /// </summary>
        public override string GetDefaultIP() { return "192.168.1.6"; }
        public override bool IsOutlineFontEnabled() { return false; }
        /// <summary>
        /// The connection time-out is enabled only in this class.
        /// </summary>
        public override bool IsConnTimeOutEnable() { return true; }
        public override bool IsSupportingVolume() { return false; }
        public override bool IsSNTPSupported() { return false; }

        /// <summary>
        /// initDrive()函数从XMLHelper.LocalDialogInfo.TransSrcStr[][]中根据索引获取头两个作为”外接存储器“的显示字符串，
        /// 最后两个作为其显示图片：
        /// </summary>
        public override string GetDriveAName() { return XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING1_50"); }
        /// <summary>
        /// initDrive()函数从XMLHelper.LocalDialogInfo.TransSrcStr[][]中根据索引获取头两个作为”外接存储器“的显示字符串，
        /// 最后两个作为其显示图片：
        /// </summary>
        public override string GetDriveBName() { return XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING2_50"); }
        /// <summary>
        /// Unlike the FT classes, rows 12 and 13 get no special key: every rowIndex maps straight
        /// to "WNV_SECURITY_OPERATOR_{rowIndex}_50" with a single lookup.
        /// </summary>
        public override string GetSecurityName(int rowIndex) { return XMLResourceManager.Default.GetMLString(string.Format("WNV_SECURITY_OPERATOR_{0}_50", rowIndex)); }
        public override bool IsSupportWifiUSB() { return false; }
        public override bool IsSupportUSBSpeaker() { return false; }
        public override bool IsOnlineEncryption() { return false; }
        public override bool IsSupportUserNameUsingSharpAsStart() { return true; }
        public override bool IsSupportFormatExternalMemory() { return true; }
        public override bool IsStartLogoVisible() { return false; }
        /// <summary>
        /// Rejects every sampling rate, including the nine that the FT classes accept.
        /// </summary>
        public override bool IsSupportSamplingRates(uint samplingRage) { return false; }
        public override bool IsShowEthernetRestrictLabel() { return false; }
        public override bool IsSupporNMFForLibrary() { return true; }
        public override bool IsUSB2SupporUserCommunication() { return false; }
        public override byte GetNMFV0201SeriesVersion() { return 2; }
        public override byte GetNMFV0202SeriesVersion() { return 2; }
        /// <summary>
        /// Inverts the FT flags: the first and third controls are shown and the middle one is
        /// hidden.
        /// </summary>
        public override bool[] GetFontReplaceControlsVisibleUsual() { return new bool[] { true, false, true }; }
        public override bool IsControlFunctionEnabled() { return false; }
        public override bool IsControlDeviceEnabled() { return false; }
        public override bool IsDisplayInitClockData() { return false; }
        public override bool Is24bitSupport() { return false; }
        public override bool IsEtherNetIPEnabled() { return false; }
        /// <summary>
        /// The limit is zero, consistent with IsStartLogoVisible returning false in this class.
        /// </summary>
        public override int MaxStartLogoPictureSize() { return 0; }
        public override bool IsQRCodeDisplayEnabled() { return false; }
        public override bool IsStorageMethodOfNumericDataForControlDeviceSupport() { return false; }
        public override bool IsEnableGloveModeSupport() { return false; }
        /// <summary>
        /// Transfer to subfolders after creating them is on only in this class.
        /// </summary>
        public override bool IsTranFilesToSubfoDirAftCreSubfoDirSupport() { return true; }
    }
}

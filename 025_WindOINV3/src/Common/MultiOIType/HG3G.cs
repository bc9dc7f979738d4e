/*
 * Supplies this model's answers to the capability and configuration queries declared by HGHelper,
 * overriding each one so callers working through the base type get these values. Every override
 * here ignores instance state. Each returns a constant, a resource string fetched by key through
 * XMLResourceManager.Default, or a collection built fresh on each call. The one computed answer is
 * IsSupportSamplingRates, which checks its argument against a fixed list. Nothing is stored or
 * modified, so call order does not matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;


namespace WindOINV3.Common.MultiOIType
{
    /// <summary>
    /// HG3G <br />
    /// HG2G-W20TF
    /// </summary>
    public class HG3G : HGHelper
    {
        public override bool IsPrintEnable()
        {
            return true;
        }

        public override bool IsSoundFileAvailable()
        {
            return true;
        }

        /// <summary>
        /// This is a per-model constant; HG2G5T returns 5520 for the same query.
        /// </summary>
        public override int AlarmLogMaxStartLineNo()
        {
            return 11660;
        }

        /// <summary>
        /// Always true here, whereas HG2G5T derives this answer from currentModel.
        /// </summary>
        public override bool IsCurrentTypeColor()
        {
            return true;
        }

        public override bool IsCompatibleAndWebServerVisible()
        {
            return true;
        }

        /// <summary>
        /// Returns false here; HG3GM is the only class in this document that returns true.
        /// </summary>
        public override bool IsMultimediaEnable()
        {
            return false;
        }

        public override bool IsCopyFilesEnable()
        {
            return true;
        }

        public override bool IsSerialInterfaceVisible()
        {
            return true;
        }

        public override bool IsSerial2InterfaceVisible()
        {
            return true;
        }

        /// <summary>
        /// The COM1 key here and the COM2 key in GetSerial2Name are also the first two entries of
        /// GetInterfaceItems, so the port names and the interface list show the same text.
        /// </summary>
        public override string GetSerial1Name()
        {
            return XMLResourceManager.Default.GetMLString("WNV_COM1_50");
        }

        public override string GetSerial2Name()
        {
            return XMLResourceManager.Default.GetMLString("WNV_COM2_50");
        }

        public override string GetSerial3Name()
        {
            return string.Empty;
        }

        public override string GetUSBName()
        {
            return XMLResourceManager.Default.GetMLString("WNV_USB2_50");
        }

        public override string GetUSB1Name()
        {
            return XMLResourceManager.Default.GetMLString("WNV_USB1_50");
        }

        /// <summary>
        /// Both protocol-status queries return true for this model, while HG2G5T returns false for
        /// both.
        /// </summary>
        public override bool GetProtocolStatusForOILinkMasterSlave()
        {
            return true;
        }

        public override bool GetProtocolStatusForPrinter()
        {
            return true;
        }

        /// <summary>
        /// The Serial1 and Serial2 label lists are identical and follow the port order of
        /// GetPortArrayForSerial1 and GetPortArrayForSerial2: RS232C, 2-wire, 4-wire. Editing a
        /// label list without its port list makes the same position describe different ports. Each
        /// call returns a new array.
        /// </summary>
        public override string[] GetSerial1InterfaceItems()
        {
            return new string[] {
                XMLResourceManager.Default.GetMLString("WNV_RS232C_50"),
                XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"),
                XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")
            };
        }

        public override string[] GetSerial2InterfaceItems()
        {
            return new string[] {
                XMLResourceManager.Default.GetMLString("WNV_RS232C_50"),
                XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"),
                XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")
            };
        }

        /// <summary>
        /// Returns null, while GetPortArrayForSerial3 returns a one-element list holding
        /// E_INVALID_PORT. A caller iterating this result without a null test throws.
        /// </summary>
        public override string[] GetSerial3InterfaceItems()
        {
            return null;
        }

        /// <summary>
        /// Port0 is not ignored on Serial1 or Serial2; it is ignored only on Serial3.
        /// </summary>
        public override bool IsIgnorePort0ForSerial1()
        {
            return false;
        }

        public override bool IsIgnorePort0ForSerial2()
        {
            return false;
        }

        public override bool IsIgnorePort0ForSerial3()
        {
            return true;
        }

        public override List<ePort> GetPortArrayForSerial1()
        {
            return new List<ePort>() {
                ePort.E_RS232C,
                ePort.E_RS485_422_2WIRE,
                ePort.E_RS485_422_4WIRE
            };
        }

        public override List<ePort> GetPortArrayForSerial2()
        {
            return new List<ePort>() {
                ePort.E_RS232C,
                ePort.E_RS485_422_2WIRE,
                ePort.E_RS485_422_4WIRE
            };
        }

        /// <summary>
        /// A one-element list rather than an empty one, so its Count is 1 even though the only
        /// entry is the invalid-port value.
        /// </summary>
        public override List<ePort> GetPortArrayForSerial3()
        {
            return new List<ePort>() {
                ePort.E_INVALID_PORT
            };
        }

        /// <summary>
        /// All four Port0 and Port12 check flags for Serial1 and Serial2 return true here, unlike
        /// HG2G5T, which splits them between the two ports.
        /// </summary>
        public override bool IsSerial1NeedCheckPort0()
        {
            return true;
        }

        public override bool IsSerial2NeedCheckPort0()
        {
            return true;
        }

        public override bool IsSerial1NeedCheckPort12()
        {
            return true;
        }

        public override bool IsSerial2NeedCheckPort12()
        {
            return true;
        }

        public override bool IsCOMInterface()
        {
            return true;
        }

        /// <summary>
        /// Lists the serial names first, in COM1-then-COM2 order, then Ethernet. Each call makes
        /// three resource lookups and returns a new array.
        /// </summary>
        public override string[] GetInterfaceItems()
        {
            return new string[] {
                XMLResourceManager.Default.GetMLString("WNV_COM1_50"),
                XMLResourceManager.Default.GetMLString("WNV_COM2_50"),
                XMLResourceManager.Default.GetMLString("WNV_ETHERNET_50")
            };
        }

        public override string[] GetFlowControlItems()
        {
            return new string[] {
                XMLResourceManager.Default.GetMLString("WNV_NONE_50"),
                XMLResourceManager.Default.GetMLString("WNV_ER_50")
            };
        }

        /// <summary>
        /// Only the first flow-control choice of GetFlowControlItems is offered for user
        /// communication, looked up with the same key.
        /// </summary>
        public override string[] GetFlowControlItemsForUserCommunication()
        {
            return new string[] {
                XMLResourceManager.Default.GetMLString("WNV_NONE_50")
            };
        }

        /// <summary>
        /// E_RS232C is the first entry of both serial port lists, so the default appears in either
        /// port's list.
        /// </summary>
        public override ePort GetDefaultSerialInterface()
        {
            return ePort.E_RS232C;
        }

        public override ePort GetDefaultSerialInterfaceCom422()
        {
            return ePort.E_INVALID_PORT;
        }

        public override bool IsExpansionModuleVisible()
        {
            return true;
        }

        public override bool IsActionModeEnable()
        {
            return true;
        }

        public override bool IsUDPOperationModeEnable()
        {
            return true;
        }

        /// <summary>
        /// Returns true here, while HG2G5T returns false.
        /// </summary>
        public override bool IsSDMemoryCardOrUSB1Enable()
        {
            return true;
        }

        public override bool NeedLoadExternalDeviceAndProtocol()
        {
            return true;
        }

        public override bool IsEraseAllScreenshotFilesEnable()
        {
            return true;
        }

        public override bool IsExecPeriodOfCtrlFuncEnable()
        {
            return false;
        }

        /// <summary>
        /// Returns 5, whereas HG2G5T returns 100.
        /// </summary>
        public override int GetEthernetProcessingInterval()
        {
            return 5;
        }

        public override bool IsCOM3Enable()
        {
            return false;
        }

        public override bool IsSerial3NeedCheckPort12()
        {
            return false;
        }

        public override bool IsSerial3NeedCheckPort0()
        {
            return false;
        }

        public override bool IsBatteryLowCheckOrInitClockDataExists()
        {
            return true;
        }

        public override bool IsInchingEnabled()
        {
            return false;
        }

        public override bool IsNeedWindLDR()
        {
            return false;
        }

        public override bool IsBacnetEnabled()
        {
            return false;
        }

        public override bool IsBACNetStartingByNV()
        {
            return false;
        }

        public override bool IsHiraganaKeyBoardEnabled()
        {
            return false;
        }

        public override bool IsFontDictionaryEnabled()
        {
            return false;
        }

        public override bool IsDualChannelAndAVIMovie()
        {
            return false;
        }

        public override bool IsAnalogModuleEnabled()
        {
            return false;
        }

        public override bool IsControllerFunctionDataAvailable()
        {
            return false;
        }

        public override bool IsKeepC2fFile()
        {
            return true;
        }

        /// <summary>
        /// Returns false here, while HG3GM returns true.
        /// </summary>
        public override bool IsAudioInputEnabled()
        {
            return false;
        }

        /// <summary>
        /// A get-only property override rather than a method; the value matches HG2G5T and HG3GM.
        /// </summary>
        public override int Sleep_AG
        {
            get
            {
                return 4000;
            }
        }

        public override bool IsIPAddressIncrementSupported()
        {
            return false;
        }

        public override bool IsCOMInvalid()
        {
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

        public override bool IsDataCopyEnabled()
        {
            return false;
        }

        public override bool IsConnectSpeedSetingVisiable()
        {
            return false;
        }

        public override bool IsLinuxSeries()
        {
            return false;
        }

        public override bool IsSupportSubHost()
        {
            return true;
        }

        public override bool IsSupportFill()
        {
            return true;
        }

        public override bool IsSupportSelectorSwitch()
        {
            return true;
        }

        public override bool IsSupportPotentiometer()
        {
            return true;
        }

        /// <summary>
        /// A fixed literal returned without parsing or validation, so a mistyped value would only
        /// show up where the text is used.
        /// </summary>
        public override string GetDefaultIP()
        {
            return @"192.168.1.6";
        }

        public override bool IsOutlineFontEnabled()
        {
            return false;
        }

        public override bool IsConnTimeOutEnable()
        {
            return true;
        }

        /// <summary>
        /// Returns true here, whereas HG2G5T returns false.
        /// </summary>
        public override bool IsSupportingVolume()
        {
            return true;
        }

        public override bool IsSNTPSupported()
        {
            return false;
        }

        public override string GetDriveAName()
        {
            return XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING1_50");
        }

        public override string GetDriveBName()
        {
            return XMLResourceManager.Default.GetMLString("WNV_SOURCECOMBO_STRING2_50");
        }

        /// <summary>
        /// The key is formatted from rowIndex, so rowIndex 0 looks up WNV_SECURITY_OPERATOR_0_50.
        /// No range check happens here, so an index without a matching key is handled by
        /// XMLResourceManager.
        /// </summary>
        public override string GetSecurityName(int rowIndex)
        {
            return XMLResourceManager.Default.GetMLString(string.Format("WNV_SECURITY_OPERATOR_{0}_50", rowIndex));
        }

        public override bool IsOnlineEncryption()
        {
            return true;
        }

        public override bool IsSupportWifiUSB()
        {
            return false;
        }

        public override bool IsSupportUSBSpeaker()
        {
            return false;
        }

        public override bool IsSupportUserNameUsingSharpAsStart()
        {
            return true;
        }

        public override bool IsSupportFormatExternalMemory()
        {
            return true;
        }

        public override bool IsStartLogoVisible()
        {
            return false;
        }

        /// <summary>
        /// Accepts exactly the eight rates in the list, which is not sorted; Contains scans it
        /// linearly, so the order does not affect the result. For example, 44100 returns true while
        /// 48000 and 0 return false. A new list is allocated on every call.
        /// </summary>
        public override bool IsSupportSamplingRates(uint samplingRage)
        {
            return new List<uint>() { 8000, 11025, 22050, 44100, 32000, 24000, 16000, 12000 }
            .Contains(samplingRage);
        }

        public override bool IsShowEthernetRestrictLabel()
        {
            return false;
        }

        public override bool IsSupporNMFForLibrary()
        {
            return true;
        }

        public override bool IsUSB2SupporUserCommunication()
        {
            return false;
        }

        public override byte GetNMFV0201SeriesVersion()
        {
            return 2;
        }

        public override byte GetNMFV0202SeriesVersion()
        {
            return 2;
        }

        /// <summary>
        /// Builds a new three-element array per call, with positions 0 and 2 true and position 1
        /// false. Index 3 or beyond throws IndexOutOfRangeException.
        /// </summary>
        public override bool[] GetFontReplaceControlsVisibleUsual()
        {
            return new bool[] { true, false, true };
        }

        public override bool IsControlFunctionEnabled()
        {
            return false;
        }

        public override bool IsControlDeviceEnabled()
        {
            return false;
        }

        public override bool IsDisplayInitClockData()
        {
            return false;
        }

        public override bool Is24bitSupport()
        {
            return false;
        }

        public override bool IsEtherNetIPEnabled()
        {
            return false;
        }

        /// <summary>
        /// Returns 0, and IsStartLogoVisible returns false here too.
        /// </summary>
        public override int MaxStartLogoPictureSize()
        {
            return 0;
        }

        public override bool IsQRCodeDisplayEnabled()
        {
            return false;
        }

        public override bool IsStorageMethodOfNumericDataForControlDeviceSupport()
        {
            return false;
        }

        public override bool IsEnableGloveModeSupport()
        {
            return false;
        }

        /// <summary>
        /// Returns true, as HG2G5T and HG3GM do.
        /// </summary>
        public override bool IsTranFilesToSubfoDirAftCreSubfoDirSupport()
        {
            return true;
        }
    }
}

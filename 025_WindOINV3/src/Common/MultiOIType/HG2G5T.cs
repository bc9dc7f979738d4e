/*
 * Answers a fixed set of per-model capability and configuration queries by overriding members of
 * HGHelper, so code holding an HGHelper reference gets this model's values without testing the
 * concrete type. Most overrides return a constant. The text-returning ones fetch resource strings
 * by key through XMLResourceManager.Default, and each list- or array-returning one builds a new
 * collection on every call. The only member that reads instance state is IsCurrentTypeColor, which
 * compares the inherited currentModel member, so it is the only answer that can vary between
 * instances. Nothing here writes state, so the queries can be made in any order and repeated
 * freely.
 */
using System;
using System.Collections.Generic;
using WindOINV3.CDC;
using WindLDR.Globals.ResourceManagement;


namespace WindOINV3.Common.MultiOIType
{
    /// <summary>
    /// for HG2G-5T series(WindPower)
    /// </summary>
    public class HG2G5T : HGHelper
    {
        public override bool IsPrintEnable()
        {
            return false;
        }

        public override bool IsSoundFileAvailable()
        {
            return false;
        }

        /// <summary>
        /// This is a per-model constant. HG3G and HG3GM in this document return 11660 for the same
        /// query, so each model supplies its own value.
        /// </summary>
        public override int AlarmLogMaxStartLineNo()
        {
            return 5520;
        }

        /// <summary>
        /// Returns false for exactly one model string and true for every other value of
        /// currentModel, including names that merely begin with the same text. The result variable
        /// starts as false, but both branches overwrite it, so the method is equivalent to
        /// returning the negation of the Equals call.
        /// </summary>
        public override bool IsCurrentTypeColor()
        {
            bool result = false;
            // Equals compares the whole text exactly, so the trailing asterisk must be present
            // literally and does not act as a wildcard. If currentModel is null, this instance
            // call throws NullReferenceException rather than returning a value.
            if (currentModel.Equals("HG2G-5TN22TF-*"))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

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
            return false;
        }

        /// <summary>
        /// This model hides the first serial interface but shows the second, whereas HG3G and HG3GM
        /// report both as visible.
        /// </summary>
        public override bool IsSerialInterfaceVisible()
        {
            return false;
        }

        public override bool IsSerial2InterfaceVisible()
        {
            return true;
        }

        /// <summary>
        /// This key is also the first entry of GetInterfaceItems, and the key in GetSerial2Name is
        /// its second entry, so the port names and the interface list show the same text.
        /// </summary>
        public override string GetSerial1Name()
        {
            return XMLResourceManager.Default.GetMLString("WNV_SERIAL1_RS232C_50");
        }

        public override string GetSerial2Name()
        {
            return XMLResourceManager.Default.GetMLString("WNV_SERIAL1_RS422_485_50");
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
            return XMLResourceManager.Default.GetMLString("WNV_USB_B_50");
        }

        /// <summary>
        /// Both protocol-status queries return false for this model, while HG3G and HG3GM return
        /// true for both.
        /// </summary>
        public override bool GetProtocolStatusForOILinkMasterSlave()
        {
            return false;
        }

        public override bool GetProtocolStatusForPrinter()
        {
            return false;
        }

        /// <summary>
        /// Returns null rather than an empty array, even though GetPortArrayForSerial1 lists one
        /// port. A caller that iterates or indexes the result without a null test throws.
        /// </summary>
        public override string[] GetSerial1InterfaceItems()
        {
            return null;
        }

        /// <summary>
        /// 直列通信ポート2取得
        ///     RS485_422 2WIRE, RS485_422 4WIRE
        /// </summary>
        /// <returns></returns>
        public override string[] GetSerial2InterfaceItems()
        {
            // The two labels follow the same order as the ports returned by
            // GetPortArrayForSerial2: 2-wire first, 4-wire second. Editing one list without the
            // other makes the same position describe different ports. A new array is built per
            // call, so changes a caller makes to it do not reach later calls.
            return new string[] {
                XMLResourceManager.Default.GetMLString("WNV_RS485_422_2WIRE_50"),
                XMLResourceManager.Default.GetMLString("WNV_RS485_422_4WIRE_50")
            };
        }

        public override string[] GetSerial3InterfaceItems()
        {
            return null;
        }

        /// <summary>
        /// All three ignore-Port0 flags are true for this model, while HG3G and HG3GM set only the
        /// Serial3 one to true.
        /// </summary>
        public override bool IsIgnorePort0ForSerial1()
        {
            return true;
        }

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
            return new List<ePort>() {
                ePort.E_RS232C
            };
        }

        public override List<ePort> GetPortArrayForSerial2()
        {
            return new List<ePort>() {
                ePort.E_RS485_422_2WIRE,
                ePort.E_RS485_422_4WIRE
            };
        }

        /// <summary>
        /// Serial3 is given as a one-element list holding E_INVALID_PORT instead of an empty list,
        /// so its Count is 1 even though its only entry is the invalid-port value. It also differs
        /// from GetSerial3InterfaceItems, which returns null.
        /// </summary>
        public override List<ePort> GetPortArrayForSerial3()
        {
            return new List<ePort>() {
                ePort.E_INVALID_PORT
            };
        }

        /// <summary>
        /// Serial1 and Serial2 answer the two port checks in opposite ways: Serial1 asks for the
        /// Port0 check and not the Port12 one, and Serial2 does the reverse. HG3G and HG3GM return
        /// true for all four.
        /// </summary>
        public override bool IsSerial1NeedCheckPort0()
        {
            return true;
        }

        public override bool IsSerial2NeedCheckPort0()
        {
            return false;
        }

        public override bool IsSerial1NeedCheckPort12()
        {
            return false;
        }

        public override bool IsSerial2NeedCheckPort12()
        {
            return true;
        }

        public override bool IsCOMInterface()
        {
            return false;
        }

        /// <summary>
        /// The list holds the two serial names in Serial1-then-Serial2 order, followed by the
        /// Ethernet entry. Each call performs three resource lookups and returns a new array.
        /// </summary>
        public override string[] GetInterfaceItems()
        {
            return new string[] {
                XMLResourceManager.Default.GetMLString("WNV_SERIAL1_RS232C_50"),
                XMLResourceManager.Default.GetMLString("WNV_SERIAL1_RS422_485_50"),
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
        /// User communication offers only the first flow-control choice of GetFlowControlItems,
        /// looked up with the same key, so the two lists agree on that label.
        /// </summary>
        public override string[] GetFlowControlItemsForUserCommunication()
        {
            return new string[] {
                XMLResourceManager.Default.GetMLString("WNV_NONE_50")
            };
        }

        /// <summary>
        /// The default is the first port of GetPortArrayForSerial2, not of the Serial1 list, whose
        /// only entry is E_RS232C.
        /// </summary>
        public override ePort GetDefaultSerialInterface()
        {
            return ePort.E_RS485_422_2WIRE;
        }

        public override ePort GetDefaultSerialInterfaceCom422()
        {
            return ePort.E_INVALID_PORT;
        }

        public override bool IsExpansionModuleVisible()
        {
            return false;
        }

        public override bool IsActionModeEnable()
        {
            return true;
        }

        public override bool IsUDPOperationModeEnable()
        {
            return false;
        }

        public override bool IsSDMemoryCardOrUSB1Enable()
        {
            return false;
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
        /// Returns 100, while HG3G and HG3GM return 5 for the same query.
        /// </summary>
        public override int GetEthernetProcessingInterval()
        {
            return 100;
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

        public override bool IsAudioInputEnabled()
        {
            return false;
        }

        /// <summary>
        /// This is overridden as a get-only property rather than a method, so callers read it
        /// without parentheses. The value matches HG3G and HG3GM.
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

        public override bool IsOutlineFontEnabled()
        {
            return false;
        }

        /// <summary>
        /// A fixed literal returned without parsing or validation, so a mistyped value here would
        /// only show up where the text is used.
        /// </summary>
        public override string GetDefaultIP()
        {
            return @"192.168.1.6";
        }

        public override bool IsConnTimeOutEnable()
        {
            return true;
        }

        public override bool IsSupportingVolume()
        {
            return false;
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
        /// Builds the resource key from rowIndex in decimal, so rowIndex 3 looks up
        /// WNV_SECURITY_OPERATOR_3_50. No range check is done here; what an index with no matching
        /// key yields is left to XMLResourceManager.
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
        /// Ignores its argument and returns false for every rate, whereas HG3G and HG3GM accept a
        /// fixed set of rates.
        /// </summary>
        public override bool IsSupportSamplingRates(uint samplingRage)
        {
            return false;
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
        /// false. A caller reading index 3 or beyond gets IndexOutOfRangeException.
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
        /// Returns 0, and IsStartLogoVisible also returns false for this model.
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
        /// Returns true, as HG3G and HG3GM do. Like the other answers it is a constant, so it can
        /// be queried before or after any other member.
        /// </summary>
        public override bool IsTranFilesToSubfoDirAftCreSubfoDirSupport()
        {
            return true;
        }
    }
}

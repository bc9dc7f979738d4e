/*
 * Declares the contract every device profile must meet. It is an abstract base with one settable
 * model string and a long list of abstract queries covering serial ports, USB and drive names,
 * network protocols, media, fonts and screen features. A caller holds an HGHelper reference and
 * asks it questions, and the concrete subclass answers with its own fixed values. Adding an
 * abstract member here means every subclass must implement it before the code compiles.
 */
using System;
using WindOINV3.CDC;
using System.Collections.Generic;

namespace WindOINV3.Common.MultiOIType
{
    /// <summary>
    /// Apart from CurrentModel, every member is abstract, so the class has no behaviour of its own
    /// and cannot be instantiated.
    /// </summary>
    public abstract class HGHelper
    {
        /// <summary>
        /// Starts as an empty string; it becomes null only if a caller assigns null through
        /// CurrentModel, whose setter stores the value without any check.
        /// </summary>
        protected string currentModel = string.Empty;

        /// <summary>
        /// A plain get and set over currentModel; the three profiles FT1J4F, FT2J7U and HG1GRZ
        /// return fixed values and never read it.
        /// </summary>
        public string CurrentModel
        {
            get { return currentModel; }
            set { currentModel = value; }
        }
  
        public abstract bool IsPrintEnable();
        public abstract bool IsSoundFileAvailable();
        public abstract int AlarmLogMaxStartLineNo();
        public abstract bool IsCurrentTypeColor();
        public abstract bool IsCompatibleAndWebServerVisible();
        public abstract bool IsMultimediaEnable();
        public abstract bool IsCopyFilesEnable();
        public abstract bool IsSerialInterfaceVisible();
        public abstract bool IsSerial2InterfaceVisible();
        public abstract string GetSerial1Name();
        public abstract string GetSerial2Name();
        public abstract string GetSerial3Name();
        public abstract string GetUSB1Name();
        public abstract string GetUSBName();

        public abstract bool GetProtocolStatusForOILinkMasterSlave();
        public abstract bool GetProtocolStatusForPrinter();
        /// <summary>
        /// An implementation may return null when a port offers no interface choice, as all three
        /// subclasses do for serial 1 and serial 3, so callers must handle null.
        /// </summary>
        public abstract string[] GetSerial1InterfaceItems();
        public abstract string[] GetSerial2InterfaceItems();
        public abstract string[] GetSerial3InterfaceItems();

        public abstract bool IsIgnorePort0ForSerial1();
        public abstract bool IsIgnorePort0ForSerial2();
        public abstract bool IsIgnorePort0ForSerial3();

        /// <summary>
        /// Each method returns the ePort values for one port; the subclasses mark an unused port
        /// with a single E_INVALID_PORT entry rather than an empty list.
        /// </summary>
        public abstract List<ePort> GetPortArrayForSerial1();
        public abstract List<ePort> GetPortArrayForSerial2();
        public abstract List<ePort> GetPortArrayForSerial3();

        public abstract bool IsSerial1NeedCheckPort0();
        public abstract bool IsSerial2NeedCheckPort0();
        public abstract bool IsSerial3NeedCheckPort0();

        public abstract bool IsSerial1NeedCheckPort12();
        public abstract bool IsSerial2NeedCheckPort12();
        public abstract bool IsSerial3NeedCheckPort12();

        public abstract bool IsCOMInterface();
        public abstract string[] GetInterfaceItems();
        public abstract string[] GetFlowControlItems();
        public abstract string[] GetFlowControlItemsForUserCommunication();
        
        /// <summary>
        /// All three subclasses return the first entry of their GetPortArrayForSerial2 list as this
        /// default.
        /// </summary>
        public abstract ePort GetDefaultSerialInterface();
        public abstract ePort GetDefaultSerialInterfaceCom422();

        public abstract bool IsExpansionModuleVisible();
        public abstract bool IsUDPOperationModeEnable();
        public abstract bool IsSDMemoryCardOrUSB1Enable();

        public abstract bool NeedLoadExternalDeviceAndProtocol();

        public abstract bool IsActionModeEnable();
        public abstract bool IsEraseAllScreenshotFilesEnable();

        public abstract bool IsExecPeriodOfCtrlFuncEnable();
       

        public abstract int GetEthernetProcessingInterval();

        public abstract bool IsCOM3Enable();

        public abstract bool IsBatteryLowCheckOrInitClockDataExists();
        /// <summary>
        /// for app 3236
        /// </summary>
        /// <returns></returns>
        public abstract bool IsInchingEnabled();

        public abstract bool IsNeedWindLDR();

        /// <summary>
        /// 各机型的BACnet是否有效
        /// </summary>
        /// <returns>true-有效，false-无效</returns>
        public abstract bool IsBacnetEnabled();

        /// <summary>
        /// 系统寄存器，BACNet开启
        /// </summary>
        /// <returns>true-开，false-关</returns>
        public abstract bool IsBACNetStartingByNV();
        /// <summary>
        /// for app 3227
        /// HG5G4EN, HG4E = true,
        /// HG3E = false
        /// </summary>
        /// <returns></returns>
        public abstract bool IsHiraganaKeyBoardEnabled();

        /// <summary>
        /// for app 3276
        /// </summary>
        /// <returns>true: HG5G_4G_3G-V, false: others</returns>
        public abstract bool IsFontDictionaryEnabled();
        /// <summary>
        /// 除HG5G4G3GV外，其他机型均返回false。
        /// </summary>
        /// <returns></returns>
        public abstract bool IsDualChannelAndAVIMovie();
        public abstract bool IsAnalogModuleEnabled();
        public abstract bool IsControllerFunctionDataAvailable();

        /// <summary>
        /// 保留F001
        /// </summary>
        /// <returns></returns>
        public abstract bool IsKeepC2fFile();

        public abstract bool IsAudioInputEnabled();

        /// <summary>
        /// This is the only abstract property, and it is get-only, so an implementation supplies a
        /// value that callers cannot assign.
        /// </summary>
        public abstract int Sleep_AG { get; }

        /// <summary>
        /// For APP-3538
        /// </summary>
        /// <returns></returns>
        public abstract bool IsIPAddressIncrementSupported();

        public abstract bool IsCOMInvalid();

        public abstract bool IsMQTTEnabled();
        public abstract bool IsSNSEnabled();
        public abstract bool IsDataCopyEnabled();

        /// <returns>是否是Hx/Gx/Ex(true)/HEx/HExWP(false)</returns>
        public abstract bool IsConnectSpeedSetingVisiable();

        public abstract bool IsLinuxSeries();

        public abstract bool IsSupportSubHost();
        public abstract bool IsSupportFill();
     
        public abstract bool IsSupportSelectorSwitch();
        public abstract bool IsSupportPotentiometer();

        public abstract bool IsOutlineFontEnabled();

        public abstract string GetDefaultIP();

        public abstract bool IsConnTimeOutEnable();

        public abstract bool IsSupportingVolume();
        public abstract bool IsSNTPSupported();

        public abstract bool IsStartLogoVisible();

        public abstract string GetDriveAName();

        public abstract string GetDriveBName();

        /// <summary>
        /// The subclasses turn rowIndex into a resource key and may substitute model-specific keys
        /// for particular rows.
        /// </summary>
        public abstract string GetSecurityName(int rowIndex);
        public abstract bool IsOnlineEncryption();
        public abstract bool IsSupportWifiUSB();

        public abstract bool IsSupportUSBSpeaker();

        public abstract bool IsSupportUserNameUsingSharpAsStart();

        public abstract bool IsSupportFormatExternalMemory();

        /// <summary>
        /// Answers a membership question for one rate; a profile can return false for every input,
        /// as HG1GRZ does.
        /// </summary>
        public abstract bool IsSupportSamplingRates(uint samplingRage);

        public abstract bool IsShowEthernetRestrictLabel();
        public abstract bool IsSupporNMFForLibrary();
        public abstract bool IsUSB2SupporUserCommunication();

        public abstract byte GetNMFV0201SeriesVersion();
        public abstract byte GetNMFV0202SeriesVersion();

        /// <summary>
        /// All three subclasses return exactly three flags.
        /// </summary>
        public abstract bool[] GetFontReplaceControlsVisibleUsual();

        public abstract bool IsControlFunctionEnabled();

        public abstract bool IsControlDeviceEnabled();

        public abstract bool IsDisplayInitClockData();

        public abstract bool Is24bitSupport();

        public abstract bool IsEtherNetIPEnabled();

        /// <summary>
        /// 開始ロゴサイズ上限(Byte)
        /// </summary>
        /// <returns>MBytes</returns>
        public abstract int MaxStartLogoPictureSize();

        /// <summary>
        /// Like the other capability flags from here to the end of the class, this is a fixed yes
        /// or no that each subclass hard-codes.
        /// </summary>
        public abstract bool IsQRCodeDisplayEnabled();

        public abstract bool IsStorageMethodOfNumericDataForControlDeviceSupport();

        public abstract bool IsEnableGloveModeSupport();

        public abstract bool IsTranFilesToSubfoDirAftCreSubfoDirSupport();
    }//end class
}

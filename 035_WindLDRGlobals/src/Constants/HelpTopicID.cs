/*
 * Integer help topic IDs, grouped into regions by program area. Values do not follow declaration
 * order, and a few are shared, so a number can't always be turned back into one name. Most IDs are
 * three-digit or in the 1000s; the last two are six-digit.
 */
namespace WindLDR.Globals.Constants
{
    public class HelpTopicID
    {
        /// <summary>
        /// Contents and DefaultHelpID share 9999, so the default topic and the contents topic are
        /// the same.
        /// </summary>
        public const int Contents = 9999;
        public const int DefaultHelpID = 9999;

        public const int Line = 1003;
        public const int ContinuationLine = 1004;
        #region WLDR

        /// <summary>
        /// Edit menu IDs are spread over unrelated numbers (818, 100, 101, 817), so neighbours in
        /// this list need not be neighbours in number.
        /// </summary>
        public const int EditMenuFindInstruction = 818;
        public const int EditMenuFindString = 100;
        public const int AsiMasterHelpID = 1600;
        public const int AsiSlaveMonitorHelpID = 1601;

        public const int FileMenuUpload = 92;

        public const int OnlineDownloadProgram = 120;

        public const int EditMenuReplace = 101;
        public const int EditMenuReversal = 817;

        public const int ShortCuts = 839;

        public const int OnlinePlcStatus = 117;

        public const int ConfigurePLCSelection = 109;

        public const int CommunicationSettings = 112;
        public const int ExDataRegisterSetting = 153;
        public const int EditExData = 154;

        public const int IPAddressSettings = 837;

        public const int ListWindowSearch = 819;

        public const int BatchMonitor = 801;

        public const int OnlineVerifyProgram = 151;

        public const int CompareResult = 164;

        /// <summary>
        /// StopAccessRead and RunAccessRead use 1523 and 1517, a range of their own among the
        /// three-digit IDs around them.
        /// </summary>
        public const int StopAccessRead = 1523;

        public const int RunAccessRead = 1517;

        public const int DialNumberEntry = 158;

        public const int DialUp = 159;

        public const int WindLDRNewFeatures = 157;

        public const int UpgradedAndNewFunctionList = 816;

        public const int OperandAllocationNumbers = 811;

        public const int SpecialInternalRelays = 805;


        public const int SpecialDataRegisters = 806;

        public const int DataLinkOperands = 812;

        public const int AnalogModuleOperands = 813;

        public const int ASInterfaceMaster = 814;

        public const int FunctionAreaSettings = 111;

        public const int BasicInstructions = 123;

        public const int AdvancedInstructions = 125;
        
        public const int MacroInstructions = 815;
        
        /// <summary>
        /// Same value as WindLDRNewFeatures, so both names open one topic.
        /// </summary>
        public const int ExplainNewVersion = 157;

        public const int Bookmark = 830;


        public const int CommentEditor = 1700;

        public const int OnlinePointWrite = 119;

        public const int CommentDownload = 836;

        public const int SerialTestDataEdit = 834;

        public const int SimulationSettings = 835;

        public const int SerialPortMonitor = 832;

        public const int PlcSelectionForUpload = 148;

        public const int GoTo = 162;

        public const int ProtectStatusDialog = 146;

        public const int BitWriteDialog = 800;

        public const int LadderPreferences = 108;

        /// <summary>
        /// PlcErrorCodeDialog (13) and CommunicationErrorList (17) are the lowest IDs, just below
        /// the validation message range that starts at 19.
        /// </summary>
        public const int PlcErrorCodeDialog = 13;

        public const int OnlineDirectMonitor = 118;

        public const int CustomMonitorDialog = 826;

        public const int CrossReferenceDialog = 831;

        public const int CommunicationErrorDialog = 150;

        public const int IncrementalPaste = 820;

        public const int NGCodeFc5aCpuPortError = 829;

        public const int TransmissionGarbled = 135;

        public const int NotEnoughMemory = 129;

        public const int CommunicationErrorList = 17;

        public const int ProgramPartWrite = 300;

        public const int ForcedIO = 841;
        #endregion

        #region Printing
        /// <summary>
        /// Printing IDs 90, 301 and 302 follow no single range.
        /// </summary>
        public const int PrintPreview = 90;
        public const int PrintManagement = 301;
        public const int LadderSettings = 302;
        #endregion
        #region Text
        public const int TagNameSettings = 152;
        public const int RungCommentDialog = 104;
        public const int MemoryCartridgeUploadDialog = 840;
        public const int OperandDataEditor = 844;
        #endregion

        #region Validation Questions/Messages
         /// <summary>
         /// For errors 000 to 017 the ID is 19 plus the error number: 000 gives 19, 007 gives 26
         /// and 017 gives 36. From 025 on, the IDs jump to 807, 808, 823 and 824, so the offset
         /// does not hold past 017.
         /// </summary>
         public const int IDH_LTOMERROR_000 = 19;
        public const int IDH_LTOMERROR_001 = 20;
        public const int IDH_LTOMERROR_002 = 21;
        public const int IDH_LTOMERROR_003 = 22;
        public const int IDH_LTOMERROR_007 = 26;
        public const int IDH_LTOMERROR_008 = 27;
        public const int IDH_LTOMERROR_009 = 28;
        public const int IDH_LTOMERROR_010 = 29;
        public const int IDH_LTOMERROR_011 = 30;
        public const int IDH_LTOMERROR_012 = 31;
        public const int IDH_LTOMERROR_013 = 32;
        public const int IDH_LTOMERROR_014 = 33;
        public const int IDH_LTOMERROR_015 = 34;
        public const int IDH_LTOMERROR_016 = 35;
        public const int IDH_LTOMERROR_017 = 36;
        public const int IDH_LTOMERROR_025 = 807;
        public const int IDH_LTOMERROR_026 = 808;
        public const int IDH_LTOMERROR_028 = 823;
        public const int IDH_LTOMERROR_029 = 824;
        /// <summary>
        /// Warnings use their own offset, 44 plus the warning number, so 001 gives 45.
        /// </summary>
        public const int IDH_LTOMWARNING_000 = 44;
        public const int IDH_LTOMWARNING_001 = 45;
        /// <summary>
        /// IDH_OPERANDERROR_207 is 77, outside both offsets above.
        /// </summary>
        public const int IDH_OPERANDERROR_207 = 77;
        #endregion



        
        /// <summary>
        /// From here the IDs mostly count up from 846 in the 800s. EmailAttachmentDialog's 891
        /// breaks that sequence.
        /// </summary>
        public const int ZoomDialog = 846;
        public const int ProjectRecoverDialog = 847;

        
        public const int SystemProgramUpdateDialog = 848;

           
        public const int RemoteHostListDialog = 849;
        public const int EmailAddressBookDialog = 850;
        public const int EmailEditorDialog = 851;
        public const int EmailAttachmentDialog = 891;
        public const int Subroutine = 852;
        public const int UserWebPage = 853;
        
        #region Communication High
        /// <summary>
        /// Function area IDs share the 850s to 880s with the communication ones. FasLCDSettings at
        /// 885 is higher than the Fas entries declared after it.
        /// </summary>
        public const int ModbusTCP= 854;
        public const int PingInstruction = 855;
        public const int EamilInstruction = 856;
        public const int EthernetUserCommunication = 857;
        public const int FasStopInput = 858;
        public const int FasKeep = 859;
        public const int HighSpeedCounterFT1A= 860;
        public const int FasCatchInput = 861;
        public const int FasCommunicationPort = 862;
        public const int FasCartridges = 863;
        public const int FasEndian = 865;
        public const int FasProtection = 866;
        public const int FasWatchDogTimer = 867;
        public const int FasDaylightSavingTime = 868;
        public const int FasNetworkSettings = 870;
        public const int FasConnectionSettings = 871;
        public const int FasLCDSettings = 885;



        public const int FasModbusMaster= 880;

        public const int SystemSoftwareDownload = 882;
        #endregion

        public const int TextManager= 883;
        public const int DatFileManager = 884;

        public const int LadderProgramMonitor = 886;
        public const int ScriptManager = 887;
        public const int ScriptEditor = 888;
        public const int FunctionBlocksOverview = 300;

        public const int RemoteIOMaster = 889;
        public const int RemoteIOSlaveConfiguration = 890;
        /// <summary>
        /// PIDMonitorSettingsDialog (893) comes before PIDMonitor (892), as
        /// AnalogParametersConfiguration (895) precedes AnalogCartridge (894); file order doesn't
        /// follow the numbers.
        /// </summary>
        public const int PIDMonitorSettingsDialog = 893;
        public const int PIDMonitor = 892;
        public const int AnalogParametersConfiguration = 895;
        public const int AnalogCartridge = 894;

        /// <summary>
        /// Six-digit IDs, far above the rest. They pair with ScriptManager (887) and ScriptEditor
        /// (888) by name but not by number.
        /// </summary>
        public const int ScriptManagerForFT1ATouch = 204604;
        public const int ScriptEditorForFT1ATouch = 204605;
    }
}

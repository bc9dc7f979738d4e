/*
 * Answers, for one PLC type, whether the program offers a feature and which variant, limit or
 * default applies. One object exists per PLC type: GetInstance creates it on first request under a
 * lock and hands the same object back later, while Instance looks up the current project type on
 * every access. Each answer is worked out on each call from the stored type, through small family
 * helpers that ask GlobalFunctions, through other GlobalFunctions capability checks, or as a
 * constant. Some answers build on others: the expansion module and ribbon answers read
 * GetModuleConfigurationMode, and the three cartridge answers share one slot switch.
 */
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// What the program offers for one PLC type: menus, ribbon buttons, function area settings
    /// pages, maintenance functions, dialog styles and device ranges. One object a PLC type;
    /// Instance answers for the PLC type of the open project (GlobalFunctions.PLCType).
    /// The answers follow the PLC families (FC6A, FC4A/FC5A MicroSmart, FT1A SmartAXIS,
    /// OpenNet) and the capability functions of GlobalFunctions; where nothing in the code says
    /// more, a function the whole range offers answers true.
    /// </summary>
    public class PLCTypeDependentFunctionality
    {
        /// <summary>
        /// Cache of one object per PLC type. It gains one entry per distinct type asked for,
        /// nothing in this class removes entries, and it is only touched inside the lock in
        /// GetInstance.
        /// </summary>
        private static readonly Dictionary<EnumPLCTypes, PLCTypeDependentFunctionality> instances = new Dictionary<EnumPLCTypes, PLCTypeDependentFunctionality>();

        /// <summary>
        /// Set once in the constructor. The answers read only this and GlobalFunctions, so one
        /// object can be shared by every caller asking about the same type.
        /// </summary>
        private readonly EnumPLCTypes plcType;

        /// <summary>
        /// Private, so GetInstance is the only way to get an object and each type maps to exactly
        /// one.
        /// </summary>
        private PLCTypeDependentFunctionality(EnumPLCTypes plcType)
        {
            this.plcType = plcType;
        }

        /// <summary>The answers for the PLC type of the open project.</summary>
        public static PLCTypeDependentFunctionality Instance
        {
            // Not cached: the current project type is read on every access. After the project's
            // PLC type changes, the next access returns the other type's object, while a caller
            // that kept the earlier object still gets the old type's answers.
            get { return GetInstance(GlobalFunctions.PLCType); }
        }

        /// <summary>The answers for the PLC type given.</summary>
        public static PLCTypeDependentFunctionality GetInstance(EnumPLCTypes plcType)
        {
            // The lock makes the lookup and the Add one step. Without it, two threads asking for a
            // new type could both miss, and the second Dictionary.Add would throw on the duplicate
            // key.
            lock (instances)
            {
                if (!instances.TryGetValue(plcType, out PLCTypeDependentFunctionality instance))
                {
                    instance = new PLCTypeDependentFunctionality(plcType);
                    instances.Add(plcType, instance);
                }
                return instance;
            }
        }

        /// <summary>The PLC type answered for.</summary>
        public EnumPLCTypes PLCType
        {
            get { return plcType; }
        }

        private bool IsFC6A { get { return GlobalFunctions.IsFC6A(plcType); } }

        private bool IsFC5A { get { return GlobalFunctions.IsFC5A(plcType); } }

        /// <summary>
        /// MicroSmart covers FC4A and FC5A together. Answers that use it leave out FC6A and FT1A
        /// unless they test those separately.
        /// </summary>
        private bool IsMicroSmart { get { return GlobalFunctions.IsFC4A(plcType) || GlobalFunctions.IsFC5A(plcType); } }

        private bool IsFT1A { get { return GlobalFunctions.IsFT1A(plcType); } }

        /// <summary>
        /// Narrower than IsFT1A. Answers that test only this one, such as the cartridge node or the
        /// connection settings, are false for FT1A types that GlobalFunctions does not count as
        /// controllers.
        /// </summary>
        private bool IsFT1AController { get { return GlobalFunctions.IsFT1AController(plcType); } }

        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return IsFC6A;
        }

        public bool IsCommentDataSavedAsCMTSeparately()
        {
            return IsFC6A;
        }

        public bool MustExecuteGetTagInfoInNV4()
        {
            return false;
        }

        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            // FC5A and FC6A only, so FC4A, although a MicroSmart family, answers false.
            return IsFC5A || IsFC6A;
        }

        public bool SupportsAppMenuClose()
        {
            return true;
        }

        public bool SupportsAppMenuNew()
        {
            return true;
        }

        public bool SupportsAppMenuOpen()
        {
            return true;
        }

        public bool SupportsAppMenuSave()
        {
            return true;
        }

        public bool SupportsAppMenuSaveAs()
        {
            return true;
        }

        public bool SupportsAppMenuSaveAsDownloader()
        {
            return false;
        }

        public bool SupportsAsInterface()
        {
            // Only the MicroSmart families, FC4A and FC5A; FC6A answers false.
            return IsMicroSmart;
        }

        public bool SupportsAssociationSimulationMode()
        {
            return IsFC6A;
        }

        public bool SupportsCalendarClockForFAS()
        {
            return true;
        }

        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return IsFC6A || IsFT1AController;
        }

        public bool SupportsCartridgesOrCartridgesModulesForFAS()
        {
            return IsFC6A || IsFT1AController;
        }

        public bool SupportsClearDataForPLCMaintenance()
        {
            return true;
        }

        public bool SupportsCommunicationMonitor()
        {
            return true;
        }

        public bool SupportsCommunicationPortsForFAS()
        {
            return true;
        }

        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return IsFC6A;
        }

        public bool SupportsConnectionSettingsForFAS()
        {
            return IsFC6A || IsFT1AController;
        }

        public bool SupportsDataFileManagerForPLCMaintenance()
        {
            return IsFC6A;
        }

        public bool SupportsDeviceData()
        {
            return true;
        }

        public bool SupportsDeviceSettingsForFAS()
        {
            return true;
        }

        public bool SupportsDownload()
        {
            return true;
        }

        public bool SupportsDownloadSystemSoftware()
        {
            // FC6A plus every FT1A type, not only the controllers.
            return IsFC6A || IsFT1A;
        }

        public bool SupportsEmailSettingsForFAS()
        {
            return GlobalFunctions.IsEnableEmail(plcType);
        }

        public bool SupportsEthernetPort1ForFAS()
        {
            return IsFC6A || IsFT1AController;
        }

        public bool SupportsEthernetPort2ForFAS()
        {
            return IsFC6A;
        }

        public bool SupportsExpansionDataRegisterForFAS()
        {
            return GlobalFunctions.IsPrintExDataRegisterSupported(plcType);
        }

        public bool SupportsExpansionModuleConfiguration()
        {
            // True only for the dialog mode. Tracing GetModuleConfigurationMode: FC6A gives
            // Editable, so false; FC5A gives ModuleConfigurationDialog, so true; an FT1A type
            // other than X40 and X48 gives None, so false.
            return GetModuleConfigurationMode() == EnumModuleConfigurationMode.ModuleConfigurationDialog;
        }

        public bool SupportsExpansionModules()
        {
            return GlobalFunctions.IsEnableExpansionModules(plcType);
        }

        public bool SupportsExternalMemoryDevices()
        {
            return IsFC6A || IsMicroSmart;
        }

        public bool SupportsForceIO()
        {
            return true;
        }

        public bool SupportsHMIFunction()
        {
            return IsFC6A || IsMicroSmart;
        }

        public bool SupportsHMIModule()
        {
            return IsFC6A || IsMicroSmart;
        }

        public bool SupportsInitializeDataLinkForPLCMaintenance()
        {
            // Negated test: every type outside FT1A answers true, including any type that no
            // family helper recognises.
            return !IsFT1A;
        }

        public bool SupportsInitializePLC()
        {
            return true;
        }

        public bool SupportsInputOutputConfigurationForFAS()
        {
            return true;
        }

        public bool SupportsKeyMatrixForFAS()
        {
            // Same rule as the data link answer: false only for FT1A.
            return !IsFT1A;
        }

        public bool SupportsLADorFBDMainWindow()
        {
            return true;
        }

        public bool SupportsLadderProgramMonitoring()
        {
            return true;
        }

        public bool SupportsMemoryBackupForFAS()
        {
            return true;
        }

        public bool SupportsMemoryCartridgeOfUpload()
        {
            return IsFC6A || IsMicroSmart;
        }

        /// <summary>
        /// Dial-up and modem shutdown share this rule: false only for FT1A.
        /// </summary>
        public bool SupportsModemDialUpForCommunicationSetting()
        {
            return !IsFT1A;
        }

        public bool SupportsModemShutdownForCommuniationSetting()
        {
            return !IsFT1A;
        }

        public bool SupportsNV4Interface()
        {
            return IsFC6A;
        }

        public bool SupportsNetworkManagementForProjectWindowFAS()
        {
            return IsFC6A || IsFT1AController;
        }

        public bool SupportsNetworkSettingsForFAS()
        {
            return IsFC6A || IsFT1AController;
        }

        public bool SupportsPIDMonitor()
        {
            return true;
        }

        public bool SupportsPLCNetworkSetting()
        {
            return true;
        }

        public bool SupportsPLCSelectionDialog()
        {
            return true;
        }

        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        public bool SupportsProgramProtectionForFAS()
        {
            return true;
        }

        public bool SupportsProgramVerifyOfProgramForRibbonHome()
        {
            return true;
        }

        public bool SupportsPulseMonitor()
        {
            return true;
        }

        public bool SupportsRecipe()
        {
            return GlobalFunctions.IsEnableRecipe(plcType);
        }

        public bool SupportsRemoteIOForFAS()
        {
            return IsFC6A;
        }

        public bool SupportsRunStopControlForFAS()
        {
            return true;
        }

        public bool SupportsRunTimeProgram()
        {
            return IsFC6A || IsMicroSmart;
        }

        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        public bool SupportsSafetyRelayModule()
        {
            return IsFC6A;
        }

        public bool SupportsScript()
        {
            return IsFC6A;
        }

        public bool SupportsSelfDiagnosticForFAS()
        {
            return true;
        }

        public bool SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions()
        {
            return IsFC6A || IsFT1A;
        }

        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            return IsFC6A;
        }

        public bool SupportsTransferForRibbonOnline()
        {
            return true;
        }

        public bool SupportsUploadForRibbonTransfer()
        {
            return true;
        }

        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return IsFC6A;
        }

        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            return IsFC6A;
        }

        public bool SupportsWebServerForProjectWindowFAS()
        {
            return IsFC6A || IsFT1AController;
        }

        public bool SystemSoftwareVersionTextVisible()
        {
            return IsFC6A || IsFT1A;
        }

        /// <summary>Online edit; without force I/O support (the argument) it is still offered where the PLC has it.</summary>
        public bool SupportsOnlineEdit(bool isForceIOSupported)
        {
            return true;
        }

        /// <summary>True for the communication ports (1 origin) the PLC has: 3 on FC6A, 2 on the others.</summary>
        public bool SupportsCommunicationPort(int portNo)
        {
            // Ports count from 1. Example: port 3 is true on FC6A and false elsewhere; port 2 is
            // true everywhere; 0 and negative numbers are false for every type.
            return portNo >= 1 && portNo <= (IsFC6A ? 3 : 2);
        }

        public bool SupportsAnalogIOCartridge(EnumCartridgeSlotType slotType)
        {
            return SupportsCartridgeSlot(slotType);
        }

        public bool SupportsDigitalIOCartridge(EnumCartridgeSlotType slotType)
        {
            return SupportsCartridgeSlot(slotType);
        }

        public bool SupportsCommunicationCartridge(EnumCartridgeSlotType slotType)
        {
            return SupportsCartridgeSlot(slotType);
        }

        /// <summary>
        /// Shared by the analog, digital and communication cartridge answers, so the slot kind
        /// alone decides all three. Example: an FT1A controller gets true for RegularCartridge and
        /// false for HMI, while FC6A gets true for all four kinds.
        /// </summary>
        private bool SupportsCartridgeSlot(EnumCartridgeSlotType slotType)
        {
            switch (slotType)
            {
                case EnumCartridgeSlotType.RegularCartridge:
                    return IsFC6A || IsFT1AController;
                case EnumCartridgeSlotType.HMI:
                case EnumCartridgeSlotType.HardwareHMICartridgeSlot:
                case EnumCartridgeSlotType.NoOfHMISlot:
                    return IsFC6A;
                // Reached by values outside the enum, such as a cast integer; these answer false
                // rather than throwing.
                default:
                    return false;
            }
        }

        /// <summary>
        /// True when the ribbon shows the expansion module (or cartridge) button; the texts give
        /// the error shown otherwise and the display format file (none here).
        /// </summary>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string errorMessage, out string displayFormatPath)
        {
            // Both out texts are set to empty before the result is known, because C# requires them
            // to be assigned. Callers get empty texts whether the answer is true or false.
            errorMessage = string.Empty;
            displayFormatPath = string.Empty;
            // Two tests joined by or. Example: an FT1A controller whose configuration mode is None
            // still gets true through the second test; FC6A (Editable) and FC4A or FC5A (dialog)
            // get true through the first.
            return GetModuleConfigurationMode() != EnumModuleConfigurationMode.None || IsFT1AController;
        }

        public EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            // FC6A is tested first and is the only type with both cartridges and modules. An FT1A
            // controller gets cartridges only; FC4A and FC5A get None here, even though
            // GetModuleConfigurationMode gives them the dialog mode.
            if (IsFC6A)
            {
                return EnumModulesCartridgesSupportedTypes.CartridgesAndModulesSupported;
            }
            return IsFT1AController ? EnumModulesCartridgesSupportedTypes.CartridgesSupported : EnumModulesCartridgesSupportedTypes.None;
        }

        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            // FC6A takes Editable before the other tests run. FT1A_X40 and FT1A_X48 are named one
            // by one to join the MicroSmart families in the dialog mode; every other type gets
            // None.
            if (IsFC6A)
            {
                return EnumModuleConfigurationMode.Editable;
            }
            return IsMicroSmart || plcType == EnumPLCTypes.FT1A_X40 || plcType == EnumPLCTypes.FT1A_X48 ? EnumModuleConfigurationMode.ModuleConfigurationDialog : EnumModuleConfigurationMode.None;
        }

        public EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction()
        {
            // The same three-way choice is used for the PULS, PWM, RAMP and ZRN dialogs: FC6A gets
            // unlimited operands, any FT1A type limited operands, and every other type the old
            // style. A change to one rule needs the same change in the other three methods.
            return IsFC6A ? EnumPULSDialogBoxStyleTypes.NEW_UNLIMITED_OPERANDS : IsFT1A ? EnumPULSDialogBoxStyleTypes.NEW_LIMITED_OPERANDS : EnumPULSDialogBoxStyleTypes.OLD;
        }

        public EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction()
        {
            return IsFC6A ? EnumPWMDialogBoxStyleTypes.NEW_UNLIMITED_OPERANDS : IsFT1A ? EnumPWMDialogBoxStyleTypes.NEW_LIMITED_OPERANDS : EnumPWMDialogBoxStyleTypes.OLD;
        }

        public EnumRAMPDialogBoxStyleTypes GetDialogBoxStyleForRAMPInstruction()
        {
            return IsFC6A ? EnumRAMPDialogBoxStyleTypes.NEW_UNLIMITED_OPERANDS : IsFT1A ? EnumRAMPDialogBoxStyleTypes.NEW_LIMITED_OPERANDS : EnumRAMPDialogBoxStyleTypes.OLD;
        }

        public EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction()
        {
            return IsFC6A ? EnumZRNDialogBoxStyleTypes.NEW_UNLIMITED_OPERANDS : IsFT1A ? EnumZRNDialogBoxStyleTypes.NEW_LIMITED_OPERANDS : EnumZRNDialogBoxStyleTypes.OLD;
        }

        /// <summary>Program sizes count in words on FT1A, in bytes elsewhere.</summary>
        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            // Example: on FT1A a size of 100 counts 100 words; on FC5A, 100 bytes.
            return IsFT1A ? EnumMnemonicsAddressUnit.Word : EnumMnemonicsAddressUnit.Byte;
        }

        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return EnumNameAndCtrlSaveAsButton.SaveAs;
        }

        /// <summary>Name of a new project file.</summary>
        public string GetDefaultProjectName()
        {
            // One fixed name for every PLC type.
            return "Project1.zld";
        }

        /// <summary>Largest user program: 640 KB on FC6A; 128 KB (when enabled) or 64 KB elsewhere.</summary>
        public long GetMaxUserProgramSize(bool is128kbEnabled)
        {
            if (IsFC6A)
            {
                // Counted in bytes with long arithmetic: 640 × 1024 = 655360. The flag does not
                // affect FC6A.
                return 640L * 1024;
            }
            // Every type other than FC6A: 128 × 1024 = 131072 when the flag is set, otherwise 64 ×
            // 1024 = 65536.
            return is128kbEnabled ? 128L * 1024 : 64L * 1024;
        }

        /// <summary>Largest comment data the PLC keeps.</summary>
        public long GetMaxCommentDataSize(bool is128kbEnabled)
        {
            // The limit comes from GlobalFunctions for the stored PLC type.
            return GlobalFunctions.GetCommentFileMaxSize(plcType);
        }

        /// <summary>Maintenance port of the Ethernet port settings.</summary>
        public int GetEthernetPortSettingDefaultPortNo()
        {
            // Same number as the pass-through port, but the two are separate methods: changing one
            // leaves the other as it is.
            return 2101;
        }

        /// <summary>Port the monitor uses when it passes through another device.</summary>
        public int GetPortNumberForPassThrough()
        {
            return 2101;
        }

        public string GetResourceIDForCPUModule()
        {
            // One resource key for every PLC type.
            return "CPU";
        }

        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType displayType)
        {
            // One resource key for every PLC type.
            return "INPUTSOUTOUT_0";
        }

        /// <summary>Special data registers of an analog cartridge (none known here).</summary>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            // A new list on each call, so a caller that adds to it changes nothing another caller
            // sees.
            return new List<string>();
        }

        /// <summary>Input addresses of a cartridge slot on the CPU (none known here).</summary>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            // Like every range method below, this gives a new, empty list for every PLC type and
            // slot, so a loop over the result does nothing.
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// The four IOREF range methods follow the same rule: a new empty list for every PLC type.
        /// </summary>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            return new List<int>();
        }

        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }
    }
}

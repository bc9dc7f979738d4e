using System;
using System.Collections.Generic;
using System.Linq;
using TCE.ICore.Data;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DataClasses.ExpansionModules
{
    /// <summary>
    /// The module configuration of an FC6A project, and the model names of the FC6A modules and
    /// cartridges sorted by kind. Line 0 of FC6AExpansionModuleList holds the CPU: the HMI module
    /// place first (empty when none is used), the cartridge base module when used, the CPU module,
    /// then the expansion modules; every further line starts with its connection module.
    /// </summary>
    public class FC6AExpansionModulesInfo : IFC6AExpansionModulesInfo
    {
        #region Constants
        public const string FC6A_N08B1 = "FC6A-N08B1";
        public const string FC6A_N16B1 = "FC6A-N16B1";
        public const string FC6A_N16B3 = "FC6A-N16B3";
        public const string FC6A_N32B3 = "FC6A-N32B3";
        public const string FC6A_N08A11 = "FC6A-N08A11";
        public const string FC6A_R081 = "FC6A-R081";
        public const string FC6A_R161 = "FC6A-R161";
        public const string FC6A_T08P1 = "FC6A-T08P1";
        public const string FC6A_T16P1 = "FC6A-T16P1";
        public const string FC6A_T16P3 = "FC6A-T16P3";
        public const string FC6A_T32P3 = "FC6A-T32P3";
        public const string FC6A_M08BR1 = "FC6A-M08BR1";
        public const string FC6A_M24BR1 = "FC6A-M24BR1";
        public const string FC6A_T08K1 = "FC6A-T08K1";
        public const string FC6A_T16K1 = "FC6A-T16K1";
        public const string FC6A_T16K3 = "FC6A-T16K3";
        public const string FC6A_T32K3 = "FC6A-T32K3";
        public const string FC6A_N08B4 = "FC6A-N08B4";
        public const string FC6A_N16B4 = "FC6A-N16B4";
        public const string FC6A_N08A14 = "FC6A-N08A14";
        public const string FC6A_R084 = "FC6A-R084";
        public const string FC6A_R164 = "FC6A-R164";
        public const string FC6A_T08P4 = "FC6A-T08P4";
        public const string FC6A_T16P4 = "FC6A-T16P4";
        public const string FC6A_T08K4 = "FC6A-T08K4";
        public const string FC6A_T16K4 = "FC6A-T16K4";
        public const string FC6A_M08BR4 = "FC6A-M08BR4";
        public const string FC6A_M24BR4 = "FC6A-M24BR4";
        public const string FC6A_J2C1 = "FC6A-J2C1";
        public const string FC6A_J4A1 = "FC6A-J4A1";
        public const string FC6A_J8A1 = "FC6A-J8A1";
        public const string FC6A_K4A1 = "FC6A-K4A1";
        public const string FC6A_L06A1 = "FC6A-L06A1";
        public const string FC6A_L03CN1 = "FC6A-L03CN1";
        public const string FC6A_J4CN1 = "FC6A-J4CN1";
        public const string FC6A_J8CU1 = "FC6A-J8CU1";
        public const string FC6A_J4CH1Y = "FC6A-J4CH1Y";
        public const string FC6A_K2A1 = "FC6A-K2A1";
        public const string FC6A_J2C4 = "FC6A-J2C4";
        public const string FC6A_J4A4 = "FC6A-J4A4";
        public const string FC6A_J8A4 = "FC6A-J8A4";
        public const string FC6A_K4A4 = "FC6A-K4A4";
        public const string FC6A_L06A4 = "FC6A-L06A4";
        public const string FC6A_L03CN4 = "FC6A-L03CN4";
        public const string FC6A_J4CN4 = "FC6A-J4CN4";
        public const string FC6A_J8CU4 = "FC6A-J8CU4";
        public const string FC6A_J4CH4Y = "FC6A-J4CH4Y";
        public const string FC6A_K2A4 = "FC6A-K2A4";
        public const string FC6A_F2MR1 = "FC6A-F2MR1";
        public const string FC6A_F2M1 = "FC6A-F2M1";
        public const string FC6A_F2MR4 = "FC6A-F2MR4";
        public const string FC6A_F2M4 = "FC6A-F2M4";
        public const string FC6A_SIF52 = "FC6A-SIF52";
        public const string FC6A_SIF524 = "FC6A-SIF524";
        public const string FC6A_SAK64 = "FC6A-SAK64";
        public const string FC6A_EXM1M = "FC6A-EXM1M";
        public const string FC6A_EXM1S = "FC6A-EXM1S";
        public const string FC6A_EXM1S4 = "FC6A-EXM1S4";
        public const string FC6A_EXM2 = "FC6A-EXM2";
        public const string FC6A_EXM24 = "FC6A-EXM24";
        public const string FC6A_PH1 = "FC6A-PH1";
        public const string FC6A_HPH1 = "FC6A-HPH1";
        public const string FC6A_PJ2A = "FC6A-PJ2A";
        public const string FC6A_PJ2CP = "FC6A-PJ2CP";
        public const string FC6A_PK2AV = "FC6A-PK2AV";
        public const string FC6A_PK2AW = "FC6A-PK2AW";
        public const string FC6A_PN4 = "FC6A-PN4";
        public const string FC6A_PMS4 = "FC6A-PMS4";
        public const string FC6A_PMK4 = "FC6A-PMK4";
        public const string FC6A_PTS4 = "FC6A-PTS4";
        public const string FC6A_PTK4 = "FC6A-PTK4";
        public const string FC6A_PC1 = "FC6A-PC1";
        public const string FC6A_PC3 = "FC6A-PC3";
        public const string FC6A_PC4 = "FC6A-PC4";

        /// <summary>
        /// Number of cartridge slots the cartridge list holds (slot 1 and 2 on the CPU or the
        /// cartridge base, slot 3 on the HMI module).
        /// </summary>
        private const int CartridgeSlotCount = 3;

        private static readonly string[] DigitalIOModules = { FC6A_N08B1, FC6A_N16B1, FC6A_N16B3, FC6A_N32B3, FC6A_N08A11, FC6A_R081, FC6A_R161, FC6A_T08P1, FC6A_T16P1, FC6A_T16P3, FC6A_T32P3, FC6A_M08BR1, FC6A_M24BR1, FC6A_T08K1, FC6A_T16K1, FC6A_T16K3, FC6A_T32K3, FC6A_N08B4, FC6A_N16B4, FC6A_N08A14, FC6A_R084, FC6A_R164, FC6A_T08P4, FC6A_T16P4, FC6A_T08K4, FC6A_T16K4, FC6A_M08BR4, FC6A_M24BR4 };
        private static readonly string[] AnalogIOModules = { FC6A_J2C1, FC6A_J4A1, FC6A_J8A1, FC6A_K4A1, FC6A_L06A1, FC6A_L03CN1, FC6A_J4CN1, FC6A_J8CU1, FC6A_J4CH1Y, FC6A_K2A1, FC6A_J2C4, FC6A_J4A4, FC6A_J8A4, FC6A_K4A4, FC6A_L06A4, FC6A_L03CN4, FC6A_J4CN4, FC6A_J8CU4, FC6A_J4CH4Y, FC6A_K2A4 };
        private static readonly string[] PIDModules = { FC6A_F2MR1, FC6A_F2M1, FC6A_F2MR4, FC6A_F2M4 };
        private static readonly string[] CommunicationModules = { FC6A_SIF52, FC6A_SIF524 };
        private static readonly string[] SafetyRelayModules = { FC6A_SAK64 };
        private static readonly string[] ExpansionMasterModules = { FC6A_EXM1M };
        private static readonly string[] ExpansionSlaveModules = { FC6A_EXM1S, FC6A_EXM1S4 };
        private static readonly string[] ExpansionBoosterModules = { FC6A_EXM2, FC6A_EXM24 };
        private static readonly string[] HMIModules = { FC6A_PH1 };
        private static readonly string[] CartridgeBaseModules = { FC6A_HPH1 };
        private static readonly string[] AnalogCartridges = { FC6A_PJ2A, FC6A_PJ2CP, FC6A_PK2AV, FC6A_PK2AW };
        private static readonly string[] DigitalIOCartridges = { FC6A_PN4, FC6A_PMS4, FC6A_PMK4, FC6A_PTS4, FC6A_PTK4 };
        private static readonly string[] CommunicationCartridges = { FC6A_PC1, FC6A_PC3, FC6A_PC4 };
        // No file names the model of the Bluetooth communication cartridge.
        private static readonly string[] BluetoothCartridges = { };
        // The kinds of the PID models without terminal digit (FC6A-F2MR, FC6A-F2M), as the temperature module dialog knows them.
        private static readonly MicroSmartExpansionModuleType[] PIDModuleKinds = { MicroSmartExpansionModuleType.FC5A_F2MR2, MicroSmartExpansionModuleType.FC5A_F2M2 };
        #endregion

        #region Members
        private List<List<IFC6AExpansionModule>> fc6AExpansionModuleList;
        private List<IFC6AExpansionModule> fc6AAnalogCartridgeList;
        private List<DeviceInfo> crwData;
        #endregion

        /// <summary>
        /// A configuration with the CPU of the current PLC alone: no HMI module, no expansion
        /// module and every cartridge slot empty.
        /// </summary>
        public FC6AExpansionModulesInfo()
        {
            fc6AExpansionModuleList = new List<List<IFC6AExpansionModule>>();
            fc6AExpansionModuleList.Add(new List<IFC6AExpansionModule>());
            fc6AExpansionModuleList[0].Add(new FC6AHMIModule(string.Empty));
            fc6AExpansionModuleList[0].Add(new FC6ACPUModule(GlobalFunctions.CurrentPLC));

            fc6AAnalogCartridgeList = new List<IFC6AExpansionModule>();
            for (int slot = 0; slot < CartridgeSlotCount; slot++)
            {
                fc6AAnalogCartridgeList.Add(null);
            }
        }

        #region IFC6AExpansionModulesInfo implementation
        public List<List<IFC6AExpansionModule>> FC6AExpansionModuleList
        {
            get
            {
                return this.fc6AExpansionModuleList;
            }
            set
            {
                this.fc6AExpansionModuleList = value;
            }
        }

        public List<IFC6AExpansionModule> FC6AAnalogCartridgeList
        {
            get
            {
                return this.fc6AAnalogCartridgeList;
            }
            set
            {
                this.fc6AAnalogCartridgeList = value;
            }
        }

        /// <summary>
        /// The cross reference data of the devices of the modules, shown as their used count.
        /// </summary>
        public List<DeviceInfo> CrwData
        {
            get
            {
                return this.crwData;
            }
            set
            {
                this.crwData = value;
            }
        }

        public bool IsConnectionModule(int moduleIndex, int lineIndex)
        {
            return GetModule(moduleIndex, lineIndex) is FC6AConnectionModule;
        }

        public bool IsBoosterModule(int moduleIndex, int lineIndex)
        {
            return GetModule(moduleIndex, lineIndex) is FC6ABoosterModule;
        }

        public bool IsCartridgeBaseModule(int moduleIndex, int lineIndex)
        {
            return GetModule(moduleIndex, lineIndex) is FC6ACartridgeBaseModule;
        }
        #endregion

        #region Module positions
        /// <summary>
        /// Index of the CPU module on line 0, -1 when there is none.
        /// </summary>
        public int GetCPUModuleIndex()
        {
            return fc6AExpansionModuleList[0].FindIndex(module => module is FC6ACPUModule);
        }

        /// <summary>
        /// Index of the cartridge base module on line 0, -1 when there is none.
        /// </summary>
        public int GetCartridgeBaseModuleIndex()
        {
            return fc6AExpansionModuleList[0].FindIndex(module => module is FC6ACartridgeBaseModule);
        }

        public bool IsExistCartridgeBaseModule()
        {
            return GetCartridgeBaseModuleIndex() >= 0;
        }

        /// <summary>
        /// Index of the first expansion interface (booster) module of a line, -1 when there is none.
        /// </summary>
        public int GetExpansionInterfaceModuleIndex(int lineIndex)
        {
            return fc6AExpansionModuleList[lineIndex].FindIndex(module => module != null && IsExpansionInterfaceModule(module.FC6AExpansionModuleType));
        }

        /// <summary>
        /// Index of the expansion master module; only the CPU line holds one. -1 when there is none.
        /// </summary>
        public int GetExpansionMasterModuleIndex()
        {
            return fc6AExpansionModuleList[0].FindIndex(module => module != null && IsExpansionMasterModule(module.FC6AExpansionModuleType));
        }

        /// <summary>
        /// The slot number of a module on its line, counted from 1 over the modules that take a
        /// slot (I/O, PID, communication and safety relay modules); connection, booster and
        /// cartridge base modules take none. Example: [booster, analog, cartridge base, digital]
        /// gives the digital module slot 2.
        /// </summary>
        public int GetSlotNo(int lineIndex, int moduleIndex)
        {
            int slotNo = 1;
            for (int index = 0; index < moduleIndex; index++)
            {
                if (IsSlotModule(fc6AExpansionModuleList[lineIndex][index]))
                {
                    slotNo++;
                }
            }
            return slotNo;
        }

        /// <summary>
        /// The place on the line of the module with the given slot number (see GetSlotNo), -1
        /// when no module has it.
        /// </summary>
        public int ConvertSlotNoToModuleIndex(int lineIndex, int slotNo)
        {
            int currentSlotNo = 0;
            for (int index = 0; index < fc6AExpansionModuleList[lineIndex].Count; index++)
            {
                if (IsSlotModule(fc6AExpansionModuleList[lineIndex][index]))
                {
                    currentSlotNo++;
                    if (currentSlotNo == slotNo)
                    {
                        return index;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// The number of a module counted over all lines from 1: the slot modules of the lines
        /// before it and its slot number on its own line (see GetSlotNo). The function area
        /// settings keep the modules' data in this order.
        /// </summary>
        public int GetExpansionModuleTotalNo(int lineIndex, int moduleIndex)
        {
            return GetExpansionModuleTotalNoEx(lineIndex, GetSlotNo(lineIndex, moduleIndex));
        }

        /// <summary>
        /// As GetExpansionModuleTotalNo, for the module with the given slot number on the line.
        /// </summary>
        public int GetExpansionModuleTotalNoEx(int lineIndex, int slotNo)
        {
            int totalNo = slotNo;
            for (int line = 0; line < lineIndex; line++)
            {
                totalNo += GetModuleCount(line);
            }
            return totalNo;
        }

        /// <summary>
        /// The number of modules on the line that take a slot.
        /// </summary>
        public int GetModuleCount(int lineIndex)
        {
            return fc6AExpansionModuleList[lineIndex].Count(IsSlotModule);
        }

        /// <summary>
        /// The number of cartridge base modules on the CPU line (they stand before the CPU).
        /// </summary>
        public int GetCartridgeModuleCount()
        {
            return fc6AExpansionModuleList[0].Count(module => module != null && IsCartridgeBaseModule(module.FC6AExpansionModuleType));
        }

        private static bool IsSlotModule(IFC6AExpansionModule module)
        {
            return module != null && IsExpansionModule(module.FC6AExpansionModuleType);
        }

        /// <summary>
        /// The temperature (PID) blocks of the PID module at the given place.
        /// </summary>
        public ITemperatureModuleBlocks GetPIDExpansionModuleData(int moduleIndex, int lineIndex)
        {
            return ((FC6APIDModule)fc6AExpansionModuleList[lineIndex][moduleIndex]).PIDModuleBlock;
        }

        private IFC6AExpansionModule GetModule(int moduleIndex, int lineIndex)
        {
            if (lineIndex < 0 || lineIndex >= fc6AExpansionModuleList.Count ||
                moduleIndex < 0 || moduleIndex >= fc6AExpansionModuleList[lineIndex].Count)
            {
                return null;
            }
            return fc6AExpansionModuleList[lineIndex][moduleIndex];
        }
        #endregion

        #region Module type codes
        /// <summary>
        /// Models whose type code (byte 0 of a module's settings, and what the PLC reports for a
        /// slot) stands for a model without its terminal digit; the terminal digit is the last
        /// digit of the name (FC6AExpansionModuleTerminalType). The codes are written in no file:
        /// they are numbered here in list order from 1, passing the codes FC6AExpansionModuleType and ExpansionModuleType
        /// names.
        /// </summary>
        private static readonly List<string> TypeCodeModels = DigitalIOModules.Concat(AnalogIOModules).Concat(PIDModules)
            .Concat(CommunicationModules).Concat(SafetyRelayModules).Select(GetModelWithoutTerminal).Distinct().ToList();

        private static readonly List<byte> TypeCodes = NumberTypeCodes(TypeCodeModels.Count);

        private static List<byte> NumberTypeCodes(int count)
        {
            List<byte> codes = new List<byte>();
            for (int code = 1; codes.Count < count; code++)
            {
                if (!Enum.IsDefined(typeof(FC6AExpansionModuleType), (byte)code) && !Enum.IsDefined(typeof(ExpansionModuleType), (byte)code))
                    codes.Add((byte)code);
            }
            return codes;
        }

        private static string GetModelWithoutTerminal(string model)
        {
            int index = model.LastIndexOfAny("0123456789".ToCharArray());
            return index < 0 ? model : model.Remove(index, 1);
        }

        private static FC6AExpansionModuleType GetExpansionModuleType(string model)
        {
            int index = string.IsNullOrEmpty(model) ? -1 : TypeCodeModels.IndexOf(GetModelWithoutTerminal(model));
            return index < 0 ? FC6AExpansionModuleType.NONE : (FC6AExpansionModuleType)TypeCodes[index];
        }

        /// <summary>
        /// The model of a type code and terminal type; empty when none is listed.
        /// </summary>
        public static string GetModelFromType(FC6AExpansionModuleType moduleType, FC6AExpansionModuleTerminalType terminalType)
        {
            foreach (string model in DigitalIOModules.Concat(AnalogIOModules).Concat(PIDModules).Concat(CommunicationModules).Concat(SafetyRelayModules))
            {
                if (GetExpansionModuleType(model) == moduleType && GetTerminalType(model) == terminalType)
                    return model;
            }
            return string.Empty;
        }

        private static string GetModelFromType(FC6AExpansionModuleType moduleType)
        {
            int index = TypeCodes.IndexOf((byte)moduleType);
            if (index < 0)
                return string.Empty;
            return DigitalIOModules.Concat(AnalogIOModules).Concat(PIDModules).Concat(CommunicationModules).Concat(SafetyRelayModules)
                .First(model => GetModelWithoutTerminal(model) == TypeCodeModels[index]);
        }

        public static FC6AExpansionModuleTerminalType GetTerminalType(string model)
        {
            int index = string.IsNullOrEmpty(model) ? -1 : model.LastIndexOfAny("0123456789".ToCharArray());
            return index < 0 ? (FC6AExpansionModuleTerminalType)0 : (FC6AExpansionModuleTerminalType)(model[index] - '0');
        }

        public static FC6AExpansionModuleType GetExpansionModuleTypeForDigitalModule(string model)
        {
            return IsDigitalIOModule(model) ? GetExpansionModuleType(model) : FC6AExpansionModuleType.NONE;
        }

        public static FC6AExpansionModuleType GetExpansionModuleTypeForAnalogModule(string model)
        {
            return IsAnalogIOModule(model) || IsPIDModule(model) ? GetExpansionModuleType(model) : FC6AExpansionModuleType.NONE;
        }

        public static FC6AExpansionModuleType GetExpansionModuleTypeForCommunicationModule(string model)
        {
            return IsCommunicationModule(model) ? GetExpansionModuleType(model) : FC6AExpansionModuleType.NONE;
        }

        public static FC6AExpansionModuleType GetExpansionModuleTypeForSafetyRelayModule(string model)
        {
            return IsSafetyRelayModule(model) ? GetExpansionModuleType(model) : FC6AExpansionModuleType.NONE;
        }

        public static bool IsDigitalIOModule(FC6AExpansionModuleType moduleType)
        {
            return IsDigitalIOModule(GetModelFromType(moduleType));
        }

        public static bool IsAnalogIOModule(FC6AExpansionModuleType moduleType)
        {
            string model = GetModelFromType(moduleType);
            return IsAnalogIOModule(model) || IsPIDModule(model);
        }

        public static bool IsCommunicationModule(FC6AExpansionModuleType moduleType)
        {
            return IsCommunicationModule(GetModelFromType(moduleType));
        }

        public static bool IsSafetyRelayModule(FC6AExpansionModuleType moduleType)
        {
            return IsSafetyRelayModule(GetModelFromType(moduleType));
        }

        /// <summary>
        /// Byte 4 of a digital module's settings: 1 input only (N), 2 output only (R, T), 3 mixed
        /// (M), after the letter that follows "FC6A-"; 0 for any other model. The values are
        /// written in no file.
        /// </summary>
        public static int GetDigitalModuleTypeData(string model)
        {
            if (!IsDigitalIOModule(model))
                return 0;
            switch (model.Substring("FC6A-".Length, 1))
            {
                case "N":
                    return 1;
                case "R":
                case "T":
                    return 2;
                case "M":
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The display name (model) of an analog or PID module from its type code and terminal
        /// type.
        /// </summary>
        public static string SetExpansionModuleTypeForAnalogPIDModule(FC6AExpansionModuleType moduleType, FC6AExpansionModuleTerminalType terminalType)
        {
            return GetModelFromType(moduleType, terminalType);
        }

        public static FC6AExpansionModuleTerminalType GetTerminalTypeForAnalogPIDModule(string model)
        {
            return GetTerminalType(model);
        }

        /// <summary>
        /// The module kind the temperature (PID) module dialog shows: OTHER_MODULES for any model
        /// that is no PID module.
        /// </summary>
        public static MicroSmartExpansionModuleType GetMicroSmartExpansionModuleTypeForPIDModule(string model)
        {
            int index = PIDModules.Select(GetModelWithoutTerminal).Distinct().ToList().IndexOf(string.IsNullOrEmpty(model) ? null : GetModelWithoutTerminal(model));
            return index < 0 ? MicroSmartExpansionModuleType.OTHER_MODULES : PIDModuleKinds[index];
        }

        public static string GetPIDModuleNameFromMicroSmartExpansionModuleType(MicroSmartExpansionModuleType moduleType, FC6AExpansionModuleTerminalType terminalType)
        {
            int index = Array.IndexOf(PIDModuleKinds, moduleType);
            if (index < 0)
                return string.Empty;
            string modelWithoutTerminal = PIDModules.Select(GetModelWithoutTerminal).Distinct().ElementAt(index);
            return PIDModules.FirstOrDefault(model => GetModelWithoutTerminal(model) == modelWithoutTerminal && GetTerminalType(model) == terminalType) ?? string.Empty;
        }

        /// <summary>
        /// Data format of an analog channel (bits 5-6 of its settings byte): 0 binary data, 1
        /// optional range, 2 Celsius, 3 Fahrenheit, as the cartridge settings hold it.
        /// </summary>
        public static string SetDataTypeFromFASData(int dataFormat, string signalType, string model)
        {
            WindLDR.Globals.ResourceManagement.XMLResourceManager resourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default;
            switch (dataFormat)
            {
                case 1:
                    return resourceManager.GetMLString("IDS_ANST_OPTIONAL_RANGE", "Optional range");
                case 2:
                    return resourceManager.GetMLString("ANALOG_PARAM_CONFIG_C_UNIT_0", "Celsius (°C)");
                case 3:
                    return resourceManager.GetMLString("ANALOG_PARAM_CONFIG_F_UNIT_0", "Fahrenheit (°F)");
                default:
                    return resourceManager.GetMLString("IDS_ANST_12BIT", "Binary data");
            }
        }
        #endregion

        #region CPU modules
        /// <summary>
        /// The CPU models the module editor offers; the CPU module type that the function area
        /// settings keep is the place in this list from 1 (0 = none chosen).
        /// </summary>
        private static readonly string[] CPUModules = {
            "FC6A-C16K1CE", "FC6A-C16K1DE", "FC6A-C16K4CE", "FC6A-C16K4DE", "FC6A-C16P1CE", "FC6A-C16P1DE", "FC6A-C16P4CE", "FC6A-C16P4DE",
            "FC6A-C16R1AE", "FC6A-C16R1CE", "FC6A-C16R1DE", "FC6A-C16R4AE", "FC6A-C16R4CE", "FC6A-C16R4DE",
            "FC6A-C24K1CE", "FC6A-C24K4CE", "FC6A-C24P1CE", "FC6A-C24P4CE", "FC6A-C24R1AE", "FC6A-C24R1CE", "FC6A-C24R4AE", "FC6A-C24R4CE",
            "FC6A-C40K1CE", "FC6A-C40K1CEJ", "FC6A-C40K1DE", "FC6A-C40K1DEJ", "FC6A-C40K4CE", "FC6A-C40K4CEJ", "FC6A-C40K4DE", "FC6A-C40K4DEJ",
            "FC6A-C40P1CE", "FC6A-C40P1CEJ", "FC6A-C40P1DE", "FC6A-C40P1DEJ", "FC6A-C40P4CE", "FC6A-C40P4CEJ", "FC6A-C40P4DE", "FC6A-C40P4DEJ",
            "FC6A-C40R1AE", "FC6A-C40R1AEJ", "FC6A-C40R1CE", "FC6A-C40R1CEJ", "FC6A-C40R1DE", "FC6A-C40R1DEJ",
            "FC6A-C40R4AE", "FC6A-C40R4AEJ", "FC6A-C40R4CE", "FC6A-C40R4CEJ", "FC6A-C40R4DE", "FC6A-C40R4DEJ" };

        public static int GetCPUModuleTypeFromString(string model)
        {
            return Array.IndexOf(CPUModules, model) + 1;
        }

        public static string GetCPUModuleStringFromType(int cpuModuleType)
        {
            return cpuModuleType >= 1 && cpuModuleType <= CPUModules.Length ? CPUModules[cpuModuleType - 1] : string.Empty;
        }

        /// <summary>
        /// The CPU module type of a PLC's first model in this list ("FC6A-C16" gives FC6A-C16K1CE's); 0 when it has none.
        /// </summary>
        public static int GetCPUModuleTypeFromPLCName(string plcName)
        {
            return Array.FindIndex(CPUModules, model => model.StartsWith(plcName)) + 1;
        }

        /// <summary>
        /// The width of a CPU model from the module catalogue; 0 when it lists none.
        /// </summary>
        public static int GetLateralDimensionForCPUModule(string model)
        {
            FC6AExpansionModuleList catalogue = WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetFC6AExpansionModuleList();
            if (catalogue == null)
                return 0;
            foreach (FC6AExpansionModuleList.ModuleRow row in catalogue.Module.Rows)
            {
                int width;
                if (row.ModuleTypeNo == model && int.TryParse(row.LateralDimension, out width))
                    return width;
            }
            return 0;
        }
        #endregion

        #region FC4A-compatible mode
        /// <summary>
        /// For each FC4A module an analog module can stand in for, the offsets from the module's
        /// first data register of the data and status register of each row (two a row). The
        /// layout is written in no file: the registers follow each other as outside FC4A mode.
        /// </summary>
        public static readonly Dictionary<WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType, uint[]> FC4ACompatibleModeDeviceOffset =
            new Dictionary<WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType, uint[]>
            {
                { WindLDR.Globals.Constants.Constant.FC4ACompatibleModuleType.TwoChannel4To20MAOutputModule, new uint[] { 0, 1 } },
            };
        #endregion

        #region Cartridge addresses
        /// <summary>
        /// The data register of an analog cartridge channel: channelIndex counts two channels a
        /// slot ((slot - 1) * 2 + channel); the registers are the slot's special data registers.
        /// Empty when none is known for the slot.
        /// </summary>
        public static string GetAnalogCartridgeAddress(EnumAnalogType analogType, int channelIndex)
        {
            List<string> registers = PLCTypeDependentFunctionality.Instance.GetDataSpecialDataRegistersForAnalogIOCartridges((EnumCartridgeSlotNo)(channelIndex / 2 + 1));
            return channelIndex % 2 < registers.Count ? registers[channelIndex % 2] : string.Empty;
        }
        #endregion

        #region What the PLC supports
        /// <summary>
        /// Expansion modules a line takes without an expansion interface (booster) module. The
        /// number is written in no file: 7 for a PLC that takes expansion modules, 0 otherwise.
        /// </summary>
        public const int ModulesWithoutBooster = 7;

        public int GetNoOfModulesSupportedByPLCWithoutBooster(int lineIndex)
        {
            return PLCTypeDependentFunctionality.Instance.SupportsExpansionModules() ? ModulesWithoutBooster : 0;
        }

        /// <summary>
        /// Communication modules: two ports each after the three CPU ports, of the 33 ports of a
        /// book CPU module or the 9 of another FC6A (FixProblematicOption).
        /// </summary>
        public static int GetNoOfCommunicationModulesSupportedByPLC(EnumPLCTypes plcType)
        {
            if (GlobalFunctions.IsFC6ABookStandard(plcType))
                return (33 - 3) / 2;
            if (GlobalFunctions.IsFC6A(plcType))
                return (9 - 3) / 2;
            return 0;
        }

        public static bool IsBoosterModuleSupportedForCurrentPLC()
        {
            return PLCTypeDependentFunctionality.Instance.SupportsExpansionModules();
        }

        public static bool IsHMIModuleSupportedForCurrentPLC()
        {
            return PLCTypeDependentFunctionality.Instance.SupportsHMIModule();
        }

        public static bool IsCartridgeSlotSupported(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsFC6A(plcType);
        }

        public static bool IsCartridgeSlot2Supported(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsFC6A(plcType);
        }

        /// <summary>
        /// The expansion modules of a line, and the booster modules among its modules.
        /// </summary>
        public void GetModuleCount(int lineIndex, out int moduleCount, out int boosterCount)
        {
            moduleCount = GetModuleCount(lineIndex);
            boosterCount = fc6AExpansionModuleList[lineIndex].Count(module => module is FC6ABoosterModule);
        }
        #endregion

        #region Model names by kind
        /// <summary>
        /// Digital input, output and mixed I/O modules.
        /// </summary>
        public static bool IsDigitalIOModule(string moduleType)
        {
            return DigitalIOModules.Contains(moduleType);
        }

        /// <summary>
        /// Analog I/O modules.
        /// </summary>
        public static bool IsAnalogIOModule(string moduleType)
        {
            return AnalogIOModules.Contains(moduleType);
        }

        /// <summary>
        /// PID (temperature control) modules.
        /// </summary>
        public static bool IsPIDModule(string moduleType)
        {
            return PIDModules.Contains(moduleType);
        }

        /// <summary>
        /// Serial communication modules.
        /// </summary>
        public static bool IsCommunicationModule(string moduleType)
        {
            return CommunicationModules.Contains(moduleType);
        }

        /// <summary>
        /// Safety relay modules.
        /// </summary>
        public static bool IsSafetyRelayModule(string moduleType)
        {
            return SafetyRelayModules.Contains(moduleType);
        }

        /// <summary>
        /// The expansion interface master module, placed on the CPU line.
        /// </summary>
        public static bool IsExpansionMasterModule(string moduleType)
        {
            return ExpansionMasterModules.Contains(moduleType);
        }

        /// <summary>
        /// Expansion interface slave modules, each starting a further line.
        /// </summary>
        public static bool IsExpansionSlaveModule(string moduleType)
        {
            return ExpansionSlaveModules.Contains(moduleType);
        }

        /// <summary>
        /// Expansion interface (booster) modules, after which more modules may follow on a line.
        /// </summary>
        public static bool IsExpansionBoosterModule(string moduleType)
        {
            return ExpansionBoosterModules.Contains(moduleType);
        }

        /// <summary>
        /// Expansion interface modules, the booster modules; master and slave modules are asked for apart.
        /// </summary>
        public static bool IsExpansionInterfaceModule(string moduleType)
        {
            return ExpansionBoosterModules.Contains(moduleType);
        }

        /// <summary>
        /// The HMI module, placed first on the CPU line.
        /// </summary>
        public static bool IsHMIModule(string moduleType)
        {
            return HMIModules.Contains(moduleType);
        }

        /// <summary>
        /// The cartridge base module, placed before the CPU.
        /// </summary>
        public static bool IsCartridgeBaseModule(string moduleType)
        {
            return CartridgeBaseModules.Contains(moduleType);
        }

        /// <summary>
        /// Analog I/O cartridges.
        /// </summary>
        public static bool IsAnalogCartridge(string moduleType)
        {
            return AnalogCartridges.Contains(moduleType);
        }

        /// <summary>
        /// Digital I/O cartridges.
        /// </summary>
        public static bool IsDigitalIOCartridge(string moduleType)
        {
            return DigitalIOCartridges.Contains(moduleType);
        }

        /// <summary>
        /// Communication cartridges.
        /// </summary>
        public static bool IsCommunicationCartridge(string moduleType)
        {
            return CommunicationCartridges.Contains(moduleType);
        }

        public static bool IsBluetoothCartridge(string moduleType)
        {
            return BluetoothCartridges.Contains(moduleType);
        }

        /// <summary>
        /// Modules that take an expansion slot after the CPU: I/O, PID, communication and safety
        /// relay modules.
        /// </summary>
        public static bool IsExpansionModule(string moduleType)
        {
            return IsDigitalIOModule(moduleType) || IsAnalogIOModule(moduleType) || IsPIDModule(moduleType)
                || IsCommunicationModule(moduleType) || IsSafetyRelayModule(moduleType);
        }

        /// <summary>
        /// Cartridges of any kind, which go into a cartridge slot rather than a module place.
        /// </summary>
        public static bool IsCartridge(string moduleType)
        {
            return IsAnalogCartridge(moduleType) || IsDigitalIOCartridge(moduleType) || CommunicationCartridges.Contains(moduleType);
        }

        /// <summary>
        /// An FC6A CPU model name, such as "FC6A-C16K1CE".
        /// </summary>
        public static bool IsCPUModule(string moduleType)
        {
            return !string.IsNullOrEmpty(moduleType) && GlobalFunctions.IsFC6A(GlobalFunctions.GetEnumPLCTypeFromPLCName(moduleType));
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using TCE.ICore.Data;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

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

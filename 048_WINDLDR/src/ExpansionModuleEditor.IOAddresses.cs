/*
 * Works out how many digital inputs and outputs each FC6A, FC6B, FT2A Touch and FT1J module type
 * string has, and turns those counts into start addresses for the PLC's digital I/O. Counts are
 * rounded up to 8-point blocks and summed over the modules that sit earlier on a line or among the
 * cartridges. GetStartAddressForSelectedModule then walks that many points from a base address,
 * skipping any value whose last digit is 8 or 9, and adds 1000 for each module line. The
 * string-returning methods prefix "I" when the module has inputs and "Q" otherwise, then pass the
 * text to GlobalFunctions.ConvertStringIntoAllocationNumberFormat. ShowDIOCartridgesSettingsDialog
 * reuses the cartridge address to fill the settings dialog, and SetDoubleBuffered is a stand-alone
 * helper for controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonClasses;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.ExpansionModules;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WINDLDR
{
    public partial class ExpansionModuleEditor : LDRDocument
    {
        public static int GetNumberOfInputs(string moduleType)
        {
            switch (moduleType)
            {
                case "FC6A-N16B1":
                case "FC6A-N16B3":
                case "FC6A-N16B4":
                case "FC6A-M24BR1":
                case "FC6A-M24BR4":
                    return InputType0_20MA;
                case "FC6A-N32B3":
                    return 32;
                case "FC6A-N08B1":
                case "FC6A-N08B4":
                case "FC6A-N08A11":
                case "FC6A-N08A14":
                    return 8;
                case "FC6A-M08BR1":
                case "FC6A-M08BR4":
                    return 4;
                case "FC6A-C16K1CE":
                case "FC6A-C16K4CE":
                case "FC6A-C16K1DE":
                case "FC6A-C16K4DE":
                case "FC6A-C16P1CE":
                case "FC6A-C16P4CE":
                case "FC6A-C16P1DE":
                case "FC6A-C16P4DE":
                case "FC6A-C16R1AE":
                case "FC6A-C16R4AE":
                case "FC6A-C16R1CE":
                case "FC6A-C16R4CE":
                case "FC6A-C16R1DE":
                case "FC6A-C16R4DE":
                case "FC6B-C16K1C":
                case "FC6B-C16K4C":
                case "FC6B-C16P1C":
                case "FC6B-C16P4C":
                case "FC6B-C16R1A":
                case "FC6B-C16R4A":
                case "FC6B-C16R1C":
                case "FC6B-C16R4C":
                    return 9;
                case "FC6A-D16R1CEE":
                case "FC6A-D16R4CEE":
                case "FC6A-D16P1CEE":
                case "FC6A-D16P4CEE":
                case "FC6A-D16K1CEE":
                case "FC6A-D16K4CEE":
                case "FC6B-D16R1C":
                case "FC6B-D16R4C":
                case "FC6B-D16P1C":
                case "FC6B-D16P4C":
                case "FC6B-D16K1C":
                case "FC6B-D16K4C":
                    return 8;
                case "FC6A-C24K1CE":
                case "FC6A-C24K4CE":
                case "FC6A-C24P1CE":
                case "FC6A-C24P4CE":
                case "FC6A-C24R1AE":
                case "FC6A-C24R4AE":
                case "FC6A-C24R1CE":
                case "FC6A-C24R4CE":
                case "FC6B-C24K1C":
                case "FC6B-C24K4C":
                case "FC6B-C24P1C":
                case "FC6B-C24P4C":
                case "FC6B-C24R1A":
                case "FC6B-C24R4A":
                case "FC6B-C24R1C":
                case "FC6B-C24R4C":
                    return InputTypeJPT100;
                case "FC6A-D32P3CEE":
                case "FC6A-D32P4CEE":
                case "FC6A-D32K3CEE":
                case "FC6A-D32K4CEE":
                case "FC6B-D32P3C":
                case "FC6B-D32P4C":
                case "FC6B-D32K3C":
                case "FC6B-D32K4C":
                    return InputType0_20MA;
                case "FC6A-C40K1CE":
                case "FC6A-C40K4CE":
                case "FC6A-C40K1DE":
                case "FC6A-C40K4DE":
                case "FC6A-C40P1CE":
                case "FC6A-C40P4CE":
                case "FC6A-C40P1DE":
                case "FC6A-C40P4DE":
                case "FC6A-C40R1AE":
                case "FC6A-C40R4AE":
                case "FC6A-C40R1CE":
                case "FC6A-C40R4CE":
                case "FC6A-C40R1DE":
                case "FC6A-C40R4DE":
                case "FC6B-C40K1C":
                case "FC6B-C40K4C":
                case "FC6B-C40P1C":
                case "FC6B-C40P4C":
                case "FC6B-C40R1A":
                case "FC6B-C40R4A":
                case "FC6B-C40R1C":
                case "FC6B-C40R4C":
                case "FC6A-C40K1CEJ":
                case "FC6A-C40K4CEJ":
                case "FC6A-C40K1DEJ":
                case "FC6A-C40K4DEJ":
                case "FC6A-C40P1CEJ":
                case "FC6A-C40P4CEJ":
                case "FC6A-C40P1DEJ":
                case "FC6A-C40P4DEJ":
                case "FC6A-C40R1AEJ":
                case "FC6A-C40R4AEJ":
                case "FC6A-C40R1CEJ":
                case "FC6A-C40R4CEJ":
                case "FC6A-C40R1DEJ":
                case "FC6A-C40R4DEJ":
                    return 24;
                case "FC6A-PN4":
                    return 4;
                case "FC6A-PMS4":
                case "FC6A-PMK4":
                    return 2;
                // These two types do not use a fixed number. They take the sum of the IOREF-able
                // and non-IOREF-able input device range lists from
                // PLCTypeDependentFunctionality.Instance, so the result follows the PLC that
                // instance is set up for.
                case "FT2A Touch":
                case "FT1J":
                    return PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForIOREFable().Count + PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForNotIOREFable().Count;
                case "FC6A-SAK64":
                    return InputTypeJPT100;
                // Output-only types such as FC6A-PTS4 and FC6A-PTK4 land here, which is what sends
                // them down the Q branch of the start-address methods.
                default:
                    return 0;
            }
        }
       /// <summary>
       /// Output-side twin of GetNumberOfInputs, with the same exact-match lookup and the same 0
       /// for unknown types. A mixed type appears in both tables: for example, FC6A-M24BR1 has an
       /// entry here returning 8 and an entry in the input table.
       /// </summary>
       public static int GetNumberOfOutputs(string moduleType)
        {
            switch (moduleType)
            {
                case "FC6A-R161":
                case "FC6A-R164":
                case "FC6A-T16P1":
                case "FC6A-T16P3":
                case "FC6A-T16P4":
                case "FC6A-T16K1":
                case "FC6A-T16K3":
                case "FC6A-T16K4":
                    return InputType0_20MA;
                case "FC6A-T32P3":
                case "FC6A-T32K3":
                    return 32;
                case "FC6A-R081":
                case "FC6A-R084":
                case "FC6A-T08P1":
                case "FC6A-T08P4":
                case "FC6A-T08K1":
                case "FC6A-T08K4":
                case "FC6A-M24BR1":
                case "FC6A-M24BR4":
                    return 8;
                case "FC6A-M08BR1":
                case "FC6A-M08BR4":
                    return 4;
                case "FC6A-C16K1CE":
                case "FC6A-C16K4CE":
                case "FC6A-C16K1DE":
                case "FC6A-C16K4DE":
                case "FC6A-C16P1CE":
                case "FC6A-C16P4CE":
                case "FC6A-C16P1DE":
                case "FC6A-C16P4DE":
                case "FC6A-C16R1AE":
                case "FC6A-C16R4AE":
                case "FC6A-C16R1CE":
                case "FC6A-C16R4CE":
                case "FC6A-C16R1DE":
                case "FC6A-C16R4DE":
                case "FC6B-C16K1C":
                case "FC6B-C16K4C":
                case "FC6B-C16P1C":
                case "FC6B-C16P4C":
                case "FC6B-C16R1A":
                case "FC6B-C16R4A":
                case "FC6B-C16R1C":
                case "FC6B-C16R4C":
                    return 7;
                case "FC6A-D16R1CEE":
                case "FC6A-D16R4CEE":
                case "FC6A-D16P1CEE":
                case "FC6A-D16P4CEE":
                case "FC6A-D16K1CEE":
                case "FC6A-D16K4CEE":
                case "FC6B-D16R1C":
                case "FC6B-D16R4C":
                case "FC6B-D16P1C":
                case "FC6B-D16P4C":
                case "FC6B-D16K1C":
                case "FC6B-D16K4C":
                    return 8;
                case "FC6A-C24K1CE":
                case "FC6A-C24K4CE":
                case "FC6A-C24P1CE":
                case "FC6A-C24P4CE":
                case "FC6A-C24R1AE":
                case "FC6A-C24R4AE":
                case "FC6A-C24R1CE":
                case "FC6A-C24R4CE":
                case "FC6B-C24K1C":
                case "FC6B-C24K4C":
                case "FC6B-C24P1C":
                case "FC6B-C24P4C":
                case "FC6B-C24R1A":
                case "FC6B-C24R4A":
                case "FC6B-C24R1C":
                case "FC6B-C24R4C":
                    return InputTypeCWRE526;
                case "FC6A-D32P3CEE":
                case "FC6A-D32P4CEE":
                case "FC6A-D32K3CEE":
                case "FC6A-D32K4CEE":
                case "FC6B-D32P3C":
                case "FC6B-D32P4C":
                case "FC6B-D32K3C":
                case "FC6B-D32K4C":
                    return InputType0_20MA;
                case "FC6A-C40K1CE":
                case "FC6A-C40K4CE":
                case "FC6A-C40K1DE":
                case "FC6A-C40K4DE":
                case "FC6A-C40P1CE":
                case "FC6A-C40P4CE":
                case "FC6A-C40P1DE":
                case "FC6A-C40P4DE":
                case "FC6A-C40R1AE":
                case "FC6A-C40R4AE":
                case "FC6A-C40R1CE":
                case "FC6A-C40R4CE":
                case "FC6A-C40R1DE":
                case "FC6A-C40R4DE":
                case "FC6B-C40K1C":
                case "FC6B-C40K4C":
                case "FC6B-C40P1C":
                case "FC6B-C40P4C":
                case "FC6B-C40R1A":
                case "FC6B-C40R4A":
                case "FC6B-C40R1C":
                case "FC6B-C40R4C":
                case "FC6A-C40K1CEJ":
                case "FC6A-C40K4CEJ":
                case "FC6A-C40K1DEJ":
                case "FC6A-C40K4DEJ":
                case "FC6A-C40P1CEJ":
                case "FC6A-C40P4CEJ":
                case "FC6A-C40P1DEJ":
                case "FC6A-C40P4DEJ":
                case "FC6A-C40R1AEJ":
                case "FC6A-C40R4AEJ":
                case "FC6A-C40R1CEJ":
                case "FC6A-C40R4CEJ":
                case "FC6A-C40R1DEJ":
                case "FC6A-C40R4DEJ":
                    return InputType0_20MA;
                case "FC6A-PMS4":
                case "FC6A-PMK4":
                    return 2;
                // FC6A-PTS4 and FC6A-PTK4 have outputs but no input entry.
                // ShowDIOCartridgesSettingsDialog refuses to open a dialog for exactly these two
                // types.
                case "FC6A-PTS4":
                case "FC6A-PTK4":
                    return 4;
                // Same range-list sum as in GetNumberOfInputs, using the output lists.
                case "FT2A Touch":
                case "FT1J":
                    return PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForIOREFable().Count + PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForNotIOREFable().Count;
                case "FC6A-SAK64":
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Rounds a device count up to the next multiple of 8, so each module takes up whole
        /// 8-point blocks. Worked example: 9 gives 9 % 8 = 1, then 9 + 7 = 16; 24 and 0 come back
        /// unchanged. FC6A-SAK64 returns 16 whatever count is passed in.
        /// </summary>
        public static int AdjustDeviceCount(string moduleName, int DeviceCount)
        {
            var result = DeviceCount;
            //Normally only 8/7 devices are shown with FC/FT devices, but FC6A-SAK64 at a time shows 16 devices
            if (moduleName == "FC6A-SAK64") return 16;
            //Adjust device count to one coming after 8/16s for eg, 8-R161 (DeviceCount should be 16 instead of 8).
            //but do nothing to 0
            if (result % 8 != 0)
                result += 8 - result % 8;
            return result;
        }

        public static int GetStartAddressForSelectedModule(int totalDeviceUsed, string ModuleType, AddressType addressType, int lineIndex = 0)
        {
            // Both values are fixed. Each loop pass moves one point, and each module line adds
            // 1000 to the result.
            var interval = 1;
            var lineIntervalFactor = 1000;
            int startAddressForSelectedCPU;
            // The CPU and digital cartridge cases are chosen by comparing ModuleType with the
            // CPUModule and DigitalCartridge strings. Every other type falls to the final else.
            if (ModuleType == CPUModule)
            {
                startAddressForSelectedCPU = 0;
            }
            // Start address for Digital Cartridges is fixed based of category (Input or Output)
            else if (ModuleType == DigitalCartridge)
            {
                // Only Input and Output fill this list. Callers must pass one of those two in the
                // cartridge branch, because Count is read on the next lines.
                List<int> addressList = null;
                if (addressType == AddressType.Input)
                {
                    addressList = GetInputAddressListForAllCartridges();
                }
                else if (addressType == AddressType.Output)
                {
                    addressList = GetOutputAddressListForAllCartridges();
                }

                // The base is the lowest address over all cartridge slots, and it falls back to 0
                // when no cartridge reports a range. The offset that callers pass in is then
                // counted up from this base.
                startAddressForSelectedCPU = 0;
                if (addressList.Count > 0)
                {
                    startAddressForSelectedCPU = addressList.Min();
                }
            }
            else
            {
                startAddressForSelectedCPU = (lineIndex == 0) ? 30 : 0;
            }
            
            // The skip only looks at the last digit after each step, so 97 becomes 98 and then
            // 100. The loop does nothing when totalDeviceUsed is 0 or negative, and the base is
            // returned unchanged.
            for (int i = 0; i < totalDeviceUsed; i++)
            {
                startAddressForSelectedCPU = startAddressForSelectedCPU + interval;
                // Skip digits ending with 8 or 9 (the next address after 7 is 10)
                if ((startAddressForSelectedCPU % 10) >= 8) startAddressForSelectedCPU += 2;
            }

            //Each module line is separated by 1000.
            return (startAddressForSelectedCPU + (lineIndex * lineIntervalFactor));
        }

        /// <summary>
        /// Returns input address list based on list of device ranges from
        /// all available digital cartridges
        /// </summary>
        /// <returns>Input Address list</returns>
        public static List<int> GetInputAddressListForAllCartridges()
        {
            // Collects the input ranges of every cartridge slot, which are CPU slots 1 and 2, HMI
            // slot 3 and base-module slots 1 and 2. Its minimum becomes the base address for
            // digital cartridges.
            var inputAddressList = new List<int>();
            inputAddressList.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo.Slot1));
            inputAddressList.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo.Slot2));
            inputAddressList.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo.Slot3));
            inputAddressList.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo.Slot1));
            inputAddressList.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo.Slot2));

            // Every list that GetOffsetInputAddressForDigitalIOCartridge reads for slots 1 to 3 is
            // also added here. So whenever that method finds ranges, this list is not empty and
            // its Min() does not throw.
            return inputAddressList;
        }

        /// <summary>
        /// Output counterpart of GetInputAddressListForAllCartridges, reading the same five slots.
        /// </summary>
        public static List<int> GetOutputAddressListForAllCartridges()
        {
            // Like the input list, this is a superset of what
            // GetOffsetOutputAddressForDigitalIOCartridge reads for any of its slots.
            var outputAddressList = new List<int>();
            outputAddressList.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo.Slot1));
            outputAddressList.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo.Slot2));
            outputAddressList.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo.Slot3));
            outputAddressList.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo.Slot1));
            outputAddressList.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo.Slot2));

            return outputAddressList;
        }

        /// <summary>
        /// Gets the exact offset address value (incremented based on 8 addresses) for caridge slots minus all cartridges input address minimum. Sum of input offset and cumulative input address minimum
        /// for ,say the 1st cartridge would be the starting address of the cartridge.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns>Input offset address for digital IO Cartridge</returns>
        public static int GetOffsetInputAddressForDigitalIOCartridge(int slotNo)
        {
            // Slot numbers are 1-based here. Slots 1 and 2 combine the CPU slot with the matching
            // base-module slot, and slot 3 reads only the HMI slot.
            var modulesAddress = new List<int>();

            switch (slotNo)
            {
                case 1:
                    modulesAddress.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo.Slot1));
                    modulesAddress.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo.Slot1));
                    break;
                case 2:
                    modulesAddress.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo.Slot2));
                    modulesAddress.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo.Slot2));
                    break;
                case 3:
                    modulesAddress.AddRange(PLCTypeDependentFunctionality.Instance.GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo.Slot3));
                    break;
                // Any other slot number yields offset 0, the same result as a slot with no ranges.
                default:
                    return 0;
            }

            // This early return also ensures that Min() is never called on an empty list below.
            if (modulesAddress.Count <= 0) return 0;

            // Both minimums go through TalviniaOctalToInteger before the subtraction, so the
            // result is a plain count of devices from the lowest cartridge address.
            // GetStartAddressForSelectedModule then steps that many times and skips the 8s and 9s
            // again, which turns the count back into an address.
            return (int)(GlobalFunctions.TalviniaOctalToInteger((uint)modulesAddress.Min()) - GlobalFunctions.TalviniaOctalToInteger((uint)GetInputAddressListForAllCartridges().Min()));
        }

        /// <summary>
        /// Output version of GetOffsetInputAddressForDigitalIOCartridge, using the same slot
        /// mapping and the same return of 0 for an unknown or empty slot.
        /// </summary>
        public static int GetOffsetOutputAddressForDigitalIOCartridge(int slotNo)
        {
            var modulesAddress = new List<int>();
            switch (slotNo)
            {
                case 1:
                    modulesAddress.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo.Slot1));
                    modulesAddress.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo.Slot1));
                    break;
                case 2:
                    modulesAddress.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo.Slot2));
                    modulesAddress.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo.Slot2));
                    break;
                case 3:
                    modulesAddress.AddRange(PLCTypeDependentFunctionality.Instance.GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo.Slot3));
                    break;
                default:
                    return 0;
            }

            if (modulesAddress.Count <= 0) return 0;

            // Follows the same subtraction as the input version: the slot's lowest output range,
            // after TalviniaOctalToInteger, minus the lowest output range of all cartridges. That
            // gives the step count that GetStartAddressForSelectedModule turns back into an
            // address.
            return (int)(GlobalFunctions.TalviniaOctalToInteger((uint)modulesAddress.Min()) - GlobalFunctions.TalviniaOctalToInteger((uint)GetOutputAddressListForAllCartridges().Min()));
        }

        public static string GetStartAddressForDigitalIOCartridge(int slotNo)
        {
            var NoOfInputs = GetNumberOfInputs(MainController.mainForm.ScreenManager.GetMainProgram().FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[slotNo - 1].FC6AExpansionModuleType);

            // A cartridge with inputs is addressed by its input offset even if it also has
            // outputs. Types with 0 inputs, such as FC6A-PTS4, fall through to the output address.
            if (NoOfInputs > 0)
            {
                int offsetInputAddress = GetOffsetInputAddressForDigitalIOCartridge(slotNo);
                return GlobalFunctions.ConvertStringIntoAllocationNumberFormat("I" +
                         GetStartAddressForSelectedModule(offsetInputAddress, DigitalCartridge, AddressType.Input).ToString());
            }

            int offsetOutputAddress = GetOffsetOutputAddressForDigitalIOCartridge(slotNo);
            return GlobalFunctions.ConvertStringIntoAllocationNumberFormat("Q" +
                    GetStartAddressForSelectedModule(offsetOutputAddress, DigitalCartridge, AddressType.Output).ToString());
        }

        /// <summary>
        /// Used mainly to get the start address for only D16P/R/K4. Might be used in D32 and safety relays as well.
        /// </summary>
        /// <param name="displayedSlot"></param>
        /// <param name="displayedLine"></param>
        /// <returns>String representation of the starting addsress of the slot</returns>
        public string GetStartAddressForDigitalOrSafetyRelayModule(int displayedSlot, int displayedLine = 0)
        {
            _ = MainController.mainForm.ScreenManager.GetMainProgram().FC6AExpansionModulesInfo;

            //convert panelIndex to moduleIndex: panelIndex is coupled with HMI slot
            var indexInList = fc6aExpansionModulesInfo.ConvertSlotNoToModuleIndex(displayedLine, displayedSlot);

            // Both sums are always built, but only one is used: inputCount when the target module
            // has inputs, otherwise outputCount.
            var inputCount = 0;
            var outputCount = 0;

            // Holds the modules of displayedLine in order. indexInList must be a valid index into
            // this list, because it is used directly below to read the target module.
            var fc6AExpansionModuleList = MainController.mainForm.ScreenManager.GetMainProgram().FC6AExpansionModulesInfo.FC6AExpansionModuleList[displayedLine];

            // On the CPU line, summing starts at the module after the CPU, so the CPU's own points
            // never push the expansion modules' addresses. On any other line, summing starts at
            // index 0.
            var startingIndex = displayedLine == ConfPanelLineCPU ? ConvertPanelIndexToModuleIndex(displayedLine, 
                fc6aExpansionModulesInfo.GetCPUModuleIndex() + 1) : //find the start address for all DI/O after CPU 
                 0; //all modules are DIO or SR in other line

            // Adds up the input counts, rounded to 8-point blocks, of the modules before this one on the same line. The
            // module itself is not included, so the first module gets the line's base address.
            for (int index = startingIndex; index < indexInList; ++index)
            {
                inputCount += AdjustDeviceCount(fc6AExpansionModuleList[index].FC6AExpansionModuleType, GetNumberOfInputs(fc6AExpansionModuleList[index].FC6AExpansionModuleType));
            }

            for (int index = startingIndex; index < indexInList; ++index)
            {
                outputCount += AdjustDeviceCount(fc6AExpansionModuleList[index].FC6AExpansionModuleType, GetNumberOfOutputs(fc6AExpansionModuleList[index].FC6AExpansionModuleType));
            }

            // Uses an input address if this module has any inputs. Otherwise it uses an output
            // address, built from the summed, block-rounded outputs of the modules before it.
            if (GetNumberOfInputs(fc6AExpansionModuleList[indexInList].FC6AExpansionModuleType) > 0)
            {
                return GlobalFunctions.ConvertStringIntoAllocationNumberFormat("I" +
                         GetStartAddressForSelectedModule(inputCount, DigitalIOModule, AddressType.Input, displayedLine).ToString());
            }
            else
            {
                return GlobalFunctions.ConvertStringIntoAllocationNumberFormat("Q" +
                        GetStartAddressForSelectedModule(outputCount, DigitalIOModule, AddressType.Output, displayedLine).ToString());
            }
        }

        /// <summary>
        /// Opens the settings dialog for a digital I/O cartridge slot (1-based) and returns the
        /// dialog's result. The editor is flagged as modified only when that result is not Cancel.
        /// </summary>
        public static DialogResult ShowDIOCartridgesSettingsDialog(int slotNo, ILadder ladder)
        {
            // Reads from the same FC6AAnalogCartridgeList that
            // GetStartAddressForDigitalIOCartridge uses, and slotNo - 1 must be inside that list.
            var fc6ADigitalCartridge = MainController.mainForm.ScreenManager.GetMainProgram().FC6AExpansionModulesInfo.FC6AAnalogCartridgeList[slotNo - 1];
            var fas = (FAS)MainController.mainForm.ScreenManager.GetMainProgram().GetPlc().GetFunctionAreaSettings();
            // A slot with no cartridge, or one holding an FC6A-PTS4 or FC6A-PTK4, returns Cancel
            // without opening a dialog. That result also means the modified flag is left alone.
            if (fc6ADigitalCartridge == null || fc6ADigitalCartridge.FC6AExpansionModuleType == "FC6A-PTS4" || fc6ADigitalCartridge.FC6AExpansionModuleType == "FC6A-PTK4")
            {
                return DialogResult.Cancel;
            }
            //Get the start address of the slot
            var offsetInputAddress = GetOffsetInputAddressForDigitalIOCartridge(slotNo);
            var startDITextBoxValue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("I" + GetStartAddressForSelectedModule(offsetInputAddress, DigitalCartridge, AddressType.Input, 0).ToString());
            DialogResult result = DialogResult.Cancel;
            // Each of slots 1 to 3 gets its own settings byte array from the function area
            // settings. Any other slot number leaves this null.
            byte[] functionAreaSettings = null;
            if(slotNo == 1)
            {
                functionAreaSettings = fas.AnalogCartridgesSettings1;
            }else if(slotNo == 2)
            {
                functionAreaSettings = fas.AnalogCartridgesSettings2;
            }else if(slotNo == 3)
            {
                functionAreaSettings = fas.AnalogCartridgesSettings3;
            }
            // The using block disposes the dialog once ShowDialog returns, and only the result is
            // kept.
            using (var dlg = new FC6ADIOCartridgesSettingsDialog(fc6ADigitalCartridge.FC6AExpansionModuleType, slotNo, functionAreaSettings, startDITextBoxValue))
            {
                result = dlg.ShowDialog();
            }

            if (result != DialogResult.Cancel) SetIsModifiedForExpansionModuleEditor(ladder);
            return result;
        }

        /// <summary>
        /// Turns on double buffering for a control through reflection, because
        /// Control.DoubleBuffered is protected and cannot be set from outside.
        /// </summary>
        public static void SetDoubleBuffered(Control c)
        {
            // In a Remote Desktop (terminal server) session the method returns without changing
            // anything, so the control keeps its default painting there.
            if (SystemInformation.TerminalServerSession)
                return;

            // The property is looked up on Control with instance and non-public binding flags.
            // That lets it set the flag on any subclass passed in as c.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(c, true, null);
        }   
    }
}

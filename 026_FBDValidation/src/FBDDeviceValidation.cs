/*
 * Keeps a register of the current controller's device addresses, grouped by operand type and each
 * flagged as used or free by function blocks, behind one shared instance. Every public query first
 * calls UpdateAllocationNumbersForCurrentPLC, which rebuilds the register from the tag ranges,
 * with all flags false, whenever the controller differs from the one it was built for. Lookups
 * only read the flags; callers mark addresses taken or released through
 * UpdateDeviceAddressUsedInformation.
 */
using System.Collections.Generic;
using FBCommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace FBDValidation
{
    public class FBDDeviceValidation
    {
        #region Constants

        private const string Input = "01";
        private const string Output = "02";
        private const string InternalRelay = "03";
        private const string SpecialInternalRelay = "0E";
        private const string ShiftRegister = "0F";
        private const string Timer = "0A";
        private const string TimerCounter = "8A";
        private const string TimerPreset = "8C";
        private const string Counter = "0C";
        private const string CurrentCounter = "8B";
        private const string CounterPreset = "8D";
        private const string DataRegister = "90";
        private const string SpecialDataRegister = "9B";
        private const string NonRetentiveDataRegister = "9C";
        private const string FunctionBlock = "F1";
        private const string AnalogInput = "A1";

        #endregion //Constants

        #region public methods
        /// <summary>
        /// True only if the operand type's list holds an entry whose address equals the text
        /// exactly; the used flag plays no part, and an operand type with no list gives false.
        /// </summary>
        public bool IsDeviceAddreesValid(EnumOperandTypes operandType, string allocationNumber)
        {
            this.UpdateAllocationNumbersForCurrentPLC();
            List<IDeviceAddressValidationData> deviceInformation = new List<IDeviceAddressValidationData>();
            if (this.mapOperandTypeAllocationNumbers.TryGetValue(operandType, out deviceInformation))
            {
                foreach(IDeviceAddressValidationData validationData in deviceInformation)
                {
                    if(validationData.AllocationNumber == allocationNumber)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// The operand type comes from the address itself, so the search covers only that type's
        /// list.
        /// </summary>
        public bool IsDeviceAddreesValid(string allocationNumber)
        {
            EnumOperandTypes operandType = this.GetOperandType(allocationNumber);
            return this.IsDeviceAddreesValid(operandType, allocationNumber);
        }

        /// <summary>
        /// This function shall return the unused device address if any
        /// Otherwise return empty string
        /// </summary>
        /// <param name="operandType"></param>
        /// <returns></returns>
        public string GetAvailableDeviceAddress(EnumOperandTypes operandType)
        {
            this.UpdateAllocationNumbersForCurrentPLC();
            List<IDeviceAddressValidationData> deviceInformation = new List<IDeviceAddressValidationData>();
            if (this.mapOperandTypeAllocationNumbers.TryGetValue(operandType, out deviceInformation))
            {
                foreach (IDeviceAddressValidationData validationData in deviceInformation)
                {
                    // Returns the first free entry in register order; the flag is not set here, so
                    // repeated calls return the same address until it is marked used.
                    if (!validationData.IsUsedByFunctionBlock)
                    {
                        return validationData.AllocationNumber;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// This function will check timer counter continuous available address
        /// </summary>
        /// <param name="operandType"></param>
        /// <param name="consecutiveNumbers"></param>
        /// <returns>first address of consecutiveNumbers unused addresses in a row,
        ///          otherwise empty string</returns>
        public string GetConsecutiveAvailableTimerCounterAddress(EnumOperandTypes operandType, int consecutiveNumbers)
        {
            this.UpdateAllocationNumbersForCurrentPLC();
            List<IDeviceAddressValidationData> deviceInformation = new List<IDeviceAddressValidationData>();
            if (this.mapOperandTypeAllocationNumbers.TryGetValue(operandType, out deviceInformation))
            {
                // startIndex is the list position of validationData, advanced for used and free
                // entries alike.
                int startIndex = 0;

                foreach (IDeviceAddressValidationData validationData in deviceInformation)
                {
                    bool allAddressDeviceareAvailable = false;

                    if (!validationData.IsUsedByFunctionBlock)
                    {
                        // Example: with 10 entries and 3 wanted, a free device at index 8 gives 8
                        // + 3 = 11 > 10 and ends the search, since no later window fits either.
                        if (startIndex + consecutiveNumbers > deviceInformation.Count)
                        {
                            //If exceeding return empty string
                            return string.Empty;
                        }

                        // Neighbours are counted in list order, so in an octal range 7 and 10 are
                        // adjacent. Example: flags used, free, free, used, free, free, free with 3
                        // wanted fail at indexes 1 and 2 and return the address at index 4.
                        List<IDeviceAddressValidationData> consecutiveDevices =
                            deviceInformation.GetRange(startIndex, consecutiveNumbers);

                        //Check if all consecutive addresses are available
                        foreach (IDeviceAddressValidationData validationConsecutiveData in consecutiveDevices)
                        {
                            if (!validationConsecutiveData.IsUsedByFunctionBlock)
                            {
                                allAddressDeviceareAvailable = true;
                            }
                            else
                            {
                                allAddressDeviceareAvailable = false;
                                break;
                            }
                        }
                    }

                    // With consecutiveNumbers of zero the window is empty, this stays false and
                    // the result is an empty string.
                    if (allAddressDeviceareAvailable)
                    {
                        return validationData.AllocationNumber;
                    }

                    startIndex++;
                }
            }

            return string.Empty;
        }

        public void UpdateDeviceAddressUsedInformation(EnumOperandTypes operandType, string allocationNumber, bool used)
        {
            this.UpdateAllocationNumbersForCurrentPLC();
            List<IDeviceAddressValidationData> deviceInformation = new List<IDeviceAddressValidationData>();
            if (this.mapOperandTypeAllocationNumbers.TryGetValue(operandType, out deviceInformation))
            {
                foreach (IDeviceAddressValidationData validationData in deviceInformation)
                {
                    // Only the first matching entry changes; an address or operand type absent
                    // from the register is ignored without any signal.
                    if(validationData.AllocationNumber == allocationNumber)
                    {
                        validationData.IsUsedByFunctionBlock = used;
                        return;
                    }
                }
            }
        }

        public EnumOperandTypes GetOperandType(string deviceAddress)
        {
            // Read from the allocation number, as the register files the tag range's devices: an
            // analog input (AI0) and a special internal relay (M8000) under their own types.
            return GlobalFunctions.GetOperandTypeFromAllocationNumber(deviceAddress);
        }
        #endregion //public methods

        #region creation
        /// <summary>
        /// One list per operand type in tag-range order; it holds the only copy of the used flags,
        /// which are lost on each rebuild.
        /// </summary>
        Dictionary<EnumOperandTypes, List<IDeviceAddressValidationData>> mapOperandTypeAllocationNumbers
            = new Dictionary<EnumOperandTypes, List<IDeviceAddressValidationData>>();

        /// <summary>
        /// Controller the register was built for; null, at start or after FreeAllDevices, forces a
        /// rebuild on next use.
        /// </summary>
        private string plcOfAllocationNumbers;

        /// <summary>
        /// The register holds every device of the current controller, as its tag range lists them
        /// (octal numbers skip 8 and 9), all free; it is built again when the controller changes.
        /// </summary>
        private void UpdateAllocationNumbersForCurrentPLC()
        {
            // Equal means the register and its flags are kept as they are.
            if (GlobalFunctions.CurrentPLC == this.plcOfAllocationNumbers)
            {
                return;
            }
            this.plcOfAllocationNumbers = GlobalFunctions.CurrentPLC;
            this.mapOperandTypeAllocationNumbers.Clear();
            foreach (PLCRange range in ConfigurationManager.Instance.GetTagRangeForCurrentPLC())
            {
                // Ranges sharing an operand type append to one list instead of replacing it.
                if (!this.mapOperandTypeAllocationNumbers.ContainsKey(range.OperandType))
                {
                    this.mapOperandTypeAllocationNumbers.Add(range.OperandType, new List<IDeviceAddressValidationData>());
                }
                string prefix = GlobalFunctions.GetOperandTypePrefix(range.OperandType);
                // Both bounds are inclusive, so a range 0 to 15 yields 16 numbers before the octal
                // filter.
                for (int number = (int)range.StartRange; number <= (int)range.EndRange; number++)
                {
                    // The units digit is tested, so an octal range 0 to 17 keeps 0 to 7 and 10 to
                    // 17, 16 devices out of 18 numbers.
                    if (range.IsTalviniaOctet && number % 10 > 7)
                    {
                        continue;
                    }
                    DeviceAddressValidationData validationData = new DeviceAddressValidationData();
                    // The prefix plus the decimal number is passed through IncrementOperand with a
                    // step of 0; its result is the exact form every lookup compares against.
                    validationData.AllocationNumber = GlobalFunctions.IncrementOperand(prefix + number.ToString(), 0);
                    this.mapOperandTypeAllocationNumbers[range.OperandType].Add(validationData);
                }
            }
        }

        /// <summary>
        /// Frees every device: the register is built again at its next use.
        /// </summary>
        public void FreeAllDevices()
        {
            // Nothing is cleared here; the next public call sees the mismatch and rebuilds every
            // list with flags false.
            this.plcOfAllocationNumbers = null;
        }

        /// <summary>
        /// Private, so the only instance comes from Instance.
        /// </summary>
        private FBDDeviceValidation()
        {
        }

        private static FBDDeviceValidation instance;
        /// <summary>
        /// Created on first read and then reused, so every caller shares one register and its
        /// flags.
        /// </summary>
        public static FBDDeviceValidation Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FBDDeviceValidation();
                }

                return instance;
            }
        }

        #endregion //creation
    }
}

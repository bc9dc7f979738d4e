/*
 * Checks PLC operand addresses (allocation numbers such as D0100 or D0100.05) and instruction
 * constants against the address ranges configured for the current PLC and against per-instruction
 * operand rules read from configuration. Each method splits the address through GlobalFunctions
 * into an operand kind and a number, fetches ranges from ConfigurationManager, and compares them,
 * returning a bool or a small integer code. The ranges come either as the per-kind arrays of a
 * TagRangeList or as a flat List<PLCRange>. ValidateOperand chains
 * ValidateInstructionAllocationNumber, IsOperandValidForInstruction and OperandRangeCheck. Shared
 * state is the singleton and a static TagRangeList cache that only ClearStaticTagRangeList resets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using static System.Convert;
using static System.String;

namespace WindLDR.TagManager
{
    //----------------------------------------------------------------------
    // Tag Validator
    //----------------------------------------------------------------------

    public class TagValidator : ITagValidator
    {
        /// <summary>
        /// Highest bit suffix after the dot of an address that ConvertWindLDRFloat accepts. A
        /// suffix above it makes that method return "0", which ValidateAllocationNumberByPLCRange
        /// then reports as 2 for a bit-type link register entry.
        /// </summary>
        private const int FLOATVALUE = 15;

        /// <summary>
        /// Filled by the first ValidateAllocationNumber call and shared by every caller, because
        /// the field is static. Later calls keep using those ranges even if the configured PLC
        /// changes. Only ClearStaticTagRangeList sets it back to null, and the next call then reads
        /// the ranges again.
        /// </summary>
        private static TagRangeList tagRangeList;

        private static Regex notPositivePattern = new Regex("[^0-9.]");
        private static Regex positivePattern = new Regex("^[.][0-9]+$|[0-9]*[.]*[0-9]+$");
        private static Regex twoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
        private static Regex operandPrefixPattern = new Regex("(I|Q|M|R|T|TC|TP|C|CC|CP|L|D|X|Y)+");
        private static Regex japaneseOperandPrefix = new Regex("X|Y|M|T|TC|TP|C|CC|CP|R|L|D");
        private static Regex englishOperandPrefix = new Regex("I|Q|M|T|TC|TP|C|CC|CP|R|L|D");
        private static Regex notIntegerPattern = new Regex("[^0-9]");
        private static Regex integerPattern = new Regex("^[0-9]+$|^[0-9]+$");

        /// <summary>
        /// Private, so the only instance is the one InstanceCreator holds; callers reach it through
        /// Instance.
        /// </summary>
        private TagValidator()
        {
        }

        #region Public methods
        /// <summary>
        /// Gets static instance of TagValidator (Singleton)
        /// </summary>
        public static TagValidator Instance
        {
            // Reading InstanceCreator.instance creates the object. The runtime initialises the
            // nested class once, on first use, so construction is lazy and happens a single time
            // even with concurrent callers.
            get { return InstanceCreator.instance; }
        }

        /// <summary>
        /// Validates the allocation number against the tag range of the PLC
        /// </summary>
        /// <param name="pLCName">PLC name</param>
        /// <param name="allocationNo">Allocation number, returned in allocation number format</param>
        /// <returns>Result code</returns>
        public int ValidateAllocationNumberByPLCRange(string pLCName, ref string allocationNo)
        {
            // Result codes as this method sets them: 0 when an argument is empty, when the text
            // normalises to "0", when the number part does not parse, when no entry covers the
            // number, or when the prefix has no case below. 1 means an entry covers it. 2 comes
            // from an octet-flagged entry with a last digit of 8 or 9, or from a failed bit/word
            // form rule for data or link registers. 3 means the PLC defines no range of that kind.
            decimal number = 0.0M;
            // Work on a local copy. allocationNo is written back only at the very end, so every
            // early return leaves the caller's text as it was passed in.
            string allocationNumber = allocationNo;
            int returnValue = 0;
            string validateAllocationNumber = allocationNumber;
            // An empty PLC name or an empty address gives 0 before any configuration is read.
            if (pLCName.Length == 0 || allocationNumber.Length == 0)
            {
                return 0;
            }

            // The per-kind range arrays are read fresh on every call here; the static cache used
            // by ValidateAllocationNumber is not involved.
            TagRangeList operandTagRange = ConfigurationManager.Instance.GetTagRange();

            // Normalise the user's text first. A normalised result of "0" is treated as no address
            // at all, so the method returns 0.
            allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(validateAllocationNumber);
            if (allocationNumber.Equals("0"))
            {
                return 0;
            }
            number = 0.0M;

            string operand = string.Empty;

            // Analog inputs have the two-character prefix AI. Both the number and the switch key
            // therefore start after two characters, and the switch below reaches its "AI" case.
            if (GlobalFunctions.GetOperandType(allocationNumber) ==
                            EnumOperandTypes.AnalogInput)
            {
                // decimal.Floor drops any part after the dot, so only the device number is
                // compared with the ranges.
                number = decimal.Floor(decimal.Parse(allocationNumber.Substring(2), NumberFormatInfo.InvariantInfo));
                operand = allocationNumber.Substring(0, 2);
            }
            else
            {
                // Timer and counter current and preset forms carry a two-character prefix, so
                // their number starts at index 2. All other addresses use a one-character prefix.
                EnumOperandTypes operandType =
                GlobalFunctions.GetTimerCounterType(allocationNumber);

                switch (operandType)
                {
                    case EnumOperandTypes.TimerCurrent:
                    case EnumOperandTypes.TimerPreset:
                    case EnumOperandTypes.CounterCurrent:
                    case EnumOperandTypes.CounterPreset:
                        // For these forms the number is read after two characters and floored,
                        // without the TryParse guard used in the branch below.
                        number = decimal.Floor(decimal.Parse(allocationNumber.Substring(2)));
                        break;
                    default:
                        // The invariant culture makes '.' the separator whatever the user's
                        // locale, because bit addresses such as D0100.05 always use a dot.
                        // Text that is no address (an instruction's own name such as MOV(W), a one-digit constant) is
                        // reported as 0, not found.
                        if (!decimal.TryParse(allocationNumber.Substring(1), NumberStyles.Number, NumberFormatInfo.InvariantInfo, out number))
                        {
                            return 0;
                        }
                        // Floor keeps only the device number. For D0100.05 the text after the
                        // prefix gives 100.05, and flooring gives 100.
                        number = decimal.Floor(number);
                        break;
                }

                // The switch key is only the first character. Current and preset timer and counter
                // forms are therefore checked in the "T" and "C" cases against the plain Timer and
                // Counter ranges.
                operand = allocationNumber.Substring(0, 1);
            }

            switch (operand)
            {
                case "I":
                case "X":
                    // An empty array for this kind means the PLC has no such device, which gives 3
                    // without scanning.
                    if (operandTagRange.Input.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }
                    // An entry flagged isTalviniaOctetNumber stops the scan with 2 when the number
                    // ends in 8 or 9. Otherwise an entry that covers the number sets 1, and a
                    // later entry that does not cover it never clears that 1. Example: I0018 gives
                    // 18, and 18 % 10 = 8, so a flagged first entry returns 2 even if some range
                    // reaches 18.
                    for (int i = 0; i < operandTagRange.Input.Length; i++)
                    {
                        if (operandTagRange.Input[i].isTalviniaOctetNumber
                           && number % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (operandTagRange.Input[i].StartRange <= number &&
                            operandTagRange.Input[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }


                    }
                    break;
                case "Q":
                case "Y":
                    if (operandTagRange.Output.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }
                    // Same scan as for inputs, against the output ranges, with the same octet rule
                    // and the same 3 for an empty array.
                    for (int i = 0; i < operandTagRange.Output.Length; i++)
                    {
                        if (operandTagRange.Output[i].isTalviniaOctetNumber
                            && number % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (operandTagRange.Output[i].StartRange <= number
                            && operandTagRange.Output[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }

                    }
                    break;
                // Only the plain internal-relay array decides 3. The ASI, special and read-only
                // special arrays are then scanned in turn with the same rule. Each loop writes the
                // same result, so a later array can replace a value set by an earlier one, for
                // example an octet 2 after an earlier 1.
                case "M":
                    if (operandTagRange.InternalRelay.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }
                    for (int i = 0; i < operandTagRange.InternalRelay.Length; i++)
                    {
                        if (operandTagRange.InternalRelay[i].isTalviniaOctetNumber
                            && number % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (operandTagRange.InternalRelay[i].StartRange <= number
                            && operandTagRange.InternalRelay[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }

                    }
                    // An empty ASI, special or read-only special array adds nothing; emptiness was
                    // tested only for the plain internal-relay array.
                    for (int i = 0; i < operandTagRange.AsiInternalRelay.Length; i++)
                    {
                        if (operandTagRange.AsiInternalRelay[i].isTalviniaOctetNumber
                            && number % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (operandTagRange.AsiInternalRelay[i].StartRange <= number
                            && operandTagRange.AsiInternalRelay[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }

                    }
                    // Special internal relays: the same octet and range rule as above, still
                    // writing the shared result.
                    for (int i = 0; i < operandTagRange.SpecialInternalRelay.Length; i++)
                    {
                        if (operandTagRange.SpecialInternalRelay[i].isTalviniaOctetNumber
                            && number % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (operandTagRange.SpecialInternalRelay[i].StartRange <= number
                            && operandTagRange.SpecialInternalRelay[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }
                    }
                    // Read-only special internal relays are scanned last, so their outcome has the
                    // final say for the "M" prefix.
                    for (int i = 0; i < operandTagRange.ReadOnlySpecialInternalRelay.Length; i++)
                    {
                        if (operandTagRange.ReadOnlySpecialInternalRelay[i].isTalviniaOctetNumber
                           && number % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (operandTagRange.ReadOnlySpecialInternalRelay[i].StartRange <= number
                            && operandTagRange.ReadOnlySpecialInternalRelay[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }
                    }
                    break;
                // Shift registers, timers and counters follow the same scan as inputs against
                // their own arrays, including the octet rule when an entry is flagged.
                case "R":
                    if (operandTagRange.ShiftRegister.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }
                    for (int i = 0; i < operandTagRange.ShiftRegister.Length; i++)
                    {
                        if (operandTagRange.ShiftRegister[i].isTalviniaOctetNumber
                            && number % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (operandTagRange.ShiftRegister[i].StartRange <= number
                            && operandTagRange.ShiftRegister[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }
                    }
                    break;
                case "T":
                    if (operandTagRange.Timer.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < operandTagRange.Timer.Length; i++)
                    {
                        if (operandTagRange.Timer[i].isTalviniaOctetNumber
                            && number % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (operandTagRange.Timer[i].StartRange <= number
                            && operandTagRange.Timer[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }
                    }
                    break;
                case "C":
                    if (operandTagRange.Counter.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < operandTagRange.Counter.Length; i++)
                    {
                        if (operandTagRange.Counter[i].isTalviniaOctetNumber
                            && number % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (operandTagRange.Counter[i].StartRange <= number
                            && operandTagRange.Counter[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }
                    }
                    break;
                // Data registers are checked entry by entry through
                // ValidateAllocationNumberOfDataRegister, which also looks at the dot in the text.
                // The first non-zero result stops the scan of all remaining arrays. The order is
                // plain, ASI, extended, special, extra and non-retentive, so an earlier array wins
                // over a later one covering the same number.
                case "D":
                    if (operandTagRange.DataRegister.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }

                    for (int i = 0; i < operandTagRange.DataRegister.Length; i++)
                    {
                        // number is already floored. For D0100.05 the helper compares 100 with the
                        // entry and uses the text only to tell the bit form from the word form.
                        returnValue = ValidateAllocationNumberOfDataRegister(allocationNumber, operandTagRange.DataRegister[i].isTalviniaOctetNumber,
                             operandTagRange.DataRegister[i].isBitDevice, operandTagRange.DataRegister[i].StartRange, operandTagRange.DataRegister[i].EndRange, number);
                        if (returnValue != 0)
                        {
                            break;
                        }

                    }
                    // Leave the case as soon as one array gave a result; otherwise go on to the
                    // next array.
                    if (returnValue != 0)
                    {
                        break;
                    }

                    for (int i = 0; i < operandTagRange.AsiDataRegister.Length; i++)
                    {
                        returnValue = ValidateAllocationNumberOfDataRegister(allocationNumber, operandTagRange.AsiDataRegister[i].isTalviniaOctetNumber,
                            operandTagRange.AsiDataRegister[i].isBitDevice, operandTagRange.AsiDataRegister[i].StartRange, operandTagRange.AsiDataRegister[i].EndRange, number);
                        if (returnValue != 0)
                        {
                            break;
                        }
                    }
                    if (returnValue != 0)
                    {
                        break;
                    }

                    for (int i = 0; i < operandTagRange.ExtendedDataRegister.Length; i++)
                    {
                        returnValue = ValidateAllocationNumberOfDataRegister(allocationNumber, operandTagRange.ExtendedDataRegister[i].isTalviniaOctetNumber,
                            operandTagRange.ExtendedDataRegister[i].isBitDevice, operandTagRange.ExtendedDataRegister[i].StartRange, operandTagRange.ExtendedDataRegister[i].EndRange, number);
                        if (returnValue != 0)
                        {
                            break;
                        }
                    }
                    if (returnValue != 0)
                    {
                        break;
                    }

                    for (int i = 0; i < operandTagRange.SpecialDataRegister.Length; i++)
                    {
                        returnValue = ValidateAllocationNumberOfDataRegister(allocationNumber, operandTagRange.SpecialDataRegister[i].isTalviniaOctetNumber,
                            operandTagRange.SpecialDataRegister[i].isBitDevice, operandTagRange.SpecialDataRegister[i].StartRange, operandTagRange.SpecialDataRegister[i].EndRange, number);
                        if (returnValue != 0)
                        {
                            break;
                        }
                    }
                    if (returnValue != 0)
                    {
                        break;
                    }

                    // Extra data registers take part only while the feature flag is on. With it
                    // off, their ranges are never consulted and the scan goes on to the
                    // non-retentive array.
                    if (GlobalFunctions.IsEnableExtraDataRegister)
                    {
                        for (int i = 0; i < operandTagRange.ExtraDataRegister.Length; i++)
                        {
                            returnValue = ValidateAllocationNumberOfDataRegister(allocationNumber, operandTagRange.ExtraDataRegister[i].isTalviniaOctetNumber,
                                operandTagRange.ExtraDataRegister[i].isBitDevice, (decimal)operandTagRange.ExtraDataRegister[i].StartRange, (decimal)operandTagRange.ExtraDataRegister[i].EndRange, number);
                            if (returnValue != 0)
                            {
                                break;
                            }
                        }
                    }

                    if (returnValue != 0)
                    {
                        break;
                    }

                    for (int i = 0; i < operandTagRange.NonRetentiveDataRegister.Length; i++)
                    {
                        returnValue = ValidateAllocationNumberOfDataRegister(allocationNumber, operandTagRange.NonRetentiveDataRegister[i].isTalviniaOctetNumber,
                            operandTagRange.NonRetentiveDataRegister[i].isBitDevice, operandTagRange.NonRetentiveDataRegister[i].StartRange, operandTagRange.NonRetentiveDataRegister[i].EndRange, number);
                        if (returnValue != 0)
                        {
                            break;
                        }
                    }
                    break;
                // Link registers differ from the other kinds. Besides setting the result, this
                // case can rewrite the address text that is handed back through allocationNo, into
                // a bit or word form.
                case "L":
                    if (operandTagRange.LinkRegister.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }
                    for (int i = 0; i < operandTagRange.LinkRegister.Length; i++)
                    {
                        // The range test comes first here, so a later bit-form rule in the same
                        // iteration can still replace this 1 with 2.
                        if ((decimal)operandTagRange.LinkRegister[i].StartRange <= number &&
                            (decimal)operandTagRange.LinkRegister[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }
                        // For a bit-device entry the octet rule applies first. An address with a
                        // dot after the first digit is then rebuilt by ConvertWindLDRFloat, which
                        // returns "0" for a bit suffix above FLOATVALUE; that "0" is reported as
                        // 2.
                        if (operandTagRange.LinkRegister[i].isBitDevice)
                        {
                            if (operandTagRange.LinkRegister[i].isTalviniaOctetNumber && number % 10 > 7)
                            {
                                returnValue = 2;
                                break;
                            }

                            // IndexOf greater than 1 requires at least the prefix and one digit
                            // before the dot, so text like "L." is not rebuilt.
                            if (allocationNumber.IndexOf(".") > 1)
                            {
                                allocationNumber = ConvertWindLDRFloat(allocationNumber);
                            }

                            if (allocationNumber.Equals("0"))
                            {
                                returnValue = 2;
                                break;
                            }
                        }
                        else
                        {
                            // A word-device entry without a dot pads the number to four digits. L5
                            // gives number 5 and the text L0005.
                            if (allocationNumber.IndexOf(".") < 0)
                            {
                                allocationNumber = allocationNumber.Substring(0, 1) + number.ToString("0000");
                            }
                        }

                    }
                    break;

                // Function blocks have no octet rule; only the range decides between 0 and 1, or 3
                // when the PLC defines none.
                case "B":
                    if (operandTagRange.FunctionBlock.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }
                    for (int i = 0; i < operandTagRange.FunctionBlock.Length; i++)
                    {
                        if (operandTagRange.FunctionBlock[i].StartRange <= number &&
                            operandTagRange.FunctionBlock[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }
                    }
                    break;
                // Analog input addresses are valid only in a function block diagram program. In
                // any other program they give 3 whatever the ranges say.
                case "AI":
                    if (!GlobalFunctions.IsFBDProgram())
                    {
                        returnValue = 3;
                        break;
                    }
                    // An FBD program whose PLC defines no analog input range also gives 3.
                    if (GlobalFunctions.IsFBDProgram() == true && operandTagRange.AnalogInput.Length == 0)
                    {
                        returnValue = 3;
                        break;
                    }
                    for (int i = 0; i < operandTagRange.AnalogInput.Length; i++)
                    {
                        if (operandTagRange.AnalogInput[i].isTalviniaOctetNumber
                               && number % 10 > 7)
                        {
                            returnValue = 2;
                            break;
                        }
                        if (operandTagRange.AnalogInput[i].StartRange <= number &&
                            operandTagRange.AnalogInput[i].EndRange >= number)
                        {
                            returnValue = 1;
                        }
                    }
                    break;
            }
            // Only the path that reaches here hands back the normalised text, which for link
            // registers may also have been rebuilt above.
            allocationNo = allocationNumber;
            return returnValue;
        }

        /// <summary>
        /// Validates the allocation number against a data register range
        /// </summary>
        /// <param name="allocationNumber">alocation number to be validated</param>
        /// <param name="isTalviniaOctetNumber">true, if the range is in octal format</param>
        /// <param name="isBitDevice">true, if the range is a bit device</param>
        /// <param name="startRange">start of the range</param>
        /// <param name="endRange">end of the range</param>
        /// <param name="number">numeric allocation number</param>
        /// <returns></returns>
        private int ValidateAllocationNumberOfDataRegister(string allocationNumber, bool isTalviniaOctetNumber, bool isBitDevice, decimal startRange, decimal endRange, decimal number)
        {
            // Returns 0 when the entry does not cover the number and no octet rule fires, and 1
            // when it covers it. It returns 2 in three cases: an uncovered number with a last
            // digit of 8 or 9 on an octet-flagged entry, a dotted address on a word-only entry, or
            // the text "0". Example: D0100.05 on a word entry covering 100 gives 2, and on a bit
            // entry 1.
            int result = 0;

            if (isTalviniaOctetNumber && number % 10 > 7)
            {
                result = 2;
            }

            // Being inside the range replaces the octet result, so an octet-flagged entry that
            // covers the number still yields 1 unless the dot rule or the "0" rule below applies.
            if (startRange <= number &&
                endRange >= number)
            {
                result = 1;
                // A word-only entry refuses bit addresses: any dot in the text turns the 1 into 2.
                if (!isBitDevice)
                {
                    if (allocationNumber.IndexOf(".") > -1)
                    {
                        result = 2;
                    }
                }
                // The normalised text "0" counts as no valid register even when 0 lies in the
                // range.
                if (allocationNumber.Equals("0"))
                {
                    result = 2;
                }
            }
            return result;
        }

        /// <summary>
        /// Validates the allocation number for a specific instruction operand
        /// </summary>
        /// <param name="allocationNumber">alocation number to be validated</param>
        /// <param name="instructionID">instruction id</param>
        /// <param name="operandNumber">number of the operand within the instruction</param>
        /// <returns></returns>
        public int ValidateInstructionAllocationNumber(string allocationNumber, string instructionID, string operandNumber, EnumDataTypes dataType)
        {
            // An empty address or instruction ID gives 1 here, unlike
            // ValidateAllocationNumberByPLCRange, which gives 0 for empty input.
            if (allocationNumber.Equals(string.Empty) || instructionID.Equals(string.Empty))
            {
                return 1;
            }

            // An address whose kind needs octet format but is not written that way gives 4 before
            // any configuration lookup. Everything else is decided by
            // IsOperandValidForInstruction, whose 0 is the only value ValidateOperand accepts.
            if (GlobalFunctions.ShouldBeInTalviniaOctalFormat(GlobalFunctions.GetOperandType(allocationNumber)) &&
                !GlobalFunctions.IsInTalviniaOctalFormat(allocationNumber))
            {
                return 4;
            }

            return IsOperandValidForInstruction(allocationNumber, instructionID, operandNumber, dataType);
        }

        /// <summary>
        /// Validates allocation number, if range is defined
        /// </summary>
        /// <param name="allocationNumber">Allocation number</param>
        /// <param name="dataType">Data type, with which this operand to be validated</param>
        /// <returns>True, if valid, otherwise false</returns>
        public bool ValidatedInputDeviceAddressRange(string allocationNumber, EnumDataTypes dataType)
        {
            // The numeric part and the operand kind come from two separate GlobalFunctions
            // helpers.
            int numericAllocationNumber =
                    GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            ConfigurationManager configManager = ConfigurationManager.Instance;
            List<PLCRange> tagRangeList = configManager.GetTagRangeForCurrentPLC();
            // The kind here comes from GetOperandTypeFromAllocationNumber, not from GetOperandType
            // as in most other methods of this class.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
            return SearchInPLCTagRange(operandType, numericAllocationNumber, tagRangeList, dataType);
        }

        /// <summary>
        /// Scans the flat range list and accepts the number when an entry of exactly the given kind
        /// covers it with the bounds that belong to the data type. Word and Integer use the word
        /// bounds, Double, Long and Float the long bounds, NoDataType and Address the start and end
        /// range, and Byte and Bit their own pairs. Any other data type never accepts. The scan
        /// stops at the first accepting entry, and an empty list gives false.
        /// </summary>
        private bool SearchInPLCTagRange(EnumOperandTypes operandType, int numericAllocationNumber, List<PLCRange> tagRangeList, EnumDataTypes dataType)
        {
            bool isValidForInstructions = false;
            int length = tagRangeList.Count;
            for (int counter = 0; counter < length; counter++)
            {
                if (tagRangeList[counter].OperandType == operandType)
                {
                    switch (dataType)
                    {
                        case EnumDataTypes.Word:
                        case EnumDataTypes.Integer:
                            // Word and Integer compare against the word bounds of the entry,
                            // inclusive at both ends.
                            if (numericAllocationNumber >= tagRangeList[counter].WordMinimum &&
                                numericAllocationNumber <= tagRangeList[counter].WordMaximum)
                            {
                                isValidForInstructions = true;
                            }
                            else
                            {
                                // This break leaves only the switch. The for loop goes on to the
                                // next entry of the same kind, which may still cover the number.
                                break;
                            }

                            // Word access to analog inputs 2 to 5 is refused on the PLC family
                            // tested here unless the enhanced touch-analog option is selected.
                            // Every other combination keeps the true set above.
                            if (operandType != EnumOperandTypes.AnalogInput ||
                                !GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||
                                GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected ||
                                numericAllocationNumber < 2 ||
                                numericAllocationNumber > 5)
                            {
                                break;
                            }
                            isValidForInstructions = false;
                            break;
                        case EnumDataTypes.Double:
                        case EnumDataTypes.Long:
                        case EnumDataTypes.Float:
                            // Double, Long and Float share the long bounds, so all three need the
                            // same two-word room in an entry.
                            if (numericAllocationNumber >= tagRangeList[counter].LongMinimum &&
                                numericAllocationNumber <= tagRangeList[counter].LongMaximum)
                            {
                                isValidForInstructions = true;
                            }
                            break;
                        case EnumDataTypes.NoDataType:
                        case EnumDataTypes.Address:
                            // With no data type, or as a plain address, only the device range
                            // itself matters.
                            if (numericAllocationNumber >= tagRangeList[counter].StartRange &&
                                numericAllocationNumber <= tagRangeList[counter].EndRange)
                            {
                                isValidForInstructions = true;
                            }
                            break;
                        case EnumDataTypes.Byte:
                            // Byte uses its own bounds, inclusive at both ends.
                            if (numericAllocationNumber >= tagRangeList[counter].ByteMinimum &&
                                numericAllocationNumber <= tagRangeList[counter].ByteMaximum)
                            {
                                isValidForInstructions = true;
                            }
                            break;
                        case EnumDataTypes.Bit:
                            // Bit uses the bit bounds of the entry.
                            if (numericAllocationNumber >= tagRangeList[counter].BitMinimum &&
                                numericAllocationNumber <= tagRangeList[counter].BitMaximum)
                            {
                                isValidForInstructions = true;
                            }
                            break;

                        default:
                            break;
                    }
                }

                // Stop at the first entry that accepted; entries of other kinds were already
                // passed over by the kind test.
                if (isValidForInstructions)
                    break;
            }

            return isValidForInstructions;
        }

        /// <summary>
        /// Validates tag name 
        /// </summary>
        /// <param name="tagName">Tag Name</param>
        /// <returns>true, if valid</returns>
        public bool ValidateTagName(string tagName)
        {
            // Accepts a name that starts with a letter or underscore and continues with ASCII
            // letters, digits or underscores. _tag1 and A1 pass; 1tag, a-b and the empty name
            // fail.
            if (tagName.Length == 0)
            {
                return false;
            }

            // Upper-casing lets the first-character pattern list only A to Z. A letter that
            // upper-cases to something outside A to Z, such as é, is rejected.
            tagName = tagName.ToUpper(CultureInfo.CurrentCulture);
            Regex regex = new Regex("[A-Z_]");
            // Only the first character is tested against this pattern, so one match is enough.
            if (!regex.IsMatch(tagName.Substring(0, 1)))
            {
                return false;
            }
            // The rest of the name is tested against the excluded set. One character outside
            // letters, digits and underscore anywhere after the first rejects the name; a
            // one-character name skips this test.
            regex = new Regex("[^a-zA-Z0-9_]");
            if (tagName.Length > 1)
            {
                if (regex.IsMatch(tagName.Substring(1)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The allocation number step devices after the given one (before it, for a negative step);
        /// the given number itself when the result lies outside the PLC's device ranges.
        /// </summary>
        public string GetNewAllocNumberForIncrementDecrement(string allocationNumber, int step)
        {
            // A negative step is negated before the unsigned cast, so DecrementOperand receives a
            // positive count. Step 0 goes through IncrementOperand with 0 and returns the same
            // address if it is in range.
            string newAllocationNumber = step >= 0 ? GlobalFunctions.IncrementOperand(allocationNumber, (uint)step)
                : GlobalFunctions.DecrementOperand(allocationNumber, (uint)-step);
            // OperandRangeCheck with its defaults (no data type, repeat 1) adds nothing, so only
            // the new address itself is checked. Constants always pass, so they come back as
            // computed.
            return OperandRangeCheck(newAllocationNumber) ? newAllocationNumber : allocationNumber;
        }

        /// <summary>
        /// Operand range checking
        /// 
        /// This is required, when operand data type is long or double and appended with repeat data
        /// </summary>
        /// <param name="allocationNumber">operand allocation number</param>
        /// <param name="dataType">data type</param>
        /// <param name="repeat">repeat count</param>
        /// <returns>true, if range verification is successful, false otherwise</returns>
        public bool OperandRangeCheck(string allocationNumber, EnumDataTypes dataType = EnumDataTypes.NoDataType, uint repeat = 1)
        {
            // Checks that a run of repeat items of dataType starting at allocationNumber stays
            // inside the current PLC's ranges by testing its first and last device. Constants, and
            // a repeat of 0, are accepted without any lookup.
            bool returnValue = false;
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
            if (operandType == EnumOperandTypes.Constant || repeat < 1)
            {
                return true;
            }
            List<PLCRange> tagRangeList = ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
            // Stays 1 for a data type not listed below, so the last device is then taken to be one
            // past the first.
            uint incrementValue = 1;
            bool isBitDevice = GlobalFunctions.IsBitTypeOperand(operandType);
            // The step to the last device depends on how many devices of this kind one item
            // occupies. With repeat 3, Word on a bit device gives 2 * 16 = 32 bits and Long on a
            // register gives 2 * 2 = 4 registers. Bit on a register with repeat 33 gives 32 / 16 =
            // 2 registers. Byte on a register with repeat 5 gives 4 / 2 = 2. Integer division
            // rounds down.
            switch (dataType)
            {
                case EnumDataTypes.NoDataType:
                    incrementValue = repeat - 1;
                    break;
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    incrementValue = isBitDevice ? ((repeat - 1) * 16) : (repeat - 1);
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                case EnumDataTypes.Float:
                    incrementValue = isBitDevice ? ((repeat - 1) * 32) : ((repeat - 1) * 2);
                    break;
                case EnumDataTypes.Address:
                case EnumDataTypes.Bit:
                    incrementValue = isBitDevice ? (repeat - 1) : ((repeat - 1) / 16);
                    break;
                case EnumDataTypes.Byte:
                    incrementValue = isBitDevice ? ((repeat - 1) * 16) : ((repeat - 1) / 2);
                    break;
            }
            // IncrementOperand steps through device numbers, so the end address follows the
            // numbering of the kind. Both ends are then read back as integers for the range
            // search.
            string allocationNumber2 = GlobalFunctions.IncrementOperand(allocationNumber, incrementValue);
            int allocationNumberValue1 = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            int allocationNumberValue2 = GlobalFunctions.GetAllocationNumberValue(allocationNumber2);

            // Both ends must lie in a range of the same kind under the same data type. Checking
            // only the first device would accept a long run that spills past the end of an area.
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    if (SearchInPLCTagRange(EnumOperandTypes.InputRelay, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.InputRelay, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.OutputRelay:
                    if (SearchInPLCTagRange(EnumOperandTypes.OutputRelay, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.OutputRelay, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.InternalRelay:
                    // Internal relays accept a run entirely in the plain area or entirely in the
                    // ASI area. For the special areas, each end may sit in either the special or
                    // the read-only special area.
                    if ((SearchInPLCTagRange(EnumOperandTypes.InternalRelay, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.InternalRelay, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.AsiInternalRelay, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.AsiInternalRelay, allocationNumberValue1, tagRangeList, dataType)) ||
                        ((SearchInPLCTagRange(EnumOperandTypes.SpecialInternalRelay, allocationNumberValue2, tagRangeList, dataType) ||
                          SearchInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, allocationNumberValue2, tagRangeList, dataType)) &&
                        (SearchInPLCTagRange(EnumOperandTypes.SpecialInternalRelay, allocationNumberValue1, tagRangeList, dataType) ||
                         SearchInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, allocationNumberValue1, tagRangeList, dataType))))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.ShiftRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.Timer:
                    if (SearchInPLCTagRange(EnumOperandTypes.Timer, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Timer, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.Counter:
                    if (SearchInPLCTagRange(EnumOperandTypes.Counter, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Counter, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.DataRegisterBit:
                    // A data register run, in word or bit form, must fit within one kind of data
                    // register area. The extra area counts only while its feature flag is on.
                    if ((SearchInPLCTagRange(EnumOperandTypes.DataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.DataRegister, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, allocationNumberValue1, tagRangeList, dataType)) ||
                        (GlobalFunctions.IsEnableExtraDataRegister && (SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, allocationNumberValue1, tagRangeList, dataType))))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.LinkRegisterBit:
                    if (SearchInPLCTagRange(EnumOperandTypes.LinkRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.LinkRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                // Kinds without a case, analog inputs and function blocks among them, are reported
                // as out of range.
                default:
                    returnValue = false;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Variant for operand data editing. The caller supplies the operand kind instead of
        /// deriving it from the text, and the last device is always repeat - 1 devices on, whatever
        /// the data type. Timer and counter current or preset forms are checked against the Timer
        /// and Counter ranges. Each data register kind is checked only against its own area, and
        /// other kinds give false.
        /// </summary>
        public bool OperandRangeCheckForOperandDataEdit(string allocationNumber,
            EnumDataTypes dataType, uint repeat, EnumOperandTypes operandType)
        {
            List<PLCRange> tagRangeList = ConfigurationManager.Instance.GetTagRangeForCurrentPLC();
            // repeat must be at least 1, because it is reduced in unsigned arithmetic with no
            // guard in this method.
            uint repeatValue = repeat - 1;
            string allocationNumber2 = GlobalFunctions.IncrementOperand(allocationNumber, repeatValue);
            int allocationNumberValue1 = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            int allocationNumberValue2 = GlobalFunctions.GetAllocationNumberValue(allocationNumber2);
            bool isValid = false;
            switch (operandType)
            {
                // Both the first and the last device must be covered by ranges of the kind the
                // caller named.
                case EnumOperandTypes.ShiftRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        isValid = true;
                    }
                    break;
                // Timer current and preset values live at timer numbers, so they use the Timer
                // ranges.
                case EnumOperandTypes.TimerCurrent:
                case EnumOperandTypes.TimerPreset:
                    if (SearchInPLCTagRange(EnumOperandTypes.Timer, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Timer, allocationNumberValue1, tagRangeList, dataType))
                    {
                        isValid = true;
                    }
                    break;
                case EnumOperandTypes.CounterCurrent:
                case EnumOperandTypes.CounterPreset:
                    if (SearchInPLCTagRange(EnumOperandTypes.Counter, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Counter, allocationNumberValue1, tagRangeList, dataType))
                    {
                        isValid = true;
                    }
                    break;
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.DataRegisterBit:
                    if (SearchInPLCTagRange(EnumOperandTypes.DataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.DataRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        isValid = true;
                    }
                    break;
                case EnumOperandTypes.AsiDataRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        isValid = true;
                    }
                    break;
                case EnumOperandTypes.ExtendedDataRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        isValid = true;
                    }
                    break;
                case EnumOperandTypes.SpecialDataRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        isValid = true;
                    }
                    break;
                case EnumOperandTypes.NonRetentiveDataRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        isValid = true;
                    }
                    break;
                // Extra data registers pass only while the feature flag is on and both ends fall
                // in an extra area.
                case EnumOperandTypes.ExtraDataRegister:
                    if (GlobalFunctions.IsEnableExtraDataRegister && SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        isValid = true;
                    }
                    break;
            }
            return isValid;
        }

        /// <summary>
        /// Operand range checking
        /// 
        /// This is required, when operand data type is long or double and appended with repeat data
        /// </summary>
        /// <param name="allocationNumber">operand allocation number</param>
        /// <param name="dataType">data type</param>
        /// <param name="repeat">repeat count</param>
        /// <returns>true, if range verification is successful, false otherwise</returns>
        public bool OperandRangeCheck(string allocationNumber, EnumDataTypes dataType, uint repeat, EnumPLCTypes plcType)
        {
            // Same as the overload with defaults, except that the range list can be the
            // maintenance protocol's list instead of the current PLC's. The byte and
            // internal-relay rules also differ, as noted below.
            bool returnValue = false;
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
            if (operandType == EnumOperandTypes.Constant || repeat < 1)
            {
                return true;
            }
            IConfigurationManager configManager = ConfigurationManager.Instance;
            List<PLCRange> tagRangeList = null;
            // For the maintenance protocol, the list is looked up by the name stored in the
            // IDS_MAINTENANCE_PLC_RANGE resource string. Any other PLC type uses the current PLC's
            // ranges.
            if (plcType == EnumPLCTypes.MAINTENANCE_PROTOCOL)
            {
                XMLResourceManager xmlManager = XMLResourceManager.Default;
                string maintenanceTagName = xmlManager.GetMLString("IDS_MAINTENANCE_PLC_RANGE");
                tagRangeList = configManager.GetTagRangeList(maintenanceTagName);
            }
            else
            {
                tagRangeList = configManager.GetTagRangeForCurrentPLC();
            }
            uint incrementValue = 1;
            bool isBitDevice = GlobalFunctions.IsBitTypeOperand(operandType);
            // Same step table as the other overload, apart from the Byte case on bit devices.
            switch (dataType)
            {
                case EnumDataTypes.NoDataType:
                    incrementValue = repeat - 1;
                    break;
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    incrementValue = isBitDevice ? ((repeat - 1) * 16) : (repeat - 1);
                    break;
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                case EnumDataTypes.Float:
                    incrementValue = isBitDevice ? ((repeat - 1) * 32) : ((repeat - 1) * 2);
                    break;
                case EnumDataTypes.Address:
                case EnumDataTypes.Bit:
                    incrementValue = isBitDevice ? (repeat - 1) : ((repeat - 1) / 16);
                    break;
                case EnumDataTypes.Byte:
                    // For a bit device, a byte run is counted as 16 * (repeat - 1) / 2 bits:
                    // repeat 3 gives 16.
                    incrementValue = isBitDevice ? (((repeat - 1) * 16) / 2) : ((repeat - 1) / 2);
                    break;
            }
            string allocationNumber2 = GlobalFunctions.IncrementOperand(allocationNumber, incrementValue);
            int allocationNumberValue1 = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
            int allocationNumberValue2 = GlobalFunctions.GetAllocationNumberValue(allocationNumber2);

            // Each kind again needs both ends inside ranges of that kind under the same data type.
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    if (SearchInPLCTagRange(EnumOperandTypes.InputRelay, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.InputRelay, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.OutputRelay:
                    if (SearchInPLCTagRange(EnumOperandTypes.OutputRelay, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.OutputRelay, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.InternalRelay:
                    // Here each pair must share one area: both ends plain, both ASI, both special
                    // or both read-only special. A run that starts in the special area and ends in
                    // the read-only special area is refused.
                    if ((SearchInPLCTagRange(EnumOperandTypes.InternalRelay, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.InternalRelay, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.AsiInternalRelay, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.AsiInternalRelay, allocationNumberValue1, tagRangeList, dataType)) ||
                        ((SearchInPLCTagRange(EnumOperandTypes.SpecialInternalRelay, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.SpecialInternalRelay, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, allocationNumberValue2, tagRangeList, dataType) &&
                         SearchInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, allocationNumberValue1, tagRangeList, dataType))))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.ShiftRegister:
                    if (SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.Timer:
                    if (SearchInPLCTagRange(EnumOperandTypes.Timer, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Timer, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.Counter:
                    if (SearchInPLCTagRange(EnumOperandTypes.Counter, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.Counter, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.DataRegisterBit:
                    // Same area rules as the other overload: one data register area for both ends,
                    // and the extra area only while its flag is on.
                    if ((SearchInPLCTagRange(EnumOperandTypes.DataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.DataRegister, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, allocationNumberValue1, tagRangeList, dataType)) ||
                        (SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, allocationNumberValue1, tagRangeList, dataType)) ||
                        (GlobalFunctions.IsEnableExtraDataRegister && SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, allocationNumberValue1, tagRangeList, dataType)))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                case EnumOperandTypes.LinkRegister:
                case EnumOperandTypes.LinkRegisterBit:
                    if (SearchInPLCTagRange(EnumOperandTypes.LinkRegister, allocationNumberValue2, tagRangeList, dataType) &&
                        SearchInPLCTagRange(EnumOperandTypes.LinkRegister, allocationNumberValue1, tagRangeList, dataType))
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }

                    break;
                default:
                    returnValue = false;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Validates Repeat count
        /// </summary>
        /// <param name="allocationNumber">Allocation Number</param>
        /// <param name="nBits">Word, long or bits</param>
        /// <returns>True if the allocation number is valid for repeat else returns false</returns>
        private bool ValidateRepeatRange(string allocationNumber, string nBits)
        {
            ConfigurationManager configManager = ConfigurationManager.Instance;
            bool isValid = false;

            List<PLCRange> tagRangeList = configManager.GetTagRangeForCurrentPLC();

            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);

            if (operandType == EnumOperandTypes.Constant)
            {
                return true;
            }

            double numericAllocationNumber = Convert.ToDouble(
                GlobalFunctions.GetAllocationNumberValue(allocationNumber));

            if (tagRangeList == null)
            {
                return true;
            }

            if (tagRangeList.Count > 0)
            {
                for (int index = 0; index < tagRangeList.Count; index++)
                {
                    if (operandType == tagRangeList[index].OperandType)
                    {

                        switch (nBits)
                        {
                            case "Operand":
                                if (tagRangeList[index].StartRange <= numericAllocationNumber &&
                                    tagRangeList[index].EndRange >= numericAllocationNumber)
                                {
                                    isValid = true;
                                }
                                break;
                            case "Bits":
                                if (tagRangeList[index].BitMinimum <= numericAllocationNumber &&
                                    tagRangeList[index].BitMaximum >= numericAllocationNumber)
                                {
                                    isValid = true;
                                }
                                break;
                            case "WORD":
                                if (tagRangeList[index].WordMinimum <= numericAllocationNumber &&
                                    tagRangeList[index].WordMaximum >= numericAllocationNumber)
                                {
                                    isValid = true;
                                }
                                break;
                            case "LONG":
                                if (tagRangeList[index].LongMinimum <= numericAllocationNumber &&
                                    tagRangeList[index].LongMaximum >= numericAllocationNumber)
                                {
                                    isValid = true;
                                }
                                break;
                        }

                    }
                }
            }
            return isValid;
        }

        /// <summary>
        /// Rebuilds a dotted bit address as prefix, four-digit device number, dot and two-digit bit
        /// suffix. The prefix is two characters for timer and counter current and preset forms and
        /// one otherwise, and the device number comes from GetAllocationNumberValue. A suffix that
        /// is not a number, or a trailing dot, counts as 0, and a suffix above FLOATVALUE returns
        /// "0". Example: prefix L, device value 12 and suffix text 3 give L0012.03.
        /// </summary>
        private string ConvertWindLDRFloat(string allocationNumber)
        {
            double value = Convert.ToDouble(GlobalFunctions.GetAllocationNumberValue(allocationNumber));
            string operand = string.Empty;
            int intMantiseInt;
            string mantisePart;

            int intVal = (int)Math.Floor(value);

            intMantiseInt = 0;

            EnumOperandTypes type = GlobalFunctions.GetTimerCounterType(allocationNumber);
            switch (type)
            {
                case EnumOperandTypes.TimerCurrent:
                case EnumOperandTypes.TimerPreset:
                case EnumOperandTypes.CounterCurrent:
                case EnumOperandTypes.CounterPreset:
                    // The prefix length must match the address form so the rebuilt text keeps, for
                    // example, "TC" rather than only "T".
                    operand = allocationNumber.Substring(0, 2);
                    break;
                default:
                    operand = allocationNumber.Substring(0, 1);
                    break;
            }
            // With a dot as the last character there is no suffix text, and the suffix stays 0.
            if (allocationNumber.IndexOf('.') < allocationNumber.Length - 1)
            {
                mantisePart = allocationNumber.Substring(allocationNumber.IndexOf('.') + 1);
                try
                {

                    // Convert.ToInt32 throws for text such as "05A". The empty catch leaves the
                    // suffix at 0, so such text is rebuilt as bit 00.
                    intMantiseInt = Convert.ToInt32(mantisePart);

                }
                catch
                {
                }


            }
            // The suffix limit is checked before any formatting; the caller treats the returned
            // "0" as an invalid bit address.
            if (intMantiseInt > FLOATVALUE)
            { return "0"; }
            if ((value - intVal) * 10 > 9)
            {

                allocationNumber = operand + value.ToString("0000.00");
            }
            else
            {
                // ToString("00") pads single-digit suffixes, so bit 3 is written as .03.
                allocationNumber = operand + value.ToString("0000") + "." + intMantiseInt.ToString("00").Substring(0, 2);
            }
            return allocationNumber;
        }

        /// <summary>
        /// Finds the first constant row of the operand whose Number equals operandID in the
        /// instruction's configuration. It returns null when no operand matches, when that operand
        /// has no constant rows, or when the lookup throws.
        /// </summary>
        private DSInstructionTagRange.ConstantRow GetConstantRange(string instructionID, string operandID)
        {
            try
            {
                DSInstructionTagRange.InstructionRow instructionRow = ((IConfigurationManager)ConfigurationManager.Instance).GetInstructionRow(instructionID);
                foreach (DSInstructionTagRange.OperandRow operandRow in instructionRow.GetOperandRows())
                {
                    if (operandRow.Number == operandID)
                    {
                        // Only the first constant row of the matching operand is used, even if
                        // several exist.
                        DSInstructionTagRange.ConstantRow[] constantRow = operandRow.GetConstantRows();
                        if (constantRow != null && constantRow.Length != 0)
                        {
                            return constantRow[0];
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Decides whether a constant fits the range configured for this instruction operand, PLC
        /// and data type. Any exception in the lookups or the parsing is caught and gives false.
        /// </summary>
        private bool ValidateConstantForInstruction(DSInstructionTagRange.ConstantRow constantRow, string allocationNumber, string instructionID, string operandNumber, EnumDataTypes dataType)
        {
            try
            {
                // Please check current constant
                if (constantRow == null)
                {
                    // Without a constant row there is no range to check against, so the constant
                    // is refused.
                    return false;
                }

                // A decimal separator of the current culture is allowed only for Float. Where that
                // separator is a dot, 1.5 as a Word constant fails before any parsing.
                if (allocationNumber.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) && dataType != EnumDataTypes.Float)
                {
                    return false;
                }

                // Get the current constant
                double result;
                // Hex constants carry a one-character prefix that is cut off. Parsing as short for
                // Integer and as int for Long reads the digits as a two's-complement pattern, so
                // FFFF gives -1 as an Integer and FFFFFFFF gives -1 as a Long.
                if (GlobalFunctions.IsWindLDRHexString(allocationNumber))
                {
                    string hexWithoutPrefix = allocationNumber.Substring(1);
                    switch (dataType)
                    {
                        case EnumDataTypes.Integer: // convert hex to word
                            short shortResult;
                            // Digits too long for a short fall back to long and stay positive:
                            // 10000 gives 65536, which then fails the Integer range.
                            if (short.TryParse(hexWithoutPrefix, NumberStyles.HexNumber, null, out shortResult))
                            {
                                result = shortResult;
                            }
                            else
                            {
                                long tempLongResult;
                                // A failed long parse leaves 0, so hex digits that cannot be
                                // parsed are checked as the value 0.
                                long.TryParse(hexWithoutPrefix, NumberStyles.HexNumber, null, out tempLongResult);
                                result = tempLongResult;
                            }
                            break;
                        case EnumDataTypes.Long: // convert hex to Long
                            int intResult;
                            if (int.TryParse(hexWithoutPrefix, NumberStyles.HexNumber, null, out intResult))
                            {
                                result = intResult;
                            }
                            else
                            {
                                long tempLongResult;
                                long.TryParse(hexWithoutPrefix, NumberStyles.HexNumber, null, out tempLongResult);
                                result = tempLongResult;
                            }

                            break;
                        // Other data types, Word among them, read the hex digits as a long, so
                        // FFFF gives 65535.
                        default:
                            long tempLongResult1;
                            long.TryParse(hexWithoutPrefix, NumberStyles.HexNumber, null, out tempLongResult1);
                            result = tempLongResult1;
                            break;
                    }
                }
                else
                {
                    // Decimal constants are read by GlobalFunctions.GetDoubleConstant.
                    result = GlobalFunctions.GetDoubleConstant(allocationNumber);
                }
                double min = 0;
                double max = 0;

                // Get the range
                DSInstructionTagRange.PLCTypeRow[] plcTypeRows = constantRow.GetPLCTypeRows();
                DSInstructionTagRange.PLCTypeRow currentPlcTypeRow = null;
                DSInstructionTagRange.DataTypeRow currentDataTypeRow = null;
                // if there is no PLC type row, use the default range of the data type
                if (plcTypeRows.Length == 0)
                {
                    // Without PLC rows the limits follow the data type: Word and NoDataType 0 to
                    // 65535, Integer -32768 to 32767, Double 0 to 4294967295, and Long -2147483648
                    // to 2147483647. Float returns at once, and any other type fails.
                    switch (dataType)
                    {
                        case EnumDataTypes.NoDataType:
                        case EnumDataTypes.Word:
                            min = 0;
                            max = 65535;
                            break;
                        case EnumDataTypes.Integer:
                            min = -32768;
                            max = 32767;
                           
                            break;
                        case EnumDataTypes.Double:
                            min = 0;
                            max = 4294967295;
                            break;
                        case EnumDataTypes.Long:
                            min = -2147483648;
                            max = 2147483647;
                            break;
                        case EnumDataTypes.Float:
                            // A Float passes when it is zero or when its magnitude lies between
                            // 1.175495e-38 and 3.402823e+38, so 1e-40 and 1e39 both fail.
                            if ((result >= -3.402823e+38 && result <= -1.175495e-38) || (result >= 1.175495e-38 && result <= 3.402823e+38) || result == 0)
                            {
                                return true;
                            }
                            return false;
                        default :
                            return false;
                    }
                }
                else
                {
                    // Picks the row for the current PLC, falling back to a row named "Default". A
                    // Default row is remembered, and a row whose value equals
                    // GlobalFunctions.CurrentPLC replaces it and ends the scan. With neither
                    // present, currentPlcTypeRow stays null, the call on it below throws, and the
                    // catch turns that into false.
                    foreach (DSInstructionTagRange.PLCTypeRow tempPlcTypeRow in plcTypeRows)
                    {
                        if (tempPlcTypeRow.Value.Equals("Default"))
                        {
                            currentPlcTypeRow = tempPlcTypeRow;
                        }
                        if (tempPlcTypeRow.Value == GlobalFunctions.CurrentPLC)
                        {
                            currentPlcTypeRow = tempPlcTypeRow;
                            break;
                        }
                    }
                    //check data type rows
                    foreach (DSInstructionTagRange.DataTypeRow tempDataTypeRow in currentPlcTypeRow.GetDataTypeRows())
                    {
                        // The data type row is chosen the same way: an exact match with the enum
                        // name, such as "Word", wins over a "Default" row.
                        if (tempDataTypeRow.Value.Equals("Default"))
                        {
                            currentDataTypeRow = tempDataTypeRow;
                        }
                        if (tempDataTypeRow.Value.Equals(dataType.ToString()))
                        {
                            currentDataTypeRow = tempDataTypeRow;
                            break;
                        }
                    }

                    // Defaults to Plc Type
                    if (currentDataTypeRow != null)
                    {
                        min = currentDataTypeRow.Min;
                        // Instruction ID 1250 on one specific PLC model gets an upper limit of 4
                        // instead of the configured maximum; min still comes from the row.
                        int specialInstructionId = 1250;
                        // Special case for FT1A-12
                        if (specialInstructionId.ToString().Equals(instructionID)
                            && GlobalFunctions.CurrentPLC.Equals("FT1A-12"))
                        {
                            max = 4;
                        }
                        else
                        {
                            max = currentDataTypeRow.Max;
                        }
                    }
                }


                // Limits are inclusive, and outside Float the value must be whole. With a 0 to
                // 65535 Word range, 12 passes and 12.5 fails. With no data type row, min and max
                // stay 0, so only 0 passes.
                if (result >= min &&
                    result <= max)
                {
                    if (!dataType.Equals(EnumDataTypes.Float))
                    {
                        return (result % 1 == 0);
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {

            }

            // Reached when the try block throws, for example on a null PLC row. The exception is
            // discarded and the constant counts as invalid.
            return false;
        }

        /// <summary>
        /// Full operand check: the address must first pass ValidateInstructionAllocationNumber, and
        /// then a multi-item operand has its whole span range-checked. The span is the repeat count
        /// (when repeat is checked and positive) times the configured number of occupied operands
        /// (when positive). Example: repeat 4 and 2 occupied operands give 8 items, so a Word
        /// operand at D0100 needs D0100 to D0107 in range. A span failure gives 3, and any
        /// exception gives 12.
        /// </summary>
        public int ValidateOperand(string instructionID, string allocationNumber, int operandNumber, EnumDataTypes dataType, bool isRepeatChecked, int repeatCount)
        {
            ConfigurationManager manager = ConfigurationManager.Instance;
            try
            {

                int returnValue = 0;

                // Any non-zero code from the basic check is returned as it is, without looking at
                // the span.
                returnValue = ValidateInstructionAllocationNumber(allocationNumber, instructionID, operandNumber.ToString(), dataType);

                if (returnValue == 0)
                {
                    int numberOfOccupiedOperands = 0;
                    DSInstructionTagRange.AllocationNumberRow allocationNumberRow =
                        manager.GetValidAllocationNumbers(instructionID, operandNumber.ToString(), dataType);

                    if (allocationNumberRow != null)
                    {
                        // NoOccupiedOperands may be absent in configuration. The count then stays
                        // 0, and the factor below becomes 1.
                        if (!allocationNumberRow.IsNoOccupiedOperandsNull())
                        {
                            numberOfOccupiedOperands = Convert.ToInt32(allocationNumberRow.NoOccupiedOperands);
                        }
                    }

                    int repeatValue = 1;

                    // A repeat count of 0 or less, or an unchecked repeat, counts as one item.
                    repeatValue *= (isRepeatChecked && repeatCount > 0) ? repeatCount : 1;
                    repeatValue *= (numberOfOccupiedOperands > 0) ? numberOfOccupiedOperands : 1;

                    if (repeatValue > 1)
                    {
                        // The span uses the data type configured for the operand, which can differ
                        // from the caller's, because the item size changes the span length.
                        dataType = GetDataTypeFromOperand(instructionID, operandNumber, dataType, manager);

                        // A single item needs no span check, since the basic check already covered
                        // its address.
                        if (!OperandRangeCheck(allocationNumber, dataType, (uint)repeatValue))
                        {
                            returnValue = 3;
                        }
                    }
                }

                return returnValue;

            }
            catch (Exception ex)
            {
            }
            // Reached only when the try block throws, for example through a null configuration row
            // in GetDataTypeFromOperand. The exception itself is discarded.
            return 12;
        }

        /// <summary>
        /// Maps the configured data type name of the operand to the enum. "Instruction", an unknown
        /// name or a null column keep the caller's type, unlike IsOperandValidForInstruction, which
        /// turns unknown names into NoDataType. A null row throws at the first member access.
        /// </summary>
        private static EnumDataTypes GetDataTypeFromOperand(string instructionID, int operandNumber,
            EnumDataTypes dataType, ConfigurationManager configurationManager)
        {
            DSInstructionTagRange.AllocationNumberRow allocationNumberRow =
                configurationManager.GetValidAllocationNumbers(instructionID, operandNumber.ToString(), dataType);
            // Byte has no name here, so a configured byte operand keeps the caller's data type.
            if (!allocationNumberRow.IsDataTypeNull())
            {
                switch (allocationNumberRow.DataType)
                {
                    case "Instruction":
                        break;
                    case "Word":
                        dataType = EnumDataTypes.Word;
                        break;
                    case "Integer":
                        dataType = EnumDataTypes.Integer;
                        break;
                    case "Double":
                        dataType = EnumDataTypes.Double;
                        break;
                    case "Long":
                        dataType = EnumDataTypes.Long;
                        break;
                    case "Float":
                        dataType = EnumDataTypes.Float;
                        break;
                    case "Bit":
                        dataType = EnumDataTypes.Bit;
                        break;
                    case "Address":
                        dataType = EnumDataTypes.Address;
                        break;
                    default:
                        break;
                }
            }
            return dataType;
        }

        /// <summary>
        /// Checks dependency
        /// </summary>
        /// <param name="instructionId">Instruction Id</param>
        /// <param name="operandNumber">operand number</param>
        /// <param name="depOperandNumber">dependency operand number</param>
        /// <returns>0, if success</returns>
        /// <remarks>
        /// Error codes:
        ///             2 = Operand data type mismatched in dependency
        ///             3 = Operand range mistmatched in dependency
        /// </remarks>
        public int CheckDependency(string instructionID, EnumDataTypes datatype, string allocationNumber, string depAllocationNumber, int operandNumber, int depOperandNumber)
        {
            // Checks that an operand whose length is set by another operand's constant fits within
            // the ranges. Only a dependent operand that is a constant valid for the instruction is
            // used; otherwise nothing is collected and 0 is returned.
            List<int> constants = new List<int>();

            if (EnumOperandTypes.Constant == GlobalFunctions.GetOperandType(depAllocationNumber) &&
                ValidateInstructionAllocationNumber(depAllocationNumber, instructionID,
                depOperandNumber.ToString(), datatype) == 0)
            {
                string alloc = depAllocationNumber;
                // A $ prefix marks a hex constant, converted by GlobalFunctions.HexToInt.
                if (alloc[0] == '$')
                {
                    constants.Add(GlobalFunctions.HexToInt(alloc.Substring(1)));
                }
                else
                {
                    if (alloc.IndexOf('.') != -1)
                    {
                        return 2;
                    }
                    // A decimal constant must be whole; a dot in it was already answered with 2
                    // just above.
                    constants.Add(Int32.Parse(alloc.ToString()));
                }
            }

            int count = constants.Count;

            if (count > 0)
            {
                // The occupied count defaults to the constant itself and is adjusted per
                // instruction. REQ uses the product of the first two constants plus 2, or 2 when
                // fewer are present. LOAD, LOADD, INV and BCDS add 1. ABS, ABSD, LOADR and STORER
                // keep the count but, like LOAD, LOADD and INV, take the data type from
                // configuration. Example: LOAD with constant 5 at D0010 as Word checks D0010 to
                // D0015.
                int numberOfOccupiedOperands = constants[0];
                int instruction = Convert.ToInt32(instructionID);
                switch (instruction)
                {
                    case (int)EnumInstructions.REQ:
                        if (count > 1)
                        {
                            numberOfOccupiedOperands = (constants[0] * constants[1]) + 2;
                        }
                        else
                        {
                            numberOfOccupiedOperands = 2;
                        }
                        break;
                    case (int)EnumInstructions.LOAD:
                    case (int)EnumInstructions.LOADD:
                    case (int)EnumInstructions.ABS:
                    case (int)EnumInstructions.ABSD:
                    case (int)EnumInstructions.LOADR:
                    case (int)EnumInstructions.STORER:
                    case (int)EnumInstructions.INV:
                        ConfigurationManager manager = ConfigurationManager.Instance;

                        datatype =
                            GetDataTypeFromOperand(instructionID, operandNumber, datatype, manager);
                        if (instruction == (int)EnumInstructions.LOADD ||
                            instruction == (int)EnumInstructions.LOAD ||
                            instruction == (int)EnumInstructions.INV)
                        {
                            numberOfOccupiedOperands = constants[0] + 1;
                        }
                        break;
                    case (int)EnumInstructions.BCDS:
                        numberOfOccupiedOperands = constants[0] + 1;
                        break;

                }
                // The run starts at allocationNumber, not at the dependent operand, and uses the
                // data type as possibly replaced above.
                if (!OperandRangeCheck(allocationNumber, datatype, (uint)numberOfOccupiedOperands))
                {
                    return 3;
                }
            }
            return 0;
        }

        /// <summary>
        /// Validates allocation numbers in OpenNet for S1, S2
        /// </summary>
        /// <param name="operandS1">Operand value present at S1 coil</param>
        /// <param name="operandS2">Operand value present at S2 coil</param>
        /// <returns>Error code identifier</returns>
        /// <remarks>
        /// Error codes:
        ///             18 = Operands are of different types
        ///             19 = S1 is not less than S2
        /// </remarks>
        public int ValidateSumForOpenNet(string operandS1, string operandS2)
        {
            // S1 and S2 must be the same operand kind, and timers and counters must also share the
            // form (contact, current or preset), or the result is 18. For example, a timer contact
            // against a timer preset gives 18. Then S1's number must be strictly below S2's, so
            // equal numbers give 19.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandS1);
            EnumOperandTypes source2Type = GlobalFunctions.GetOperandType(operandS2);
            if (operandType != source2Type)
            {
                return 18;
            }

            if (operandType == EnumOperandTypes.Timer ||
                operandType == EnumOperandTypes.Counter)
            {
                EnumOperandTypes timerCounter1 = GlobalFunctions.GetTimerCounterType(operandS1);
                EnumOperandTypes timerCounter2 = GlobalFunctions.GetTimerCounterType(operandS2);

                if (timerCounter1 != timerCounter2)
                {
                    return 18;
                }

            }

            // Only the device numbers from GetAllocationNumberValue are compared, not the full
            // text.
            int source1Operand = GlobalFunctions.GetAllocationNumberValue(operandS1);
            int source2Operand = GlobalFunctions.GetAllocationNumberValue(operandS2);

            if (source1Operand < source2Operand)
            {
                return 0;
            }
            else
            {
                return 19;
            }
        }

        /// <summary>
        /// Get the PLC tag range.
        /// </summary>
        /// <param name="operandType"></param>
        /// <param name="min">min</param>
        /// <param name="max">max</param>
        public void GetPLCTagRange(EnumOperandTypes operandType, ref int min, ref int max)
        {
            // Every entry is visited without stopping, so the last entry of the kind sets min and
            // max. Timer and Counter entries also serve their current and preset forms. When
            // nothing matches, the caller's values stay as they were.
            ConfigurationManager configManager = ConfigurationManager.Instance;
            List<PLCRange> tagRangeList = configManager.GetTagRangeForCurrentPLC();
            int length = tagRangeList.Count;
            for (int counter = 0; counter < length; counter++)
            {
                // The int casts truncate any fractional bound.
                if (tagRangeList[counter].OperandType == operandType)
                {
                    min = (int)tagRangeList[counter].StartRange;
                    max = (int)tagRangeList[counter].EndRange;
                }
                else if ((tagRangeList[counter].OperandType == EnumOperandTypes.Counter &&
                     (operandType == EnumOperandTypes.CounterCurrent || operandType == EnumOperandTypes.CounterPreset)))
                {
                    min = (int)tagRangeList[counter].StartRange;
                    max = (int)tagRangeList[counter].EndRange;
                }
                else if ((tagRangeList[counter].OperandType == EnumOperandTypes.Timer &&
                    (operandType == EnumOperandTypes.TimerCurrent || operandType == EnumOperandTypes.TimerPreset)))
                {
                    min = (int)tagRangeList[counter].StartRange;
                    max = (int)tagRangeList[counter].EndRange;
                }
            }
        }

        /// <summary>
        /// Used to get the PLC Tag range.
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <param name="incrementValue"></param>
        /// <param name="numberOfOccupiedOperand"></param>
        /// <returns></returns>
        public string GetPLCTagRangeList(string allocationNumber, int incrementValue, int numberOfOccupiedOperand)
        {
            // Returns the address incrementValue devices away from allocationNumber, kept inside
            // the PLC's ranges for its kind and formatted with the same prefix. An empty address
            // gives an empty string. If the target or the end of the occupied span falls outside
            // the overall bounds, the original number is returned, reformatted.
            int operandBeginIndex = 1;
            string operand = string.Empty;
            string operandRange = string.Empty;
            if (!IsNullOrEmpty(allocationNumber))
            {
                // The prefix and the start of the number depend on the form: two characters for
                // timer and counter current and preset, one otherwise.
                EnumOperandTypes type =
                GlobalFunctions.GetTimerCounterType(allocationNumber);

                switch (type)
                {
                    case EnumOperandTypes.TimerCurrent:
                    case EnumOperandTypes.TimerPreset:
                    case EnumOperandTypes.CounterCurrent:
                    case EnumOperandTypes.CounterPreset:
                        operandBeginIndex = 2;
                        operand = allocationNumber.Substring(0, 2);
                        break;
                    default:
                        operand = allocationNumber.Substring(0, 1);
                        break;
                }
                // A leading # also moves the number start to index 2, while the prefix kept for
                // the output stays one character.
                if (allocationNumber[0] == '#')
                {
                    operandBeginIndex = 2;
                }

                // The target is plain arithmetic on the number: I0005 with incrementValue 4 gives
                // 9. That may land in an octal gap, which the segment walk below corrects.
                double endAllocationNumber = Convert.ToDouble(allocationNumber.Substring(operandBeginIndex)) + incrementValue;
                string address1 = GlobalFunctions.IncrementOperand(allocationNumber, (uint)numberOfOccupiedOperand);
                double startAllocationNumber;
                // startAllocationNumber marks the far end of the occupied span. For a forward
                // move, IncrementOperand steps numberOfOccupiedOperand devices along the kind's
                // numbering; for a backward move, the count is simply added to the number.
                if (incrementValue < 0)
                {
                    startAllocationNumber = Convert.ToDouble(allocationNumber.Substring(operandBeginIndex)) + numberOfOccupiedOperand;
                }
                else
                {
                    startAllocationNumber = Convert.ToDouble(GlobalFunctions.GetAllocationNumberValue(address1));
                }

                long resultAllocationNumber = 0L;
                double multipleDiff = 0d;
                double baseValue = 1d;

                EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
                ConfigurationManager manage = ConfigurationManager.Instance;
                List<PLCRange> listOfPLCRange = manage.GetTagRangeForCurrentPLC();
                PLCRange plcRange = null;
                List<PLCRange> temp = new List<PLCRange>();
                // Only entries of the address's own kind are used. The segments built from them
                // keep the configuration's order, and the first and last segments serve as the
                // lowest and highest bounds below, which holds when entries are listed in
                // ascending order.
                List<PLCRange> listFilterByOpType =
                    listOfPLCRange.Where(d => d.OperandType.Equals(operandType)).ToList<PLCRange>();
                double startRange = 0;
                double endRange = 0;
                foreach (PLCRange range in listFilterByOpType)
                {
                    bool isRange = false;
                    startRange = range.StartRange;
                    endRange = range.EndRange;
                    // Splits each range into segments. For octet-numbered kinds (inputs, outputs,
                    // plain, special and ASI internal relays, and link registers), numbers ending
                    // in 8 or 9 are skipped, so a range 0 to 27 yields 0-7, 10-17 and 20-27. Every
                    // other kind yields one segment per range, closed only at its end.
                    for (double i = startRange; i <= endRange; i++)
                    {
                        if (!isRange)
                        {
                            // A new segment cannot start on a number ending in 8 or 9 for the
                            // octet-numbered kinds; such numbers are skipped until the next 0.
                            type = operandType;
                            if ((type == EnumOperandTypes.InputRelay || type == EnumOperandTypes.OutputRelay || type == EnumOperandTypes.InternalRelay ||
                                type == EnumOperandTypes.SpecialInternalRelay || type == EnumOperandTypes.LinkRegister ||
                                type == EnumOperandTypes.AsiInternalRelay) && i % 10 > 7)
                            {
                                continue;
                            }
                            plcRange = new PLCRange();
                            plcRange.StartRange = i;
                            plcRange.IsTalviniaOctet = true;
                            plcRange.OperandType = operandType;
                            isRange = true;
                        }
                        // For other kinds this branch also fires at numbers ending in 8 or 9, but
                        // it only updates the segment's end. The segment is added once i reaches
                        // endRange.
                        if (i % 10 > 7 || (i.Equals(endRange) && isRange))
                        {
                            plcRange.EndRange = i.Equals(endRange) ? i : i - 1;
                            type = operandType;
                            switch (type)
                            {
                                case EnumOperandTypes.InputRelay:
                                case EnumOperandTypes.OutputRelay:
                                case EnumOperandTypes.InternalRelay:
                                case EnumOperandTypes.SpecialInternalRelay:
                                case EnumOperandTypes.LinkRegister:
                                case EnumOperandTypes.AsiInternalRelay:
                                    // A segment end on 8 or 9 is not kept; the loop simply moves
                                    // on.
                                    if (plcRange.EndRange % 10 > 7)
                                    {
                                        continue;
                                    }
                                    temp.Add(plcRange);
                                    isRange = false;
                                    break;
                                case EnumOperandTypes.Timer:
                                case EnumOperandTypes.Counter:
                                case EnumOperandTypes.DataRegister:
                                case EnumOperandTypes.ShiftRegister:
                                case EnumOperandTypes.LinkRegisterBit:
                                case EnumOperandTypes.HighSpeed10MsecTimer:
                                case EnumOperandTypes.SpecialType:
                                case EnumOperandTypes.SpecialDataRegister:
                                case EnumOperandTypes.ExtendedDataRegister:
                                case EnumOperandTypes.AsiDataRegister:
                                case EnumOperandTypes.DataRegisterBit:
                                case EnumOperandTypes.TimerCurrent:
                                case EnumOperandTypes.TimerPreset:
                                case EnumOperandTypes.CounterCurrent:
                                case EnumOperandTypes.CounterPreset:
                                case EnumOperandTypes.Current:
                                case EnumOperandTypes.Preset:
                                case EnumOperandTypes.ExtraDataRegister:
                                case EnumOperandTypes.ReadOnlySpecialInternalRelay:
                                case EnumOperandTypes.NonRetentiveDataRegister:
                                    // Non-octet kinds add the single segment only at the end of
                                    // the range, where EndRange has been set to endRange.
                                    if (i.Equals(endRange))
                                    {
                                        temp.Add(plcRange);
                                        isRange = false;
                                    }
                                    break;
                            }
                        }
                    }
                }
                // A zero or negative incrementValue counts as a backward move, and the span end is
                // then pulled back by one.
                bool isIncrementOperand = endAllocationNumber > Convert.ToDouble(allocationNumber.Substring(operandBeginIndex));
                if (!isIncrementOperand) startAllocationNumber--;
                // Both the span end and the target must lie between the first segment's start and
                // the last segment's end; otherwise the original number is kept.
                if ((temp.Count > 0) && (temp[temp.Count - 1].EndRange >= startAllocationNumber) && (temp[0].StartRange <= startAllocationNumber))
                {
                    if ((temp.Count > 0)
                        && (temp[temp.Count - 1].EndRange >= endAllocationNumber)
                        && (temp[0].StartRange <= endAllocationNumber))
                    {
                        if (!isIncrementOperand)
                        {
                            // Walking backwards needs the segments ordered from highest to lowest.
                            temp.Reverse();
                        }

                        foreach (PLCRange tagRange in temp)
                        {
                            if (isIncrementOperand)
                            {
                                // Forward walk: a segment wholly below the target stores 1 minus
                                // the overshoot past its end. A target in the gap before the next
                                // segment returns that segment's start minus the stored value.
                                // Example with 0-7 and 10-17: target 9 overshoots 7 by 2, so -1 is
                                // stored and the result is 10 + 1 = 11, turning I0005 plus 4 into
                                // I0011. A target inside a segment is returned as it is.
                                if (endAllocationNumber > tagRange.EndRange)
                                {
                                    multipleDiff = tagRange.EndRange - endAllocationNumber + baseValue;
                                    continue;
                                }

                                if (tagRange.EndRange >= endAllocationNumber && tagRange.StartRange <= endAllocationNumber)
                                {
                                    resultAllocationNumber = (long)endAllocationNumber;
                                    break;
                                }

                                if (endAllocationNumber < tagRange.StartRange)
                                {
                                    resultAllocationNumber = (long)(tagRange.StartRange - multipleDiff);
                                    break;
                                }
                            }
                            else
                            {

                                // Backward walk mirrors it: a segment wholly above the target
                                // stores its start minus the target minus 1. A target in the gap
                                // below returns the lower segment's end minus that value. Example:
                                // 12 minus 4 gives target 8, which stores 10 - 8 - 1 = 1 and
                                // returns 7 - 1 = 6.
                                if (endAllocationNumber < tagRange.StartRange)
                                {
                                    multipleDiff = tagRange.StartRange - endAllocationNumber - baseValue;
                                }
                                else
                                {
                                    if (tagRange.EndRange >= endAllocationNumber && tagRange.StartRange <= endAllocationNumber)
                                    {
                                        resultAllocationNumber = (long)endAllocationNumber;
                                        break;
                                    }
                                    if (endAllocationNumber > tagRange.EndRange)
                                    {
                                        resultAllocationNumber = (long)(tagRange.EndRange - multipleDiff);
                                        break;
                                    }
                                }


                            }
                        }
                    }
                    else
                    {
                        // The target is inside the overall bounds only at its span end, not at the
                        // target itself, so the address stays where it was.
                        resultAllocationNumber = Convert.ToInt64(allocationNumber.Substring(operandBeginIndex));
                    }
                }
                else
                {
                    resultAllocationNumber = Convert.ToInt64(allocationNumber.Substring(operandBeginIndex));
                }

                type = operandType;
                // Timers, counters and shift registers are written with three digits, other kinds
                // with four: 11 becomes I0011 and 5 becomes T005.
                switch (type)
                {
                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                    case EnumOperandTypes.ShiftRegister:
                        operandRange = string.Format("{0}{1:d3}", operand, resultAllocationNumber);
                        break;
                    default:
                        operandRange = string.Format("{0}{1:d4}", operand, resultAllocationNumber);
                        break;
                }

            }
            return operandRange;
        }

        #region IOREF validation
        /// <summary>
        /// Validates allocation number input
        /// </summary>
        /// <param name="instructionID">Instruction ID</param>
        /// <param name="dataType"> data Type</param>
        /// <param name="allocationNumber">Allocation number to validate</param>
        /// <returns>Error code</returns>
        public int ValidateOperandOfIOREF(string instructionID, EnumDataTypes dataType, string allocationNumber)
        {
            // Checks an operand of the IOREF instruction and returns a code; evaluating the
            // Instance getter here serves only its side effects, and the value is discarded. Empty
            // text gives 0, unlike the other instruction checks.
            _ = ConfigurationManager.Instance;
            if (allocationNumber.Equals(string.Empty))
            {
                return 0;
            }
            // An address whose kind needs octet format but is not written that way gives 4, before
            // the value is examined.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
            if (GlobalFunctions.ShouldBeInTalviniaOctalFormat(operandType) && !GlobalFunctions.IsInTalviniaOctalFormat(allocationNumber))
            {
                return 4;
            }
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    int inputValue = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                    // Inputs are limited to values up to 7 on the PLC family checked first and to
                    // values below 30 otherwise. Within the limit the result is 0, and beyond it
                    // 1.
                    if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                    {
                        if (inputValue > 7)
                        {
                            return 1;
                        }
                        return 0;
                    }
                    if (inputValue >= 30) //updated for fc5a
                    {
                        return 1;
                    }
                    return 0;
                case EnumOperandTypes.OutputRelay:
                    int outputValue = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                    if (outputValue >= 30) //updated for fc5a
                    {
                        return 1;
                    }
                    return 0;
            }
            // Constants give 1, and every other kind, data registers included, gives 3.
            if (operandType == EnumOperandTypes.Constant)
            {
                return 1;
            }
            return 3;
        }
        #endregion

        /// <summary>
        /// Checks a numeric address against the cached per-kind arrays, loading them on first use.
        /// exactOperandType picks the array, and originalOperandType matters only for the bit forms
        /// of data and link registers. Kinds without a case, such as TimerPreset or CounterPreset,
        /// give false.
        /// </summary>
        public bool ValidateAllocationNumber(EnumOperandTypes exactOperandType, EnumOperandTypes originalOperandType, int allocationNumber)
        {
            // The cache is loaded only when empty, so later calls see the ranges of the first load
            // until ClearStaticTagRangeList.
            if (tagRangeList == null)
            {
                tagRangeList = ConfigurationManager.Instance.GetTagRange();
            }
            bool isValidForInstructions = false;
            switch (exactOperandType)
            {
                case EnumOperandTypes.InputRelay:
                    {
                        if (tagRangeList.Input.Length != 0)
                        {
                            for (int i = 0; i < tagRangeList.Input.Length; i++)
                            {
                                // For these relay kinds a last digit of 8 or 9 rejects the number
                                // outright, whatever the entries' octet flags. The test is the
                                // same in every iteration, so it ends the loop on the first one.
                                if (allocationNumber % 10 > 7)
                                {
                                    break;
                                }
                                if (tagRangeList.Input[i].StartRange <= allocationNumber && tagRangeList.Input[i].EndRange >= allocationNumber)
                                {
                                    isValidForInstructions = true;
                                }
                            }
                        }

                    }
                    break;
                case EnumOperandTypes.OutputRelay:
                    {
                        if (tagRangeList.Output.Length != 0)
                        {
                            for (int i = 0; i < tagRangeList.Output.Length; i++)
                            {
                                if (allocationNumber % 10 > 7)
                                {
                                    break;
                                }
                                if (tagRangeList.Output[i].StartRange <= allocationNumber && tagRangeList.Output[i].EndRange >= allocationNumber)
                                {
                                    isValidForInstructions = true;
                                }
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.InternalRelay:
                    {
                        if (tagRangeList.InternalRelay.Length != 0)
                        {
                            for (int i = 0; i < tagRangeList.InternalRelay.Length; i++)
                            {
                                if (allocationNumber % 10 > 7)
                                {
                                    break;
                                }
                                if (tagRangeList.InternalRelay[i].StartRange <= allocationNumber && tagRangeList.InternalRelay[i].EndRange >= allocationNumber)
                                {
                                    isValidForInstructions = true;
                                }
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.AsiInternalRelay:
                    {
                        // ASI internal relays have no emptiness test; an empty array just leaves
                        // false.
                        for (int i = 0; i < tagRangeList.AsiInternalRelay.Length; i++)
                        {
                            if (allocationNumber % 10 > 7)
                            {
                                break;
                            }
                            if (tagRangeList.AsiInternalRelay[i].StartRange <= allocationNumber && tagRangeList.AsiInternalRelay[i].EndRange >= allocationNumber)
                            {
                                isValidForInstructions = true;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.SpecialInternalRelay:
                    {
                        for (int i = 0; i < tagRangeList.SpecialInternalRelay.Length; i++)
                        {
                            if (allocationNumber % 10 > 7)
                            {
                                break;
                            }
                            if (tagRangeList.SpecialInternalRelay[i].StartRange <= allocationNumber &&
                                tagRangeList.SpecialInternalRelay[i].EndRange >= allocationNumber)
                            {
                                isValidForInstructions = true;
                                break;
                            }
                        }
                        // Read-only special relays are scanned after the special ones and can
                        // change the result: a flagged entry with a last digit of 8 or 9 sets
                        // false, and a covering entry sets true.
                        for (int i = 0; i < tagRangeList.ReadOnlySpecialInternalRelay.Length; i++)
                        {
                            if (tagRangeList.ReadOnlySpecialInternalRelay[i].isTalviniaOctetNumber
                            && allocationNumber % 10 > 7)
                            {
                                isValidForInstructions = false;
                                break;
                            }
                            if (tagRangeList.ReadOnlySpecialInternalRelay[i].StartRange <= allocationNumber &&
                                tagRangeList.ReadOnlySpecialInternalRelay[i].EndRange >= allocationNumber)
                            {
                                isValidForInstructions = true;
                            }
                        }
                    }

                    break;

                case EnumOperandTypes.ShiftRegister:
                    {
                        if (tagRangeList.ShiftRegister.Length != 0)
                        {
                            for (int i = 0; i < tagRangeList.ShiftRegister.Length; i++)
                            {
                                if (tagRangeList.ShiftRegister[i].StartRange <= allocationNumber && tagRangeList.ShiftRegister[i].EndRange >= allocationNumber)
                                {
                                    isValidForInstructions = true;
                                }
                            }
                        }
                    }
                    break;
                // Timer contact and current forms share the Timer ranges; the preset form has no
                // case and gives false.
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.TimerCurrent:
                    {
                        if (tagRangeList.Timer.Length != 0)
                        {
                            for (int i = 0; i < tagRangeList.Timer.Length; i++)
                            {
                                if (tagRangeList.Timer[i].StartRange <= allocationNumber && tagRangeList.Timer[i].EndRange >= allocationNumber)
                                {
                                    isValidForInstructions = true;
                                }
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.CounterCurrent:
                    {
                        if (tagRangeList.Counter.Length != 0)
                        {
                            for (int i = 0; i < tagRangeList.Counter.Length; i++)
                            {
                                if (tagRangeList.Counter[i].StartRange <= allocationNumber && tagRangeList.Counter[i].EndRange >= allocationNumber)
                                {
                                    isValidForInstructions = true;
                                }
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.DataRegister:
                    {
                        if (tagRangeList.DataRegister.Length != 0)
                        {
                            for (int i = 0; i < tagRangeList.DataRegister.Length; i++)
                            {
                                if (tagRangeList.DataRegister[i].StartRange <= allocationNumber && tagRangeList.DataRegister[i].EndRange >= allocationNumber)
                                {
                                    // A data register in bit form inside the range is accepted
                                    // only on the two PLC families checked here. On other PLCs it
                                    // is refused even though the register exists, and the loop
                                    // stops.
                                    if (originalOperandType == EnumOperandTypes.DataRegisterBit &&
                                        !GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) &&
                                        !GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                                    {
                                        isValidForInstructions = false;
                                        break;
                                    }
                                    isValidForInstructions = true;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.AsiDataRegister:
                    {
                        for (int i = 0; i < tagRangeList.AsiDataRegister.Length; i++)
                        {
                            if (tagRangeList.AsiDataRegister[i].StartRange <= allocationNumber && tagRangeList.AsiDataRegister[i].EndRange >= allocationNumber)
                            {
                                isValidForInstructions = true;
                                break;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.ExtendedDataRegister:
                    {
                        for (int i = 0; i < tagRangeList.ExtendedDataRegister.Length; i++)
                        {
                            if (tagRangeList.ExtendedDataRegister[i].StartRange <= allocationNumber && tagRangeList.ExtendedDataRegister[i].EndRange >= allocationNumber)
                            {
                                isValidForInstructions = true;
                                break;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.SpecialDataRegister:
                    {
                        for (int i = 0; i < tagRangeList.SpecialDataRegister.Length; i++)
                        {
                            if (tagRangeList.SpecialDataRegister[i].StartRange <= allocationNumber && tagRangeList.SpecialDataRegister[i].EndRange >= allocationNumber)
                            {
                                isValidForInstructions = true;
                                break;
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.ExtraDataRegister:
                    {
                        // With the feature flag off, every extra data register number gives false.
                        if (GlobalFunctions.IsEnableExtraDataRegister)
                        {
                            for (int i = 0; i < tagRangeList.ExtraDataRegister.Length; i++)
                            {
                                if (tagRangeList.ExtraDataRegister[i].StartRange <= allocationNumber && tagRangeList.ExtraDataRegister[i].EndRange >= allocationNumber)
                                {
                                    isValidForInstructions = true;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.LinkRegister:
                    {
                        if (tagRangeList.LinkRegister.Length != 0)
                        {
                            for (int i = 0; i < tagRangeList.LinkRegister.Length; i++)
                            {
                                if (allocationNumber % 10 > 7)
                                {
                                    break;
                                }
                                if (tagRangeList.LinkRegister[i].StartRange <= allocationNumber && tagRangeList.LinkRegister[i].EndRange >= allocationNumber)
                                {
                                    // A link register in bit form is accepted only on the PLC
                                    // family checked here; the word form is accepted on any PLC.
                                    if (originalOperandType == EnumOperandTypes.LinkRegisterBit &&
                                        !GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                                    {
                                        isValidForInstructions = false;
                                    }
                                    else
                                    {
                                        isValidForInstructions = true;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case EnumOperandTypes.NonRetentiveDataRegister:
                    {
                        for (int i = 0; i < tagRangeList.NonRetentiveDataRegister.Length; i++)
                        {
                            if (tagRangeList.NonRetentiveDataRegister[i].StartRange <= allocationNumber && tagRangeList.NonRetentiveDataRegister[i].EndRange >= allocationNumber)
                            {
                                isValidForInstructions = true;
                                break;
                            }
                        }
                    }
                    break;
            }
            return isValidForInstructions;
        }

        /// <summary>
        /// Dropping the cache makes the next ValidateAllocationNumber call read the ranges again
        /// from ConfigurationManager.
        /// </summary>
        public void ClearStaticTagRangeList()
        {
            tagRangeList = null;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Validates the allocation number for a specific instruction operand
        /// according to the XML file.
        /// </summary>
        /// <param name="allocationNumber">alocation number to be validated</param>
        /// <param name="instructionID">instruction id</param>
        /// <param name="operandID">number of the operand within the instruction</param>
        /// <returns></returns>
        private int IsOperandValidForInstruction(string allocationNumber,
            string instructionID, string operandID, EnumDataTypes dataType)
        {
            // Checks the address against the configured permissions for this instruction operand
            // and data type, then against the PLC's ranges. 0 means a permitted kind covers the
            // number, and 3 or 1 mean it does not, as set per kind below. 1 also means the kind is
            // not permitted or unknown, and 2 marks a constant outside its range. Any exception,
            // including a non-numeric instruction ID, ends in 1.
            int returnValue = 0;
            try
            {
                ConfigurationManager manager = ConfigurationManager.Instance;
                DSInstructionTagRange.AllocationNumberRow allocationNumberRow = manager.GetValidAllocationNumbers(instructionID, operandID, dataType);
                // No configuration row for this instruction, operand and data type gives 12 before
                // any range is read.
                if (allocationNumberRow == null)
                    return 12;

                List<PLCRange> tagRangeList = manager.GetTagRangeForCurrentPLC();

                int numericalAllocationNumbervalue = 0;
                int instructions = int.Parse(instructionID);
                // Non-constants, constants without a data type, and every operand of SHIFT, STEP,
                // CNT, UDC and DSCH take the numeric value and the configured data type. Other
                // constants keep the caller's data type and the value 0, since
                // ValidateConstantForInstruction reads the text itself.
                if (GlobalFunctions.GetOperandType(allocationNumber) != EnumOperandTypes.Constant ||
                    (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.Constant &&
                    dataType == EnumDataTypes.NoDataType) ||
                    instructions == (int)EnumInstructions.SHIFT || instructions == (int)EnumInstructions.STEP ||
                    instructions == (int)EnumInstructions.CNT || instructions == (int)EnumInstructions.UDC ||
                    instructions == (int)EnumInstructions.DSCH)
                {
                    numericalAllocationNumbervalue = GlobalFunctions.GetAllocationNumberValue(allocationNumber);

                    if (!(allocationNumberRow.IsDataTypeNull()))
                    {
                        switch (allocationNumberRow.DataType)
                        {
                            case "Instruction":
                                break;
                            case "Word":
                                dataType = EnumDataTypes.Word;
                                break;
                            case "Integer":
                                dataType = EnumDataTypes.Integer;
                                break;
                            case "Double":
                                dataType = EnumDataTypes.Double;
                                break;
                            case "Long":
                                dataType = EnumDataTypes.Long;
                                break;
                            case "Float":
                                dataType = EnumDataTypes.Float;
                                break;
                            case "Bit":
                                dataType = EnumDataTypes.Bit;
                                break;
                            case "Address":
                                dataType = EnumDataTypes.Address;
                                break;
                            default:
                                // Here an unknown configured name resets the type to NoDataType,
                                // so the range search then uses the start and end range.
                                dataType = EnumDataTypes.NoDataType;
                                break;
                        }
                    }
                }

                switch (GlobalFunctions.GetOperandType(allocationNumber))
                {
                    default:
                        return 1;
                    // Each kind follows the same pattern. Its configuration column must say "Yes",
                    // and then the number must lie in a range of that kind. A null or other column
                    // value gives 1, and an uncovered number 3.
                    case EnumOperandTypes.BlockRelay:
                        if (!(allocationNumberRow.IsFunctionBlockNull()))
                        {
                            if (allocationNumberRow.FunctionBlock.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.BlockRelay, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                    return 3;
                            }
                        }
                        return 1;
                    case EnumOperandTypes.AnalogInput:
                        if (!(allocationNumberRow.IsAnalogInputNull()))
                        {
                            if (allocationNumberRow.AnalogInput.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.AnalogInput, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                {
                                    return 3;
                                }
                            }
                        }
                        return 1;

                    case EnumOperandTypes.InputRelay:
                        if (!(allocationNumberRow.IsInputNull()))
                        {
                            if (allocationNumberRow.Input.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.InputRelay, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                    return 3;
                            }
                        }
                        return 1;

                    case EnumOperandTypes.OutputRelay:
                        if (!(allocationNumberRow.IsOutputNull()))
                        {
                            if (allocationNumberRow.Output.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.OutputRelay, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                    return 3;
                            }
                        }
                        return 1;

                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.SpecialInternalRelay:
                    case EnumOperandTypes.AsiInternalRelay:
                    case EnumOperandTypes.ReadOnlySpecialInternalRelay:
                        // Any relay kind is checked against every relay column that is set, in the
                        // order plain, ASI, special and read-only special, and the first covering
                        // area returns 0. The written prefix therefore does not tie the address to
                        // one area. When none covers it, the last failing column sets the result:
                        // plain and special give 1 if the PLC has any read-only special area and 3
                        // if not, ASI gives 1, and read-only special gives 3.
                        if (allocationNumberRow.IsInternalRelayNull() &&
                            allocationNumberRow.IsAsiInternalRelayNull() &&
                            allocationNumberRow.IsSpecialInternalRelayNull() &&
                            allocationNumberRow.IsReadOnlySpecialInternalRelayNull())
                        {
                            return 1;
                        }

                        returnValue = 1;

                        if (!allocationNumberRow.IsInternalRelayNull())
                        {
                            if (allocationNumberRow.InternalRelay.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.InternalRelay, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                {
                                    // isOperandInPLCTagRange only asks whether the PLC has any
                                    // read-only special area at all, not whether it covers this
                                    // number.
                                    returnValue = isOperandInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, tagRangeList) ? 1 : 3;
                                }
                            }
                        }

                        if (!allocationNumberRow.IsAsiInternalRelayNull())
                        {
                            if (allocationNumberRow.AsiInternalRelay.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.AsiInternalRelay, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                {
                                    returnValue = 1;
                                }
                            }
                        }

                        if (!allocationNumberRow.IsSpecialInternalRelayNull())
                        {
                            if (allocationNumberRow.SpecialInternalRelay.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.SpecialInternalRelay, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                {
                                    returnValue = isOperandInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, tagRangeList) ? 1 : 3;
                                }
                            }
                        }

                        if (!allocationNumberRow.IsReadOnlySpecialInternalRelayNull())
                        {
                            if (allocationNumberRow.ReadOnlySpecialInternalRelay.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.ReadOnlySpecialInternalRelay, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                {
                                    returnValue = 3;
                                }
                            }
                        }

                        return returnValue;


                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                        // The contact, current and preset forms each need their own column, and
                        // all are compared with the plain Timer or Counter ranges.
                        switch (GlobalFunctions.GetTimerCounterType(allocationNumber))
                        {
                            case EnumOperandTypes.Timer:
                                if (!(allocationNumberRow.IsTimerContactNull()))
                                {
                                    if (allocationNumberRow.TimerContact.Equals("Yes"))
                                    {
                                        if (SearchInPLCTagRange(EnumOperandTypes.Timer, numericalAllocationNumbervalue, tagRangeList, dataType))
                                        {
                                            return 0;
                                        }
                                        else
                                            return 3;
                                    }
                                }
                                return 1;
                            case EnumOperandTypes.TimerCurrent:
                                if (!(allocationNumberRow.IsTimerCurrentNull()))
                                {
                                    if (allocationNumberRow.TimerCurrent.Equals("Yes"))
                                    {
                                        if (SearchInPLCTagRange(EnumOperandTypes.Timer, numericalAllocationNumbervalue, tagRangeList, dataType))
                                        {
                                            return 0;
                                        }
                                        else
                                            return 3;
                                    }
                                }
                                return 1;
                            case EnumOperandTypes.TimerPreset:
                                if (!(allocationNumberRow.IsTimerPresetNull()))
                                {
                                    if (allocationNumberRow.TimerPreset.Equals("Yes"))
                                    {
                                        if (SearchInPLCTagRange(EnumOperandTypes.Timer, numericalAllocationNumbervalue, tagRangeList, dataType))
                                        {
                                            return 0;
                                        }
                                        else
                                            return 3;
                                    }
                                }
                                return 1;
                            case EnumOperandTypes.Counter:
                                if (!(allocationNumberRow.IsCounterContactNull()))
                                {
                                    if (allocationNumberRow.CounterContact.Equals("Yes"))
                                    {
                                        if (SearchInPLCTagRange(EnumOperandTypes.Counter, numericalAllocationNumbervalue, tagRangeList, dataType))
                                        {
                                            return 0;
                                        }
                                        else
                                            return 3;
                                    }
                                }
                                return 1;
                            case EnumOperandTypes.CounterCurrent:
                                if (!(allocationNumberRow.IsCounterCurrentNull()))
                                {
                                    if (allocationNumberRow.CounterCurrent.Equals("Yes"))
                                    {
                                        if (SearchInPLCTagRange(EnumOperandTypes.Counter, numericalAllocationNumbervalue, tagRangeList, dataType))
                                        {
                                            return 0;
                                        }
                                        else
                                            return 3;
                                    }
                                }
                                return 1;
                            case EnumOperandTypes.CounterPreset:
                                if (!(allocationNumberRow.IsCounterPresetNull()))
                                {
                                    if (allocationNumberRow.CounterPreset.Equals("Yes"))
                                    {
                                        if (SearchInPLCTagRange(EnumOperandTypes.Counter, numericalAllocationNumbervalue, tagRangeList, dataType))
                                        {
                                            return 0;
                                        }
                                        else
                                            return 3;
                                    }
                                }
                                return 1;
                        }
                        // A form that GetTimerCounterType reports as none of the six listed gives
                        // 12.
                        return 12;
                    case EnumOperandTypes.ShiftRegister:
                        if (!(allocationNumberRow.IsShiftRegisterNull()))
                        {
                            if (allocationNumberRow.ShiftRegister.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.ShiftRegister, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                    return 3;
                            }
                        }
                        return 1;
                    case EnumOperandTypes.DataRegister:
                    case EnumOperandTypes.SpecialDataRegister:
                    case EnumOperandTypes.AsiDataRegister:
                    case EnumOperandTypes.ExtendedDataRegister:
                    case EnumOperandTypes.DataRegisterBit:
                    case EnumOperandTypes.NonRetentiveDataRegister:
                        bool isWordOperandAllowedForBit = false;
                        // For LOAD, LOADD and ABS with data type Bit, a register in word form is
                        // accepted for a bit operand, and a register in bit form is refused with
                        // 1.
                        if (instructions == (int)EnumInstructions.LOAD || instructions == (int)EnumInstructions.LOADD
                            || instructions == (int)EnumInstructions.ABS)
                        {
                            if (dataType == EnumDataTypes.Bit)
                            {
                                if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.DataRegisterBit)
                                {
                                    return 1;
                                }
                                isWordOperandAllowedForBit = true;
                            }
                        }

                        // Otherwise bit form and data type must agree: a bit-form register needs
                        // Bit, and a word-form register must not have Bit, or the result is 1.
                        if (!isWordOperandAllowedForBit &&
                            ((GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.DataRegisterBit
                            && dataType != EnumDataTypes.Bit) || (GlobalFunctions.GetOperandType(allocationNumber) !=
                            EnumOperandTypes.DataRegisterBit && dataType == EnumDataTypes.Bit)))
                        {
                            return 1;
                        }

                        // The early 1 looks only at the plain, ASI, extended and special columns.
                        // When at least one of them is set, the areas are tried in the order
                        // plain, ASI, extended, special, extra and non-retentive, and the first
                        // covering permitted area returns 0.
                        if (allocationNumberRow.IsDataRegisterNull() &&
                            allocationNumberRow.IsAsiDataRegisterNull() &&
                            allocationNumberRow.IsExtendedDataRegisterNull() &&
                            allocationNumberRow.IsSpecialDataRegisterNull())
                        {
                            return 1;
                        }
                        // An uncovered number gives 1 after the plain, ASI or extended test and 3
                        // after the special, extra or non-retentive test; the last failing test
                        // decides.
                        returnValue = 1;

                        if (!allocationNumberRow.IsDataRegisterNull())
                        {
                            if (allocationNumberRow.DataRegister.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.DataRegister, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                {
                                    returnValue = 1;
                                }
                            }
                        }

                        if (!allocationNumberRow.IsAsiDataRegisterNull())
                        {
                            if (allocationNumberRow.AsiDataRegister.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.AsiDataRegister, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                {
                                    returnValue = 1;
                                }
                            }
                        }

                        if (!allocationNumberRow.IsExtendedDataRegisterNull())
                        {
                            if (allocationNumberRow.ExtendedDataRegister.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.ExtendedDataRegister, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                {
                                    returnValue = 1;
                                }
                            }
                        }

                        if (!allocationNumberRow.IsSpecialDataRegisterNull())
                        {
                            if (allocationNumberRow.SpecialDataRegister.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.SpecialDataRegister, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                {
                                    returnValue = 3;
                                }

                            }
                        }

                        if (!allocationNumberRow.IsExtraDataRegisterNull())
                        {
                            if (allocationNumberRow.ExtraDataRegister.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.ExtraDataRegister, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    // A number inside an extra data register area while that
                                    // feature is off gives 10 instead of 0.
                                    if (!GlobalFunctions.IsEnableExtraDataRegister)
                                    {
                                        return 10;
                                    }
                                    return 0;
                                }
                                else
                                {
                                    returnValue = 3;
                                }

                            }
                        }
                        if (!allocationNumberRow.IsNonRetentiveDataRegisterNull())
                        {
                            if (allocationNumberRow.NonRetentiveDataRegister.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.NonRetentiveDataRegister, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                {
                                    returnValue = 3;
                                }

                            }
                        }

                        return returnValue;
                    case EnumOperandTypes.LinkRegister:
                    case EnumOperandTypes.LinkRegisterBit:
                        // Link registers apply the same bit-form rule as data registers, but the
                        // word-form exception is limited to LOAD and LOADD.
                        int id = ToInt32(instructionID);
                        bool isLinkWordAllowedForBit = false;
                        if (id == (int)EnumInstructions.LOAD || id == (int)EnumInstructions.LOADD)
                        {
                            if (dataType == EnumDataTypes.Bit)
                            {
                                if (GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.LinkRegisterBit)
                                {
                                    return 1;
                                }
                                isLinkWordAllowedForBit = true;
                            }
                        }

                        if (!isLinkWordAllowedForBit &&
                            ((GlobalFunctions.GetOperandType(allocationNumber) == EnumOperandTypes.LinkRegisterBit
                         && dataType != EnumDataTypes.Bit) || (GlobalFunctions.GetOperandType(allocationNumber) !=
                         EnumOperandTypes.LinkRegisterBit && dataType == EnumDataTypes.Bit)))
                        {
                            return 1;
                        }

                        if (!(allocationNumberRow.IsLinkRegisterNull()))
                        {
                            if (allocationNumberRow.LinkRegister.Equals("Yes"))
                            {
                                if (SearchInPLCTagRange(EnumOperandTypes.LinkRegister, numericalAllocationNumbervalue, tagRangeList, dataType))
                                {
                                    return 0;
                                }
                                else
                                    return 3;
                            }
                        }
                        return 1;

                    case EnumOperandTypes.Constant:
                        // A constant needs a constant row whose value is "Yes". It then gives 0
                        // inside its configured range and 2 outside, and 1 when no such row
                        // exists.
                        DSInstructionTagRange.ConstantRow constantRow = GetConstantRange(instructionID, operandID);
                        if (constantRow != null && constantRow.Value.Equals("Yes"))
                        {
                            if (ValidateConstantForInstruction(constantRow, allocationNumber, instructionID, operandID, dataType))
                            {
                                return 0;
                            }
                            else
                            {
                                return 2;
                            }
                        }
                        return 1;
                } // switch
            } // try
            catch (Exception ex)
            {
            }

            return 1;
        }


        /// <summary>
        /// True when the list holds any entry of the kind, whatever its numbers; the relay checks
        /// use this to choose between 1 and 3 when a number is not covered.
        /// </summary>
        private bool isOperandInPLCTagRange(EnumOperandTypes operandType, List<PLCRange> tagRangeList)
        {
            foreach (PLCRange tagRange in tagRangeList)
            {
                if (tagRange.OperandType == operandType)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Holder for the singleton; its field is created when the class is first used, through
        /// Instance.
        /// </summary>
        private class InstanceCreator
        {
            internal static readonly TagValidator instance = new TagValidator();

            /// <summary>
            /// An explicit static constructor, even an empty one, keeps the runtime from
            /// initialising the field before its first access.
            /// </summary>
            static InstanceCreator()
            {
            }
        }
    }
}

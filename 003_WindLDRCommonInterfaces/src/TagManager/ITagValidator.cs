/*
 * Declares checks for tag names and operand allocation numbers, including checks against
 * PLC-specific ranges; some results come back through ref parameters.
 */
using WindLDR.Globals.Enums;


namespace WindLDR.CommonInterfaces.TagManager
{
    public interface ITagValidator
    {

        /// <summary>
        /// The allocation number is passed by reference, so an implementation can replace the
        /// caller's string as well as return an int result.
        /// </summary>
        int ValidateAllocationNumberByPLCRange(string PLCName, ref string allocationNumber);
        bool ValidateTagName(string tagName);



        bool OperandRangeCheck(string allocationNumber, EnumDataTypes dataType, uint repeat);
        bool OperandRangeCheckForOperandDataEdit(string allocationNumber, EnumDataTypes dataType, uint repeat, EnumOperandTypes operandType);
        int ValidateInstructionAllocationNumber(string allocationNumber, string instructionID, string operandNumber, EnumDataTypes dataType);

        bool ValidateAllocationNumber(EnumOperandTypes exactOperandType, EnumOperandTypes enumOperandTypes, int allocationNumber);

        void ClearStaticTagRangeList();

        /// <summary>
        /// The range bounds are handed back through min and max rather than a return value.
        /// </summary>
        void GetPLCTagRange(WindLDR.Globals.Enums.EnumOperandTypes operandType, ref int min, ref int max);
    }
}

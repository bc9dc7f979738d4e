/*
 * Named integer constants grouped in two structs that have no instance fields, so they serve only
 * as names for numbers. OperandInfo holds the values 0 to 8, and OperandType numbers operand kinds
 * 0 to 18.
 */
namespace WindLDR.DataClasses.PLCs
{
    public struct OperandInfo
    {
        public const int CharCode = 0;
        public const int DigitType = 1;
        public const int AddressOffset = 2;
        public const int AddressFrom = 3;
        public const int AddressTo = 4;
        public const int StartNum = 5;
        public const int Type = 6;
        /// <summary>
        /// TimCntType is declared before DataType but takes 8, and DataType is 7, so 0 to 8 each
        /// appear once.
        /// </summary>
        public const int TimCntType = 8;
        public const int DataType = 7;
    }

    public struct OperandType
    {
        public const int InputRelay = 0;
        public const int OutputRelay = 1;
        public const int ShiftRegister = 2;
        public const int InternalRelay = 3;
        public const int AsiInternalRelay = 4;
        public const int SpecialInternalRelay = 5;
        public const int Timer = 6;
        public const int Counter = 7;
        public const int DataRegister = 8;
        public const int AsiDataRegister = 9;
        public const int ExtendedDataRegister = 10;
        public const int SpecialDataRegister = 11;
        public const int LinkRegister = 12;
        public const int LinkRegisterBit = 13;
        public const int Constant = 14;
        /// <summary>
        /// Invalid is 15, in the middle of the range; three named kinds, 16 to 18, follow it.
        /// </summary>
        public const int Invalid = 15;
        public const int ExpansionDataRegister = 16;
        public const int BlockRelay = 17;
        public const int AnalogInput = 18;
    }
}

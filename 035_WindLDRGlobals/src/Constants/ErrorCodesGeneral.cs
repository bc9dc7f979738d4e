namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Class for different error codes  in WindLDR
    /// </summary>
    public class ErrorCodesGeneral
    {
        /// <summary>
        /// Constant saying that it is no error
        /// </summary>
        public const int NoError = 0;
        /// <summary>
        /// Constant saying that the allocation number mentioned is invalid for 
        /// selcted function
        /// </summary>
        public const int InvalidAllocationNumberForInstruction = 1;
        /// <summary>
        /// Constant saying that the constant is out of range
        /// </summary>
        public const int ConstantOutOfRange = 2;
        /// <summary>
        /// Constant saying that the allocation number is not Valid for the 
        /// selected PLC
        /// </summary>
        public const int AllocationNumberNotValidForSelectedPLC = 3;
        /// <summary>
        /// Constant saying that the entered number have to be in octal format
        /// </summary>
        public const int AllocationMustOctal = 4;
        /// <summary>
        /// Constant saying that the tag-name is not registered
        /// </summary>
        public const int TagNameNotRegistered = 5;
        /// <summary>
        /// Constant saying that the tag name is not assigned for this 
        /// allocaton
        /// </summary>
        public const int TagNameNotAssigned = 6;
        /// <summary>
        /// Constant saying that the repeat count is not entered
        /// </summary>
        public const int EnterRepeatCount = 7;
        /// <summary>
        /// Constant saying that the repeat count is invalid for this function
        /// </summary>
        public const int InvalidRepeatSetting = 8;
        /// <summary>
        /// Constant saying that the preset value is Invalid
        /// </summary>
        public const int InvalidPresetValue = 9;
        /// <summary>
        /// Constant saying that the extra data register is not enabled
        /// </summary>
        public const int ExtraDataRegisterNotEnabled = 10;
        /// <summary>
        /// Constant saying that the operand we have entered is Invalid
        /// </summary>
        public const int InvalidOperand = 11;
        /// <summary>
        /// Constant saying that the allocation number is an Invalid
        /// </summary>
        public const int InvalidAllocationNumber = 12;
        /// <summary>
        /// Constant saying that the tag name is Invalid
        /// </summary>
        public const int InvalidTagName = 13;
        /// <summary>
        /// Constant saying that the tag name assigned is duplicated
        /// </summary>
        public const int DuplicateTagName = 14;
        /// <summary>
        /// Constant saying that the preset value is an Invalid value 
        /// acoording to the operand type
        /// </summary>
        public const int InvalidPresetValue1 = 15;
        /// <summary>
        /// Constant saying that the least digit of the constant is 0 ,
        /// which is not a multiple of 8
        /// </summary>
        public const int LeastDigitOfAllocationNoIsZero = 16;

        /// <summary>
        /// These codes go on from 16 in steps of one; a new code should take the next free number,
        /// 24.
        /// </summary>
        public const int UnknownAllocationNumberTypeCharacter = 17;
        public const int DeviceTypeShouldbeSame = 18;
        public const int OperandS2MustBeGreaterThanS1 = 19;

        /// <summary>
        /// BCC here is a name used as it stands.
        /// </summary>
        public const int MultipleUseOfBCC = 20;

        public const int FolderNameValidation = 21;

        public const int InvalidFolderName = 22;

        /// <summary>
        /// Analog connected to a double or long type; the value continues the sequence directly
        /// after the folder name codes.
        /// </summary>
        public const int AnalogConnectedWithDoubleOrLong = 23;
    }
}

namespace WindLDR.GlobalPropertySheetManager.PropertyClassess
{
    // Instruction IDs that the property sheets compare their commandID with. They stand apart
    // from the function block types, which are the commandIDs of the FBD sheets.

    public enum EnumPseudoInstructions
    {
        COMMENT = 9001,
        CONNECT_SERVER,
        DIS_CONNECT,
        SCALE,
        NEW_DRUM_SEQNCR,
        RANDOM_NUM,
        DATA_SWAP,
        PID,
        PID_LG_SW
    }

    public enum EnumMacroPseudoInstructions
    {
        MESSAGE_COMM = 9101,
        MB_CLIENT,
        MB_MASTER,
        MELSEC_COMM,
        WRITE_MESSAGE,
        READ_MESSAGE,
        HOST_MELSEC_QRCMD,
        HOST_MELSEC_QWCMD
    }

    public enum EnumRegisterOperations
    {
        BIT_SET = 9201,
        BIT_RESET,
        BIT_TEST,
        BIT_INVERT,
        BIT_ON_DELAY,
        BIT_OFF_DELAY
    }

    public enum EnumHighLevelFBD
    {
        DualTimer_PDT = 9301,
        DualTimer_PLT,
        PDT,
        PLT,
        LoopCounter_Up,
        LoopCounter_Down
    }

    public enum EnumFunctionBlocks
    {
        FUPDNC_UP = 9401,
        FUPDNC_DN,
        RUPDNC_UP,
        RUPDNC_DN,
        SWITCH
    }

    public enum EnumArithmeticOperation
    {
        Arithmetic_SQRT = 9501,
        Arithmetic_NEG,
        Arithmetic_ABS
    }

    /// <summary>
    /// Operand rows of the flexible-operand instructions, counted from 0.
    /// </summary>
    public enum EnumFlexiOperands
    {
        OperandS1 = 0,
        OperandDOut = 1
    }

    /// <summary>
    /// Operand rows of the macro instructions, counted from 0.
    /// </summary>
    public enum EnumMacroOperands
    {
        OperandS1 = 0
    }
}

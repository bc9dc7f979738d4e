namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Operator IDs the FC6A code generator treats apart; numbered after InstructionConstants.
    /// </summary>
    public enum EnumFunctionCode
    {
        AR2_MOVF = 2401
    }
}

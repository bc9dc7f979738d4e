namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Repeat count of a block of operands taken as one for the cross reference.
    /// </summary>
    public enum EnumMonitorBlockType
    {
        OperandCount = 1
    }
}

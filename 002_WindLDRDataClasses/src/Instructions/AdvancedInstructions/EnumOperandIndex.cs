namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Operands of the logging instructions: S1 to D2 are the fixed ones, and the devices to log
    /// follow from OperandDetail as pairs of device and repeat count.
    /// </summary>
    public enum EnumOperandIndex
    {
        LogBit = 0,
        StartingElementPosition = 1,
        TopOfRing = 2,
        RingSize = 3,
        EndingElementPosition = 4,
        OperandDetail = 4
    }
}

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// One-based operand numbers of the advanced instructions. The arithmetic instructions take
    /// S1, S2, D1 and the repeat count; the moves take S1, D1 and the repeat count.
    /// </summary>
    public enum OperandIndex
    {
        Source1 = 1,
        Source2 = 2,
        Destination = 3,
        RepeatCount = 4,
        Destination1 = 2,
        Repeat = 3
    }
}

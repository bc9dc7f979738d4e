namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Numbers after the real operands of DIV, for the quotient and the remainder that D1
    /// holds.
    /// </summary>
    public enum PseudoOperandIndex
    {
        Quotient = 5,
        Remainder = 6
    }
}

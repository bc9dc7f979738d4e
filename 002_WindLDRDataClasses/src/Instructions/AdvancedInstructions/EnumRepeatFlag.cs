namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Repeat count of an operand that is not repeated.
    /// </summary>
    public enum EnumRepeatFlag
    {
        NonRepeat = 1
    }
}

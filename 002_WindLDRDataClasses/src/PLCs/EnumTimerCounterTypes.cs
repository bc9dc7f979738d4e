namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Timer/counter selection passed to the operand encoder; NA encodes a T or C operand as its
    /// contact.
    /// </summary>
    public enum EnumTimerCounterTypes
    {
        NA = 0xFF
    }
}

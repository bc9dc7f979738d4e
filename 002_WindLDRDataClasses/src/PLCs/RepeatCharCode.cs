namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Repeat mark of a mnemonic operand; a mnemonic without repeat holds a blank.
    /// </summary>
    public enum RepeatCharCode
    {
        NorRepeat = ' '
    }
}

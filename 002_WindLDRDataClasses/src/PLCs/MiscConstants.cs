namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Sizes of the FC6A code: the jump sizes count 2-byte cells, and one mnemonic step is 4
    /// bytes.
    /// </summary>
    public static class MiscConstants
    {
        public const int NumberOfBytesOfMachineCodeInMCCell = 2;
        public const int NumberOfBytesOfMachineCodeInOneMnemonic = 4;
    }
}

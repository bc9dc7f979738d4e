namespace WindLDR.Globals.ConfigurationSettings
{
    /// <summary>
    /// Positions in an instruction's communication data; the first byte holds the register data
    /// that the mnemonic carries.
    /// </summary>
    public enum CommunicationByte
    {
        First = 0,
    }
}

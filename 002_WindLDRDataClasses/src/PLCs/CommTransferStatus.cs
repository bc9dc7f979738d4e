namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// First byte of a port's entry in the Modbus master request table: the port it is for.
    /// </summary>
    public enum CommTransferStatus
    {
        Ch2_IN_POINT = Channel.CH2,
        Ch3_IN_POINT = Channel.CH3,
        Ch8_IN_POINT = Channel.CH8,
        Ch9_IN_POINT = Channel.CH9,
        Ch10_IN_POINT = Channel.CH10
    }
}

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Communication ports that a Modbus master request table can use, by port number.
    /// </summary>
    public enum Channel
    {
        CH2 = 2,
        CH3 = 3,
        CH8 = 8,
        CH9 = 9,
        CH10 = 10
    }
}

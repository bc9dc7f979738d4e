namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Operator IDs of the register write variants of the data communication instructions;
    /// numbered after EnumFunctionCode.
    /// </summary>
    public enum CommunicationsInstructions
    {
        write_reg_device = 2402,
        write_reg_message = 2403
    }
}

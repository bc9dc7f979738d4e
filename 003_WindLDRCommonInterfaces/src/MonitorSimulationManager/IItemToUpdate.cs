namespace WindLDR.CommonInterfaces.MonitorSimulationManager
{
    /// <summary>
    /// This interface item contains an IMonitorOperand and the number of operands to read.
    /// </summary>
    public interface IItemToUpdate
    {
        /// <summary>
        /// This method gets the number of bytes to read
        /// </summary>
        int GetNBytesToRead();

        IMonitorOperand Operand
        {
            get;
            set;
        }

        /// <summary>
        /// This property gets or sets the number of operands
        /// </summary>
        int NumberOfOperands
        {
            get;
            set;
        }


    }
}

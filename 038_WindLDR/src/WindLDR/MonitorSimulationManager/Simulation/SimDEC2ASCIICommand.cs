namespace WindLDR.MonitorSimulationManager.Simulation
{
    using global::ScriptManager.ScriptInterfaces;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// It converts a decimal value to an ASCII code.
    /// </summary>
    internal class SimDEC2ASCIICommand : SimScriptCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimDEC2ASCIICommand(string operand, EnumDataTypes dataType)
        : base(operand, dataType)
        {
        }

        #endregion
    }
}

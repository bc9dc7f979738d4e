namespace WindLDR.MonitorSimulationManager.Simulation
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// This is a command to be loaded a constant string in script.
    /// </summary>
    internal class SimLODSCommand : SimScriptCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimLODSCommand(string operand, EnumDataTypes dataType)
            : base(operand, dataType)
        {
        }

        #endregion

        #region Method

        /// <summary>
        /// It executes a simulation.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="indexOfList">This is an index of mnemonic list.</param>
        /// <returns>There are not any jump commands in LODS instruction, and returns 0.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // It puts a string in script stack.
            simulatorPLC.ScriptStack.Push(this.Operand);

            return 0;
        }

        #endregion
    }
}

namespace WindLDR.MonitorSimulationManager.Simulation
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// This is a command of a comparison between strings in script.
    /// </summary>
    internal class SimMEMCMPCommand : SimScriptCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimMEMCMPCommand(string operand, EnumDataTypes dataType)
        : base(operand, dataType)
        {
        }

        #endregion

        #region Method

        /// <summary>
        /// It executes a simulation.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="indexOfList">This is an index to be simulated.</param>
        /// <returns>There are not any jump commands in comparison between strings instruction.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // Sets true at the beginning. It returns 0, if they are not same. 
            long resultValue = 1;

            // It gets the size of strings to be compared.
            int numberOfCharacter = (int)this.PopFromScriptStackAsFloatStyle(simulatorPLC);

            string string1 = string.Empty;
            for (int index = 0; index < numberOfCharacter; index++)
            {
                // Raw string entries are concatenated in pop order with no parsing; both strings
                // must be exactly numberOfCharacter entries long.
                string1 += simulatorPLC.ScriptStack.Pop();
            }

            string string2 = string.Empty;
            for (int index = 0; index < numberOfCharacter; index++)
            {
                string2 += simulatorPLC.ScriptStack.Pop();
            }

            // Case-sensitive ordinal comparison; a count of zero compares two empty strings and
            // gives 1.
            if (!string1.Equals(string2))                
            {
                // If they are different each other, false is set.
                resultValue = 0;
            }

            // It checks a data type, and push a value to script stack depend on that.
            if (this.DataType == EnumDataTypes.Float)
            {
                this.PushToScriptStackAsDouble(simulatorPLC, resultValue);
            }
            else
            {
                this.PushToScriptStack(simulatorPLC, resultValue);
            }

            return 0;
        }

        #endregion
    }
}

namespace WindLDR.MonitorSimulationManager.Simulation
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// This is a command of an arithmetic operater in script.
    /// </summary>
    internal class SimMAXMINCommand : SimScriptCommand
    {
        #region Variables

        private int Command;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="command">This is a mnemonic code to be simulated.</param>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimMAXMINCommand(
            int command, string operand, EnumDataTypes dataType)
            :
            base(operand, dataType)
        {
            this.Command = command;
        }

        #endregion

        #region Method

        /// <summary>
        /// It executes a simulation.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="indexOfList">This is an index to be simulated in a mnemonic list.</param>
        /// <returns>Arithmetic operator instruction does not support a jump command, 
        /// so it returns 0.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // The seed is the identity for the fold; with a count of 0 it is pushed unchanged as
            // the result.
            double maxOrMin = this.Command == 0x32 ? double.MinValue : double.MaxValue;

            // The first operand presents a quantity.
            int numberOfCharacter = (int)this.PopFromScriptStackAsFloatStyle(simulatorPLC);

            // More than 15 values is a calculation error; a negative count makes the loop run zero
            // times.
            if (numberOfCharacter > UpperLimitOfMaxOrMin)
            {
                this.ThrowCalcError();
            }
            else
            {
                // The quantity of numbers submitted except the first operand.
                for (int readCount = 0; readCount < numberOfCharacter; readCount++)
                {
                    double value = this.PopFromScriptStackAsFloatStyle(simulatorPLC);

                    if (this.Command == 0x32) // MAX
                    {
                        maxOrMin = (maxOrMin < value ? value : maxOrMin);
                    }
                    else // MIN
                    {
                        maxOrMin = (maxOrMin > value ? value : maxOrMin);
                    }
                }

                if (this.DataType == EnumDataTypes.Float)
                {
                    this.PushToScriptStackAsDouble(simulatorPLC, maxOrMin);
                }
                else
                {
                    // Casting double.MinValue or MaxValue to long for an empty non-REAL set gives
                    // an implementation-defined value.
                    this.PushToScriptStack(simulatorPLC, (long)maxOrMin);
                }
            }

            return 0;
        }

        #endregion
    }
}

namespace WindLDR.MonitorSimulationManager.Simulation
{
    using global::ScriptManager.ScriptInterfaces;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// This is a command of a comparison in script.
    /// </summary>
    internal class SimCMPCommand : SimScriptCommand
    {
        #region Variables

        private int Command;

        private int NextCommand;
        private string NextOperand = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="command">This is a mnemonic code to be simulated.</param>
        /// <param name="operand">This is an operand of a mnemonic code.</param>
        /// <param name="nextCommand">This is a mnemonic code of next command to be simulated.</param>
        /// <param name="nextOperand">This is an operand of next mnemonic code to be simulated.</param>
        /// <param name="dataType">This is a data type of data.</param>
        public SimCMPCommand(
            int command, string operand, int nextCommand, string nextOperand, EnumDataTypes dataType)
        : base(operand, dataType)
        {
            this.Command = command;
            this.NextCommand = nextCommand;
            this.NextOperand = nextOperand;
        }

        #endregion

        #region Method

        /// <summary>
        /// It executes a simulation.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="indexOfList">This is an index to be simulated in a mnemonic list.</param>
        /// <returns>There are not any jump commands in comparison instruction, and returns 0.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // Every branch pushes exactly one 0/1 result, so an unknown command code still leaves
            // a 0 on the stack.
            double calcResult = 0;

            switch (this.Command)
            {
                // The first pop is the value pushed last, so op1 is the right-hand operand and op2
                // the left-hand one.
                case 0x18:
                    double op1_0x18 = this.PopFromScriptStackAsFloatStyle(simulatorPLC);

                    // Compare Equal
                    double op2_0x18 = this.PopFromScriptStackAsFloatStyle(simulatorPLC);
                    calcResult = op1_0x18 == op2_0x18 ? 1 : 0;
                    break;
                case 0x1d:
                    // Only one operand is popped here, so this case consumes one stack entry where
                    // the others consume two.
                    calcResult = this.PopFromScriptStackAsFloatStyle(simulatorPLC) == 0 ? 1 : 0;
                    break;
                case 0x19:
                case 0x1a:
                    double op1_0x19or1a = this.PopFromScriptStackAsFloatStyle(simulatorPLC);

                    // Compare Greater than or Equal
                    double op2_0x19or1a = this.PopFromScriptStackAsFloatStyle(simulatorPLC);
                    // Operands are compared as op2 >= op1 because op2 was pushed first; swapping
                    // them would turn the test into less-than-or-equal.
                    calcResult = op2_0x19or1a >= op1_0x19or1a ? 1 : 0;
                    break;
                case 0x1b:
                case 0x1c:
                    double op1_0x1bor1c = this.PopFromScriptStackAsFloatStyle(simulatorPLC);

                    // Compare Greater than
                    double op2_0x1bor1c = this.PopFromScriptStackAsFloatStyle(simulatorPLC);
                    // Strict comparison, so equal values give 0; 0x1b and 0x1c share this branch
                    // and behave identically.
                    calcResult = op2_0x1bor1c > op1_0x1bor1c ? 1 : 0;
                    break;
                default:
                    break;
            }

            // For REAL the 1 or 0 is stored as float bits, so a later REAL pop reads it back as
            // 1.0 or 0.0 rather than as a tiny denormal.
            if (this.DataType == EnumDataTypes.Float)
            {
                // Changes the format of the compare results from long to float(Real).
                this.PushToScriptStackAsDouble(simulatorPLC, calcResult);
            }
            else
            {
                // Non-REAL results are stored as the plain integer 1 or 0.
                this.PushToScriptStack(simulatorPLC, (long)calcResult);
            }

            return 0;
        }

        #endregion
    }
}

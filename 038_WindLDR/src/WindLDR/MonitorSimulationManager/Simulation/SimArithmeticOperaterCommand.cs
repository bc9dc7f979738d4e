namespace WindLDR.MonitorSimulationManager.Simulation
{
    using WindLDR.Globals.Enums;

    /// <summary>
    /// This is a command of an arithmetic operater in script.
    /// </summary>
    internal class SimArithmeticOperaterCommand : SimScriptCommand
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
        public SimArithmeticOperaterCommand(
            int command, string operand, EnumDataTypes dataType)
            : base(operand, dataType)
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
        /// so returns 0.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // It pops two operands.
            double op2 = this.PopFromScriptStackAsFloatStyle(simulatorPLC);
            double op1 = this.PopFromScriptStackAsFloatStyle(simulatorPLC);

            double calcResult = 0;
            switch (this.Command)
            {
                case 0x13: // Plus
                    calcResult = op1 + op2;
                    break;
                case 0x14: // Sub
                    calcResult = op1 - op2;
                    break;
                case 0x15: // Multiply
                    calcResult = op1 * op2;
                    break;
                case 0x16: // Division
                    // Division or remainder by zero throws instead of producing infinity or NaN.
                    if (op2 != 0)
                    {
                        calcResult = op1 / op2;
                    }
                    else
                    {
                        this.ThrowCalcError();
                    }

                    break;
                case 0x17: // Residual of division
                    if (op2 != 0)
                    {
                        // Floating-point remainder takes the sign of op1, so -7 % 3 gives -1.
                        calcResult = op1 % op2;
                    }
                    else
                    {
                        this.ThrowCalcError();
                    }

                    break;

                default:
                    this.ThrowCalcError();
                    break;
            }

            if (this.DataType == EnumDataTypes.Float)
            {
                // When the format is REAL, the result is put as the format.
                this.PushToScriptStackAsDouble(simulatorPLC, calcResult);
            }
            else
            {
                // When the format is not REAL, the result is put as "long" format.
                this.PushToScriptStack(simulatorPLC, (long)calcResult);
            }

            return 0;
        }

        #endregion
    }
}

namespace WindLDR.MonitorSimulationManager.Simulation
{
    using System;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// This is a command of an arithmetic function in script.
    /// </summary>
    internal class SimArithmeticFuncCommand : SimScriptCommand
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
        public SimArithmeticFuncCommand(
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
        /// <param name="indexOfList">This is an index of mnemonic list to be simulated.</param>
        /// <returns>Arithmetic function does not support a jump command, 
        /// so this method returns 0.</returns>
        public override int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            // ThrowCalcError always throws, so everything below runs only for REAL.
            if (this.DataType != EnumDataTypes.Float)
            {
                // Only Real(Float) is supported for arithmentic function.
                this.ThrowCalcError();
            }

            // It pops two operands. The second one is used for the calculation.
            this.PopFromScriptStackAsFloatStyle(simulatorPLC);
            double opValue = this.PopFromScriptStackAsFloatStyle(simulatorPLC);

            double resultValue = 0;
            switch (this.Command)
            {
                case 0x25: // EXP()
                    resultValue = Math.Exp(opValue);
                    break;
                case 0x26: // LN()
                    // Natural log; 0 gives negative infinity and negative input gives NaN, both
                    // rejected by the validity check below.
                    resultValue = Math.Log(opValue, System.Math.E);
                    break;
                case 0x27: // LOG10()
                    resultValue = Math.Log10(opValue);
                    break;
                case 0x28: // POW()
                    resultValue =
                        Math.Pow(this.PopFromScriptStackAsFloatStyle(simulatorPLC), opValue);
                    break;
                case 0x29: // SQRT()
                    resultValue = Math.Sqrt(opValue);
                    break;
                case 0x2a: // ARCCOS()
                    resultValue = Math.Acos(opValue);
                    break;
                case 0x2b: // ARCSIN()
                    resultValue = Math.Asin(opValue);
                    break;
                case 0x2c: // ARCTAN()
                    resultValue = Math.Atan(opValue);
                    break;
                case 0x2d: // COS()
                    resultValue = Math.Cos(opValue);
                    break;
                case 0x2e: // SIN()
                    resultValue = Math.Sin(opValue);
                    break;
                case 0x2f: // TAN()
                    resultValue = Math.Tan(opValue);
                    break;
                case 0x36: // RAD()
                    // Example: 180 gives pi, about 3.14159.
                    resultValue = opValue * Math.PI / 180;
                    break;
                case 0x37: // DEG()
                    resultValue = opValue * 180 / Math.PI;
                    break;
                default:
                    this.ThrowCalcError();
                    break;
            }

            // It checks whether or not the result is a valid value.
            if (!GlobalFunctions.IsValidFloatValue((float)resultValue))
            {
                this.ThrowCalcError();
            }

            // The result is stored as the bit pattern of a 32-bit float, so precision narrows to
            // float.
            this.PushToScriptStackAsDouble(simulatorPLC, resultValue);

            return 0;
        }
        #endregion
    }
}

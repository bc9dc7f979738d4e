namespace WindLDR.MonitorSimulationManager.Simulation
{
    using System;
    using System.Collections.Generic;
    using CommonClasses.DataClasses.PLCs;
    using global::ScriptManager.ScriptInterfaces;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// This is a Super class of a command in script.
    /// </summary>
    public class SimScriptCommand : InstructionImpl
    {
        #region Variables

        /// <summary>
        /// This is a data type used in script.
        /// </summary>
        protected EnumDataTypes DataType;

        /// <summary>
        /// This is an upper limit for ASCII(DEC which converts to ASCII.
        /// It treats only a 16bit value, so max size is 16.
        /// </summary>
        protected const int MaxSizeConvASCII_DEC = 16;

        /// <summary>
        /// The maximum number which MAX or MIN instruction can treat a character.
        /// </summary>
        protected const int UpperLimitOfMaxOrMin = 15;

        /// <summary>
        /// This is an operand used in script.
        /// </summary>
        protected string Operand = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="operand">This is the operand of the mnemonic code.</param>
        /// <param name="dataType">It checks a data type to decide a bit number.</param>
        public SimScriptCommand(string operand, EnumDataTypes dataType)
        {
            // The operand string is kept as given, with no parsing.
            this.Operand = operand;
            this.DataType = dataType;
        }
        #endregion

        #region Methods

        /// <summary>
        /// It is an interface method to simulate a mnemonic command.
        /// </summary>
        /// <param name="simulatorPLC">It simulates a state of PLC.</param>
        /// <param name="indexOfList">This is an index to be simulated in a mnemonic list.</param>
        /// <returns>It returns 0 as a default.</returns>
        public virtual int Execute(SimPLC simulatorPLC, int indexOfList)
        {
            return 0;
        }

        /// <summary>
        /// It changes the setting of simulation to work correctly for REAL devices.
        /// </summary>
        /// <param name="inputOperand">This is an operand of mnemonic.</param>
        /// <returns>It returns an operand corresponding to simulation setting twice as big.</returns>
        private string ChangeInternalTemporaryDevice(string inputOperand)
        {
            // Operands that are not temporary storage pass through unchanged.
            string workOperand = inputOperand;

            if (GlobalFunctions.GetOperandTypeFromAllocationNumber(inputOperand)
                == EnumOperandTypes.TemporaryStorageStack)
            {
                // Changes the operand, because REAL data sizes are twice as big.
                int changedPointer =
                    (GlobalFunctions.GetAllocationNumberValue(inputOperand) - 1) * 2;
                workOperand = "@" + changedPointer.ToString();
            }

            return workOperand;
        }

        /// <summary>
        /// It pops a value from the script stack.
        /// </summary>
        /// <param name="simulationPLC">It includes 1-level stack.</param>
        /// <returns>It returns 1-level stack value in long(S32).</returns>
        protected long PopFromScriptStack(SimPLC simulationPLC)
        {
            // Throws FormatException on non-integer text such as a LODS string; the caller's
            // general catch handles it.
            return long.Parse(simulationPLC.ScriptStack.Pop());
        }

        /// <summary>
        /// It pops a value from the script stack.
        /// </summary>
        /// <param name="simulatorPLC">It includes 1-level stack.</param>
        /// <returns>It returns 1-level stack as a double data type, 
        /// because instructions have REAL operations.</returns>
        protected double PopFromScriptStackAsFloatStyle(SimPLC simulatorPLC)
        {
            double retValue = 0;

            switch (this.DataType)
            {
                case EnumDataTypes.Word:
                    // Only the low bytes of the 64-bit value are reinterpreted, so 65535 read as
                    // INT gives -1 and as UINT gives 65535.
                    retValue
                        = System.BitConverter.ToUInt16(
                            System.BitConverter.GetBytes(
                                this.PopFromScriptStack(simulatorPLC)), 0);

                    break;

                case EnumDataTypes.Integer:
                    retValue
                        = System.BitConverter.ToInt16(
                            System.BitConverter.GetBytes(
                                this.PopFromScriptStack(simulatorPLC)), 0);

                    break;

                case EnumDataTypes.Long:
                    retValue
                        = System.BitConverter.ToInt32(
                            System.BitConverter.GetBytes(
                                this.PopFromScriptStack(simulatorPLC)), 0);

                    break;

                case EnumDataTypes.Double:
                    retValue
                        = System.BitConverter.ToUInt32(
                            System.BitConverter.GetBytes(
                                this.PopFromScriptStack(simulatorPLC)), 0);

                    break;

                case EnumDataTypes.Float:
                    // Reads the low 4 bytes as an IEEE float, which is the inverse of the REAL
                    // push.
                    retValue
                        = System.BitConverter.ToSingle(
                            System.BitConverter.GetBytes(
                                this.PopFromScriptStack(simulatorPLC)), 0);

                    break;

                default:
                    // Data type of whole instructions must be defined.
                    this.ThrowCalcError();
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// It puts values to script stack.
        /// </summary>
        /// <param name="simulationPLC">It includes 1 level stack.</param>
        /// <param name="value">This is a value to be output in 1 level stack.</param>
        protected void PushToScriptStack(SimPLC simulationPLC, long value)
        {
            // String is put in the script stack for calculating.
            simulationPLC.ScriptStack.Push(value.ToString());
        }

        /// <summary>
        /// It puts values to script stack.
        /// </summary>
        /// <param name="simulationPLC">It includes 1-level stack.</param>
        /// <param name="value">This is a value to be output to 1-level stack.</param>
        protected void PushToScriptStackAsDouble(SimPLC simulationPLC, double value)
        {
            // Data is converted from double to long in appropiate bit numbers of REAL.
            long convertedValue = this.ConvertToLong(value);

            // String is put in the script stack for calculating.
            simulationPLC.ScriptStack.Push(convertedValue.ToString());
        }

        /// <summary>
        /// It checks whether a string is a number or not.
        /// </summary>
        /// <param name="input">A string to be checked whether a number or not.</param>
        /// <returns>It returns true or false strings are number.</returns>
        protected bool IsNumber(string input)
        {
            bool retValue = true;

            // The parse used depends on DataType: float text for REAL, integer text otherwise.
            if (this.DataType == EnumDataTypes.Float)
            {
                float tempValue = 0;
                if (!float.TryParse(input, out tempValue))
                {
                    retValue = false;
                }
            }
            else
            {
                long tempValue = 0;
                if (!long.TryParse(input, out tempValue))
                {
                    retValue = false;
                }
            }

            return retValue;
        }

        /// <summary>
        /// It converts from double(Floating on the PLC) to Long(S32 on the PLC).
        /// The decimal part is truncated.
        /// </summary>
        /// <param name="value">This is a value to be converted.</param>
        /// <returns>It returns a converted value in Long.</returns>
        protected long ConvertToLong(double value)
        {
            // Despite the name, this returns the float bit pattern and not the number: 1.0 gives
            // 1065353216.
            long retValue = 0;
            try
            {
                // This program support float data as a calcualtion base.
                byte[] convertedFloat = BitConverter.GetBytes((float)value);
                // UDINT reads the bits unsigned, so negative floats stay positive; other types
                // sign-extend.
                if (this.DataType == EnumDataTypes.Double)
                {
                    // Bytes is converted to UInt.
                    retValue = BitConverter.ToUInt32(convertedFloat, 0);
                }
                else
                {
                    // Bytes is converted to Int.
                    retValue = BitConverter.ToInt32(convertedFloat, 0);
                }
            }
            catch
            {
                // BitConverter on a 4-byte array does not throw here, so this fallback of 0 is not
                // expected to run.
                retValue = 0;
            }

            return retValue;
        }

        /// <summary>
        /// It converts from uint to float.
        /// </summary>
        /// <param name="value">This is a value to be converted.</param>
        /// <returns>It returns a float value.</returns>
        protected float ConvertToFloat(uint value)
        {
            // The uint's bits are reinterpreted, not converted by value; NaN or infinity then
            // throws.
            float tempRetValue = (float)BitConverter.ToSingle(BitConverter.GetBytes(value), 0);

            // It checks the validity of a floating point value.
            if (!GlobalFunctions.IsValidFloatValue(tempRetValue))
            {
                this.ThrowCalcError();
            }

            return tempRetValue;
        }

        /// <summary>
        /// It throws a calculation error (ERROR_SCRIPT_CALC) when a program is not right.
        /// </summary>
        protected void ThrowCalcError()
        {
            // Ends script execution; SimScript writes this status code to D5.
            throw new SimScriptException() { StatusCode = SimScriptException.ScriptStatusCode.CalculationError };
        }

        /// <summary>
        /// It throws a script simulation exception occurs when device access error happens.
        /// </summary>
        protected void ThrowDeviceAccessError()
        {
            // The operation which is not permitted should not be specified.
            throw new SimScriptException() { StatusCode = SimScriptException.ScriptStatusCode.DeviceAccessError };
        }

        /// <summary>
        /// It takes a command and its operand.
        /// </summary>
        /// <param name="operand">It gets the operand of the objective instruction.</param>
        /// <param name="command">It gets the mnemonic code of the objective instruction.</param>
        /// <param name="scriptMnemonicList">This is a list which includes all mnemonic commands.</param>
        /// <param name="index">This is an index on the list to get a mnemonic command and its operand.</param>
        protected void GetCommadAndOperand(
            ref string operand, ref int command, List<IScriptMnemonic> scriptMnemonicList, int index)
        {
            IScriptMnemonic tempMnemonic = null;
            // An index past the end is a calculation error rather than an
            // ArgumentOutOfRangeException.
            if (index < scriptMnemonicList.Count)
            {
                tempMnemonic = scriptMnemonicList[index];
                command = global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.ScriptTable.GetBinaryCodeForCommand(tempMnemonic.MnemonicCommand);
                operand = tempMnemonic.Operand;
            }
            else
            {
                this.ThrowCalcError();
            }
        }
        #endregion
    }
}

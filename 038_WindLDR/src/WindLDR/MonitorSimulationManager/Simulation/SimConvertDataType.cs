/*
 * Simulates a data type conversion instruction. When the top of the calc register is true, each of
 * m_RepCnt passes reads one source value of type m_Parameter.DataType and writes it to the
 * destination as ConvertToDataType. Integer targets are clamped to the destination's range, and
 * float targets are stored as their 32 bit pattern through WriteFloatValue. After each pass the
 * source and destination step forward by the word width of their types, one word for Word and
 * Integer and two for Double, Long and Float, but only when m_RepS1 or m_RepD1 is set.
 */
using System;
using System.Text;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimConvertDataType : InstructionImpl
    {
        /// <summary>
        /// Target type for every pass. It must be set through ConvertToDataType before Execute
        /// runs; a value other than Word, Integer, Double, Long or Float writes nothing and leaves
        /// the destination step at zero.
        /// </summary>
        private EnumDataTypes convertToDataType;

        public SimConvertDataType()
        {
        }
        public SimConvertDataType(Parameter parameter)
            :
            base(parameter)
        {
        }

        /// <summary>
        /// Returns at once when the calc register top is false; otherwise it runs m_RepCnt passes,
        /// so a count of zero writes nothing.
        /// </summary>
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                // no destination when calc register is false
                return;
            }

            MonitorOperand operandS = m_Parameter.GetOperand(0);
            MonitorOperand operandD = m_Parameter.GetOperand(1);

            for (int index = 0; index < m_Parameter.m_RepCnt; index++)
            {
                // Word counts to step over after this pass; they stay zero for a type the switches
                // do not handle, so the operands then do not move even with repetition on.
                int sourceIncrement = 0;
                int destinationIncrement = 0;

                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Word:
                        {
                            sourceIncrement = 1;
                            ushort wordValue = Get16BitValue(operandS, m_Parameter.DataType, simulatorPLC);
                            switch (convertToDataType)
                            {
                                case EnumDataTypes.Word:
                                    destinationIncrement = 1;
                                    Set16BitValue(operandD, wordValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Integer:
                                    // A Word source is unsigned 0 to 65535, so only the Integer
                                    // target needs an upper clamp: 40000 becomes 32767.
                                    if (wordValue > 32767)
                                    {
                                        wordValue = 32767;
                                    }
                                    destinationIncrement = 1;
                                    Set16BitValue(operandD, wordValue, simulatorPLC);
                                    break;
                                // Double and Long targets take the word zero-extended into two
                                // words, so 50000 stays 50000.
                                case EnumDataTypes.Double:
                                    destinationIncrement = 2;
                                    Set32BitValue(operandD, wordValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Long:
                                    destinationIncrement = 2;
                                    Set32BitValue(operandD, wordValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Float:
                                    destinationIncrement = 2;
                                    WriteFloatValue(operandD, Convert.ToSingle(wordValue), simulatorPLC);
                                    break;
                            }
                            break;
                        }

                    case EnumDataTypes.Integer:
                        {
                            sourceIncrement = 1;
                            // The raw word is reinterpreted as signed, so 0xFFFF reads as -1.
                            short integerValue = (short)Get16BitValue(operandS, m_Parameter.DataType, simulatorPLC);
                            switch (convertToDataType)
                            {
                                case EnumDataTypes.Word:
                                    // Negative values become 0 for the Word and Double targets, so
                                    // -7 writes 0.
                                    if (integerValue < 0)
                                    {
                                        integerValue = 0;
                                    }
                                    destinationIncrement = 1;
                                    Set16BitValue(operandD, (ushort)integerValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Integer:
                                    destinationIncrement = 1;
                                    Set16BitValue(operandD, (ushort)integerValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Double:
                                    if (integerValue < 0)
                                    {
                                        integerValue = 0;
                                    }
                                    destinationIncrement = 2;
                                    Set32BitValue(operandD, (uint)integerValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Long:
                                    destinationIncrement = 2;
                                    // For Long the cast sign-extends, so -5 is written as
                                    // 0xFFFFFFFB and reads back as -5.
                                    Set32BitValue(operandD, (uint)integerValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Float:
                                    destinationIncrement = 2;
                                    WriteFloatValue(operandD, Convert.ToSingle(integerValue), simulatorPLC);
                                    break;
                            }
                            break;
                        }

                    case EnumDataTypes.Double:
                        {
                            sourceIncrement = 2;
                            // A Double source is read as an unsigned 32 bit value, so the branches
                            // below check only upper limits.
                            uint dwordValue = Get32BitValue(operandS, m_Parameter.DataType, simulatorPLC);
                            switch (convertToDataType)
                            {
                                case EnumDataTypes.Word:
                                    // 70000 becomes 65535 for a Word target; for an Integer target
                                    // anything above 32767 becomes 32767.
                                    if (dwordValue > 65535u)
                                    {
                                        dwordValue = 65535u;
                                    }
                                    destinationIncrement = 1;
                                    Set16BitValue(operandD, (ushort)dwordValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Integer:
                                    if (dwordValue > 32767u)
                                    {
                                        dwordValue = 32767u;
                                    }
                                    destinationIncrement = 1;
                                    Set16BitValue(operandD, (ushort)dwordValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Double:
                                    destinationIncrement = 2;
                                    Set32BitValue(operandD, dwordValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Long:
                                    // Clamping first keeps Convert.ToInt32 from throwing
                                    // OverflowException, so 3000000000 is written as 2147483647.
                                    if (dwordValue > 2147483647u)
                                    {
                                        dwordValue = 2147483647u;
                                    }
                                    destinationIncrement = 2;
                                    Set32BitValue(operandD, (uint)Convert.ToInt32(dwordValue), simulatorPLC);
                                    break;
                                case EnumDataTypes.Float:
                                    destinationIncrement = 2;
                                    // Convert.ToSingle rounds to float precision, so 16777217 is
                                    // stored as 16777216.
                                    WriteFloatValue(operandD, Convert.ToSingle(dwordValue), simulatorPLC);
                                    break;
                            }
                            break;
                        }

                    case EnumDataTypes.Long:
                        {
                            sourceIncrement = 2;
                            // The two words are reinterpreted as a signed int, so 0xFFFFFFFF reads
                            // as -1.
                            int longValue = (int)Get32BitValue(operandS, m_Parameter.DataType, simulatorPLC);
                            switch (convertToDataType)
                            {
                                case EnumDataTypes.Word:
                                    // A Word target keeps 0 to 65535: -1 becomes 0 and 70000
                                    // becomes 65535.
                                    if (longValue < 0)
                                    {
                                        longValue = 0;
                                    }
                                    else if (longValue > 65535)
                                    {
                                        longValue = 65535;
                                    }
                                    destinationIncrement = 1;
                                    Set16BitValue(operandD, (ushort)longValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Integer:
                                    // After clamping to -32768..32767, Convert.ToInt16 cannot
                                    // overflow, and the ushort cast keeps the bit pattern: -40000
                                    // becomes -32768 and is written as 0x8000.
                                    if (longValue < -32768)
                                    {
                                        longValue = -32768;
                                    }
                                    else if (longValue > 32767)
                                    {
                                        longValue = 32767;
                                    }
                                    destinationIncrement = 1;
                                    Set16BitValue(operandD, (ushort)Convert.ToInt16(longValue), simulatorPLC);
                                    break;
                                case EnumDataTypes.Double:
                                    // Double is treated as unsigned here, so a negative Long is
                                    // written as 0.
                                    if (longValue < 0)
                                    {
                                        longValue = 0;
                                    }
                                    destinationIncrement = 2;
                                    Set32BitValue(operandD, (uint)longValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Long:
                                    destinationIncrement = 2;
                                    Set32BitValue(operandD, (uint)longValue, simulatorPLC);
                                    break;
                                case EnumDataTypes.Float:
                                    destinationIncrement = 2;
                                    WriteFloatValue(operandD, Convert.ToSingle(longValue), simulatorPLC);
                                    break;
                            }
                            break;
                        }

                    case EnumDataTypes.Float:
                        {
                            sourceIncrement = 2;
                            // The source bits are reinterpreted, not converted, so 0x3F800000
                            // reads as 1.0.
                            uint floatBits = Get32BitValue(operandS, m_Parameter.DataType, simulatorPLC);
                            float floatValue = BitConverter.ToSingle(BitConverter.GetBytes(floatBits), 0);
                            // A float source that fails the validity check raises execution error
                            // 28 and writes nothing to its destination element, which is still
                            // stepped over so that later results stay aligned.
                            if (!GlobalFunctions.IsValidFloatValue(floatValue))
                            {
                                simulatorPLC.UserProgramExecutionEror(28);
                                if (convertToDataType == EnumDataTypes.Word || convertToDataType == EnumDataTypes.Integer)
                                {
                                    destinationIncrement = 1;
                                }
                                else if (convertToDataType == EnumDataTypes.Double || convertToDataType == EnumDataTypes.Long || convertToDataType == EnumDataTypes.Float)
                                {
                                    destinationIncrement = 2;
                                }
                                break;
                            }

                            switch (convertToDataType)
                            {
                                case EnumDataTypes.Word:
                                    {
                                        ushort wordResult;
                                        // A Word target clamps to 0..65535 and truncates toward
                                        // zero within range: 123.9 writes 123, -2.5 writes 0 and
                                        // 70000.5 writes 65535.
                                        if (floatValue < 0f)
                                        {
                                            wordResult = 0;
                                        }
                                        else if (floatValue > 65535f)
                                        {
                                            wordResult = 65535;
                                        }
                                        else
                                        {
                                            wordResult = (ushort)floatValue;
                                        }
                                        destinationIncrement = 1;
                                        Set16BitValue(operandD, wordResult, simulatorPLC);
                                        break;
                                    }
                                case EnumDataTypes.Integer:
                                    {
                                        short integerResult;
                                        // An Integer target clamps to -32768..32767 and truncates
                                        // toward zero, so -1.9 writes -1, stored as the pattern
                                        // 0xFFFF.
                                        if (floatValue < -32768f)
                                        {
                                            integerResult = -32768;
                                        }
                                        else if (floatValue > 32767f)
                                        {
                                            integerResult = 32767;
                                        }
                                        else
                                        {
                                            integerResult = (short)floatValue;
                                        }
                                        destinationIncrement = 1;
                                        Set16BitValue(operandD, (ushort)integerResult, simulatorPLC);
                                        break;
                                    }
                                case EnumDataTypes.Double:
                                    {
                                        // The upper limit is compared as a double, so any float at
                                        // or above 4294967296 writes uint.MaxValue, and -0.1
                                        // writes 0.
                                        uint dwordResult;
                                        if (floatValue < 0f)
                                        {
                                            dwordResult = 0;
                                        }
                                        else if (floatValue > 4294967295.0)
                                        {
                                            dwordResult = uint.MaxValue;
                                        }
                                        else
                                        {
                                            dwordResult = (uint)floatValue;
                                        }
                                        destinationIncrement = 2;
                                        Set32BitValue(operandD, dwordResult, simulatorPLC);
                                        break;
                                    }
                                case EnumDataTypes.Long:
                                    {
                                        int longResult;
                                        // A Long target clamps to the int range before the cast,
                                        // so 3e9 writes int.MaxValue; within range the value
                                        // truncates toward zero, so -2.7 writes -2 as its two's
                                        // complement bits.
                                        if (floatValue < -2147483648.0)
                                        {
                                            longResult = int.MinValue;
                                        }
                                        else if (floatValue > 2147483647.0)
                                        {
                                            longResult = int.MaxValue;
                                        }
                                        else
                                        {
                                            longResult = (int)floatValue;
                                        }
                                        destinationIncrement = 2;
                                        Set32BitValue(operandD, (uint)longResult, simulatorPLC);
                                        break;
                                    }
                                case EnumDataTypes.Float:
                                    destinationIncrement = 2;
                                    // Float to Float writes the original bits unchanged and does
                                    // not pass through WriteFloatValue.
                                    Set32BitValue(operandD, floatBits, simulatorPLC);
                                    break;
                            }
                            break;
                        }
                }

                // Stepping happens after each pass: with m_RepCnt 3, a Word source and a Long
                // target, the passes touch S, S+1, S+2 and D, D+2, D+4.
                if (m_Parameter.m_RepS1)
                {
                    operandS.IncrementWordAdress(sourceIncrement);
                }

                if (m_Parameter.m_RepD1)
                {
                    operandD.IncrementWordAdress(destinationIncrement);
                }
            }
        }

        /// <summary>
        /// Writes a float value as its 32 bit pattern, or raises an error for an invalid value
        /// </summary>
        private void WriteFloatValue(MonitorOperand operand, float value, SimPLC simulatorPLC)
        {
            // On failure, error 28 is raised and nothing is written, but the caller has already
            // set the destination step, so the destination still advances.
            if (!GlobalFunctions.IsValidFloatValue(value))
            {
                simulatorPLC.UserProgramExecutionEror(28);
                return;
            }

            uint floatBits;
            try
            {
                // Reinterprets the float's four bytes as a uint, so 1.0f is stored as 0x3F800000;
                // if that conversion throws, the catch writes 0 instead.
                floatBits = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
            }
            catch
            {
                floatBits = 0u;
            }
            Set32BitValue(operand, floatBits, simulatorPLC);
        }

        /// <summary>
        /// Sets the target type that every pass of Execute uses.
        /// </summary>
        public EnumDataTypes ConvertToDataType
        {
            get { return convertToDataType; }
            set { convertToDataType = value; }
        }
    }
}

/*
 * Simulates an instruction that fills a run of consecutive destination words or double words with
 * one value. Execute reads the count from the first operand as an unsigned word and checks that
 * the destination can hold that many items. It then reads the value from the second operand and
 * writes it count times, stepping the destination one word for 16-bit data and two for 32-bit or
 * float data. Range and float-validity failures raise an error and return before any write.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Emulation for N-Data Repeat Set instruction
    /// </summary>
    internal class SimNDataRepeatSet : InstructionImpl
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public SimNDataRepeatSet()
        {
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="a_Parameter">Mnemonic</param>
        public SimNDataRepeatSet(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }
        /// <summary>
        /// Emulates the N-Data Repeat instruction. Calculates sets the data in destination.
        /// for specified number of times based on the data type.
        /// </summary>
        /// <param name="a_SimPLC">PLC simulator</param>
        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                // If Top of calc register returns false
                // return the control to simulator. 
                // No need to perform N Data Repeat Set since calc register
                // is false
                return;
            }            
            MonitorOperand SizeOperand = m_Parameter.GetOperand(0);
            MonitorOperand SetDataOperand = m_Parameter.GetOperand(1);
            MonitorOperand DestOperand = m_Parameter.GetOperand(2);
            // Size is read as an unsigned Word whatever DataType is, giving 0 to 65535 items; with
            // 0 the loops write nothing.
            ushort Size = Get16BitValue(SizeOperand, EnumDataTypes.Word, a_SimPLC, EnumOperandTypes.Register);
            switch (m_Parameter.DataType)
            {
                case EnumDataTypes.Word:
                case EnumDataTypes.Integer:
                    {
                        // The check receives Size - 1, the offset of the last item, before any
                        // write happens. For Size 0 this passes -1, since the ushort is promoted
                        // to int.
                        if (!DestOperand.IsValidOperandRange(EnumDataTypes.Word, Size - 1))
                        {
                            //Error: out of range
                            a_SimPLC.UserProgramExecutionEror(1);
                            return;
                        }
                        ushort SetData = Get16BitValue(SetDataOperand, m_Parameter.DataType, a_SimPLC,EnumOperandTypes.Register);
                        // Example: Size 3 with Word data writes the value to the destination and
                        // the next two words, with the address advancing by one after each write.
                        for (int iSizeCount = 0; iSizeCount < Size; iSizeCount++)
                        {

                            Set16BitValue(DestOperand, SetData, a_SimPLC,EnumOperandTypes.DRegister);
                            DestOperand.IncrementWordAdress(1);
                            
                        }
                        break;
                    }
                case EnumDataTypes.Double:
                case EnumDataTypes.Long:
                    {
                        // 32-bit items are range-checked as Double because each takes two words;
                        // Long uses the same check.
                        if (!DestOperand.IsValidOperandRange(EnumDataTypes.Double, Size - 1))
                        {
                            //Error: out of range
                            a_SimPLC.UserProgramExecutionEror(1);
                            return;
                        }
                        uint SetData = Get32BitValue(SetDataOperand, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Register);
                        for (int iSizeCount = 0; iSizeCount < Size; iSizeCount++)
                        {

                            Set32BitValue(DestOperand, SetData, a_SimPLC, EnumOperandTypes.DRegister);
                            DestOperand.IncrementWordAdress(2);
                        }
                        break;
                    }

                case EnumDataTypes.Float:
                    {
                        // Float also takes two words per item, so it shares the Double range
                        // check.
                        if (!DestOperand.IsValidOperandRange(EnumDataTypes.Double, Size - 1))
                        {
                            //Error: out of range
                            a_SimPLC.UserProgramExecutionEror(1);
                            return;
                        }
                        uint setDoubleWord = Get32BitValue(SetDataOperand, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.Register);
                        // The value is validated once before the loop; an invalid float raises
                        // error 28 and nothing is written.
                        if (!GlobalFunctions.IsValidFloatValue(System.BitConverter.ToSingle(System.BitConverter.GetBytes(setDoubleWord), 0)))
                        {
                            a_SimPLC.UserProgramExecutionEror(28);
                            return;
                        }
                        for (int i = 0; i < Size; i++)
                        {
                            Set32BitValue(DestOperand, setDoubleWord, a_SimPLC, EnumOperandTypes.DRegister);
                            DestOperand.IncrementWordAdress(2);
                        }
                        break;
                    }
            }
        }
    }
}

/*
 * Packs and unpacks bytes between 16-bit words, chosen by coil type, when the calculation
 * register's top is true. DataCombine splits one source word into its two bytes and writes them to
 * two consecutive destination words. DataDivide takes the low byte of each of two consecutive
 * source words and joins them into one destination word. In both, a WordStatus destination swaps
 * which byte goes where. Any other coil type does nothing.
 */
using System.Collections.Generic;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimDTCB_DTDV : InstructionImpl
    {
        private List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();

        public SimDTCB_DTDV()
        { }

        public SimDTCB_DTDV(Parameter a_Parameter) : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand opds = m_Parameter.GetOperand(0);

            MonitorOperand opdd1 = m_Parameter.GetOperand(1);

            switch (m_Parameter.CoilType)
            {
                case (int)WindLDR.Globals.Constants.CoilTypes.DataCombine:
                    ushort sourceValue = Get16BitValue(opds, EnumDataTypes.Integer, a_SimPLC);

                    ushort highByteValue;
                    ushort lowByteValue;
                    // For example, source 0x1234 puts 0x34 in the destination and 0x12 in the next
                    // word when the destination is WordStatus. For other destinations the order is
                    // reversed: 0x12 first, then 0x34.
                    if (opdd1.OperandType == EnumOperandTypes.WordStatus)
                    {
                        highByteValue = (ushort)((sourceValue & 0xFF00) >> 8);
                        lowByteValue  = (ushort)(sourceValue & 0xFF);
                    }
                    else
                    {
                        highByteValue = (ushort)(sourceValue & 0xFF);
                        lowByteValue  = (ushort)((sourceValue & 0xFF00) >> 8);
                    }
                    Set16BitValue(opdd1, lowByteValue, a_SimPLC);

                    // Moving the destination forward one word sends the second byte to the
                    // following register. This changes the parameter's own operand object.
                    opdd1.IncrementWordAdress(1);
                    Set16BitValue(opdd1, highByteValue, a_SimPLC);
                    break;
                case (int)WindLDR.Globals.Constants.CoilTypes.DataDivide:
                    ushort sourceValue16 = Get16BitValue(opds, EnumDataTypes.Integer, a_SimPLC);

                    // The second source word is read from the word right after the first, which
                    // also moves the parameter's source operand.
                    opds.IncrementWordAdress(1);
                    ushort sourceValue1 = Get16BitValue(opds, EnumDataTypes.Integer, a_SimPLC);

                    ushort highByteValue2;
                    ushort lowByteValue2;
                    // Only the low byte of each source survives. For a WordStatus destination, the
                    // second source's low byte is passed as the high byte; otherwise the first
                    // source's low byte is.
                    if (opdd1.OperandType == EnumOperandTypes.WordStatus)
                    {
                        highByteValue2 = (ushort)(sourceValue1 & 0xFF);
                        lowByteValue2  = (ushort)(sourceValue16 & 0xFF);
                    }
                    else
                    {
                        highByteValue2 = (ushort)(sourceValue16 & 0xFF);
                        lowByteValue2  = (ushort)(sourceValue1 & 0xFF);
                    }
                    ushort resultValue = GlobalFunctions.MakeWord((byte)lowByteValue2, (byte)highByteValue2);
                    Set16BitValue(opdd1, resultValue, a_SimPLC);
                    break;
            }
        }
    }
}

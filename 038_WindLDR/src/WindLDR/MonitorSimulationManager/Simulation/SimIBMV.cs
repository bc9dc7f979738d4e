/*
 * Moves one bit between an indirectly addressed source and destination, or its inverse for the not
 * form. The source bit is read at a bit offset given by the second source and written at a bit
 * offset given by the second destination. An immediate first source supplies the bit directly.
 * Offsets are checked against each device's range before the loop and again on each repeated pass;
 * any failure raises the invalid-range error and stops. With repeat flags set, the source and
 * destination offsets grow by one bit per pass.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimIBMV : InstructionImpl
    {
        public SimIBMV()
        { }

        public SimIBMV(Parameter a_Parameter) : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand opds1 = m_Parameter.GetOperand(0);
            MonitorOperand opds2 = m_Parameter.GetOperand(1);

            MonitorOperand opdd1 = m_Parameter.GetOperand(2);
            MonitorOperand opdd2 = m_Parameter.GetOperand(3);


            // Input relays and special inputs used as offset operands are not read, so their
            // offset stays 0.
            ushort s2 = 0;
            if (opds2.OperandType != EnumOperandTypes.InputRelay && opds2.OperandType != EnumOperandTypes.SpecialX)
            {
                s2 = Get16BitValue(opds2, m_Parameter.DataType, a_SimPLC);
            }
            ushort d2 = 0;
            if (opdd2.OperandType != EnumOperandTypes.InputRelay && opdd2.OperandType != EnumOperandTypes.SpecialX)
            {
                d2 = Get16BitValue(opdd2, m_Parameter.DataType, a_SimPLC);
            }

            // Error check
            if (opds1.OperandType != EnumOperandTypes.Imidiate &&
                !opds1.IsValidOperandRange(EnumDataTypes.Bit, s2))
            {
                // The range is checked only for a non-immediate source, since an immediate has no
                // bit address.
                a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidOperandRange);
                return;
            }
            if (!opdd1.IsValidOperandRange(EnumDataTypes.Bit, d2))
            {
                a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidOperandRange);
                return;
            }

            // Bit devices are reached by stepping a copy of the operand number. Word devices pass
            // the bit offset to the PLC read and write.
            bool isBit1 = GlobalFunctions.IsBitDevice(opds1.OperandString);
            bool isBit2 = GlobalFunctions.IsBitDevice(opdd1.OperandString);

            for (int cnt = 0; cnt < m_Parameter.m_RepCnt; cnt++)
            {
                bool source;
                // Without source repeat every pass reads the same offset. With it, the offset
                // grows by one per pass: for example, with s2 = 5, pass 2 reads offset 7.
                int sourceOffset = s2;
                if (opds1.OperandType != EnumOperandTypes.Imidiate)
                {
                    if (m_Parameter.m_RepS1)
                    {
                        if (!opds1.IsValidOperandRange(EnumDataTypes.Bit, s2 + cnt))
                        {
                            a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidOperandRange);
                            return;
                        }
                        sourceOffset = s2 + cnt;
                    }

                    if (isBit1)
                    {
                        MonitorOperand monitorOperand1 = new MonitorOperand(opds1.OperandString);
                        // A new operand is built on each pass, so opds1 itself never moves.
                        monitorOperand1.IncrementOperand((uint)sourceOffset);

                        source = a_SimPLC.ReadBitOperand(monitorOperand1.OperandType, monitorOperand1.AllocationNumber);
                    }
                    else
                    {
                        source = a_SimPLC.ReadBitOperand(opds1.OperandType, opds1.AllocationNumber, sourceOffset);
                    }
                }
                else
                {
                    source = GetOneBitValue(opds1, a_SimPLC);
                }

                // FALL.
                if (m_Parameter.CoilType == WindLDR.Globals.Constants.CoilTypes.IndirectBitMoveNot)
                {
                    // The inverting coil type writes the complement of the bit read.
                    source = !source;
                }

                // The destination offset follows the same rule as the source: d2 plus the pass
                // number under destination repeat, checked against the range first.
                int destOffset = d2;
                if (m_Parameter.m_RepD1)
                {
                    if (!opdd1.IsValidOperandRange(EnumDataTypes.Bit, d2 + cnt))
                    {
                        a_SimPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.OperationErrorInvalidOperandRange);
                        return;
                    }
                    destOffset = d2 + cnt;
                }

                if (isBit2)
                {
                    MonitorOperand monitorOperand2 = new MonitorOperand(opdd1.OperandString);
                    monitorOperand2.IncrementOperand((uint)destOffset);

                    a_SimPLC.WriteOneBitOperand(monitorOperand2.OperandType, monitorOperand2.AllocationNumber, source);
                }
                else
                {
                    a_SimPLC.WriteOneBitOperand(opdd1.OperandType, opdd1.AllocationNumber, source, destOffset);
                }
            }
        }
    }
}

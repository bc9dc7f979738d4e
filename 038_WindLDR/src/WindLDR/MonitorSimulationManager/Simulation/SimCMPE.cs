/*
 * Simulates a compare instruction on 16-bit, 32-bit or float data. Execute reads S1 through the
 * instruction's Parameter, takes S2 and D1 from the operands registered with AddOperands, tests
 * them with the relation the coil type selects, and writes the outcome to the D1 bit. Over
 * m_RepCnt passes it advances whichever operands are repeated. A repeated D1 therefore gets one
 * result bit per pass, while a fixed D1 with moving sources gets a running AND or OR of all
 * passes. AddOperands must have been called for S2 and then D1 before Execute runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimCMPE : InstructionImpl
    {
        #region Local Private Member(s)
        /// <summary>
        /// Holds S2 at index 0 and D1 at index 1, in the order AddOperands was called. Execute
        /// reads both indices, so with fewer than two entries the list indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();
        #endregion Local Private Member(s)

        #region constructor(s)
        public SimCMPE()
            : base()
        {
        }

        public SimCMPE(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }
        #endregion constructor(s)

        #region Private method(s)
        /// <summary>
        /// Returns whether lhs relates to rhs as the coil type demands; the normal and FC5A code
        /// for each relation run the same test. A coil type that matches no case leaves returnValue
        /// at its initial true. Each T value is boxed into the non-generic Comparer, which compares
        /// numbers through their own IComparable, so the culture only affects strings. For example,
        /// short -1 against short 1 gives a negative result and is judged less.
        /// </summary>
        private bool Compare<T>(T lhs, T rhs, int CoilTypeCode,SimPLC a_SimPLC)
        {
            bool returnValue = true;
            Comparer comp = new Comparer(new CultureInfo("es-ES", false));
            switch (CoilTypeCode)
            {
                case WindLDR.Globals.Constants.CoilTypes.CompareEqual:
                case WindLDR.Globals.Constants.CoilTypes.FC5ACompareEqual:
                    // Only the equal relation on these four model checks mirrors the three-way
                    // outcome into SK 8150 (lhs greater), 8151 (equal) and 8152 (lhs less).
                    // Exactly one of the three is written true.
                    if (a_SimPLC.IsFT1A() || a_SimPLC.IsFc5aBook() || a_SimPLC.IsFc5aBrick() || a_SimPLC.IsFc4a())
                    {
                        a_SimPLC.WriteBitOperand(EnumOperandTypes.SK, 8150, comp.Compare(lhs, rhs) > 0);
                        a_SimPLC.WriteBitOperand(EnumOperandTypes.SK, 8151, comp.Compare(lhs, rhs) == 0);
                        a_SimPLC.WriteBitOperand(EnumOperandTypes.SK, 8152, comp.Compare(lhs, rhs) < 0);
                    }
                    if (comp.Compare(lhs, rhs) == 0)
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }
                    break;
                case WindLDR.Globals.Constants.CoilTypes.CompareEqualNot:
                case WindLDR.Globals.Constants.CoilTypes.FC5ACompareEqualNot:
                    if (comp.Compare(lhs, rhs) != 0)
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }
                    break;
                case WindLDR.Globals.Constants.CoilTypes.CompareLessThan:
                case WindLDR.Globals.Constants.CoilTypes.FC5ACompareLessThan:
                    if (comp.Compare(lhs, rhs) < 0)
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }
                    break;
                case WindLDR.Globals.Constants.CoilTypes.CompareGreaterThan:
                case WindLDR.Globals.Constants.CoilTypes.FC5ACompareGreaterThan:
                    if (comp.Compare(lhs, rhs) > 0)
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }
                    break;
                case WindLDR.Globals.Constants.CoilTypes.CompareLessThanOrEqual:
                case WindLDR.Globals.Constants.CoilTypes.FC5ACompareLessThanOrEqual:
                    if (comp.Compare(lhs, rhs) <= 0)
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }
                    break;
                case WindLDR.Globals.Constants.CoilTypes.CompareGreaterThanOrEqual:
                case WindLDR.Globals.Constants.CoilTypes.FC5ACompareGreaterThanOrEqual:
                    if (comp.Compare(lhs, rhs) >= 0)
                    {
                        returnValue = true;
                    }
                    else
                    {
                        returnValue = false;
                    }
                    break;
                default:
                    break;
            }
            return returnValue;
        }
        #endregion Private method(s)

        #region Public method(s)
        /// <summary>
        /// Each pass picks width and signedness from DataType and compares S1 with S2. It may fold
        /// the result into Result1 or Result2, writes it to D1, and then steps S1, S2 and D1 if
        /// their repeat flags are set.
        /// </summary>
        public override void Execute(SimPLC a_SimPLC)
        {
            //If Top of calc register returns false
            // return the control to simulator. 
            // No need to perform compare since calc register
            // is false
            if (!a_SimPLC.GetCalcRegister().Top()) { return; }
            
            // Fixed Operand
            MonitorOperand s1 = m_Parameter.GetOperand(0);
            // S1 (GetOperand builds a new operand), S2 and D1 are fresh copies, so their increments
            // last only for this Execute call.
            MonitorOperand s2 = new MonitorOperand(m_arrlstOperand[0].OperandString);
            MonitorOperand d1 = new MonitorOperand(m_arrlstOperand[1].OperandString);            

            // Result1 starts true as the AND identity and Result2 starts false as the OR identity,
            // so the first folded pass yields that pass's own result. Both keep their values
            // across all passes of this call.
            bool Result1 = true; //Execution Flag
            bool Result2 = false; //Execution Flag

            //Logical AND or OR Based on the Repeat Op code 
            // This Loop is to take care of "CMPE x m+n,m-n,m"
            //and also it handles "CMPE S1, S2, D1"
            for (int i = 0; i < m_Parameter.m_RepCnt; i++)
            {
                // Step sizes are set per data type; if DataType matches no case they stay 0 and no
                // operand moves.
                int Incd1 = 0, Incs2 = 0, Incs1 = 0;

                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Word:                    
                    case EnumDataTypes.Integer:
                        // 16-bit sources advance one word per pass, while D1 advances one bit.
                        Incs1 = Incs2 = 1;
                        Incd1 = 1;
                        // Both data types are read as the same raw ushort, and only the Compare
                        // type argument decides signedness. For example, raw 0xFFFF against 0x0001
                        // is 65535 > 1 as Word but -1 < 1 as Integer.
                        ushort unSignedLeft = Get16BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.WX);
                        ushort unSignedRight = Get16BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.WX);
                        bool tmpRc;
                        if (m_Parameter.DataType == EnumDataTypes.Word)
                        {
                            tmpRc = Compare<ushort>(unSignedLeft, unSignedRight, m_Parameter.CoilType, a_SimPLC);
                        }
                        else
                        {
                            tmpRc = Compare<short>((short)unSignedLeft, (short)unSignedRight, m_Parameter.CoilType, a_SimPLC);

                        }
                        //Check the repeat condition and apply the result to Logical AND or OR
                        if (!m_Parameter.m_RepD1)
                        {
                            // Folding applies only when D1 stays fixed and at least one source
                            // moves. Example with RepeatMode false and pass results true, false,
                            // true: Result1 becomes true, false, false, and since each pass
                            // rewrites the same D1 bit, D1 ends false. With a repeated D1 each raw
                            // result lands in its own bit; with nothing repeated the same bit is
                            // simply rewritten.
                            if (m_Parameter.m_RepS1 || m_Parameter.m_RepS2)
                            {
                                //If ORF op code
                                if (m_Parameter.RepeatMode)
                                {
                                    Result2 = Result2 | tmpRc;
                                    tmpRc = Result2;
                                }
                                else
                                {
                                    Result1 = Result1 & tmpRc;
                                    tmpRc = Result1;
                                }
                            }
                        }

                        // D1 is written on every pass, so with a fixed D1 the value from the last
                        // pass is what remains.
                        a_SimPLC.WriteOneBitOperand(d1.OperandType, d1.AllocationNumber, tmpRc);

                        break;
                    case EnumDataTypes.Double:
                    case EnumDataTypes.Long:
                        // 32-bit sources occupy two words, hence a step of 2, while D1 still
                        // advances one bit.
                        Incs1 = Incs2 = 2;
                        Incd1 = 1;
                        uint unLSignedLeft = Get32BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.WX);
                        uint unLSignedRight = Get32BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.WX);
                        bool tmpLRc;
                        // This uses the same raw-bits approach as the 16-bit case: Double compares
                        // the value as an unsigned uint, Long as the reinterpreted int. For
                        // example, 0xFFFFFFFF is 4294967295 as Double but -1 as Long.
                        if (m_Parameter.DataType == EnumDataTypes.Double)
                        {
                            tmpLRc = Compare<uint>(unLSignedLeft, unLSignedRight, m_Parameter.CoilType, a_SimPLC);
                        }
                        else
                        {
                            tmpLRc = Compare<int>((int)unLSignedLeft, (int)unLSignedRight, m_Parameter.CoilType, a_SimPLC);

                        }
                        if (!m_Parameter.m_RepD1)
                        {
                            if (m_Parameter.m_RepS1 || m_Parameter.m_RepS2)
                            {
                                if (m_Parameter.RepeatMode)
                                {
                                    Result2 = Result2 | tmpLRc;
                                    tmpLRc = Result2;
                                }
                                else
                                {
                                    Result1 = Result1 & tmpLRc; 
                                    tmpLRc = Result1;
                                }
                            }
                        }                        
                        a_SimPLC.WriteOneBitOperand(d1.OperandType, d1.AllocationNumber, tmpLRc);
                        break;

                    case EnumDataTypes.Float:
                        Incs1 = Incs2 = 2;
                        Incd1 = 1;
                        // The 32-bit register contents are reinterpreted as an IEEE single through
                        // their bytes, not converted numerically.
                        float fValLeft = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(s1, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.WX)), 0);
                        float fValRight = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(s2, m_Parameter.DataType, a_SimPLC, EnumOperandTypes.WX)), 0);
                        // If either value fails the check, error 28 is raised and this pass writes
                        // nothing to D1, but the loop continues and the operands still advance.
                        if (!GlobalFunctions.IsValidFloatValue(fValLeft) || !GlobalFunctions.IsValidFloatValue(fValRight))
                        {
                            a_SimPLC.UserProgramExecutionEror(28);
                            break;
                        }
                        bool tmpRcF = Compare(fValLeft, fValRight, m_Parameter.CoilType, a_SimPLC);
                        if (!m_Parameter.m_RepD1)
                        {
                            if (m_Parameter.m_RepS1 || m_Parameter.m_RepS2)
                            {
                                if (m_Parameter.RepeatMode)
                                {
                                    Result2 = Result2 | tmpRcF;
                                    tmpRcF = Result2;
                                }
                                else
                                {
                                    Result1 = Result1 & tmpRcF; 
                                    tmpRcF = Result1;
                                }
                            }
                        }
                        a_SimPLC.WriteOneBitOperand(d1.OperandType, d1.AllocationNumber, tmpRcF);
                        break;
                }

                //Increment Operand Allocation Number
                if (m_Parameter.m_RepS1)
                {
                    // S1 and S2 move by words (1 or 2 per pass) and D1 by one bit through
                    // IncrementOperand. s2 and d1 are the copies built above, so the entries
                    // stored in m_arrlstOperand keep their addresses.
                    s1.IncrementWordAdress(Incs1);
                }
                if (m_Parameter.m_RepS2)
                {
                    s2.IncrementWordAdress(Incs2);
                }
                if (m_Parameter.m_RepD1)
                {
                    d1.IncrementOperand((uint)Incd1);
                }
            }
        }

        /// <summary>
        /// Appends in call order: the first call supplies S2 and the second D1, which is how
        /// Execute indexes them. Later entries are stored but Execute never reads them.
        /// </summary>
        public void AddOperands(MonitorOperand a_MonitorOperand)
        {
            m_arrlstOperand.Add(a_MonitorOperand);
        }
        #endregion Public method(s)
    }
}

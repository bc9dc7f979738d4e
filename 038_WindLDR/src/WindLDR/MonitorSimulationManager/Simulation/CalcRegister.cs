/*
 * Evaluates ladder logic with a one-bit result register and a bit stack packed into a UInt16. LOD
 * pushes the old result and loads a new one, while AND/OR combine into the result. ANDLOD/ORLOD
 * pop the saved bit and merge it with the current result. While the master-control flag is set,
 * Top and Pop report false but still leave the stack unchanged or popped as usual.
 */
using System;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Operation register and bit stack used while evaluating ladder logic.
    /// </summary>
    public class CalcRegister
    {
        private bool m_bMCS;
        private bool m_bCalcRegister;
        /// <summary>
        /// The bit stack: bit 0 is the most recently pushed result, and each push shifts the older
        /// bits one place left.
        /// </summary>
        private UInt16 m_byStackRegister;

        public CalcRegister()
        {
            m_bCalcRegister = false;
            m_byStackRegister = 0;
            m_bMCS = false;
        }

        public CalcRegister(CalcRegister calcRegister)
        {
            m_bCalcRegister = calcRegister.m_bCalcRegister;
            m_byStackRegister = calcRegister.m_byStackRegister;
            m_bMCS = calcRegister.m_bMCS;
        }

        public void LOD(bool a_bBit)
        {
            BPS();
            m_bCalcRegister = a_bBit;
        }

        public void AND(bool a_bBit)
        {
            m_bCalcRegister &= a_bBit;
        }

        public void OR(bool a_bBit)
        {
            m_bCalcRegister |= a_bBit;
        }

        /// <summary>
        /// Example: after LOD a (true) then LOD b (false), ANDLOD pops a back into the register and
        /// ANDs it with false, giving false.
        /// </summary>
        public void ANDLOD()
        {
            bool aconc = m_bCalcRegister;
            BPP();
            m_bCalcRegister &= aconc;
        }

        public void ORLOD()
        {
            bool aconc = m_bCalcRegister;
            BPP();
            m_bCalcRegister |= aconc;
        }

        /// <summary>
        /// Example: result true and stack 0b10 give a stack of 0b101 after the push.
        /// </summary>
        public void BPS()
        {
            m_byStackRegister <<= 1;
            if (m_bCalcRegister)
            {
                m_byStackRegister |= 1;
            }
            else
            {
                m_byStackRegister &= (ushort)0xfffe;
            }
            // Except on FC5A-type PLCs, only the low 8 bits are kept, so the ninth push drops the
            // oldest level.
            if (!GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
            {
                m_byStackRegister &= (ushort)0xff;
            }
        }

        public void BPP()
        {
            m_bCalcRegister = ((m_byStackRegister & (Byte)1) >= 1) ? true : false;
            m_byStackRegister >>= 1;
        }

        /// <summary>
        /// Reads the top saved bit into the register without popping it, so repeated reads keep the
        /// same stack depth.
        /// </summary>
        public void BRD()
        {
            m_bCalcRegister = ((m_byStackRegister & (Byte)1) >= 1) ? true : false;
        }

        public bool Top()
        {
            if (m_bMCS)
            {
                return false;
            }
            return m_bCalcRegister;
        }

        /// <summary>
        /// Pops even when the master-control flag is set, so stack depth stays in step with the
        /// instructions and only the returned value is forced to false.
        /// </summary>
        public bool Pop()
        {
            bool a_bBit = m_bCalcRegister;
            this.BPP();
            if (m_bMCS)
            {
                return false;
            }
            return a_bBit;
        }

        public void Push(bool a_bBit)
        {
            LOD(a_bBit);
        }

        public void SetMasterControl()
        {
            m_bMCS = true;
        }

        public void ResetMasterControl()
        {
            m_bMCS = false;
        }

        public bool IsMCS()
        {
            return m_bMCS;
        }
    }
}

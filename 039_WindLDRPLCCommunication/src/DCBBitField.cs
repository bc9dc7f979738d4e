/*
 * Packs individual serial-port settings into the flags word of a Win32 DCB structure. Callers set
 * the write-only flag properties and then read BitField, which ORs each enabled flag into its
 * fixed bit and places the two PinState settings in two-bit fields at bits 4–5 and bits 12–13. The
 * packed word lives in m_uBitField, which starts at zero and is ORed into on every read.
 */
namespace WindLDR.PLCCommunication
{
    public class DCBBitField
    {
        uint m_uBitField;
        bool m_bfBinary;
        bool m_bfParity;
        bool m_bFoutxCTSFlow;
        bool m_bFoutxDSRFlow;
        PinState m_dtrControl2;
        bool m_bfDSRsensitivity;
        bool m_bFtxContinueOnXOff;
        bool m_bfOutX;
        bool m_bfInX;
        bool m_bfErrChar;
        bool m_bfNull;
        PinState m_fRTSControl2;
        bool m_bAbortOnError;

        public DCBBitField()
        {
            m_uBitField = 0x0;
        }

        public uint BitField
        {
            get
            {
                return CalculateBitField(m_uBitField);
            }
        }

        /// <summary>
        /// Each flag maps to one bit from 0x1 up to 0x4000, and a flag that is false adds nothing;
        /// on a first read with only fBinary and fOutX set and both PinState values at zero, the
        /// result is 0x1 | 0x100 = 0x101.
        /// </summary>
        uint CalculateBitField(uint a_uBitField)
        {
            if (m_bfBinary)
                m_uBitField |= 0x1;

            if (m_bfParity)
                m_uBitField |= 0x2;

            if (m_bFoutxCTSFlow)
                m_uBitField |= 0x4;

            if (m_bFoutxDSRFlow)
                m_uBitField |= 0x8;

            // The enum is cast to byte and masked to its low two bits before the shift, so only
            // values 0–3 survive; a value of 2 gives (2 & 3) << 4 = 0x20.
            m_uBitField |= ((((byte)m_dtrControl2) & 0x3u) << 4);

            if (m_bfDSRsensitivity)
                m_uBitField |= 0x40;

            if (m_bFtxContinueOnXOff)
                m_uBitField |= 0x80;

            if (m_bfOutX)
                m_uBitField |= 0x100;

            if (m_bfInX)
                m_uBitField |= 0x200;

            // The error-char flag takes 0x400 and the null flag 0x800, as in the DCB structure.
            if (m_bfNull)
                m_uBitField |= 0x800;

            if (m_bfErrChar)
                m_uBitField |= 0x400;

            // Same two-bit packing at bit 12: a value of 1 gives 0x1000 and a value of 3 gives
            // 0x3000.
            m_uBitField |= ((((byte)m_fRTSControl2) & 0x3u) << 12);

            if (m_bAbortOnError)
                m_uBitField |= 0x4000;

            return m_uBitField;
        }

        /// <summary>
        /// The flag properties have setters only; their state is readable solely through the packed
        /// BitField.
        /// </summary>
        public bool fBinary
        {
            set
            {
                m_bfBinary = value;
            }
        }

        public bool fParity
        {
            set
            {
                m_bfParity = value;
            }
        }

        public bool fOutxCTSFlow
        {
            set
            {
                m_bFoutxCTSFlow = value;
            }
        }

        public bool fOutxDSRFlow
        {
            set
            {
                m_bFoutxDSRFlow = value;
            }
        }

        public PinState fDtrControl2
        {
            set
            {
                m_dtrControl2 = value;
            }
        }

        public bool DSRsensitivity
        {
            set
            {
                m_bfDSRsensitivity = value;
            }
        }

        public bool fTxContinueOnXOff
        {
            set
            {
                m_bFtxContinueOnXOff = value;
            }
        }

        public bool fOutX
        {
            set
            {
                m_bfOutX = value;
            }
        }

        public bool fInX
        {
            set
            {
                m_bfInX = value;
            }
        }

        public bool fErrChar
        {
            set
            {
                m_bfErrChar = value;
            }
        }

        public bool fNull
        {
            set
            {
                m_bfNull = value;
            }
        }


        public PinState fRTSControl2
        {
            set
            {
                m_fRTSControl2 = value;
            }
        }

        public bool AbortOnError
        {
            set
            {
                m_bAbortOnError = value;
            }
        }
    }
}

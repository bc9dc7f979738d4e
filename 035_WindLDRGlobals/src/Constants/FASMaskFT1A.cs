namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// WindLDR general constants
    /// </summary>
    public class FASMaskFT1A
    {
        /// <summary>
        /// HSC detail: Counting Mode
        /// </summary>
        public struct HSCDetail
        {
            /// <summary>
            /// Bit information for the HSC counting mode status
            /// </summary>
            public const int CountingMode = 0x0003;

            /// <summary>
            /// Bit information for the HSC Comparison action 
            /// </summary>
            public const int ComparisonAction = 0x0C;

            /// <summary>
            /// Bit information for the HSC Number of comparison 
            /// 1~6
            /// </summary>
            public const int NumOfComparison = 0x0070;

            /// <summary>
            /// Bit information for the HSC Use HSC reset input 
            /// </summary>
            public const int ResetInput = 0x80;

            /// <summary>
            /// Bit infor used for HSC overflow comparison
            /// </summary>
            public const int OverflowComparison = 0x01;

            /// <summary>
            /// Bit infor used for HSC undweflow comparison
            /// </summary>
            public const int UnderflowComparison = 0x02;

            /// <summary>
            /// Bit infor used for HSC comparison 1
            /// </summary>
            public const int Comparison1 = 0x04;

            /// <summary>
            /// Bit infor used for HSC comparison 2
            /// </summary>
            public const int Comparison2 = 0x08;

            /// <summary>
            /// Bit infor used for HSC comparison 3
            /// </summary>
            public const int Comparison3 = 0x10;

            /// <summary>
            /// Bit infor used for HSC comparison 4
            /// </summary>
            public const int Comparison4 = 0x20;

            /// <summary>
            /// Bit infor used for HSC comparison 5
            /// </summary>
            public const int Comparison5 = 0x40;

            /// <summary>
            /// Bit infor used for HSC comparison 6
            /// </summary>
            public const int Comparison6 = 0x80;
        }

        /// <summary>
        /// Value of Memory Cartridge and Protection
        /// </summary>
        public struct MemoryCartridgeAndProtection
        {
            /// <summary>
            /// Memory Cartridge
            /// </summary>
            public const byte MemoryCartridge = 0x80;

            /// <summary>
            /// User Prgram Protection
            /// </summary>
            public const byte Protection = 0x07;
        }

        /// <summary>
        /// These are masks over one special input setting byte. The low nibble holds the mode and
        /// the next two bits hold the edge flags.
        /// </summary>
        public struct SpecialInputGroup
        {
            /// <summary>
            /// The low four bits hold the SpecialInput* code, which runs from 0x01 to 0x07. Masking
            /// with 0x0F removes the edge bits 0x10 and 0x20 before the code is compared.
            /// </summary>
            public const int SpecialInput = 0x0F;

            /// <summary>
            /// Falling edge
            /// </summary>
            public const int FallingEdge = 0x10;

            /// <summary>
            /// Rising edge
            /// </summary>
            public const int RisignEdge = 0x20;
        }
    }
}

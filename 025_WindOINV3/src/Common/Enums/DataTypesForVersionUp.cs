namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// DataTypes
    /// </summary>
    public class DataTypesForVersionUp
    {
        /// <summary>
        /// Decimal Unsigned 16Bit Word
        /// </summary>
        public const byte DATATYPE_DEC_UBIN16_W = 0x02;

        /// <summary>
        /// Decimal signed 16Bit Word
        /// </summary>
        public const byte DATATYPE_DEC_BIN16_I = 0x03;

        /// <summary>
        /// Decimal unsigned 32Bit Word
        /// </summary>
        public const byte DATATYPE_DEC_UBIN32_D = 10;

        /// <summary>
        /// Decimal signed 32Bit Word
        /// </summary>
        public const byte DATATYPE_DEC_BIN32_L = 11;

        /// <summary>
        /// Decimal 4Bit BCD
        /// </summary>
        public const byte DATATYPE_DEC_BCD4_B = 0x01;

        /// <summary>
        /// Decimal 8Bit BCD
        /// </summary>
        public const byte DATATYPE_DEC_BCD8_EB = 9;

        /// <summary>
        /// Decimal 32Bit FloatPoint
        /// </summary>
        public const byte DATATYPE_DEC_FLOAT32_F = 13;

        /// <summary>
        /// Decimal String
        /// </summary>
        public const byte DATATYPE_DEC_STRING = 128;

        /// <summary>
        /// Hexadecimal Unsigned 16Bit Word
        /// </summary>
        public const byte DATATYPE_HEX_UBIN16_W = 18;

        /// <summary>
        /// Hexadecimal Unsigned 32Bit Word
        /// </summary>
        public const byte DATATYPE_HEX_UBIN32_D = 26;
    }
}

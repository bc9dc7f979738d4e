namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Byte codes for special instructions. The values are not in numeric order, and each byte must
    /// be distinct within this set.
    /// </summary>
    public class SPCodes
    {
        /// <summary>
        /// NOP (NOP operation).
        /// </summary>
        public const byte SP_NOP = 0x21;

        /// <summary>
        /// TXD （Communication）
        /// </summary>
        public const byte SP_TXD = 0x3D;

        /// <summary>
        /// RXD （Communication）
        /// </summary>
        public const byte SP_RXD = 0x3E;

        /// <summary>
        /// dualtimer 
        /// </summary>
        public const byte SP_DUALTIMER = 0x58;

        /// <summary>
        /// LC（Communication）
        /// </summary>
        public const byte SP_LC = 0x7C;

        /// <summary>
        /// FIFOF（Communication）
        /// </summary>
        public const byte SP_FIFOF = 0x7D;

        /// <summary>
        /// INC_DEC（Communication）
        /// </summary>
        public const byte SP_INC_DEC = 0x83;

        /// <summary>
        /// STOH（Communication）
        /// </summary>
        public const byte SP_STOH = 0x87;

        /// <summary>
        /// TADD_TSUB
        /// </summary>
        public const byte SP_TADD_TSUB = 0x81;

        /// <summary>
        /// CIRCUIT
        /// </summary>
        public const byte SP_CIRCUIT = 0x9D;

        /// <summary>
        /// SCRIPT TABLE
        /// </summary>
        public const byte SP_SCRIPT_TABLE = 0x97;

        /// <summary>
        /// TEXT TABLE
        /// </summary>
        public const byte SP_TEXT_TABLE = 0x9E;

        /// <summary>
        /// REMOTE HOST LIST
        /// </summary>
        public const byte SP_REMOTE_HOST_LIST = 0x8F;

        /// <summary>
        /// RS PORT2 MODBUS MASTER
        /// </summary>
        public const byte SP_MODBUS_MASTER_PORT2 = 0x75;

        /// <summary>
        /// RS PORT3 MODBUS MASTER
        /// </summary>
        public const byte SP_MODBUS_MASTER_PORT3 = 0x88;

        /// <summary>
        /// ETHERNET CLIENT1 MODBUS MASTER
        /// </summary>
        public const byte SP_MODBUS_TCP_CLIENT1 = 0x91;

        /// <summary>
        /// ETHERNET CLIENT2 MODBUS MASTER
        /// </summary>
        public const byte SP_MODBUS_TCP_CLIENT2 = 0x92;

        /// <summary>
        /// ETHERNET CLIENT3 MODBUS MASTER
        /// </summary>
        public const byte SP_MODBUS_TCP_CLIENT3 = 0x93;

    }
}

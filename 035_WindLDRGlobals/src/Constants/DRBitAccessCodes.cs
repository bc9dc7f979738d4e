namespace WindLDR.Globals.Constants
{
    //管理番号:VersionUP FC4A CPUスペック変更対応
    public class DRBitAccessCodes
    {
        /// <summary>
        /// DRBIT LOD
        /// </summary>
        public const byte CC_LOD = 0x11;

        /// <summary>
        /// DRBIT LODN
        /// </summary>
        public const byte CC_LODN = 0x12;

        /// <summary>
        /// DRBIT AND
        /// </summary>
        public const byte CC_AND = 0x13;

        /// <summary>
        /// DRBIT ANDN
        /// </summary>
        public const byte CC_ANDN = 0x14;

        /// <summary>
        /// DRBIT OR
        /// </summary>
        public const byte CC_OR = 0x15;

        /// <summary>
        /// DRBIT ORN
        /// </summary>
        public const byte CC_ORN = 0x16;

        /// <summary>
        /// DRBIT OUT
        /// </summary>
        public const byte CC_OUT = 0x17;

        /// <summary>
        /// DRBIT OUTN
        /// </summary>
        public const byte CC_OUTN = 0x18;

        /// <summary>
        /// DRBIT SET
        /// </summary>
        public const byte CC_SET = 0x19;

        /// <summary>
        /// DRBIT RST
        /// </summary>
        public const byte CC_RST = 0x1A;

        /// <summary>
        /// DRBIT LOD
        /// </summary>
        public const byte SP_DRBIT_LOD = 0x70;

        /// <summary>
        /// DRBIT OUT
        /// </summary>
        public const byte SP_DRBIT_OUT = 0x73;

        /// <summary>
        /// DRBIT AND
        /// </summary>
        public const byte SP_DRBIT_AND = 0x72;
    }
}

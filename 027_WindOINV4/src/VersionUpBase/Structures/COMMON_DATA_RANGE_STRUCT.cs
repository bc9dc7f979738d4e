namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// Common range of a user protocol: its size, the receive character timer, three padding
    /// bytes and the version number.
    /// </summary>
    public struct COMMON_DATA_RANGE_STRUCT
    {
        public uint CommonDataSize;
        public byte RxDCharacterTimer;
        public byte[] ArrDummy;
        public VERSION_NO_STRUCT VersionNo;

        public COMMON_DATA_RANGE_STRUCT(bool dummy)
        {
            CommonDataSize = 0;
            RxDCharacterTimer = 0;
            ArrDummy = new byte[3];
            VersionNo = new VERSION_NO_STRUCT();
        }
    }

    /// <summary>
    /// Common range of a user protocol from 1.10 on: the three padding bytes hold the inching
    /// setting, the execution interval and the inching count.
    /// </summary>
    public struct COMMON_DATA_RANGE_STRUCT_V0110
    {
        public uint CommonDataSize;
        public byte RxDCharacterTimer;
        public byte InchingSetting;
        public byte ExecutionInterval;
        public byte InchingCount;
        public VERSION_NO_STRUCT VersionNo;

        public COMMON_DATA_RANGE_STRUCT_V0110(bool dummy)
        {
            CommonDataSize = 0;
            RxDCharacterTimer = 0;
            InchingSetting = 0;
            ExecutionInterval = 0;
            InchingCount = 0;
            VersionNo = new VERSION_NO_STRUCT();
        }
    }
}

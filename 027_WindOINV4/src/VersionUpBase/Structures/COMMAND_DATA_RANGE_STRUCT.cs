namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// Reference of a data setting to one command data: its index and two padding bytes.
    /// </summary>
    public struct COMMAND_DATA_RANGE_STRUCT
    {
        public short CommandDataIndex;
        public byte[] ArrCommandDummy;

        public COMMAND_DATA_RANGE_STRUCT(bool dummy)
        {
            CommandDataIndex = 0;
            ArrCommandDummy = new byte[2];
        }
    }
}

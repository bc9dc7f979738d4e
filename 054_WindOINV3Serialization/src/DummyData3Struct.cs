/*
 * Holds a zero short then a 0xffff terminator word, set by the bool constructor, and GetSizeof
 * returns their combined 4 bytes.
 */
namespace WindOINV3.Serialization
{
    public struct DummyData3Struct
    {
        /// <summary>Dummy</summary>
        public short nDummy;
        /// <summary>Dummy</summary>
        public ushort nTerminate;

        public DummyData3Struct(bool dummy)
        {
            nDummy = 0x0000;
            nTerminate = 0xffff;
        }

        static public uint GetSizeof()
        {
            return 4;
        }
    }
}

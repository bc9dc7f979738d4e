namespace WindOINV4.VersionUpBase.Structures
{
    using System;

    /// <summary>
    /// Four-byte record whose second half is a fixed 0xFFFF terminator.
    /// </summary>
    public struct DummyData2Struct
    {
        public Int16 Dummy; //存在不明。以下文章では0が代入されている...     // there are 2 byte in header which are dummy.
        public UInt16 Terminate;   //    0xFFFF  // value is always 0xFFFF.

        public DummyData2Struct(bool dummy)
        {
            this.Dummy = 0;
            // The terminator must always be 0xFFFF for the record to end correctly.
            this.Terminate = 0xFFFF;
        }
    }
}

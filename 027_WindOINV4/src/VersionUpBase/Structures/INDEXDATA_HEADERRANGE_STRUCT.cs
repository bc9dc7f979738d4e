/*
 * Holds the index data header: a 32-bit signature followed by a 16-bit file ID and a 16-bit
 * revision number.
 */
using System;

namespace WindOINV4.VersionUpBase.Structures
{
    public struct INDEXDATA_HEADERRANGE_STRUCT
    {
        public uint Signature;
        public Int16 FileID;
        public Int16 FileRevisionNo;
    }
}

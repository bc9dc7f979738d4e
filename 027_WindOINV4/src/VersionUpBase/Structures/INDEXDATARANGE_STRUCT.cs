/*
 * Holds one index entry: a 16-bit picture number, storage and option bytes, and a bitmap data
 * pointer.
 */
using System;

namespace WindOINV4.VersionUpBase.Structures
{
    public struct INDEXDATARANGE_STRUCT
    {
        public Int16 PictureNumber;
        public byte Storage;
        public byte Option;
        public uint BitmapDataPointer;
    }
}

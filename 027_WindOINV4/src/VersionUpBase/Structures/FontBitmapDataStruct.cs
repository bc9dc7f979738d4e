/*
 * Describes font bitmap data: its byte size, X and Y size, compression, colors and two dummy
 * bytes.
 */
namespace WindOINV4.VersionUpBase.Structures
{
    public struct FontBitmapDataStruct
    {
        public uint BitmapDataSize;
        public short BitmapSizeX;
        public short BitmapSizeY;
        public byte Compression;
        public byte Colors;
        public byte Dummy1;
        public byte Dummy2;
    }
}

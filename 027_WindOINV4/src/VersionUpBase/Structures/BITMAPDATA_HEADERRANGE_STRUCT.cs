using System;

namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// Header of one picture in the bitmap data file: data size, width, height, compression,
    /// number of colors and picture kind. PictureSize is not stored; the readers keep the size of
    /// the picture file in it.
    /// </summary>
    public struct BITMAPDATA_HEADERRANGE_STRUCT
    {
        public uint BitmapDataSize;
        public short BitmapSizeX;
        public short BitmapSizeY;
        public byte Compression;
        public byte NoOfColors;
        public short PictureKind;
        public Int64 PictureSize;

        /// <summary>
        /// A new header has 255 colors; every other field starts at zero.
        /// </summary>
        public BITMAPDATA_HEADERRANGE_STRUCT(bool dummy)
        {
            BitmapDataSize = 0;
            BitmapSizeX = 0;
            BitmapSizeY = 0;
            Compression = 0;
            NoOfColors = 255;
            PictureKind = 0;
            PictureSize = 0;
        }
    }
}

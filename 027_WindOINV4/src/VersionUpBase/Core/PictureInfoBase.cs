/*
 * Holds one picture's data during conversion: the names, number and storage byte from the index,
 * the image header details, transparency values, the resolved LIB file path and, for NMF pictures,
 * the object that writes the block back.
 */
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class PictureInfoBase
    {
        public string PictureName { get; set; }

        public string LibraryName { get; set; }

        public BITMAPDATA_HEADERRANGE_STRUCT PictureDetails { get; set; }

        public int PictureNo { get; set; }

        public byte StorageOption { get; set; }

        public byte Option { get; set; }

        public uint TransparentColor { get; set; }

        public string PictureFilePath { get; set; }

        public bool IsTransparent { get; set; }

        public NMFDataFileSOBase NMFDataFileSO { get; set; }
    }
}

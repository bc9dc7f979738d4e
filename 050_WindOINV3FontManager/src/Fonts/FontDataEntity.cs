using System;

namespace WindOINV3.FontManager.Fonts
{
    /// <summary>
    /// The bytes of one outline font file, copied from the font resource library.
    /// </summary>
    public class FontDataEntity
    {
        public UInt32 FileSize { get; set; }

        public byte[] FontData { get; set; }
    }
}

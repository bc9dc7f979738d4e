// Stand-in for SharpFont, the FreeType font renderer that draws the operator panels' outline
// fonts (WindOINV3.FontManager.Fonts.WNV4OutlineFont). A renderer is not rebuilt here: this
// build has no FreeType, so loading a font face fails with an exception that says so. Only the
// members that the project calls are here.
using System;

namespace SharpFont
{
    /// <summary>
    /// The renderer's instance that faces are loaded into.
    /// </summary>
    public class Library
    {
    }

    /// <summary>
    /// One face of a font file, with the glyph loaded last.
    /// </summary>
    public class Face
    {
        /// <summary>
        /// Loads face faceIndex of the font file held in data; the stand-in always fails.
        /// </summary>
        public Face(Library library, byte[] data, int faceIndex)
        {
            throw new NotSupportedException("Outline fonts are not available: this build carries a stand-in for the FreeType renderer.");
        }

        public GlyphSlot Glyph { get; }

        public FaceSize Size { get; }

        public void SetCharSize(int width, int height, uint horizontalResolution, uint verticalResolution)
        {
        }

        public uint GetCharIndex(char character)
        {
            return 0;
        }

        public void LoadGlyph(uint glyphIndex, LoadFlags flags, LoadTarget target)
        {
        }
    }

    /// <summary>
    /// The glyph loaded last, its metrics and its rendered image.
    /// </summary>
    public class GlyphSlot
    {
        public GlyphImage Bitmap { get; }

        public GlyphVector Advance { get; }

        public int BitmapLeft { get; }

        public GlyphMetrics Metrics { get; }

        public void RenderGlyph(RenderMode mode)
        {
        }
    }

    /// <summary>
    /// A rendered glyph: one grey level a byte, Pitch bytes a row.
    /// </summary>
    public class GlyphImage
    {
        public int Width { get; }

        public int Rows { get; }

        public int Pitch { get; }

        public IntPtr Buffer { get; }
    }

    public class GlyphVector
    {
        public GlyphLength X { get; }
    }

    public class GlyphMetrics
    {
        public GlyphLength HorizontalBearingY { get; }
    }

    /// <summary>
    /// The size that the face is set to.
    /// </summary>
    public class FaceSize
    {
        public SizeMetrics Metrics { get; }
    }

    public class SizeMetrics
    {
        public GlyphLength Height { get; }

        public GlyphLength Ascender { get; }
    }

    /// <summary>
    /// A length in pixels, as the renderer reports it.
    /// </summary>
    public struct GlyphLength
    {
        private readonly int pixels;

        internal GlyphLength(int pixels)
        {
            this.pixels = pixels;
        }

        public int ToInt32()
        {
            return pixels;
        }
    }

    public enum LoadFlags
    {
        Default
    }

    public enum LoadTarget
    {
        Normal
    }

    public enum RenderMode
    {
        Normal
    }
}

/*
 * Renders text as one transparent bitmap per character with FreeType through SharpFont, and
 * measures text extents, using font data loaded from embedded resources and cached as byte arrays.
 * A lazily created shared instance owns the faces: six static faces loaded once from three font
 * files, plus two per-instance faces kept loaded with the letter 'A' so their metrics give the
 * reference cell size. Drawing a character maps it through the legacy encoding chosen by the font
 * index, picks a face, renders the glyph, tints its coverage bitmap with the text color and places
 * it at a computed offset inside that cell. Rendering and measuring share one lock because each
 * face has a single glyph slot that every glyph load overwrites.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using WindOINV3.CDC;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using SharpFont;

namespace WindOINV3.FontManager.Fonts
{
    /// <summary>
    /// The constructor is public, but Default and GetOutlineTextSize share one instance; an extra
    /// instance reuses the static faces yet loads its own two reference faces, and so its own copy
    /// of their font data, into its own cache.
    /// </summary>
    public class WNV4OutlineFont
    {
        /// <summary>
        /// Created on first use by Default or GetOutlineTextSize, in both cases while objToLock is
        /// held.
        /// </summary>
        private static WNV4OutlineFont instance = null;

        /// <summary>
        /// Guards singleton creation and the glyph loading and rendering in GetOutline7SegImgList,
        /// GetOutlineImg and GetOutlineTextSize, because loading a glyph overwrites the face's
        /// glyph slot that later lines read.
        /// </summary>
        private static readonly object objToLock = new object();
        /// <summary>
        /// Static while FontDataCache belongs to each instance, so resource loading is serialized
        /// across all instances.
        /// </summary>
        private static readonly object cacheLock = new object();

        /// <summary>
        /// Faces 1 to 4 are faces 4, 6, 7 and 5 of the CJK collection. Face 1 draws ASCII for every
        /// font index, faces 2 to 4 draw non-ASCII characters for font indexes 2 to 4, face 5 draws
        /// non-ASCII characters for the remaining indexes and face 6 draws seven-segment text.
        /// </summary>
        private static SharpFont.Face fontFace1;
        private static SharpFont.Face fontFace2;
        private static SharpFont.Face fontFace3;
        private static SharpFont.Face fontFace4;
        private static SharpFont.Face fontFace5;
        private static SharpFont.Face fontFace6;

        /// <summary>
        /// Same file and face index as fontFace1, but a separate Face object, so its glyph slot
        /// keeps 'A' loaded while fontFace1 renders the requested character; fontFaceM relates to
        /// fontFace5 the same way.
        /// </summary>
        private SharpFont.Face fontFaceCJK;
        private SharpFont.Face fontFaceM;


        public static WNV4OutlineFont Default
        {
            get
            {
                lock (objToLock)
                {
                    if (instance == null)
                    {
                        instance = new WNV4OutlineFont();
                    }
                    return instance;
                }

            }
        }

        /// <summary>
        /// Keyed by font file name. A collection file is stored once and shared by every face index
        /// loaded from it.
        /// </summary>
        public readonly Dictionary<string, byte[]> FontDataCache = new Dictionary<string, byte[]>();

        public WNV4OutlineFont()
        {
            // A new FreeType library per instance; the faces created below belong to it.
            SharpFont.Library lib = new SharpFont.Library();

            // Only static faces that are still null are loaded, so a later instance keeps the
            // faces of the first one.
            fontFace1 = fontFace1 == null ? GetFontFileFace(lib, "NotoSansCJK-Regular.ttc", 4) : fontFace1;
            fontFace2 = fontFace2 == null ? GetFontFileFace(lib, "NotoSansCJK-Regular.ttc", 6) : fontFace2;
            fontFace3 = fontFace3 == null ? GetFontFileFace(lib, "NotoSansCJK-Regular.ttc", 7) : fontFace3;
            fontFace4 = fontFace4 == null ? GetFontFileFace(lib, "NotoSansCJK-Regular.ttc", 5) : fontFace4;
            fontFace5 = fontFace5 == null ? GetFontFileFace(lib, "mplus-1m-regular.ttf") : fontFace5;
            fontFace6 = fontFace6 == null ? GetFontFileFace(lib, "DSEG7ClassicMini-BoldItalic-TS.ttf") : fontFace6;
            fontFaceCJK = fontFaceCJK == null ? GetFontFileFace(lib, "NotoSansCJK-Regular.ttc", 4) : fontFaceCJK;
            fontFaceM = fontFaceM == null ? GetFontFileFace(lib, "mplus-1m-regular.ttf") : fontFaceM;
        }

        /// <summary>
        /// Returns null when the name has no case in the switch or the reader returns null, because
        /// nothing is cached then; a caller holding that null face throws on its first SetCharSize.
        /// </summary>
        private SharpFont.Face GetFontFileFace(SharpFont.Library lib, string fileName, int faceIndex=0)
        {
            SharpFont.Face ftFace = null;

            //読込済み確認
            FontDataEntity fontdata = null;
            // Double-checked: the outer test skips the lock once the file is cached, and the inner
            // test stops a second thread from reloading a file cached while it waited.
            if (FontDataCache.ContainsKey(fileName) == false)
            {
                lock (cacheLock)
                {
                    if (FontDataCache.ContainsKey(fileName) == false)
                    {
                        switch (fileName)
                        {
                            case "DSEG7ClassicMini-BoldItalic-TS.ttf":
                                fontdata = FontResourceReader.Load_DSEG7ClassicMini_BoldItalic_TS();
                                break;
                            case "mplus-1m-regular.ttf":
                                fontdata = FontResourceReader.Load_mplus_1m_regular();
                                break;
                            case "NotoSansCJK-Regular.ttc":
                                fontdata = FontResourceReader.Load_NotoSansCJK_Regular();
                                break;

                        }

                        if (fontdata != null)
                        {
                            FontDataCache[fileName] = fontdata.FontData;
                        }
                    }
                }
            }

            //キャッシュから取得
            if (FontDataCache.ContainsKey(fileName))
            {
                //バッファから
                ftFace = new SharpFont.Face(lib, FontDataCache[fileName], faceIndex);
            }
            return ftFace;

        }

        /// <summary>
        /// Returns one inner list per line with one bitmap per character, all from the
        /// seven-segment face. CR and LF are skipped, and an empty line gives an empty inner list.
        /// </summary>
        public List<List<Bitmap>> GetOutline7SegImgList(string textToBeDrawn, int size, Color txtColor)
        {
            lock (objToLock)
            {
            // Sizes below 8 are raised to 8, so a request for 5 renders at 8.
            size = size < 8 ? 8 : size;
            List<List<Bitmap>> imgLst = new List<List<Bitmap>>();
            string[] lines = WindOINV3.CDC.Helper.GetLineArray(textToBeDrawn);

            for (int i = 0; i < lines.Count(); i++)
            {
                imgLst.Add(new List<Bitmap>());
                if (!string.IsNullOrEmpty(lines[i]))
                {
                    for (int j = 0; j < lines[i].Length; j++)
                    {
                        bool blank = false;
                        if (lines[i][j] != '\n' && lines[i][j] != '\r')
                        {
                            char chTxt = lines[i][j];
                            fontFace6 = IniFontFace(fontFace6, chTxt, size);

                            // A glyph with no pixels, such as a space, can't be copied into a
                            // bitmap because GDI+ rejects zero sizes. 'A' is loaded instead, only
                            // for its metrics, and the cell is left transparent, so such a
                            // character takes the width of 'A'.
                            if (fontFace6.Glyph.Bitmap.Width == 0 || fontFace6.Glyph.Bitmap.Rows == 0)
                            {
                                blank = true;
                                chTxt = (char)(65);
                                fontFace6 = IniFontFace(fontFace6, chTxt, size);
                            }

                            // The 26.6 fixed-point advance is converted to whole pixels for the
                            // cell width; the cell height is the face's line height at this size.
                            int with = fontFace6.Glyph.Advance.X.ToInt32();
                            int height = fontFace6.Size.Metrics.Height.ToInt32();
                            // Negative left bearings are clamped to 0 so the glyph starts inside
                            // the cell. Ascender minus the glyph's top bearing moves the glyph
                            // down so baselines line up: ascender 20 and bearing 15 draw it 5
                            // pixels below the top.
                            Point pos = new Point(fontFace6.Glyph.BitmapLeft < 0 ? 0 : fontFace6.Glyph.BitmapLeft,
                                fontFace6.Size.Metrics.Ascender.ToInt32() - fontFace6.Glyph.Metrics.HorizontalBearingY.ToInt32());
                            Bitmap imgChar = new Bitmap(with, height);
                            if (!blank)
                            {
                                using (Graphics graf = Graphics.FromImage(imgChar))
                                {
                                    using (Bitmap imgOutline = SetColorForCharacter(fontFace6, txtColor))
                                    {
                                        graf.DrawImage(imgOutline, pos);
                                    }
                                }
                            }
                            // The last inner list is the current line's list.
                            imgLst[imgLst.Count - 1].Add(imgChar);
                        }
                    }
                }
            }
            return imgLst;
            }
        }

        /// <summary>
        /// Takes no lock itself; each GetOutlineImg call takes objToLock, so other threads can run
        /// between characters but not inside one. Each line is first rewritten by the helper for
        /// the font index's encoding, and an empty line gets one space bitmap so it still has a
        /// cell.
        /// </summary>
        public List<List<Bitmap>> GetOutlineImgList(string textToBeDrawn, int size, int fontIndex, Color txtColor)
        {
            List<List<Bitmap>> imgLst = new List<List<Bitmap>>();
            size = size < 8 ? 8 : size;
            string[] lines = WindOINV3.CDC.Helper.GetLineArray(textToBeDrawn);
            Encoding enc = WindOINV3.CDC.Helper.GetEncoding(fontIndex, eEntityType.E_TEXT, 0, false);
            for (int i = 0; i < lines.Count(); i++)
            {
                lines[i] = WNVHelperFunction.CheckAndTransformNotSupportCharacters(lines[i], fontIndex, enc, false);
                imgLst.Add(new List<Bitmap>());
                if (!string.IsNullOrEmpty(lines[i]))
                {
                    for (int j = 0; j < lines[i].Length; j++)
                    {
                        if (lines[i][j] != '\n' && lines[i][j] != '\r')
                        {
                            Bitmap imgChar = GetOutlineImg(lines[i][j], size, fontIndex, txtColor);
                            imgLst[i].Add(imgChar);
                        }
                    }
                }
                else
                {
                    Bitmap imgChar = GetOutlineImg(' ', size, fontIndex, txtColor);
                    imgLst[i].Add(imgChar);
                }
            }
            return imgLst;
        }

        /// <summary>
        /// The cell size comes from the reference faces' 'A' metrics rather than from the glyph
        /// itself, so every character of one size and font index gets the same cell height.
        /// </summary>
        public Bitmap GetOutlineImg(Char chTxt, int size, int fontIndex, Color txtColor)
        {
            lock (objToLock)
            {
            size = size < 8 ? 8 : size;
            // 'A' is reloaded on every call because the size may differ from the previous call.
            fontFaceCJK = IniFontFace(fontFaceCJK, (char)(65), size);
            fontFaceM = IniFontFace(fontFaceM, (char)(65), size);
            bool isKanji = false;
            bool isDBC = false;
            // Maps the character through the font index's encoding; isDBC becomes true when the
            // encoded form is longer than one byte.
            char chTxt80F = GetCharacter(chTxt, fontIndex, ref isDBC);
            SharpFont.Face ftFce = GetFontFace(chTxt80F, fontIndex, out isKanji);
            ftFce = IniFontFace(ftFce, chTxt80F, size);
            // Double-byte characters get twice the advance of 'A': if 'A' advances 12 pixels, the
            // cell is 24 pixels wide.
            int with = isDBC == false ? fontFaceCJK.Glyph.Advance.X.ToInt32() : (fontFaceCJK.Glyph.Advance.X.ToInt32() * 2);
            // Font indexes 1 to 4 (isKanji) use the CJK face's line height; the rest use the
            // monospaced face's height.
            int height = isKanji == true ? fontFaceCJK.Size.Metrics.Height.ToInt32() : fontFaceM.Size.Metrics.Height.ToInt32();
            Point pos = new Point(ftFce.Glyph.BitmapLeft < 0 ? 0 : ftFce.Glyph.BitmapLeft,
                (isKanji == true ? fontFaceCJK.Size.Metrics.Ascender.ToInt32() : fontFaceM.Size.Metrics.Ascender.ToInt32()) -
                ftFce.Glyph.Metrics.HorizontalBearingY.ToInt32());
            Bitmap imgChar = new Bitmap(with, height);
            // Glyphs without pixels leave the cell transparent, which also keeps
            // SetColorForCharacter from being called with a zero size.
            if (ftFce.Glyph.Bitmap.Width != 0 && ftFce.Glyph.Bitmap.Rows != 0)
            {
                using (Graphics graf = Graphics.FromImage(imgChar))
                {

                    using (Bitmap imgOutline = SetColorForCharacter(ftFce, txtColor))
                    {
                        graf.DrawImage(imgOutline, pos);
                    }
                }
            }

            return imgChar;
            }
        }

        /// <summary>
        ///   テキストのサイズを取得
        /// </summary>
        /// <returns></returns>
        public static Size GetOutlineTextSize(string text, int size, int fontIndex,
            bool isVerticalWriting = false, bool is7Seg = false, int lineSpacing = 0)
        {

            // Creates the shared instance itself when needed, so the static faces exist before
            // they are read, under the same lock Default uses.
            lock (objToLock)
            {
                if (instance == null)
                {
                    instance = new WNV4OutlineFont();
                }
                size = size < 8 ? 8 : size;
                Size imgSize = new Size();
                int cutText848Width = 0;
                int charHeight = 0;
                int lineHeight = 0;
                bool isKanji = false;
                bool isDBC = false;
                string[] movTxts = WindOINV3.CDC.Helper.GetLineArray(text);
                SharpFont.Face ftFace;
                SharpFont.Face ftFaceM;
                // Seven-segment text measures with face 6 only; indexes 1 to 4 use face 1 for both
                // width and height; other indexes take width from face 1 and height from face 5,
                // the same fonts GetOutlineImg uses for its cells.
                if (is7Seg)
                {
                    ftFace = fontFace6;
                    ftFaceM = fontFace6;
                }
                else if (fontIndex >= 1 && fontIndex <= 4)
                {
                    ftFace = fontFace1;
                    ftFaceM = fontFace1;
                    isKanji = true;
                }
                else
                {
                    ftFace = fontFace1;
                    ftFaceM = fontFace5;
                }
                // A char width of 0 means the same as the height, and at 72 dpi one point is one
                // pixel, so size is the em size in pixels.
                ftFace.SetCharSize(0, size, 72, 72);
                ftFaceM.SetCharSize(0, size, 72, 72);
                for (int i = 0; i < movTxts.Length; i++)
                {
                    int lineWidth = 0;
                    for (int j = 0; j < movTxts[i].Length; j++)
                    {
                        char mladChar = movTxts[i][j];
                        if (!is7Seg)
                        {
                            // Called only to set isDBC; the mapped character is overwritten on the
                            // next line.
                            mladChar = GetCharacter(mladChar, fontIndex, ref isDBC);
                        }
                        // Every character is measured as 'A', so a line's width is its character
                        // count times the advance of 'A', doubled per double-byte character;
                        // outside seven-segment mode this equals the sum of GetOutlineImg cell
                        // widths.
                        mladChar = (char)(65); //to get max size of all character
                        uint charIndex = ftFace.GetCharIndex(mladChar);
                        ftFace.LoadGlyph(charIndex, LoadFlags.Default, LoadTarget.Normal);
                        // Vertical writing doubles widths only for font indexes 1 to 4; isDBC
                        // doubles them for any index.
                        if ((isVerticalWriting && isKanji) || isDBC)
                        {
                            lineWidth += ftFace.Glyph.Advance.X.ToInt32() * 2;
                        }
                        else
                        {
                            lineWidth += ftFace.Glyph.Advance.X.ToInt32();
                        }
                        // Line height is a face metric, the same for every character, so it is
                        // read once for the whole text.
                        if (charHeight == 0)
                        {
                            uint charIndexM = ftFaceM.GetCharIndex(mladChar);
                            ftFaceM.LoadGlyph(charIndexM, LoadFlags.Default, LoadTarget.Normal);
                            charHeight = ftFaceM.Size.Metrics.Height.ToInt32();
                        }
                    }
                    cutText848Width = lineWidth >= cutText848Width ? lineWidth : cutText848Width;
                }
                // Lines are stacked with spacing only between them: 3 lines of height 20 with
                // spacing 4 give 60 + 8 = 68.
                lineHeight = (charHeight * movTxts.Length) + (lineSpacing * (movTxts.Length - 1));
                imgSize.Width = cutText848Width;
                imgSize.Height = lineHeight;

                return imgSize;
            }
        }

        //********************************************
        //***PRIVATE PROCEDURE
        //********************************************//

        private SharpFont.Face IniFontFace(SharpFont.Face ftFace, char txt, int size)
        {
            // Returns the same face it was given. A character missing from the font gets index 0,
            // the font's fallback glyph. Normal render mode gives an 8-bit coverage bitmap.
            ftFace.SetCharSize(0, size, 72, 72);
            SharpFont.Face fft = ftFace;
            uint charIndex = fft.GetCharIndex(txt);
            fft.LoadGlyph(charIndex, LoadFlags.Default, LoadTarget.Normal);
            fft.Glyph.RenderGlyph(RenderMode.Normal);
            return fft;
        }

        /// <summary>
        /// Callers must make sure the glyph bitmap has nonzero width and rows, since GDI+ rejects
        /// zero sizes. The caller owns and disposes the returned bitmap.
        /// </summary>
        private Bitmap SetColorForCharacter(SharpFont.Face fontFace, Color txtCol)
        {
            Bitmap monoBmp = new Bitmap(fontFace.Glyph.Bitmap.Width, fontFace.Glyph.Bitmap.Rows,
                System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            BitmapData bd = monoBmp.LockBits(new Rectangle(0, 0, fontFace.Glyph.Bitmap.Width,
                fontFace.Glyph.Bitmap.Rows), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);
            // Rows are copied one at a time because FreeType's pitch and GDI's stride can differ.
            // The copy takes the glyph width per row, which fits inside both the source row and
            // the destination stride.
            for (int i = 0; i < fontFace.Glyph.Bitmap.Rows; i++)
                Copy(fontFace.Glyph.Bitmap.Buffer, i * fontFace.Glyph.Bitmap.Pitch, bd.Scan0, i * bd.Stride, fontFace.Glyph.Bitmap.Width);
            monoBmp.UnlockBits(bd);
            //setup the monochrome image's palette for: transparent, text color
            ColorPalette bmpPal = monoBmp.Palette;
            // Entry i gets alpha i in the text color, so a coverage value becomes opacity: 0 is
            // transparent, 255 opaque and 128 half visible.
            for (int i = 0; i < bmpPal.Entries.Length; i++)
                bmpPal.Entries[i] = Color.FromArgb(i, txtCol.R, txtCol.G, txtCol.B);
            monoBmp.Palette = bmpPal;
            //return the finished monochrome bitmap
            return monoBmp;
        }

        /// <summary>
        /// Copies count bytes with no bounds check; the caller must make sure both ranges exist.
        /// Needs the project to allow unsafe code.
        /// </summary>
        unsafe private void Copy(IntPtr source, int sourceOffset, IntPtr destination,
            int destinationOffset, int count)
        {
            byte* src = (byte*)(void*)(source) + sourceOffset;
            byte* dst = (byte*)(void*)(destination) + destinationOffset;
            byte* end = dst + count;
            while (dst != end)
                *dst++ = *src++;
        }

        /// <summary>
        /// Font index 1 always uses face 1; indexes 2 to 4 use face 1 for ASCII and faces 2 to 4
        /// above 0x7F; every other index uses face 1 for ASCII and face 5 above it, with isKanji
        /// false.
        /// </summary>
        private SharpFont.Face GetFontFace(char chTxt, int fontIndex, out bool isKanji)
        {
            isKanji = true;
            SharpFont.Face fFace;
            switch (fontIndex)
            {
                case 1:
                    fFace = fontFace1;
                    break;
                case 2:
                    fFace = chTxt > 0x7f ? fontFace2 : fontFace1;
                    break;
                case 3:
                    fFace = chTxt > 0x7f ? fontFace3 : fontFace1;
                    break;
                case 4:
                    fFace = chTxt > 0x7f ? fontFace4 : fontFace1;
                    break;
                default:
                    fFace = chTxt > 0x7f ? fontFace5 : fontFace1;
                    isKanji = false;
                    break;
            }
            return fFace;
        }

        /// <summary>
        /// Indexes without a case keep iso-8859-1. The character is encoded in that code page and
        /// decoded back, and ref isSBC reports whether the encoded form took more than one byte.
        /// </summary>
        private static char GetCharacter(char chTxt, int fontIndex, ref bool isSBC)
        {
            string iphFc = "iso-8859-1";
            switch (fontIndex)
            {
                case 0:
                    iphFc = "iso-8859-1";
                    break;
                case 1:
                    iphFc = "shift-jis";
                    break;
                case 2:
                    iphFc = "gb2312";
                    break;
                case 3:
                    iphFc = "big5";
                    break;
                case 4:
                    iphFc = "ks_c_5601-1987";
                    break;
                case 5:
                    iphFc = "windows-1250";
                    break;
                case 6:
                    iphFc = "windows-1257";
                    break;
                case 7:
                    iphFc = "windows-1251";
                    break;
            }
            Encoding encFc = System.Text.Encoding.GetEncoding(iphFc);
            Encoding enc = Encoding.UTF8;
            // The character's UTF-8 bytes are converted to the target code page, so an ASCII
            // letter becomes one byte and a kanji in shift-jis becomes two.
            byte[] bChar = Encoding.Convert(enc, encFc, enc.GetBytes(chTxt.ToString().ToCharArray()));
            isSBC = bChar.Length > 1 ? true : false;
            char ch80F;
            // For shift-jis, the single byte 0x5C is returned as U+00A5 instead of a backslash.
            if (fontIndex == 1 && bChar.Length == 1 && bChar[0] == 0x5c)
            {
                ch80F = (char)(0xA5);
            }
            else
            {
                // Characters the code page can't represent come back as its replacement character;
                // only the first decoded character is kept.
                ch80F = System.Text.Encoding.GetEncoding(iphFc).GetString(bChar)[0];
            }
            return ch80F;
        }

        /// <summary>
        /// Fills sizes 8 to 512 only while the dictionary is empty, so repeat calls don't add
        /// duplicate keys. Size 8 takes entry 0, -2, and size 13 takes entry 5, -4.
        /// </summary>
        public void PrepareLineSpaceList()
        {
            if(LineSpaceDic.Count == 0)
            {
                for(int i=8;i<=512;i++)
                {
                    LineSpaceDic.Add(i, LineSpaceTable[i-8]);
                }
            }
        }

        /// <summary>
        /// Indexed by size minus 8, so it needs at least 505 entries for sizes 8 to 512.
        /// </summary>
        private int[] LineSpaceTable =
        {
            -2, -2, -2, -2, -2, -4, -3, -4, -4, -4, -4, -5, -5, -5, -5, -5, -5, -5, -6, -6,
            -6, -6, -7, -7, -8, -8, -8, -8, -8, -8, -9, -9, -9, -9, -9, -9, -11, -10, -11, -11,
            -10, -11, -10, -12, -11, -11, -12, -12, -13, -13, -14, -13, -14, -13, -13, -14, -15, -15,
            -15, -15, -15, -15, -16, -17, -18, -17, -18, -17, -16, -17, -17, -18, -18, -19, -19, -20,
            -18, -19, -18, -19, -20, -21, -21, -21, -21, -21, -21, -22, -23, -24, -23, -24, -23, -22,
            -23, -23, -24, -24, -25, -25, -26, -25, -26, -25, -25, -26, -27, -27, -27, -27, -27, -27,
            -28, -28, -29, -28, -29, -29, -28, -29, -29, -29, -30, -31, -31, -32, -31, -32, -31, -32,
            -33, -33, -33, -33, -33, -33, -33, -34, -35, -36, -35, -35, -35, -34, -35, -35, -35, -36,
            -37, -37, -38, -37, -38, -36, -37, -38, -39, -39, -39, -39, -39, -39, -40, -41, -41, -41,
            -42, -41, -40, -41, -41, -41, -42, -43, -43, -44, -43, -44, -42, -43, -44, -45, -45, -45,
            -45, -45, -45, -46, -47, -47, -47, -48, -48, -46, -47, -47, -47, -48, -49, -49, -50, -49,
            -50, -49, -50, -50, -51, -50, -51, -51, -51, -51, -52, -53, -53, -52, -53, -52, -52, -53,
            -53, -53, -54, -55, -55, -56, -55, -56, -55, -56, -57, -58, -57, -57, -57, -57, -57, -58,
            -59, -59, -59, -60, -59, -58, -59, -59, -59, -60, -61, -61, -61, -61, -62, -60, -61, -62,
            -63, -62, -63, -62, -63, -63, -64, -65, -65, -65, -66, -66, -65, -66, -65, -65, -66, -67,
            -67, -67, -67, -68, -67, -68, -68, -69, -68, -69, -68, -69, -69, -70, -71, -71, -71, -72,
            -71, -70, -71, -71, -71, -72, -73, -73, -73, -73, -73, -73, -74, -75, -76, -74, -75, -74,
            -75, -75, -76, -77, -77, -77, -78, -77, -76, -77, -77, -77, -78, -79, -79, -79, -79, -79,
            -79, -80, -81, -82, -81, -81, -80, -81, -81, -82, -83, -83, -83, -84, -83, -83, -83, -82,
            -83, -84, -85, -85, -85, -85, -85, -85, -85, -86, -87, -86, -87, -86, -87, -87, -88, -89,
            -89, -89, -90, -90, -89, -90, -89, -90, -90, -91, -91, -91, -91, -91, -91, -92, -93, -93,
            -92, -93, -92, -93, -93, -94, -94, -95, -95, -96, -96, -94, -95, -94, -95, -96, -97, -97,
            -97, -97, -97, -97, -98, -99, -100, -99, -100, -98, -99, -99, -100, -100, -101, -101, -102,
            -101, -100, -101, -100, -101, -102, -103, -103, -103, -103, -103, -103, -104, -105, -105, -105,
            -105, -104, -105, -105, -106, -106, -107, -107, -108, -108, -107, -108, -107, -107, -108, -109,
            -109, -109, -109, -109, -109, -110, -110, -110, -110, -111, -110, -111, -111, -112, -112, -113,
            -113, -114, -113, -113, -114, -113, -114, -115, -115, -114, -115, -115, -115, -115, -116, -117,
            -117, -117, -117, -116, -117, -117, -118, -118, -119, -119, -120, -120, -118, -119, -118, -119,
            -120, -121, -120, -121, -121, -121, -121, -122
        };

        /// <summary>
        /// Empty until PrepareLineSpaceList runs; keyed by size from 8 to 512.
        /// </summary>
        public Dictionary<int, int> LineSpaceDic = new Dictionary<int, int>();


    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using WindOINV3.CDC;

namespace WindOINV3.FontManager
{
    /// <summary>
    /// Draws text in the panel's bitmap fonts: one image per character, in cells of 8 x 16 pixels
    /// for a half-width character and 16 x 16 for a full-width one, scaled by the magnification.
    /// The glyph data of the panel's font files is not part of this code, so each glyph is drawn
    /// with a monospaced system font fitted to its cell.
    /// </summary>
    public class WNV3FontManager
    {
        public const int HALF_WIDTH_CELL = 8;
        public const int CELL_HEIGHT = 16;

        /// <summary>
        /// The character images of the text, one list per line.
        /// </summary>
        public static List<List<Bitmap>> GetBitmapList(DrawBitmapFontStruct bitmapFontParam)
        {
            List<List<Bitmap>> bitmapList = new List<List<Bitmap>>();
            Encoding encoding = GetFontEncoding(bitmapFontParam.fontIndex);
            foreach (string line in Helper.GetLineArray(bitmapFontParam.textToBeDrawn ?? string.Empty))
            {
                List<Bitmap> lineBitmaps = new List<Bitmap>();
                foreach (char character in line)
                {
                    if (character == '\r' || character == '\n')
                    {
                        continue;
                    }
                    lineBitmaps.Add(GetCharacterBitmap(character, encoding, bitmapFontParam));
                }
                bitmapList.Add(lineBitmaps);
            }
            return bitmapList;
        }

        /// <summary>
        /// The size of the text's block: the widest line by the number of lines.
        /// </summary>
        public static Size GetBitmapTextMaxSize(DrawBitmapFontStruct bitmapFontParam)
        {
            Encoding encoding = GetFontEncoding(bitmapFontParam.fontIndex);
            string[] lines = Helper.GetLineArray(bitmapFontParam.textToBeDrawn ?? string.Empty);
            int width = 0;
            foreach (string line in lines)
            {
                int lineWidth = 0;
                foreach (char character in line)
                {
                    if (character != '\r' && character != '\n')
                    {
                        lineWidth += GetCellSize(character, encoding, bitmapFontParam).Width;
                    }
                }
                width = Math.Max(width, lineWidth);
            }
            int height = lines.Length * ScaleLength(CELL_HEIGHT, bitmapFontParam.yMagnification);
            return new Size(width, height);
        }

        private static Encoding GetFontEncoding(int fontIndex)
        {
            try
            {
                return Helper.GetEncoding(fontIndex, eEntityType.E_TEXT);
            }
            catch (ArgumentException)
            {
                return Encoding.GetEncoding("iso-8859-1");
            }
        }

        /// <summary>
        /// A character that takes more than one byte in the font's encoding is full width.
        /// </summary>
        private static Size GetCellSize(char character, Encoding encoding, DrawBitmapFontStruct bitmapFontParam)
        {
            int cellWidth = encoding.GetByteCount(character.ToString()) > 1 ? 2 * HALF_WIDTH_CELL : HALF_WIDTH_CELL;
            return new Size(ScaleLength(cellWidth, bitmapFontParam.xMagnification), ScaleLength(CELL_HEIGHT, bitmapFontParam.yMagnification));
        }

        private static int ScaleLength(int length, float magnification)
        {
            return Math.Max(1, (int)(length * (magnification > 0 ? magnification : 1)));
        }

        private static Bitmap GetCharacterBitmap(char character, Encoding encoding, DrawBitmapFontStruct bitmapFontParam)
        {
            Size cell = GetCellSize(character, encoding, bitmapFontParam);
            Bitmap bitmap = new Bitmap(cell.Width, cell.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(bitmapFontParam.backgroundColor.IsEmpty ? Color.Transparent : bitmapFontParam.backgroundColor);
                graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                FontStyle style = (bitmapFontParam.textStyle == eTextStyle.E_TS_BOLD || bitmapFontParam.textStyle == eTextStyle.E_TS_BOLDITALIC) ? FontStyle.Bold : FontStyle.Regular;
                if (bitmapFontParam.textStyle == eTextStyle.E_TS_ITALIC || bitmapFontParam.textStyle == eTextStyle.E_TS_BOLDITALIC)
                {
                    style |= FontStyle.Italic;
                }
                using (Font font = new Font(FontFamily.GenericMonospace, cell.Height * 0.75f, style, GraphicsUnit.Pixel))
                using (StringFormat format = new StringFormat(StringFormat.GenericTypographic) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    RectangleF cellRect = new RectangleF(0, 0, cell.Width, cell.Height);
                    if (bitmapFontParam.textStyle == eTextStyle.E_TS_SHADOW)
                    {
                        using (SolidBrush shadowBrush = new SolidBrush(bitmapFontParam.shadowColor))
                        {
                            graphics.DrawString(character.ToString(), font, shadowBrush, new RectangleF(1, 1, cell.Width, cell.Height), format);
                        }
                    }
                    using (SolidBrush textBrush = new SolidBrush(bitmapFontParam.textColor))
                    {
                        graphics.DrawString(character.ToString(), font, textBrush, cellRect, format);
                    }
                }
            }
            return bitmap;
        }
    }
}

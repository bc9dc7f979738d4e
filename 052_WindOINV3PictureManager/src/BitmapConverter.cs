/*
 * Turns bitmaps into new bitmaps of a given pixel format, inverts colours in place, enlarges by a
 * whole factor, and reads and writes P6 PPM files. Direct formats (32bpp ARGB, 24bpp RGB) are
 * redrawn through Graphics in Redraw. 16bpp RGB565 and indexed formats are built by packing bytes
 * into each locked row, one GetPixel per source pixel. Indexed results take their palette from the
 * new bitmap, and each colour is mapped through NearestIndex. Any method that honours
 * imageConversionRequired may return the source object itself, so callers must compare result and
 * source before disposing either.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace WindOINV3.PictureManager
{
    /// <summary>
    /// Converts pictures between the pixel formats that the panel files and the print use, and
    /// reads and writes the binary PPM (P6) files of the start logo. With imageConversionRequired
    /// a new bitmap is always made; without it a bitmap already in the target format is returned
    /// as it is.
    /// </summary>
    public static class BitmapConverter
    {
        /// <summary>
        /// The result keeps alpha; DrawImage blends the source onto the fully transparent new
        /// bitmap.
        /// </summary>
        public static Bitmap ConvertTo32bppBitmap(Bitmap source, bool imageConversionRequired)
        {
            return Redraw(source, PixelFormat.Format32bppArgb, imageConversionRequired);
        }

        /// <summary>
        /// The alpha channel is lost: pixels with partial alpha end up blended with the black of
        /// the new bitmap.
        /// </summary>
        public static Bitmap Convert32bppTo24bpp(Bitmap source, bool imageConversionRequired)
        {
            return Redraw(source, PixelFormat.Format24bppRgb, imageConversionRequired);
        }

        /// <summary>
        /// 16 bits a pixel: 5 bits red, 6 green, 5 blue.
        /// </summary>
        public static Bitmap ConvertTo16bppRgb565(Bitmap source, bool imageConversionRequired)
        {
            // Only here does the source come back unchanged; every other path makes a new bitmap
            // owned by the caller.
            if (!imageConversionRequired && source.PixelFormat == PixelFormat.Format16bppRgb565)
            {
                return source;
            }
            Bitmap result = new Bitmap(source.Width, source.Height, PixelFormat.Format16bppRgb565);
            // WriteOnly is enough since every byte of each row, padding included, is written
            // below.
            BitmapData data = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.WriteOnly, PixelFormat.Format16bppRgb565);
            byte[] row = new byte[data.Stride];
            for (int y = 0; y < result.Height; y++)
            {
                for (int x = 0; x < result.Width; x++)
                {
                    Color color = source.GetPixel(x, y);
                    // Keeps the top 5, 6 and 5 bits: (255, 128, 64) gives 31<<11 | 32<<5 | 8 =
                    // 0xFC08.
                    int value = ((color.R >> 3) << 11) | ((color.G >> 2) << 5) | (color.B >> 3);
                    // Stored little-endian, low byte first: 0xFC08 becomes 0x08 then 0xFC.
                    row[x * 2] = (byte)value;
                    row[x * 2 + 1] = (byte)(value >> 8);
                }
                // Copies a whole stride so each row starts at Scan0 + y * Stride; the stride may
                // be longer than Width * 2.
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
            }
            result.UnlockBits(data);
            return result;
        }

        /// <summary>
        /// An indexed bitmap (1, 4 or 8 bits a pixel): each pixel takes the nearest colour of the
        /// format's standard palette (black and white for 1 bit).
        /// </summary>
        public static Bitmap ConvertIndexFormatFrom24bppFormat(Bitmap source, PixelFormat indexFormat, bool imageConversionRequired)
        {
            if (!imageConversionRequired && source.PixelFormat == indexFormat)
            {
                return source;
            }
            Bitmap result = new Bitmap(source.Width, source.Height, indexFormat);
            // The palette of a new indexed bitmap is the default one for that format; the pixels
            // are matched to it.
            Color[] palette = result.Palette.Entries;
            int bitsPerPixel = Image.GetPixelFormatSize(indexFormat);
            BitmapData data = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.WriteOnly, indexFormat);
            byte[] row = new byte[data.Stride];
            for (int y = 0; y < result.Height; y++)
            {
                // The row buffer is reused and pixels are OR-ed in, so leftovers from the previous
                // row must be cleared first.
                Array.Clear(row, 0, row.Length);
                for (int x = 0; x < result.Width; x++)
                {
                    int index = NearestIndex(palette, source.GetPixel(x, y));
                    int bit = x * bitsPerPixel;
                    // The leftmost pixel sits in the high bits: at 4 bits a pixel, x = 2 gives bit
                    // 8, byte 1, shift 4 (high nibble), and x = 3 gives shift 0 (low nibble).
                    row[bit / 8] |= (byte)(index << (8 - bitsPerPixel - bit % 8));
                }
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, data.Stride);
            }
            result.UnlockBits(data);
            return result;
        }

        /// <summary>
        /// Inverts every pixel's colour in place, so white prints black and black white.
        /// </summary>
        public static void WhiteBlackInvert(Bitmap bitmap)
        {
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color color = bitmap.GetPixel(x, y);
                    // Alpha is kept. SetPixel throws for indexed pixel formats, so the bitmap must
                    // be in a direct format.
                    bitmap.SetPixel(x, y, Color.FromArgb(color.A, 255 - color.R, 255 - color.G, 255 - color.B));
                }
            }
        }

        /// <summary>
        /// The picture enlarged by a whole factor, each pixel drawn as a zoom x zoom block (the
        /// simulator's screen zoom).
        /// </summary>
        public static Bitmap ChangeImageSize(Bitmap source, int zoom)
        {
            // The two-argument constructor makes a 32bpp ARGB bitmap whatever the source format.
            Bitmap result = new Bitmap(source.Width * zoom, source.Height * zoom);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                // With Half, pixel centres line up, so the top and left blocks are not drawn half
                // as wide as the rest.
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                graphics.DrawImage(source, 0, 0, result.Width, result.Height);
            }
            return result;
        }

        /// <summary>
        /// Each sample is read as one byte and scaled to 0..255: with maxValue 15, 15 gives 255 and
        /// 7 gives 7*255/15 = 119.
        /// </summary>
        public static Bitmap Read24bppBitmapFromPPM(string ppmPath)
        {
            byte[] file = File.ReadAllBytes(ppmPath);
            int position = 0;
            string magic = ReadToken(file, ref position);
            if (magic != "P6")
            {
                throw new InvalidDataException("Not a binary PPM file: " + ppmPath);
            }
            int width = int.Parse(ReadToken(file, ref position));
            int height = int.Parse(ReadToken(file, ref position));
            // A missing or non-numeric header token gives an empty or bad string, and int.Parse
            // then throws FormatException.
            int maxValue = int.Parse(ReadToken(file, ref position));
            // Skips the single white-space byte that separates the header from the pixel bytes.
            position++;
            Bitmap result = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int r = file[position++] * 255 / maxValue;
                    int g = file[position++] * 255 / maxValue;
                    int b = file[position++] * 255 / maxValue;
                    result.SetPixel(x, y, Color.FromArgb(r, g, b));
                }
            }
            return result;
        }

        public static void Convert24bppBitmapToPPM(string bmpPath, string ppmPath)
        {
            using (Bitmap bitmap = new Bitmap(bmpPath))
            using (FileStream stream = new FileStream(ppmPath, FileMode.Create, FileAccess.Write))
            {
                // Max value 255, so each sample is one byte; alpha is not written.
                byte[] header = Encoding.ASCII.GetBytes(string.Format("P6\n{0} {1}\n255\n", bitmap.Width, bitmap.Height));
                stream.Write(header, 0, header.Length);
                // PPM rows have no padding, so one row is exactly Width * 3 bytes, written in R,
                // G, B order.
                byte[] pixels = new byte[bitmap.Width * 3];
                for (int y = 0; y < bitmap.Height; y++)
                {
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        Color color = bitmap.GetPixel(x, y);
                        pixels[x * 3] = color.R;
                        pixels[x * 3 + 1] = color.G;
                        pixels[x * 3 + 2] = color.B;
                    }
                    stream.Write(pixels, 0, pixels.Length);
                }
            }
        }

        /// <summary>
        /// Not usable for indexed targets, because Graphics.FromImage throws for indexed pixel
        /// formats; those go through ConvertIndexFormatFrom24bppFormat.
        /// </summary>
        private static Bitmap Redraw(Bitmap source, PixelFormat format, bool imageConversionRequired)
        {
            if (!imageConversionRequired && source.PixelFormat == format)
            {
                return source;
            }
            Bitmap result = new Bitmap(source.Width, source.Height, format);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                // The destination rectangle keeps the drawing at pixel size; DrawImage with a
                // point alone would scale by the source's resolution.
                graphics.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
            }
            return result;
        }

        /// <summary>
        /// Squared RGB distance, alpha ignored; ties keep the lower index. (100,100,100) is 30000
        /// from black and 72075 from white, so black wins.
        /// </summary>
        private static int NearestIndex(Color[] palette, Color color)
        {
            int nearest = 0;
            int nearestDistance = int.MaxValue;
            for (int index = 0; index < palette.Length; index++)
            {
                int dr = palette[index].R - color.R;
                int dg = palette[index].G - color.G;
                int db = palette[index].B - color.B;
                int distance = dr * dr + dg * dg + db * db;
                if (distance < nearestDistance)
                {
                    nearest = index;
                    nearestDistance = distance;
                }
            }
            return nearest;
        }

        /// <summary>
        /// The next header token of a PPM file, skipping white space and # comments.
        /// </summary>
        private static string ReadToken(byte[] file, ref int position)
        {
            // A '#' comment runs to the end of its line; the shared position++ then steps past the
            // newline.
            while (position < file.Length && (char.IsWhiteSpace((char)file[position]) || file[position] == '#'))
            {
                if (file[position] == '#')
                {
                    while (position < file.Length && file[position] != '\n')
                    {
                        position++;
                    }
                }
                position++;
            }
            int start = position;
            while (position < file.Length && !char.IsWhiteSpace((char)file[position]))
            {
                position++;
            }
            // At end of file this returns an empty string.
            return Encoding.ASCII.GetString(file, start, position - start);
        }
    }
}

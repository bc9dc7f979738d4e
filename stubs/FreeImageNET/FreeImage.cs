// Stand-in for the FreeImage image library's .NET wrapper (namespace FreeImageAPI), which no
// registry serves: only the members that 052's CompressionHelper calls, written from those calls.
// Images are loaded and kept as System.Drawing bitmaps; a BMP is written run-length encoded
// (BI_RLE8) when RLE is asked for an 8 bpp indexed image, a JPEG is written by System.Drawing.
// GetBitmap hands back a copy that the caller owns and disposes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    public enum FREE_IMAGE_FORMAT
    {
        FIF_UNKNOWN = -1,
        FIF_BMP = 0,
        FIF_JPEG = 1
    }

    public enum FREE_IMAGE_SAVE_FLAGS
    {
        DEFAULT = 0,
        BMP_SAVE_RLE = 1,
        JPEG_BASELINE = 2
    }

    public enum FREE_IMAGE_COLOR_DEPTH
    {
        FICD_AUTO = 0,
        FICD_08_BPP = 8
    }

    public enum FREE_IMAGE_FILTER
    {
        FILTER_BOX = 0
    }

    /// <summary>
    /// A handle to a loaded image; the default handle names no image.
    /// </summary>
    public struct FIBITMAP
    {
        internal int Handle;
    }

    public static class FreeImage
    {
        private static readonly Dictionary<int, Bitmap> images = new Dictionary<int, Bitmap>();

        private static int lastHandle;

        private static FIBITMAP Add(Bitmap bitmap)
        {
            FIBITMAP dib = new FIBITMAP();
            dib.Handle = ++lastHandle;
            images.Add(dib.Handle, bitmap);
            return dib;
        }

        /// <summary>
        /// Loads the image file; the file is read at once and not kept open.
        /// </summary>
        public static FIBITMAP LoadEx(string filename)
        {
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(filename)))
            using (Bitmap loaded = new Bitmap(stream))
            {
                return Add(Copy(loaded));
            }
        }

        /// <summary>
        /// A copy that needs no stream; an indexed image keeps its format and palette.
        /// </summary>
        private static Bitmap Copy(Bitmap source)
        {
            if ((source.PixelFormat & PixelFormat.Indexed) == 0)
            {
                Bitmap copy = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(copy))
                {
                    g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
                }
                return copy;
            }
            Bitmap indexed = new Bitmap(source.Width, source.Height, source.PixelFormat);
            indexed.Palette = source.Palette;
            Rectangle rect = new Rectangle(0, 0, source.Width, source.Height);
            BitmapData from = source.LockBits(rect, ImageLockMode.ReadOnly, source.PixelFormat);
            BitmapData to = indexed.LockBits(rect, ImageLockMode.WriteOnly, source.PixelFormat);
            byte[] row = new byte[Math.Min(Math.Abs(from.Stride), Math.Abs(to.Stride))];
            for (int y = 0; y < source.Height; y++)
            {
                Marshal.Copy(from.Scan0 + y * from.Stride, row, 0, row.Length);
                Marshal.Copy(row, 0, to.Scan0 + y * to.Stride, row.Length);
            }
            source.UnlockBits(from);
            indexed.UnlockBits(to);
            return indexed;
        }

        public static Bitmap GetBitmap(FIBITMAP dib)
        {
            return (Bitmap)images[dib.Handle].Clone();
        }

        public static uint GetWidth(FIBITMAP dib)
        {
            return (uint)images[dib.Handle].Width;
        }

        public static uint GetHeight(FIBITMAP dib)
        {
            return (uint)images[dib.Handle].Height;
        }

        /// <summary>
        /// A new 32 bpp image of the same picture; the source stays loaded.
        /// </summary>
        public static FIBITMAP ConvertTo32Bits(FIBITMAP dib)
        {
            Bitmap source = images[dib.Handle];
            Bitmap converted = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(converted))
            {
                g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
            }
            return Add(converted);
        }

        /// <summary>
        /// A new image of the given size; the source stays loaded.
        /// </summary>
        public static FIBITMAP Rescale(FIBITMAP dib, int width, int height, FREE_IMAGE_FILTER filter)
        {
            Bitmap source = images[dib.Handle];
            Bitmap scaled = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(scaled))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(source, new Rectangle(0, 0, width, height));
            }
            return Add(scaled);
        }

        public static void Unload(FIBITMAP dib)
        {
            Bitmap bitmap;
            if (images.TryGetValue(dib.Handle, out bitmap))
            {
                bitmap.Dispose();
                images.Remove(dib.Handle);
            }
        }

        /// <summary>
        /// Saves in the format of the file's extension (.bmp or .jpg/.jpeg).
        /// </summary>
        public static bool SaveEx(FIBITMAP dib, string filename, FREE_IMAGE_SAVE_FLAGS flags)
        {
            string extension = Path.GetExtension(filename).ToLowerInvariant();
            FREE_IMAGE_FORMAT format = extension == ".jpg" || extension == ".jpeg" ? FREE_IMAGE_FORMAT.FIF_JPEG
                : extension == ".bmp" ? FREE_IMAGE_FORMAT.FIF_BMP : FREE_IMAGE_FORMAT.FIF_UNKNOWN;
            return Save(images[dib.Handle], filename, format, flags);
        }

        public static bool SaveEx(ref FIBITMAP dib, string filename, FREE_IMAGE_FORMAT format, FREE_IMAGE_SAVE_FLAGS flags,
            FREE_IMAGE_COLOR_DEPTH colorDepth, bool unloadSource)
        {
            bool saved = Save(images[dib.Handle], filename, format, flags);
            if (unloadSource)
            {
                Unload(dib);
                dib = new FIBITMAP();
            }
            return saved;
        }

        /// <summary>
        /// Saves a bitmap as a BMP file.
        /// </summary>
        public static bool SaveBitmap(Bitmap bitmap, string filename, FREE_IMAGE_SAVE_FLAGS flags)
        {
            return Save(bitmap, filename, FREE_IMAGE_FORMAT.FIF_BMP, flags);
        }

        private static bool Save(Bitmap bitmap, string filename, FREE_IMAGE_FORMAT format, FREE_IMAGE_SAVE_FLAGS flags)
        {
            switch (format)
            {
                case FREE_IMAGE_FORMAT.FIF_BMP:
                    if (flags == FREE_IMAGE_SAVE_FLAGS.BMP_SAVE_RLE && bitmap.PixelFormat == PixelFormat.Format8bppIndexed)
                    {
                        File.WriteAllBytes(filename, EncodeRle8(bitmap));
                    }
                    else
                    {
                        bitmap.Save(filename, ImageFormat.Bmp);
                    }
                    return true;

                case FREE_IMAGE_FORMAT.FIF_JPEG:
                    bitmap.Save(filename, ImageFormat.Jpeg);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// An 8 bpp BMP file whose rows (bottom row first) are runs of one palette index: a count
        /// byte and the index, each row ended by 0,0 and the image by 0,1.
        /// </summary>
        private static byte[] EncodeRle8(Bitmap bitmap)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            Color[] palette = bitmap.Palette.Entries;
            MemoryStream pixels = new MemoryStream();
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            byte[] row = new byte[width];
            for (int y = height - 1; y >= 0; y--)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, width);
                for (int x = 0; x < width;)
                {
                    int run = 1;
                    while (x + run < width && run < 255 && row[x + run] == row[x])
                    {
                        run++;
                    }
                    pixels.WriteByte((byte)run);
                    pixels.WriteByte(row[x]);
                    x += run;
                }
                pixels.WriteByte(0);
                pixels.WriteByte(y == 0 ? (byte)1 : (byte)0);
            }
            bitmap.UnlockBits(data);

            int headerSize = 14 + 40 + 4 * palette.Length;
            MemoryStream file = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(file);
            writer.Write((byte)'B');
            writer.Write((byte)'M');
            writer.Write(headerSize + (int)pixels.Length);
            writer.Write(0);
            writer.Write(headerSize);
            writer.Write(40);
            writer.Write(width);
            writer.Write(height);
            writer.Write((short)1);
            writer.Write((short)8);
            writer.Write(1); // BI_RLE8
            writer.Write((int)pixels.Length);
            writer.Write(2835);
            writer.Write(2835);
            writer.Write(palette.Length);
            writer.Write(0);
            foreach (Color color in palette)
            {
                writer.Write(color.B);
                writer.Write(color.G);
                writer.Write(color.R);
                writer.Write((byte)0);
            }
            pixels.WriteTo(file);
            writer.Flush();
            return file.ToArray();
        }
    }
}

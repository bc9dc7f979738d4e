using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

namespace WindOINV3.PictureManager
{
    public class PictureManagerWinUtility
    {
        #region DIB constants

        public const int DIB_RGB_COLORS = 0;
        public const int DIB_PAL_COLORS = 1;
        public const int COLORONCOLOR = 3;

        public class TernaryOperations
        {
            public const int SRCCOPY = 0x00CC0020; // dest = source                   
            public const int SRCPAINT = 0x00EE0086; // dest = source OR dest   
            public const int SRCAND = 0x008800C6; // dest = source AND dest     
            public const int SRCINVERT = 0x00660046; // dest = source XOR dest = source AND (NOT dest ) OR ( (NOT source) AND dest )
            public const int SRCERASE = 0x00440328; // dest = source AND (NOT dest )   
            public const int NOTSRCCOPY = 0x00330008; // dest = (NOT source)             
            public const int NOTSRCERASE = 0x001100A6; // dest = (NOT src) AND (NOT dest) 
            public const int MERGECOPY = 0x00C000CA; // dest = (source AND pattern)     
            public const int MERGEPAINT = 0x00BB0226; // dest = (NOT source) OR dest 
            public const int PATCOPY = 0x00F00021; // dest = pattern                  
            public const int PATPAINT = 0x00FB0A09; // dest = DPSnoo
            public const int PATINVERT = 0x005A0049; // dest = pattern XOR dest        
            public const int DSTINVERT = 0x00550009; // dest = (NOT dest)
            public const int BLACKNESS = 0x00000042; // dest = BLACK                    
            public const int WHITENESS = 0x00FF0062; // dest = WHITE  
        }

        #endregion
        #region Structures

        /// <summary>
        /// The BITMAPINFOHEADER structure contains information 
        /// about the dimensions and color format of a DIB.
        /// </summary>
        public struct BITMAPINFOHEADER
        {
            /// <summary>
            /// The number of bytes required by the structure. 
            /// </summary>
            public UInt32 biSize;
            public Int32 biWidth;
            public Int32 biHeight;
            public UInt16 biPlanes;
            public UInt16 biBitCount;
            public BitmapCompressionMode biCompression;
            public UInt32 biSizeImage;
            public Int32 biXPelsPerMeter;
            public Int32 biYPelsPerMeter;
            public UInt32 biClrUsed;
            public UInt32 biClrImportant;

            public void Init()
            {
                biSize = (UInt32)Marshal.SizeOf(this);
            }
        }
        /// <summary>
        /// The BitmapCompressionMode enumeration contains
        /// values that indicate the file format of a compressed bitmap.
        /// </summary>
        public enum BitmapCompressionMode : uint
        {
            /// <summary>
            /// An uncompressed format.
            /// </summary>
            BI_NORMAL = 0,
            /// <summary>
            /// A run-length encoded (RLE) format for bitmaps with 8 bpp. The compression format is a 2-byte format consisting of a count byte followed by a byte containing a color index.
            /// </summary>
            BI_RLE8 = 1,
            /// <summary>
            /// An RLE format for bitmaps with 4 bpp. The compression format is a 2-byte format consisting of a count byte followed by two word-length color indexes.
            /// </summary>
            BI_RLE4 = 2,
            /// <summary>
            ///  Specifies that the bitmap is not compressed and that the color table consists of three DWORD color masks that specify the red, green, and blue components, respectively, of each pixel. This is valid when used with 16- and 32-bpp bitmaps.
            /// </summary>
            BI_BITFIELDS = 3,
            /// <summary>
            ///  Indicates that the image is a JPEG image.
            /// </summary>
            BI_JPEG = 4,
            /// <summary>
            ///  Indicates that the image is a PNG image.
            /// </summary>
            BI_PNG = 5
        }

        /// <summary>
        /// The RGBQUAD structure describes a color consisting of relative intensities of 
        /// red, green, and blue.
        /// </summary>
        public struct RGBQUAD
        {
            /// <summary>
            /// Specifies the intensity of blue in the color.
            /// </summary>
            public Byte rgbBlue;
            /// <summary>
            /// Specifies the intensity of green in the color.
            /// </summary>
            public Byte rgbGreen;
            /// <summary>
            /// Specifies the intensity of red in the color.
            /// </summary>
            public Byte rgbRed;
            public Byte rgbReserved;
        }

        /// <summary>
        /// The BITMAPFILEHEADER structure contains information about the 
        /// type, size, and layout of a device-independent bitmap (DIB) file.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BITMAPFILEHEADER
        {
            public Int16 bfType;
            public Int32 bfSize;
            public Int16 bfReserved1;
            public Int16 bfReserved2;
            public Int32 bfOffBits;
        }

        /// <summary>
        /// Specifies the dimensions and color format of a device-independent bitmap (DIB).
        /// </summary>
        public struct BITMAPINFO
        {
            /// <summary>
            /// A BITMAPINFOHEADER structure that contains information about 
            /// the dimensions of color format.
            /// </summary>
            public BITMAPINFOHEADER bmiHeader;
            /// <summary>
            /// An array of RGBQUAD. The elements of the array that make up the 
            /// color table.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
            public RGBQUAD[] bmiColors;
        }
        #endregion

        [DllImport("gdi32.dll")]
        public static extern int StretchDIBits(IntPtr hdc, int destX, int destY, int destW, int destH, int srcX, int srcY, int srcW, int srcH, byte[] lpBits, ref BITMAPINFOHEADER lpBitsInfo, int iUsage, int dwRop);

        [DllImport("gdi32.dll", PreserveSig = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll", PreserveSig = true)]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr DeleteObject(IntPtr obj);

        [DllImport("gdi32.dll")]
        private static extern bool SetStretchBltMode(IntPtr hdcDest, int iStretchMode);

        [DllImport("gdi32.dll")] 
        private static extern bool SetBrushOrgEx(IntPtr hdcDest, int nXOrg, int nYOrg, IntPtr lppt);

        [DllImport("gdi32.dll")]
        private static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int nHeightDest, IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, int nWidthSrc, int nHeightSrc, int dwRop);


        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC([In] IntPtr hdc);

        /// <summary>
        /// Scales srcPic to targetSize and returns a new bitmap, or the converted source itself
        /// when the size already matches. The source is disposed in the scaling path only when it
        /// was converted; otherwise the caller's bitmap is disposed there too.
        /// </summary>
        public static Bitmap RenderPicture(Bitmap srcPic, Size targetSize, bool isTransparent, Color transferColor)
        {
            Bitmap convertToArgb = null;
            // Indexed, 16-bit ARGB and grayscale formats are widened to 32 bpp so the target
            // bitmap and the GDI calls below get a direct-colour format.
            switch (srcPic.PixelFormat)
            {
                case PixelFormat.Undefined:
                case PixelFormat.Format1bppIndexed:
                case PixelFormat.Format4bppIndexed:
                case PixelFormat.Format8bppIndexed:
                case PixelFormat.Format16bppArgb1555:
                case PixelFormat.Format16bppGrayScale:
                    {
                        convertToArgb = BitmapConverter.ConvertTo32bppBitmap(srcPic, true);
                        break;
                    }
                default:
                    {
                        convertToArgb = srcPic;
                        break;
                    }
            }
            // The target takes the converted pixel format, so a 32 bpp source gives a 32 bpp
            // result.
            Bitmap contrlBmp = new Bitmap(targetSize.Width, targetSize.Height, convertToArgb.PixelFormat);
            // Only a size change goes through GDI; an equal size skips all device context work.
            if (targetSize.Width != convertToArgb.Width || targetSize.Height != convertToArgb.Height)
            {
                Graphics g = Graphics.FromImage(contrlBmp);
                IntPtr hdc = g.GetHdc();

                if (isTransparent)
                {
                    // StretchBlt needs the source selected into its own memory DC, compatible with
                    // the target DC.
                    IntPtr sourcedc = PictureManagerWinUtility.CreateCompatibleDC(hdc);
                    // GetHbitmap creates a new GDI bitmap each call; it is deleted after being
                    // selected back out below.
                    IntPtr previousBmp = PictureManagerWinUtility.SelectObject(sourcedc, convertToArgb.GetHbitmap());

                    // COLORONCOLOR drops pixels instead of blending them, so the transparent
                    // colour is not mixed with its neighbours and MakeTransparent can still match
                    // it exactly.
                    PictureManagerWinUtility.SetStretchBltMode(hdc, PictureManagerWinUtility.COLORONCOLOR);
                    // The brush origin is reset after changing the stretch mode.
                    PictureManagerWinUtility.SetBrushOrgEx(hdc, 0, 0, IntPtr.Zero);
                    PictureManagerWinUtility.StretchBlt(hdc, 0, 0, targetSize.Width, targetSize.Height, sourcedc, 0, 0, convertToArgb.Width, convertToArgb.Height, PictureManagerWinUtility.TernaryOperations.SRCCOPY);
                    
                    // Selecting the previous bitmap back returns the GetHbitmap handle, which is
                    // then deleted; deleting it while still selected would fail.
                    PictureManagerWinUtility.DeleteObject(PictureManagerWinUtility.SelectObject(sourcedc, previousBmp));
                    PictureManagerWinUtility.DeleteDC(sourcedc);
                    
                    convertToArgb.Dispose();
                    // The HDC must be released before the target bitmap is copied or used by
                    // managed code.
                    g.ReleaseHdc(hdc);
                    g.Dispose();

                    // The copy is taken after the HDC is released so it holds the finished
                    // drawing; MakeTransparent then works on that copy.
                    Bitmap retBmp = new Bitmap(contrlBmp);
                    contrlBmp.Dispose();
                    retBmp.MakeTransparent(transferColor);
                    contrlBmp = retBmp;
                }
                else
                {
                    BITMAPINFOHEADER bmHeader = new BITMAPINFOHEADER();
                    InitBitmapInfoHeader(ref bmHeader, convertToArgb);

                    PictureManagerWinUtility.SetStretchBltMode(hdc, PictureManagerWinUtility.COLORONCOLOR);
                    PictureManagerWinUtility.SetBrushOrgEx(hdc, 0, 0, IntPtr.Zero);
                    // StretchDIBits reads the raw LockBits buffer, which is top-down, while a
                    // positive biHeight marks a bottom-up DIB, so the picture lands upside down.
                    PictureManagerWinUtility.StretchDIBits(hdc, 0, 0, targetSize.Width, targetSize.Height, 0, 0, convertToArgb.Width, convertToArgb.Height, GetBitmapDibData(convertToArgb), ref bmHeader, PictureManagerWinUtility.DIB_RGB_COLORS, PictureManagerWinUtility.TernaryOperations.SRCCOPY);
                    convertToArgb.Dispose();
                    g.ReleaseHdc(hdc);
                    g.Dispose();
                    // Rotating 180 degrees and flipping on X equals a vertical flip, undoing the
                    // upside-down result of StretchDIBits.
                    contrlBmp.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
            }
            else
            {
                // With no resize the converted bitmap is returned as is, so MakeTransparent
                // changes it in place; when no conversion happened, that is the caller's bitmap.
                contrlBmp.Dispose();
                contrlBmp = convertToArgb;

                if (isTransparent)
                {
                    contrlBmp.MakeTransparent(transferColor);
                }
            }
            return contrlBmp;
        }

        /// <summary>
        /// Fills the header for StretchDIBits. biCompression is left at its default, BI_NORMAL.
        /// </summary>
        public static void InitBitmapInfoHeader(ref BITMAPINFOHEADER bmHeader, Bitmap srcBitmap)
        {
            // biSize must be the exact structure size, or GDI rejects the header.
            bmHeader.biSize = (uint)(Marshal.SizeOf(bmHeader));
            bmHeader.biWidth = srcBitmap.Width;
            // A positive height declares a bottom-up DIB; RenderPicture relies on this and flips
            // afterwards.
            bmHeader.biHeight = srcBitmap.Height;
            bmHeader.biPlanes = 1;
            bmHeader.biBitCount = (ushort) WindOINV3.CDC.Helper.GetBitmapColorByte(srcBitmap);

            // Rounds the width up to a multiple of 8 and allows one bit per pixel, e.g. width 10,
            // height 4 gives 16 * 4 / 8 = 8 bytes.
            bmHeader.biSizeImage = (uint)(((srcBitmap.Width + 7) & 0xFFFFFFF8) * srcBitmap.Height * 1 / 8);
        }

        private static byte[] GetBitmapDibData(Bitmap image)
        {
            Rectangle rectangle = new Rectangle(0, 0, image.Width, image.Height);
            BitmapData curImageData = image.LockBits(rectangle, ImageLockMode.ReadWrite, image.PixelFormat);
            IntPtr scan0 = curImageData.Scan0;

            // The absolute stride is used because a bottom-up bitmap reports a negative stride;
            // this length includes row padding.
            int bmDataLen = Math.Abs(curImageData.Stride) * image.Height;
            byte[] bmData80 = new byte[bmDataLen];
            Marshal.Copy(scan0, bmData80, 0, bmDataLen);

            
            image.UnlockBits(curImageData);

            return bmData80;
        }

        /// <summary>
        ///  Reads a structure of the given type from the stream
        /// </summary>
        public static T ReadBitmapInfo<T>(Stream fileStream, int offset)
        {
            // Reads exactly the marshalled size of T from the given absolute offset. Fewer bytes
            // are read without error if the stream ends early, leaving the rest zero.
            byte[] buffer = new byte[Marshal.SizeOf(typeof(T))];

            fileStream.Seek(offset, SeekOrigin.Begin);
            fileStream.Read(buffer, 0, Marshal.SizeOf(typeof(T)));

            // The buffer is pinned so its address stays fixed while PtrToStructure copies from it.
            GCHandle gCHandle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            object retObj = Marshal.PtrToStructure(gCHandle.AddrOfPinnedObject(), typeof(T));
            gCHandle.Free();

            return (T)retObj;
        }
    }

}

/*
 * Turns raw pixel bytes into a System.Drawing bitmap. It takes exactly width*height*bytesPerPixel
 * bytes from the input, locks the bitmap's pixel memory, copies row by row so the destination
 * stride is respected, and unlocks. The 565 method copies 2-byte pixels as given. The 24bpp method
 * first swaps each RGB triplet into the BGR order that Format24bppRgb keeps in memory. A failure
 * during the copy is logged, and the bitmap is returned whatever is in it.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;

namespace WindOINV4.SimulatorUtility
{
    public class PictureDataAnalyzer
    {
        /// <summary>
        /// 建立以565格式的 bitmap。
        /// </summary>
        /// <param name="pictureData"></param>
        /// <param name="imageWidth"></param>
        /// <param name="imageHeight"></param>
        /// <returns></returns>
        public static Bitmap Create565Picture(List<byte> pictureData, int imageWidth, int imageHeight)
        {
            // The constructor is outside the try, so invalid dimensions throw straight to the
            // caller instead of being logged.
            Bitmap _565_bitmap = new Bitmap(imageWidth, imageHeight, PixelFormat.Format16bppRgb565);
            // If pictureData is shorter, the Copy below throws, the error is logged and the
            // bitmap, filled only in part, is still returned.
            byte[] dataBuffer = pictureData.Take(imageWidth * imageHeight * 2).ToArray();

            try
            {
                // Locks the full image so that Scan0 and Stride describe the pixel memory that the
                // loop writes into.
                BitmapData bitmapData = _565_bitmap.LockBits(new Rectangle(0, 0,
                                                                           imageWidth,
                                                                           imageHeight),
                                                                           ImageLockMode.ReadWrite,
                                                                           _565_bitmap.PixelFormat);
                // Rows are copied one by one, since an odd width gives a stride padded to 4
                // bytes.
                try
                {
                    for (int y = 0; y < imageHeight; y++)
                    {
                        // The source offset uses the packed row width and the destination offset
                        // uses the stride. For example, width 3 gives 6 source bytes per row, so
                        // row 1 reads from offset 6 and writes at Scan0+8.
                        Marshal.Copy(dataBuffer, y * imageWidth * 2,
                                     new IntPtr(bitmapData.Scan0.ToInt64() + (long)y * bitmapData.Stride),
                                     imageWidth * 2);
                    }
                }
                finally
                {
                    // Unlocking in finally keeps the bitmap from being left locked after a failed
                    // copy, so the returned image can still be used.
                    _565_bitmap.UnlockBits(bitmapData);
                }
            }
            catch (Exception ex)
            {
                // Logs the error and then falls through, so the caller gets a bitmap with only
                // part of its pixels set and no indication of the failure.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                                                             ex.StackTrace,
                                                             WindLDR.Globals.Enums.ErrorType.Exception));
            }

            return _565_bitmap;
        }

        /// <summary>
        /// 建立以24bppRgb格式的 bitmap。
        /// </summary>
        /// <param name="pictureData"></param>
        /// <param name="imageWidth"></param>
        /// <param name="imageHeight"></param>
        /// <returns></returns>
        public static Bitmap Create24bppPicture(List<byte> pictureData, int imageWidth, int imageHeight)
        {
            // As in the 565 method, constructor errors are not caught here.
            Bitmap img24 = new Bitmap(imageWidth, imageHeight, PixelFormat.Format24bppRgb);

            // Taking exactly width*height*3 bytes fixes the buffer size whenever the input is at
            // least that long. For example, a 4x2 image takes 24 bytes.
            byte[] dataBuffer = pictureData.Take(imageWidth * imageHeight * 3).ToArray();

            //RGB值轉換成BGR
            for (int i = 0; i < dataBuffer.Length; i +=3)
            {
                // Swaps the first and third byte of each pixel, so input 10,20,30 becomes 30,20,10
                // in memory. This loop is outside the try, so a buffer whose length is not a
                // multiple of 3 lets an IndexOutOfRangeException reach the caller.
                byte preB = dataBuffer[i];
                dataBuffer[i] = dataBuffer[i+2];
                dataBuffer[i+2] = preB;
            }

            try
            {
                // Locks the whole bitmap for writing, with the same layout as the 565 case.
                BitmapData bitmapData = img24.LockBits(new Rectangle(0, 0,
                                                                    imageWidth,
                                                                     imageHeight),
                                                                     ImageLockMode.ReadWrite,
                                                                     img24.PixelFormat);
                // Rows are copied one by one, since the stride equals width*3 only when that is a
                // multiple of 4, e.g. width 4 gives 12.
                try
                {
                    for (int y = 0; y < imageHeight; y++)
                    {
                        // With width 5, each source row is 15 bytes while the stride is 16, so row
                        // 2 reads from offset 30 and writes at Scan0+32.
                        Marshal.Copy(dataBuffer, y * imageWidth * 3,
                                     new IntPtr(bitmapData.Scan0.ToInt64() + (long)y * bitmapData.Stride),
                                     imageWidth * 3);
                    }
                }
                finally
                {
                    // Always releases the lock, so a partial image that is returned is not still
                    // locked.
                    img24.UnlockBits(bitmapData);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                                                             ex.StackTrace,
                                                             WindLDR.Globals.Enums.ErrorType.Exception));
            }

            return img24;
        }
    }
}

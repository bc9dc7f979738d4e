/*
 * Recompresses picture files through FreeImage. One method rewrites an 8-bpp indexed BMP in place
 * with RLE. Another writes a GDI+ bitmap straight to an RLE BMP. A third saves a picture as
 * baseline JPEG, shrinking it first when it exceeds a given size. Every native bitmap loaded from
 * a file is unloaded after saving, and callers share one instance through Instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.CDC;
using FreeImageAPI;

namespace WindOINV3.PictureManager.ImageCompression
{
    public class CompressionHelper
    {
        #region Some declaration

        /// <summary>
        /// Set on the first read of Instance; the private constructor means no other class can
        /// create another.
        /// </summary>
        private static CompressionHelper instance;

        #endregion
        #region Constructors & Destructor

        private CompressionHelper()
        { }
        #endregion
        #region Public Methods

        #region RLE

        /// <summary>
        /// This function compresses a bitmap file using RLE compression
        /// </summary>
        public void CompressBMPFileUsingRLE(WindOINV3.CDC.PictureCDC pictureCDC, string importFileName)
        {
            try
            {
                // Source and destination are the same path, so the file is overwritten in place
                // with its RLE version.
                string existingImportFilePath = importFileName;
                string compressedImportFilePath = importFileName;

                FIBITMAP bitmap = new FIBITMAP();

                bitmap = FreeImage.LoadEx(existingImportFilePath);

                FreeImage.Unload(FreeImage.ConvertTo32Bits(bitmap));

                System.Drawing.Imaging.PixelFormat pixelFormat;
                // The pixel format is read through a GDI+ Bitmap built from the native one and
                // disposed at once.
                using (Bitmap gdiBitmap = FreeImage.GetBitmap(bitmap))
                {
                    pixelFormat = gdiBitmap.PixelFormat;
                }
                // Only 8-bpp indexed images are rewritten; for any other format the native bitmap
                // is released and the file is left as it was.
                if (pixelFormat != System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
                {
                    FreeImage.Unload(bitmap);
                    return;
                }
                // The final false keeps the native bitmap loaded after saving, which is why it is
                // unloaded on the next line.
                FreeImage.SaveEx(ref bitmap, compressedImportFilePath, FREE_IMAGE_FORMAT.FIF_BMP, FREE_IMAGE_SAVE_FLAGS.BMP_SAVE_RLE , FREE_IMAGE_COLOR_DEPTH.FICD_08_BPP, false);

                FreeImage.Unload(bitmap);
                
            }
            catch (Exception)
            {

            }

        }
        #endregion
        #region ImageOptimize

        public void CompressBMPFileForWmfUsingRLE(Bitmap wmfBmp, string outRLEfile)
        {
            // No pixel-format check is made here, unlike the file-based RLE method.
            FreeImage.SaveBitmap(wmfBmp, outRLEfile, FREE_IMAGE_SAVE_FLAGS.BMP_SAVE_RLE);
        }
        #endregion

        #region ConvertToJpeg

        /// <summary>
        /// This function compresses a JPG file using Base line
        /// </summary>
        /// <param name="PictureFilePath">The picture file to load</param>
        /// <param name="importFileName">The file to save the compressed picture to</param>
        /// <param name="imageSize">The largest size of the saved picture</param>
        public void CompressJPGFileUsingBaseLine(string PictureFilePath, string importFileName,Size imageSize)
        {
            try
            {
                string existingImportFilePath = PictureFilePath;
                string compressedImportFilePath = importFileName;

                FIBITMAP bitmap = new FIBITMAP();
                bitmap = FreeImage.LoadEx(existingImportFilePath);

                // If either side exceeds the limit, the picture is rescaled to exactly imageSize,
                // so the aspect ratio is not kept; for example, 1000x500 with a 400x400 limit
                // becomes 400x400.
                if (FreeImage.GetWidth(bitmap) > imageSize.Width || FreeImage.GetHeight(bitmap) > imageSize.Height)
                {
                    // The bitmap from before rescaling is unloaded once the rescaled one replaces
                    // it; the rescaled one is released below.
                    FIBITMAP rescaledBitmap = FreeImage.Rescale(bitmap, imageSize.Width, imageSize.Height, FREE_IMAGE_FILTER.FILTER_BOX);
                    FreeImage.Unload(bitmap);
                    bitmap = rescaledBitmap;
                }

                // With no format given, FreeImage picks it from the file name's extension; the
                // flag requests baseline encoding.
                FreeImage.SaveEx(bitmap, compressedImportFilePath, FREE_IMAGE_SAVE_FLAGS.JPEG_BASELINE);

                FreeImage.Unload(bitmap);
                
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so callers see no exception.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception), null);
            }
        }
        #endregion

        #endregion
        #region Properties
        public static CompressionHelper Instance
        {
            get
            {
                // The first read creates the instance, and later reads return that same object.
                if (instance == null)
                {
                    instance = new CompressionHelper();
                    return instance;
                }
                else
                {
                    return instance;
                }
            }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using WindOINV3.CDC;

namespace WindOINV3.PictureManager
{
    public partial class PictureManager
    {
        public delegate bool ConvertImportNMF(string sourcePath, string destPath, bool isNotZoomingInConvert = false, bool isPartLib = false, bool isNeedChangeDataPool = false);

        /// <summary>
        /// The editor's conversion of an NMF picture to the current panel type (its text and
        /// path fills), from the source file into the destination file.
        /// </summary>
        public event ConvertImportNMF ConvertImportNMFEvent;

        /// <summary>
        /// Takes the pictures of the import record into the pool. Each picture's file goes to the
        /// LIB folder of the temporary folder under the picture's name (copied there with
        /// copyToLibraryFolder; else it already stands where its path says), with the colour
        /// conversion applied to a BMP or PNG when it is checked: pixels of the From colour get the
        /// To colour (the transparent colour for a transparent picture). A new picture gets the
        /// next free id, a replaced one keeps its id. ValidImage tells whether the file could be
        /// read; a picture that could not is not taken. The dithering choice stays on the picture.
        /// The NMF pictures the user let in despite their text or fills (nmfNames) are converted
        /// afterwards by ConvertImportNMFMethod.
        /// </summary>
        public void ImportImages(ref ImportPictureCDC importPictureCDC, bool copyToLibraryFolder, List<string> nmfNames)
        {
            string libFolder = TemporaryFolderPath + Path.DirectorySeparatorChar + "LIB";
            foreach (PictureCDC pictureCDC in importPictureCDC.PicNameToPicture.Values)
            {
                string sourcePath = pictureCDC.PictureFilePath;
                string destPath = copyToLibraryFolder
                    ? libFolder + Path.DirectorySeparatorChar + pictureCDC.PictureName + Path.GetExtension(sourcePath)
                    : sourcePath;
                pictureCDC.ValidImage = false;
                try
                {
                    if (copyToLibraryFolder)
                    {
                        Directory.CreateDirectory(libFolder);
                    }
                    if (pictureCDC.PictureFileType == ePictureFileType.E_NMF)
                    {
                        if (!string.Equals(Path.GetFullPath(sourcePath), Path.GetFullPath(destPath), StringComparison.OrdinalIgnoreCase))
                        {
                            File.Copy(sourcePath, destPath, true);
                        }
                    }
                    else
                    {
                        using (Bitmap bitmap = new Bitmap(new MemoryStream(File.ReadAllBytes(sourcePath))))
                        {
                            pictureCDC.Width = bitmap.Width;
                            pictureCDC.Height = bitmap.Height;
                            bool exchange = pictureCDC.IsColorExchangeChecked && !pictureCDC.ClrConvertFrom.IsEmpty
                                && (pictureCDC.PictureFileType == ePictureFileType.E_BMP || pictureCDC.PictureFileType == ePictureFileType.E_PNG);
                            // An indexed bitmap takes no pixel writes, so the exchange works on a 32 bpp copy.
                            using (Bitmap exchanged = exchange ? new Bitmap(bitmap) : null)
                            {
                                pictureCDC.ImageContainsFromColor = exchange && ExchangeColor(exchanged, pictureCDC.ClrConvertFrom, pictureCDC.ClrConvertTo);
                                if (pictureCDC.ImageContainsFromColor)
                                {
                                    exchanged.Save(destPath, pictureCDC.PictureFileType == ePictureFileType.E_PNG ? ImageFormat.Png : ImageFormat.Bmp);
                                }
                            }
                            if (!pictureCDC.ImageContainsFromColor && !string.Equals(Path.GetFullPath(sourcePath), Path.GetFullPath(destPath), StringComparison.OrdinalIgnoreCase))
                            {
                                File.Copy(sourcePath, destPath, true);
                            }
                        }
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is UnauthorizedAccessException || ex is OutOfMemoryException || ex is NotSupportedException)
                {
                    continue;
                }
                pictureCDC.ValidImage = true;
                pictureCDC.PictureFilePath = destPath;
                pictureCDC.DataSize = new FileInfo(destPath).Length;
                if (pictureCDC.PictureID == 0 || !pictureDataPool.ContainsKey(pictureCDC.PictureID))
                {
                    UInt16 pictureID = 1;
                    while (pictureDataPool.ContainsKey(pictureID))
                    {
                        pictureID++;
                    }
                    pictureCDC.PictureID = pictureID;
                }
                pictureCDC.PictureNo = pictureCDC.PictureID;
                pictureDataPool[pictureCDC.PictureID] = pictureCDC;
                pictureBrowserCDC.PicNameToPicture[pictureCDC.PictureName] = pictureCDC;
                List<int> libraryPictureIDs;
                if (!bookNameToPictureIDMap.TryGetValue(pictureCDC.LibraryName ?? string.Empty, out libraryPictureIDs))
                {
                    libraryPictureIDs = new List<int>();
                    bookNameToPictureIDMap.Add(pictureCDC.LibraryName ?? string.Empty, libraryPictureIDs);
                }
                if (!libraryPictureIDs.Contains(pictureCDC.PictureID))
                {
                    libraryPictureIDs.Add(pictureCDC.PictureID);
                }
                IsModified = true;
                IsModifiedForPictureDisplay = true;
            }
        }

        /// <summary>
        /// Converts the imported NMF pictures of the given file names to the current panel type
        /// in place, through the editor's conversion; a picture that was not taken is skipped.
        /// </summary>
        public void ConvertImportNMFMethod(ImportPictureCDC importPictureCDC, List<string> nmfNames)
        {
            if (nmfNames == null || ConvertImportNMFEvent == null)
            {
                return;
            }
            foreach (string nmfName in nmfNames)
            {
                PictureCDC pictureCDC;
                if (importPictureCDC.PicNameToPicture.TryGetValue(Path.GetFileNameWithoutExtension(nmfName), out pictureCDC) && pictureCDC.ValidImage)
                {
                    ConvertImportNMFEvent(pictureCDC.PictureFilePath, pictureCDC.PictureFilePath);
                    pictureCDC.DataSize = new FileInfo(pictureCDC.PictureFilePath).Length;
                    IsModifiedForPictureDisplay = true;
                }
            }
        }

        /// <summary>
        /// Gives the picture's from colour (its RGB, the alpha of a colour read from HTML aside) the
        /// to colour in the bitmap when the exchange is checked; an indexed bitmap is replaced by a
        /// 32 bpp copy first, as it takes no pixel writes.
        /// </summary>
        public void ImageConversion(ref Bitmap bitmap, PictureCDC pictureCDC)
        {
            if (!pictureCDC.IsColorExchangeChecked || pictureCDC.ClrConvertFrom.IsEmpty)
            {
                return;
            }
            if ((bitmap.PixelFormat & PixelFormat.Indexed) != 0)
            {
                Bitmap copy = new Bitmap(bitmap);
                bitmap.Dispose();
                bitmap = copy;
            }
            Color from = Color.FromArgb(pictureCDC.ClrConvertFrom.R, pictureCDC.ClrConvertFrom.G, pictureCDC.ClrConvertFrom.B);
            pictureCDC.ImageContainsFromColor = ExchangeColor(bitmap, from, pictureCDC.ClrConvertTo);
        }

        /// <summary>
        /// True when the picture file holds a pixel of the picture's from colour (its RGB).
        /// </summary>
        public bool DoesImageContainsFromColor(PictureCDC pictureCDC)
        {
            int from = Color.FromArgb(pictureCDC.ClrConvertFrom.R, pictureCDC.ClrConvertFrom.G, pictureCDC.ClrConvertFrom.B).ToArgb();
            using (Bitmap bitmap = new Bitmap(new MemoryStream(File.ReadAllBytes(pictureCDC.PictureFilePath))))
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        if (bitmap.GetPixel(x, y).ToArgb() == from)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gives every pixel of the from colour the to colour; false when the bitmap holds none.
        /// </summary>
        private static bool ExchangeColor(Bitmap bitmap, Color from, Color to)
        {
            bool found = false;
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    if (bitmap.GetPixel(x, y).ToArgb() == from.ToArgb())
                    {
                        bitmap.SetPixel(x, y, to);
                        found = true;
                    }
                }
            }
            return found;
        }
    }
}

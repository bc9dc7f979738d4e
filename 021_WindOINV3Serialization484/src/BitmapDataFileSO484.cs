/*
 * Converts the old project's .b2f picture file and its LIB images into the new project's picture
 * data. VersionUp reads the index and records, and ReadPictureData builds a PictureInfoBase per
 * picture, calling CopyPicture to copy, convert or replace the image file. GetData then sets each
 * picture's final details and publishes the transparent and NMF picture numbers to
 * SerializationManager484. imageTransparentDict carries the transparency found while copying into
 * that last step, so the copy must run first.
 */
using System;
using System.Collections.Generic;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization484.MultiOIType;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;
using WindLDR.Globals.Enums;
using System.Drawing;
using System.Drawing.Imaging;

namespace WindOINV3.Serialization484
{
    public class BitmapDataFileSO484 : BitmapDataFileSOBase
    {
        /// <summary>
        /// Maps a destination picture path (new LIB folder plus the name ending in .BMP) to whether
        /// the source image held the transparent marker byte. It is filled by CopyBMPFile and read
        /// in SetPictureInformation.
        /// </summary>
        Dictionary<string, bool> imageTransparentDict = new Dictionary<string, bool>();


        public BitmapDataFileSO484(string projectName)
            : base(projectName)
        {
        }

        /// <summary>
        /// Returns true only when reading, processing and saving all finish. Any exception is
        /// logged and the method returns false.
        /// </summary>
        public override bool VersionUp()
        {
            bool success = false;
            string filePath = SerializationManager484.Default.OldProjectName + ".b2f";
            FileStream filestream = null;
            try
            {
                filestream = File.Open(SerializationManager484.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar + filePath, FileMode.Open, FileAccess.Read);
                ReadData(filestream);
                // The stream is closed before processing, so the files copied afterwards are not
                // read while it is open. The finally block covers the failure path.
                filestream.Close();
                GetData();
                SaveBitmapDataFile();
                success = true;

            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (filestream != null)
                    filestream.Close();
            }
            return success;
        }

        /// <summary>
        /// Reads one picture record. Image data stored inline (Storage 0) is read first. Otherwise,
        /// when the extra B2F conversion applies, a 4-byte value is skipped to stay aligned with
        /// the following fields.
        /// </summary>
        protected override void ReadPictureData(BinaryReaderEx binaryReader, int index)
        {
            byte[] imageData = null;
            if (indexDataRange[index].Storage == 0)
                imageData = ReadImageData(binaryReader);
            else if (HGHelper484.Instance.IsExtraConvertNeededForB2F())
                binaryReader.ReadUInt();


            PictureInfoBase picinfo = new PictureInfoBase();
            picinfo.TransparentColor = binaryReader.ReadUInt();
            picinfo.PictureName = binaryReader.ReadString();
            picinfo.LibraryName = binaryReader.ReadString();
            picinfo.PictureNo = (int)indexDataRange[index].PictureNumber;
            picinfo.StorageOption = indexDataRange[index].Storage;
            picinfo.Option = indexDataRange[index].Option;

            // CopyBMPFile and CopyInvalidPicture append ".BMP" to the stored name, so a name that
            // is read again matches an existing entry only in that form. A duplicate is dropped
            // without copying.
            if (pictureInfolist.Where(sbpInfo => string.Equals(sbpInfo.PictureName, picinfo.PictureName + ".BMP")).Count() == 0)
            {
                if (indexDataRange[index].Storage == 0)
                {
                    // Inline pictures take the shared bitmapDataStruct, and CopyPicture is asked
                    // to set their kind and size.
                    picinfo.PictureDetails = bitmapDataStruct;
                    CopyPicture(ref picinfo, index, true, imageData);
                }
                else
                {
                    CopyPicture(ref picinfo, index, false, null);
                    // Pictures whose name ends in .NMF get no header details here. All other
                    // pictures get details built by SetImageDetails from the picture name.
                    if (!picinfo.PictureName.EndsWith(".NMF"))
                    {
                        BITMAPDATA_HEADERRANGE_STRUCT headerRangeStruct = new BITMAPDATA_HEADERRANGE_STRUCT();
                        SetImageDetails(ref headerRangeStruct, picinfo.PictureName);
                        picinfo.PictureDetails = headerRangeStruct;
                    }
                }
                pictureInfolist.Add(picinfo);
            }
        }

        /// <summary>
        /// Places a picture file in the new project's LIB folder. In the plain path the file keeps
        /// its name: it is copied if it exists, otherwise the inline bytes are written, and if
        /// neither is available nothing is written. In the extra-conversion path an .SBP source is
        /// converted to BMP, or a placeholder is written when the source is missing. Errors,
        /// including a rejected name, are logged and not rethrown.
        /// </summary>
        protected override void CopyPicture(ref PictureInfoBase picinfo, int index, bool setPictureKind, byte[] imageData)
        {
            try
            {
                string picturePath, newPicturePath;
                if (!HGHelper484.Instance.IsExtraConvertNeededForB2F())
                {
                    picturePath = SerializationManager484.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar + "LIB" + "\\" + picinfo.PictureName;
                    newPicturePath = SerializationManager484.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "LIB" + "\\" + picinfo.PictureName;                 
                    // The destination is checked to stay inside the LIB folder before anything is
                    // written. A name such as "..\\x" resolves outside it and raises
                    // InvalidDataException.
                    if (!IsPathInsideFolder(SerializationManager484.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "LIB" + "\\", newPicturePath))
                        throw new InvalidDataException("Invalid picture name: " + picinfo.PictureName);

                    if (File.Exists(picturePath))
                        File.Copy(picturePath, newPicturePath, true);
                    else if(imageData!=null)
                        File.WriteAllBytes(newPicturePath, imageData);
                }
                else
                {
                    picturePath = SerializationManager484.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar + "LIB" + "\\" + picinfo.PictureName + ".SBP";
                    if (!File.Exists(picturePath))
                        picturePath = SerializationManager484.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar + "LIB" + "\\" + picinfo.PictureName + ".SBP".Replace(".", string.Empty);
                    
                    newPicturePath = SerializationManager484.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "LIB" + "\\";
                    if (!IsPathInsideFolder(newPicturePath, newPicturePath + picinfo.PictureName + ".BMP"))
                        throw new InvalidDataException("Invalid picture name: " + picinfo.PictureName);

                    if (!File.Exists(picturePath))
                        CopyInvalidPicture(newPicturePath, picinfo);
                    else
                        CopyBMPFile(ref picinfo, picturePath, newPicturePath, index, setPictureKind);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Normalizes the folder to its full path with exactly one trailing separator, so
        /// "...\\LIB" does not match "...\\LIB2\\a.BMP". The comparison ignores case.
        /// </summary>
        private static bool IsPathInsideFolder(string folderPath, string filePath)
        {
            string basePath = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(filePath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Converts one source image into "&lt;name&gt;.BMP" in the destination folder. Bit 0 of
        /// the picture's Option in indexDataRange records whether the marker byte was found.
        /// </summary>
        private void CopyBMPFile(ref PictureInfoBase picinfo, string picturePath, string newPicturePath, int index, bool setPictureKind)
        {

            picinfo.PictureName += ".BMP";
            bool isTransparent = DoesImageContainsTransparentColor(picturePath);

            imageTransparentDict.Add(newPicturePath + picinfo.PictureName, isTransparent);

            BitOperations.SetBitAtPosition(ref indexDataRange[index].Option, 0, isTransparent);
            //Old pictures can directly copy to the new project path                
            if (File.Exists(picturePath))
            {
                // A transparent image has the fixed source colour replaced by the configured
                // transparent colour, is reduced to 16-bit RGB565, and is saved as BMP. Any other
                // image is copied byte for byte.
                if (isTransparent)
                {
                    PictureCDC pictureCDC = new PictureCDC();
                    pictureCDC.IsColorExchangeChecked = true;
                    pictureCDC.ClrConvertFrom = ColorTranslator.FromHtml("#00FEFEFE");
                    pictureCDC.ClrConvertTo = ConfigurationDataBase.Default.OItypeData.GetColorTransparent().RGBClr;
                    pictureCDC.PictureFilePath = newPicturePath + picinfo.PictureName;
                    pictureCDC.PictureName = picinfo.PictureName;
                    Bitmap bitmap = new Bitmap(picturePath);
                    PictureManager.PictureManager.Default.ImageConversion(ref bitmap, pictureCDC);
                    bitmap = BitmapConverter.ConvertTo16bppRgb565(bitmap, true);
                    bitmap.Save(newPicturePath + picinfo.PictureName, ImageFormat.Bmp);
                    bitmap.Dispose();
                }
                else
                {
                    File.Copy(picturePath, newPicturePath + picinfo.PictureName, true);
                }
            }

            // When requested, the picture is marked as kind 2 and its size is taken from the
            // written file. PictureDetails is a struct, so it is edited as a copy and then
            // assigned back.
            if (setPictureKind)
            {
                //Updation of Bitmap Details for other pictures
                BITMAPDATA_HEADERRANGE_STRUCT newPictureDetails = picinfo.PictureDetails;
                newPictureDetails.PictureKind = 2;
                if (File.Exists(newPicturePath + picinfo.PictureName))
                {
                    FileInfo info = new FileInfo(newPicturePath + picinfo.PictureName);
                    newPictureDetails.PictureSize = info.Length;
                }
                picinfo.PictureDetails = newPictureDetails;
            }
        }

        /// <summary>
        /// Writes the BMP embedded in the entry assembly under "&lt;name&gt;.BMP" in the given
        /// folder, so the picture still has a file. The name change is visible to the caller
        /// through the shared PictureInfoBase.
        /// </summary>
        private void CopyInvalidPicture(string filePath, PictureInfoBase picInfo)
        {
            picInfo.PictureName = picInfo.PictureName + ".BMP";
            var assembly = Assembly.GetEntryAssembly();
            Stream stream = assembly.GetManifestResourceStream("WINDLDR.Resources.InvalidPicture.bmp");
            Bitmap bitmap = new Bitmap(stream);

            string picturepath = picInfo.PictureName;
            picturepath = filePath + picturepath;
            bitmap.Save(picturepath, ImageFormat.Bmp);
            bitmap.Dispose();
            stream.Dispose();
        }

        /// <summary>
        /// Internally BMP & OLD format(sbp) uses same algorithm to read
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool DoesImageContainsTransparentColor(string filePath)
        {
            bool found = false;
            PictureManagerWinUtility.BITMAPFILEHEADER bfh = new PictureManagerWinUtility.BITMAPFILEHEADER();
            PictureManagerWinUtility.BITMAPINFOHEADER bih = new PictureManagerWinUtility.BITMAPINFOHEADER();
            byte[] pixelArray = null;
            using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                //Read details
                bfh = PictureManagerWinUtility.ReadBitmapInfo<PictureManagerWinUtility.BITMAPFILEHEADER>(fs, 0);
                bih = PictureManagerWinUtility.ReadBitmapInfo<PictureManagerWinUtility.BITMAPINFOHEADER>(fs, Marshal.SizeOf(typeof(PictureManagerWinUtility.BITMAPFILEHEADER)));

                // Buffer length is biSizeImage, or, when that is 0, the width rounded up to a
                // multiple of 4 times the height, with a negative height counted as 0.
                pixelArray = new byte[bih.biSizeImage != 0 ? (long)bih.biSizeImage : ((((long)bih.biWidth + 3) >> 2) << 2) * Math.Max((long)bih.biHeight, 0L)];
                fs.Seek(bfh.bfOffBits, SeekOrigin.Begin);

                fs.Read(pixelArray, 0, pixelArray.Length);
            }

            // Rows are scanned as one byte per pixel with a 4-byte-aligned stride. Example: width
            // 10 gives stride 12, and bytes 10 and 11 of each row are padding and are skipped.
            // With a negative height no row is scanned and the result is false.
            int alignment = ((bih.biWidth + 3) >> 2) << 2;
            for (int i = 0; i < bih.biHeight; i++)
            {
                if (found)
                    break;
                //Iterate through all pixel rows...
                for (int j = 0; j < alignment; ++j)
                {
                    // Loop through all pixel colums
                    if ((j < bih.biWidth) && (pixelArray[(i * alignment) + j] == 250))
                    {
                        found = true;
                        break;
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// SetPictureInformation runs first. Then, if the old project has Picture.dat, it is copied
        /// as PICTUREMANAGER.INI into the new temporary folder, overwriting any existing copy.
        /// </summary>
        protected override void GetData()
        {
            //Picture manager INI file
            SetPictureInformation();
            string sourcepath, destPath;
            sourcepath = SerializationManager484.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar + "Picture.dat";
            if (File.Exists(sourcepath))
            {
                destPath = SerializationManager484.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "PICTUREMANAGER.INI";
                File.Copy(sourcepath, destPath, true);

            }

        }

        /// <summary>
        /// Finalizes each collected picture and rebuilds both published picture-number lists from
        /// scratch.
        /// </summary>
        protected override void SetPictureInformation()
        {
            List<int> transparentPictureList = new List<int>();
            List<int> nmfPictureList = new List<int>();
            BITMAPDATA_HEADERRANGE_STRUCT tempdata;
            foreach (PictureInfoBase picinfo in pictureInfolist)
            {
                picinfo.PictureFilePath = projectPath + "LIB" + "\\" + picinfo.PictureName;
                // PictureDetails is a struct, so changes go to tempdata and are assigned back at
                // the end of the loop. Kind checks below read the unchanged original.
                tempdata = picinfo.PictureDetails;

                if (!File.Exists(picinfo.PictureFilePath))
                    tempdata.PictureSize = 0;

                if (HGHelper484.Instance.IsExtraConvertNeededForB2F())
                {
                    // The key is the LIB path built above. A picture CopyBMPFile never recorded
                    // counts as not transparent.
                    if (imageTransparentDict.ContainsKey(picinfo.PictureFilePath))
                        picinfo.IsTransparent = imageTransparentDict[picinfo.PictureFilePath];
                    else
                        picinfo.IsTransparent = false;

                    tempdata.Compression = 0;
                    tempdata.NoOfColors = 255;
                }
                else
                {
                    // Without the extra conversion, transparency is checked only for existing
                    // kind-2 files whose Option bit 0 is set, by asking PictureManager whether the
                    // image contains the given colour.
                    if (File.Exists(picinfo.PictureFilePath) && picinfo.PictureDetails.PictureKind == 2 && BitOperations.GetBitAtPosition(picinfo.Option, 0))
                    {
                        picinfo.IsTransparent = PictureManager.PictureManager.Default.DoesImageContainsFromColor(new PictureCDC()
                        {
                            PictureFilePath = picinfo.PictureFilePath,
                            ClrConvertFrom = ColorTranslator.FromHtml("#00FF04FF")
                        });
                    }
                }

                if (picinfo.IsTransparent)
                    transparentPictureList.Add(picinfo.PictureNo);

                // Pictures of kind 1 are listed as NMF pictures.
                if (picinfo.PictureDetails.PictureKind == 1)
                    nmfPictureList.Add(picinfo.PictureNo);

                picinfo.PictureDetails = tempdata;
            }
            SerializationManager484.Default.TransparentPictureNoList = transparentPictureList;
            SerializationManager484.Default.NMFFilePictureNoList = nmfPictureList;
        }
    }
}

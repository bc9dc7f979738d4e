/*
 * Reads and writes the picture data file of a project or part library, laid out as a 12-byte
 * header, one 8-byte index entry per picture, then one data chunk per picture. Reading parses the
 * header and index, then walks the chunks in file order, pairing chunk i with index entry i.
 * Embedded images are written out to the LIB subfolder, and each picture's details are collected
 * in pictureInfolist, which GetData turns into per-library picture references in a
 * PictureBrowserCDC while resolving duplicate IDs and names. Writing sorts the pictures by number,
 * writes chunks straight into the file after a reserved index area, builds the index in memory and
 * copies it in last. The INI methods store and restore the last selected library name.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ConfigurationManager;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;

using static WindOINV3.CDC.Helper;
namespace WindOINV3.Serialization
{
    public class BitmapDataFileSO
    {

        #region --- class variables ---

        /// <summary>
        /// Output path used by CreateBitmapDataFile; Init builds it from the folder, the project
        /// name and the configured extension.
        /// </summary>
        private string m_sBitmapFilePath;
        private string m_sProjectName;
        private string fileExtension;
        private long m_dwBitmapFileSize;
        /// <summary>
        /// Transparent color of the picture most recently written by CreatB2Ffile; it is
        /// overwritten for every chunk.
        /// </summary>
        private uint m_uiTransperentcolor;
        private PictureBrowserCDC pictureBrowserCDC;

        private List<string> LibraryName = new List<string>();
        #region --- read data ---

        /// <summary>
        /// Header fields from the last ReadData call (signature, file ID, revision).
        /// </summary>
        private INDEXDATA_HEADERRANGE_STRUCT l_IndexDataHeaderRangeStruct;
        /// <summary>
        /// One entry per picture in index order, filled by ReadData; ReadPictureData and
        /// ReadNMFImageData look up entry i for the i-th data chunk, so the two must stay in step.
        /// </summary>
        protected INDEXDATARANGE_STRUCT[] l_IndexDataRange;
        /// <summary>
        /// Scratch header that ReadImageData fills for each embedded picture before ReadPictureData
        /// attaches it to that picture's info.
        /// </summary>
        protected BITMAPDATA_HEADERRANGE_STRUCT l_BitmapDataStruct;
        /// <summary>
        /// Pictures found by the last ReadData call, recreated on every read and consumed by
        /// GetPictureLibCDCList.
        /// </summary>
        protected List<PictureInfo> pictureInfolist;
        protected string m_sProjectPath;
        #endregion

        #endregion
        /// <summary>
        /// Set at the start of a read or write; it decides whether image bytes are embedded even
        /// for pictures marked as stored externally, and which picture pool WriteImageData updates.
        /// </summary>
        protected bool isPartLibrary = false;

        #region --- class methods ---

        #region --- Constructor ---
        /// <summary>
        /// Init first sets the folder from SerializationManager, then the folder is replaced by
        /// tempProjectPath. m_sBitmapFilePath still points at the Init folder until
        /// SetBitmapFilePathAsProjectPath is called.
        /// </summary>
        public BitmapDataFileSO(string ProjectName, string tempProjectPath, bool isPartLib = false)
        {
            Init(ProjectName, isPartLib);
            this.m_sProjectPath = tempProjectPath + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Rebuilds the output path from the current folder, so it must be called after the folder
        /// has changed for a save to land in that folder.
        /// </summary>
        public void SetBitmapFilePathAsProjectPath()
        {
            this.m_sBitmapFilePath = this.m_sProjectPath + this.m_sProjectName + "." + this.fileExtension;
        }


        private void Init(string ProjectName, bool isPartLib = false)
        {
            // A part library lives in the currently saved part library folder and is always named
            // "Library"; a project lives in the temporary folder under its own name.
            this.m_sProjectPath = (!isPartLib ? SerializationManager.Default.TemporaryFolderPath : SerializationManager.Default.GetCurrentSavedPartLibraryFolder()) + Path.DirectorySeparatorChar;
            this.m_sProjectName = isPartLib ? "Library" : ProjectName;
            this.fileExtension = ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn();
            this.m_sBitmapFilePath = this.m_sProjectPath + this.m_sProjectName + "." + this.fileExtension;

            m_uiTransperentcolor = 0x000000;
            this.l_IndexDataHeaderRangeStruct = new INDEXDATA_HEADERRANGE_STRUCT();
            this.l_BitmapDataStruct = new BITMAPDATA_HEADERRANGE_STRUCT();
        }
        /// <summary>
        /// Keeps the folder chosen by Init, unlike the constructor that takes tempProjectPath.
        /// </summary>
        public BitmapDataFileSO(string ProjectName, bool isPartLib = false) => Init(ProjectName, isPartLib);
        #endregion

        #region  Read File

        /// <summary>
        /// The stream must be positioned at the file start. The index is read in full first,
        /// because the chunk readers look entries up by position.
        /// </summary>
        public void ReadData(FileStream filestream)
        {
            BinaryReaderEx binaryReader = new BinaryReaderEx(filestream);
            pictureInfolist = new List<PictureInfo>();
            uint dwIndexFileSize; //4
            // The first field holds the byte size of the header plus the index, which is the only
            // way to learn the picture count.
            dwIndexFileSize = binaryReader.ReadUInt();
            l_IndexDataHeaderRangeStruct.m_uiSignature = binaryReader.ReadUInt();
            l_IndexDataHeaderRangeStruct.m_nFileID = binaryReader.ReadShort();
            l_IndexDataHeaderRangeStruct.m_nFileRevisionNo = binaryReader.ReadShort();
            // The header is 12 bytes: the size field, a 4-byte signature and two 2-byte fields.
            int l_iIndexFileHeaderSize = 4 /*dwIndexFileSize*/ + 8 /*INDEXDATA_HEADERRANGE_STRUCT*/;
            // For example, a size of 36 gives (36 - 12) / 8 = 3 entries; any remainder of the
            // division is dropped.
            int noOfPictures = ((int)dwIndexFileSize - l_iIndexFileHeaderSize) / 8/*Size of INDEXDATARANGE_STRUCT*/;
            l_IndexDataRange = new INDEXDATARANGE_STRUCT[noOfPictures];


            //Read 
            for (int index = 0; index < noOfPictures; index++)
            {

                l_IndexDataRange[index].m_nPictureNumber = binaryReader.ReadShort();
                l_IndexDataRange[index].m_chStorage = binaryReader.ReadByte();
                l_IndexDataRange[index].m_byOption = binaryReader.ReadByte();
                l_IndexDataRange[index].m_uiBitmapDataPointer = binaryReader.ReadUInt();
            }

            // Extracted images are written to LIB, so the folder must exist before any chunk is
            // read.
            if (Directory.Exists(m_sProjectPath + "LIB\\") == false)
            {
                Directory.CreateDirectory(m_sProjectPath + "LIB\\");
            }

            ReadPictureDatas(binaryReader, noOfPictures);
        }

        /// <summary>
        /// Chunks are read one after another from the current position, right after the index, and
        /// the pointer stored in each index entry is not used to seek. This only works if every
        /// chunk reader consumes its whole chunk.
        /// </summary>
        protected virtual void ReadPictureDatas(BinaryReaderEx binaryReader, int noOfPictures)
        {
            long l_dwCurrentFilePos = binaryReader.BaseStream.Position;
            uint data;
            for (int index = 0; index < noOfPictures; index++)
            {
                // Skips the chunk's total length and its data length fields to reach the first
                // field of the body.
                binaryReader.BaseStream.Position += 8;/*sizeof(dwPictureChunkLength) + sizeof(dwImageDataHeaderSize)*/
                data = binaryReader.ReadUInt();
                // This peeked value selects the NMF reader; any other value, including the 0
                // placeholder of an externally stored picture, goes to the plain picture reader.
                if (data == 0x02010000)
                {
                    // Steps back over the peeked field so the chosen reader starts at the
                    // beginning of the body.
                    binaryReader.BaseStream.Position -= 4;
                    ReadNMFImageData(binaryReader, index);
                }
                else
                {
                    binaryReader.BaseStream.Position -= 4;
                    ReadPictureData(binaryReader, index);
                }

            }
        }

        protected virtual void ReadPictureData(BinaryReaderEx binaryReader, int index)
        {
            PictureInfo pictureInfo = new PictureInfo();
            byte[] imageData = null;
            // Storage 0 means the image bytes are embedded. Part library files always embed them,
            // matching CreatB2Ffile, which writes the placeholder only when not writing a part
            // library.
            if (l_IndexDataRange[index].m_chStorage == 0 || isPartLibrary)
            {
                imageData = ReadImageData(binaryReader);
            }
            else
            {
                // Consumes the 4-byte placeholder that CreatB2Ffile writes in place of image data,
                // so the trailing fields are read from the right offset.
                uint pointer = binaryReader.ReadUInt();
            }

            // The trailing fields come in the order CreatB2Ffile writes them: transparent color,
            // file name with extension, library name.
            pictureInfo.TransparentColor = binaryReader.ReadUInt();
            pictureInfo.PictureName = binaryReader.ReadString(Encoding.UTF8);
            pictureInfo.LibraryName = binaryReader.ReadString(Encoding.UTF8);
            pictureInfo.PictureNo = l_IndexDataRange[index].m_nPictureNumber;
            pictureInfo.StorageOption = l_IndexDataRange[index].m_chStorage;
            if (l_IndexDataRange[index].m_chStorage == 0 || isPartLibrary)
            {
                // PictureSize records the embedded byte count, which GetPictureLibCDCList later
                // reports as DataSize.
                l_BitmapDataStruct.PictureSize = imageData.Length;
                pictureInfo.PictureDetails = l_BitmapDataStruct;
                // Writes the extracted bytes to LIB under the stored file name, so later steps can
                // find the picture on disk.
                SavePicture(imageData, pictureInfo.PictureName);
            }
            else
            {
                BITMAPDATA_HEADERRANGE_STRUCT imageDetails = new BITMAPDATA_HEADERRANGE_STRUCT();
                // For an externally stored picture, the size and dimensions come from the file
                // already present in LIB rather than from the data file.
                SetImageDetails(ref imageDetails, pictureInfo.PictureName);
                pictureInfo.PictureDetails = imageDetails;
            }

            pictureInfolist.Add(pictureInfo);
        }

        /// <summary>
        /// Reads the 12-byte image header (4 + 2 + 2 + 1 + 1 + 2 bytes), then exactly
        /// uiBitmapDataSize bytes of data. The data includes any zero padding that WriteImageData
        /// added to reach a multiple of 4.
        /// </summary>
        protected virtual byte[] ReadImageData(BinaryReaderEx binaryReader)
        {
            l_BitmapDataStruct.uiBitmapDataSize = binaryReader.ReadUInt();
            l_BitmapDataStruct.nBitmapSizeX = (short)binaryReader.ReadShort();
            l_BitmapDataStruct.nBitmapSizeY = (short)binaryReader.ReadShort();
            l_BitmapDataStruct.byCompression = binaryReader.ReadByte();
            l_BitmapDataStruct.byNoOfColors = binaryReader.ReadByte();
            l_BitmapDataStruct.nPictureKind = (short)binaryReader.ReadShort();
            // Reset here and set to the real length by ReadPictureData once the bytes are read.
            l_BitmapDataStruct.PictureSize = 0;
            return binaryReader.ReadBytes((int)l_BitmapDataStruct.uiBitmapDataSize);
        }



        /// <summary>
        /// An existing file in LIB is kept and not overwritten, and a name that resolves outside
        /// LIB is ignored without writing anything.
        /// </summary>
        protected void SavePicture(byte[] imageData, string pictureName)
        {
            var filePath = m_sProjectPath + "LIB\\" + pictureName;
            if (!IsInsideLibFolder(filePath))
            {
                return;
            }
            if (!File.Exists(filePath))
            {
                File.WriteAllBytes(filePath, imageData);
            }
        }

        /// <summary>
        /// Both paths are made absolute before comparing, so a name such as "..\x.bmp" resolves
        /// above LIB and fails the check. The length test rejects a path equal to the LIB folder
        /// itself, and the prefix test ignores case.
        /// </summary>
        private bool IsInsideLibFolder(string filePath)
        {
            string libFolder = Path.GetFullPath(m_sProjectPath + "LIB\\");
            string fullPath = Path.GetFullPath(filePath);
            return fullPath.Length > libFolder.Length && fullPath.StartsWith(libFolder, StringComparison.OrdinalIgnoreCase);
        }


        #region Code Changes for Reading NMF file

        /// <summary>
        /// The NMF reader takes the stream at the body start and must leave it at the end of the
        /// chunk, because ReadPictureDatas continues from wherever it stops.
        /// </summary>
        protected virtual void ReadNMFImageData(BinaryReaderEx binaryReader, int index)
        {
            PictureInfo pictureInfo = new PictureInfo();
            pictureInfo.PictureNo = l_IndexDataRange[index].m_nPictureNumber;
            pictureInfo.StorageOption = l_IndexDataRange[index].m_chStorage;
            NMFDataFileSO nmfDataFile = new NMFDataFileSO(isPartLibrary);
            nmfDataFile.ReadNMFDataFromB2F(binaryReader, m_sProjectPath, ref pictureInfo);
            pictureInfolist.Add(pictureInfo);
        }

        #endregion
        #endregion


        /// <summary>
        /// The library lists must be built before the INI is read, because ReadPictureINIFile
        /// passes the filled browser on to PictureManager. Part libraries have no INI, so that step
        /// is skipped for them.
        /// </summary>
        protected virtual void GetData(PictureBrowserCDC objPictureBrowserCDC)
        {
            GetPictureLibCDCList(objPictureBrowserCDC);
            if (!isPartLibrary)
            {
                ReadPictureINIFile(objPictureBrowserCDC);
            }
        }

        /// <summary>
        /// Groups the read pictures by library name and adds one library entry per group to the
        /// browser. It checks picture IDs and names (without extension, ignoring case) across all
        /// libraries together, and decides for each duplicate whether to keep it with a new ID, map
        /// it to an earlier picture, or drop it.
        /// </summary>
        protected virtual void GetPictureLibCDCList(PictureBrowserCDC objPictureBrowserCDC)
        {
            PictureReferneceCDC pictureRefCDC;
            PictureLibraryDataCDC pictureLibraryDataCDC;

            List<string> fileNameList = new List<string>();

            List<int> pictureIDList = new List<int>();
            List<PictureReferneceCDC> pictureReferneceCDCList = new List<PictureReferneceCDC>();


            List<int> missingPictureID = new List<int>();

            // Collects the IDs from 1 to the highest picture number that no picture uses; these
            // are handed out first to pictures whose ID repeats. For example, numbers {1, 3, 3}
            // give max 3 and a free list of [2].
            int max = 0;
            if (pictureInfolist.Count > 0)
            {
                max = pictureInfolist.Max(id => { return id.PictureNo; });
                for (int index = 1; index <= max; index++)
                {
                    missingPictureID.Add(index);
                }
                foreach (var item in pictureInfolist)
                {
                    missingPictureID.Remove(item.PictureNo);
                }
            }

            var grpPicByLibraryName = pictureInfolist.GroupBy(picture => { return picture.LibraryName; });
            PictureReferneceCDC refPicture;

            Color colorTransparentScr, colorTransparentDest;
            colorTransparentScr = new Color();
            colorTransparentDest = new Color();
            // The call fills both colors, but the destination is replaced on the next line by the
            // OI type's transparent color, so only the source color from this call is used.
            ConfigurationDataBase.Default.GetPictureManagerToAndFromButtonColor(ref colorTransparentDest, ref colorTransparentScr);

            colorTransparentDest = ConfigurationDataBase.Default.OItypeData.GetColorTransparent().RGBClr;
            foreach (var item in grpPicByLibraryName)
            {
                pictureLibraryDataCDC = new PictureLibraryDataCDC();
                pictureLibraryDataCDC.LibraryName = item.Key;
                foreach (PictureInfo infos in item)
                {

                    pictureRefCDC = new PictureReferneceCDC();
                    // Kind 1 is NMF and kind 2 is BMP. For kind 3 the type is taken from the file
                    // extension, and anything else is DEFAULT.
                    switch (infos.PictureDetails.nPictureKind)
                    {
                        case 1:
                            {
                                pictureRefCDC.PictureFileType = ePictureFileType.E_NMF;
                                break;
                            }
                        case 2:
                            {
                                pictureRefCDC.PictureFileType = ePictureFileType.E_BMP;
                                break;
                            }
                        case 3:
                            {
                                pictureRefCDC.PictureFileType = WindOINV3.CDC.Helper.GetFileType(Path.GetExtension(infos.PictureName));
                                break;
                            }
                        case 0:
                        default:
                            {
                                pictureRefCDC.PictureFileType = ePictureFileType.DEFAULT;
                                break;
                            }
                    }
                    PictureDuplicated duplicate = PictureDuplicated.NoDuplicacy;
                    pictureRefCDC.PictureID = (ushort)infos.PictureNo;
                    // An ID seen before marks the picture as an ID duplicate. The list holds
                    // original IDs only; IDs handed out later are not added to it.
                    if (!pictureIDList.Contains(pictureRefCDC.PictureID))
                    {
                        pictureIDList.Add(pictureRefCDC.PictureID);
                    }
                    else
                    {
                        duplicate = PictureDuplicated.DuplicacyIDOnly;
                    }
                    pictureRefCDC.PictureName = Path.GetFileNameWithoutExtension(infos.PictureName);
                    // A repeated name turns an ID duplicate into a duplicate of both; otherwise it
                    // makes the picture a name-only duplicate.
                    if (!fileNameList.Contains(pictureRefCDC.PictureName.ToUpperInvariant()))
                    {
                        fileNameList.Add(pictureRefCDC.PictureName.ToUpperInvariant());
                    }
                    else if (duplicate == PictureDuplicated.DuplicacyIDOnly)
                    {
                        duplicate = PictureDuplicated.DuplicacyBoth;
                    }
                    else
                    {
                        duplicate = PictureDuplicated.DuplicacyPictureName;
                    }
                    pictureRefCDC.LibraryName = infos.LibraryName;
                    pictureRefCDC.Width = infos.PictureDetails.nBitmapSizeX;
                    pictureRefCDC.Height = infos.PictureDetails.nBitmapSizeY;
                    // Storage 1 in the index means the picture is kept outside the data file, and
                    // it is shown as checked.
                    if (infos.StorageOption == 1)
                    {
                        pictureRefCDC.ImageChecked = true;
                    }
                    else
                    {
                        pictureRefCDC.ImageChecked = false;
                    }
                    pictureRefCDC.PictureFilePath = m_sProjectPath + "LIB" + Path.DirectorySeparatorChar + infos.PictureName;
                    // The size is reported only if the picture file is present in LIB, and 0
                    // otherwise.
                    if (File.Exists(pictureRefCDC.PictureFilePath))
                    {
                        pictureRefCDC.DataSize = infos.PictureDetails.PictureSize;

                    }
                    else
                    {
                        pictureRefCDC.DataSize = 0;
                    }
                    // A nonzero stored transparent color turns on color conversion from the
                    // configured source color to the OI type's transparent color.
                    if (infos.TransparentColor > 0)
                    {
                        pictureRefCDC.IsTransparentColor = true;
                        pictureRefCDC.ClrConvertFrom = colorTransparentScr;
                        pictureRefCDC.ClrConvertTo = colorTransparentDest;
                    }
                    // Example with (ID 1, "A"), (1, "B"), (2, "A"): the first is kept. The second
                    // gets free ID 3, because 1..2 are both used, so max grows to 3. The third is
                    // a name duplicate, so it is not added and PictureManager records the pair (2,
                    // 1). A picture duplicated by both ID and name is dropped.
                    switch (duplicate)
                    {
                        case PictureDuplicated.DuplicacyIDOnly:
                            {
                                if (missingPictureID.Count > 0)
                                {
                                    pictureRefCDC.PictureID = (ushort)missingPictureID[0];
                                    missingPictureID.RemoveAt(0);
                                }
                                else
                                {
                                    max++;
                                    pictureRefCDC.PictureID = (ushort)max;
                                }
                                pictureLibraryDataCDC.PictureReferneceCDCList.Add(pictureRefCDC);
                                pictureReferneceCDCList.Add(pictureRefCDC);
                                break;
                            }
                        case PictureDuplicated.DuplicacyPictureName:
                            {
                                // The earlier picture is looked up among those kept so far, by
                                // name ignoring case.
                                if (pictureReferneceCDCList.Count() != 0)
                                {
                                    refPicture = pictureReferneceCDCList.Find(info => info.PictureName.ToUpperInvariant() == pictureRefCDC.PictureName.ToUpperInvariant());
                                    if (refPicture != null)
                                    {
                                        WindOINV3.PictureManager.PictureManager.Default.SetDuplicateIDPair((short)pictureRefCDC.PictureID, (short)refPicture.PictureID);
                                    }
                                }
                                break;

                            }
                        case PictureDuplicated.NoDuplicacy:
                            {
                                pictureLibraryDataCDC.PictureReferneceCDCList.Add(pictureRefCDC);
                                pictureReferneceCDCList.Add(pictureRefCDC);
                                break;
                            }
                        case PictureDuplicated.DuplicacyBoth:
                            {
                                break;
                            }
                    }
                }
                objPictureBrowserCDC.PictureLibCDCList.Add(pictureLibraryDataCDC);
            }
        }



        /// <summary>
        /// Reads only the head information of the LIB file to get the container length and
        /// dimensions. The width and height are narrowed to short.
        /// </summary>
        protected void SetImageDetails(ref BITMAPDATA_HEADERRANGE_STRUCT imgDetails, string imgName)
        {
            string imagePath = m_sProjectPath + "LIB\\" + imgName;
            long containerLength;
            var image = GetOnlyHeadInfoImage(imagePath, out containerLength);
            imgDetails.PictureSize = containerLength;
            imgDetails.nBitmapSizeX = (short)image.Width;
            imgDetails.nBitmapSizeY = (short)image.Height;
            image.Dispose();
            // Kind 2 marks BMP and kind 3 marks JPG/JPEG; other extensions leave the kind as it
            // was.
            if (Path.GetExtension(imagePath).ToUpperInvariant() == ".BMP")
            {
                imgDetails.nPictureKind = 2;
            }
            else if (Path.GetExtension(imagePath).ToUpperInvariant() == ".JPG" || Path.GetExtension(imagePath).ToUpperInvariant() == ".JPEG")
            {
                imgDetails.nPictureKind = 3;
            }
        }

        #region --- Write picture files ---

        /* get FileExtension
         * 
         */

        /// <summary>
        /// Get FileExtension string
        /// </summary>
        /// <param name="pictureFileType"></param>
        /// <returns>for NMF-> ".nmf",BMP-> ".bmp" JPG-> ".jpg" JPEG-> ".jpeg" default->".sbp"</returns>
        private string GetFileExtension(ePictureFileType pictureFileType)
        {
            string fileExtension = string.Empty;
            switch (pictureFileType)
            {
                case ePictureFileType.E_NMF:
                    fileExtension = ".nmf";
                    break;
                case ePictureFileType.E_BMP:
                    fileExtension = ".bmp";
                    break;
                case ePictureFileType.E_JPG:
                    fileExtension = ".jpg";
                    break;
                case ePictureFileType.E_JPEG:
                    fileExtension = ".jpeg";
                    break;
                case ePictureFileType.DEFAULT:
                    fileExtension = ".sbp";
                    break;
                // Any type not listed falls back to ".bmp", unlike DEFAULT, which maps to ".sbp".
                default:
                    fileExtension = ".bmp";
                    break;
            }
            return fileExtension;
        }




        #endregion


        #region Read File
        /// <summary>
        /// The part library flag is set before reading because the chunk readers depend on it. The
        /// file name is built from the projectName argument and the configured extension in
        /// m_sProjectPath, after SerializationManager has had the chance to rename an existing
        /// file.
        /// </summary>
        public void ReadBitMapdDataDataFileSO(PictureBrowserCDC pictureBrowserCDC, string projectName, bool isPartlib = false)
        {
            this.isPartLibrary = isPartlib;
            FileStream Filestream = null;
            string filepath = this.m_sProjectPath;
            string BitmapFileExt = ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn();
            SerializationManager.Default.CheckIfNecessaryToRenameFile(projectName, filepath, "." + BitmapFileExt);
            string fileName = filepath + projectName + "." + BitmapFileExt;
            if (File.Exists(fileName))
            {
                // Clears attributes such as read-only on the file before it is opened.
                File.SetAttributes(fileName, FileAttributes.Normal);
            }
            Filestream = File.Open(fileName, FileMode.Open, FileAccess.Read);
            try
            {
                ReadData(Filestream);
            }
            finally
            {
                // The stream is closed before GetData runs; GetData works only on the in-memory
                // pictureInfolist.
                Filestream.Close();
            }
            GetData(pictureBrowserCDC);
        }
        #endregion

        #region Write File
        /// <summary>
        /// Every reference's PictureID is copied to PictureNo, and pictures are written in
        /// ascending number order so the index entries and data chunks line up.
        /// </summary>
        public bool CreateBitmapDataFile(PictureBrowserCDC _pictureBrowserCDC, bool isPartLib)
        {
            this.isPartLibrary = isPartLib;
            this.pictureBrowserCDC = _pictureBrowserCDC;

            PictureReferneceCDC pictureRefCDC = null;
            List<int> pictureData = new List<int>();
            List<int> sortedPictureData = new List<int>();
            Dictionary<int, PictureReferneceCDC> tmpPictureDataDic = new Dictionary<int, PictureReferneceCDC>();
            int tmpPictureLibCDCListCnt = pictureBrowserCDC.PictureLibCDCList.Count;
            int tmpReferneceCDCListCnt = 0;
            int totalPictures = 0;
            int j;
            for (int i = 0; i < tmpPictureLibCDCListCnt; i++)
            {
                tmpReferneceCDCListCnt = pictureBrowserCDC.PictureLibCDCList[i].PictureReferneceCDCList.Count;
                totalPictures += tmpReferneceCDCListCnt;
                j = 0;
                for (; j < tmpReferneceCDCListCnt; j++)
                {
                    pictureRefCDC = pictureBrowserCDC.PictureLibCDCList[i].PictureReferneceCDCList[j];
                    pictureRefCDC.PictureNo = pictureRefCDC.PictureID;
                    pictureData.Add(pictureRefCDC.PictureNo);
                    // Only the first reference for each number goes into the lookup, while the
                    // number itself is added to the list and the count once per reference.
                    if (!tmpPictureDataDic.ContainsKey(pictureRefCDC.PictureNo))
                    {
                        tmpPictureDataDic.Add(pictureRefCDC.PictureNo, pictureRefCDC);
                    }
                }
            }


            // Sorting also reorders pictureData, since both names refer to the same list.
            sortedPictureData = pictureData;
            sortedPictureData.Sort();

            // FileMode.Create truncates any existing file at m_sBitmapFilePath.
            FileStream tempIndexDataFileStream = File.Open(m_sBitmapFilePath, FileMode.Create, FileAccess.Write);
            MemoryStream tempByteArrayStream = new MemoryStream();
            try
            {
            BinaryWriterEx binaryWriterEx = new BinaryWriterEx(tempIndexDataFileStream);
            // Starts at 0 and grows by each chunk's size, so each stored pointer is an offset from
            // the start of the data area, not from the start of the file.
            uint index_FileSize = 0;
            uint totalIndexFileSizeLength = 0;

            // Reserves the header plus index: for example, 3 pictures give 8 * 3 + 12 = 36 bytes,
            // so the first data chunk starts at offset 36.
            totalIndexFileSizeLength += (uint)(8 * totalPictures); //Length of INDEXDATARANGE_STRUCT  = 8byte
            totalIndexFileSizeLength += 4; //dwIndexFileSize
            totalIndexFileSizeLength += 4; //m_uiSignature
            totalIndexFileSizeLength += 4; //m_nFileID and m_nFileRevisionNo

            tempIndexDataFileStream.SetLength(totalIndexFileSizeLength);
            // Chunks are written to the file from the end of the reserved area, while index
            // entries collect in the memory stream and are copied in after the header at the end.
            tempIndexDataFileStream.Seek(0, SeekOrigin.End);

            // writing all bitmap data u can say writing picturefiles in .SBP format and its  index INDEXDATARANGE_STRUCT in struct format
            for (int i = 0; i < totalPictures; i++)
            {
                CreatB2Ffile(tmpPictureDataDic[sortedPictureData[i]], tempByteArrayStream, tempIndexDataFileStream, ref index_FileSize);
            }


            tempIndexDataFileStream.Seek(0, SeekOrigin.Begin);
            // The first field must equal the header plus index size, because ReadData derives the
            // picture count from it.
            binaryWriterEx.Write(totalIndexFileSizeLength);
            binaryWriterEx.WriteUInt((uint)0x12345678);
            // The file ID is 9 or 41, depending on whether the current OI type keeps the C2F file;
            // the revision that follows is always 0.
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsKeepC2fFile())
            {
                binaryWriterEx.WriteShort(9);
            }
            else
            {
                binaryWriterEx.WriteShort(41);
            }
            binaryWriterEx.WriteShort((short)0);
            tempByteArrayStream.Seek(0, SeekOrigin.Begin);

            // The index bytes land at offset 12, right after the header, filling the area reserved
            // earlier.
            tempByteArrayStream.WriteTo(tempIndexDataFileStream);
            binaryWriterEx.Close();
            tempIndexDataFileStream.Close();
            tempByteArrayStream.Close();
            return true;
            }
            finally
            {
                tempIndexDataFileStream.Dispose();
                tempByteArrayStream.Dispose();
            }
        }

        /// <summary>
        /// Appends one 8-byte index entry to the index stream and one data chunk to the data
        /// stream, and advances the data pointer by the chunk's size. The returned value is the
        /// index entry size.
        /// </summary>
        private uint CreatB2Ffile(PictureReferneceCDC pictureRefCDC, Stream TmpIndexFileStream, FileStream TmpDataFileStream, ref uint l_uiBitmapDataPointer)
        {
            BinaryWriterEx tmpIndexDataFileStream = new BinaryWriterEx(TmpIndexFileStream);
            uint index_FileSize = 0;
            uint iDataFileSize;//unsigned short;

            INDEXDATARANGE_STRUCT indexPointerStruct = new INDEXDATARANGE_STRUCT();
            indexPointerStruct.m_nPictureNumber = (short)pictureRefCDC.PictureID;
            indexPointerStruct.m_chStorage = (byte)(pictureRefCDC.ImageChecked == true ? 1 : 0);
            // Bit 0 of the option byte is set only when the picture is transparent and its target
            // color equals the bitmap transparent color.
            var isTransparentColorLinkedUp = pictureRefCDC.IsTransparentColor && pictureRefCDC.ClrConvertTo == PictureManagerConstants.BitmapTranspantColor;
            WindOINV3.Common.BitOperations.SetBitAtPosition(ref indexPointerStruct.m_byOption, 0, isTransparentColorLinkedUp);
            // The pointer is taken before this chunk's size is added, so it marks where this chunk
            // begins.
            indexPointerStruct.m_uiBitmapDataPointer = l_uiBitmapDataPointer;
            tmpIndexDataFileStream.WriteShort(indexPointerStruct.m_nPictureNumber);
            tmpIndexDataFileStream.WriteByte(indexPointerStruct.m_chStorage);
            tmpIndexDataFileStream.WriteByte(indexPointerStruct.m_byOption);
            tmpIndexDataFileStream.WriteUInt(indexPointerStruct.m_uiBitmapDataPointer);
            index_FileSize += 8;

            string pictureFileName = pictureRefCDC.PictureName + GetFileExtension(pictureRefCDC.PictureFileType);
            int l_iFolderName4nLen = WindOINV3.CDC.Helper.Get4nAlignedTextLength(Encoding.UTF8.GetByteCount(pictureRefCDC.LibraryName));
            int l_iFileName4nLen = WindOINV3.CDC.Helper.Get4nAlignedTextLength(Encoding.UTF8.GetByteCount(pictureFileName));
            BinaryWriterEx tmpDataFileStream = new BinaryWriterEx(TmpDataFileStream);
            // An externally stored picture in a project file gets only a 4-byte 0 body. Part
            // libraries always embed the image, matching ReadPictureData.
            if (pictureRefCDC.ImageChecked && !isPartLibrary)
            {
                iDataFileSize = 4;

                // The total counts the body plus the length field, the total field itself and the
                // transparent color field, then both aligned strings. For example, with aligned
                // lengths of 8 and 8 the chunk is 4 + 12 + 16 = 32 bytes.
                uint l_uiDynamicTotalFileSize = iDataFileSize + 4 + 4 + 4 + (uint)l_iFolderName4nLen + (uint)l_iFileName4nLen;

                l_uiBitmapDataPointer += l_uiDynamicTotalFileSize;

                tmpDataFileStream.WriteUInt(l_uiDynamicTotalFileSize);
                tmpDataFileStream.WriteUInt(iDataFileSize);
                tmpDataFileStream.WriteUInt(0);
            }
            else
            {
                if (pictureRefCDC.PictureFileType == ePictureFileType.E_NMF)
                {
                    // An NMF picture missing from disk is written as a BMP instead; WriteImageData
                    // then creates a placeholder image for it. The stored name switches to ".BMP"
                    // so the trailing name matches.
                    if (File.Exists(pictureRefCDC.PictureFilePath))
                    {
                        WriteNMFData(pictureRefCDC, ref l_uiBitmapDataPointer, ref tmpDataFileStream, l_iFolderName4nLen, l_iFileName4nLen);
                    }
                    else
                    {
                        pictureFileName = pictureRefCDC.PictureName + ".BMP";
                        WriteImageData(pictureRefCDC, ref l_uiBitmapDataPointer, ref tmpDataFileStream, l_iFolderName4nLen, l_iFileName4nLen);
                    }
                }
                else
                {
                    WriteImageData(pictureRefCDC, ref l_uiBitmapDataPointer, ref tmpDataFileStream, l_iFolderName4nLen, l_iFileName4nLen);
                }
            }
            // The transparent color is looked up from the picture file in LIB under the name being
            // stored, and is written after the chunk body together with both names.
            m_uiTransperentcolor = WindOINV3.PictureManager.PictureManager.Default.GetPictureTransparentColor(m_sProjectPath + "LIB\\" + pictureFileName, pictureRefCDC.IsTransparentColor);
            tmpDataFileStream.WriteUInt(m_uiTransperentcolor);
            tmpDataFileStream.WriteString(pictureFileName, Encoding.UTF8,0,false);
            tmpDataFileStream.WriteString(pictureRefCDC.LibraryName, Encoding.UTF8,0,false);
            return index_FileSize;
        }

        #region Code Changes for NMF file

        private void WriteNMFData(PictureReferneceCDC pictureRefCDC, ref uint bitmapDataPointer, ref BinaryWriterEx tmpDataFileStream, int l_iFolderName4nLen, int l_iFileName4nLen)
        {

            NMFDataFileSO nmfDataFile = new NMFDataFileSO(isPartLibrary);
            nmfDataFile.WriteNMFDataToB2F(pictureRefCDC, ref bitmapDataPointer, ref tmpDataFileStream, l_iFolderName4nLen, l_iFileName4nLen);
        }

        /// <summary>
        /// Writes the chunk's two length fields, the 12-byte image header and the image file's
        /// bytes. The stored data size is the file length rounded up to a multiple of 4.
        /// </summary>
        private void WriteImageData(PictureReferneceCDC pictureRefCDC, ref uint bitmapDataPointer, ref BinaryWriterEx tmpDataFileStream,
                                     int l_iFolderName4nLen, int l_iFileName4nLen)
        {
            BITMAPDATA_HEADERRANGE_STRUCT tempMyBitmapDataStruct = new BITMAPDATA_HEADERRANGE_STRUCT(true);
            tempMyBitmapDataStruct.nBitmapSizeX = (short)pictureRefCDC.Width;
            tempMyBitmapDataStruct.nBitmapSizeY = (short)pictureRefCDC.Height;
            tempMyBitmapDataStruct.byCompression = (byte)0;
            tempMyBitmapDataStruct.nPictureKind = (int)0;

            // Kind 2 for BMP and NMF, and kind 3 for JPG/JPEG, match the kinds that
            // GetPictureLibCDCList maps back to file types; any other type keeps kind 0.
            switch (pictureRefCDC.PictureFileType)
            {
                case ePictureFileType.E_BMP:
                case ePictureFileType.E_NMF:
                    {
                        tempMyBitmapDataStruct.nPictureKind = 2;
                        break;
                    }
                case ePictureFileType.E_JPEG:
                case ePictureFileType.E_JPG:
                    {
                        tempMyBitmapDataStruct.nPictureKind = 3;
                        break;
                    }
            }
            string l_sPictureFilePath;
            // The LIB path uses the extension of PictureFilePath, which can differ from the
            // extension stored in the chunk name.
            l_sPictureFilePath = m_sProjectPath + "LIB\\" + pictureRefCDC.PictureName + System.IO.Path.GetExtension(pictureRefCDC.PictureFilePath);
            // When the file is missing, a placeholder bitmap is converted to 16-bit RGB565 and
            // saved as BMP at this path. The matching picture pool entry gets the new size, so the
            // written header and the pool agree.
            if (File.Exists(l_sPictureFilePath) == false)
            {
                long containerLength = 0;
                Bitmap bitmap = WindOINV3.CDC.Helper.ProcessInvalidPicture(out containerLength);
                bitmap = BitmapConverter.ConvertTo32bppBitmap(bitmap, imageConversionRequired: true);
                bitmap = BitmapConverter.ConvertTo16bppRgb565(bitmap, imageConversionRequired: true);
                tempMyBitmapDataStruct.nBitmapSizeX = (short)bitmap.Width;
                tempMyBitmapDataStruct.nBitmapSizeY = (short)bitmap.Height;
                PictureCDC tempPictureCDC = isPartLibrary ? WindOINV3.PictureManager.PictureManager.Default.ToGetPartLibPicturePool()[pictureRefCDC.PictureID] : WindOINV3.PictureManager.PictureManager.Default.PictureDataPool[pictureRefCDC.PictureID];
                if (pictureRefCDC.PictureFileType == ePictureFileType.E_NMF)
                {

                    pictureRefCDC.PictureFileType = ePictureFileType.E_BMP;
                    // Replaces the last four characters of the path, which are assumed to be
                    // ".NMF", with ".BMP", and updates the pool entry to the BMP type and path.
                    pictureRefCDC.PictureFilePath = pictureRefCDC.PictureFilePath.Substring(0, pictureRefCDC.PictureFilePath.Length - ".NMF".Length) + ".BMP";
                    l_sPictureFilePath = m_sProjectPath + "LIB\\" + pictureRefCDC.PictureName + System.IO.Path.GetExtension(pictureRefCDC.PictureFilePath);
                    tempPictureCDC.PictureFileType = pictureRefCDC.PictureFileType;
                    tempPictureCDC.PictureFilePath = pictureRefCDC.PictureFilePath;

                }
                tempPictureCDC.Width = bitmap.Width;
                tempPictureCDC.Height = bitmap.Height;
                if (isPartLibrary)
                {
                    WindOINV3.PictureManager.PictureManager.Default.ToGetPartLibPicturePool()[pictureRefCDC.PictureID] = tempPictureCDC;
                }
                else
                {
                    WindOINV3.PictureManager.PictureManager.Default.PictureDataPool[pictureRefCDC.PictureID] = tempPictureCDC;
                }
                bitmap.Save(l_sPictureFilePath, ImageFormat.Bmp);
                bitmap.Dispose();
            }

            FileStream imageFileStream = File.Open(l_sPictureFilePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
            // Rounds the buffer up to a multiple of 4: a 1001-byte file gives 1001 + (4 - 1) % 4 =
            // 1004, and a 1000-byte file stays 1000. The padding bytes stay zero.
            byte[] fileData = new byte[imageFileStream.Length + (4 - (imageFileStream.Length % 4)) % 4];

            tempMyBitmapDataStruct.uiBitmapDataSize = (uint)fileData.Length;
            // The 12-byte header plus the padded data. With a 1001-byte file and aligned string
            // lengths of 8 and 8, this is 1016 and the chunk total is 1016 + 12 + 16 = 1044.
            uint l_uiBitmapDataTotalLength = 12 + tempMyBitmapDataStruct.uiBitmapDataSize;
            uint l_uiDynamicTotalFileSize = l_uiBitmapDataTotalLength + 4 + 4 + 4 + (uint)l_iFolderName4nLen + (uint)l_iFileName4nLen;
            bitmapDataPointer += l_uiDynamicTotalFileSize;
            tmpDataFileStream.WriteUInt(l_uiDynamicTotalFileSize);
            tmpDataFileStream.WriteUInt(l_uiBitmapDataTotalLength);

            #region --- fill header structure --- writing within b2f file format  
            tmpDataFileStream.WriteUInt(tempMyBitmapDataStruct.uiBitmapDataSize);
            tmpDataFileStream.WriteShort(tempMyBitmapDataStruct.nBitmapSizeX);
            tmpDataFileStream.WriteShort(tempMyBitmapDataStruct.nBitmapSizeY);
            tmpDataFileStream.WriteByte(tempMyBitmapDataStruct.byCompression);
            tmpDataFileStream.WriteByte(tempMyBitmapDataStruct.byNoOfColors);
            tmpDataFileStream.WriteShort(tempMyBitmapDataStruct.nPictureKind);
            #endregion

            // Only the real file length is read; the padding written after it is the zeroed tail
            // of the buffer.
            imageFileStream.Read(fileData, 0, (int)imageFileStream.Length);

            tmpDataFileStream.Write(fileData);
            imageFileStream.Close();
            imageFileStream.Dispose();
        }
        #endregion

        #endregion


        /// <summary>
        /// Recreates the INI from scratch, so any earlier content is lost, and replaces the cached
        /// profile with the new empty file before adding the LIB section. Errors are logged and not
        /// rethrown.
        /// </summary>
        public void CreatePictureINIFIle(PictureBrowserCDC pictureBrowserCDC)
        {
            try
            {
                if (File.Exists(m_sProjectPath + "PICTUREMANAGER.INI"))
                {
                    File.Delete(m_sProjectPath + "PICTUREMANAGER.INI");
                }
                File.Open(m_sProjectPath + "PICTUREMANAGER.INI", FileMode.CreateNew, FileAccess.ReadWrite).Close();
                WindOINV3.ConfigurationManager.Configuration.Default.Profiles.Remove("PICTUREMANAGER.INI");
                WindOINV3.ConfigurationManager.Configuration.AddProfile(m_sProjectPath + "PICTUREMANAGER.INI");
                int tmpPictureLibCDCListCnt = pictureBrowserCDC.PictureLibCDCList.Count;
                string lastSelectedBook = pictureBrowserCDC.LastSelectedBookName;
                Configuration.Default.Profiles["PICTUREMANAGER.INI"].AddSection("LIB");
                Configuration.Default.Profiles["PICTUREMANAGER.INI"].Sections["LIB"].KeyValueItem.Add("LASTLNM", lastSelectedBook);
                WindOINV3.ConfigurationManager.Configuration.Default.Profiles["PICTUREMANAGER.INI"].Write();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);
            }
        }


        /// <summary>
        /// Loads the INI profile from the current folder, reads the last selected library name
        /// (empty if missing), then passes the filled browser to PictureManager.
        /// </summary>
        public void ReadPictureINIFile(PictureBrowserCDC pictureBrowserCDC)
        {
            WindOINV3.ConfigurationManager.Configuration.AddProfile(m_sProjectPath + "PICTUREMANAGER.INI");
            pictureBrowserCDC.LastSelectedBookName = Configuration.Default.Profiles["PICTUREMANAGER.INI"].GetValue("LIB", "LASTLNM", "");
            WindOINV3.PictureManager.PictureManager.Default.SetPictureData(ref pictureBrowserCDC);
        }
        #endregion

        /// <summary>
        /// The result of CreateBitmapDataFile is not passed on, so any failure reaches the caller
        /// only as an exception.
        /// </summary>
        public void SaveBitmapDataFile(PictureBrowserCDC _pictureBrowserCDC,bool isPartLib=false)
        {
            this.pictureBrowserCDC = _pictureBrowserCDC;
            CreateBitmapDataFile(pictureBrowserCDC, isPartLib);
        }

        /// <summary>
        /// Keeps the browser for later use and writes the INI from it.
        /// </summary>
        public void SaveBitmapINIFile(PictureBrowserCDC pictureBrowserCDC)
        {
            this.pictureBrowserCDC = pictureBrowserCDC;
            CreatePictureINIFIle(pictureBrowserCDC);
        }
    }

}

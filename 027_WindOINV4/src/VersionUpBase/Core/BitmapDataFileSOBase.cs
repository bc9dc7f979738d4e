/*
 * Converts a project's picture table file by reading it into a list of PictureInfoBase objects and
 * writing that list out again. ReadData parses a 12-byte header, an index of 8-byte entries and
 * then one data block per entry, and puts each picture's image file into the temporary LIB folder.
 * GetData fills each entry's file path, and SaveBitmapDataFile writes the header, index and blocks
 * to bitmapFilePath. The readers share indexDataRange and bitmapDataStruct and fill
 * pictureInfolist, so the calls must run in that order. The base VersionUp does nothing; virtual
 * members let version subclasses change parsing and add hooks.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class BitmapDataFileSOBase : FileSerializationObjectBase
    {
        /// <summary>
        /// Output path: the temporary folder, the project name and the bitmap data extension from
        /// the project configuration.
        /// </summary>
        protected string bitmapFilePath;
        /// <summary>
        /// Header fields from the old file; ReadData fills them, and writing ignores them because
        /// it builds its own header.
        /// </summary>
        protected INDEXDATA_HEADERRANGE_STRUCT indexDataHeaderRangeStruct;
        /// <summary>
        /// One entry per picture in file order; ReadData sizes it from the header, and entry i
        /// describes the i-th item added to pictureInfolist.
        /// </summary>
        protected INDEXDATARANGE_STRUCT[] indexDataRange;
        /// <summary>
        /// Scratch header of the embedded image most recently read by ReadImageData;
        /// ReadPictureData copies it into its picture right away, because the next read overwrites
        /// it.
        /// </summary>
        protected BITMAPDATA_HEADERRANGE_STRUCT bitmapDataStruct;
        /// <summary>
        /// Null until ReadData runs; GetData and SaveBitmapDataFile need it filled.
        /// </summary>
        protected List<PictureInfoBase> pictureInfolist;
        protected string projectName;
        /// <summary>
        /// Temporary folder plus a trailing separator; pictures live in its LIB subfolder.
        /// </summary>
        protected string projectPath;

        public BitmapDataFileSOBase(string projectName)
        {
            // All output paths are rooted in the temporary folder, the same folder CopyPicture
            // writes new pictures to.
            this.projectPath = SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
            this.bitmapFilePath = this.projectPath + projectName + "." + ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn();
            this.indexDataHeaderRangeStruct = new INDEXDATA_HEADERRANGE_STRUCT();
            this.bitmapDataStruct = new BITMAPDATA_HEADERRANGE_STRUCT();
        }

        /// <summary>
        /// The base performs no conversion and reports success; a subclass overrides this to run
        /// ReadData, GetData and SaveBitmapDataFile.
        /// </summary>
        public override bool VersionUp()
        {
            return true;
        }

        /// <summary>
        /// Reads the header and index, makes sure the LIB folder exists, then parses the picture
        /// blocks that follow the index in order; the reader is disposed when done.
        /// </summary>
        protected virtual void ReadData(FileStream filestream)
        {
            using (BinaryReaderEx binaryReader = new BinaryReaderEx(filestream))
            {
                this.pictureInfolist = new List<PictureInfoBase>();
                uint indexTableRangePointer = binaryReader.ReadUInt();
                this.indexDataHeaderRangeStruct.Signature = binaryReader.ReadUInt();
                this.indexDataHeaderRangeStruct.FileID = binaryReader.ReadShort();
                this.indexDataHeaderRangeStruct.FileRevisionNo = binaryReader.ReadShort();
                int headerSize = 12;
                // The first uint is the offset where the index ends: 12 header bytes come first
                // and each entry takes 8 bytes, so 36 gives (36 - 12) / 8 = 3 pictures; values
                // under 20 give no entries, and 4 or less gives a negative length, so the
                // allocation throws.
                int length = ((int)indexTableRangePointer - headerSize) / 8;
                this.indexDataRange = new INDEXDATARANGE_STRUCT[length];
                // Entries are read back to back; their BitmapDataPointer values are stored but
                // never used to seek, since blocks are read sequentially after the index.
                for (int index = 0; index < length; ++index)
                {
                    this.indexDataRange[index].PictureNumber = binaryReader.ReadShort();
                    this.indexDataRange[index].Storage = binaryReader.ReadByte();
                    this.indexDataRange[index].Option = binaryReader.ReadByte();
                    this.indexDataRange[index].BitmapDataPointer = binaryReader.ReadUInt();
                }
                // Created before any block is read because CopyPicture copies or writes pictures
                // into this same LIB folder under the temporary folder.
                string path = this.projectPath + "LIB\\";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                this.ReadPictureDatas(binaryReader, length);
            }
        }

        /// <summary>
        /// Each block begins with two uints, block size and data size, which are skipped unchecked;
        /// the next uint is peeked and the position rewound, and only when it equals 0x02010000
        /// does the NMF reader get the block, otherwise ReadPictureData does.
        /// </summary>
        protected virtual void ReadPictureDatas(BinaryReaderEx binaryReader, int noOfPictures)
        {
            for (int index = 0; index < noOfPictures; ++index)
            {
                binaryReader.BaseStream.Position += 8L;
                if (binaryReader.ReadUInt() == 33619968U /*0x02010000*/)
                {
                    binaryReader.BaseStream.Position -= 4L;
                    this.ReadNMFImageData(binaryReader, index);
                }
                else
                {
                    binaryReader.BaseStream.Position -= 4L;
                    this.ReadPictureData(binaryReader, index);
                }
            }
        }

        /// <summary>
        /// Builds the entry for an NMF block: number and storage come from the index, and the NMF
        /// object from SerializationManagerBase.Default parses the rest. The entry keeps that
        /// object so WriteNMFData can write the block back.
        /// </summary>
        protected virtual void ReadNMFImageData(BinaryReaderEx binaryReader, int index)
        {
            PictureInfoBase picinfo = new PictureInfoBase();
            picinfo.PictureNo = (int)this.indexDataRange[index].PictureNumber;
            picinfo.StorageOption = this.indexDataRange[index].Storage;
            NMFDataFileSOBase singleNmfso = SerializationManagerBase.Default.GetSingleNMFSO();
            singleNmfso.ReadNMFDataFromB2F(binaryReader, this.projectPath, ref picinfo);
            picinfo.NMFDataFileSO = singleNmfso;
            BITMAPDATA_HEADERRANGE_STRUCT pictureDetails = picinfo.PictureDetails;
            // Kind 1 is what CreatB2FFile checks to send a stored picture to WriteNMFData; the
            // details are read, changed and assigned back as a whole so the property keeps the new
            // kind.
            pictureDetails.PictureKind = (short)1;
            picinfo.PictureDetails = pictureDetails;
            this.pictureInfolist.Add(picinfo);
        }

        /// <summary>
        /// Storage 0 means the image bytes are embedded in the block; any other value leaves a
        /// single placeholder uint before the transparent colour and the two names.
        /// </summary>
        protected virtual void ReadPictureData(BinaryReaderEx binaryReader, int index)
        {
            byte[] imageData = (byte[])null;
            if ((int)this.indexDataRange[index].Storage == 0)
                imageData = this.ReadImageData(binaryReader);
            else
                binaryReader.ReadUInt();
            PictureInfoBase picinfo = new PictureInfoBase();
            picinfo.TransparentColor = binaryReader.ReadUInt();
            // Names are read with the reader's parameterless ReadString; the V0112 override reads
            // them as UTF-8, which is how CreatB2FFile writes them.
            picinfo.PictureName = binaryReader.ReadString();
            picinfo.LibraryName = binaryReader.ReadString();
            picinfo.PictureNo = (int)this.indexDataRange[index].PictureNumber;
            picinfo.StorageOption = this.indexDataRange[index].Storage;
            if ((int)this.indexDataRange[index].Storage == 0)
            {
                // Relies on ReadImageData having just filled bitmapDataStruct for this same
                // picture.
                picinfo.PictureDetails = this.bitmapDataStruct;
                this.CopyPicture(ref picinfo, index, true, imageData);
            }
            else
            {
                // Without embedded bytes, the picture is copied only if it exists in the old
                // project's LIB folder. If it then exists in the new LIB folder and its name does
                // not end in .NMF (a case-sensitive check), its size and kind come from the file
                // itself; otherwise PictureDetails stays at its default.
                this.CopyPicture(ref picinfo, index, false, (byte[])null);
                if (!picinfo.PictureName.EndsWith(".NMF") && File.Exists(this.projectPath + "LIB\\" + picinfo.PictureName))
                {
                    BITMAPDATA_HEADERRANGE_STRUCT imgDetails = new BITMAPDATA_HEADERRANGE_STRUCT();
                    this.SetImageDetails(ref imgDetails, picinfo.PictureName);
                    picinfo.PictureDetails = imgDetails;
                }
            }
            this.pictureInfolist.Add(picinfo);
        }

        /// <summary>
        /// Reads the 12-byte image header (size, width, height, compression, colour count, kind)
        /// and then exactly BitmapDataSize bytes; the block carries no picture size, so PictureSize
        /// is set to 0.
        /// </summary>
        protected virtual byte[] ReadImageData(BinaryReaderEx binaryReader)
        {
            this.bitmapDataStruct.BitmapDataSize = binaryReader.ReadUInt();
            this.bitmapDataStruct.BitmapSizeX = binaryReader.ReadShort();
            this.bitmapDataStruct.BitmapSizeY = binaryReader.ReadShort();
            this.bitmapDataStruct.Compression = binaryReader.ReadByte();
            this.bitmapDataStruct.NoOfColors = binaryReader.ReadByte();
            this.bitmapDataStruct.PictureKind = binaryReader.ReadShort();
            this.bitmapDataStruct.PictureSize = 0L;
            // A size above int.MaxValue turns negative in the cast and ReadBytes throws.
            return binaryReader.ReadBytes((int)this.bitmapDataStruct.BitmapDataSize);
        }

        /// <summary>
        /// Fills size, width and height from the library file's header via
        /// Helper.GetOnlyHeadInfoImage, disposes the image at once, and sets the kind from the
        /// extension.
        /// </summary>
        protected void SetImageDetails(ref BITMAPDATA_HEADERRANGE_STRUCT imgDetails, string imgName)
        {
            FileInfo fileInfo = new FileInfo(this.projectPath + "LIB\\" + imgName);
            long pictureSize = 0;
            Image onlyHeadInfoImage = Helper.GetOnlyHeadInfoImage(fileInfo.FullName, out pictureSize);
            imgDetails.PictureSize = pictureSize;
            // Width and height are cast to short, so dimensions above 32767 wrap.
            imgDetails.BitmapSizeX = (short)onlyHeadInfoImage.Width;
            imgDetails.BitmapSizeY = (short)onlyHeadInfoImage.Height;
            onlyHeadInfoImage.Dispose();
            // Matching is case-insensitive, e.g. photo.Jpg gives kind 3; extensions other than
            // .BMP, .JPEG and .JPG leave PictureKind unchanged.
            switch (fileInfo.Extension.ToUpperInvariant())
            {
                case ".BMP":
                    imgDetails.PictureKind = (short)2;
                    break;
                case ".JPEG":
                case ".JPG":
                    imgDetails.PictureKind = (short)3;
                    break;
            }
        }

        /// <summary>
        /// Places the picture in the new LIB folder. A file in the old project's LIB folder is
        /// copied over any file already there, and the embedded bytes are written only when no such
        /// file exists; with neither, nothing is written. UpdatePicture then runs with both paths.
        /// </summary>
        protected virtual void CopyPicture(ref PictureInfoBase picinfo, int index, bool setPictureKind, byte[] imageData)
        {
            try
            {
                string oldPicturePath = SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar.ToString() + "LIB\\" + picinfo.PictureName;
                string newPicturePath = SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar.ToString() + "LIB\\" + picinfo.PictureName;
                // Both paths are checked first, so a name such as ..\x.bmp that resolves outside a
                // LIB folder throws before any file is touched.
                BitmapDataFileSOBase.EnsureInsideFolder(SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar.ToString() + "LIB\\", oldPicturePath);
                BitmapDataFileSOBase.EnsureInsideFolder(SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar.ToString() + "LIB\\", newPicturePath);
                if (File.Exists(oldPicturePath))
                    File.Copy(oldPicturePath, newPicturePath, true);
                else if (imageData != null)
                    File.WriteAllBytes(newPicturePath, imageData);
                this.UpdatePicture(ref picinfo, oldPicturePath, newPicturePath, index, setPictureKind);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller still adds the picture to the
                // list even if no file was placed.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
        }

        /// <summary>
        /// Throws IOException unless path, after full-path resolution, lies under folder; the
        /// comparison is ordinal and case-insensitive.
        /// </summary>
        private static void EnsureInsideFolder(string folder, string path)
        {
            // Exactly one trailing separator is appended, so a sibling such as LIB2 does not pass
            // as being under LIB, and the folder path itself without a trailing separator does not
            // match.
            string folderFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            if (!fullPath.StartsWith(folderFull, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Picture path is outside the picture library folder: " + path);
        }

        /// <summary>
        /// Hook called after each copy with the old and new picture paths; the base does nothing.
        /// </summary>
        protected virtual void UpdatePicture(
          ref PictureInfoBase picinfo,
          string picturePath,
          string newPicturePath,
          int index,
          bool setPictureKind)
        {
        }

        /// <summary>
        /// Post-read step; in the base it only refreshes picture information.
        /// </summary>
        protected virtual void GetData()
        {
            this.SetPictureInformation();
        }

        /// <summary>
        /// Points every entry at its file in the LIB folder and sets PictureSize to 0 when that
        /// file is missing; the details are read and assigned back so the change is kept.
        /// </summary>
        protected virtual void SetPictureInformation()
        {
            foreach (PictureInfoBase pictureInfo in this.pictureInfolist)
            {
                pictureInfo.PictureFilePath = this.projectPath + "LIB\\" + pictureInfo.PictureName;
                BITMAPDATA_HEADERRANGE_STRUCT pictureDetails = pictureInfo.PictureDetails;
                if (!File.Exists(pictureInfo.PictureFilePath))
                    pictureDetails.PictureSize = 0L;
                pictureInfo.PictureDetails = pictureDetails;
            }
        }

        /// <summary>
        /// Writes the new file with FileMode.Create, replacing any existing file. Space for the
        /// header and index is reserved first, the data blocks are appended, and then the header
        /// and the index collected in memory are written at the start. Needs pictureInfolist filled
        /// by ReadData.
        /// </summary>
        public virtual bool SaveBitmapDataFile()
        {
            using (FileStream dataFileStream = File.Open(this.bitmapFilePath, FileMode.Create, FileAccess.Write))
            {
                using (MemoryStream indexWriterStream = new MemoryStream())
                {
                    // 12 header bytes plus 8 per index entry; three pictures give 8 * 3 + 12 = 36,
                    // which ReadData turns back into (36 - 12) / 8 = 3 entries. An empty list
                    // gives 12.
                    uint length = (uint)(8 * this.pictureInfolist.Count + 4 + 4) + 4U;
                    // Extending the file and seeking to its end makes the first block start right
                    // after the reserved area.
                    dataFileStream.SetLength((long)length);
                    dataFileStream.Seek(0L, SeekOrigin.End);
                    // Starts at 0 and grows by each block size, so pointers are offsets from the
                    // end of the index, not from the start of the file.
                    uint bitmapDataPointer = 0;
                    using (BinaryWriterEx indexWriter = new BinaryWriterEx((Stream)indexWriterStream))
                    {
                        using (BinaryWriterEx dataWriter = new BinaryWriterEx((Stream)dataFileStream))
                        {
                            for (int i = 0; i < this.pictureInfolist.Count; ++i)
                                this.CreatB2FFile(this.pictureInfolist[i], indexWriter, dataWriter, ref bitmapDataPointer);
                            dataFileStream.Seek(0L, SeekOrigin.Begin);
                            using (BinaryWriterEx binaryWriter = new BinaryWriterEx((Stream)dataFileStream))
                            {
                                // Header fields in the order ReadData expects: index end offset,
                                // the value read back as Signature, FileID, and revision 0.
                                binaryWriter.Write(length);
                                binaryWriter.WriteUInt(305419896U);
                                // FileID is 9 when the current OI type's IsKeepC2fFile returns
                                // true, and 41 otherwise.
                                if (CurrentOITypeHelper.Instance.CurrentOIType.IsKeepC2fFile())
                                    binaryWriter.WriteShort((short)9);
                                else
                                    binaryWriter.WriteShort((short)41);
                                binaryWriter.WriteShort((short)0);
                                indexWriterStream.Seek(0L, SeekOrigin.Begin);
                                // The index bytes land directly after the 12-byte header and fill
                                // the reserved area exactly.
                                indexWriterStream.WriteTo((Stream)dataFileStream);
                                binaryWriter.Close();
                                dataFileStream.Close();
                                indexWriterStream.Close();
                                dataFileStream.Dispose();
                                indexWriterStream.Dispose();
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes one picture: its 8-byte index entry goes to the index writer and its block to the
        /// data writer; bitmapDataPointer is recorded before the block and then advanced by the
        /// block size.
        /// </summary>
        public void CreatB2FFile(
          PictureInfoBase pictureInfo,
          BinaryWriterEx indexBinaryWriter,
          BinaryWriterEx dataFileBinaryWriter,
          ref uint bitmapDataPointer)
        {
            INDEXDATARANGE_STRUCT indexDataRangStruct = new INDEXDATARANGE_STRUCT();
            indexDataRangStruct.PictureNumber = (short)pictureInfo.PictureNo;
            indexDataRangStruct.Storage = pictureInfo.StorageOption;
            // Position 0 of Option is set from IsTransparent; the Option value read from the old
            // file is not used here.
            BitOperations.SetBitAtPosition(ref indexDataRangStruct.Option, 0, pictureInfo.IsTransparent);
            indexDataRangStruct.BitmapDataPointer = bitmapDataPointer;
            indexBinaryWriter.WriteShort(indexDataRangStruct.PictureNumber);
            indexBinaryWriter.WriteByte(indexDataRangStruct.Storage);
            indexBinaryWriter.WriteByte(indexDataRangStruct.Option);
            indexBinaryWriter.WriteUInt(indexDataRangStruct.BitmapDataPointer);
            string pictureName = pictureInfo.PictureName;
            // Both names are counted in UTF-8 bytes and rounded by Get4nAlignedTextLength; these
            // lengths enter the block size.
            int libraryName4nLen = Helper.Get4nAlignedTextLength(Encoding.UTF8.GetByteCount(pictureInfo.LibraryName));
            int pictureName4nLen = Helper.Get4nAlignedTextLength(Encoding.UTF8.GetByteCount(pictureName));
            // A linked picture (storage not 0) gets a block with data size 4 and a zero uint.
            // Embedded pictures of kind 1 go to WriteNMFData, and all other embedded pictures go
            // to WriteImageData.
            if ((int)pictureInfo.StorageOption != 0)
            {
                uint dataSize = 4;
                // The block size counts the block size, data size and transparent colour fields
                // plus the data and both names: 4 + 4 + 4 + 4 + L + P, i.e. 16 plus the two
                // aligned name lengths.
                uint blockSize = (uint)((int)dataSize + 4 + 4 + 4 + libraryName4nLen + pictureName4nLen);
                bitmapDataPointer += blockSize;
                dataFileBinaryWriter.WriteUInt(blockSize);
                dataFileBinaryWriter.WriteUInt(dataSize);
                dataFileBinaryWriter.WriteUInt(0U);
            }
            else if (pictureInfo.PictureDetails.PictureKind == 1)
                this.WriteNMFData(pictureInfo, ref bitmapDataPointer, dataFileBinaryWriter, libraryName4nLen, pictureName4nLen);
            else
                this.WriteImageData(pictureInfo, ref bitmapDataPointer, dataFileBinaryWriter, libraryName4nLen, pictureName4nLen);
            // The transparent colour is recomputed from the LIB file and IsTransparent rather than
            // taken from TransparentColor; the two names follow it in every branch.
            dataFileBinaryWriter.WriteUInt(WindOINV3.PictureManager.PictureManager.Default.GetPictureTransparentColor(this.projectPath + "LIB\\" + pictureName, pictureInfo.IsTransparent));
            dataFileBinaryWriter.WriteString(pictureName, Encoding.UTF8, 0, false);
            dataFileBinaryWriter.WriteString(pictureInfo.LibraryName, Encoding.UTF8, 0, false);
        }

        /// <summary>
        /// Hands the whole block to the NMF object attached to the entry, with the library and
        /// picture name lengths and bitmapDataPointer by reference; an entry without such an object
        /// throws here.
        /// </summary>
        protected virtual void WriteNMFData(
          PictureInfoBase pictureInfo,
          ref uint bitmapDataPointer,
          BinaryWriterEx dataFileStream,
          int folderName4nLen,
          int fileName4nLen)
        {
            pictureInfo.NMFDataFileSO.WriteNMFDataToB2F(pictureInfo, ref bitmapDataPointer, ref dataFileStream, folderName4nLen, fileName4nLen);
        }

        /// <summary>
        /// Writes an embedded-image block from PictureDetails and the current LIB file contents,
        /// padded to a multiple of 4 bytes.
        /// </summary>
        protected virtual void WriteImageData(
          PictureInfoBase pictureInfo,
          ref uint bitmapDataPointer,
          BinaryWriterEx dataFileStream,
          int folderName4nLen,
          int fileName4nLen)
        {
            // BitmapDataSize is not copied; it is recomputed from the file length below.
            BITMAPDATA_HEADERRANGE_STRUCT headerrangeStruct = new BITMAPDATA_HEADERRANGE_STRUCT(true);
            headerrangeStruct.BitmapSizeX = pictureInfo.PictureDetails.BitmapSizeX;
            headerrangeStruct.BitmapSizeY = pictureInfo.PictureDetails.BitmapSizeY;
            headerrangeStruct.Compression = pictureInfo.PictureDetails.Compression;
            headerrangeStruct.PictureKind = pictureInfo.PictureDetails.PictureKind;
            headerrangeStruct.NoOfColors = pictureInfo.PictureDetails.NoOfColors;
            FileInfo fileInfo = new FileInfo(this.projectPath + "LIB\\" + pictureInfo.PictureName);
            BitmapDataFileSOBase.EnsureInsideFolder(this.projectPath + "LIB\\", fileInfo.FullName);
            // A missing file is read as an empty stream, which gives a block with no image bytes.
            using (Stream fileStream = File.Exists(fileInfo.FullName) ? (Stream)File.Open(fileInfo.FullName, FileMode.Open, FileAccess.Read) : new MemoryStream())
            {
                // Rounds up to a multiple of 4 with zero padding: a 10-byte file gives 10 + (4 -
                // 2) % 4 = 12, and an 8-byte file gives 8 + 0 = 8 because the outer % 4 turns a
                // pad of 4 into 0.
                byte[] buffer = new byte[(int)(fileStream.Length + ((4L - fileStream.Length % 4L) % 4L))];
                headerrangeStruct.BitmapDataSize = (uint)buffer.Length;
                // 12 covers the image header written below (4 + 2 + 2 + 1 + 1 + 2 bytes); the
                // 10-byte file gives a data size of 24 and a block size of 36 plus the name
                // lengths.
                uint dataSize = 12 + headerrangeStruct.BitmapDataSize;
                uint blockSize = (uint)((int)dataSize + 4 + 4 + 4 + folderName4nLen + fileName4nLen);
                bitmapDataPointer += blockSize;
                dataFileStream.WriteUInt(blockSize);
                dataFileStream.WriteUInt(dataSize);
                dataFileStream.WriteUInt(headerrangeStruct.BitmapDataSize);
                dataFileStream.WriteShort(headerrangeStruct.BitmapSizeX);
                dataFileStream.WriteShort(headerrangeStruct.BitmapSizeY);
                dataFileStream.WriteByte(headerrangeStruct.Compression);
                dataFileStream.WriteByte(headerrangeStruct.NoOfColors);
                dataFileStream.WriteShort(headerrangeStruct.PictureKind);
                // Only the real file length is read; the padding bytes stay zero.
                fileStream.Read(buffer, 0, (int)fileStream.Length);
                dataFileStream.Write(buffer);
                fileStream.Close();
                fileStream.Dispose();
            }
        }
    }
}

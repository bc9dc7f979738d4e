/*
 * Runs the whole picture-table conversion for this format. VersionUp opens the old project's .b2f
 * file, calls the inherited ReadData, then GetData, then SaveBitmapDataFile, and logs any
 * exception and returns false. Picture and library names are read as UTF-8, and NMF blocks are
 * parsed by the V0112 NMF object. On save it reuses the index entries read from the old file,
 * replacing only each BitmapDataPointer, and writes the stored transparent colour instead of
 * recomputing it.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.IO;
using System.Text;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class BitmapDataFileSOBaseV0112 : BitmapDataFileSOBase
    {
        public BitmapDataFileSOBaseV0112(string projectName)
          : base(projectName)
        {
        }

        /// <summary>
        /// Opens the old project's .b2f file in the old temporary folder and runs read, fill and
        /// save in that order; true means the save returned, and any exception is logged and gives
        /// false.
        /// </summary>
        public override bool VersionUp()
        {
            bool isSuccess = false;
            FileStream filestream = (FileStream)null;
            try
            {
                filestream = File.Open(SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar.ToString() + SerializationManagerBase.Default.OldProjectName + ".b2f", FileMode.Open, FileAccess.Read);
                this.ReadData(filestream);
                // FileStream.Close can be called repeatedly without error, so the stream is closed
                // here and again in finally.
                filestream.Close();
                this.GetData();
                this.SaveBitmapDataFile();
                isSuccess = true;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), (Exception)null);
            }
            finally
            {
                filestream?.Close();
            }
            return isSuccess;
        }

        /// <summary>
        /// Same block layout as the base, but both names are decoded as UTF-8 to match how
        /// CreatB2FFile writes them.
        /// </summary>
        protected override void ReadPictureData(BinaryReaderEx binaryReader, int index)
        {
            byte[] imageData = (byte[])null;
            if ((int)this.indexDataRange[index].Storage == 0)
                imageData = this.ReadImageData(binaryReader);
            else
                binaryReader.ReadUInt();
            PictureInfoBase picinfo = new PictureInfoBase();
            picinfo.TransparentColor = binaryReader.ReadUInt();
            picinfo.PictureName = binaryReader.ReadString(Encoding.UTF8);
            picinfo.LibraryName = binaryReader.ReadString(Encoding.UTF8);
            picinfo.PictureNo = (int)this.indexDataRange[index].PictureNumber;
            picinfo.StorageOption = this.indexDataRange[index].Storage;
            if ((int)this.indexDataRange[index].Storage == 0)
            {
                picinfo.PictureDetails = this.bitmapDataStruct;
                this.CopyPicture(ref picinfo, index, true, imageData);
            }
            else
            {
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
        /// Same as the base version, except that the NMF object comes from GetSingleNMFSOV0112 and
        /// is stored through its base type.
        /// </summary>
        protected override void ReadNMFImageData(BinaryReaderEx binaryReader, int index)
        {
            PictureInfoBase picinfo = new PictureInfoBase();
            picinfo.PictureNo = (int)this.indexDataRange[index].PictureNumber;
            picinfo.StorageOption = this.indexDataRange[index].Storage;
            NMFDataFileSOBaseV0112 singleNmfsov0112 = SerializationManagerBase.Default.GetSingleNMFSOV0112();
            singleNmfsov0112.ReadNMFDataFromB2F(binaryReader, this.projectPath, ref picinfo);
            picinfo.NMFDataFileSO = (NMFDataFileSOBase)singleNmfsov0112;
            BITMAPDATA_HEADERRANGE_STRUCT pictureDetails = picinfo.PictureDetails;
            pictureDetails.PictureKind = (short)1;
            picinfo.PictureDetails = pictureDetails;
            this.pictureInfolist.Add(picinfo);
        }

        /// <summary>
        /// Same file layout and write order as the base method; the only change is the call to the
        /// index-based CreatB2FFile overload, which reuses the index entries read from the old
        /// file.
        /// </summary>
        public override bool SaveBitmapDataFile()
        {
            using (FileStream dataFileStream = File.Open(this.bitmapFilePath, FileMode.Create, FileAccess.Write))
            {
                using (MemoryStream indexWriterStream = new MemoryStream())
                {
                    uint length = (uint)(8 * this.pictureInfolist.Count + 4 + 4) + 4U;
                    dataFileStream.SetLength((long)length);
                    dataFileStream.Seek(0L, SeekOrigin.End);
                    uint bitmapDataPointer = 0;
                    using (BinaryWriterEx indexWriter = new BinaryWriterEx((Stream)indexWriterStream))
                    {
                        using (BinaryWriterEx dataWriter = new BinaryWriterEx((Stream)dataFileStream))
                        {
                            for (int index = 0; index < this.pictureInfolist.Count; ++index)
                                this.CreatB2FFile(index, indexWriter, dataWriter, ref bitmapDataPointer);
                            dataFileStream.Seek(0L, SeekOrigin.Begin);
                            using (BinaryWriterEx binaryWriter = new BinaryWriterEx((Stream)dataFileStream))
                            {
                                binaryWriter.Write(length);
                                binaryWriter.WriteUInt(305419896U);
                                if (CurrentOITypeHelper.Instance.CurrentOIType.IsKeepC2fFile())
                                    binaryWriter.WriteShort((short)9);
                                else
                                    binaryWriter.WriteShort((short)41);
                                binaryWriter.WriteShort((short)0);
                                indexWriterStream.Seek(0L, SeekOrigin.Begin);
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
        /// This overload takes an index instead of replacing the base method. It writes the old
        /// file's index entry i with only BitmapDataPointer replaced, so picture number, storage
        /// and Option stay as read. It relies on pictureInfolist[i] and indexDataRange[i]
        /// describing the same picture, which holds after a completed ReadData because each index
        /// entry adds one list item in order.
        /// </summary>
        public void CreatB2FFile(
          int index,
          BinaryWriterEx indexBinaryWriter,
          BinaryWriterEx dataFileBinaryWriter,
          ref uint bitmapDataPointer)
        {
            PictureInfoBase picinfo = this.pictureInfolist[index];
            // The index array is updated in place, so after saving it holds the new pointers.
            this.indexDataRange[index].BitmapDataPointer = bitmapDataPointer;
            indexBinaryWriter.WriteShort(this.indexDataRange[index].PictureNumber);
            indexBinaryWriter.WriteByte(this.indexDataRange[index].Storage);
            indexBinaryWriter.WriteByte(this.indexDataRange[index].Option);
            indexBinaryWriter.WriteUInt(this.indexDataRange[index].BitmapDataPointer);
            string pictureName = picinfo.PictureName;
            int libraryName4nLen = Helper.Get4nAlignedTextLength(Encoding.UTF8.GetByteCount(picinfo.LibraryName));
            int pictureName4nLen = Helper.Get4nAlignedTextLength(Encoding.UTF8.GetByteCount(pictureName));
            // Block sizes and branches match the base CreatB2FFile.
            if ((int)picinfo.StorageOption != 0)
            {
                uint dataSize = 4;
                uint blockSize = (uint)((int)dataSize + 4 + 4 + 4 + libraryName4nLen + pictureName4nLen);
                bitmapDataPointer += blockSize;
                dataFileBinaryWriter.WriteUInt(blockSize);
                dataFileBinaryWriter.WriteUInt(dataSize);
                dataFileBinaryWriter.WriteUInt(0U);
            }
            else if (picinfo.PictureDetails.PictureKind == 1)
                this.WriteNMFData(picinfo, ref bitmapDataPointer, dataFileBinaryWriter, libraryName4nLen, pictureName4nLen);
            else
                this.WriteImageData(picinfo, ref bitmapDataPointer, dataFileBinaryWriter, libraryName4nLen, pictureName4nLen);
            // Writes the colour read from the old block instead of recomputing it from the LIB
            // file.
            dataFileBinaryWriter.WriteUInt(picinfo.TransparentColor);
            dataFileBinaryWriter.WriteString(pictureName, Encoding.UTF8, 0, false);
            dataFileBinaryWriter.WriteString(picinfo.LibraryName, Encoding.UTF8, 0, false);
        }
    }
}

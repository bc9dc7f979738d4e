/*
 * Reads and writes NMF vector picture files, which hold a part-library header, a layer header, a
 * run of shape and text records, a four-byte version block, then UTF-8 file and folder names.
 * Saving picks a serializer for each IComponent by its ComponentType, sizes both headers from
 * those serializers, then writes every block in order to one stream. Loading checks the version
 * block first; files typed NV2 or NV4 are copied to a temp file with the version restamped, and
 * NV2 vector records also get four extra bytes, before the copy is parsed into serializers and
 * components. The same header and record writers also embed a picture in a B2F stream, and the
 * readers rebuild an NMF from one. componentList, shapeDataSerializer, the header structs and
 * VectorDataObjectSize are shared state that each save or load overwrites.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using WindOINV3.Serialization.Shapes;
using WindOINV3.Common.Enums;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.ProjectDB;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Common.MultiOIType;
using WindOINV3.CDC;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// This class is used to save data in NMF file.
    /// </summary>
    public class NMFDataFileSO
    {
        /// <summary>
        /// Components in file order. Entries are added one per serializer in shapeDataSerializer,
        /// at the same index, both when saving and when reading.
        /// </summary>
        protected List<IComponent> componentList;
        /// <summary>
        /// Serializers written and read in this order; their count becomes the layer header's
        /// DataNumber.
        /// </summary>
        protected List<IScreenEntitySerializer> shapeDataSerializer;
        private string filePathNMF;
        private int widthOfNMF;
        private int heightOfNMF;
        /// <summary>
        /// Handed to every shape and text serializer built during a save.
        /// </summary>
        private Point NMFStartPoint;
        /// <summary>
        /// Written right after the file path; after a load it holds the folder string read from the
        /// file.
        /// </summary>
        private string folderNameNMF;
        private bool isPartLibrary;
        /// <summary>
        /// Header structs are kept as fields so the sizes computed before writing, or the values
        /// read, survive between the set, write and read steps.
        /// </summary>
        private PART_LIBRARY_DATA_STRUCT partLibraryDataStruct;
        private LAYER_DATA_STRUCT layerDataStruct;
        private VERSION_NO_STRUCT versionNoStruct;

        public List<IComponent> ComponentList
        {
            get { return this.componentList; }
            set { this.componentList = value; }
        }

        public List<IScreenEntitySerializer> ShapeDataSerializer
        {
            get { return this.shapeDataSerializer; }
            set { this.shapeDataSerializer = value; }
        }

        public string FilePathNMF
        {
            get { return this.filePathNMF; }
            set { this.filePathNMF = value; }
        }

        public int WidthOfNMF
        {
            get { return this.widthOfNMF; }
            set { this.widthOfNMF = value; }
        }

        public int HeightOfNMF
        {
            get { return this.heightOfNMF; }
            set { this.heightOfNMF = value; }
        }

        public string FolderNameNMF
        {
            get { return this.folderNameNMF; }
            set { this.folderNameNMF = value; }
        }

        public bool IsPartLibrary
        {
            get { return this.isPartLibrary; }
            set { this.isPartLibrary = value; }
        }

        public bool IsNVMetafile { get; set; }

        /// <summary>
        /// isPartLib is passed on to every TextSO built here, for both saving and loading.
        /// </summary>
        public NMFDataFileSO(bool isPartLib = false)
        {
            this.isPartLibrary = isPartLib;
            this.Init();
        }

        /// <summary>
        /// The struct constructors taking a bool are used so the fields get their defaults; a
        /// parameterless struct construction would leave every field zero.
        /// </summary>
        private void Init()
        {
            this.partLibraryDataStruct = new PART_LIBRARY_DATA_STRUCT(false);
            this.layerDataStruct = new LAYER_DATA_STRUCT(false);
            this.shapeDataSerializer = new List<IScreenEntitySerializer>();
            this.versionNoStruct = new VERSION_NO_STRUCT(false);
            this.folderNameNMF = string.Empty;
            this.componentList = new List<IComponent>();
            this.IsNVMetafile = false;
        }

        /// <summary>
        /// Saves NMF data to a file (*.NMF).
        /// </summary>
        /// <param name="compList">It contains the List of Shape Data.</param>
        /// <param name="pathNMF">It contains the Path for the NMF File to save.</param>
        /// <param name="widthNMF">It contains the Width of NMF.</param>
        /// <param name="heightNMF">It contains the Height of NMF.</param>
        /// <param name="NMFStartPt">It contains the NMFStartPt.</param>
        /// <param name="isNVMetaFile">It contains the value for savelib.</param>
        public void SaveNMFfile(List<IComponent> compList, string pathNMF, int widthNMF, int heightNMF, Point NMFStartPt, bool isNVMetaFile = false)
        {
            // A new list is made, so later Add or Remove calls on the caller's list do not change
            // what is saved.
            this.componentList = new List<IComponent>(compList);
            this.filePathNMF = pathNMF;
            this.widthOfNMF = widthNMF;
            this.heightOfNMF = heightNMF;
            this.NMFStartPoint = NMFStartPt;
            this.IsNVMetafile = isNVMetaFile;
            // Order matters: the serializers must exist first, because the layer header takes
            // their count and their summed size (VectorDataObjectSize) when it is set up.
            this.CreateSOForSelectedShapes();
            this.SetDataForPartLibraryDataStruct();
            this.SetDataForLayerDataStruct();
            this.WriteDataToNMF();
        }

        /// <summary>
        /// FileMode.Create replaces any file already at FilePathNMF. The block order here is the
        /// order ReadNMFFile expects, so both must change together.
        /// </summary>
        private void WriteDataToNMF(PictureInfo picInfo = null)
        {
            FileStream logFileStream = File.Open(this.FilePathNMF, FileMode.Create, FileAccess.Write);
            BinaryWriterEx bw = new BinaryWriterEx(logFileStream);

            this.WritePartLibraryDataStruct(ref bw);
            this.WriteLayerDataStruct(ref bw);
            this.WriteShapeSerializerData(ref bw);
            this.WriteVersionNoStruct(ref bw);
            this.WriteNMFFileNameAndFolderName(ref bw);

            // When picInfo is given, its PictureSize becomes the stream length after all blocks
            // are written. The details are read out, updated and stored back through the
            // PictureDetails property.
            if (null != picInfo)
            {
                BITMAPDATA_HEADERRANGE_STRUCT struPictureDetails1 = picInfo.PictureDetails;
                struPictureDetails1.PictureSize = logFileStream.Length;
                picInfo.PictureDetails = struPictureDetails1;
            }

            bw.Close();
            logFileStream.Close();
        }

        /// <summary>
        /// Each serializer writes its own record; the loop keeps list order, which matches the
        /// components' order.
        /// </summary>
        private void WriteShapeSerializerData(ref BinaryWriterEx bw)
        {
            foreach (var vo in this.ShapeDataSerializer)
            {
                vo.Write(ref bw);
            }
        }

        /// <summary>
        /// Writes 12 bytes (short, byte, byte, short, short, byte, byte, short) at the start of the
        /// file, so the layer header begins at offset 12. The field order must match
        /// ReadPartLibraryDataStruct.
        /// </summary>
        private void WritePartLibraryDataStruct(ref BinaryWriterEx bw)
        {            
            bw.WriteShort(partLibraryDataStruct.PartsLibraryID);
            bw.WriteByte(partLibraryDataStruct.ByDummy1);
            bw.WriteByte(partLibraryDataStruct.ByDummy2);
            bw.WriteShort(partLibraryDataStruct.Width);
            bw.WriteShort(partLibraryDataStruct.Height);
            bw.WriteByte(partLibraryDataStruct.OffLibraryNo);
            bw.WriteByte(partLibraryDataStruct.OnLibraryNo);
            bw.WriteShort(partLibraryDataStruct.PictureKind);
        }

        /// <summary>
        /// Writes 20 bytes at offsets 12 to 31: LayerDataSize at 12, DataNumber at 28, so records
        /// start at 32. ConvertNMFFile and UpdateVersionUpNMFFile read these fixed offsets, so this
        /// layout must not move.
        /// </summary>
        private void WriteLayerDataStruct(ref BinaryWriterEx bw)
        {
            bw.WriteInt(this.layerDataStruct.LayerDataSize);
            bw.WriteByte(this.layerDataStruct.DataType);
            bw.WriteByte(this.layerDataStruct.ByDummyArr1);
            bw.WriteByte(this.layerDataStruct.ByDummyArr2);
            bw.WriteByte(this.layerDataStruct.ByDummyArr3);
            bw.WriteShort(this.layerDataStruct.DisplayPointX);
            bw.WriteShort(this.layerDataStruct.DisplayPointY);
            bw.WriteShort(this.layerDataStruct.Width);
            bw.WriteShort(this.layerDataStruct.Height);
            bw.WriteShort(this.layerDataStruct.DataNumber);
            bw.WriteShort(this.layerDataStruct.Dummy2);
        }

        private void WriteVersionNoStruct(ref BinaryWriterEx bw)
        {
            // The first three version bytes are always stamped as 0, 0, 6 before writing, whatever
            // was read earlier, so every saved file passes the NV4 check in GetNMFFileType.
            this.versionNoStruct.MinorVersionNo1 = 0;
            this.versionNoStruct.MinorVersionNo2 = 0;
            this.versionNoStruct.MajorVersionNo = 6;
            bw.WriteByte(this.versionNoStruct.MinorVersionNo1);
            bw.WriteByte(this.versionNoStruct.MinorVersionNo2);
            bw.WriteByte(this.versionNoStruct.MajorVersionNo);
            // The fourth byte comes from the configured application version, mapped to a series
            // byte by GetBiggestSeriesVersionByte.
            string currentVersion = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "VERSION_NUMBER", "Version", string.Empty);
            bw.WriteByte(this.GetBiggestSeriesVersionByte(currentVersion));
        }

        private void WriteNMFFileNameAndFolderName(ref BinaryWriterEx bw)
        {
            // A metafile export stores only the file name; otherwise the full path is stored.
            // ReadNMFFileNameAndFolderName reads back whichever was written.
            if (IsNVMetafile) //NMF File name will be exported 
                bw.WriteString(Path.GetFileName(this.FilePathNMF), Encoding.UTF8, 0);
            else
                bw.WriteString(this.FilePathNMF, Encoding.UTF8, 0);

            bw.WriteString(this.FolderNameNMF, Encoding.UTF8, 0);
        }

        private void SetDataForLayerDataStruct()
        {
            // Stored dimensions are one more than WidthOfNMF and HeightOfNMF; ReadNMFFile
            // subtracts 1 back, e.g. a width of 99 is stored as 100. The short cast wraps for
            // values above 32766.
            this.layerDataStruct.Width = (short)(this.WidthOfNMF + 1);
            this.layerDataStruct.Height = (short)(this.HeightOfNMF + 1);
            // DataNumber is the record count, not a byte size.
            this.layerDataStruct.DataNumber = (short)this.shapeDataSerializer.Count;
            // Marshal.SizeOf gives 20 for the layer struct, so LayerDataSize counts every byte
            // after the size field itself. Two 30-byte records give 60 + 20 - 4 = 76, and 12 + 4 +
            // 76 = 92 = 32 + 60 is where the version block then starts.
            this.layerDataStruct.LayerDataSize = this.VectorDataObjectSize + Marshal.SizeOf(this.layerDataStruct) - 4;
        }

        private void SetDataForPartLibraryDataStruct()
        {
            this.partLibraryDataStruct.Width = (short)(this.WidthOfNMF + 1);
            this.partLibraryDataStruct.Height = (short)(this.HeightOfNMF + 1);
        }

        private void CreateSOForSelectedShapes()
        {
            // Clears the old serializers and resets the byte total, so repeated saves on one
            // instance do not add up.
            this.ShapeDataSerializer.Clear();
            this.VectorDataObjectSize = 0;
            foreach (var component in this.ComponentList)
            {
                IScreenEntitySerializer vo = null;
                this.GetSerializerForShapeComponent(component, ref vo);
                this.ShapeDataSerializer.Add(vo);
                // After this loop VectorDataObjectSize is a byte total; ReadNMFFile later reuses
                // the same property as a record count.
                this.VectorDataObjectSize += (int)vo.GetSize();
            }
        }

        /// <summary>
        /// Maps ComponentType strings to serializers. All seven polygon-like types share
        /// DrawPolylineSerializer, and only text gets the part-library flag.
        /// </summary>
        private void GetSerializerForShapeComponent(IComponent component, ref IScreenEntitySerializer shapeSerializer)
        {
            switch (component.ComponentType)
            {
                case "FILL":
                    shapeSerializer = new DrawFillSerializer(component, this.NMFStartPoint);
                    break;
                case "LINE":
                    shapeSerializer = new DrawLineSerializer(component, this.NMFStartPoint);
                    break;
                case "RECTANGLE":
                    shapeSerializer = new DrawRectangleSerializer(component, this.NMFStartPoint);
                    break;
                case "CIRCLE":
                    shapeSerializer = new DrawEllipseSerializer(component, this.NMFStartPoint);
                    break;
                case "ARC":
                    shapeSerializer = new DrawArcSerializer(component, this.NMFStartPoint);
                    break;
                case "PIE":
                    shapeSerializer = new DrawPieSerializer(component, this.NMFStartPoint);
                    break;
                case "POLYGON":
                case "DIAMOND":
                case "OCTAGON":
                case "HEXAGON":
                case "POLYLINE":
                case "TRIANGLE":
                case "PENTAGON":
                    shapeSerializer = new DrawPolylineSerializer(component, this.NMFStartPoint);
                    break;
                case "TEXTCOMPONENT":
                    shapeSerializer = new TextSO(component, this.NMFStartPoint, this.isPartLibrary);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads NMF data from a file (*.NMF).
        /// </summary>
        /// <param name="filePathNMF">It contains the Filepath NMF.</param>
        public List<IComponent> LoadNMFData(string filePathNMF, bool needToConvert = true)
        {
            FileStream logFileStream = null;
            List<IComponent> components = null;
            string convertedNMFFilePath = string.Empty;

            try
            {
                if (!needToConvert || this.ConvertNMFFile(filePathNMF, ref convertedNMFFilePath))
                {
                    // When the old file was patched in place, no temp path is set and the original
                    // path is read.
                    filePathNMF = string.IsNullOrEmpty(convertedNMFFilePath) ? filePathNMF : convertedNMFFilePath;
                    logFileStream = File.OpenRead(filePathNMF);
                    this.ReadNMFData(logFileStream);
                    // The returned list is the instance's own componentList, not a copy, so a
                    // later load on this instance changes it.
                    components = this.componentList;
                }
                
                return components;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), ex);

                if (ex.Message == "WNV_VERSION_INVALID_NMF")
                    throw ex;

                return null;
            }
            finally
            {
               if (null != logFileStream)
                   logFileStream.Close();

                // Deletes the temp copy made by ConvertNMFFile, whether or not parsing worked.
                if (File.Exists(convertedNMFFilePath))
                    File.Delete(convertedNMFFilePath);
            }
        }

        /// <summary>
        /// Reads the whole file into memory and checks its type. NV2 and NV4 files are rewritten to
        /// a temp file named like the source; other files are patched in place when an old project
        /// is being converted, or else rejected with the invalid-version exception.
        /// </summary>
        private bool ConvertNMFFile(string filePathNMF, ref string nv4TempFilePath)
        {
            bool fileConverted = true;
            BinaryReaderEx br = new BinaryReaderEx(File.OpenRead(filePathNMF));
            byte[] contents = new byte[br.BaseStream.Length];
            long index = 0;

            while (br.BaseStream.Position < br.BaseStream.Length)
            {
                contents[index] = br.ReadByte();
                index++;
            }

            br.Close();
            var type = this.GetNMFFileType(contents);
            List<byte> newContents = contents.ToList();

            if (type != NMFType.Invalid)
            {
                if (type == NMFType.NV2)
                {
                    // Despite its name, this is the record count (DataNumber at offset 28);
                    // records start at offset 32.
                    short numberOfBytes = BitConverter.ToInt16(contents, 28);
                    int kCountSource = 32;
                    // Source and destination offsets are kept apart because every widened vector
                    // record shifts the rest of newContents by four bytes.
                    int kCountDestination = 32;
                    int layerDataSize = BitConverter.ToInt32(contents, 12);

                    for (index = 0; index < numberOfBytes; index++)
                    {
                        byte componentTypeSource = contents[kCountSource];

                        // For a vector record, LayerDataSize and the record's own 16-bit length at
                        // +12 both grow by 4, and four zero bytes go in at +20. With n = 40 the
                        // source moves 54 bytes and the destination 58.
                        if (componentTypeSource == 2) //Vector
                        {
                            layerDataSize += 4;
                            // ChangeByteList overwrites without changing the list length, so
                            // offsets already worked out stay valid.
                            this.ChangeByteList(ref newContents, 12, BitConverter.GetBytes(layerDataSize));
                            int n = BitConverter.ToInt16(contents, kCountSource + 12);
                            this.ChangeByteList(ref newContents, kCountDestination + 12, BitConverter.GetBytes((ushort)(n + 4)));
                            newContents.InsertRange(kCountDestination + 20, new byte[4]);
                            kCountSource += (n + 12 + 2);
                            kCountDestination += (n + 4 + 12 + 2);
                        }
                        else if (componentTypeSource == 3) //Text
                        {
                            int shapeTextTagLength = 4 + BitConverter.ToInt16(contents, kCountSource + 2);
                            kCountSource += 4 + shapeTextTagLength; // 4 bytes for type, length. plus length of the text
                            kCountDestination += 4 + shapeTextTagLength; // 4 bytes for type, length. plus length of the text
                        }
                    }
                }

                // The version block sits at 16 + LayerDataSize, read from the updated bytes so
                // NV2's added bytes are counted, e.g. 16 + 76 = 92. It is restamped for NV2 and
                // NV4 alike.
                this.UpdateVersionNumber(ref newContents, 16 + BitConverter.ToInt32(newContents.ToArray(), 12));

                // Any earlier file of that name in the temp folder is deleted first.
                nv4TempFilePath = Path.GetTempPath() + Path.GetFileName(filePathNMF);

                if (File.Exists(nv4TempFilePath))
                    File.Delete(nv4TempFilePath);

                BinaryWriter bw = new BinaryWriter(File.Create(nv4TempFilePath));
                bw.Write(newContents.ToArray());
                bw.Flush();
                bw.Close();
            }
            else if(GlobalFunctions.IsConvertingOldProject)
            {
                // Patches the source file itself; fileConverted stays true, so LoadNMFData goes on
                // to read the original path.
                this.UpdateVersionUpNMFFile(filePathNMF, contents);
                fileConverted = true;
            }
            else
            {
                fileConverted = false;
                // Source carries the file name, and the message is the exact text LoadNMFData
                // checks to throw it on.
                throw(new Exception("WNV_VERSION_INVALID_NMF") {Source = Path.GetFileName(filePathNMF)});
            } 

            return fileConverted;
        }

        /// <summary>
        /// Opens the file with OpenWrite, which does not truncate, and overwrites LayerDataSize and
        /// each vector record's length field in place. No bytes are added, and the version block is
        /// left as it was.
        /// </summary>
        private void UpdateVersionUpNMFFile(string filePathNMF, byte[] sourceContents)
        {
            BinaryWriterEx writer = new BinaryWriterEx(File.OpenWrite(filePathNMF));
            short numberOfBytes = BitConverter.ToInt16(sourceContents, 28);
            int kCount = 32;
            int layerDataSize = BitConverter.ToInt32(sourceContents, 12);

            for (int index = 0; index < numberOfBytes; index++)
            {
                byte componentType = sourceContents[kCount];

                if (componentType == 2) //Vector
                {
                    layerDataSize += 4;
                    writer.Seek(12, SeekOrigin.Begin);
                    writer.WriteInt(layerDataSize);
                    short n = (short)(4 + BitConverter.ToInt16(sourceContents, kCount + 12));
                    writer.Seek(kCount + 12, SeekOrigin.Begin);
                    writer.WriteShort(n);
                    kCount += (14 + n);
                }
                else if (componentType == 3) //Text
                {
                    int shapeTextTagLength = BitConverter.ToInt16(sourceContents, kCount + 2);
                    kCount += (4 + shapeTextTagLength);
                }
            }

            writer.Flush();
            writer.Close();
        } 

        /// <summary>
        /// Finds the version block at 16 + LayerDataSize (e.g. 92 for a size of 76). A third byte
        /// of 6 means NV4, but only if the fourth byte is at most the supported series byte. A
        /// first byte in the 128 to 153 range with a third byte of 4 means NV2. Anything else, or
        /// the second byte, is not checked further and gives Invalid.
        /// </summary>
        private NMFType GetNMFFileType(byte[] contentData)
        {
            NMFType type = NMFType.Invalid;
            // A LayerDataSize that points past the end of the array throws here; LoadNMFData
            // catches it, logs it and returns null.
            int versionStartIndex = BitConverter.ToInt32(contentData, 12);
            byte versionOne = contentData[16 + versionStartIndex];
            byte versionTwo = contentData[16 + versionStartIndex + 2];
            byte versionThree = contentData[16 + versionStartIndex + 3];

            if (versionTwo == 6)
            {
                string currentVersion = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "VERSION_NUMBER", "Version", string.Empty);
                byte biggestSupportedVersion = this.GetBiggestSupportedVersionByte(currentVersion);

                if (versionThree <= biggestSupportedVersion)
                    type = NMFType.NV4;
            }
            else if (((versionOne >= 128) && (versionOne <= 153)) && (versionTwo == 4))
            {
                type = NMFType.NV2;
            }

            return type;
        }

        /// <summary>
        /// Writes the same four bytes WriteVersionNoStruct writes, so converted files carry the
        /// same version block as freshly saved ones.
        /// </summary>
        private void UpdateVersionNumber(ref List<byte> listData, int startPos)
        {
            listData[startPos] = 0;
            listData[startPos + 1] = 0;
            listData[startPos + 2] = 6;
            string currentVersion = ConfigurationDataBase.Default.GetValueForIniFile("NV4.INI", "VERSION_NUMBER", "Version", string.Empty);
            listData[startPos + 3] = this.GetBiggestSeriesVersionByte(currentVersion);
        }

        /// <summary>
        /// Replaces a run of bytes in place: removing and inserting the same count keeps the list
        /// length unchanged.
        /// </summary>
        private void ChangeByteList(ref List<byte> listData, int offset, byte[] newContentBytes)
        {
            listData.RemoveRange(offset, newContentBytes.Length);
            listData.InsertRange(offset, newContentBytes);
        }

        /// <summary>
        /// Both lists are cleared first, so a load replaces rather than adds to earlier content.
        /// </summary>
        private void ReadNMFData(FileStream filestream)
        {
            this.componentList.Clear();
            this.shapeDataSerializer.Clear();
            BinaryReaderEx br = new BinaryReaderEx(filestream);
            this.ReadNMFFile(br);
            br.Close();
        }

        /// <summary>
        /// Reads the 12-byte header in the order WritePartLibraryDataStruct writes it.
        /// </summary>
        private void ReadPartLibraryDataStruct(BinaryReaderEx br)
        {
            this.partLibraryDataStruct.PartsLibraryID = br.ReadShort();
            this.partLibraryDataStruct.ByDummy1 = br.ReadByte();
            this.partLibraryDataStruct.ByDummy2 = br.ReadByte();
            this.partLibraryDataStruct.Width = br.ReadShort();
            this.partLibraryDataStruct.Height = br.ReadShort();
            this.partLibraryDataStruct.OffLibraryNo = br.ReadByte();
            this.partLibraryDataStruct.OnLibraryNo = br.ReadByte();
            this.partLibraryDataStruct.PictureKind = br.ReadShort();
        }

        /// <summary>
        /// Reads the 20-byte layer header in the order WriteLayerDataStruct writes it.
        /// </summary>
        private void ReadLayerDataStruct(BinaryReaderEx br)
        {
            this.layerDataStruct.LayerDataSize = br.ReadInt32();
            this.layerDataStruct.DataType = br.ReadByte();
            this.layerDataStruct.ByDummyArr1 = br.ReadByte();
            this.layerDataStruct.ByDummyArr2 = br.ReadByte();
            this.layerDataStruct.ByDummyArr3 = br.ReadByte();
            this.layerDataStruct.DisplayPointX = br.ReadShort();
            this.layerDataStruct.DisplayPointY = br.ReadShort();
            this.layerDataStruct.Width = br.ReadShort();
            this.layerDataStruct.Height = br.ReadShort();
            this.layerDataStruct.DataNumber = br.ReadShort();
            this.layerDataStruct.Dummy2 = br.ReadShort();
        }

        /// <summary>
        /// Loops DataNumber times, since ReadNMFFile sets VectorDataObjectSize to the record count.
        /// PeekByte looks at a record's type byte without consuming it; the chosen serializer's
        /// Read consumes the record.
        /// </summary>
        private void ReadShapeSerializerData(BinaryReaderEx br)
        {
            for (int i = 0; i < this.VectorDataObjectSize; i++)
            {
                byte ch = br.PeekByte();
                if (ch == 0x02)
                {
                    this.ReadVectorDataForNMF(ref br);
                }
                else if (ch == 0x03)
                {
                    this.ReadDrawTextDataForNMF(ref br);
                }
            }
        }

        /// <summary>
        /// Text records always use TextSO, given the part-library flag. The serializer and its
        /// component are added together to keep the two lists parallel.
        /// </summary>
        private void ReadDrawTextDataForNMF(ref BinaryReaderEx br)
        {
            VectorDataSerializer drawTextSerializer = null;
            drawTextSerializer = new TextSO(this.IsPartLibrary);
            drawTextSerializer.Read(ref br);
            IComponent component = drawTextSerializer.GetDataForNMF();
            this.shapeDataSerializer.Add((IScreenEntitySerializer)drawTextSerializer);
            this.componentList.Add(component);
        }

        /// <summary>
        /// The byte after the type byte picks the shape, and the byte VectorData.GetSize() bytes in
        /// further tells arc, ellipse and pie apart when that shape byte is 6. Virtual, so
        /// subclasses can change how vector records map to serializers.
        /// </summary>
        protected virtual void ReadVectorDataForNMF(ref BinaryReaderEx br)
        {
            byte featureType = br.PeekByte(1);
            VectorDataSerializer drawShapeSerializer = null;
            byte kind = br.PeekByte(VectorData.GetSize());

            switch (featureType)
            {
                case 2: //Line
                    drawShapeSerializer = new DrawLineSerializer();
                    break;

                case 4: //Rectangle
                    drawShapeSerializer = new DrawRectangleSerializer();
                    break;

                case 6: //Arc or Ellipse OR Pie
                    if (kind == 2 || kind == 5) //Arc
                    {
                        drawShapeSerializer = new DrawArcSerializer();
                    }
                    else if (kind == 1 || kind == 4) // Ellipse
                    {
                        drawShapeSerializer = new DrawEllipseSerializer();
                    }
                    else if (kind == 3 || kind == 6) // Pie
                    {
                        drawShapeSerializer = new DrawPieSerializer();
                    }
                    break;

                case 3: //Polyline
                case 5: //Polygon
                    drawShapeSerializer = new DrawPolylineSerializer();
                    break;

                case 7: //Fill
                    drawShapeSerializer = new DrawFillSerializer();
                    break;
            }

            drawShapeSerializer.Read(ref br);
            IComponent component = drawShapeSerializer.GetDataForNMF();
            this.shapeDataSerializer.Add((IScreenEntitySerializer)drawShapeSerializer);
            this.componentList.Add(component);
        }

        /// <summary>
        /// The four bytes are stored without checks; WriteVersionNoStruct overwrites the first
        /// three before any later save.
        /// </summary>
        private void ReadVersionNoStruct(BinaryReaderEx br)
        {
            this.versionNoStruct.MinorVersionNo1 = br.ReadByte();
            this.versionNoStruct.MinorVersionNo2 = br.ReadByte();
            this.versionNoStruct.MajorVersionNo = br.ReadByte();
            this.versionNoStruct.VersionNo3 = br.ReadByte();
        }

        /// <summary>
        /// Overwrites FilePathNMF with the stored string, which is a bare name or a full path
        /// depending on how the file was written. Virtual, so subclasses can handle this trailing
        /// block differently.
        /// </summary>
        protected virtual void ReadNMFFileNameAndFolderName(BinaryReaderEx br)
        {
            this.FilePathNMF = br.ReadString(Encoding.UTF8);
            this.FolderNameNMF = br.ReadString(Encoding.UTF8);
        }

        /// <summary>
        /// Loads the picture file, including any version conversion, then writes a B2F entry: the
        /// total length, the object size, both headers and all records. The version block and names
        /// are not written by this method.
        /// </summary>
        public void WriteNMFDataToB2F(PictureReferneceCDC pictureRefCDC, ref uint bitmapDataPointer, ref BinaryWriterEx tmpDataFileStream, int l_iFolderName4nLen, int l_iFileName4nLen)
        {
            this.LoadNMFData(((PictureCDC)pictureRefCDC).PictureFilePath);
            // Recomputes the byte total, because the load left VectorDataObjectSize holding the
            // record count.
            this.VectorDataObjectSize = 0;

            foreach (var vo in this.shapeDataSerializer)
            {
                this.VectorDataObjectSize += (int)vo.GetSize();
            }

            // Headers are 12 + 20 bytes, so 60 bytes of records give 92. With folder and file
            // lengths of 8 and 12, the total is 92 + 4 + 4 + 4 + 8 + 12 = 124, and
            // bitmapDataPointer moves on by that much.
            uint objectSize = (uint)(Marshal.SizeOf(this.partLibraryDataStruct) + Marshal.SizeOf(this.layerDataStruct) + this.VectorDataObjectSize);
            uint l_nObjectAllSize = objectSize + sizeof(uint)/*length*/ + 4 /*ObjectSize*/ + 4 /*FileName4nLen*/ + (uint)l_iFolderName4nLen + (uint)l_iFileName4nLen;
            bitmapDataPointer = bitmapDataPointer + l_nObjectAllSize;
            tmpDataFileStream.WriteUInt(l_nObjectAllSize);
            tmpDataFileStream.WriteUInt(objectSize);
            this.WritePartLibraryDataStruct(ref tmpDataFileStream);
            this.WriteLayerDataStruct(ref tmpDataFileStream);
            this.WriteShapeSerializerData(ref tmpDataFileStream);
        }
        /// <summary>
        /// Holds a byte total after saving or WriteNMFDataToB2F, but a record count after
        /// ReadNMFFile.
        /// </summary>
        public int VectorDataObjectSize { get; set; }

        /// <summary>
        /// Reads one NMF image from a stream placed at its part-library header, moves its path into
        /// the project's LIB folder, fills picInfo and writes the file back out. The headers are
        /// written as read, not recomputed.
        /// </summary>
        public void ReadNMFDataFromB2F(BinaryReaderEx br, string projectPath, ref PictureInfo picInfo)
        {
            this.ReadNMFFile(br);
            string fileName = Path.GetFileName(this.FilePathNMF);
            FilePathNMF = projectPath + "LIB" + Path.DirectorySeparatorChar.ToString() + fileName;
            picInfo.PictureName = fileName; //the name of the file/part
            picInfo.LibraryName = FolderNameNMF; //the name of the library folder
            // Cleared after copying to picInfo, so the rebuilt file stores an empty folder string.
            folderNameNMF = string.Empty;
            BITMAPDATA_HEADERRANGE_STRUCT struPictureDetails = new BITMAPDATA_HEADERRANGE_STRUCT();
            // The layer's stored width and height already include the +1, so they are copied as
            // is.
            struPictureDetails.nBitmapSizeX = this.layerDataStruct.Width;
            struPictureDetails.nBitmapSizeY = this.layerDataStruct.Height;
            struPictureDetails.nPictureKind = 1;
            picInfo.PictureDetails = struPictureDetails;
            this.WriteDataToNMF(picInfo);
        }

        /// <summary>
        /// Block order mirrors WriteDataToNMF. The layer header must be read first because it gives
        /// the record count and dimensions.
        /// </summary>
        private void ReadNMFFile(BinaryReaderEx br)
        {
            this.ReadPartLibraryDataStruct(br);
            this.ReadLayerDataStruct(br);
            this.VectorDataObjectSize = this.layerDataStruct.DataNumber;
            this.WidthOfNMF = this.layerDataStruct.Width - 1;
            this.HeightOfNMF = this.layerDataStruct.Height - 1;
            this.ReadShapeSerializerData(br);
            this.ReadVersionNoStruct(br);
            this.ReadNMFFileNameAndFolderName(br);
        }

        /// <summary>
        /// The last two series bytes come from the current OI type, so the value written depends on
        /// CurrentOITypeHelper as well as the configured version.
        /// </summary>
        private byte GetBiggestSeriesVersionByte(string currentVersion)
        {
            byte byVersionSeries = 0;

            // The branches are tested in order, and the first version that the current one is
            // less than wins. Adding a version means keeping that order, and also keeping
            // GetBiggestSupportedVersionByte in step.
            if (Helper.CompareVersion(currentVersion, "1.12.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                byVersionSeries = 1;
            else if (Helper.CompareVersion(currentVersion, "2.1.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                byVersionSeries = 2;
            else if (Helper.CompareVersion(currentVersion, "2.2.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                byVersionSeries = CurrentOITypeHelper.Instance.CurrentOIType.GetNMFV0201SeriesVersion();
            else
                byVersionSeries = CurrentOITypeHelper.Instance.CurrentOIType.GetNMFV0202SeriesVersion();

            return byVersionSeries;
        }

        /// <summary>
        /// Uses the same version limits as GetBiggestSeriesVersionByte, with fixed values 1 to 4.
        /// GetNMFFileType accepts an NV4 file whose series byte is at most this, e.g. version
        /// "2.1.5" is below 2.2.0 and gives 3.
        /// </summary>
        private byte GetBiggestSupportedVersionByte(string currentVersion)
        {
            byte biggestSupportedVersion = 0;

            if (Helper.CompareVersion(currentVersion, "1.12.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                biggestSupportedVersion = 1;
            else if (Helper.CompareVersion(currentVersion, "2.1.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                biggestSupportedVersion = 2;
            else if (Helper.CompareVersion(currentVersion, "2.2.0") == WNVManagerConstants.VersionCompareResult.IsLess)
                biggestSupportedVersion = 3;
            else
                biggestSupportedVersion = 4;

            return biggestSupportedVersion;
        }

        /// <summary>
        /// Invalid leads to an in-place update or to the invalid-version exception in
        /// ConvertNMFFile.
        /// </summary>
        private enum NMFType
        {
            NV2,
            NV4,
            Invalid
        }
    }


    #region NMF File Structures

    /// <summary>
    /// First 12 bytes of an NMF file and of a B2F entry; Marshal.SizeOf of this struct is what
    /// WriteNMFDataToB2F counts as 12.
    /// </summary>
    public struct PART_LIBRARY_DATA_STRUCT
    {
        private short m_nPartsLibraryID;        //  Part's Library ID Number
        private byte m_byDummy1;                // NMF Data Use Not
        private byte m_byDummy2;                // NMF Data Use Not
        private short m_nWidth;                 //  Width
        private short m_nHeight;                //  Height
        private byte m_byOffLibraryNo;          //  OFF Library No.
        private byte m_byOnLibraryNo;           //  ON Library No.
        private short m_nPictureKind;           //  Picture's kind

        /// <summary>
        /// The bool is not used; it only picks this constructor over the all-zero default.
        /// </summary>
        public PART_LIBRARY_DATA_STRUCT(bool dummy)
        {
            this.m_nPartsLibraryID = 0;
            this.m_byDummy1 = 1;
            this.m_byDummy2 = 2;
            this.m_nWidth = 0;
            this.m_nHeight = 0;
            this.m_byOffLibraryNo = 1;
            this.m_byOnLibraryNo = 0;
            this.m_nPictureKind = 1;
        }

        /// <summary>
        /// Boxes the argument, clones the box and unboxes the result into this, giving a
        /// field-by-field copy.
        /// </summary>
        public PART_LIBRARY_DATA_STRUCT(PART_LIBRARY_DATA_STRUCT partLibraryDataStruct)
            : this()
        {
            this = (PART_LIBRARY_DATA_STRUCT)partLibraryDataStruct.MemberwiseClone();
        }

        public short PartsLibraryID
        {
            get { return this.m_nPartsLibraryID; }
            set { this.m_nPartsLibraryID = value; }
        }

        public byte ByDummy1
        {
            get { return this.m_byDummy1; }
            set { this.m_byDummy1 = value; }
        }

        public byte ByDummy2
        {
            get { return this.m_byDummy2; }
            set { this.m_byDummy2 = value; }
        }

        public short Width
        {
            get { return this.m_nWidth; }
            set { this.m_nWidth = value; }
        }

        public short Height
        {
            get { return this.m_nHeight; }
            set { this.m_nHeight = value; }
        }

        public byte OffLibraryNo
        {
            get { return this.m_byOffLibraryNo; }
            set { this.m_byOffLibraryNo = value; }
        }

        public byte OnLibraryNo
        {
            get { return this.m_byOnLibraryNo; }
            set { this.m_byOnLibraryNo = value; }
        }

        public short PictureKind
        {
            get { return this.m_nPictureKind; }
            set { this.m_nPictureKind = value; }
        }
    }

    /// <summary>
    /// Layer header at offsets 12 to 31. LayerDataSize counts the bytes after itself, which is how
    /// the version block is found at 16 + LayerDataSize.
    /// </summary>
    public struct LAYER_DATA_STRUCT
    {
        private int m_iLayerDataSize;    // Vector Maximum Byte+Text 
        private byte m_byDataType;       // 固定:LCD_LAYER_DATA_VECTOR_TEXT (
        private byte m_byDummyArr1;      // NMF Data Use Not
        private byte m_byDummyArr2;      // NMF Data Use Not
        private byte m_byDummyArr3;      // NMF Data Use Not
        private short m_nDisplayPointX;  // Display Point X
        private short m_nDisplayPointY;  // Display Point Y
        private short m_nWidth;          // Width
        private short m_nHeight;         // Height
        private short m_nDataNumber;     // Total Vector Data & Text Data At Screen
        private short m_nDummy2;         // NMF Data Use Not

        /// <summary>
        /// DataType is the only field here with a nonzero default; the other fields start at zero
        /// and are filled by SetDataForLayerDataStruct or by reading.
        /// </summary>
        public LAYER_DATA_STRUCT(bool dummy)
        {
            this.m_iLayerDataSize = 0;
            this.m_byDataType = 0x04;
            this.m_byDummyArr1 = 0;
            this.m_byDummyArr2 = 0;
            this.m_byDummyArr3 = 0;
            this.m_nDisplayPointX = 0;
            this.m_nDisplayPointY = 0;
            this.m_nWidth = 0;
            this.m_nHeight = 0;
            this.m_nDataNumber = 0;
            this.m_nDummy2 = 0;
        }

        /// <summary>
        /// Same boxed-clone copy as the part-library struct's copy constructor.
        /// </summary>
        public LAYER_DATA_STRUCT(LAYER_DATA_STRUCT layerDataStruct)
            : this()
        {
            this = (LAYER_DATA_STRUCT)layerDataStruct.MemberwiseClone();
        }

        public int LayerDataSize
        {
            get { return this.m_iLayerDataSize; }
            set { this.m_iLayerDataSize = value; }
        }

        public byte DataType
        {
            get { return this.m_byDataType; }
            set { this.m_byDataType = value; }
        }

        public byte ByDummyArr1
        {
            get { return this.m_byDummyArr1; }
            set { this.m_byDummyArr1 = value; }
        }

        public byte ByDummyArr2
        {
            get { return this.m_byDummyArr2; }
            set { this.m_byDummyArr2 = value; }
        }

        public byte ByDummyArr3
        {
            get { return this.m_byDummyArr3; }
            set { this.m_byDummyArr3 = value; }
        }

        public short DisplayPointX
        {
            get { return this.m_nDisplayPointX; }
            set { this.m_nDisplayPointX = value; }
        }

        public short DisplayPointY
        {
            get { return this.m_nDisplayPointY; }
            set { this.m_nDisplayPointY = value; }
        }

        public short Width
        {
            get { return this.m_nWidth; }
            set { this.m_nWidth = value; }
        }

        public short Height
        {
            get { return this.m_nHeight; }
            set { this.m_nHeight = value; }
        }

        public short DataNumber
        {
            get { return this.m_nDataNumber; }
            set { this.m_nDataNumber = value; }
        }

        public short Dummy2
        {
            get { return this.m_nDummy2; }
            set { this.m_nDummy2 = value; }
        }
    }
    #endregion
}

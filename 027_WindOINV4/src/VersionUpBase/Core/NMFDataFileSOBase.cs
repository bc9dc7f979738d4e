/*
 * Converts one part-library picture from a B2F stream into a separate NMF file, and can later
 * write the same picture into a B2F data file. ReadNMFDataFromB2F reads, in order, the
 * part-library block, the layer block, as many shape records as the layer's DataNumber, a version
 * block and two strings. It then points the output path at the project's LIB folder, fills the
 * caller's picture info and recomputes the layer size from the shape serializers. WriteDataToNMF
 * writes the blocks in the same order and stores the resulting file length in the picture info.
 * WriteNMFDataToB2F writes the shapes and structs held from the last read, so its output reflects
 * whatever ReadNMFDataFromB2F last loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class NMFDataFileSOBase
    {
        /// <summary>
        /// Shape serializers in the order their records appear; both write paths emit them in this
        /// order, and size calculations sum their GetSize values.
        /// </summary>
        protected List<IScreenEntitySerializerBase> shapeDataSerializer;

        /// <summary>
        /// Path read from the stream, then replaced with projectPath plus LIB\ plus its file name
        /// before the NMF is written.
        /// </summary>
        protected string filePathNMF;
        /// <summary>
        /// Layer width and height minus one, copied into the picture header.
        /// </summary>
        private int widthOfNMF;
        private int heightOfNMF;
        /// <summary>
        /// Library folder name, handed to the picture info and then cleared, so the NMF file gets
        /// an empty folder name.
        /// </summary>
        protected string folderNameNMF;
        protected PART_LIBRARY_DATA_STRUCT partLibraryDataStruct;
        protected LAYER_DATA_STRUCT layerDataStruct;
        protected VERSION_NO_STRUCT versionNoStruct;
        /// <summary>
        /// Holds the shape record count while reading, and is overwritten with the shapes' total
        /// byte size in WriteNMFDataToB2F.
        /// </summary>
        private int vectorDataObjectSize;

        /// <summary>
        /// The bool constructors set defaults, but reading overwrites every field of the
        /// part-library and layer structs, so those defaults reach output only from an instance
        /// that was never read.
        /// </summary>
        public NMFDataFileSOBase() : base()
        {
            this.partLibraryDataStruct = new PART_LIBRARY_DATA_STRUCT(false);
            this.layerDataStruct = new LAYER_DATA_STRUCT(false);
            this.shapeDataSerializer = new List<IScreenEntitySerializerBase>();
            this.versionNoStruct = new VERSION_NO_STRUCT(false);
            folderNameNMF = string.Empty;
        }

        /// <summary>
        /// The stream must be positioned at the part-library block; each read step leaves it at the
        /// start of the next block, so the order of these calls is fixed.
        /// </summary>
        public void ReadNMFDataFromB2F(BinaryReaderEx br, string projectPath, ref PictureInfoBase picInfo)
        {
            ReadPartLibraryDataStruct(br);
            ReadLayerDataStruct(br);
            vectorDataObjectSize = layerDataStruct.DataNumber;
            // For example, a layer Width of 100 gives a BitmapSizeX of 99.
            widthOfNMF = layerDataStruct.Width - 1;
            heightOfNMF = layerDataStruct.Height - 1;

            ReadShapeSerializerData(br);

            // The version read here is not written back; WriteVersionNoStruct emits fixed bytes.
            ReadVersionNoStruct(br);

            ReadNMFFileNameAndFolderName(br);

            string fileName = Path.GetFileName(filePathNMF);
            // Only the file name of the stored path is kept; projectPath is joined by plain
            // concatenation, so it has to end in a separator for the result to land under it.
            filePathNMF = projectPath + @"LIB\" + fileName;

            picInfo.PictureName = fileName;
            picInfo.LibraryName = folderNameNMF;
            // Cleared after copying, so picInfo keeps the name while WriteNMFFileNameAndFolderName
            // writes an empty string.
            folderNameNMF = String.Empty;

            BITMAPDATA_HEADERRANGE_STRUCT _header = new BITMAPDATA_HEADERRANGE_STRUCT();
            _header.BitmapSizeX = (short)widthOfNMF;
            _header.BitmapSizeY = (short)heightOfNMF;
            _header.PictureKind = 1;
            picInfo.PictureDetails = _header;

            // The marshalled layer block is 20 bytes; subtracting 4 leaves out the LayerDataSize
            // field itself, and each shape's size is then added. For example, shapes of 30 and 40
            // bytes give 16 + 70 = 86.
            layerDataStruct.LayerDataSize = Marshal.SizeOf(layerDataStruct) - 4;

            foreach (IScreenEntitySerializerBase objectSO in shapeDataSerializer)
            {
                layerDataStruct.LayerDataSize += (int)objectSO.GetSize();
            }
            
            // The NMF is written inside the read call, so a read that throws writes nothing, and a
            // successful one overwrites any file with the same path.
            WriteDataToNMF(picInfo);
        }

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

        private void ReadLayerDataStruct(BinaryReaderEx br)
        {
            layerDataStruct.LayerDataSize = br.ReadInt32();
            layerDataStruct.DataType = br.ReadByte();
            layerDataStruct.ByDummyArr1 = br.ReadByte();
            layerDataStruct.ByDummyArr2 = br.ReadByte();
            layerDataStruct.ByDummyArr3 = br.ReadByte();
            layerDataStruct.DisplayPointX = br.ReadShort();
            layerDataStruct.DisplayPointY = br.ReadShort();
            layerDataStruct.Width = br.ReadShort();
            layerDataStruct.Height = br.ReadShort();
            layerDataStruct.DataNumber = br.ReadShort();
            layerDataStruct.Dummy2 = br.ReadShort();
        }

        /// <summary>
        /// Reads DataNumber records; a leading byte of 2 goes to ReadVectorDataForNMF and 3 to
        /// ReadDrawTextDataForNMF, and the byte is only peeked so the chosen reader sees the whole
        /// record.
        /// </summary>
        private void ReadShapeSerializerData(BinaryReaderEx br)
        {
            for (int indx = 0; indx < vectorDataObjectSize; indx++)
            {
                var isVectorData = br.PeekByte();
                if (isVectorData == 2)
                {
                    ReadVectorDataForNMF(br);
                }
                else if (isVectorData == 3)
                {
                    ReadDrawTextDataForNMF(br);
                }
            }
        }
        /// <summary>
        /// A shape ID at offset 1 and a point count at offset GetSingleVectorDataSize() are peeked
        /// so the factory can choose a serializer for the record before it is read.
        /// </summary>
        protected virtual void ReadVectorDataForNMF(BinaryReaderEx br)
        {
            var shapeID = br.PeekByte(1);
            var pointNum = br.PeekByte(SerializationManagerBase.Default.GetSingleVectorDataSize());
            var operationSO = SerializationManagerBase.Default.GetSerializerForDrawObject(shapeID, pointNum);
            operationSO.ReadData(br);
            shapeDataSerializer.Add(operationSO);
        }
        /// <summary>
        /// Every text record uses the single-text serializer.
        /// </summary>
        protected virtual void ReadDrawTextDataForNMF(BinaryReaderEx br)
        {
            var newObject = SerializationManagerBase.Default.GetSingleTextSO();
            newObject.ReadData(br);
            shapeDataSerializer.Add(newObject);
        }

        private void ReadVersionNoStruct(BinaryReaderEx br)
        {
            this.versionNoStruct.MinorVersionNo1 = br.ReadByte();
            this.versionNoStruct.MinorVersionNo2 = br.ReadByte();
            this.versionNoStruct.MajorVersionNo = br.ReadByte();
            this.versionNoStruct.VersionNo3 = br.ReadByte();
        }

        /// <summary>
        /// Virtual, so a derived reader can read these strings differently; the write side always
        /// uses UTF-8.
        /// </summary>
        protected virtual void ReadNMFFileNameAndFolderName(BinaryReaderEx br)
        {
            this.filePathNMF = br.ReadString();
            this.folderNameNMF = br.ReadString();
        }

        /// <summary>
        /// FileMode.Create truncates any existing file; PictureSize is taken from the stream length
        /// after every block has been written.
        /// </summary>
        private void WriteDataToNMF(PictureInfoBase picInfo)
        {
            using (FileStream nmfFileStream = File.Open(filePathNMF, FileMode.Create, FileAccess.Write))
            {
                using (BinaryWriterEx binaryWriterNmf = new BinaryWriterEx(nmfFileStream))
                {
                    this.WritePartLibraryDataStruct(binaryWriterNmf);
                    this.WriteLayerDataStruct(binaryWriterNmf);
                    this.WriteShapeSerializerData(binaryWriterNmf);
                    this.WriteVersionNoStruct(binaryWriterNmf);
                    this.WriteNMFFileNameAndFolderName(binaryWriterNmf);
                    if (picInfo != null)
                    {
                        BITMAPDATA_HEADERRANGE_STRUCT _header = picInfo.PictureDetails;
                        _header.PictureSize = nmfFileStream.Length;
                        picInfo.PictureDetails = _header;
                    }
                }
            }
        }

        private void WritePartLibraryDataStruct(BinaryWriterEx bw)
        {
            bw.WriteShort(this.partLibraryDataStruct.PartsLibraryID);
            bw.WriteByte(this.partLibraryDataStruct.ByDummy1);
            bw.WriteByte(this.partLibraryDataStruct.ByDummy2);
            bw.WriteShort(this.partLibraryDataStruct.Width);
            bw.WriteShort(this.partLibraryDataStruct.Height);
            bw.WriteByte(this.partLibraryDataStruct.OffLibraryNo);
            bw.WriteByte(this.partLibraryDataStruct.OnLibraryNo);
            bw.WriteShort(this.partLibraryDataStruct.PictureKind);
        }

        private void WriteLayerDataStruct(BinaryWriterEx bw)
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

        private void WriteShapeSerializerData(BinaryWriterEx bw)
        {
            foreach (IScreenEntitySerializerBase objectSO in shapeDataSerializer)
            {
                objectSO.WriteData(bw);
            }
        }

        /// <summary>
        /// Ignores versionNoStruct and always writes 0, 0, 6, 1.
        /// </summary>
        private void WriteVersionNoStruct(BinaryWriterEx bw)
        {
            bw.WriteByte(0x00);
            bw.WriteByte(0x00);
            bw.WriteByte(0x06); //Major Version NO.
            bw.WriteByte(0x01); //0x01: V_EQ_CMD_NO_UNDO_STAT case, 0x00: V_EQ_CMD_UNDO_STAT case
        }

        /// <summary>
        /// Writes the rewritten LIB path and the folder name, which is empty after
        /// ReadNMFDataFromB2F.
        /// </summary>
        private void WriteNMFFileNameAndFolderName(BinaryWriterEx bw)
        {
            bw.WriteString(this.filePathNMF, Encoding.UTF8, 0, false);
            bw.WriteString(this.folderNameNMF, Encoding.UTF8, 0, false);
        }

        /// <summary>
        /// Appends this picture to a B2F data file. It writes pictureSize and bitmapDataSize, then
        /// the part-library, layer and shape data that make up bitmapDataSize. bitmapDataPointer is
        /// advanced by pictureSize for the caller's next picture.
        /// </summary>
        public void WriteNMFDataToB2F(PictureInfoBase pictureInfo, ref uint bitmapDataPointer,
 ref BinaryWriterEx dataFileBinaryWriter, int folderName4nLen, int fileName4nLen)
        {
            vectorDataObjectSize = 0;
            uint bitmapDataSize = 0;
            uint pictureSize = 0;

            foreach (IScreenEntitySerializerBase objectSO in shapeDataSerializer)
            {
                vectorDataObjectSize += (int)objectSO.GetSize();
            }
            // 12 bytes of part-library block plus 20 bytes of layer block plus the shapes; for
            // example, shapes totalling 100 bytes give 132.
            bitmapDataSize = (uint)(Marshal.SizeOf(this.partLibraryDataStruct) +
                Marshal.SizeOf(this.layerDataStruct) +
                vectorDataObjectSize);

            // Adds three 4-byte fields and the two name lengths; with 132, a folder length of 8
            // and a file length of 12, this is 132 + 12 + 20 = 164.
            pictureSize = bitmapDataSize + 4 + 4 + 4 + (uint)folderName4nLen + (uint)fileName4nLen;  // all size
            bitmapDataPointer = bitmapDataPointer + pictureSize;

            dataFileBinaryWriter.WriteUInt(pictureSize);
            dataFileBinaryWriter.WriteUInt(bitmapDataSize);
            this.WritePartLibraryDataStruct(dataFileBinaryWriter);
            this.WriteLayerDataStruct(dataFileBinaryWriter);
            this.WriteShapeSerializerData(dataFileBinaryWriter);
        }

        /// <summary>
        /// Field order and types give a 12-byte marshalled size that WriteNMFDataToB2F counts in
        /// bitmapDataSize, so adding or reordering fields changes that size.
        /// </summary>
        public struct PART_LIBRARY_DATA_STRUCT
        {
            private Int16 partsLibraryID;
            private byte dummy1;
            private byte dummy2;
            private Int16 width;
            private Int16 height;
            private byte offLibraryNo;
            private byte onLibraryNo;
            private Int16 pictureKind;

            public Int16 PartsLibraryID { get { return partsLibraryID; } set { partsLibraryID = value; } }
            public byte ByDummy1 { get { return dummy1; } set { dummy1 = value; } }
            public byte ByDummy2 { get { return dummy2; } set { dummy2 = value; } }
            public Int16 Width { get { return width; } set { width = value; } }
            public Int16 Height { get { return height; } set { height = value; } }
            public byte OffLibraryNo { get { return offLibraryNo; } set { offLibraryNo = value; } }
            public byte OnLibraryNo { get { return onLibraryNo; } set { onLibraryNo = value; } }
            public Int16 PictureKind { get { return pictureKind; } set { pictureKind = value; } }

            /// <summary>
            /// The bool parameter is unused; it only gives the struct a constructor that sets the
            /// non-zero defaults.
            /// </summary>
            public PART_LIBRARY_DATA_STRUCT(bool dummy)
            {
                partsLibraryID = 0;
                dummy1 = 1;
                dummy2 = 2;
                width = 0;
                height = 0;
                offLibraryNo = 1;
                onLibraryNo = 0;
                pictureKind = 1;

            }
        };

        /// <summary>
        /// A 4-byte size, four single bytes and six Int16 values marshal to 20 bytes, the figure
        /// that LayerDataSize and bitmapDataSize are built on.
        /// </summary>
        public struct LAYER_DATA_STRUCT
        {
            private Int32 layerDataSize;
            private byte dataType;
            private byte dummyArr1;
            private byte dummyArr2;
            private byte dummyArr3;
            private Int16 displayPointX;
            private Int16 displayPointY;
            private Int16 width;
            private Int16 height;
            private Int16 dataNumber;
            private Int16 dummy2;

            public Int32 LayerDataSize { get { return layerDataSize; } set { layerDataSize = value; } }
            public byte DataType { get { return dataType; } set { dataType = value; } }
            public byte ByDummyArr1 { get { return dummyArr1; } set { dummyArr1 = value; } }
            public byte ByDummyArr2 { get { return dummyArr2; } set { dummyArr2 = value; } }
            public byte ByDummyArr3 { get { return dummyArr3; } set { dummyArr3 = value; } }
            public Int16 DisplayPointX { get { return displayPointX; } set { displayPointX = value; } }
            public Int16 DisplayPointY { get { return displayPointY; } set { displayPointY = value; } }
            public Int16 Width { get { return width; } set { width = value; } }
            public Int16 Height { get { return height; } set { height = value; } }
            public Int16 DataNumber { get { return dataNumber; } set { dataNumber = value; } }
            public Int16 Dummy2 { get { return dummy2; } set { dummy2 = value; } }

            /// <summary>
            /// Follows the same pattern as the part-library struct; the default data type is 0x04.
            /// </summary>
            public LAYER_DATA_STRUCT(bool dummy)
            {
                layerDataSize = 0;
                dataType = 0x04;
                dummyArr1 = 0;
                dummyArr2 = 0;
                dummyArr3 = 0;
                displayPointX = 0;
                displayPointY = 0;
                width = 0;
                height = 0;
                dataNumber = 0;
                dummy2 = 0;

            }
        };


    }
}

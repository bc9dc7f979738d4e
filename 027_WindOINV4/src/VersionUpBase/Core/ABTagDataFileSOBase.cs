/*
 * Converts a tag data file from an old project into the new project's tag file. VersionUp reads
 * the old ".v2f" file into blockList, lets a derived class adjust offsets through
 * ReCalculateDataPoints, and then writes the result under the new project name, using the
 * extension from project configuration. The file starts with a 32-bit block count and a table of
 * block offsets. Each block is a 16-byte header, then RecordNumber 24-byte records, then the tag
 * name strings. ReadData fills totalNumberOfBlock and blockList, but WriteData also uses
 * blockPointerList, which nothing in this class fills, so reading must come before the
 * recalculation and writing after it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV4.VersionUpBase.Core
{
    public class ABTagDataFileSOBase : FileSerializationObjectBase
    {
        /// <summary>
        /// One 24-byte tag record as stored in the file: two 16-bit values, a 32-bit name pointer,
        /// then eight 16-bit values, in the order ReadRecord and WriteRecord use.
        /// </summary>
        public struct TagInformationRecord
        {
            public UInt16 TagInformationRecordID;
            public Int16 Dummy;
            public Int32 TagNamePointer;
            public UInt16 TagNameLength;
            public UInt16 FirstDimension;
            public UInt16 SecondDimension;
            public UInt16 ThirdDimension;
            public UInt16 MaxFirstDimension;
            public UInt16 MaxSecondDimension;
            public UInt16 MaxThirdDimension;
            public UInt16 Dummy2;

            /// <summary>
            /// The bool argument is ignored; it only provides a constructor that sets every field
            /// to zero.
            /// </summary>
            public TagInformationRecord(bool dummy)
            {
                this.TagInformationRecordID = 0;
                this.Dummy = 0;
                this.TagNamePointer = 0;
                this.TagNameLength = 0;
                this.FirstDimension = 0;
                this.SecondDimension = 0;
                this.ThirdDimension = 0;
                this.MaxFirstDimension = 0;
                this.MaxSecondDimension = 0;
                this.MaxThirdDimension = 0;
                this.Dummy2 = 0;
            }
        }

        /// <summary>
        /// A 16-byte block header; RecordNumber sets how many records, and how many tag name
        /// entries, ReadBlock reads for the block.
        /// </summary>
        public struct TagInformationBlockHeader
        {
            public UInt16 RecordNumber;

            public UInt16 Dummy;

            public Int32 FirstRecordPointer;

            public Int32 FirstTagNamePointer;

            public Int32 Dummy2;

            public TagInformationBlockHeader(bool dummy)
            {
                this.RecordNumber = 0;
                this.Dummy = 0;
                this.FirstRecordPointer = 0;
                this.FirstTagNamePointer = 0;
                this.Dummy2 = 0;
            }
        }

        /// <summary>
        /// A block as held in memory: its header, its records in file order and one tag name per
        /// record at the same index.
        /// </summary>
        public struct TagInformationBlock
        {
            public TagInformationBlockHeader BlockHeader;

            public List<TagInformationRecord> RecordList;

            public List<String> TagNameList;

            /// <summary>
            /// The argument is ignored; this constructor creates the two lists, which would be null
            /// in a default-initialized struct, so ReadBlock can add to them.
            /// </summary>
            public TagInformationBlock(bool dummy)
            {
                this.BlockHeader = new TagInformationBlockHeader(true);
                this.RecordList = new List<TagInformationRecord>();
                this.TagNameList = new List<string>();
            }
        }

        /// <summary>
        /// Taken from the first four bytes of the old file and written back unchanged as the first
        /// four bytes of the new one.
        /// </summary>
        private int totalNumberOfBlock;
        /// <summary>
        /// Block offsets for the new file, counted from the end of the offset table; WriteData adds
        /// the table size to each one.
        /// </summary>
        protected List<int> blockPointerList;
        /// <summary>
        /// Blocks in file order, appended by ReadBlock and written back in the same order.
        /// </summary>
        protected List<TagInformationBlock> blockList;

        public ABTagDataFileSOBase()
        {
            this.totalNumberOfBlock = 0;
            this.blockPointerList = new List<Int32>();
            this.blockList = new List<TagInformationBlock>();
        }

        /// <summary>
        /// Returns true only when both files were read and written without an exception; any
        /// exception is logged and false is returned, and the new file may already have been
        /// created and partly written.
        /// </summary>
        public override bool VersionUp(string projectName)
        {
            // Result of the operation
            bool result = false;

            // Prepare file path and extension.
            string oldFileName = (SerializationManagerBase.Default.OldProjectName + ".v2f");
            // The old name comes from the serialization manager's old project name and the new one
            // from projectName, so the file is renamed along with the project.
            string newFileName = (projectName + "." + ConfigurationDataBase.Default.ProjectData.QueryABTagFileExtn());

            // Open old file for reading
            FileStream fs = null;
            try
            {
                // The old file is opened from the old project's temporary folder, and the new one
                // is created in the current temporary folder with FileMode.Create, replacing any
                // file already there.
                fs = System.IO.File.Open(
                    SerializationManagerBase.Default.OldProjectTemporaryPath + System.IO.Path.DirectorySeparatorChar + oldFileName,
                    FileMode.Open, FileAccess.Read);
                this.ReadData(fs);
                fs.Close();

                // Re-Calculate data points to needed areas
                this.ReCalculateDataPoints();

                // Open new file for writing
                fs = File.Open(
                    SerializationManagerBase.Default.TemporaryFolderPath + System.IO.Path.DirectorySeparatorChar + newFileName
                    , FileMode.Create
                    , FileAccess.ReadWrite);

                this.WriteData(fs);
                fs.Close();

                result = true;
            }
            catch (System.Exception ee)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ee.Message, ee.StackTrace, ErrorType.Exception), null);
            }
            finally
            {
                // Closes the stream if an exception left it open; on success it was already closed
                // above.
                if (fs != null)
                    fs.Close();
            }
            return result;
        }

        private void ReadData(FileStream filestream)
        {
            using (BinaryReaderEx binaryReader = new BinaryReaderEx(filestream))
            {
                // The block count comes first, followed by one 32-bit offset per block and then
                // the block data.
                this.totalNumberOfBlock = binaryReader.ReadInt32();

                // Skips the count and the offset table instead of reading them, because the blocks
                // are read back to back; for 5 blocks this moves to byte (5 + 1) * 4 = 24.
                binaryReader.Seek((this.totalNumberOfBlock + 1) *
                    System.Runtime.InteropServices.Marshal.SizeOf(this.totalNumberOfBlock));

                for (int i = 0; i < this.totalNumberOfBlock; i++)
                {
                    this.ReadBlock(binaryReader);
                }
            }
        }

        private void WriteData(FileStream filestream)
        {
            using (BinaryWriterEx binaryWriter = new BinaryWriterEx(filestream))
            {
                // The count comes from totalNumberOfBlock, but the table length comes from
                // blockPointerList, so the header matches what ReadData expects only when the two
                // agree.
                binaryWriter.WriteInt(this.totalNumberOfBlock);

                // The written offsets count from the start of the file, so the size of the count
                // plus the table is added; with 3 pointers that is 4 * (3 + 1) = 16, and a stored
                // offset of 0 is written as 16.
                int blockPointerOffset = (Marshal.SizeOf(this.totalNumberOfBlock) * (this.blockPointerList.Count + 1));
                foreach (int blockPointer in this.blockPointerList)
                {
                    binaryWriter.WriteInt(blockPointerOffset + (int)blockPointer);
                }

                foreach (TagInformationBlock block in this.blockList)
                {
                    this.WriteBlock(binaryWriter, block);    
                }
            }
        }

        /// <summary>
        /// Override this function for each deff
        /// </summary>
        protected virtual void ReCalculateDataPoints()
        {
        }

        /// <summary>
        /// Mirrors ReadBlock: header fields in the same order, then every record, then every
        /// TagNameList entry, empty placeholders included, through WriteString.
        /// </summary>
        private void WriteBlock(BinaryWriterEx bw, TagInformationBlock block)
        {
            bw.WriteUShort(block.BlockHeader.RecordNumber);
            bw.WriteUShort(block.BlockHeader.Dummy);
            bw.WriteInt(block.BlockHeader.FirstRecordPointer);
            bw.WriteInt(block.BlockHeader.FirstTagNamePointer);
            bw.WriteInt(block.BlockHeader.Dummy2);

            foreach (TagInformationRecord record in block.RecordList)
            {
                this.WriteRecord(bw, record);
            }

            foreach (string tagName in block.TagNameList)
            {
                bw.WriteString(tagName);
            }
        }

        private void WriteRecord(BinaryWriterEx bw, TagInformationRecord record)
        {
            bw.WriteUShort(record.TagInformationRecordID);
            bw.WriteShort(record.Dummy);
            bw.WriteInt(record.TagNamePointer);
            bw.WriteUShort(record.TagNameLength);
            bw.WriteUShort(record.FirstDimension);
            bw.WriteUShort(record.SecondDimension);
            bw.WriteUShort(record.ThirdDimension);
            bw.WriteUShort(record.MaxFirstDimension);
            bw.WriteUShort(record.MaxSecondDimension);
            bw.WriteUShort(record.MaxThirdDimension);
            bw.WriteUShort(record.Dummy2);
        }

        /// <summary>
        /// Reads one block from the current position, which is why blocks must lie back to back
        /// after the offset table.
        /// </summary>
        private void ReadBlock(BinaryReaderEx binaryReader)
        {
            TagInformationBlock block = new TagInformationBlock(true);

            block.BlockHeader.RecordNumber = binaryReader.ReadUInt16();
            block.BlockHeader.Dummy = binaryReader.ReadUInt16();
            block.BlockHeader.FirstRecordPointer = binaryReader.ReadInt32();
            block.BlockHeader.FirstTagNamePointer = binaryReader.ReadInt32();
            block.BlockHeader.Dummy2 = binaryReader.ReadInt32();

            for (int i = 0; i < block.BlockHeader.RecordNumber; i++)
            {
                this.ReadRecord(binaryReader, block);
            }

            // Names follow all the records, one per record; a record with ID 0 gets an empty
            // placeholder and consumes no bytes, which keeps TagNameList aligned with RecordList
            // by index.
            for (int i = 0; i < block.BlockHeader.RecordNumber; i++)
            {
                if (block.RecordList[i].TagInformationRecordID == 0)
                {
                    block.TagNameList.Add(string.Empty);
                }
                else
                {
                    block.TagNameList.Add(binaryReader.ReadString());
                }
            }

            // block is a struct, so it is added only after it has been fully read; the list keeps
            // a copy.
            this.blockList.Add(block);
        }

        /// <summary>
        /// block arrives by value, but its RecordList is a reference, so the record added here
        /// reaches the caller's list.
        /// </summary>
        private void ReadRecord(BinaryReaderEx binaryReader, TagInformationBlock block)
        {
            TagInformationRecord record = new TagInformationRecord(true);

            record.TagInformationRecordID = binaryReader.ReadUInt16();
            record.Dummy = binaryReader.ReadShort();
            record.TagNamePointer = binaryReader.ReadInt32();
            record.TagNameLength = binaryReader.ReadUInt16();
            record.FirstDimension = binaryReader.ReadUInt16();
            record.SecondDimension = binaryReader.ReadUInt16();
            record.ThirdDimension = binaryReader.ReadUInt16();
            record.MaxFirstDimension = binaryReader.ReadUInt16();
            record.MaxSecondDimension = binaryReader.ReadUInt16();
            record.MaxThirdDimension = binaryReader.ReadUInt16();
            record.Dummy2 = binaryReader.ReadUInt16();

            block.RecordList.Add(record);
        }
    }
}

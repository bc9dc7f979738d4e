/*
 * Builds, writes and reads a binary file of tag names for the project's programs whose program
 * file reports AB native tags, AB Micro800 controller tags or the DRAVEVIO protocol. Saving runs
 * SetData, which walks the program list from index 1 and builds one block per program (a header,
 * fixed-size records, then names) while tracking byte offsets. SaveData then writes a block count,
 * a table of absolute block offsets and the blocks. Reading runs ReadData, which skips the offset
 * table and reads the blocks in sequence, then GetData, which turns each block into an ID-to-text
 * table and, unless screens are being reused, registers the tags again through the validation
 * helpers. The blockList, blockPointerList and totalNumberOfBlock fields carry state between these
 * calls, so SetData must run before SaveData and ReadData before GetData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using WindOINV3.Common.HelperClasses;
using TCE;
using ICore = TCE.ICore.Data;
using WindLDR.Globals.Functions;
using WindOINV4.TagManager;
using WindLDR.Globals.Enums;
using TCE.ICore.Data;
using TCE.Core;
using WindOINV3.CDC;
using Data.Core;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// One instance holds one set of blocks. SetData and ReadBlock only append to the lists and
    /// never clear them, so use a new instance for each save or read; otherwise a second call adds
    /// a second set of blocks after the first.
    /// </summary>
    public class ABTagDataFileSO
    {
        #region Struct
        /// <summary>
        /// One fixed-size entry per tag ID. With the default sequential layout, Marshal.SizeOf
        /// gives 24 bytes (2 + 2 + 4 + eight 2-byte fields). SetData uses that size to reserve
        /// space, so WriteRecord must emit exactly these fields in this order.
        /// </summary>
        public struct TagInformationRecord
        {
            /// <summary>
            /// User Tag Name ID
            /// </summary>
            public ushort TagInformationRecordID;

            /// <summary>
            /// Written and read like the other fields, but this class only ever leaves it at zero.
            /// </summary>
            public short Dummy;

            /// <summary>
            /// Point to Tag Name field
            /// </summary>
            public int TagNamePointer;

            /// <summary>
            /// Tag Name String length
            /// </summary>
            public ushort TagNameLength;

            /// <summary>
            /// For AB tags this holds the rightmost array index and for DRAVEVIO entries the app
            /// number. For Micro800 strings it is zero, and MaxFirstDimension holds the string
            /// length. The Max fields hold the bounds that match each index.
            /// </summary>
            public ushort FirstDimension;

            public ushort SecondDimension;

            public ushort ThirdDimension;

            public ushort MaxFirstDimension;

            public ushort MaxSecondDimension;

            public ushort MaxThirdDimension;

            public ushort Dummy2;

            /// <summary>
            /// The bool argument is ignored; the constructor exists so callers get a value with
            /// every field explicitly zeroed.
            /// </summary>
            public TagInformationRecord(bool dummy)
            {
                TagInformationRecordID = (ushort)0;
                Dummy = (short)0;
                TagNamePointer = (int)0;
                TagNameLength = (ushort)0;
                FirstDimension = (ushort)0;
                SecondDimension = (ushort)0;
                ThirdDimension = (ushort)0;
                MaxFirstDimension = (ushort)0;
                MaxSecondDimension = (ushort)0;
                MaxThirdDimension = (ushort)0;
                Dummy2 = (ushort)0;
            }
        }

        /// <summary>
        /// Starts every block. Marshal.SizeOf gives 16 bytes, which SetData adds before the first
        /// record, and WriteBlock writes the same five fields in the same order. Both pointers are
        /// byte offsets from the start of the block, not from the start of the file.
        /// </summary>
        public struct TagInformationBlockHeader
        {
            /// <summary>
            /// Record Number in present data block
            /// </summary>
            public ushort RecordNumber;

            public ushort Dummy;

            /// <summary>
            /// Pointer to first tag record.
            /// </summary>
            public int FirstRecordPointer;

            /// <summary>
            /// Pointer to first Name
            /// </summary>
            public int FirstTagNamePointer;

            public int Dummy2;

            public TagInformationBlockHeader(bool dummy)
            {
                RecordNumber = (ushort)0;
                Dummy = (ushort)0;
                FirstRecordPointer = (int)0;
                FirstTagNamePointer = (int)0;
                Dummy2 = (int)0;
            }
        }

        /// <summary>
        /// In-memory form of one block. RecordList and TagNameList are parallel, so name j belongs
        /// to record j, and GetData pairs them by index.
        /// </summary>
        public struct TagInformationBlock
        {
            public TagInformationBlockHeader BlockHeader;

            public List<TagInformationRecord> RecordList;

            public List<string> TagNameList;

            /// <summary>
            /// A default-constructed struct would have null lists, so every block is created
            /// through this constructor, which allocates both lists.
            /// </summary>
            public TagInformationBlock(bool dummy)
            {
                BlockHeader = new TagInformationBlockHeader(true);
                RecordList = new List<TagInformationRecord>();
                TagNameList = new List<string>();
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Equals blockList.Count after SetData and is the first int written to the file; after
        /// ReadData it is the count read from the file.
        /// </summary>
        private int totalNumberOfBlock;

        /// <summary>
        /// Offset of each block measured from the end of the offset table; SaveData adds the table
        /// size to turn each entry into an absolute file offset.
        /// </summary>
        private List<int> blockPointerList;

        /// <summary>
        /// One entry per program after index 0, in program order, so entry k belongs to program k +
        /// 1.
        /// </summary>
        private List<TagInformationBlock> blockList;
        #endregion

        #region Constructor
        public ABTagDataFileSO()
        {
            totalNumberOfBlock = 0;
            blockPointerList = new List<int>();
            blockList = new List<TagInformationBlock>();
        }
        #endregion

        #region public Function
        /// <summary>
        /// Returns true only when SetData found at least one matching program and the file was
        /// written. Otherwise any existing file is left untouched and nothing is created.
        /// </summary>
        public bool SaveABTagDataFile(string projectName, string temporaryFolderPath, Dictionary<string, Dictionary<string, List<ICore.DeviceInfo>>> crwData)
        {
            bool ret = false;
            FileStream fs = null;
            try
            {
                if (SetData(crwData))
                {
                    string path = string.Empty;
                    // An empty folder argument falls back to the serialization manager's temporary
                    // folder; both paths get a trailing separator before the file name is added.
                    if (String.IsNullOrEmpty(temporaryFolderPath))
                    {
                        path = GlobalFunctions.AppendDirectorySeparator(SerializationManager.Default.TemporaryFolderPath);
                    }
                    else
                    {
                        path = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
                    }
                    string fileExtn = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryABTagDataFileExtn();
                    string fileName = path + projectName + "." + fileExtn;

                    // Clears attributes such as read-only on an existing file so that
                    // FileMode.Create can truncate and overwrite it.
                    if (File.Exists(fileName))
                    {
                        File.SetAttributes(fileName, FileAttributes.Normal);
                    }

                    // SaveData writes straight to this stream; if it throws partway, the catch
                    // logs the error, the file may be left partly written, and the method returns
                    // false.
                    fs = File.Open(fileName, FileMode.Create, FileAccess.Write);
                    SaveData(fs);
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                // Every failure in building or writing is only logged, so callers learn of it
                // through the false return value alone.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns a table keyed by block index (program index minus one) whose values map record
        /// IDs to text. A missing file, or any exception, gives an empty table.
        /// </summary>
        public Dictionary<int, Dictionary<int, string>> ReadABTagDataFile(string projectName, string temporaryFolderPath)
        {
            Dictionary<int, Dictionary<int, string>> tableList = new Dictionary<int, Dictionary<int, string>>();
            FileStream fs = null;
            try
            {
                // The separator is appended directly here, unlike the save path, so the caller
                // must pass a folder without a trailing separator.
                string path = temporaryFolderPath + Path.DirectorySeparatorChar.ToString();
                string fileExtn = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryABTagDataFileExtn();

                // Runs before the existence check, so a file this call renames to the expected
                // name is still found and read.
                SerializationManager.Default.CheckIfNecessaryToRenameFile(projectName, path, "." + fileExtn);

                string fileName = path + projectName + "." + fileExtn;

                if (File.Exists(fileName))
                {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    fs = File.Open(fileName, FileMode.Open, FileAccess.Read);
                    ReadData(fs);
                    // GetData registers tags as a side effect. If it throws, the logged exception
                    // leaves tableList empty even though some tags may already be registered.
                    tableList = GetData();
                }
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return tableList;
        }

        /// <summary>
        /// Returns true when any program past index 0 has a document whose program file is AB
        /// native, AB Micro800 or DRAVEVIO, even if that program has no tag data. It fills
        /// blockList and blockPointerList and resets the manager's ABUserTagNameDict, which it
        /// refills with one entry per program that has used AB tags.
        /// </summary>
        public bool SetData(Dictionary<string, Dictionary<string, List<ICore.DeviceInfo>>> crwData)
        {
            bool result = false;
            SerializationManager.Default.ABUserTagNameDict = new Dictionary<int, Dictionary<int, ICore.UserTagName>>();

            Dictionary<string, Document> docDict = TCEManager.Instance.DocMgr.Documents;

            string pn = string.Empty;
            // Used as the stored name length for unused IDs, so the offsets still move past the
            // empty string that WriteBlock writes for them.
            int emptyTextLength = CDC.Helper.Get4nAlignedTextLength(string.Empty, null);
            // Running byte offset from the start of the first block. Each block's header, records
            // and names advance it, so blocks lie back to back.
            int pointer = 0;
            string tagName = string.Empty;
            int pointerForEachNVString = 0;

            if (crwData != null)
            {
                TCEManager.Instance.UpdateNVCRWData(crwData);
            }

            for (int i = 1; i < NV3ProgramFiles.Default.programFilesForAll.Count; i++)
            {
                // Every program past index 0 gets a block, even one that is not an AB or DRAVEVIO
                // program, so block positions stay aligned with program positions; such a block
                // holds only a header.
                blockPointerList.Add(pointer);
                pn = NV3ProgramFiles.Default.programFilesForAll[i].Name;

                TagInformationBlock block = new TagInformationBlock(true);
                // Remembers where this block starts so that the header and record pointers below
                // can be stored relative to it.
                pointerForEachNVString = pointer;
                // Every block, even one with no records, takes at least the 16 header bytes.
                pointer = pointer + Marshal.SizeOf(block.BlockHeader);

                if (docDict.ContainsKey(pn))
                {
                    if (docDict[pn].PrgFile.IsABNativeTag() || docDict[pn].PrgFile.IsABMicro800ControllerTag() || docDict[pn].PrgFile.IsDRAVEVIOProtocol())
                    {
                        result = true;
                        if (docDict[pn].ABTagInformation != null)
                        {
                            if (crwData != null)
                            {
                                TCEManager.Instance.UpdateCRWDataForABNativeTag(docDict[pn]);
                            }

                            int maxID = 0;
                            Dictionary<int, UserTagName> UTNDict = docDict[pn].ABTagInformation.UsedTagIDDict;
                            ABTagValidateHelper.GetUsedMaxID(docDict[pn].ABTagInformation, ref maxID);

                            // Records are made for every ID from 1 to maxID, used or not, so
                            // record j - 1 always has ID j.
                            block.BlockHeader.RecordNumber = (ushort)maxID;

                            if (UTNDict != null && UTNDict.Count > 0)
                            {
                                // Keyed by block index (i - 1); each i is visited once, so Add
                                // never meets a duplicate key.
                                SerializationManager.Default.ABUserTagNameDict.Add(i - 1, UTNDict);

                                // Records start right after the header, so this is always 16.
                                block.BlockHeader.FirstRecordPointer = Marshal.SizeOf(block.BlockHeader);

                                TagInformationRecord record = new TagInformationRecord(true);

                                // Reserves room for all maxID records before any name. For
                                // example, with the block at offset 0 and maxID 3, the pointer
                                // goes 16 → 16 + 3 × 24 = 88, so the first name sits 88 bytes into
                                // the block.
                                pointer = pointer + maxID * Marshal.SizeOf(record);

                                block.BlockHeader.FirstTagNamePointer = pointer - pointerForEachNVString;

                                for (int j = 1; j <= maxID; j++)
                                {
                                    record = new TagInformationRecord(true);

                                    record.TagInformationRecordID = (ushort)(j);
                                    // Stored relative to the block start, then advanced by this
                                    // name's length below, so each record points at its own name
                                    // in the order the names are written.
                                    record.TagNamePointer = pointer - pointerForEachNVString;

                                    tagName = string.Empty;
                                    if (UTNDict.ContainsKey(j))
                                    {
                                        tagName = GetFinalTagName(UTNDict[j]);
                                        block.TagNameList.Add(tagName);
                                        // The pointer arithmetic relies on this helper's length
                                        // matching the number of bytes BinaryWriterEx.WriteString
                                        // writes for the same string.
                                        record.TagNameLength = (ushort)CDC.Helper.Get4nAlignedTextLength(tagName, null);

                                        // Only AB native and Micro800 tags get array dimensions
                                        // here; a DRAVEVIO program's tags in this branch keep zero
                                        // dimensions.
                                        if (docDict[pn].PrgFile.IsABNativeTag())
                                        {
                                            SetDimensionArrayForTagName(UTNDict[j], ref record);
                                        }
                                        else if (docDict[pn].PrgFile.IsABMicro800ControllerTag())
                                        {
                                            SetDimensionArrayForMicro800TagName(UTNDict[j], ref record, docDict[pn].ABTagInformation);
                                        }
                                    }
                                    else
                                    {
                                        // An unused ID still gets an empty name, so the record and
                                        // name lists stay the same length as RecordNumber, which
                                        // ReadBlock relies on.
                                        block.TagNameList.Add(string.Empty);
                                        record.TagNameLength = (ushort)emptyTextLength;
                                    }

                                    pointer = pointer + record.TagNameLength;
                                    block.RecordList.Add(record);
                                }
                            }
                        }

                        // If a program has both ABTagInformation and DRAVEVIOInfo, this branch
                        // overwrites RecordNumber and the header pointers set above while both
                        // record sets stay in the lists.
                        if (docDict[pn].DRAVEVIOInfo != null)
                        {
                            int maxID = 0;
                            Dictionary<int, UsedInformation> deviceList = docDict[pn].DRAVEVIOInfo.UsedInfo;
                            // Entries are read from UsedInfo by ID from 1 up to maxID, the same
                            // layout as the AB branch, with the device name as the stored text.
                            DRAVEVIOTotalFlowHelper.GetUsedMaxID(docDict[pn].DRAVEVIOInfo, ref maxID);

                            block.BlockHeader.RecordNumber = (ushort)maxID;

                            TagInformationRecord record = new TagInformationRecord(true);
                            pointer = pointer + maxID * Marshal.SizeOf(record);

                            block.BlockHeader.FirstTagNamePointer = pointer - pointerForEachNVString;

                            block.BlockHeader.FirstRecordPointer = Marshal.SizeOf(block.BlockHeader);

                            for (int j = 1; j <= maxID; j++)
                            {
                                record = new TagInformationRecord(true);

                                record.TagInformationRecordID = (ushort)(j);
                                record.TagNamePointer = pointer - pointerForEachNVString;

                                tagName = string.Empty;
                                if (deviceList.ContainsKey(j))
                                {
                                    tagName = deviceList[j].DeviceName;
                                    block.TagNameList.Add(tagName);
                                    record.TagNameLength = (ushort)CDC.Helper.Get4nAlignedTextLength(tagName, null);
                                    // Stores the app, array and register numbers in the three
                                    // dimension fields; GetData reads them back from there.
                                    SetDimensionArrayForDRAVEVIOFlow(deviceList[j], ref record);
                                }
                                else
                                {
                                    block.TagNameList.Add(string.Empty);
                                    record.TagNameLength = (ushort)emptyTextLength;
                                }

                                pointer = pointer + record.TagNameLength;
                                block.RecordList.Add(record);
                            }
                        }
                    }
                }
                blockList.Add(block);
            }
            // Both lists gain one entry per loop pass, so this count also equals
            // blockPointerList.Count, which SaveData uses to size the offset table.
            totalNumberOfBlock = blockList.Count;

            return result;
        }

        /// <summary>
        /// Copies the three numbers into the dimension fields and zeroes the bounds. The ushort
        /// casts keep only the low 16 bits of each int.
        /// </summary>
        private void SetDimensionArrayForDRAVEVIOFlow(ICore.UsedInformation dravevio, ref TagInformationRecord rec)
        {
            rec.FirstDimension = (ushort)dravevio.AppNumber;
            rec.SecondDimension = (ushort)dravevio.ArrayNumber;
            rec.ThirdDimension = (ushort)dravevio.RegisterNumber;
            rec.MaxFirstDimension = 0;
            rec.MaxSecondDimension = 0;
            rec.MaxThirdDimension = 0;
        }

        /// <summary>
        /// Climbs from the tag's parent up to the first ancestor whose data type contains "[" and
        /// passes that type with the name of the tag just below it. For "Arr[1,2].X" whose parent
        /// "Arr[1,2]" is a structure, the walk moves on to "Arr" with type "DINT[2,3]" and uses
        /// "Arr[1,2]". If no ancestor is an array, or there is no parent, the dimensions stay zero.
        /// </summary>
        private void SetDimensionArrayForTagName(ICore.UserTagName tagName, ref TagInformationRecord record)
        {
            ICore.UserTagName parentTUN = tagName.ParentTag;
            ICore.UserTagName childTUN = tagName;

            while (parentTUN != null)
            {
                string dataType = parentTUN.DataType;
                if (dataType.Contains("["))
                {
                    SetDimensionArray(dataType, childTUN.TagName, ref record);
                    return;
                }
                else
                {
                    childTUN = parentTUN;
                }

                parentTUN = parentTUN.ParentTag;
            }
        }

        /// <summary>
        /// Handles Micro800 names, whose nested arrays appear as "[a][b]" and whose strings carry a
        /// length as "STRING(n)". A top-level string tag gets its length from its own type; a child
        /// tag gets dimensions or string data from the ancestor type found below.
        /// </summary>
        private void SetDimensionArrayForMicro800TagName(ICore.UserTagName tagName, ref TagInformationRecord record, ABTagInformation abTagInformation)
        {
            ICore.UserTagName parentTUN = tagName.ParentTag;
            ICore.UserTagName childTUN = tagName;

            if (parentTUN == null)
            {
                string dataType = tagName.DataType;
                if (dataType.StartsWith("STRING("))
                {
                    SetMicro800String(dataType, tagName.TagName, ref record);
                }
            }

            // Keeps the text from the last "." onward, dot included, or the whole name when there
            // is no dot; only the presence of "[" in this segment is tested.
            string childTagName = childTUN.TagName.Contains(".") ? childTUN.TagName.Substring(childTUN.TagName.LastIndexOf(".")) : childTUN.TagName;

            if (parentTUN != null)
            {
                string dataType = parentTUN.DataType;
                string parentTagName = parentTUN.TagName;

                string nestedParentTagName = parentTagName.Contains(".") ? parentTagName.Substring(parentTagName.LastIndexOf(".")) : parentTagName;

                // childTagName never changes inside the loop, so for an indexed child it climbs
                // while each ancestor's last name segment is itself indexed, stopping at the first
                // ancestor whose segment has no "[".
                while (childTagName.Contains("[") && nestedParentTagName.Contains("["))
                {
                    parentTUN = parentTUN.ParentTag;
                    dataType = parentTUN.DataType;
                    parentTagName = parentTUN.TagName;
                    nestedParentTagName = parentTagName.Contains(".") ? parentTagName.Substring(parentTagName.LastIndexOf(".")) : parentTagName;
                }

                // Resolves user-defined array types through the helper and turns "][" into "," so
                // that, for example, "DINT[0..2][0..3]" becomes "DINT[0..2,0..3]" to match the
                // comma form the parsers expect.
                string actualDataType = ABTagMicro800ValidateHelper.GetActualUserDefinedArrayDateType(dataType, abTagInformation.UserArrayDataTypeDict).Replace("][", ",");

                // Same joining for the indices, so "A[1][2]" becomes "A[1,2]".
                string actualTagName = childTUN.TagName.Replace("][", ",");

                if (!actualDataType.StartsWith("STRING(") && actualDataType.Contains("["))
                {
                    SetMicro800DimensionArray(actualDataType, actualTagName, ref record);
                    return;
                }
                else if (actualDataType.StartsWith("STRING("))
                {
                    SetMicro800String(actualDataType, actualTagName, ref record);
                    return;
                }
                else
                {
                    // The ancestor is neither an array nor a string, so a child that is itself a
                    // plain string gets only its length stored.
                    if (tagName.DataType.StartsWith("STRING(") && !tagName.DataType.Contains("["))
                    {
                        SetMicro800String(tagName.DataType, actualTagName, ref record);
                    }
                }
            }
        }

        /// <summary>
        /// File layout: the block count, then one absolute offset per block, then the blocks back
        /// to back. With 3 blocks the table ends at 4 × (3 + 1) = 16 bytes, so block 0 is written
        /// at offset 16.
        /// </summary>
        public void SaveData(FileStream filestream)
        {
            BinaryWriterEx binaryWriter = new BinaryWriterEx(filestream);

            binaryWriter.WriteInt(totalNumberOfBlock);

            // Size of the count field plus the offset table, added to each block offset from
            // SetData to make it absolute.
            int commonPointer = Marshal.SizeOf(totalNumberOfBlock) * (blockPointerList.Count + 1);
            foreach (int index in blockPointerList)
            {
                binaryWriter.WriteInt(commonPointer + index);
            }

            foreach (TagInformationBlock block in blockList)
            {
                WriteBlock(binaryWriter, block);
            }
        }

        /// <summary>
        /// Refills totalNumberOfBlock and appends the blocks to blockList for GetData.
        /// </summary>
        public void ReadData(FileStream filestream)
        {
            BinaryReaderEx binaryReader = new BinaryReaderEx(filestream);
            totalNumberOfBlock = binaryReader.ReadInt32();

            // The stored block offsets are skipped and never used. Blocks are read back to back,
            // which works because SaveData writes them without gaps.
            binaryReader.Seek((totalNumberOfBlock + 1) * Marshal.SizeOf(totalNumberOfBlock));

            for (int i = 0; i < totalNumberOfBlock; i++)
            {
                ReadBlock(binaryReader);
            }
        }

        /// <summary>
        /// For AB native and Micro800 blocks, maps each non-empty name to its record ID and stores
        /// in the manager's TagInformationBlock whether any ID was unused. For DRAVEVIO blocks,
        /// maps the ID to "first.second.third" and keeps the names in crwTable. Then, unless
        /// IsReuseScreen is set, it feeds each entry back to the matching document's validation or
        /// ID helpers.
        /// </summary>
        public Dictionary<int, Dictionary<int, string>> GetData()
        {
            Dictionary<int, Dictionary<int, string>> tableList = new Dictionary<int, Dictionary<int, string>>(); // for AB Native tag Table and DRAVEVIO table
            Dictionary<int, string> dimensionList, dravevioList, crwList;
            Dictionary<int, Dictionary<int, string>> crwTable = new Dictionary<int, Dictionary<int, string>>(); // for CRW
            for (int i = 0; i < blockList.Count; i++)
            {
                // i starts from 0 which will automatically skip _MainProgramTag_.
                // i + 1 skips _MainProgramTag_.
                int valToSkipMainProgramTag = i + 1;

                // programFilesForAll must still hold one program per block after index 0; a file
                // with more blocks than that throws when the index runs past the list.
                if (NV3ProgramFiles.Default.programFilesForAll[valToSkipMainProgramTag].IsABNativeTag() || NV3ProgramFiles.Default.programFilesForAll[valToSkipMainProgramTag].IsABMicro800ControllerTag())
                {
                    bool isEmpty = false;
                    // Blocks with no names add no entry to either table, so later steps skip them
                    // through the ContainsKey check.
                    if (blockList[i].TagNameList.Count > 0)
                    {
                        dimensionList = new Dictionary<int, string>();
                        for (int j = 0; j < blockList[i].TagNameList.Count; j++)
                        {
                            if (!string.IsNullOrEmpty(blockList[i].TagNameList[j]))
                            {
                                // Keys come from the record IDs, not from j; a repeated ID in the
                                // file would make Add throw and stop the read.
                                dimensionList.Add((int)blockList[i].RecordList[j].TagInformationRecordID, blockList[i].TagNameList[j]);
                            }
                            else if (!isEmpty)
                            {
                                isEmpty = true;
                            }
                        }
                        tableList.Add(i, dimensionList);
                        // Keyed by the block index as text; Add is called once per AB block on
                        // each read.
                        SerializationManager.Default.TagInformationBlock.Add(i.ToString(), isEmpty);
                    }
                }
                else if (NV3ProgramFiles.Default.programFilesForAll[valToSkipMainProgramTag].IsDRAVEVIOProtocol())
                {
                    if (blockList[i].TagNameList.Count > 0)
                    {
                        dravevioList = new Dictionary<int, string>();
                        crwList = new Dictionary<int, string>();

                        for (int j = 0; j < blockList[i].TagNameList.Count; j++)
                        {
                            if (!string.IsNullOrEmpty(blockList[i].TagNameList[j]))
                            {
                                int id = blockList[i].RecordList[j].TagInformationRecordID;
                                string firstDim, secondDim, thirdDim, arrayNum;
                                firstDim = blockList[i].RecordList[j].FirstDimension.ToString();
                                secondDim = blockList[i].RecordList[j].SecondDimension.ToString();
                                thirdDim = blockList[i].RecordList[j].ThirdDimension.ToString();
                                // For example, dimensions 2, 5 and 7 give "2.5.7", which the
                                // DRAVEVIO branch below splits back into app, array and register
                                // numbers.
                                arrayNum = firstDim + "." + secondDim + "." + thirdDim;
                                dravevioList.Add(id, arrayNum);
                                crwList.Add(id, blockList[i].TagNameList[j]);
                            }
                        }
                        tableList.Add(i, dravevioList);
                        crwTable.Add(i, crwList);
                    }
                }
            }

            Dictionary<string, Document> docDict = TCEManager.Instance.DocMgr.Documents;
            // When screens are reused, the tables are only returned and no document is changed.
            if (!GlobalFunctions.IsReuseScreen)
            {
                string pn;
                string validateMeg;
                ICore.UserTagName invalidUTN;
                // i defaults to 1 as it start from _MainProgramTag_
                for (int i = 1; i < NV3ProgramFiles.Default.programFilesForAll.Count; i++)
                {
                    int key = i - 1;
                    pn = NV3ProgramFiles.Default.programFilesForAll[i].Name;
                    // key is the block index, which is the program index minus one, matching the
                    // keys GetData used above.
                    if (tableList.ContainsKey(key) && docDict.ContainsKey(pn))
                    {
                        if (docDict[pn].PrgFile.IsABNativeTag() && docDict[pn].ABTagInformation != null)
                        {
                            foreach (KeyValuePair<int, string> item in tableList[key])
                            {
                                /* key should be previously known tag name ID before migration */
                                if (GlobalFunctions.IsConvertingOldProject)
                                {
                                    int id = item.Key;
                                    // Sets the next ID to one below the stored ID right before
                                    // each validation, so the ID stored in the file decides the ID
                                    // used when the project is being converted.
                                    docDict[pn].ABTagInformation.NextTagNameID = id - 1;
                                }
                                // The helper receives "blockIndex:tagName", for example
                                // "0:Counter".
                                ABTagValidateHelper.ValidateABNativeTag(docDict[pn], key.ToString() + ":" + item.Value, out validateMeg, out invalidUTN, "ALL");
                            }
                        }
                        else if (docDict[pn].PrgFile.IsABMicro800ControllerTag() && docDict[pn].ABTagInformation != null)
                        {
                            foreach (KeyValuePair<int, string> item in tableList[key])
                            {
                                ABTagMicro800ValidateHelper.ValidateABMicro800ControllerTag(docDict[pn], key.ToString() + ":" + item.Value, out validateMeg, out invalidUTN, "ALL");
                            }
                        }
                        else if (docDict[pn].PrgFile.IsDRAVEVIOProtocol() && docDict[pn].DRAVEVIOInfo != null)
                        {
                            string strTmp;
                            int iTmp;
                            UsedInformation ui;

                            foreach (KeyValuePair<int, string> item in tableList[key])
                            {
                                if (GlobalFunctions.IsConvertingOldProject)
                                {
                                    int id = item.Key;
                                    // Same ID handling as the AB native branch, applied to the
                                    // address ID.
                                    docDict[pn].DRAVEVIOInfo.NextAddressID = id - 1;
                                }

                                ui = new TCE.ICore.Data.UsedInformation();

                                /* This works fine if the key is sequential, but as we introduce CRW, key might not be sequential anymore.
                                 * CRW table empty entry is removed at serialization
                                 */
                                ui.ID = item.Key;

                                // The value always has the three parts built above; a part that
                                // does not parse leaves TryParse's result at 0.
                                string[] values = item.Value.Split('.');

                                strTmp = values[0];
                                int.TryParse(strTmp, out iTmp);
                                ui.AppNumber = iTmp;

                                strTmp = values[1];
                                int.TryParse(strTmp, out iTmp);
                                ui.ArrayNumber = iTmp;

                                strTmp = values[2];
                                int.TryParse(strTmp, out iTmp);

                                ui.RegisterNumber = iTmp;
                                // crwTable has the same keys as the DRAVEVIO table for this block,
                                // so the lookup finds the device name stored for this ID.
                                ui.DataType = GetDRAVEVIODataType(crwTable[key], item.Key);
                                ui.DeviceName = ui.GetDeviceName();
                                DRAVEVIOTotalFlowHelper.IncreaseID(ui, docDict[pn].DRAVEVIOInfo);
                            }
                        }
                    }
                }
            }
            return tableList;
        }

        /* DataType of "dev" will not be string if it is SInt or USInt. 
         Solution
         get Datatype from "crw" data, and form a new data type*/
        private string GetDRAVEVIODataType(Dictionary<int, string> deviceList, int key)
        {
            string strDatatype;
            // Throws KeyNotFoundException if the ID is missing from the list; GetData only calls
            // it with IDs taken from the matching table.
            strDatatype = DRAVEVIOTotalFlowHelper.SplitDevcie(deviceList[key]).DataType;
            return strDatatype;
        }

        /// <summary>
        /// Names with scope exactly "Controller" (ordinal comparison) stay as they are; any other
        /// scope gives, for example, "Program:Main.Counter" for scope "Main" and tag "Counter". A
        /// null scope gives "Program:.Counter".
        /// </summary>
        private string GetFinalTagName(ICore.UserTagName utn)
        {
            string finalName = utn.TagName;
            if (!string.Equals(utn.Scope, "Controller"))
            {
                finalName = "Program:" + utn.Scope + "." + utn.TagName;
            }
            return finalName;
        }
        #endregion

        #region private Function

        //write
        private void WriteBlock(BinaryWriterEx bw, TagInformationBlock block)
        {
            // The header, then every record, then every name. ReadBlock reads RecordNumber records
            // and RecordNumber names, so both list counts must equal RecordNumber for the file to
            // read back.
            bw.WriteUShort(block.BlockHeader.RecordNumber);
            bw.WriteUShort(block.BlockHeader.Dummy);
            bw.WriteInt(block.BlockHeader.FirstRecordPointer);
            bw.WriteInt(block.BlockHeader.FirstTagNamePointer);
            bw.WriteInt(block.BlockHeader.Dummy2);

            foreach (TagInformationRecord record in block.RecordList)
            {
                WriteRecord(bw, record);
            }

            // Names follow all records in record order, which is where SetData placed each
            // TagNamePointer.
            foreach (string tagName in block.TagNameList)
            {
                bw.WriteString(tagName);
            }
        }

        /// <summary>
        /// Field order must match ReadRecord exactly and the 24-byte size SetData assumes.
        /// </summary>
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

        //read
        private void ReadBlock(BinaryReaderEx binaryReader)
        {
            // Rebuilds one block from the current stream position. The offsets stored in the
            // header and records are read but not used to find data; records and names are taken
            // in sequence.
            TagInformationBlock tagInformationBlock = new TagInformationBlock(true);

            tagInformationBlock.BlockHeader.RecordNumber = binaryReader.ReadUInt16();
            tagInformationBlock.BlockHeader.Dummy = binaryReader.ReadUInt16();
            tagInformationBlock.BlockHeader.FirstRecordPointer = binaryReader.ReadInt32();
            tagInformationBlock.BlockHeader.FirstTagNamePointer = binaryReader.ReadInt32();
            tagInformationBlock.BlockHeader.Dummy2 = binaryReader.ReadInt32();

            for (int i = 0; i < tagInformationBlock.BlockHeader.RecordNumber; i++)
            {
                ReadRecord(binaryReader, tagInformationBlock);
            }

            // Reading names assumes BinaryReaderEx.ReadString consumes exactly the bytes
            // WriteString produced, including any alignment.
            for (int i = 0; i < tagInformationBlock.BlockHeader.RecordNumber; i++)
            {
                tagInformationBlock.TagNameList.Add(binaryReader.ReadString());
            }
            blockList.Add(tagInformationBlock);
        }

        /// <summary>
        /// Reads the fields in the same order WriteRecord writes them and appends the record to the
        /// block's list.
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

        /// <summary>
        /// Parses AB array bounds from the first "[...]" in the data type and the indices from the
        /// last "[...]" in the tag name, then stores them with the rightmost index in
        /// FirstDimension. If the two counts differ, or there are more than three dimensions,
        /// nothing is set.
        /// </summary>
        private void SetDimensionArray(string dataType, string tagName, ref TagInformationRecord record)
        {
            try
            {
                int start = dataType.IndexOf("[");
                int end = dataType.IndexOf("]");
                // Convert.ToUInt16 accepts the spaces left by splitting "2, 2, 2" on commas.
                string[] tempArrayListForMax = dataType.Substring(start + 1, end - 1 - start).Split(',');//e.g. DINT[2, 2, 2]

                start = tagName.LastIndexOf("[");
                end = tagName.LastIndexOf("]");
                // A tag name without brackets makes Substring throw, so the catch below zeroes the
                // dimensions.
                string[] tempArrayListForCurrentNumber = tagName.Substring(start + 1, end - 1 - start).Split(',');//e.g. DINT[1, 1, 1]

                if (tempArrayListForMax.Length == tempArrayListForCurrentNumber.Length)
                {
                    if (tempArrayListForMax.Length == 1)
                    {
                        record.MaxFirstDimension = Convert.ToUInt16(tempArrayListForMax[0]);
                        record.FirstDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[0]);
                    }
                    else if (tempArrayListForMax.Length == 2)
                    {
                        // For example, type "DINT[2,3]" and tag "Arr[1,2]" give MaxSecond 2,
                        // MaxFirst 3, Second 1 and First 2.
                        record.MaxSecondDimension = Convert.ToUInt16(tempArrayListForMax[0]);
                        record.MaxFirstDimension = Convert.ToUInt16(tempArrayListForMax[1]);
                        record.SecondDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[0]);
                        record.FirstDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[1]);
                    }
                    else if (tempArrayListForMax.Length == 3)
                    {
                        record.MaxThirdDimension = Convert.ToUInt16(tempArrayListForMax[0]);
                        record.MaxSecondDimension = Convert.ToUInt16(tempArrayListForMax[1]);
                        record.MaxFirstDimension = Convert.ToUInt16(tempArrayListForMax[2]);
                        record.ThirdDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[0]);
                        record.SecondDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[1]);
                        record.FirstDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any parse failure every dimension and bound is zeroed and the error logged,
                // so the record is still written, with no dimensions.
                record.FirstDimension = 0;
                record.SecondDimension = 0;
                record.ThirdDimension = 0;
                record.MaxFirstDimension = 0;
                record.MaxSecondDimension = 0;
                record.MaxThirdDimension = 0;
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Like SetDimensionArray, except that each Micro800 bound is a "low..high" range and the
        /// stored maximum is high + 1; the low bound is ignored.
        /// </summary>
        private void SetMicro800DimensionArray(string dataType, string tagName, ref TagInformationRecord record)
        {
            try
            {
                int start = dataType.IndexOf("[");
                int end = dataType.IndexOf("]");
                string[] tempArrayListForMax = dataType.Substring(start + 1, end - 1 - start).Split(','); // e.g. DINT[0..2, 0..2, 0..2]

                start = tagName.LastIndexOf("[");
                end = tagName.LastIndexOf("]");
                string[] tempArrayListForCurrentNumber = tagName.Substring(start + 1, end - 1 - start).Split(','); // e.g. DINT[1, 1, 1]

                if (tempArrayListForMax.Length == tempArrayListForCurrentNumber.Length)
                {
                    if (tempArrayListForMax.Length == 1)
                    {
                        string[] subString = { ".." };
                        // A bound without ".." yields one part, so index 1 throws and the catch
                        // zeroes the dimensions.
                        string[] maxBoundary = tempArrayListForMax[0].Split(subString, StringSplitOptions.RemoveEmptyEntries);

                        // For example, "0..4" is stored as 5.
                        record.MaxFirstDimension = (ushort)(Convert.ToUInt16(maxBoundary[1]) + 1);
                        record.FirstDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[0]);
                    }
                    else if (tempArrayListForMax.Length == 2)
                    {
                        string[] subString = { ".." };
                        string[] maxBoundary = tempArrayListForMax[0].Split(subString, StringSplitOptions.RemoveEmptyEntries);
                        record.MaxSecondDimension = (ushort)(Convert.ToUInt16(maxBoundary[1]) + 1);
                        maxBoundary = tempArrayListForMax[1].Split(subString, StringSplitOptions.RemoveEmptyEntries);
                        record.MaxFirstDimension = (ushort)(Convert.ToUInt16(maxBoundary[1]) + 1);

                        record.SecondDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[0]);
                        record.FirstDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[1]);
                    }
                    else if (tempArrayListForMax.Length == 3)
                    {
                        string[] subString = { ".." };
                        string[] maxBoundary = tempArrayListForMax[0].Split(subString, StringSplitOptions.RemoveEmptyEntries);
                        record.MaxThirdDimension = (ushort)(Convert.ToUInt16(maxBoundary[1]) + 1);
                        maxBoundary = tempArrayListForMax[1].Split(subString, StringSplitOptions.RemoveEmptyEntries);
                        record.MaxSecondDimension = (ushort)(Convert.ToUInt16(maxBoundary[1]) + 1);
                        maxBoundary = tempArrayListForMax[2].Split(subString, StringSplitOptions.RemoveEmptyEntries);
                        record.MaxFirstDimension = (ushort)(Convert.ToUInt16(maxBoundary[1]) + 1);

                        record.ThirdDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[0]);
                        record.SecondDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[1]);
                        record.FirstDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                record.FirstDimension = 0;
                record.SecondDimension = 0;
                record.ThirdDimension = 0;
                record.MaxFirstDimension = 0;
                record.MaxSecondDimension = 0;
                record.MaxThirdDimension = 0;
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Stores the string length from "(n)" in MaxFirstDimension with FirstDimension 0. Any
        /// array dimensions shift up by one, so one array dimension uses the second fields and two
        /// use the third and second. Three array dimensions leave only the length set.
        /// </summary>
        private void SetMicro800String(string dataType, string tagName, ref TagInformationRecord record)
        {
            try
            {
                int start = dataType.IndexOf("(");
                int end = dataType.IndexOf(")");
                // For example, "STRING(10)[0..2,0..4]" gives "10" here; IndexOf finds the first
                // parentheses, which come before the brackets.
                string length = dataType.Substring(start + 1, end - 1 - start);

                record.MaxFirstDimension = Convert.ToUInt16(length);
                record.FirstDimension = Convert.ToUInt16(0);

                if (dataType.Contains("["))
                {
                    start = dataType.IndexOf("[");
                    end = dataType.IndexOf("]");
                    string[] tempArrayListForMax = dataType.Substring(start + 1, end - 1 - start).Split(','); // e.g. STRING(10)[0..2, 0..2]

                    start = tagName.LastIndexOf("[");
                    end = tagName.LastIndexOf("]");
                    string[] tempArrayListForCurrentNumber = tagName.Substring(start + 1, end - 1 - start).Split(','); // e.g. STRING(10)[1, 1]

                    if (tempArrayListForMax.Length == tempArrayListForCurrentNumber.Length)
                    {
                        if (tempArrayListForMax.Length == 1)
                        {
                            string[] subString = { ".." };
                            string[] maxBoundary = tempArrayListForMax[0].Split(subString, StringSplitOptions.RemoveEmptyEntries);

                            // A range of "0..2" is stored as 3, like the Micro800 arrays.
                            record.MaxSecondDimension = (ushort)(Convert.ToUInt16(maxBoundary[1]) + 1);

                            record.SecondDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[0]);
                        }
                        else if (tempArrayListForMax.Length == 2)
                        {
                            string[] subString = { ".." };
                            string[] maxBoundary = tempArrayListForMax[0].Split(subString, StringSplitOptions.RemoveEmptyEntries);
                            // For example, with tag "S[1,3]" the type above gives MaxThird 3,
                            // MaxSecond 5, Third 1 and Second 3.
                            record.MaxThirdDimension = (ushort)(Convert.ToUInt16(maxBoundary[1]) + 1);
                            maxBoundary = tempArrayListForMax[1].Split(subString, StringSplitOptions.RemoveEmptyEntries);
                            record.MaxSecondDimension = (ushort)(Convert.ToUInt16(maxBoundary[1]) + 1);

                            record.ThirdDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[0]);
                            record.SecondDimension = Convert.ToUInt16(tempArrayListForCurrentNumber[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure also clears the string length set above, so a half-parsed string never
                // keeps partial values.
                record.FirstDimension = 0;
                record.SecondDimension = 0;
                record.ThirdDimension = 0;
                record.MaxFirstDimension = 0;
                record.MaxSecondDimension = 0;
                record.MaxThirdDimension = 0;
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        #endregion
    }
}

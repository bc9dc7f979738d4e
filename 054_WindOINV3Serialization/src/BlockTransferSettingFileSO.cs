/*
 * Serializes recipe settings into one binary settings file and reads them back, and also stores
 * each enabled recipe channel's values in a separate per-channel file. Saving first lays out the
 * offsets with SetRecipeData and then SetDataForDataCopy. It then writes a header holding two
 * section pointers and padding, followed by the recipe section (index table, block pointers,
 * blocks) and the data copy section, in that order. Reading walks the same layout sequentially and
 * only afterwards copies the parsed structures into the caller's CDC objects. The per-channel path
 * shares the typed value lists and the device count, data type and display type fields, which must
 * be set before WriteData or ReadData runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.Serialization
{
    partial class BlockTransferSettingFileSO
    {
        #region Member Variables

        /// <summary>
        /// File header: the recipe and data copy section pointers plus padding bytes. SetRecipeData
        /// fills it before a save and ReadBlockTransferFileSO fills it on load.
        /// </summary>
        private HEADERRANGE_STRUCT_E2F headerRangeStruct;
        /// <summary>
        /// Recipe index table: total table size and block count, written at the start of the recipe
        /// section.
        /// </summary>
        INDEXTABLERANGE_STRUCT m_IndexTableRangeStruct = new INDEXTABLERANGE_STRUCT(false);
        /// <summary>
        /// One serializer per recipe block, rebuilt from the CDC in SetRecipeData or appended while
        /// reading.
        /// </summary>
        List<RecipeBlockSO> l_RecipeBlockSO;
        /// <summary>
        /// Start offset of each block inside the recipe section, computed by
        /// CalculateBlockDataPointerAndRange and written by SaveRecipeData right after the index
        /// table.
        /// </summary>
        List<uint> lstRecipeBlockDataPointer = new List<uint>();
        /// <summary>
        /// Per-channel value buffers; for a given channel only the list matching m_eDatatype is
        /// filled and read, with one entry per device.
        /// </summary>
        List<ushort> m_nUnSixteenData;
        List<short> m_nSSixteenData;
        List<uint> m_iUnThirtyTwoData;
        List<int> m_iSThirtyTwoData;
        List<int> m_nBCDEightData;
        List<short> m_nBCDFourData;
        List<float> float32Data;
        /// <summary>
        /// Device count, data type and display type of the channel currently being converted;
        /// WriteData, ReadData and GetF2FData all depend on them.
        /// </summary>
        int m_iNoofDevices;
        eDataType m_eDatatype;
        eDisplayType m_eDisplayType;
        #endregion Member Variables

        #region Public Member Variables

        public List<RecipeBlockSO> RecipeBlockSO
        {
            get { return l_RecipeBlockSO; }
            set { l_RecipeBlockSO = value; }
        }

        public int NoofDevices
        {
            get { return m_iNoofDevices; }
            set { m_iNoofDevices = value; }
        }

        public eDataType eDataType
        {
            get { return m_eDatatype; }
            set { m_eDatatype = value; }
        }

        public eDisplayType eDisplayType
        {
            get { return m_eDisplayType; }
            set { m_eDisplayType = value; }
        }

        public List<ushort> UnSixteenData
        {
            get
            {
                return m_nUnSixteenData;
            }
            set
            {
                m_nUnSixteenData = value;
            }
        }

        public List<short> nSSixteenData
        {
            get
            {
                return m_nSSixteenData;
            }
            set
            {
                m_nSSixteenData = value;
            }
        }

        public List<uint> UnThirtyTwoData
        {
            get
            {
                return m_iUnThirtyTwoData;
            }
            set
            {
                m_iUnThirtyTwoData = value;
            }
        }

        public List<int> iSThirtyTwoData
        {
            get
            {
                return m_iSThirtyTwoData;
            }
            set
            {
                m_iSThirtyTwoData = value;
            }
        }

        public List<int> nBCDEightData
        {
            get
            {
                return m_nBCDEightData;
            }
            set
            {
                m_nBCDEightData = value;
            }
        }

        public List<short> nBCDFourData
        {
            get
            {
                return m_nBCDFourData;
            }
            set
            {
                m_nBCDFourData = value;
            }
        }

        public List<float> Float32Data
        {
            get
            {
                return float32Data;
            }
            set
            {
                float32Data = value;
            }
        }

        #endregion Public Member Variables

        #region Public Function Member

        /// <summary>
        /// Creates empty lists and fresh structures for both file sections, including the data copy
        /// range structure declared in the data copy part of this class.
        /// </summary>
        public BlockTransferSettingFileSO()
        {
            headerRangeStruct = new HEADERRANGE_STRUCT_E2F(true);
            m_IndexTableRangeStruct = new INDEXTABLERANGE_STRUCT(false);
            l_RecipeBlockSO = new List<RecipeBlockSO>();
            UnSixteenData = new List<ushort>();
            nSSixteenData = new List<short>();
            UnThirtyTwoData = new List<uint>();
            iSThirtyTwoData = new List<int>();
            nBCDEightData = new List<int>();
            nBCDFourData = new List<short>();
            Float32Data = new List<float>();
            dataCopyFunctionRangeStruct = new DATACOPY_FUNCTION_RANGE_STRUCT(true);
        }

        /// <summary>
        /// Writes the project's settings file into temporaryFolderPath, or into the serialization
        /// manager's temporary folder when that is null or empty. All offsets are computed before
        /// the file is opened, because the header written first already needs both section
        /// pointers. Existing file attributes are reset to Normal so that a read-only file can
        /// still be overwritten.
        /// </summary>
        public void SaveBlockTransferSettingFileSO(RecipeDataSettingCDC recipeDataSettingCDC, ProjectCDC projectCDC, string projectName, string temporaryFolderPath = "")
        {
            // Must run first: it sets RecipeFunctionRangePointer and, from the recipe layout size,
            // DataCopyFunctionRangePointer.
            SetRecipeData(recipeDataSettingCDC);
            SetDataForDataCopy(projectCDC.DataCopyCDC);

            string commonFolderPath = string.Empty;
            if (string.IsNullOrEmpty(temporaryFolderPath))
                commonFolderPath = GlobalFunctions.AppendDirectorySeparator(SerializationManager.Default.TemporaryFolderPath);
            else
                commonFolderPath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);

            var filExtn = ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn();
            string fileName = commonFolderPath + projectName + "." + filExtn;

            //Create the file. 

            if (File.Exists(fileName))
            {
                File.SetAttributes(fileName, FileAttributes.Normal);
            }

            // Create truncates any existing file, so no old trailing bytes remain.
            using (FileStream fs = File.Open(fileName, FileMode.Create, FileAccess.Write))
            {
                using (BinaryWriterEx bw = new BinaryWriterEx(fs))
                {
                    bw.Flush();
                    // Header order is recipe pointer, data copy pointer, then padding bytes;
                    // ReadBlockTransferFileSO reads the same order, and GetHeaderRangeSize must
                    // count exactly these bytes.
                    bw.WriteUInt(headerRangeStruct.RecipeFunctionRangePointer);
                    bw.WriteUInt(headerRangeStruct.DataCopyFunctionRangePointer);
                    foreach (var type in headerRangeStruct.dummyArr1)
                    {
                        bw.WriteByte(type);
                    }
                    // The recipe section follows the header directly and the data copy section
                    // follows it, which is the layout the pointers computed above describe.
                    SaveRecipeData(bw);
                    SaveDataForDataCopy(bw);
                    bw.Close();
                }
                fs.Close();
            }
        }

        /// <summary>
        /// Loads the project's settings file from the serialization manager's temporary folder,
        /// after letting the manager rename the file if needed. FileMode.Open throws
        /// FileNotFoundException when the file is missing, and that exception is not caught here.
        /// Sections are read one after another, so the stored pointers are loaded but never used to
        /// seek.
        /// </summary>
        public void ReadBlockTransferFileSO(RecipeDataSettingCDC recipeDataSettingCDC, ProjectCDC projectCDC, string projectName)
        {
            string temporaryFolderPath = SerializationManager.Default.TemporaryFolderPath;
            string commonFolderPath;
            commonFolderPath = temporaryFolderPath + Path.DirectorySeparatorChar;
            var filExtn = ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn();
            SerializationManager.Default.CheckIfNecessaryToRenameFile(projectName, commonFolderPath, "." + filExtn);
            string fileName = commonFolderPath + projectName + "." + filExtn;
            if (File.Exists(fileName))
            {
                File.SetAttributes(fileName, FileAttributes.Normal);
            }

            using (FileStream rdr = File.Open(fileName, FileMode.Open, FileAccess.Read))
            {
                using (BinaryReaderEx br = new BinaryReaderEx(rdr))
                {
                    headerRangeStruct.RecipeFunctionRangePointer = br.ReadUInt();
                    headerRangeStruct.DataCopyFunctionRangePointer = br.ReadUInt();
                    for (int i = 0; i < headerRangeStruct.dummyArr1.Length; i++)
                    {
                        headerRangeStruct.dummyArr1[i] = br.ReadByte();
                    }

                    ReadDataForRecipe(br);
                    ReadDataForDataCopy(br);
                    br.Close();
                }
                rdr.Close();
            }
            // The CDC objects are filled only after the stream is closed, from the structures read
            // above: recipe blocks go into recipeDataSettingCDC and data copy settings into the
            // project's DataCopyCDC.
            GetDataForRecipe(recipeDataSettingCDC);
            GetDataForDataCopy(projectCDC.DataCopyCDC);
        }

        /// <summary>
        /// Loads one channel's string values into the typed buffer for its data type, ready for
        /// WriteData. Decimal display uses Convert's culture-based parsing and hex display parses
        /// base 16. For example, hex "1A" becomes 26, and hex "FFFF" becomes -1 for a signed 16-bit
        /// channel. Out-of-range text such as decimal "70000" for BIN16_PLUS throws
        /// OverflowException, and malformed text throws FormatException. Hex display has no FLOAT32
        /// case, and any other display type adds nothing.
        /// </summary>
        public void SetDataF2F(RecipeDataSettingCDC RecipeDataSettingCDC, int Blockno, int Channelno)
        {
            // Works on a new RecipeChannelCDC built from the selected channel; Blockno and
            // Channelno must be valid indices into the block and channel arrays.
            RecipeChannelCDC t_RecipeChannelCDC =
                new RecipeChannelCDC(RecipeDataSettingCDC.RecipeBlockArray[Blockno].RecipeChannelArray[Channelno]);
            m_iNoofDevices = t_RecipeChannelCDC.NoofDevices;
            m_eDatatype = t_RecipeChannelCDC.DataType;
            m_eDisplayType = t_RecipeChannelCDC.DisplayType;

            for (int i = 0; i < t_RecipeChannelCDC.NoofDevices; i++)
            {
                if (t_RecipeChannelCDC.DisplayType == eDisplayType.E_DECIMAL_DISPLAY)
                {
                    switch (t_RecipeChannelCDC.DataType)
                    {
                        case eDataType.E_DT_BIN16_PLUS:
                            {
                                ushort t_Sixteenbitdata = 0;
                                UnSixteenData.Add(t_Sixteenbitdata);
                                UnSixteenData[i] = Convert.ToUInt16(t_RecipeChannelCDC.RecipeDataArr[i]);
                            }
                            break;

                        case eDataType.E_DT_BIN16_PLUSMINUS:
                            {
                                short t_Sixteenbitdata = 0;
                                nSSixteenData.Add(t_Sixteenbitdata);
                                nSSixteenData[i] = Convert.ToInt16(t_RecipeChannelCDC.RecipeDataArr[i]);
                            }
                            break;

                        case eDataType.E_DT_BIN32_PLUS:
                            {
                                uint t_ThirtyTwobitdata = 0;
                                UnThirtyTwoData.Add(t_ThirtyTwobitdata);
                                UnThirtyTwoData[i] = Convert.ToUInt32(t_RecipeChannelCDC.RecipeDataArr[i]);
                            }
                            break;

                        case eDataType.E_DT_BIN32_PLUSMINUS:
                            {
                                int t_ThirtyTwobitdata = 0;
                                iSThirtyTwoData.Add(t_ThirtyTwobitdata);
                                iSThirtyTwoData[i] = Convert.ToInt32(t_RecipeChannelCDC.RecipeDataArr[i]);
                            }
                            break;

                        case eDataType.E_DT_BCD4:
                            {
                                short t_BCDFourData = 0;
                                nBCDFourData.Add(t_BCDFourData);
                                nBCDFourData[i] = Convert.ToInt16(t_RecipeChannelCDC.RecipeDataArr[i]);
                            }
                            break;

                        case eDataType.E_DT_BCD8:
                            {
                                int t_BCDEightData = 0;
                                nBCDEightData.Add(t_BCDEightData);
                                nBCDEightData[i] = Convert.ToInt32(t_RecipeChannelCDC.RecipeDataArr[i]);
                            }
                            break;

                        case eDataType.E_DT_FLOAT32:
                            {
                                float t_Float32Data = 0;
                                Float32Data.Add(t_Float32Data);
                                // float.Parse uses the current culture, so the decimal separator
                                // in the text must follow it.
                                Float32Data[i] = float.Parse(t_RecipeChannelCDC.RecipeDataArr[i]);
                            }
                            break;
                        default:
                            break;
                    }


                }

                else if (t_RecipeChannelCDC.DisplayType == eDisplayType.E_HEX_DISPLAY)
                {
                    switch (t_RecipeChannelCDC.DataType)
                    {
                        case eDataType.E_DT_BIN16_PLUS:
                            {
                                ushort t_Sixteenbitdata = 0;
                                UnSixteenData.Add(t_Sixteenbitdata);
                                UnSixteenData[i] = Convert.ToUInt16(t_RecipeChannelCDC.RecipeDataArr[i], 16);
                            }
                            break;

                        case eDataType.E_DT_BIN16_PLUSMINUS:
                            {
                                short t_Sixteenbitdata = 0;
                                nSSixteenData.Add(t_Sixteenbitdata);
                                nSSixteenData[i] = Convert.ToInt16(t_RecipeChannelCDC.RecipeDataArr[i], 16);
                            }
                            break;

                        case eDataType.E_DT_BIN32_PLUS:
                            {
                                uint t_ThirtyTwobitdata = 0;
                                UnThirtyTwoData.Add(t_ThirtyTwobitdata);
                                UnThirtyTwoData[i] = Convert.ToUInt32(t_RecipeChannelCDC.RecipeDataArr[i], 16);
                            }
                            break;

                        case eDataType.E_DT_BIN32_PLUSMINUS:
                            {
                                int t_ThirtyTwobitdata = 0;
                                iSThirtyTwoData.Add(t_ThirtyTwobitdata);
                                iSThirtyTwoData[i] = Convert.ToInt32(t_RecipeChannelCDC.RecipeDataArr[i], 16);
                            }
                            break;

                        case eDataType.E_DT_BCD4:
                            {
                                short t_BCDFourData = 0;
                                nBCDFourData.Add(t_BCDFourData);
                                nBCDFourData[i] = Convert.ToInt16(t_RecipeChannelCDC.RecipeDataArr[i], 16);
                            }
                            break;

                        case eDataType.E_DT_BCD8:
                            {
                                int t_BCDEightData = 0;
                                nBCDEightData.Add(t_BCDEightData);
                                nBCDEightData[i] = Convert.ToInt32(t_RecipeChannelCDC.RecipeDataArr[i], 16);
                            }
                            break;

                        default:
                            break;
                    }

                }

            }
        }

        /// <summary>
        /// Writes the current channel's values to the stream, one per device, taking them from the
        /// buffer chosen by m_eDatatype. The writer is not closed here, so the caller keeps
        /// ownership of the stream and closes it.
        /// </summary>
        public void WriteData(FileStream _filestream)
        {
            BinaryWriterEx br = new BinaryWriterEx(_filestream);

            for (int i = 0; i < m_iNoofDevices; i++)
            {
                switch (m_eDatatype)
                {
                    case eDataType.E_DT_BIN16_PLUS:
                        br.Write(m_nUnSixteenData[i]);
                        break;

                    case eDataType.E_DT_BIN16_PLUSMINUS:
                        br.Write(m_nSSixteenData[i]);
                        break;

                    case eDataType.E_DT_BIN32_PLUS:
                        br.Write(m_iUnThirtyTwoData[i]);
                        break;

                    case eDataType.E_DT_BIN32_PLUSMINUS:
                        br.Write(m_iSThirtyTwoData[i]);
                        break;

                    case eDataType.E_DT_BCD4:
                        br.Write(m_nBCDFourData[i]);
                        break;

                    case eDataType.E_DT_BCD8:
                        br.Write(m_nBCDEightData[i]);
                        break;

                    case eDataType.E_DT_FLOAT32:
                        br.WriteFloat(float32Data[i]);
                        break;

                    default:
                        break;
                }
            }
            // A 16-bit type with an odd device count gets one zero short appended, so the data
            // length is a multiple of 4 bytes. For example, 3 devices give 6 bytes of values plus
            // 2 bytes of padding, 8 in total. 32-bit types and FLOAT32 are already 4-byte
            // multiples.
            if (m_eDatatype == eDataType.E_DT_BIN16_PLUS || eDataType.E_DT_BIN16_PLUSMINUS == m_eDatatype || eDataType.E_DT_BCD4 == m_eDatatype)
            {
                short Flag = 0;
                if (m_iNoofDevices % 2 > 0)
                {
                    br.Write(Flag);
                }

            }
        }

        /// <summary>
        /// Reloads the values of every enabled channel, block by block, from its own data file in
        /// the temporary folder, named by Helper.FormatF2FName from the block and channel index.
        /// Channel type, display type and device count are copied into the shared fields first,
        /// because ReadData and GetF2FData rely on them. Any exception for a channel, including a
        /// missing file, is swallowed, and GetF2FData is then skipped for that channel.
        /// </summary>
        public void ReadRecipeDataFileF2F(RecipeDataSettingCDC a_RecipeDataSettingCDC, String ProjectName)
        {
            FileStream pm_fs = null;
            string temporaryFolderPath = SerializationManager.Default.TemporaryFolderPath;
            string commonFolderPath;
            commonFolderPath = temporaryFolderPath + Path.DirectorySeparatorChar;
            var filExtn = ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn();

            int noofblocks = a_RecipeDataSettingCDC.NoofBlock;
            for (int i = 0; i < noofblocks; i++)
            {
                // Each block is scanned for exactly 16 channels, so RecipeChannelArray must hold
                // at least that many.
                for (int j = 0; j < 16; j++)
                {
                    if (a_RecipeDataSettingCDC.RecipeBlockArray[i].RecipeChannelArray[j].EnableStatus ==
                        eEnableStatus.TRUE)
                    {
                        m_eDatatype = a_RecipeDataSettingCDC.RecipeBlockArray[i].RecipeChannelArray[j].DataType;
                        m_eDisplayType =
                            a_RecipeDataSettingCDC.RecipeBlockArray[i].RecipeChannelArray[j].DisplayType;
                        m_iNoofDevices = a_RecipeDataSettingCDC.RecipeBlockArray[i].RecipeChannelArray[j].NoofDevices;

                        string filename = string.Empty;
                        filename = Helper.FormatF2FName(i, j);
                        string pm_filename = commonFolderPath + filename + "." + filExtn;
                        try
                        {
                            pm_fs = File.Open(pm_filename, FileMode.Open, FileAccess.Read);
                            ReadData(pm_fs);
                            pm_fs.Close();
                            GetF2FData(a_RecipeDataSettingCDC.RecipeBlockArray[i].RecipeChannelArray[j]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads m_iNoofDevices values of type m_eDatatype from the stream into the matching
        /// buffer. The padding short that WriteData may add is never read, because reading stops
        /// after the last value.
        /// </summary>
        public void ReadData(FileStream filestream)
        {
            BinaryReaderEx br = new BinaryReaderEx(filestream);

            for (int i = 0; i < m_iNoofDevices; i++)
            {
                switch (m_eDatatype)
                {
                    case eDataType.E_DT_BIN16_PLUS:
                        {
                            ushort t_Sixteenbitdata = 0;
                            UnSixteenData.Add(t_Sixteenbitdata);
                            UnSixteenData[i] = br.ReadUShort();
                        }
                        break;

                    case eDataType.E_DT_BIN16_PLUSMINUS:
                        {
                            short t_Sixteenbitdata = 0;
                            nSSixteenData.Add(t_Sixteenbitdata);
                            nSSixteenData[i] = br.ReadShort();
                        }
                        break;

                    case eDataType.E_DT_BIN32_PLUS:
                        {
                            uint t_ThirtyTwobitdata = 0;
                            UnThirtyTwoData.Add(t_ThirtyTwobitdata);
                            UnThirtyTwoData[i] = br.ReadUInt32();
                        }
                        break;

                    case eDataType.E_DT_BIN32_PLUSMINUS:
                        {
                            int t_ThirtyTwobitdata = 0;
                            iSThirtyTwoData.Add(t_ThirtyTwobitdata);
                            iSThirtyTwoData[i] = br.ReadInt32();
                        }
                        break;
                    case eDataType.E_DT_BCD4:
                        {
                            short t_BCD4Data = 0;
                            nBCDFourData.Add(t_BCD4Data);
                            nBCDFourData[i] = br.ReadShort();
                        }
                        break;

                    case eDataType.E_DT_BCD8:
                        {
                            int t_BCD8Data = 0;
                            nBCDEightData.Add(t_BCD8Data);
                            nBCDEightData[i] = br.ReadInt32();
                        }
                        break;

                    case eDataType.E_DT_FLOAT32:
                        {
                            float t_Float32Data = 0;
                            Float32Data.Add(t_Float32Data);
                            Float32Data[i] = br.ReadSingle();
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        #endregion Public Function Member

        #region Private Function Member

        /// <summary>
        /// Header size in bytes: two 4-byte section pointers plus the padding array, which is where
        /// the recipe section begins.
        /// </summary>
        private uint GetHeaderRangeSize()
        {
            return (uint)(8 + headerRangeStruct.dummyArr1.Length);
        }

        private void SetRecipeData(RecipeDataSettingCDC recipeDataSettingCDC)
        {
            // The recipe section starts right after the header.
            headerRangeStruct.RecipeFunctionRangePointer = GetHeaderRangeSize();
            m_IndexTableRangeStruct.byBlockNoofRecipeData = (byte)recipeDataSettingCDC.NoofBlock;
            // Index table size is 4 bytes per block pointer plus the fixed 8 from GetSize; for 3
            // blocks that is 3 * 4 + 8 = 20, which is also where the first block's data starts.
            // The block count is stored as a byte, so counts above 255 wrap.
            m_IndexTableRangeStruct.uiIndexTableSize = (uint)(recipeDataSettingCDC.NoofBlock * 4) + GetSize();
            if (recipeDataSettingCDC.NoofBlock > 0)
            {

                // The block list is rebuilt from the CDC on each call.
                l_RecipeBlockSO.Clear();
                RecipeBlockSO recipeblock;
                for (int i = 0; i < recipeDataSettingCDC.NoofBlock; i++)
                {
                    recipeblock = new RecipeBlockSO();
                    l_RecipeBlockSO.Add(recipeblock);
                    l_RecipeBlockSO[i].SetData(recipeDataSettingCDC.RecipeBlockArray[i]);
                }

            }
            // The block layout size, relative to the recipe section start, plus the recipe pointer
            // gives the absolute data copy section pointer.
            var recipeDataRangeSize = CalculateBlockDataPointerAndRange();
            this.headerRangeStruct.DataCopyFunctionRangePointer = GetDataCopyFunctionRangePointer(recipeDataRangeSize);
        }

        /// <summary>
        /// Writes the recipe section: index table size, block count, padding, one data pointer per
        /// block, then each block's own data. An exception is logged and swallowed, so the save
        /// goes on and writes the data copy section after whatever bytes were already written here.
        /// </summary>
        private void SaveRecipeData(BinaryWriterEx bw)
        {
            try
            {
                bw.WriteUInt(m_IndexTableRangeStruct.uiIndexTableSize);
                bw.WriteByte(m_IndexTableRangeStruct.byBlockNoofRecipeData);
                for (int i = 0; i < m_IndexTableRangeStruct.byArrDummy1.Count(); i++)
                {
                    bw.WriteByte(m_IndexTableRangeStruct.byArrDummy1[i]);
                }
                if (m_IndexTableRangeStruct.byBlockNoofRecipeData > 0)
                {

                    for (int i = 0; i < m_IndexTableRangeStruct.byBlockNoofRecipeData; i++)
                    {
                        bw.WriteUInt(lstRecipeBlockDataPointer[i]);//RRDataPointer 
                    }

                    for (int i = 0; i < m_IndexTableRangeStruct.byBlockNoofRecipeData; i++)
                    {
                        l_RecipeBlockSO[i].Write(ref bw, i);
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception), e);
            }

        }
        /// <summary>
        /// Fixed part of the index table, counted into uiIndexTableSize on top of the 4-byte block
        /// pointers.
        /// </summary>
        private uint GetSize()
        {
            return 8;
        }

        /// <summary>
        /// Reads the recipe section in the order SaveRecipeData writes it. The block pointers are
        /// read and discarded, since the blocks follow one another in the file. Any exception is
        /// swallowed silently, leaving the stream wherever reading stopped for the data copy
        /// section that is read next.
        /// </summary>
        private void ReadDataForRecipe(BinaryReaderEx br)
        {
            try
            {
                m_IndexTableRangeStruct.uiIndexTableSize = br.ReadUInt();
                m_IndexTableRangeStruct.byBlockNoofRecipeData = br.ReadByte();
                for (int i = 0; i < m_IndexTableRangeStruct.byArrDummy1.Count(); i++)
                {
                    m_IndexTableRangeStruct.byArrDummy1[i] = br.ReadByte();
                }
                if (m_IndexTableRangeStruct.byBlockNoofRecipeData > 0)
                {

                    for (int i = 0; i < m_IndexTableRangeStruct.byBlockNoofRecipeData; i++)
                    {
                        br.ReadUInt();//RRDataPointer 
                    }

                    for (int i = 0; i < m_IndexTableRangeStruct.byBlockNoofRecipeData; i++)
                    {
                        RecipeBlockSO recipeblock = new RecipeBlockSO();
                        l_RecipeBlockSO.Add(recipeblock);
                        l_RecipeBlockSO[i].Read(ref br, i);
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Copies the read blocks into the CDC: NoofBlock takes the stored count, and each block
        /// gets its index before RecipeBlockSO.GetData fills it. RecipeBlockArray must already hold
        /// that many entries. Each block is passed by ref through a local and then stored back, so
        /// GetData may replace it.
        /// </summary>
        private void GetDataForRecipe(RecipeDataSettingCDC a_RecipeDataSettingCDC)
        {
            a_RecipeDataSettingCDC.NoofBlock = m_IndexTableRangeStruct.byBlockNoofRecipeData;
            for (int i = 0; i < a_RecipeDataSettingCDC.NoofBlock; i++)
            {
                RecipeBlockCDC t_RecipeBlockCDC = a_RecipeDataSettingCDC.RecipeBlockArray[i];
                a_RecipeDataSettingCDC.RecipeBlockArray[i].BlockIndex = i;
                l_RecipeBlockSO[i].GetData(ref t_RecipeBlockCDC, i);
                a_RecipeDataSettingCDC.RecipeBlockArray[i] = t_RecipeBlockCDC;
            }
        }

        /// <summary>
        /// Records each block's start offset, beginning right after the index table, and lets each
        /// block return where the next one starts; the final value is the recipe section size. For
        /// example, with a table size of 16 and a first block that returns 100, the pointers are 16
        /// and 100.
        /// </summary>
        private uint CalculateBlockDataPointerAndRange()
        {
            int startingAdd = (int)m_IndexTableRangeStruct.uiIndexTableSize;
            for (int i = 0; i < m_IndexTableRangeStruct.byBlockNoofRecipeData; i++)
            {
                lstRecipeBlockDataPointer.Add((uint)startingAdd);
                startingAdd = l_RecipeBlockSO[i].CalculateBlockDataPointer(i, startingAdd);
            }
            return (uint)startingAdd;
        }

        #endregion Private Function Member
    }
}

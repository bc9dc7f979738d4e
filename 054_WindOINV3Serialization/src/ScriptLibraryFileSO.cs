/*
 * Reads and writes a binary script library file laid out as a 4-byte index-table size, one 8-byte
 * index entry per script (16-bit id, 16-bit padding, 32-bit offset), then one record per script in
 * index order. ScriptLibraryFileSO runs the file: saving calls SetData to build ScriptSO records
 * from the script list and then SaveData, and loading calls ReadData and then GetData to rebuild
 * Script objects. Each ScriptSO handles one record: size fields, trigger data, byte code, script
 * text, read table, usage count and name. On load it also recompiles the text through the shared
 * ScriptHandler singleton and records the compile result on the script. SaveData depends on the
 * counts and arrays filled by SetData, and GetData depends on those filled by ReadData.
 * ShapeDataSerializer is a separate base for screen-entity serializers with virtual hooks and
 * line-style byte mapping.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using System.Collections;
using WindOINV3.Common.HelperClasses;
using System.Collections.Generic;
using WindOINV3.ProjectDB;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClass;

namespace WindOINV3.Serialization
{
    #region ScriptLibraryFileSO

    /// <summary>
    /// Owns the script count, the index table and one ScriptSO per script, shared between the save
    /// pair (SetData, SaveData) and the load pair (ReadData, GetData).
    /// </summary>
    public class ScriptLibraryFileSO
    {

        #region constructor

        public ScriptLibraryFileSO()
        {
            m_IndexTableRangeStruct = new INDEXTABLERANGE_SCRIPT_STRUCT(false);
        }

        #endregion constructor

        #region Properties
        /// <summary>
        /// Only exposed through the property, and its Marshal size (8 bytes) is the per-entry size
        /// used in index-table arithmetic; its field values are never written to the file.
        /// </summary>
        private INDEXTABLERANGE_SCRIPT_STRUCT m_IndexTableRangeStruct;

        public INDEXTABLERANGE_SCRIPT_STRUCT IndexTableRangeStruct
        {
            get { return m_IndexTableRangeStruct; }
            set { m_IndexTableRangeStruct = value; }
        }
        #endregion

        #region private fields

        /// <summary>
        /// Parallel to m_pScriptSOArray: entry i describes script i, and both stay null when the
        /// count is zero.
        /// </summary>
        private INDEXTABLERANGE_SCRIPT_STRUCT[] m_pArrIndexTables;
        private int m_iNoOfScripts;
        /// <summary>
        /// Byte count of the whole index block including its own 4-byte size field, so it is always
        /// 4 + 8 × count.
        /// </summary>
        private uint m_uiIndexTableSize;
        private ScriptSO[] m_pScriptSOArray;
        #endregion

        #region private functions
        /// <summary>
        /// Fills the index ids and ScriptSO records from the list in ascending key order, which is
        /// SortedList's key order, so the file order follows the keys. Offsets are left for
        /// SaveData to fill. With 3 scripts the size is 4 + 3 × 8 = 28. An empty list leaves the
        /// arrays unset, and SaveData then writes only the size 4.
        /// </summary>
        public void SetData(SortedList<int, IScript> scriptListWNV)
        {
            m_iNoOfScripts = scriptListWNV.Count;
            m_uiIndexTableSize = (uint)Marshal.SizeOf(m_uiIndexTableSize) + ((uint)m_iNoOfScripts * (uint)Marshal.SizeOf(IndexTableRangeStruct));
            if (m_iNoOfScripts > 0)
            {
                m_pScriptSOArray = new ScriptSO[m_iNoOfScripts];
                m_pArrIndexTables = new INDEXTABLERANGE_SCRIPT_STRUCT[m_iNoOfScripts];
                int i = 0;
                foreach (var scriptIndex in scriptListWNV.Keys)
                {
                    // Keeps the writes inside arrays sized from Count taken before the loop.
                    if (i < m_iNoOfScripts)
                    {
                        IScript script = scriptListWNV[scriptIndex];
                        // The id is narrowed to the 16-bit index field, and GetData later uses
                        // this narrowed value as the dictionary key.
                        m_pArrIndexTables[i].m_nScriptID = (short)script.ScriptId;
                        m_pScriptSOArray[i] = new ScriptSO();
                        m_pScriptSOArray[i].SetData(script);
                        i++;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the file "&lt;folder&gt;&lt;projectName&gt;.&lt;script extension&gt;", using the
        /// serialization manager's temporary folder unless a folder is passed in.
        /// </summary>
        public void SaveProjectScriptSO(SortedList<int, IScript> scriptList, string projectName, string temporaryFolderPath = "")
        {
            SetData(scriptList);
            FileStream objFileStream = null;
            string sPath = string.Empty;
            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                sPath = GlobalFunctions.AppendDirectorySeparator(SerializationManager.Default.TemporaryFolderPath);
            }
            else
            {
                sPath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
            }
            string sProjectEXTN = ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn();
            string strAbsoluteFileName = sPath + projectName + "." + sProjectEXTN;
            // The attributes are reset so that a read-only file left in the folder can still be
            // opened for writing.
            if (File.Exists(strAbsoluteFileName))
                File.SetAttributes(strAbsoluteFileName, FileAttributes.Normal);
            // FileMode.Create truncates an existing file, so the whole library is rewritten each
            // time.
            objFileStream = File.Open(strAbsoluteFileName, FileMode.Create, FileAccess.Write);
            try
            {
                // The finally block closes the stream even when serialization throws, but a partly
                // written file is left on disk.
                SaveData(objFileStream);
            }
            finally
            {
                objFileStream.Close();
            }
        }
        /// <summary>
        /// Writes the size and all index entries first, then the records, so each offset must be
        /// known before any record is written. Offsets are relative to the first record, not to the
        /// file start. For example, records of 120 and 96 bytes give offsets 0 and 120. The stream
        /// is passed on to each ScriptSO, which opens its own writer on it.
        /// </summary>
        public void SaveData(FileStream filestream)
        {
            BinaryWriterEx binWriter = new BinaryWriterEx(filestream);
            binWriter.WriteUInt(m_uiIndexTableSize);
            if (m_iNoOfScripts > 0)
            {
                int nScriptDataSize = 0;
                int ientrycount = 0;
                for (int i = 0; i < m_iNoOfScripts; i++)
                {
                    // GetObjectSize must match exactly what ScriptSO.SaveData writes later, or
                    // every later offset is wrong.
                    nScriptDataSize = m_pScriptSOArray[i].GetObjectSize();
                    m_pArrIndexTables[i].m_uiScriptDataPtr = (uint)ientrycount;
                    binWriter.WriteShort(m_pArrIndexTables[i].m_nScriptID);
                    binWriter.WriteShort(m_pArrIndexTables[i].m_nDummy);
                    binWriter.WriteUInt(m_pArrIndexTables[i].m_uiScriptDataPtr);
                    ientrycount += nScriptDataSize;
                }
                for (int i = 0; i < m_iNoOfScripts; i++)
                {
                    m_pScriptSOArray[i].SaveData(filestream);
                }
            }
        }

        #endregion private functions

        #region public functions

        /// <summary>
        /// Resolves the file name the same way as saving, but from an explicit folder, and lets the
        /// serialization manager rename an old file first. The list is filled only after the stream
        /// is closed and only if ReadData did not throw.
        /// </summary>
        public void ReadScriptLibraryFileSO(SortedList<int, IScript> ScriptListWNV, string strProjectName,
            string tempProjectPath, ProjectSettingCDC a_projectSettingCDC, bool isPartLib = false)
        {
            FileStream objFileStream = null;
            string sPath = tempProjectPath + Path.DirectorySeparatorChar;
            string sProjectEXTN = ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn();
            SerializationManager.Default.CheckIfNecessaryToRenameFile(strProjectName, sPath, "." + sProjectEXTN);
            string strAbsoluteFileName = sPath + strProjectName + "." + sProjectEXTN;
            if (File.Exists(strAbsoluteFileName))
                File.SetAttributes(strAbsoluteFileName, FileAttributes.Normal);
            objFileStream = File.Open(strAbsoluteFileName, FileMode.Open, FileAccess.Read);
            try
            {
                ReadData(objFileStream);
            }
            finally
            {
                objFileStream.Close();
            }
            GetData(ScriptListWNV, a_projectSettingCDC, isPartLib);
        }
        /// <summary>
        /// Reads the index table and then every record one after another; the stored offsets are
        /// kept but not used to seek. Example: a size field of 28 gives (28 − 4) / 8 = 3 scripts.
        /// </summary>
        public void ReadData(FileStream filestream)
        {
            BinaryReaderEx binReader = new BinaryReaderEx(filestream);
            m_uiIndexTableSize = binReader.ReadUInt32();
            // The 4 bytes of the size field have already been consumed, so they are added back
            // before comparing with the bytes left in the stream.
            if ((long)m_uiIndexTableSize > filestream.Length - filestream.Position + sizeof(uint))
            {
                throw new InvalidDataException("Script index table size exceeds the file length.");
            }
            m_iNoOfScripts = (int)(m_uiIndexTableSize - 4) / Marshal.SizeOf(IndexTableRangeStruct);
            if (m_iNoOfScripts > 0)
            {
                m_pScriptSOArray = new ScriptSO[m_iNoOfScripts];
                m_pArrIndexTables = new INDEXTABLERANGE_SCRIPT_STRUCT[m_iNoOfScripts];
                for (int i = 0; i < m_iNoOfScripts; i++)
                {
                    m_pArrIndexTables[i].m_nScriptID = binReader.ReadShort();
                    m_pArrIndexTables[i].m_nDummy = binReader.ReadShort();
                    m_pArrIndexTables[i].m_uiScriptDataPtr = binReader.ReadUInt32();
                }
                for (int i = 0; i < m_iNoOfScripts; i++)
                {
                    m_pScriptSOArray[i] = new ScriptSO();
                    m_pScriptSOArray[i].ReadData(filestream);
                }
            }
        }

        /// <summary>
        /// Builds one Script per index entry and adds it under its id. When ids repeat, the first
        /// one read is kept in the list and later ones are still built and compiled but not added.
        /// Only the script whose id equals the project-script id gets the in-use text, and only
        /// while the project setting is checked. Does nothing if ReadData found no scripts.
        /// </summary>
        public void GetData(SortedList<int, IScript> a_ScriptList, ProjectSettingCDC a_projectSettingCDC, bool isPartLib = false)
        {
            if (m_pArrIndexTables != null)
            {
                IScript script;
                eCheckState useProjectScript = a_projectSettingCDC.ProjectScriptCDC.CheckUseProjectScript;
                int projectScriptId = (int)a_projectSettingCDC.ProjectScriptCDC.ScriptID;
                string inUseMessage = XMLResourceManager.Default.GetMLString("WNV_GLOBAL_SCRIPT_DLG_TITLE_50");
                string notInUseMessage = XMLResourceManager.Default.GetMLString("WNV_SCRIPT_USED_STATUS_50");
                WindLDR.ConfigurationManagement.ConfigurationManager configurationManager = WindLDR.ConfigurationManagement.ConfigurationManager.Instance;
                // The WNV instruction set is set on the script configuration singleton before the
                // loop, so it is in place before any ScriptSO.Getdata compiles a script.
                WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance.WNVScriptInstructions = configurationManager.GetWNVScriptInstructions();
                for (int i = 0; i < m_pArrIndexTables.Length; i++)
                {
                    script = new Script();
                    script.ScriptId = m_pArrIndexTables[i].m_nScriptID;
                    // Getdata compiles the script and may take a while, and it runs before the
                    // duplicate-id check.
                    m_pScriptSOArray[i].Getdata(script, isPartLib);
                    if (!a_ScriptList.ContainsKey(script.ScriptId))
                    {
                        a_ScriptList.Add(script.ScriptId, script);
                    }
                    if (eCheckState.E_CHECKED.Equals(useProjectScript) && script.ScriptId == projectScriptId)
                    {
                        script.IsUsed = inUseMessage;
                    }
                    else
                    {
                        script.IsUsed = notInUseMessage;
                    }
                }
            }
        }

        #endregion public functions
    }

    /// <summary>
    /// Index entry of 2 + 2 + 4 = 8 bytes, written and read field by field in this order.
    /// </summary>
    public struct INDEXTABLERANGE_SCRIPT_STRUCT
    {
        public short m_nScriptID;		// short is 2 bytes signed integer
        public short m_nDummy;          //This variable is used just for alignment
        public uint m_uiScriptDataPtr;	// _ULONG is 4 bytes unsigned integer
        /// <summary>
        /// The bool argument is ignored; it only gives a constructor that zeroes every field.
        /// </summary>
        public INDEXTABLERANGE_SCRIPT_STRUCT(bool test)
        {
            m_nScriptID = 0;
            m_nDummy = 0;
            m_uiScriptDataPtr = 0;
        }
        public INDEXTABLERANGE_SCRIPT_STRUCT(INDEXTABLERANGE_SCRIPT_STRUCT a_IndexTableRangeStruct)
        {
            this.m_nScriptID = a_IndexTableRangeStruct.m_nScriptID;		// short is 2 bytes signed integer
            this.m_nDummy = a_IndexTableRangeStruct.m_nDummy;          //This variable is used just for alignment
            this.m_uiScriptDataPtr = a_IndexTableRangeStruct.m_uiScriptDataPtr;	// _ULONG is 4 bytes unsigned integer
        }
    }

    #endregion ScriptLibraryFileSO

    #region ScriptSO
    /// <summary>
    /// One script record. Its size methods and SaveData/ReadData must agree field for field,
    /// because the library index offsets are computed from GetObjectSize.
    /// </summary>
    public class ScriptSO
    {
        #region Public fields

        public TRIGGERDATA_SCRIPT TriggerData
        {
            get { return m_TriggerData; }
            set { m_TriggerData = value; }
        }

        public string ScriptTextData
        {
            get { return m_sScriptTextData; }
            set { m_sScriptTextData = value; }
        }

        public uint ScriptDataSize
        {
            get { return m_uiScriptDataSize; }
            set { m_uiScriptDataSize = value; }
        }

        public uint NoOfTimesUsing
        {
            get { return m_uiNoOfTimesUsing; }
            set { m_uiNoOfTimesUsing = value; }
        }

        public string ScriptName
        {
            get { return m_sScriptName; }
            set { m_sScriptName = value; }
        }

        public List<byte> ArrByteData
        {
            get { return m_byArrByteData; }
            set { m_byArrByteData = value; }
        }

        #endregion

        #region Private fields

        private TRIGGERDATA_SCRIPT m_TriggerData;
        private string m_sScriptTextData;
        /// <summary>
        /// Holds the read-table devices; it is created in the constructor, written after the script
        /// text and read back with a device count taken from the record header.
        /// </summary>
        private ReadTableSO objReadTableSO;

        /// <summary>
        /// Size of trigger data, byte code, text length, padding and text, computed by
        /// GetScriptDataSize once SetData has filled them.
        /// </summary>
        private uint m_uiScriptDataSize;
        private uint m_uiNoOfTimesUsing;
        private string m_sScriptName;
        private List<byte> m_byArrByteData;

        #endregion

        #region constructor

        /// <summary>
        /// Uses the bool constructor of TRIGGERDATA_SCRIPT so its two-element value array exists
        /// before SetData or ReadData index into it.
        /// </summary>
        public ScriptSO()
        {
            objReadTableSO = new ReadTableSO();
            TriggerData = new TRIGGERDATA_SCRIPT(false);
            ArrByteData = new List<byte>();
        }

        #endregion constructor

        #region Private functions

        /// <summary>
        /// Copies the name, data type, byte code, text and read-table devices from the script. The
        /// size is computed last because it depends on all of them. The cast throws if the IScript
        /// is not a Script.
        /// </summary>
        public void SetData(IScript objScript)
        {
            Script script = (Script)objScript;
            m_sScriptName = script.ScriptName;
            WindLDR.ScriptManager.Enums.eDataType eScriptDataType = GetScriptDataType(script.ScriptDataType);
            // Assigned through the field because the TriggerData property returns a copy of the
            // struct, so setting a member through it would be lost.
            m_TriggerData.m_nDataType = GetDataType(eScriptDataType);
            ArrByteData.AddRange(script.ArrByteCode);
            // Writing through the property still works here because the copy shares the same int
            // array. Element 0 holds the byte-code length that ReadData uses to know how many
            // bytes to read.
            TriggerData.m_iValueArray[0] = script.ArrByteCode.Count;
            TriggerData.m_iValueArray[1] = 0;
            ScriptTextData = script.ScriptData;
            READ_DEVICE_INFO info = new READ_DEVICE_INFO(false);
            for (int k = 0; k < script.ReadTableCount.Count; k++)
            {
                info.m_byDeviceID = script.ReadTableCount[k].DeviceID;
                info.m_byPortNo = script.ReadTableCount[k].PortNo;
                info.m_byBit = script.ReadTableCount[k].Bit;
                info.m_uiAddress = script.ReadTableCount[k].Address;
                objReadTableSO.AddDevice(script.ReadTableCount[k], info, true, 1, true, false);
            }
            m_uiScriptDataSize = (uint)GetScriptDataSize();
        }

        /// <summary>
        /// Maps the data-type strings listed below to the script enum; any other string, including
        /// null, gives E_DT_INVALID_DATATYPE.
        /// </summary>
        public WindLDR.ScriptManager.Enums.eDataType GetScriptDataType(string strDataType)
        {
            WindLDR.ScriptManager.Enums.eDataType eDatatype = WindLDR.ScriptManager.Enums.eDataType.E_DT_INVALID_DATATYPE;
            switch (strDataType)
            {
                case "UBIN16(W)":
                    eDatatype = WindLDR.ScriptManager.Enums.eDataType.E_DT_WORD;
                    break;
                case "BIN16(I)":
                    eDatatype = WindLDR.ScriptManager.Enums.eDataType.E_DT_INTEGER;
                    break;
                case "UBIN32(D)":
                    eDatatype = WindLDR.ScriptManager.Enums.eDataType.E_DT_DOUBLE;
                    break;
                case "BIN32(L)":
                    eDatatype = WindLDR.ScriptManager.Enums.eDataType.E_DT_LONG;
                    break;
                case "Float32(F)":
                    eDatatype = WindLDR.ScriptManager.Enums.eDataType.E_DT_FLOAT;
                    break;
                case "BCD4(B)":
                    eDatatype = WindLDR.ScriptManager.Enums.eDataType.E_DT_BCD4;
                    break;
                case "BCD8(EB)":
                    eDatatype = WindLDR.ScriptManager.Enums.eDataType.E_DT_BCD8;
                    break;
            }
            return eDatatype;
        }

        /// <summary>
        /// Builds the stored type code bit by bit: Word 0x2, Integer 0x3, BCD4 0x1, BCD8 0x9,
        /// Double 0xA, Long 0xB, Float 0xD (bits 0, 2, 3). Any other type gives 0. The value is
        /// held as a boxed short because it is passed by ref as object.
        /// </summary>
        public short GetDataType(WindLDR.ScriptManager.Enums.eDataType a_eDataType)
        {
            object sDatatype = (short)0;

            switch (a_eDataType)
            {
                case WindLDR.ScriptManager.Enums.eDataType.E_DT_WORD:
                    BitOperations.SetBitAtPosition(ref sDatatype, 1, true);
                    break;
                case WindLDR.ScriptManager.Enums.eDataType.E_DT_INTEGER:
                    BitOperations.SetBitAtPosition(ref sDatatype, 0, true);
                    BitOperations.SetBitAtPosition(ref sDatatype, 1, true);
                    break;
                case WindLDR.ScriptManager.Enums.eDataType.E_DT_DOUBLE:
                    BitOperations.SetBitAtPosition(ref sDatatype, 1, true);
                    BitOperations.SetBitAtPosition(ref sDatatype, 3, true);
                    break;
                case WindLDR.ScriptManager.Enums.eDataType.E_DT_LONG:
                    BitOperations.SetBitAtPosition(ref sDatatype, 0, true);
                    BitOperations.SetBitAtPosition(ref sDatatype, 1, true);
                    BitOperations.SetBitAtPosition(ref sDatatype, 3, true);
                    break;
                case WindLDR.ScriptManager.Enums.eDataType.E_DT_BCD4:
                    BitOperations.SetBitAtPosition(ref sDatatype, 0, true);
                    break;
                case WindLDR.ScriptManager.Enums.eDataType.E_DT_BCD8:
                    BitOperations.SetBitAtPosition(ref sDatatype, 0, true);
                    BitOperations.SetBitAtPosition(ref sDatatype, 3, true);
                    break;
                case WindLDR.ScriptManager.Enums.eDataType.E_DT_FLOAT:
                    BitOperations.SetBitAtPosition(ref sDatatype, 0, true);
                    BitOperations.SetBitAtPosition(ref sDatatype, 1, false);
                    BitOperations.SetBitAtPosition(ref sDatatype, 2, true);
                    BitOperations.SetBitAtPosition(ref sDatatype, 3, true);
                    break;
                default:
                    break;
            }
            return (short)sDatatype;
        }

        /// <summary>
        /// Inverse of the code built above, returning the file-side enum: 0x1, 0x2, 0x3, 0x9, 0xA,
        /// 0xB and 0xD are known, and anything else, including 0, gives NONE.
        /// </summary>
        public eDataType GetDataType(short a_nDataType)
        {
            eDataType eDatatype = eDataType.NONE;
            switch (a_nDataType)
            {
                case 0x01:
                    eDatatype = eDataType.E_DT_BCD4;
                    break;
                case 0x02:
                    eDatatype = eDataType.E_DT_WORD;
                    break;
                case 0x03:
                    eDatatype = eDataType.E_DT_INTEGER;
                    break;
                case 0x9:
                    eDatatype = eDataType.E_DT_BCD8;
                    break;
                case 0xA:
                    eDatatype = eDataType.DOUBLE;
                    break;
                case 0xB:
                    eDatatype = eDataType.Long;
                    break;
                case 0xD:
                    eDatatype = eDataType.E_DT_FLOAT32;
                    break;
                default:
                    break;
            }
            return eDatatype;
        }

        /// <summary>
        /// 12 bytes of trigger data (two ints, two bytes, one short) plus the byte code, the
        /// text-length and padding shorts, and the text length from Get4nAlignedTextLength. With 20
        /// bytes of code and a helper result of 16, this is 12 + 20 + 4 + 16 = 52.
        /// </summary>
        public int GetScriptDataSize()
        {
            return Marshal.SizeOf(TriggerData) + ArrByteData.Count + sizeof(short) + sizeof(short) + CDC.Helper.Get4nAlignedTextLength(ScriptTextData);
        }

        public int GetObjectSize()//if added any new fields need to modify this function 
        {
            // Adds the two leading uint fields, the read table, the i_Entry and usage uints and
            // the name to the script data size, in the same order SaveData writes them.
            return Marshal.SizeOf(ScriptDataSize) + 4 + GetScriptDataSize() + (int)GetReadTableSize() + 4 + Marshal.SizeOf(NoOfTimesUsing) + CDC.Helper.Get4nAlignedTextLength(m_sScriptName);
        }

        public uint GetReadTableSize()
        {
            if (objReadTableSO != null)
            {
                return (uint)objReadTableSO.GetObjectSize();
            }
            return 0;
        }

        /// <summary>
        /// The read-table size is written with 4 added, and ReadData subtracts those 4 again. The
        /// text length written here comes from GetByteCount, while GetScriptDataSize counts the
        /// aligned length, and ReadData skips this stored length and relies on ReadString instead.
        /// </summary>
        public void SaveData(FileStream filestream)
        {
            BinaryWriterEx binWriter = new BinaryWriterEx(filestream);
            binWriter.WriteUInt(m_uiScriptDataSize);
            binWriter.WriteUInt((uint)(GetReadTableSize() + 4));
            for (int i = 0; i < TriggerData.m_iValueArray.Length; i++)
            {
                binWriter.WriteInt(TriggerData.m_iValueArray[i]);
            }
            binWriter.Write(TriggerData.m_byTriggerType);
            binWriter.Write(TriggerData.m_byDummy);
            binWriter.WriteShort(TriggerData.m_nDataType);
            for (int i = 0; i < m_byArrByteData.Count; i++)
            {
                binWriter.Write(m_byArrByteData[i]);
            }
            short nScirptTextLength = (short)CDC.Helper.GetByteCount(ScriptTextData);
            binWriter.WriteShort(nScirptTextLength);
            short nDummy = 0;
            binWriter.WriteShort(nDummy);
            binWriter.WriteString(ScriptTextData);
            WriteReadTableData(filestream);
            int i_Entry = 0;
            binWriter.WriteUInt((uint)i_Entry);
            binWriter.WriteUInt(m_uiNoOfTimesUsing);
            binWriter.WriteString(m_sScriptName);
        }

        public void WriteReadTableData(FileStream filestream)
        {
            if (objReadTableSO != null)
            {
                objReadTableSO.SaveData(filestream);
            }
        }

        public void ReadReadTableData(FileStream filestream, int iDeviceCount)
        {
            if (objReadTableSO != null)
            {
                objReadTableSO.ReadData(filestream, iDeviceCount);
            }
        }
        /// <summary>
        /// Reads the fields in SaveData order, and before reading a variable-length part it checks
        /// the length read for it against the bytes left, throwing InvalidDataException when it is
        /// too long.
        /// </summary>
        public void ReadData(FileStream filestream)
        {
            BinaryReaderEx binReader = new BinaryReaderEx(filestream);
            m_uiScriptDataSize = binReader.ReadUInt32();

            int nDataCount = (int)(binReader.ReadUInt32() - 4);
            int READ_DEVICE_INFO_SIZE = Marshal.SizeOf(objReadTableSO.ReadDeviceInfo);
            // Example: a stored value of 4 + 3 × device size gives 3 devices, and a stored 4 gives
            // none.
            int nDeviceCount = (int)(nDataCount / READ_DEVICE_INFO_SIZE);
            if (nDataCount > filestream.Length - filestream.Position)
            {
                throw new InvalidDataException("Read table size exceeds the file length.");
            }

            // (4 × 2) / 4 is 2, so both ints of the value array are read.
            for (int i = 0; i < (sizeof(int) * 2) / sizeof(int); i++)
            {
                TriggerData.m_iValueArray[i] = binReader.ReadInt32();
            }
            m_TriggerData.m_byTriggerType = binReader.ReadByte();
            m_TriggerData.m_byDummy = binReader.ReadByte();
            m_TriggerData.m_nDataType = binReader.ReadInt16();
            m_byArrByteData = new List<byte>();
            if (TriggerData.m_iValueArray[0] > filestream.Length - filestream.Position)
            {
                throw new InvalidDataException("Script byte code length exceeds the file length.");
            }
            // Element 0 is the byte-code length that SetData stored.
            for (int i = 0; i < Convert.ToInt32(TriggerData.m_iValueArray[0]); i++)
            {
                m_byArrByteData.Add(binReader.ReadByte());
            }
            // Skips the text length and padding shorts; ReadString reads the text itself.
            binReader.ReadInt16();
            binReader.ReadInt16();
            m_sScriptTextData = string.Empty;
            m_sScriptTextData = binReader.ReadString();
            ReadReadTableData(filestream, nDeviceCount);
            binReader.ReadUInt32();//i_Entry
            m_uiNoOfTimesUsing = binReader.ReadUInt32();
            m_sScriptName = binReader.ReadString();
        }

        /// <summary>
        /// Fills a new script from the record and recompiles its text through the shared
        /// ScriptHandler, leaving the script's Error set to "OK" on result 1 and "NG" otherwise.
        /// The data type comes back as the localized name from GetScriptDataType(eDataType), not in
        /// the "UBIN16(W)" form that SetData parses.
        /// </summary>
        public void Getdata(IScript newScript, bool isPartLib = false)
        {
            newScript.ScriptName = m_sScriptName;
            newScript.ArrByteCode.AddRange(m_byArrByteData);
            newScript.ScriptData = m_sScriptTextData;
            eDataType eScriptDataType = GetDataType(m_TriggerData.m_nDataType);
            newScript.ScriptDataType = GetScriptDataType(eScriptDataType);
            WindLDR.ScriptManager.ConfigurationManager.ConfigManager configurationManager = WindLDR.ScriptManager.ConfigurationManager.ConfigManager.Instance;

            ScriptManager.ScriptInterfaces.IScriptCode objScriptCode = newScript.ScriptCode;
            string err = "";
            // The handler flag is true only when screens are being reused and the record has byte
            // code. It stays set for this script's compiles unless the reuse branch below clears
            // it.
            WindLDR.ScriptManager.ScriptHandler.Instance.CompileWithoutError 
                = GlobalFunctions.IsReuseScreen && m_byArrByteData.Count > 0;
            WindOINV4.TagManager.NV3HelperFunctions.RegisterDelegatesForWNVScript(SerializationManager.Default.SymbolTable);

            // A display form of the stored text, made without the tag dictionary, and compiled in
            // the paths that do not use the byte code.
            string strScriptDataForView = WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(m_sScriptTextData, false,
                SerializationManager.Default.MaxLKRAddress, SerializationManager.Default.MaxLKAddress, null);
            string strOldScriptData = strScriptDataForView;
            int iRes = 0;
            if (GlobalFunctions.IsReuseScreen || GlobalFunctions.IsConvertingOldProject)
            {
                // The first compile of the stored text is only for its device index and filter
                // dictionary, and its return value is ignored. That dictionary is used while the
                // addresses are converted to display form with the AB tag ids. The shared statics
                // and flags are then reset, and the converted text is compiled again to give the
                // result.
                if (m_byArrByteData.Count > 0)
                {
                    WindLDR.ScriptManager.ScriptHandler.Instance.Compile(m_sScriptTextData,
                        configurationManager.GetDataType(newScript.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV),
                        WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, ref objScriptCode, false, out err);
                    WindOINV4.TagManager.NV3HelperFunctions.ReuseScriptDeviceIndexAndDeviceFiltersDict =
                        WindLDR.ScriptManager.ScriptHandler.Instance.DeviceIndexAndDeviceFiltersDict;
                    WindOINV4.TagManager.NV3HelperFunctions.DeviceRemoved = false;
                    // Set only around the conversion call and cleared right after, so other
                    // compiles do not see it.
                    TCE.TCEManager.Instance.IsCompileScript = true;
                    newScript.ScriptData = WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(m_sScriptTextData, true,
                        SerializationManager.Default.MaxLKRAddress, SerializationManager.Default.MaxLKAddress,
                        SerializationManager.Default.ABTagIDDict);
                    TCE.TCEManager.Instance.IsCompileScript = false;
                    newScript.DeviceRemoved = WindOINV4.TagManager.NV3HelperFunctions.DeviceRemoved;
                    WindOINV4.TagManager.NV3HelperFunctions.ReuseScriptDeviceIndexAndDeviceFiltersDict = null;
                    WindLDR.ScriptManager.ScriptHandler.Instance.CompileWithoutError = false;
                    strOldScriptData = newScript.ScriptData;
                    iRes = WindLDR.ScriptManager.ScriptHandler.Instance.Compile(
                            WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromCDCToDisplay(strOldScriptData, false,
                            SerializationManager.Default.MaxLKRAddress, SerializationManager.Default.MaxLKAddress, null),
                        configurationManager.GetDataType(newScript.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV),
                        WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, ref objScriptCode, false, out err);
                }
                else
                {
                    iRes = WindLDR.ScriptManager.ScriptHandler.Instance.Compile(strOldScriptData,
                        configurationManager.GetDataType(newScript.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV),
                    WindLDR.ScriptManager.Enums.ScriptLauncher.WNV,
                    ref objScriptCode, false, out err);
                    // The script keeps the address form converted back from display form, not the
                    // raw text read from the file.
                    newScript.ScriptData = WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(strScriptDataForView);
                }
            }
            else
            {
                iRes = WindLDR.ScriptManager.ScriptHandler.Instance.Compile(strOldScriptData,
                    configurationManager.GetDataType(newScript.ScriptDataType, WindLDR.ScriptManager.Enums.ScriptLauncher.WNV),
                    WindLDR.ScriptManager.Enums.ScriptLauncher.WNV, ref objScriptCode, false, out err);

                newScript.ScriptData = WindOINV4.TagManager.NV3HelperFunctions.ConvertDeviceAddressFromDisplayToCDC(strScriptDataForView);
            }

            // Only a result of 1 counts as success and registers the code and read/write table.
            if (iRes.Equals(1))
            {
                WindLDR.ScriptManager.ScriptHandler.Instance.AddCodeAndReadWriteTable(newScript, false, iRes);
                newScript.Error = "OK";
            }
            else
            {
                newScript.Error = "NG";
            }
            // Copies the compiler's static used-device list, so later compiles of other scripts do
            // not change this script's entry.
            newScript.ArrUsedDevicesInfo[newScript.ScriptId] = new List<WindLDR.ScriptManager.ScriptCompiler.UsedDeviceInfo>(WindLDR.ScriptManager.ScriptCompiler.CCode.m_dwArrUsedDevicesInfo);
            // Part-library scripts are not added to the debug info dictionary.
            if (!isPartLib)
            {
                WindLDR.ScriptManager.ScriptHandler.Instance.UpdateScriptDebugInfoDict(newScript);
            }
        }
        #endregion Private functions

        /// <summary>
        /// Returns the localized type name with an English fallback; NONE and any other value give
        /// an empty string.
        /// </summary>
        public string GetScriptDataType(eDataType a_eDataType)
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default; ;
            string strDataType = string.Empty;
            switch (a_eDataType)
            {
                case eDataType.E_DT_WORD:
                    strDataType = xmlResourceManager.GetMLString("IDS_Word", "Word");
                    break;
                case eDataType.E_DT_INTEGER:
                    strDataType = xmlResourceManager.GetMLString("IDS_Integer", "Integer");
                    break;
                case eDataType.DOUBLE:
                    strDataType = xmlResourceManager.GetMLString("IDS_Double", "Double");
                    break;
                case eDataType.Long:
                    strDataType = xmlResourceManager.GetMLString("IDS_Long", "Long");
                    break;
                case eDataType.E_DT_FLOAT32:
                    strDataType = xmlResourceManager.GetMLString("IDS_Float", "Float");
                    break;
                case eDataType.E_DT_BCD4:
                    strDataType = xmlResourceManager.GetMLString("IDS_BCD4", "BCD4");
                    break;
                case eDataType.E_DT_BCD8:
                    strDataType = xmlResourceManager.GetMLString("IDS_BCD8", "BCD8");
                    break;
            }
            return strDataType;
        }
    }

    /// <summary>
    /// Marshal size is 12: the value array counts as 2 inline ints because of ByValArray, then two
    /// bytes and a short. A default instance has a null array, so the bool constructor must be used
    /// before the array is indexed.
    /// </summary>
    public struct TRIGGERDATA_SCRIPT
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public int[] m_iValueArray;
        public byte m_byTriggerType;
        public byte m_byDummy;
        public short m_nDataType;
        public TRIGGERDATA_SCRIPT(bool test)
        {
            m_iValueArray = new int[2];
            for (int i = 0; i < m_iValueArray.Length; i++)
            {
                m_iValueArray[i] = 0;
            }
            // Every new trigger starts with type 2, and SetData does not change it.
            m_byTriggerType = 2;
            m_byDummy = 0;
            m_nDataType = 0;
        }
    }

    #endregion ScriptSO

    #region ShapeData

    /// <summary>
    /// Base for screen-entity serializers. Every hook is virtual and does nothing, except that
    /// GetData stores the screen count manager and returns null, so derived classes must override
    /// the hooks they use.
    /// </summary>
    public class ShapeDataSerializer : IScreenEntitySerializer
    {
        /// <summary>
        /// Maps the stored byte 1–6 to a line style; 0 and any other value fall back to SIMPLE.
        /// </summary>
        protected WindOINV3.CDC.eLineStyle GetLineStyle(byte a_byLineStyle)
        {
            WindOINV3.CDC.eLineStyle eLineStyle = WindOINV3.CDC.eLineStyle.SIMPLE;
            switch (a_byLineStyle)
            {
                case  1: 
                { 
                    eLineStyle = WindOINV3.CDC.eLineStyle.SIMPLE; 
                    break;
                } 
                case 2:
                {
                    eLineStyle = WindOINV3.CDC.eLineStyle.E_DOTTED;
                    break;
                }
                case 3:
                {
                    eLineStyle = WindOINV3.CDC.eLineStyle.E_DASHED;
                    break;
                }
                case 4:
                {
                    eLineStyle = WindOINV3.CDC.eLineStyle.E_LONGDASHDOT;
                    break;
                }
                case 5:
                {
                    eLineStyle = WindOINV3.CDC.eLineStyle.DASH_2DOT;
                    break;
                }
                case 6:
                {
                    eLineStyle = WindOINV3.CDC.eLineStyle.DASH_4DOT;
                    break;
                }
                default:
                {
                    eLineStyle = WindOINV3.CDC.eLineStyle.SIMPLE;
                    break;
                }
            }
            return eLineStyle;
        }

        /// <summary>
        /// Inverse of GetLineStyle; any unlisted style is stored as 1, which reads back as SIMPLE.
        /// </summary>
        protected byte SetLineStyle(WindOINV3.CDC.eLineStyle a_eLineStyle)
        {
            byte a_byLineStyle = 0;
            switch (a_eLineStyle)
            {
                case WindOINV3.CDC.eLineStyle.SIMPLE:
                    {
                        a_byLineStyle = 1;
                        break;
                    }
                case WindOINV3.CDC.eLineStyle.E_DOTTED:
                    {
                        a_byLineStyle = 2;
                        break;
                    }
                case WindOINV3.CDC.eLineStyle.E_DASHED:
                    {
                        a_byLineStyle = 3;
                        break;
                    }
                case WindOINV3.CDC.eLineStyle.E_LONGDASHDOT:
                    {
                        a_byLineStyle = 4;
                        break;
                    }
                case WindOINV3.CDC.eLineStyle.DASH_2DOT:
                    {
                        a_byLineStyle = 5;
                        break;
                    }
                case WindOINV3.CDC.eLineStyle.DASH_4DOT:
                    {
                        a_byLineStyle = 6;
                        break;
                    }

                default:
                    a_byLineStyle = 1;
                    break;
            }
            return a_byLineStyle;
        }


        #region Public Fields

        public virtual void SetData(IComponent component)
        {
        }

        public virtual IComponent GetData(WindOINV3.Common.ScreenCountManager screenCountManager)
        {
            // Stored on the public field so that overriding classes can use it after calling this
            // base method.
            ScreenCountManager = screenCountManager;
            return null;
        }

        public virtual void Write(ref BinaryWriterEx bw)
        {

        }

        public virtual void Read(ref BinaryReaderEx rw)
        {

        }

        public virtual uint GetSize()
        {
            return VectorData.GetSize();
        }

        public virtual void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        { }

        public virtual void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        { }

        #endregion

        public ScreenCountManager ScreenCountManager;

        protected bool isPartLibrary=false;
        public bool IsPartLibrary
        {
            get { return isPartLibrary; }
            set { isPartLibrary = value; }
        }
    }
    #endregion
}

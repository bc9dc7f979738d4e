/*
 * Converts a project's script library file: VersionUp reads the old library, has each script
 * convert its text, then writes the library to the temporary folder under the new project name.
 * The file holds an index-table size, then one index entry per script, then the scripts' data in
 * index order; writing recomputes each entry's data pointer from the converted script sizes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    public class ScriptLibraryFileSOBase : FileSerializationObjectBase
    {
        /// <summary>
        /// Used only for its marshalled size when counting index entries, and exposed through
        /// IndexTableRangeStruct.
        /// </summary>
        private INDEXTABLERANGE_SCRIPT_STRUCT indexTableRangeStruct;
        private int noOfScripts;
        private uint indexTableSize;
        private ScriptSOBase[] scriptSOArray;
        private INDEXTABLERANGE_SCRIPT_STRUCT[] arrIndexTables;

        public ScriptLibraryFileSOBase()
        {
            indexTableRangeStruct = new INDEXTABLERANGE_SCRIPT_STRUCT(false);
        }

        public INDEXTABLERANGE_SCRIPT_STRUCT IndexTableRangeStruct
        {
            get { return this.indexTableRangeStruct; }
            set { this.indexTableRangeStruct = value; }
        }

        /// <summary>
        /// Any exception is logged and gives false; the finally block closes whichever stream is
        /// still open.
        /// </summary>
        public override bool VersionUp(string projectName)
        {
            bool returnVal = false;
            string script2FileName = SerializationManagerBase.Default.OldProjectName + ".s2f";
            string scriptFileName = projectName + "." + ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn();
            FileStream fileStream = null;
            try
            {
                fileStream = File.Open(SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar + script2FileName, FileMode.Open, FileAccess.Read);
                this.ReadData(fileStream);
                fileStream.Close();
                this.ConvertScriptText();
                // Create truncates an existing file, so no bytes from a longer earlier file
                // remain after the written data.
                fileStream = File.Open(SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + scriptFileName, FileMode.Create, FileAccess.ReadWrite);
                this.WriteData(fileStream);
                fileStream.Close();
                returnVal = true;
            }
            catch (Exception ex)
            {
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Writes indexTableSize as read, then the rebuilt index entries and the script data. Each
        /// ScriptDataPtr is the running total of the earlier scripts' sizes, counted from the start
        /// of the script data: sizes 40, 60 and 25 give pointers 0, 40 and 100. With no scripts
        /// only the size is written.
        /// </summary>
        protected void WriteData(FileStream filestream)
        {
            using (BinaryWriterEx bw = new BinaryWriterEx(filestream))
            {
                bw.WriteUInt(this.indexTableSize);
                if (this.noOfScripts > 0)
                {
                    int scriptDataSize = 0;
                    uint scriptPtr = 0;
                    for (int i = 0; i < noOfScripts; i++)
                    {
                        scriptDataSize = this.scriptSOArray[i].GetObjectSize();
                        this.arrIndexTables[i].ScriptDataPtr = scriptPtr;
                        bw.WriteShort(this.arrIndexTables[i].ScriptID);
                        bw.WriteShort(this.arrIndexTables[i].Dummy);
                        bw.WriteUInt(this.arrIndexTables[i].ScriptDataPtr);
                        scriptPtr += (uint)scriptDataSize;
                    }
                    for (int i = 0; i < noOfScripts; i++)
                    {
                        this.scriptSOArray[i].SaveData(bw);
                    }
                }
            }
        }

        /// <summary>
        /// indexTableSize counts its own four bytes, so the rest divided by the entry size gives
        /// the script count: with 8-byte entries, a size of 28 gives 3. Scripts are read one after
        /// another after the index, and the stored pointers are not used to seek. With a count of
        /// zero both arrays stay null.
        /// </summary>
        protected void ReadData(FileStream fileStream)
        {
            using (BinaryReaderEx br = new BinaryReaderEx(fileStream))
            {
                this.indexTableSize = br.ReadUInt32();
                this.noOfScripts = (int)(this.indexTableSize - 4) / Marshal.SizeOf(indexTableRangeStruct);
                if (this.noOfScripts > 0)
                {
                    this.scriptSOArray = new ScriptSOBase[this.noOfScripts];
                    this.arrIndexTables = new INDEXTABLERANGE_SCRIPT_STRUCT[this.noOfScripts];
                    for (int i = 0; i < noOfScripts; i++)
                    {
                        this.arrIndexTables[i].ScriptID = br.ReadShort();
                        this.arrIndexTables[i].Dummy = br.ReadShort();
                        this.arrIndexTables[i].ScriptDataPtr = br.ReadUInt32();
                    }
                    for (int i = 0; i < noOfScripts; i++)
                    {
                        this.scriptSOArray[i] = SerializationManagerBase.Default.GetSingleScriptSO();
                        this.scriptSOArray[i].ReadData(br);
                    }
                }
            }
        }

        /// <summary>
        /// Loops over noOfScripts, so nothing happens when the library held no scripts.
        /// </summary>
        protected virtual void ConvertScriptText()
        {
            for (int i = 0; i < this.noOfScripts; i++)
            {
                this.scriptSOArray[i].ConvertScriptText();
            }
        }
    }
}

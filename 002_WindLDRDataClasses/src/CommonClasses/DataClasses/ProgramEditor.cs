/*
 * Serves as the abstract base of a program editor document and holds the project state around the
 * program body. That state covers the PLC model object, file name and path, page size, fifteen
 * operand data backup slots, Modbus tables, remote hosts, custom monitors, print settings, part
 * protection values, and script and text tables. SetPlc picks the PLC class and initializes its
 * function area settings. Members that call GetPlc, such as GetMaximumUserProgramSize, need SetPlc
 * to have run with a supported type. Comment download members forward to commentDownloadData,
 * which this class never assigns, so a subclass must set it before they are used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonInterfaces;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.DataClasses.PrintManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace CommonClasses.DataClasses
{

    public abstract class ProgramEditor : IProgramEditor
    {
        #region Member Variables

        /// <summary>
        /// A new instance counts as an unsaved new file until IsFileNew is cleared.
        /// </summary>
        private bool isFileNew = true;
        private string savedFilePath = string.Empty;
        protected IPlc plc;
        private string fileName = string.Empty;
        // document size is row and column size of the page
        protected Size documentSize;
        /// <summary>
        /// Both tables start empty; SetModbusInfo replaces only htModbusInfo, and htModbusInfoCode
        /// has no setter here.
        /// </summary>
        Hashtable htModbusInfo = new Hashtable();
        Hashtable htModbusInfoCode = new Hashtable();
        /// <summary>
        /// A capacity of 15 matches the fifteen empty slots the constructor adds.
        /// </summary>
        internal List<IOperandDataBackup> lstOperandDataBackup = new List<IOperandDataBackup>(15);
        protected IExpansionDataRegisterSettings expansionDataRegisterSettings;
        private IRemoteHostList remoteHostList = new RemoteHostList();
        /// <summary>
        /// Never assigned in this class; every comment download member dereferences it.
        /// </summary>
        protected CommentDownloadData commentDownloadData;

        private bool downloadCommentStatus;
        /// <summary>
        /// Stays null until SaveCommendDownloadData is called; RetriveDataFromCommendDownloadData
        /// does nothing while it is null.
        /// </summary>
        private List<byte> commentDownloadDataList;
        private IPrintSettings printSettings = new PrintSettings();
        /// <summary>
        /// Raw size; ProgramSize may report half of it, and ActualProgramSizeInBytes reports it
        /// unchanged.
        /// </summary>
        protected long programSize; // in bytes
        protected long programSizeWithComment;
        protected uint partProtectID = UInt32.MaxValue;
        protected ushort partProtectAddress = ushort.MaxValue;
        IScriptTable scriptTable = new CommonClasses.DataClasses.PLCs.FunctionAreaSettings.ScriptTable();
        private ITextTable textList = new TextTable();
        #endregion
        #region Constructor
        /// <summary>
        /// Fills the operand backup list with its fifteen default slots before any other use.
        /// </summary>
        public ProgramEditor()
        {
            AddDefaultOperandBackups();
        }

        #endregion Constructor

        #region IProgramEditor Members

        public abstract int ID { get; }

        public IPlc GetPlc()
        {
            return plc;
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// If file was created new, IsFileNew = true
        /// </summary>
        public bool IsFileNew
        {
            get
            {
                return isFileNew;
            }
            set
            {
                isFileNew = value;
            }
        }

        public string SavedFilePath
        {
            get
            {
                return savedFilePath;
            }
            set
            {
                savedFilePath = value;
            }
        }

        public bool IsLadder
        {
            // Tests the runtime object, so a subclass decides the result by the interfaces it
            // implements.
            get
            {
                return (this is ILadder);
            }
        }



        public bool IsFBD
        {
            get
            {
                return (this is ICircuitDiagram);
            }
        }

        public ILadder AsLadder
        {
            get
            {
                // Returns null when this editor is not a ladder.
                return this as ILadder;
            }
        }

        public void SetPlc(EnumPLCTypes plcType)
        {
            // OpenNet and MicroLT share one class, and FT1A_TOUCH uses the same class as the other
            // FT1A models. FC5AE16T2T2 and any type not listed leave plc as it was, which is null
            // on a fresh editor.
            switch (plcType)
            {
                case EnumPLCTypes.OpenNet:
                case EnumPLCTypes.MicroLT:
                    plc = new PLCOpenNET();
                    break;
                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                case EnumPLCTypes.FC5A_C24R2:
                    plc = new PLCValteren(plcType);
                    break;
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    plc = new PLCFC5ABook(plcType);
                    break;
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    plc = new PLCFT1A(plcType);
                    break;
                case EnumPLCTypes.FT1A_TOUCH:
                    plc = new PLCFT1A(plcType);
                    break;
                case EnumPLCTypes.FC6A_C16:
                case EnumPLCTypes.FC6A_C24:
                case EnumPLCTypes.FC6A_C40:
                    plc = new PLCFC6ABrick(plcType);
                    break;
                case EnumPLCTypes.FC5AE16T2T2:
                    break;
            }
            // Runs for whatever plc is held, so an unmatched type re-initializes the previous
            // PLC's settings.
            if (plc != null)
            {
                plc.GetFunctionAreaSettings().FunctionAreaSettingsSize = plc.GetFunctionAreaSettingsSize();
                plc.GetFunctionAreaSettings().InitializeFunctionAreaSetting();
            }
        }

        /// <summary>
        /// This function retrives the program size including alignments.
        /// </summary>
        public long ProgramSize
        {
            get
            {
                long size = programSize;

            // Uses the global PLC type, not this editor's plc; for MicroLT a stored 1000 is
            // reported as 500 by integer division.
            if (GlobalFunctions.PLCType == EnumPLCTypes.MicroLT)
            {
                    size /= 2; 
                }

                return size;
            }
            set
            {
                programSize = value;
            }
        }

        /// <summary>
        /// This function retrives the actual Program Size.
        /// </summary>
        public long ProgramSizeWithComment
        {
            get
            {
                return programSizeWithComment;
            }
            set
            {
                programSizeWithComment = value;
            }
        }

        /// <summary>
        /// Bypasses the MicroLT halving that ProgramSize applies.
        /// </summary>
        public long ActualProgramSizeInBytes
        {
            get
            {
                return programSize;
            }
        }

        public int VersionNumber1 { get; set; }

        public Size GetDocumentSize()
        {
            return documentSize;
        }

        public List<IOperandDataBackup> LstOperandDataBackup
        {
            get
            {
                return lstOperandDataBackup;
            }
            set
            {
                lstOperandDataBackup = value;
            }
        }

        /// <summary>
        /// Size is a struct, so the caller's value is not changed; each side is raised to at least
        /// 1, e.g. (0, -3) becomes (1, 1).
        /// </summary>
        public void SetDocumentSize(Size a_sizeDocumentSize)
        {
            a_sizeDocumentSize.Width = Math.Max(a_sizeDocumentSize.Width, 1);
            a_sizeDocumentSize.Height = Math.Max(a_sizeDocumentSize.Height, 1);
            documentSize = a_sizeDocumentSize;
        }

        /// <summary>
        /// Gets or sets Expansion Data Registers
        /// </summary>
        public IExpansionDataRegisterSettings ExDataRegisterSettings
        {
            get
            {
                return expansionDataRegisterSettings;
            }
            set
            {
                expansionDataRegisterSettings = value;
            }
        }

        /// <summary>
        /// Is preset ranges used
        /// </summary>
        /// <returns></returns>
        public bool IsPresetRangesUsed()
        {
            // A missing settings object counts as no preset ranges; either range flag alone makes
            // the result true.
            if (expansionDataRegisterSettings == null)
            {
                return false;
            }

            if (!expansionDataRegisterSettings.UsePresetRange1 && !expansionDataRegisterSettings.UsePresetRange2)
            {
                return false;
            }

            return true;
        }

        // This is used for Remote Hosts
        /// <summary>
        /// The remote host list
        /// </summary>
        public IRemoteHostList RemoteHostList
        {
            get
            {
                return remoteHostList;
            }
            set
            {
                remoteHostList = value;
            }
        }

        /// <summary>
        /// Get the Modbus info hash table
        /// </summary>
        /// <returns></returns>
        public Hashtable GetModbusInfo()
        {
            return htModbusInfo;
        }

        public Hashtable GetModbusInfoCode()
        {
            return htModbusInfoCode;
        }
        /// <summary>
        /// Sets the modbus info hash table
        /// </summary>
        /// <param name="modbusInfo">Modbus info hash table</param>
        public void SetModbusInfo(Hashtable modbusInfo)
        {
            // Replaces the reference, so the caller's table is the one GetModbusInfo returns
            // afterwards.
            this.htModbusInfo = modbusInfo;
        }

        /// <summary>
        /// Appends without clearing, so callers that want exactly fifteen slots must clear first,
        /// as DeleteAllOperandBackups does.
        /// </summary>
        private void AddDefaultOperandBackups()
        {
            for (int idx = 0, counter = 15; idx < counter; ++idx)
            {
                lstOperandDataBackup.Add(new OperandDataBackup());
            }
        }

        /// <summary>
        /// Tries names made of the file name without extension, an underscore, the index as two
        /// lowercase hex digits and "b", for index 0 to 254. It returns the first name no backup
        /// uses; with FileName "Pump" and backups "Pump_00b" and "Pump_01b" the result is
        /// "Pump_02b". If all 255 are taken, the last candidate "Pump_feb" is returned anyway.
        /// </summary>
        public string GetDefaultOperandBackupName()
        {
            string fileNameWithoutExt = Path.GetFileNameWithoutExtension(FileName);
            string name = string.Empty;
            int count = lstOperandDataBackup.Count;
            for (int idx = 0; idx < 255; ++idx)
            {
                name = string.Format("{0}_{1:x2}b", fileNameWithoutExt, idx);
                bool exists = false;
                for (int index = 0; index < count; ++index)
                {
                    IOperandDataBackup dataBackup = lstOperandDataBackup[index];
                    if (dataBackup.DataName.Equals(name))
                    {
                        exists = true;
                        break;
                    }
                }

                if (exists == false)
                {
                    break;
                }
            }

            return name;
        }

        public void DeleteOperandBackupAt(int itemIndex)
        {
            // The slot is reset to an empty backup rather than removed, so the list keeps its
            // length and other backups keep their indexes; an index outside the list throws.
            lstOperandDataBackup[itemIndex] = new OperandDataBackup();
            if (GlobalFunctions.RefreshOperandDataFromProjectWindow != null)
            {
                GlobalFunctions.RefreshOperandDataFromProjectWindow();    // Refresh project window's workbook data
            }
        }

        public void DeleteAllOperandBackups()
        {
            // Restores the list to exactly fifteen empty slots, dropping any extra entries.
            lstOperandDataBackup.Clear();
            AddDefaultOperandBackups();
            if (GlobalFunctions.RefreshOperandDataFromProjectWindow != null)
            {
                GlobalFunctions.RefreshOperandDataFromProjectWindow();    // Refresh project window's workbook data
            }
        }
        /// <summary>
        /// Check is Comment size is overflow or not
        /// </summary>
        public bool IsCommentOverFlow
        {
            get { return commentDownloadData.IsCommentOverflow; }
        }

        /// <summary>
        /// Save the comment download data
        /// </summary>
        /// <param name="data">Comment download data</param>
        public void SaveCommendDownloadData(List<byte> data)
        {
            // Keeps the caller's list reference, so later changes to that list are seen by
            // RetriveDataFromCommendDownloadData.
            this.commentDownloadDataList = data;
        }

        /// <summary>
        /// Retrieves data from the comment download data
        /// </summary>
        public void RetriveDataFromCommendDownloadData(ISymbolTable symbolTable)
        {
            if (commentDownloadDataList == null)
            {
                return;
            }

            commentDownloadData.RetrieveDataFromCommendDownloadData(commentDownloadDataList, symbolTable);
        }

        /// <summary>
        /// Starts the function area settings row for the comparison. MicroSmart and FT1A PLCs also
        /// get a program capacity child row comparing the raw byte sizes of both programs. Every
        /// PLC then forwards the detailed comparison to this PLC's function area settings.
        /// </summary>
        protected void CompareFunctionAreaSettings(IProgramEditor uploadedProgram, ICompareResult compareResult)
        {
            compareResult.CompareFASResult = new CompareResultRow(XMLResourceManager.Default.GetMLString("IDS_FUNCTION_AREA_SETTINGS"), string.Empty, string.Empty);

            if (GetPlc().IsMicroSmartOrFT1A())
            {
                DataBuffer settingsDataBuffer1 = new DataBuffer();
                DataBuffer settingsDataBuffer2 = new DataBuffer();
                settingsDataBuffer1.Add(this.GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray());
                settingsDataBuffer2.Add(uploadedProgram.GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray());

                Hashtable htModbusInfo1 = this.GetModbusInfo();
                Hashtable htModbusInfo2 = uploadedProgram.GetModbusInfo();
                int size1 = settingsDataBuffer1.Size;
                int size2 = settingsDataBuffer2.Size;

                compareResult.CompareFASResult.AddChildNode(new CompareResultRow(XMLResourceManager.Default.GetMLString("IDS_PROGRAM_CAPACITY"), ActualProgramSizeInBytes.ToString(), uploadedProgram.ActualProgramSizeInBytes.ToString()));
            }

            this.GetPlc().GetFunctionAreaSettings().CompareFunctionAreaSettings(this, uploadedProgram, uploadedProgram.GetPlc().GetFunctionAreaSettings(), compareResult);
        }

        /// <summary>
        /// Gets the maximum user program.
        /// </summary>
        /// <value>
        /// The maximum user program.
        /// </value>
        public int GetMaximumUserProgramSize()
        {
            // Starts from the PLC's maximum code file size minus the function area settings, then
            // subtracts reserved areas per family. Families that no branch matches get no reserved
            // subtraction and are halved instead: a 64000-byte maximum with 2000 bytes of settings
            // gives (64000 - 2000) / 2 = 31000.
            int programSizeInBytes = (int)GetPlc().GetMaximumCodeFileSizeInByte();
            programSizeInBytes -= GetPlc().GetFunctionAreaSettingsSize();

            //Subtracting Reserved Size 
            if (GetPlc().IsFc4a() || GetPlc().IsFc5aBrick())
            {
                programSizeInBytes -= GetPlc().GetCheckSumSize();
                programSizeInBytes -= GetPlc().GetTimerInformationSize();
                programSizeInBytes -= GetPlc().GetCounterInformationSize();
                programSizeInBytes -= GetPlc().GetLabelAdressInformationSize();
            }
            else if (GetPlc().IsFc5aBook())
            {
                // FC5A book and FT1A models subtract a fixed 48 bytes where FC4A and FC5A brick
                // subtract the checksum size.
                programSizeInBytes -= 48;
                programSizeInBytes -= GetPlc().GetTimerInformationSize();
                programSizeInBytes -= GetPlc().GetCounterInformationSize();
            }
            else if (GetPlc().IsFT1A())
            {
                programSizeInBytes -= 48;
                programSizeInBytes -= GetPlc().GetTimerInformationSize();
                programSizeInBytes -= GetPlc().GetCounterInformationSize();
                // FBD programs on FT1A reserve space for other function block information in place
                // of label address information.
                if (GlobalFunctions.IsFBDProgram())
                {
                    programSizeInBytes -= GetPlc().GetOtherFBsInformationSize();
                }
                else
                {
                    programSizeInBytes -= GetPlc().GetLabelAdressInformationSize();
                }
            }

            if (!(GetPlc().IsFc4a() || GetPlc().IsFc5aBrick() || GetPlc().IsFc5aBook() || GetPlc().IsFT1A()))
            {
                programSizeInBytes /= 2;
            }

            return programSizeInBytes;
        }

        /// <summary>
        /// Gets the data size for comment download.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>
        /// Comment size
        /// </returns>
        public int GetDataSizeForCommentDownload(int type)
        {
            return commentDownloadData.GetCommentSize(type);
        }

        /// <summary>
        /// Set the comment download setting value
        /// </summary>
        /// <param name="commentType">Comment type</param>
        /// <param name="newSetting">New setting</param>
        public void SetCommentDownloadSetting(int commentType, bool newSetting)
        {
            commentDownloadData.SetCommentDownloadSettings(commentType, newSetting);
        }

        /// <summary>
        /// Get the comment download setting.
        /// </summary>
        /// <param name="commentType">comment type</param>
        /// <returns>true if defined.</returns>
        public bool GetCommentDownloadSetting(int commentType)
        {
            return commentDownloadData.GetCommentDownloadSetting(commentType);
        }

        /// <summary>
        /// Gets the total size of the comment data.
        /// </summary>
        /// <returns>Total comment size</returns>
        public int GetTotalSizeOfCommentData()
        {
            return commentDownloadData.GetTotalCommentSize();
        }

        /// <summary>
        /// Updates the comment download data.
        /// </summary>
        public void UpdateCommentDownloadData(ISymbolTable symbolTable, bool isExcludeSDSI)
        {
            // Any exception from the update is passed on to the caller.
            this.commentDownloadData.Update(this, symbolTable, isExcludeSDSI);
        }

        /// <summary>
        /// Generates the binary data for comment download.
        /// </summary>
        /// <returns>Byte array of comment data in binary format</returns>
        public ArrayList GenerateBinaryDataForCommentDownload(bool convertWithComments)
        {
            return this.commentDownloadData.GenerateBinaryDataForCommentDownload(convertWithComments);
        }

        /// <summary>
        /// Updates the rung comment download data.
        /// </summary>
        public void UpdateRungCommentDownloadData()
        {
            try
            {
                // Rung comment sizes are updated only for ladder programs; FBD programs skip the
                // update.
                if (!GlobalFunctions.IsFBDProgram())
                {
                    this.commentDownloadData.UpdateRungCommentSize();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Is Comment uploaded from PLC
        /// </summary>
        /// <returns>Returns true if comment is uploaded from PLC</returns>
        public bool IsCommentUploaded()
        {
            return this.commentDownloadData.IsUploaded();
        }

        /// <summary>
        /// Gets is comment uploaded
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool IsCommentUploaded(int type)
        {
            return this.commentDownloadData.IsUploaded(type);
        }

        private ICustomMonitorDataList customMonitorList;
        public ICustomMonitorDataList CustomMonitorList
        {
            get
            {
                // Created on first read, so the getter never returns null, even after the setter
                // stores null.
                if (customMonitorList == null)
                {
                    customMonitorList = new CustomMonitorDataList();
                }
                return customMonitorList;
            }
            set
            {
                customMonitorList = value;
            }
        }

        /// <summary>
        /// Gets the available custom monitor names.
        /// </summary>
        /// <returns></returns>
        public List<string> GetAvailableCustomMonitorNames()
        {
            // Names come back in list index order.
            List<string> cmdNames = new List<string>();
            ICustomMonitorDataList cmdList = this.CustomMonitorList;
            for (int i = 0; i < cmdList.Count; i++)
            {
                cmdNames.Add(cmdList.GetCustomMonitorData(i).CustomName);
            }
            return cmdNames;
        }

        /// <summary>
        /// Adds the custom monitor data list.
        /// </summary>
        /// <param name="customMonitorDataList">list of custom monitor data</param>
        public void AddCustomMonitorDataList(ICustomMonitorDataList customMonitorDataList)
        {
            XMLResourceManager rm = XMLResourceManager.Default;
            for (int i = 0; i < customMonitorDataList.Count; i++)
            {
                // A name already in the list shows one error box and is skipped, and other entries
                // are appended. A name repeated within the incoming list is added once and then
                // reported, because the first copy is present by the time the second is checked.
                if (CustomMonitorList.GetCustomMonitorDataIndex(customMonitorDataList[i].CustomName) >= 0)
                {
                    string strMLString = string.Format(rm.GetMLString("IDS_CUSMON_DELETE_CMT", "The Custom monitor {0} already exists."), customMonitorDataList[i].CustomName);
                    string title = rm.GetMLString("IDS_COSTOM_MONITORS", "Custom Monitors");
                    MessageBox.Show(strMLString, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    CustomMonitorList.AddCustomMonitorData(customMonitorDataList[i]);
            }
        }

        /// <summary>
        /// Only grows through IncrementCustomMonitorNameCount; this class never resets it.
        /// </summary>
        private int defaultCustomMonitorNameCount = 0;
        public int GetCustomMonitorNameCount
        {
            get
            {
                return defaultCustomMonitorNameCount;
            }
        }

        public void IncrementCustomMonitorNameCount(int count)
        {
            defaultCustomMonitorNameCount += count;
        }
        /// <summary>
        /// Sets the print settings.
        /// </summary>
        /// <value>
        /// The print settings.
        /// </value>
        public IPrintSettings PrintSettings
        {
            get
            {
                return this.printSettings;
            }
            set
            {
                this.printSettings = value;
            }
        }

        /// <summary>
        /// Empty hooks that subclasses can override to mark programs or instructions as modified.
        /// </summary>
        public virtual void SetIsModifiedForAllPrograms(bool isModified)
        {
        }

        public virtual void SetIsModifiedForFASRelatedInstructions()
        {
        }

        public virtual void SetIsModifiedForEmailRelatedInstructions()
        {
        }

        public virtual void SetIsModifiedForExpansionModuleEditor()
        {
        }

        public void SetDownloadCommentStatus(bool status)
        {
            // Only stores the flag, which GetDownloadCommentStatus returns.
            downloadCommentStatus = status;
        }

        public bool GetDownloadCommentStatus()
        {
            return downloadCommentStatus;
        }

        /// <summary>
        /// Gets or sets the part protected address
        /// </summary>
        public ushort PartProtectedAddress
        {
            get
            {
                // Starts at ushort.MaxValue until assigned; PartProtectedId likewise starts at
                // UInt32.MaxValue.
                return partProtectAddress;
            }
            set
            {
                partProtectAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the part protected ID
        /// </summary>
        public uint PartProtectedId
        {
            get
            {
                return partProtectID;
            }
            set
            {
                partProtectID = value;
            }
        }

        public IScriptTable ScriptTable
        {
            get
            {
                // Created with the editor and has no setter, so the instance cannot be replaced
                // from outside.
                return scriptTable;
            }
        }

        /// <summary>
        /// Gets or sets the comment download settings
        /// </summary>
        public bool[] Settings
        {
            get
            {
                // Reads and writes the array held by commentDownloadData directly.
                return commentDownloadData.Settings;
            }
            set
            {
                commentDownloadData.Settings = value;
            }
        }

        /// <summary>
        /// Starts as a new TextTable and can be replaced through the setter.
        /// </summary>
        public ITextTable TextList { get => textList; set => textList = value; }
        #endregion IProgramEditor Members

    }
}

using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using System.Drawing;
using System.Collections;
using WindLDR.Globals.Structures;
using WindLDR.CommonExceptions;

namespace CommonInterfaces
{
    #region public interface IProgramEditor

    /// <summary>
    /// Editing view of one user program: controller type, size, comment download data, Modbus,
    /// monitor and backup settings.
    /// </summary>
    public interface IProgramEditor
    {
        #region Set and Get Methods

        /// <summary>
        /// Changing the controller type can change limits such as GetMaximumUserProgramSize.
        /// </summary>
        void SetPlc(EnumPLCTypes plcType);

        IPlc GetPlc();

        Size GetDocumentSize();
        void SetDocumentSize(Size newSize);
        bool IsLadder { get; }
        bool IsFBD { get; }

        #endregion

        #region public Methods and Properties

        IPrintSettings PrintSettings{get; set;}

        List<IOperandDataBackup> LstOperandDataBackup { get; set; }
        string FileName { get; set; }
        bool IsFileNew { get; set; }
        string SavedFilePath { get; set; }


        bool[] Settings
        {
            get;set;
        }
        long ProgramSize
        {
            get; set;
        }
        /// <summary>
        /// Program size including comment data, as opposed to ProgramSize.
        /// </summary>
        long ProgramSizeWithComment
        {
            get; set;
        }
        /// <summary>
        /// Read-only; computed by the implementation rather than stored.
        /// </summary>
        long ActualProgramSizeInBytes
        {
            get;
        }
        /// <summary>
        /// The first figure of the program's version number; 0 until a reader sets it.
        /// </summary>
        int VersionNumber1
        {
            get; set;
        }
        int GetCustomMonitorNameCount
        {
            get;
        }
        /// <summary>
        /// Adds to the count used when naming new custom monitors, so generated names do not
        /// repeat.
        /// </summary>
        void IncrementCustomMonitorNameCount(int count);

        IExpansionDataRegisterSettings ExDataRegisterSettings
        {
            get;set;
        }

        /// <summary>
        /// True when either preset range of the expansion data register settings is in use.
        /// </summary>
        bool IsPresetRangesUsed();

        Hashtable GetModbusInfo();
        /// <summary>
        /// Returns Modbus data in code form, as opposed to GetModbusInfo's settings form.
        /// </summary>
        Hashtable GetModbusInfoCode();
        void SetModbusInfo(Hashtable modbusInfo);

        IRemoteHostList RemoteHostList
        {
            get; set;
        }

        /// <summary>
        /// The DataRegister Comment Monitoring information list
        /// </summary>
        ICustomMonitorDataList CustomMonitorList
        {
            get; set;
        }

        List<string> GetAvailableCustomMonitorNames();
        void AddCustomMonitorDataList(ICustomMonitorDataList customMonitorDataList);

        /// <summary>
        /// True when the comment data is larger than the space available for it.
        /// </summary>
        bool IsCommentOverFlow
        {
            get;
        }
        int GetMaximumUserProgramSize();

        // Common Methods
        // These methods deal with downloading comemnt data to the PLC
        void SaveCommendDownloadData(List<byte> data);

        /// <summary>
        /// get the PLC daata & comment data from the blob and update the Program with the data
        /// </summary>
        void RetriveDataFromCommendDownloadData(ISymbolTable symbolTable);

        /// <summary>
        /// type selects a comment category, the same key used by the setting methods below.
        /// </summary>
        int GetDataSizeForCommentDownload(int type);
        void SetCommentDownloadSetting(int commentType, bool newSetting);
        bool GetCommentDownloadSetting(int commentType);
        int GetTotalSizeOfCommentData();
        /// <summary>
        /// Rebuilds the comment download data from the symbol table; isExcludeSDIR leaves SD and IR
        /// entries out.
        /// </summary>
        void UpdateCommentDownloadData(ISymbolTable symbolTable, bool isExcludeSDIR);
        
        /// <summary>
        /// convertWithComments decides whether comment text goes into the binary data.
        /// </summary>
        ArrayList GenerateBinaryDataForCommentDownload(bool convertWithComments);
        
        /// <summary>
        /// This method will try to get the data from Operands present in rung to CommentDownload data
        /// </summary>
        void UpdateRungCommentDownloadData();

        bool IsCommentUploaded();
        /// <summary>
        /// The overload without a type checks comment upload across all types.
        /// </summary>
        bool IsCommentUploaded(int type);
        void SetIsModifiedForFASRelatedInstructions();
        /// <summary>
        /// Marks the rungs whose instructions use the e-mail settings, after those changed.
        /// </summary>
        void SetIsModifiedForEmailRelatedInstructions();
        /// <summary>
        /// Marks the rungs whose instructions use the expansion modules, after those changed.
        /// </summary>
        void SetIsModifiedForExpansionModuleEditor();
        /// <summary>
        /// Whether the comments are downloaded with the program at all.
        /// </summary>
        void SetDownloadCommentStatus(bool status);
        bool GetDownloadCommentStatus();
        /// <summary>
        /// Marks every program as modified or not, for example after a save.
        /// </summary>
        void SetIsModifiedForAllPrograms(bool isModified);
        
        /// <summary>
        /// Address and ID that go with partial program protection.
        /// </summary>
        ushort PartProtectedAddress
        {
            get;
            set;
        }

        uint PartProtectedId
        {
            get;
            set;
        }

        #endregion

        int ID { get;}

        /// <summary>
        /// This editor seen as a ladder; worth checking IsLadder first.
        /// </summary>
        ILadder AsLadder
        {
            get;
        }

        string GetDefaultOperandBackupName();

        void DeleteOperandBackupAt(int itemIndex);

        void DeleteAllOperandBackups();

        IScriptTable ScriptTable
        {
            get;
        }

        ITextTable TextList { get; set; }
    }

    #endregion
}

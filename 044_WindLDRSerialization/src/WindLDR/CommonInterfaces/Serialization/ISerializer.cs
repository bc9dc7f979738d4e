/*
 * Declares the file persistence operations of a ladder-program editor: reading and writing ladder,
 * code, symbol, custom monitor, print settings and project files, CSV import and export of monitor
 * data, and building listing text. Many members take a symbol table together with a ladder,
 * program editor or circuit diagram, so one implementation works on program and tags in the same
 * call. Boolean results report success to the caller, and out lists hand back listing rows. The
 * interface itself imposes no order of calls.
 */
using System.Collections.Generic;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using TCE.ICore.Data;
using WindLDR.Globals.Enums;
using FBCommonInterfaces;

namespace WindLDR.CommonInterfaces.Serialization
{
    /// <summary>
    /// The only state exposed through this contract is the CheckIfFirmwareIsSupported property;
    /// every other member passes its data in as parameters.
    /// </summary>
    public interface ISerializer
    {
        /// <summary>
        /// Because the symbol table is passed by ref, the implementation may assign a different
        /// instance, so callers should reread their variable after the call.
        /// </summary>
        bool ReadLadderDiagram(string a_sFilePath, ref ISymbolTable a_symbolTable, ILadder ladder);
        bool WriteCodeFile(string a_sCodeFileName, ILadder a_Ladder, bool convertWithComment);
        /// <summary>
        /// This overload reads from a named file; the overload below reads the same kind of content
        /// from an in-memory DataBuffer.
        /// </summary>
        bool ReadCodeFile(string fileName,ISymbolTable symbolTable, int restoreMacro ,global::CommonInterfaces.IProgramEditor ladder, bool isUploadedCodeFile, bool canReadTagFile);

        /// <summary>
        /// The params array lets callers omit the file path entirely, in which case the
        /// implementation receives an empty array.
        /// </summary>
        bool ReadCodeFile(DataBuffer codeFileBuffer, ISymbolTable symbolTable, global::CommonInterfaces.IProgramEditor programEditor, params string[] filePath);

        void ReadSymbolFile(string sFilePath, ISymbolTable symbolTable);

        /// <summary>
        /// Returns the list rather than filling one passed in, so callers get a fresh
        /// ICustomMonitorDataList from each call.
        /// </summary>
        ICustomMonitorDataList ReadCustomMonitorData(string customFileName, bool isLadderFile);
        void WriteCustomMonitorData(string ladderfilename, ICustomMonitorDataList customMonitorList);

        void ExportCustomMonitor(string csvFilename, ICustomMonitorData customMonitorData);
        /// <summary>
        /// Exports a whole list, whereas ExportCustomMonitor above writes a single
        /// ICustomMonitorData entry.
        /// </summary>
        void ExportAllCustomMonitorData(string csvFilename, ICustomMonitorDataList customMonitorList);
        ICustomMonitorDataList ImportCustomMonitorData(string csvFileName);
        bool ExportCrossReferenceData(ISymbolTable symbolTable, string filename, List<ICrossReferenceInformation> crossReferenceInfoList);

        void ReadRungParamters();
        void WriteRungParamters();
        void SaveSearchResult(string fileName, IMessageList searchList);
    
        string GetDialNumberEntryFilePath();

        /// <summary>
        /// Returns void, so the two out lists are the only result; C# requires the implementation
        /// to assign both before it returns normally.
        /// </summary>
        void ListingFAS(global::CommonInterfaces.IProgramEditor program, IFunctionAreaSettings fas,
                                              System.Collections.Hashtable modbusInfo,
                                              out List<string> stringItems, out List<string> stringValues, string fileName);

        /// <summary>
        /// Unlike ListingFAS, this reports success through its bool result in addition to filling
        /// its out lists.
        /// </summary>
        bool ListingExpansionDataRegisterSettings(IExpansionDataRegisterSettings exd,
                                              out List<string> stringEXDItems, out List<string> stringEXDValues, string fileName);

        bool ListingTagNames(global::CommonInterfaces.IProgramEditor program, ISymbolTable symbolTable , IPrintSettings printSettings,
                         out List<string> stringTagNameItems, string fileName, Globals.Enums.ListingType listingType);

        IPrintSettings ReadPrintSettings(string ladderFileName);
        bool WritePrintSettings(string ladderFileName, IPrintSettings printSettings);

        string GetPCVFilename(string ladderFilename);

        /// <summary>
        /// The two SaveProject overloads differ in what they save: an ILadder with an isWNV4 flag
        /// here, an ICircuitDiagram in the next one.
        /// </summary>
        bool SaveProject( string projectName, string saveDirectory, string workingDirectory, ILadder ladderProgram, ISymbolTable symbolTable, ICustomMonitorDataList customMonitorData, bool isAutoBackup, bool isWNV4);
        bool SaveProject(string projectName, string saveDirectory, string workingDirectory, ISymbolTable symbolTable, ICustomMonitorDataList customMonitorData, bool isAutoBackup, ICircuitDiagram circuitDiagram);
        /// <summary>
        /// The ref symbol table again allows the implementation to replace the caller's instance
        /// while opening the project.
        /// </summary>
        bool OpenProject(string projectName, TALVINIAApplications talviniaApplication, string workingDirectory, ref ISymbolTable symbolTable, global::CommonInterfaces.IProgramEditor ladder, bool isWNV4);
        /// <summary>
        /// If user data contained in *.wnv or *.fn file structure new than WindLDR version, is open compatibility window
        /// </summary>
        bool CheckWindLDRFileVersion(string fileName);
        /// <summary>
        /// Unlike ExportCrossReferenceData, this returns DeviceInfo entries instead of a success
        /// flag.
        /// </summary>
        List<TCE.ICore.Data.DeviceInfo> WriteCrossReferenceFile( string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList);
        // Check if the firmware version is supported when opening WNV5 file
        CheckFirmwareVersion CheckIfFirmwareIsSupported { get; set; }
        void WriteSymbolFile(string sFilePath, ISymbolTable SymbolTable);

        /// <summary>
        /// The ref symbol table lets the import swap in a new instance; openingLadderFileVersion is
        /// passed as a plain int.
        /// </summary>
        bool ImportSurbrotine(string importSubroutineFilePath, string newSubroutineName, int newSubroutineNo, ref ISymbolTable symbolTable, ILadder ladder, int openingLadderFileVersion);
        /// <summary>
        /// Display the list of programs defined (placed toward the leading) in .project file  
        /// </summary>
        /// <param name="projectName">.project file name</param> 
        List<string> GetSubroutineListForImprot(string projectName, string tempSavePath);
        /// <summary>
        /// The user-defined macros of the .project file, each as "external number name".
        /// </summary>
        List<string> GetUserDefineMacroListForImprot(string projectName, string tempSavePath);
        /// <summary>
        /// Reads a .umacro file into a new user-defined macro of the ladder (by external number).
        /// </summary>
        bool ImportUserDefineMacro(string importUserDefineMacroFilePath, string newUserDefineMacroName, int newExternalMacroNo, ref ISymbolTable symbolTable, ILadder ladder, int openingLadderFileVersion, ITagProvider tagManager, ref bool isNeedToShowMigrationMessageBox);
        FT1AProgramType GetProgramTypeFromLadderFile(string projectName, string workingDirectory, string ldrWorkingDirectory);

        // Save script file to the working directory
        void SaveScriptFiles(global::CommonInterfaces.IProgramEditor programEditor, string workingDirectory);
    }
}

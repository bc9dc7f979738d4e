/*
 * Creates, opens, compiles and saves a single ladder program for one PLC family, keeping a working
 * copy in a temporary folder that is separate from the user's project path. The open paths (.pjw
 * projects and .cod code files) first close the current project. A serializer then fills a fresh
 * Ladder, SetMainProgram installs it, and OnNewProgram builds the LDRDocument record in
 * newTabPageForHGxG. Saving, compiling and the NV4 save and download calls read the programEditor
 * and newTabPageForHGxG fields, so a program must be created or opened before they run. The NV4
 * entry points pick their action from NV4Communicator's open-file type and file name. Each new or
 * opened program resets the endian and extra data register flags held in GlobalFunctions.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using CommonClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using CommonInterfaces;
using CommunicationManager.TCE;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;

namespace WINDLDR
{
    /// <summary>
    /// Holds exactly one main program in programEditor. GetMainProgram and GetPlc both read that
    /// field, so they return null or throw until a create or open call has set it.
    /// </summary>
    internal class LDRHGxGMainController : LDRMainController
    {
        /// <summary>
        /// Current main program, replaced only through SetMainProgram.
        /// </summary>
        protected IProgramEditor programEditor;

        /// <summary>
        /// Binds to the main form singleton and builds the command handler on that form's tag
        /// manager, so it must run after MainForm.Instance exists.
        /// </summary>
        public LDRHGxGMainController()
        {
            MainController.mainForm = MainForm.Instance;

            commandHandler = new CommandHandler(MainController.mainForm.TagManager);
            try
            {
                xmlResourceManager = XMLResourceManager.Default;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// A null main program makes the "as ILadder" cast yield null, so the GetPlc call then
        /// throws a NullReferenceException.
        /// </summary>
        protected override IPlc GetPlc()
        {
            return ((IProgramEditor)GetMainProgram() as ILadder).GetPlc();
        }

        public override IProgramEditor GetMainProgram()
        {
            return programEditor;
        }

        /// <summary>
        /// Virtual, so a subclass can intercept every install of a new main program, including the
        /// rollback in OpenLadderCodeFile.
        /// </summary>
        protected virtual void SetMainProgram(IProgramEditor argProgramEditorObj)
        {
            programEditor = argProgramEditorObj;
        }

        /// <summary>
        /// Document record for the open program. It holds FilePath, the user-visible project path,
        /// and TemporaryFolderPath, the working copy. Every onLadderFileNew call replaces it, and
        /// SaveProject and the NV4 methods read it.
        /// </summary>
        protected LDRDocument newTabPageForHGxG;

        /// <summary>
        /// With createNewInstance true a fresh Ladder is built and diagramEditor is ignored. With
        /// false the given editor is kept and only the document is rebuilt. The PLC name comes from
        /// NV4Communicator, and the old temporary folder path is passed on as the project file
        /// name.
        /// </summary>
        public override void OnNewProgram(bool createNewInstance, IProgramEditor diagramEditor, String oldProgramTemporaryFolderPath, params bool[] isFileNew)
        {
            this.onLadderFileNew(createNewInstance, (ILadder)diagramEditor, NV4Communicator.Instance.PLCName, oldProgramTemporaryFolderPath);
        }

        public override void onLadderFileNew(bool isNewFile, ILadder ladder, string selectedPLCName, String projectFileName)
        {
            // With nothing to attach, this returns before a document is created, so
            // newTabPageForHGxG keeps its previous value.
            if (!isNewFile && ladder == null)
            {
                return;
            }

            newTabPageForHGxG = CreateNewDocument(DocumentTypes.MainProgram);
            if (isNewFile)
            {
                if (ReadDefaultPLCFromIni)
                {
                    LoadDefaultPLCTypeFromIni(selectedPLCName);
                }
                // Only new files take their path from NV4Communicator. For opened files the
                // callers set FilePath after this method returns.
                newTabPageForHGxG.FilePath = NV4Communicator.Instance.OpenFileName;                
            }

            newTabPageForHGxG.PLCType = GlobalFunctions.PLCType;
            newTabPageForHGxG.PLCName = GlobalFunctions.CurrentPLC;

            // SetPlc runs before SetFileSettingForNewProject, which names the file in a freshly
            // created working folder. The ladder is installed as the main program last.
            if (isNewFile)
            {
                ladder = new Ladder();
                ladder.SetPlc(GlobalFunctions.PLCType);
                this.SetFileSettingForNewProject(newTabPageForHGxG, projectFileName, ladder);
                this.SetMainProgram(ladder);
            }

            // These globals are reset for every program, whether new or opened.
            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;
            GlobalFunctions.IsEnableExtraDataRegister = false;
            GlobalFunctions.IsEndianUpperWord = true;

            if (isNewFile)
            {
                ladder.IsFileNew = true;
            }
        }

        /// <summary>
        /// An empty name makes ConvertLadderToMnemonics derive the .cod name from ladder.FileName.
        /// No comments are written and the result is discarded.
        /// </summary>
        public override void ConvertProgramToCodeFile()
        {
            string tempCodeFile = string.Empty;
            ILadder ladderTobeConvertedToCodeFile = GetMainProgram() as ILadder;
            ConvertLadderToMnemonics(ladderTobeConvertedToCodeFile, ref tempCodeFile, false, false);
        }

        /// <summary>
        /// Left empty, so symbol replacements raised by the symbol table trigger no action in this
        /// controller.
        /// </summary>
        protected override void SymbolTable_SymbolDataReplaced(object sender, SymbolReplaceEventArgs e)
        {
                       
        }
        /// <summary>
        /// Always compiles the main program, not the ladder argument. It returns true only when
        /// both compilation and the code file write succeed.
        /// </summary>
        public override bool ConvertLadderToMnemonics(ILadder ladder, ref string codeFileName, bool convertWithComments, bool updateLadderWithCommentSize,bool checkCmtFileSize=false)
        {
            bool result = true;
            IProgramEditor programEditor = GetMainProgram();
            WindLDR.MessageHandler.MessageHandler messageHandler = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            // Clearing the shared message list first means the list afterwards holds only messages
            // from this compile.
            messageHandler.Clear();
            // The cast throws InvalidCastException if the main program is another IProgramEditor
            // type. A null program stays null and yields false.
            ladder = (Ladder)programEditor;
            if (ladder != null)
            {
                ILadderCompiler ladderCompiler = new WindLDR.LadderCompiler.LadderCompiler();
                // Symbol table -1 is the one that OpenLDRProjectFile registers and SaveProject
                // reads.
                ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(-1);
                ISerializer serializer = new LadderSerialiser();
                // If compilation fails, no code file is written and the caller's codeFileName is
                // left unchanged.
                if (ladderCompiler.ConvertLadderToMnemonics(ladder, symbolTable, true))             
                {
                    
                        // For example, an empty name with ladder.FileName "work\new.PJW" gives
                        // "work\new.cod" after the extension change on the next step. The resolved
                        // name is handed back through the ref parameter.
                        if (String.IsNullOrEmpty(codeFileName))
                        {
                            codeFileName = ladder.FileName;
                        }

                        codeFileName = Path.ChangeExtension(codeFileName, ".cod");

                        if (!serializer.WriteCodeFile(codeFileName, ladder, convertWithComments))
                        {
                            result = false;
                        } 
                    
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// The extension is matched case-insensitively. Unknown extensions fall through and return
        /// false, ".zld" returns false directly, and exceptions thrown inside the switch are logged
        /// and return false.
        /// </summary>
        public override bool OpenFile(string extension, string filename, bool forceConversion, bool isCalledFromUpload = false)
        {
            string tempFileExtensionLC = extension.ToLowerInvariant();
            bool fileOpenedSuccessfully = false;
            FileInfo fi = new FileInfo(filename);
            bool readOnly = fi.IsReadOnly;
           
            try
            {
                switch (tempFileExtensionLC)
                {
                    case ".pjw":
                        if (CheckWindLDRVersion(filename))
                        {
                            // Re-applies the read-only attribute that was captured before the
                            // version check, leaving the file as it was found.
                            fi.IsReadOnly = readOnly;
                            fileOpenedSuccessfully = OpenProjectFile(filename, false);
                        }
                        break;
                    case ".ldr":
                        // With forceConversion true a .ldr file is not opened and the result is
                        // false.
                        if (!forceConversion && CheckWindLDRVersion(filename))
                        {
                           
                            fileOpenedSuccessfully = OpenLadderFile(filename);
                        }
                        break;
                    case ".cod":
                        if (CheckWindLDRVersion(filename))
                        {
                            fileOpenedSuccessfully = OpenCODFile(filename, false);
                        }
                        break;
                    case ".zld":
                        return false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return false;
            }

            return fileOpenedSuccessfully ;
        }

        /// <summary>
        /// Returns false, without touching the current program, when the file is missing or the
        /// user declines to close the open project.
        /// </summary>
        public override bool OpenProjectFile(string projectName, bool isBackedupFile)
        {
            bool fileOpenedSuccessfully = false;
            String tempWorkingDirectory = String.Empty;

            if (!File.Exists(projectName))
            {
                return false;
            }

            if (!MainController.mainForm.CloseProject(CloseReason.UserClosing))
            {
                return false;
            }

            try
            {
                EnumPLCTypes tempOldSelectedPLCType = GlobalFunctions.PLCType;
                string tempOldSelectedPLC = GlobalFunctions.CurrentPLC;

                // The returned folder is joined to the file name by plain concatenation, so it is
                // expected to end with a separator.
                String projectBackupFile = CreateWorkingDirectory();
                tempWorkingDirectory = projectBackupFile + Path.GetFileName(projectName);

                LadderSerialiser serializer = new LadderSerialiser();
                ISymbolTable symbolTable = CreateSymbolTable(0);

                // Tests the currently selected PLC against the "SupportedPLCTypeForWNV4" ini
                // section. A false result restores the saved PLC type and aborts.
                if (!this.CheckIfPLCNotSupportedForOpenProject(GlobalFunctions.CurrentPLC))
                {
                    GlobalFunctions.PLCType = tempOldSelectedPLCType;
                    return false;
                }

                // Create empty ladder, which will be populated by Serialiser OpenProject function
                IProgramEditor openProgram = new Ladder();

                fileOpenedSuccessfully = this.OpenLDRProjectFile(isBackedupFile, projectName, MainController.mainForm.Invoker, projectBackupFile, ref symbolTable, openProgram);              

                return fileOpenedSuccessfully;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return false;
            }
        }

        /// <summary>
        /// A missing or unreadable ini file shows an error box naming the application info file,
        /// logs the exception and counts as not supported.
        /// </summary>
        protected virtual bool CheckIfPLCNotSupportedForOpenProject(String plcType)
        {
            try
            {
                return GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWNV4", plcType, true);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("ERROR_MSG_FILE_IS_NOT_FOUND_0", "{0} is corrupted or does not exist. Please contact to TALVINIA for support."), GlobalFunctions.CurrentWindLDRAppliInfoFileName), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception));
                return false;
            }
        }

        /// <summary>
        /// The serializer fills the program and the symbol table. After that the program is
        /// accepted only if the global PLC type is an HGxG_V type, and otherwise false is returned
        /// before the program is installed.
        /// </summary>
        protected override bool OpenLDRProjectFile(bool isBackedupFile, string projectName, TALVINIAApplications invoker, string workingDirectory, ref ISymbolTable symbolTable, IProgramEditor program)
        {
            ILadder ladder = (ILadder)program;
            bool fileOpenedSuccessfully = false;
            if (((ISerializer)new LadderSerialiser()).OpenProject(projectName, MainController.mainForm.Invoker, workingDirectory, ref symbolTable, program, false))
            {
                string codeFileName = System.IO.Path.ChangeExtension(workingDirectory + System.IO.Path.GetFileName(projectName), ".ldr");

                if (ladder == null)
                {
                    return false;
                }

                if (!GlobalFunctions.IsHGxG_V(GlobalFunctions.PLCType))
                {
                    return false;          
                }
               
                // Installs the ladder before OnNewProgram so that the rebuilt document belongs to
                // it. The document has to exist before its paths are set further down.
                this.SetMainProgram(ladder);

                fileOpenedSuccessfully = true;

                OnNewProgram(false, ladder, String.Empty);

                
                // Forcing ID -1 and deleting any table with that ID before adding makes this table
                // replace the one that compile and save fetch by -1, instead of sitting beside it.
                symbolTable.SymbolTableID = -1;
                MainController.mainForm.TagManager.DeleteSymbolTable(symbolTable.SymbolTableID);
                MainController.mainForm.TagManager.AddSymbolTable(symbolTable);                               

                // The PLC object then shares the same table instance that the tag manager holds.
                ladder.GetPlc().SymbolTable = symbolTable;
            }

            if (fileOpenedSuccessfully)
            {
                // The ladder's FileName points into the working copy, while FilePath keeps the
                // original project path that SaveProject writes back to.
                ladder.FileName = workingDirectory + System.IO.Path.GetFileName(projectName);
                newTabPageForHGxG.TemporaryFolderPath = workingDirectory;
                newTabPageForHGxG.FilePath = projectName;                

                GlobalFunctions.IsEnableExtraDataRegister = false;
                GlobalFunctions.IsEndianUpperWord = true;
            }
            return fileOpenedSuccessfully;
        }
        /// <summary>
        /// Copies the .cod file and any sibling .sym file into a new working folder, so the
        /// originals are only read. It then reads the PLC type from the copy's bytes.
        /// </summary>
        public override bool OpenCODFile(string codeFileName, bool isFromDownloader)
        {
            bool fileOpenedSuccessfully = false;

            if (!File.Exists(codeFileName))
            {
                return false;
            }

            if (!MainController.mainForm.CloseProject(CloseReason.UserClosing))
            {
                return false;
            }          

            EnumPLCTypes oldSelectedPLCType = GlobalFunctions.PLCType;
            ISerializer serializer = new LadderSerialiser();

            //create Temporary working folder   
            String printWorkFolder = CreateWorkingDirectory();
            String temporaryCodeFile = codeFileName;

            if (File.Exists(codeFileName))
            {
                temporaryCodeFile = printWorkFolder + Path.GetFileName(codeFileName);
                File.Copy(codeFileName, temporaryCodeFile, true);
            }

            String symbolFileName = codeFileName;
            symbolFileName = Path.ChangeExtension(symbolFileName, ".sym");
            // For example, "prog.cod" gives the sibling "prog.sym".
            if (File.Exists(symbolFileName))
            {
                temporaryCodeFile = printWorkFolder + Path.GetFileName(symbolFileName);
                File.Copy(symbolFileName, temporaryCodeFile, true);
            }

            //Openning plcType code file
            temporaryCodeFile = printWorkFolder + Path.GetFileName(codeFileName);

            DataBuffer buffer = new DataBuffer();
            buffer.Add(LadderSerialiser.ReadFile(temporaryCodeFile));
            // The PLC type is taken from the buffer's size and contents.
            EnumPLCTypes openedFilePLCType = new LadderSerialiser().GetPlcTypeFromCodeFile(buffer.Size, buffer.GetDataBuffer());

            EnumPLCTypes tempOldSelectedPLCType = GlobalFunctions.PLCType;

            // The global type is set before the support check and restored if the check fails.
            GlobalFunctions.PLCType = openedFilePLCType;
            if (!this.CheckIfPLCSupportedForUploadProject(codeFileName))
            {
                GlobalFunctions.PLCType = oldSelectedPLCType;
                return false;
            }

            string tempBackupSymbolFile = string.Empty;
            ISymbolTable symbolTable = CreateSymbolTable(0);

            serializer = new LadderSerialiser();

            fileOpenedSuccessfully = OpenLadderCodeFile(codeFileName, isFromDownloader, printWorkFolder, temporaryCodeFile, serializer);

            return fileOpenedSuccessfully;
        }

        protected override bool CheckIfPLCSupportedForUploadProject(String codeFileName)
        {
            try
            {
                return GlobalFunctions.WindLDRApplicationIni.ReadValue("SupportedPLCTypeForWNV4", GlobalFunctions.CurrentPLC, true);                
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(String.Format(XMLResourceManager.Default.GetMLString("ERROR_MSG_FILE_IS_NOT_FOUND_0", "{0} is corrupted or does not exist. Please contact to TALVINIA for support."), GlobalFunctions.CurrentWindLDRAppliInfoFileName), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception));
                return false;
            }
        }

        /// <summary>
        /// Reads the mnemonics into a new Ladder, converts them to a ladder diagram and only then
        /// registers the document.
        /// </summary>
        protected override bool OpenLadderCodeFile(String codeFileName, bool isFromDownloader, string workingFolder, String temporaryCodeFile, ISerializer serializer)
        {
            string projectFileName = string.Empty;
            bool fileOpenedSuccessfully = false;          
            ISymbolTable symbolTable_SourceCode = CreateSymbolTable(0);

            ILadder ladder = new Ladder();
            // A read failure returns before the main program is touched.
            fileOpenedSuccessfully = serializer.ReadCodeFile(temporaryCodeFile, symbolTable_SourceCode, 1, ladder,isUploadedCodeFile, false);
            GlobalFunctions.ProgramType = FT1AProgramType.Program;

            if (!fileOpenedSuccessfully)
            {
                return false;
            }
            IProgramEditor previousProgram = GetMainProgram();
            this.SetMainProgram(ladder);
            if (new WindLDR.LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(ladder, symbolTable_SourceCode))
            {
                OnNewProgram(false, ladder, String.Empty);
                fileOpenedSuccessfully = true;
            }
            else
            {
                this.SetMainProgram(previousProgram);
                return false;
            }
            // An uploaded code file keeps IsFileNew true, and otherwise the ladder's own value is
            // kept.
            ladder.IsFileNew = isUploadedCodeFile ? isUploadedCodeFile : ladder.IsFileNew;

            // For example, a ladder.FileName of "a.cod" gives "a.pjw".
            projectFileName = Path.ChangeExtension(ladder.FileName, ".pjw");
            // The upload flag is consumed once here and leaves the file name unchanged. A normal
            // open marks the file not new and a downloader open marks it new, and both place the
            // file name in the working folder.
            if (isProgramUploaded)
            {
                isProgramUploaded = false;
            }
            else if (!isFromDownloader)
            {
                ladder.IsFileNew = false;
                ladder.FileName = workingFolder + Path.GetFileName(projectFileName);
            }
            else
            {
                ladder.IsFileNew = true;
                ladder.FileName = workingFolder + Path.GetFileName(projectFileName);
            }

            newTabPageForHGxG.TemporaryFolderPath = workingFolder;
            // For example, code file "prog.cod" gives FilePath workingFolder + "prog.PJW", so a
            // later save lands in the working folder unless the path is changed.
            newTabPageForHGxG.FilePath = workingFolder + Path.GetFileNameWithoutExtension(codeFileName) + ".PJW";

            GlobalFunctions.IsEndianUpperWord = true;
            GlobalFunctions.IsEnableExtraDataRegister = false;
           
            return fileOpenedSuccessfully;
        }

        /// <summary>
        /// No firmware check is applied, so every program is accepted.
        /// </summary>
        protected override bool CheckIfFirmwareVersionIsSupportedByWindLDR(IProgramEditor programEditor)
        {
            return true;
        }

        /// <summary>
        /// Auto comment import is never allowed here.
        /// </summary>
        internal override bool IsAutoCommentInsertAllowed(AutoCommentImport commentImport)
        {
            return false;
        }

        /// <summary>
        /// The recovery dialog is never shown, and the method reports false.
        /// </summary>
        public override bool ShowProjectRecoveryDialog(ArrayList fileList)
        {
            return false;
        }

        /// <summary>
        /// Saves only when proceedWithSave is true and the dialog result is OK, and returns true in
        /// every other case. An existing read-only target returns false without saving, and
        /// exceptions are logged and give false.
        /// </summary>
        public override bool SaveProjectToFile(bool proceedWithSave, string filePath, String tempFolderPath, string activeDocumentPath, DialogResult dialogResult)
        {          
            bool saveOpenSuccessfull = true;
            if (proceedWithSave)
            {
                if (dialogResult == DialogResult.OK)
                {
                    try                                           
                    {                        
                        if (System.IO.File.Exists(activeDocumentPath) && new System.IO.FileInfo(activeDocumentPath).IsReadOnly)
                        {
                            return false;
                        }
                        else
                        {
                            saveOpenSuccessfull = MainController.Instance.SaveProject();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                        saveOpenSuccessfull = false;
                    }

                }
            }
           
            return saveOpenSuccessfull;
        }

        /// <summary>
        /// Splits the document's FilePath into a file name and its parent folder, then writes the
        /// working folder contents there together with the symbol table -1. It needs
        /// newTabPageForHGxG and the main program to be set.
        /// </summary>
        public override bool SaveProject()
        {
            ILadder ladder = (ILadder)GetMainProgram();
            ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(-1);

            string activeDocumentPath = newTabPageForHGxG.FilePath;
            string activeDocument = Path.GetFileName(activeDocumentPath);
            string path = Directory.GetParent(activeDocumentPath).FullName;

            ISerializer serializer = new LadderSerialiser();
            return serializer.SaveProject(activeDocument, path, newTabPageForHGxG.TemporaryFolderPath, ladder, symbolTable, ladder.CustomMonitorList, false, false);
            
        }

        /// <summary>
        /// Gives a new project its own freshly created working folder and a file name inside it.
        /// </summary>
        protected override void SetFileSettingForNewProject(LDRDocument newTabPage, String projectFileName, IProgramEditor ladder)
        {
            newTabPage.TemporaryFolderPath = CreateWorkingDirectory();
            DirectoryInfo di;

            // If the path ends with a separator, Path.GetDirectoryName returns that folder itself,
            // so it is the working folder and its subfolders that get cleared.
            string projectLocationFolder = Path.GetDirectoryName(newTabPage.TemporaryFolderPath);

            di = ClearFolder(projectLocationFolder);                      
            
            DirectoryInfo[] dirArray = di.GetDirectories();
            foreach (DirectoryInfo directory in dirArray)
            {                
                ClearFolder(directory.FullName);
            }  
              
            // An empty name gives the default "new.PJW". A given name keeps only its file name,
            // for example "dir\plant.pjw" gives TemporaryFolderPath + "plant.pjw".
            if (String.IsNullOrEmpty(projectFileName))
            {
                ladder.FileName = newTabPage.TemporaryFolderPath + "new.PJW";
                newTabPage.IsNewProject = true;
            }
            else
            {
                ladder.FileName = newTabPage.TemporaryFolderPath + Path.GetFileName(projectFileName);
                newTabPage.IsNewProject = false;              
            }            
        }

        /// <summary>
        /// Takes the PLC type from NV4Communicator before creating the program, because
        /// onLadderFileNew copies GlobalFunctions.PLCType into the document and the ladder. Always
        /// returns true.
        /// </summary>
        public virtual bool CreateNewProjectForNV4()
        {
            MainController.mainForm.IsPlcChanged = true;
            GlobalFunctions.PLCType = NV4Communicator.Instance.PLCType;            
            this.OnNewProgram(true, null, String.Empty, true);
            return true;        }

        /// <summary>
        /// Opens the NV4 file as code or project by its reported type. Any other type returns
        /// false.
        /// </summary>
        public virtual bool OpenProjectForNV4()
        {
            bool result = false;
            string projectName = string.Empty;

            try
            {
                if (NV4Communicator.Instance.GetOpenFileType() == NV4Communicator.EnumOpenFileType.CODE)
                {
                    result = OpenFile(".cod", NV4Communicator.Instance.OpenFileName);
                }
                else if (NV4Communicator.Instance.GetOpenFileType() == NV4Communicator.EnumOpenFileType.PROJECT)
                {
                    result = OpenFile(".pjw", NV4Communicator.Instance.OpenFileName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Redirects both the document path and the ladder's file name to the destination, for
        /// example "out\p.pjw" gives TemporaryFolderPath + "p.pjw". It then forces a save by
        /// passing true and OK.
        /// </summary>
        public virtual bool SaveProjectForNV4(string destinationFileName)
        {
            ILadder ladder = (ILadder)GetMainProgram();
            newTabPageForHGxG.FilePath = destinationFileName;
            ladder.FileName = newTabPageForHGxG.TemporaryFolderPath + Path.GetFileName(destinationFileName);
            if(!SaveProjectToFile(true, Path.GetFileName(destinationFileName), newTabPageForHGxG.TemporaryFolderPath, destinationFileName, DialogResult.OK))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compiles with comments into a .cod file named from ladder.FileName, because the name
        /// starts empty. It then moves that file to the destination, replacing any existing file
        /// and creating the folder if needed.
        /// </summary>
        public virtual bool DownLoadProjectForNV4(string destinationFileName)
        {
            string mnemonicFileGenerated = string.Empty;
            IProgramEditor programEdit = GetMainProgram();
            bool resFlag = ConvertLadderToMnemonics((ILadder)programEdit, ref mnemonicFileGenerated, true, true, false);            
            if (resFlag)
            {
                if (File.Exists(destinationFileName))
                {
                    File.Delete(destinationFileName);
                }
                string destinationFolder = Path.GetDirectoryName(destinationFileName);
                if (!Directory.Exists(destinationFolder))
                {

                    Directory.CreateDirectory(destinationFolder);
                }
                File.Move(mnemonicFileGenerated, destinationFileName);

                return resFlag;
            }
            else
            {
                // After a failed compile, a code file left under the resolved name is removed.
                if (File.Exists(mnemonicFileGenerated))
                {
                    File.Delete(mnemonicFileGenerated);
                }
            }
            return resFlag;
        }

        /// <summary>
        /// Routes by NV4 open-file type. Unrecognised types do nothing and return true. An
        /// exception is logged, returns false and sets the NV4 initialise error code to
        /// UnknownError.
        /// </summary>
        public virtual bool OpenNV4File()
        {
            bool result = true;
            try
            {
                NV4Communicator.EnumOpenFileType openFileType = NV4Communicator.Instance.GetOpenFileType();
                switch (openFileType)
                {
                    case NV4Communicator.EnumOpenFileType.CODE:
                    case NV4Communicator.EnumOpenFileType.PROJECT:
                        result = OpenProjectForNV4();
                        break;
                    case NV4Communicator.EnumOpenFileType.NEW:
                        result = CreateNewProjectForNV4();
                        break;
                    default:
                        break;
                }               
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                result = false;
                NV4Communicator.Instance.ErrorCodeAtInitialize = NV4IFReturnValue.UnknownError;
            }

            return result;
        }
    }
}

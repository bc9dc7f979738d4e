/*
 * Opens ladder project files and compiled code files into the editor, closes the current project,
 * and handles a few dialogs and mouse hit-tests. Both open paths first require the file to exist
 * and the current project to close. They then copy the source files into a working folder,
 * deserialize from those copies, and register the new program with the editor page, tag manager
 * and screen manager before setting process-wide PLC flags in GlobalFunctions. OpenCODFile reads
 * the code file's bytes to set the global PLC type and program type, then hands off to the ladder
 * reader or to the virtual FBD reader. Exceptions while opening are shown in a message box and
 * reported as false.
 */
using System;
using System.IO;
using WindOINV3.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using System.Security.Policy;
using System.Windows.Forms;
using System.Drawing;
using WindLDR.CommonActions;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces.RungManagement;
using System.Collections;
using WindLDR.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.ScreenEntityManagement;
using Globals = WindLDR.Globals;
using WindLDR.Globals.Functions;
using CommonInterfaces;
using CommonClasses;

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// Returns true only when the serializer reads the copied file. It returns false when the
        /// file is missing, when closing the current project fails, when reading fails or when any
        /// exception is thrown. On success the page gets the .pjw path and the symbol table is
        /// registered and also written beside the copy as a .tag file.
        /// </summary>
        public bool OpenLadderFile(string ladderFileName)
        {
            if (!File.Exists(ladderFileName))
                return false;
            // CloseProject must succeed first because the new page replaces the current one; a
            // false return leaves the existing project as it is.
            if (!mainForm.CloseProject(CloseReason.UserClosing, true, false))
                return false;
            try
            {
                ISerializer serialiser = null;
                ILadder newLadder = new WindLDR.DataClasses.Ladder();
                // The symbol table starts with ID 0 and is given the page's DiagramID later, once
                // OnNewProgram has created the page.
                ISymbolTable symbolTable = CreateSymbolTable(0);

                serialiser = new LadderSerialiser();
                bool result = false;

                string workingFolder = CreateWorkingDirectory();

                string temporaryLadderFile = string.Empty;

                LadderEditorPage ladderEditorPage = null;

                // Makes message list -1 current and empties it before reading, so messages
                // produced by this open start from an empty list.
                InitializeInfoWindowMessageList();

                // The serializer reads the copy, so the companion files must sit beside it in the
                // working folder.
                CopyLadderFileToWorkingFolder(ladderFileName, workingFolder);

                // AppendDirectorySeparator puts a separator between folder and name; for example,
                // folder "Tmp" and "Proj\A.ldr" give "Tmp\A.ldr".
                temporaryLadderFile = GlobalFunctions.AppendDirectorySeparator(workingFolder) + Path.GetFileName(ladderFileName);
                if (serialiser.ReadLadderDiagram(temporaryLadderFile, ref symbolTable, newLadder))
                {
                    if (newLadder == null) return false;
                    result = true;
                    // The active document read on the next line is taken to be the page
                    // OnNewProgram created for newLadder.
                    OnNewProgram(false, newLadder, string.Empty);
                    ladderEditorPage = (LadderEditorPage)mainForm.GetActiveDocument();
                    ladderEditorPage.TemporaryFolderPath = workingFolder;

                    // The table ID must match the page's DiagramID because the tag and screen
                    // managers are called with that ID. Any old table under the same ID is deleted
                    // before the new one is added.
                    symbolTable.SymbolTableID = ladderEditorPage.DiagramID;
                    mainForm.TagManager.DeleteSymbolTable(ladderEditorPage.DiagramID);
                    mainForm.TagManager.AddSymbolTable(symbolTable);
                    newLadder.GetPlc().SymbolTable = symbolTable;
                    // The main screen is registered with a Graphics object from the page and the
                    // page's client area. Its modified flag is then cleared right after
                    // registration.
                    mainForm.ScreenManager.AddMainScreen(ladderEditorPage.DiagramID, ((Control)mainForm.GetActiveDocument()).CreateGraphics(), ((Control)ladderEditorPage).ClientRectangle, newLadder);
                    mainForm.ScreenManager.SetModifiedFlag(((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID, false);

                    // Custom monitor data is optional and null means there is none. The program's
                    // name counter is advanced by the number of entries read.
                    WindLDR.CommonInterfaces.ICustomMonitorDataList customMonitorList = serialiser.ReadCustomMonitorData(temporaryLadderFile, true);
                    if (customMonitorList != null)
                    {
                        newLadder.AddCustomMonitorDataList(customMonitorList);
                        SaveCustomMonitorData();
                        ((IProgramEditor)mainForm.ScreenManager.GetProgram(ladderEditorPage.DiagramID)).IncrementCustomMonitorNameCount(customMonitorList.Count);
                    }

                    lastOpenedFileExtension = ".ldr";
                }
                else
                {
                    result = false;
                }

                if (ladderEditorPage != null & result)
                {
                    // The page and the ladder record the opened name with its extension changed to
                    // .pjw, as a full path; for example, "A.ldr" becomes the full path of "A.pjw".
                    string ladderFile = Path.ChangeExtension(ladderFileName, ".pjw");
                    ladderEditorPage.FilePath = Path.GetFullPath(ladderFile);
                    ((Control)ladderEditorPage).Text = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");
                    newLadder.SavedFilePath = ladderEditorPage.FilePath;
                    UpdateCrossReferenceDialog();
                }

                // Runs whenever newLadder exists, even if reading failed.
                if (newLadder != null)
                {
                    // Each numbered slot is filled from GetCommentDownloadSettings with a named
                    // key and a second argument of 1 or 0. Slots 1 and 6 are not set here, and the
                    // slot numbers are passed as they stand.
                    newLadder.SetCommentDownloadSetting(0, GetCommentDownloadSettings("Comment Download TagsComments", 1));
                    newLadder.SetCommentDownloadSetting(2, GetCommentDownloadSettings("Comment Download RungComments", 1));
                    newLadder.SetCommentDownloadSetting(3, GetCommentDownloadSettings("Comment Download CustomMonitors", 0));
                    newLadder.SetCommentDownloadSetting(4, GetCommentDownloadSettings("Comment Download FileName", 0));
                    newLadder.SetCommentDownloadSetting(5, GetCommentDownloadSettings("Comment Download Bookmarks", 0));
                    newLadder.SetCommentDownloadSetting(7, GetCommentDownloadSettings("Comment Download RemoteHostList", 1));
                    newLadder.SetCommentDownloadSetting(8, GetCommentDownloadSettings("Comment Download EmailAddressBook", 1));
                }

                if (result)
                {
                    // File history is skipped when the main form's invoker is one particular
                    // application.
                    if (mainForm.Invoker != TALVINIAApplications.TouchXL)
                    {
                        mainForm.AddToFileHistory(ladderFileName);
                    }

                    if (ladderEditorPage != null)
                    {
                        // The path is built by plain concatenation, which needs
                        // TemporaryFolderPath to end with a separator. Taking the page's .pjw
                        // name, "A.pjw" becomes "<working folder>A.tag".
                        string symbolFilePath = (ladderEditorPage.TemporaryFolderPath + Path.GetFileName(ladderEditorPage.FilePath));
                        symbolFilePath = Path.ChangeExtension(symbolFilePath, ".tag");
                        serialiser.WriteSymbolFile(symbolFilePath, symbolTable);
                    }
                    SetModifiedFlag(ladderEditorPage.DiagramID, true);
                    mainForm.IsFileNew = false;


                    InitializeTagCommentEditor(newLadder, AutoCommentImport.ImportAutoDefault);
                    mainForm.ToolBarService.SetRungInfo();

                    // GlobalFunctions holds these values for the whole process, so each successful
                    // open overwrites them with the loaded PLC's settings.
                    GlobalFunctions.IsEnableExtraDataRegister = newLadder.GetPlc().IsD10000Enabled();
                    ResetConnectionAndProtocol();

                    // One PLC type gets a custom HTML root folder. Types accepted by IsFT1A
                    // instead get the script service, which is created only when absent using the
                    // INI "ScriptFunctionList" value, followed by a script folder for the ladder.
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.LT_Nano10GX_T))
                    {
                        Instance.CreateCustomHTMLRootFolder(newLadder);
                    }
                    else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        if (mainForm.ScriptService == null)
                        {
                            WindLDR.Globals.INIFileHandler.INIFile iniFile = WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath);
                            mainForm.ScriptService = ScriptService.Instance;
                            mainForm.ScriptService.PrepareScriptManager(iniFile.ReadValue("Display", "ScriptFunctionList", true));
                        }
                        CreateScriptFolder(newLadder);
                    }
                }

                // This runs whether or not reading succeeded. The upper-word setting comes from
                // the function area settings only for types accepted by IsFC5A or IsFT1A; every
                // other type sets it to true.
                if (GlobalFunctions.IsFC5A(newLadder.GetPlc().GetPLCType()) ||
                    GlobalFunctions.IsFT1A(newLadder.GetPlc().GetPLCType()))
                {
                    GlobalFunctions.IsEndianUpperWord = newLadder.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
                }
                else
                {
                    GlobalFunctions.IsEndianUpperWord = true;
                }
                return result;
            }
            catch (Exception e)
            {
                // Any exception above, including copy or I/O errors, shows its message and returns
                // false; the catch does not undo steps already done.
                MessageBox.Show(e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Every call passes the same list ID, -1, makes it the current error list, and clears
        /// whatever list is current afterwards.
        /// </summary>
        protected void InitializeInfoWindowMessageList()
        {
            int listId = -1;
            WindLDR.MessageHandler.MessageHandler.AddMessageList(new WindLDR.MessageHandler.MessageList(listId));
            WindLDR.MessageHandler.MessageHandler.CurrentErrorListID = listId;
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
        }

        /// <summary>
        /// Copies each companion file that shares the ladder file's base name into the working
        /// folder, overwriting existing copies and skipping the missing ones. For "A.ldr" that
        /// covers A.ldr, A.sym, A.bmk, A.cus, A.obu, A.cod and the name from GetPCVFilename. Names
        /// are appended to workingFolder directly, so it must end with a separator.
        /// </summary>
        private void CopyLadderFileToWorkingFolder(string ladderFileName, string workingFolder)
        {
            string fileName = string.Empty;

            fileName = Path.ChangeExtension(ladderFileName, ".ldr");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            fileName = Path.ChangeExtension(ladderFileName, ".sym");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            fileName = Path.ChangeExtension(ladderFileName, ".bmk");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            // The PCV file name comes from the serializer rather than from a plain extension
            // change.
            fileName = ((ISerializer)new LadderSerialiser()).GetPCVFilename(ladderFileName);
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            fileName = Path.ChangeExtension(ladderFileName, ".cus");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            fileName = Path.ChangeExtension(ladderFileName, ".obu");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }

            fileName = Path.ChangeExtension(ladderFileName, ".cod");
            if (File.Exists(fileName))
            {
                File.Copy(fileName, workingFolder + Path.GetFileName(fileName), true);
            }
        }

        /// <summary>
        /// Copies the code file and its .sym into the working folder; for one invoker it also
        /// copies a .cmt. It then reads the copy's bytes to set the global PLC type, works out the
        /// program type, and dispatches to the ladder or FBD reader. The opening state is Opening
        /// during the try and is set back to Opened in finally on every exit once the try has
        /// begun, exceptions included.
        /// </summary>
        public bool OpenCODFile(string codeFileName, bool isFromDownloader)
        {
            if (!File.Exists(codeFileName))
                return false;

            if (!mainForm.CloseProject(CloseReason.UserClosing, true, false))
                return false;

            try
            {
                ISerializer serialiser = null;
                ISymbolTable temp_symbolTable = CreateSymbolTable(0);
                serialiser = new LadderSerialiser();
                bool result = false;

                string workingFolder = CreateWorkingDirectory();

                // Both variables start as the original path: the first later holds copy paths, and
                // the second is used only to derive the .sym name.
                string temporaryCodeFile = codeFileName;
                string temporaryCodeFile2 = codeFileName;

                SetFileOpeningState(ProjectState.Opening);
                InitializeInfoWindowMessageList();

                if (File.Exists(codeFileName))
                {
                    temporaryCodeFile = workingFolder + Path.GetFileName(codeFileName);
                    // The custom HTML folder path is set from the working copy's path before the
                    // copy is made.
                    GlobalFunctions.SetCustomHTMLFolderPath(temporaryCodeFile);
                    File.Copy(codeFileName, temporaryCodeFile, true);
                    // Only the FBD editor invoker also brings along a .cmt file with the same base
                    // name.
                    if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.FBDEditor)
                    {
                        string cmtComment = Path.ChangeExtension(codeFileName, ".cmt");
                        if (File.Exists(cmtComment))
                        {
                            string temporaryCmtComment = workingFolder + Path.GetFileName(cmtComment);
                            File.Copy(cmtComment, temporaryCmtComment, true);
                        }
                    }
                }

                temporaryCodeFile2 = Path.ChangeExtension(temporaryCodeFile2, ".sym");
                if (File.Exists(temporaryCodeFile2))
                {
                    temporaryCodeFile = workingFolder + Path.GetFileName(temporaryCodeFile2);
                    File.Copy(temporaryCodeFile2, temporaryCodeFile, true);
                }

                temporaryCodeFile = workingFolder + Path.GetFileName(codeFileName);

                // The handler is attached before any read, so the firmware check can run during
                // reads done with this serializer.
                serialiser.CheckIfFirmwareIsSupported += CheckIfFirmwareVersionIsSupportedByWindLDR;
                FileStream fs = null;

                fs = File.Open(temporaryCodeFile, FileMode.Open, FileAccess.Read);

                try
                {
                    BinaryReader binReader = new BinaryReader(fs);
                    long length = fs.Length;
                    WindLDR.Globals.DataBuffer dataBuffer = new WindLDR.Globals.DataBuffer();
                    int index = 0;
                    // The whole file is read into an array of its own length one byte at a time,
                    // so its length must fit in an int. The PLC type is then derived from that
                    // length and the buffered bytes.
                    byte[] buffer = new byte[length];
                    while (index < length)
                    {
                        buffer[index++] = binReader.ReadByte();
                    }
                    dataBuffer.Add(buffer);
                    binReader.Close();
                    fs.Close();

                    GlobalFunctions.PLCType = new LadderSerialiser().GetPlcTypeFromCodeFile(length, dataBuffer.GetDataBuffer());
                }
                finally
                {
                    // Closes the stream when reading threw before the explicit close; calling
                    // Close on an already closed FileStream has no effect.
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }

                // The program type comes from the copied file. ReInitalizeInstanceValue runs only
                // when that type differs from the current global value, and it runs before the
                // type-specific open.
                FT1AProgramType programType = GlobalFunctions.GetProgramType(temporaryCodeFile);

                if (GlobalFunctions.ProgramType != programType)
                {
                    GlobalFunctions.ProgramType = programType;
                    ReInitalizeInstanceValue();
                }
                // Any program type other than these two cases leaves result false.
                switch (programType)
                {
                    case FT1AProgramType.LadderDiagram:
                        result = OpenLadderCodeFile(codeFileName, isFromDownloader, workingFolder, temporaryCodeFile, serialiser);
                        break;

                    case FT1AProgramType.FunctionBlockDiagram:
                        // The FBD path goes through Instance, so a controller that overrides
                        // OpenFBDCodeFile is the one used. On success the main program is cast to
                        // a circuit diagram to update its resource allocation.
                        result = Instance.OpenFBDCodeFile(codeFileName, isFromDownloader, workingFolder, temporaryCodeFile, serialiser);
                        if (result == true)
                        {
                            (GetMainProgram() as FBDDataClasses.CircuitDiagram).UpdateResourceAllocationInformations();
                        }
                        break;
                }

                return result;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                SetFileOpeningState(ProjectState.Opened);
            }
        }

        /// <summary>
        /// This virtual base version reads nothing and reports success.
        /// </summary>
        public virtual bool OpenFBDCodeFile(string codeFileName, bool isFromDownloader, string workingFolder, string temporaryCodeFile, ISerializer serializer)
        {
            return true;
        }

        /// <summary>
        /// Reads the code file into a new ladder and converts its mnemonics into rungs, then
        /// creates and registers the page. It then sets the page path, the globals, the subroutine
        /// pages and PLC-specific folders. Returns false when either reading or conversion fails,
        /// before any path or global flag is changed.
        /// </summary>
        private bool OpenLadderCodeFile(string codeFileName, bool isFromDownloader, string workingFolder, string temporaryCodeFile, ISerializer serializer)
        {
            string ladderFile = string.Empty;
            bool result = false;

            ISymbolTable symbolTable = CreateSymbolTable(0);
            ILadder newLadder = new WindLDR.DataClasses.Ladder();

            result = serializer.ReadCodeFile(temporaryCodeFile, symbolTable, 1, newLadder, isUploadedCodeFile, true);
            // The global program type is set to ladder even when reading fails.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            LDRDocument ladderEditorPage = mainForm.GetActiveDocument();
            if (result)
            {
                WindLDR.CommonInterfaces.LadderCompiler.ILadderCompiler ladderCompiler;
                ladderCompiler = new WindLDR.LadderCompiler.LadderCompiler();

                // If the mnemonic conversion fails, result becomes false and no page is created, so
                // ladderEditorPage may still refer to the previously active document.
                result = ladderCompiler.ConvertMnemonicToLadder(newLadder, symbolTable);
                if (result)
                {
                    Instance.OnNewProgram(false, newLadder, string.Empty);
                    // Once the page exists, the rungs are converted back to mnemonics with the
                    // same symbol table. Protected rungs and rung start pixels are recalculated
                    // before the screen is registered.
                    ladderCompiler.ConvertLadderToMnemonics(newLadder, symbolTable, false);
                    newLadder.CalculatePartProtectRung();
                    newLadder.RecalculateRungStartPixels();
                    result = true;
                    ladderEditorPage = mainForm.GetActiveDocument();
                    symbolTable.SymbolTableID = ladderEditorPage.DiagramID;
                    ladderEditorPage.TemporaryFolderPath = workingFolder;
                    mainForm.TagManager.DeleteSymbolTable(ladderEditorPage.DiagramID);
                    mainForm.TagManager.AddSymbolTable(symbolTable);
                    mainForm.ScreenManager.AddMainScreen(ladderEditorPage.DiagramID, ((Control)mainForm.GetActiveDocument()).CreateGraphics(), ((Control)ladderEditorPage).ClientRectangle, newLadder);
                    mainForm.ScreenManager.SetModifiedFlag(ladderEditorPage.DiagramID, false);
                }

                lastOpenedFileExtension = ".cod";
                // Sets IsFileNew to true when the isUploadedCodeFile field is true, and otherwise
                // leaves it unchanged.
                newLadder.IsFileNew = isUploadedCodeFile ? isUploadedCodeFile : newLadder.IsFileNew;
            }

            if (!result)
                return false;
            // Only reached with result true. ladderFile is the ladder's own FileName with a .pjw
            // extension.
            if (ladderEditorPage != null & result)
            {
                ladderFile = Path.ChangeExtension(newLadder.FileName, ".pjw");
                // For an uploaded program the page path is only the file name, such as "A.pjw",
                // not a full path. isProgramUploaded is then cleared, so this branch applies to a
                // single open.
                if (isProgramUploaded)
                {
                    ladderEditorPage.FilePath = Path.GetFileName(ladderFile);
                    newLadder.SavedFilePath = ladderEditorPage.FilePath;
                    isProgramUploaded = false;

                    // For this PLC type the HTML content is extracted into the custom HTML root
                    // folder. The redirect location is read from its index file, and its "system"
                    // configuration is read into the function area settings, which are cast to
                    // FAS_FC5A_Book.
                    if (newLadder.GetPlc().GetPLCType().Equals(EnumPLCTypes.LT_Nano10GX_T))
                    {
                        string tempHtmlFolderPath = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath);
                        string tempParentFolderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath);
                        ExtractMPFS2BinFile(tempHtmlFolderPath, tempParentFolderPath);

                        WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC5A_Book fasBook = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC5A_Book)newLadder.GetPlc().GetFunctionAreaSettings();
                        fasBook.RedirectLocation = CustomHtmlData.ReadIndexFileForRedirectLocation(tempParentFolderPath);

                        CustomHtmlData.ReadTalviniaConfigFile(GlobalFunctions.AppendDirectorySeparator(tempParentFolderPath) + "system", (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS_FC5A_Book)newLadder.GetPlc().GetFunctionAreaSettings());

                    }
                }
                else
                {
                    // A file opened from disk gets the full path with a .pjw extension. When it
                    // comes from the downloader, the page and ladder are marked new and the page
                    // is told a downloader file is open.
                    ladderEditorPage.FilePath = Path.GetFullPath(Path.ChangeExtension(codeFileName, ".pjw"));
                    newLadder.SavedFilePath = ladderEditorPage.FilePath;

                    if (!isFromDownloader)
                    {
                        ladderEditorPage.IsNewProject = false;
                        newLadder.IsFileNew = false;
                    }
                    else
                    {
                        ladderEditorPage.IsNewProject = true;
                        ((LadderEditorPage)ladderEditorPage).IsDownloaderFileOpened(true);
                        newLadder.IsFileNew = true;
                    }
                }

                ((Control)ladderEditorPage).Text = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");
                // FileName is replaced with the working folder plus the .pjw name, for example
                // "<working folder>A.pjw"; ladderFile was derived from the old FileName above.
                newLadder.FileName = ladderEditorPage.TemporaryFolderPath + Path.GetFileName(ladderFile);

                // Custom monitor data is saved only when the ladder has at least one entry.
                if (newLadder.CustomMonitorList.Count != 0)
                {
                    SaveCustomMonitorData();
                }
            }

            UpdateCrossReferenceDialog();

            if (result)
            {
                // History is added only for opens from disk: not uploads, not downloader opens,
                // and not under the excluded invoker.
                if (mainForm.Invoker != TALVINIAApplications.TouchXL && !isUploadedCodeFile && !isFromDownloader)
                {
                    mainForm.AddToFileHistory(codeFileName);
                }

                EnumPLCTypes plcTypes = newLadder.GetPlc().GetPLCType();
                if (GlobalFunctions.IsFC5A(plcTypes) || GlobalFunctions.IsFT1A(plcTypes))
                {
                    GlobalFunctions.IsEndianUpperWord = newLadder.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
                }
                else
                {
                    GlobalFunctions.IsEndianUpperWord = true;
                }

                GlobalFunctions.IsEnableExtraDataRegister = newLadder.GetPlc().IsD10000Enabled();

                SetModifiedFlag(ladderEditorPage.DiagramID, true);
                InitializeTagCommentEditor(newLadder, AutoCommentImport.ImportAutoDefault);
                mainForm.ToolBarService.SetRungInfo();
                ResetConnectionAndProtocol();

                // CurrentFileState is set to Opening before each subroutine page is shown, and
                // afterwards the main program page is shown again.
                if (newLadder.SubroutineCount > 0)
                {
                    // open the subroutine pages for all the subroutines
                    foreach (ISubroutine subroutine in newLadder.Subroutines)
                    {
                        Instance.CurrentFileState = ProjectState.Opening;
                        Instance.ShowSubroutinePage(subroutine.Number, true);
                    }
                    // bring the main program to display
                    ShowMainProgramPage();
                }
            }

            // The same PLC-specific follow-up as in OpenLadderFile, run here whether or not the
            // earlier block ran.
            if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.LT_Nano10GX_T))
            {
                Instance.CreateCustomHTMLRootFolder(newLadder);
            }
            else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                if (mainForm.ScriptService == null)
                {
                    WindLDR.Globals.INIFileHandler.INIFile iniFile = WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath);
                    mainForm.ScriptService = ScriptService.Instance;
                    mainForm.ScriptService.PrepareScriptManager(iniFile.ReadValue("Display", "ScriptFunctionList", true));
                }
                CreateScriptFolder(newLadder);
            }
            return result;
        }

        /// <summary>
        /// Turns the PLC's firmware support code into a yes or no for the serializer. Codes 0 and
        /// any unlisted code accept. Codes 1 and 2 reject with their own message, and code 3
        /// accepts only if the protection dialog returns true. Every rejection shows an error box
        /// titled with IDS_MESSAGE_102.
        /// </summary>
        protected virtual bool CheckIfFirmwareVersionIsSupportedByWindLDR(IProgramEditor programEditor)
        {
            string errorMessage = string.Empty;
            int result = programEditor.GetPlc().IsFirmwareSupportedByThisWindLDR(programEditor);
            switch (result)
            {
                case 0:
                    {
                        return true;
                    }
                case 1:
                    {
                        errorMessage = xmlResourceManager.GetMLString("IDS_UPLOAD_VER_ERROR");
                        break;
                    }
                case 2:
                    {
                        errorMessage = xmlResourceManager.GetMLString("PROGRAM_UPLOAD_PROHIBITED");
                        break;
                    }
                case 3:
                    {
                        if (((WindLDR.CommonInterfaces.DialogManager.IDialogManager)new WindLDR.DialogManager.dialogManager()).ShowProtectErrorDialog(mainForm, null, null, programEditor.GetPlc(), ProtectionRemovalMode.Open))
                        {
                            return true;
                        }
                        else
                        {
                            errorMessage = xmlResourceManager.GetMLString("IDS_OPEN_ERROR_PROTECTED");
                            break;
                        }
                    }
                default:
                    {
                        return true;
                    }
            }
            MessageBox.Show(errorMessage, xmlResourceManager.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }


        /// <summary>
        /// Tears down the project with the given diagram ID. It saves the layout unless the main
        /// form is hidden, deletes all ladder and FBD views, and removes the symbol table and
        /// message list. When at most one MDI child remains and the close was not started by the
        /// user, docks are hidden, menus are disabled and the TCE manager is closed. Undo and redo
        /// stacks, the compare tree and the ID generator are reset on every call.
        /// </summary>
        public void CloseCurrentProject(int a_iLadderDiagramID, CloseReason closeReason, bool needToCloseAllDocks = true, bool isFromNV2orNV3 = false)
        {
            if (!mainForm.IsMainFormHideForFT1ATouch)
            {
                mainForm.SaveLayout();
            }
            mainForm.ScreenManager.DeleteAllViews();
            mainForm.FBDScreenManager.DeleteAllViews();
            mainForm.TagManager.DeleteSymbolTable(a_iLadderDiagramID);
            WindLDR.MessageHandler.MessageHandler.RemoveMessageList(a_iLadderDiagramID);
            mainForm.Text = applicationName;

            if (mainForm.MdiChildren.Length <= 1 && closeReason != CloseReason.UserClosing)
            {
                // Either flag is enough to hide the docks; the extra WNV docks and grid are hidden
                // only when IsWNV4 is true.
                if (needToCloseAllDocks | isFromNV2orNV3)
                {
                    mainForm.ShowHideDockContainer(Toolbars.InfoWindow, false);
                    mainForm.ShowHideDockContainer(Toolbars.ProjectWindow, false);
                    mainForm.ShowHideDockContainer(Toolbars.TagCommentEditor, false);
                    mainForm.ShowHideDockContainer(Toolbars.Toolbox, false);
                    mainForm.ShowHideDockContainer(Toolbars.PropertySheet, false);
                    mainForm.ShowHideDockContainer(Toolbars.CrossReference, false);
                    if (WindOINV3.WNVManager.Default.IsWNV4)
                    {
                        mainForm.ShowHideDockContainer(Toolbars.WNVScreenDiagram, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVObjectList, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVSearchWindow, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVPartList, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVProjectWindow, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVScreenList, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVTCE, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVToolBox, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVInfoWindow, false);
                        mainForm.ShowHideDockContainer(Toolbars.WNVCompareProject, false);
                        mainForm.ShowHideWNVGridDockContainer(Toolbars.WNVGrid, false);
                    }
                }
                mainForm.EnableMenus(false, true);
                TCE.TCEManager.Instance.Close();
                WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(WindLDR.Serialization.LadderSerialiser.INIFilePath).ReadValue("Preferences", "Default PLC", "OpenNet");

                WindLDR.ConfigurationManagement.ConfigurationManager configurationManager = WindLDR.ConfigurationManagement.ConfigurationManager.Instance;
                // The main form's CurrentPLC is synced from the global PLC type, and the ladder
                // refresh delegate is cleared.
                mainForm.CurrentPLC = GlobalFunctions.PLCType;
                GlobalFunctions.RefreshLadderScreen = null;
            }

            mainForm.ScreenManager.RemoveUndoAndRedoStack(a_iLadderDiagramID);
            mainForm.wnvCompareProjects.ClearNode();

            if (WindOINV3.WNVManager.Default.IsWNV4)
                WindOINV3.WNVManager.Default.IsFileReadOnly = false;

            SetApplicationTitleText(string.Empty);

            WindLDR.MessageHandler.MessageHandler.RemoveMessageList(a_iLadderDiagramID);
            // GlobalIDGenerator.Reset runs after every other teardown step.
            WindLDR.Globals.Objects.GlobalIDGenerator.Reset();
        }

        public bool GetModifiedFlag(int a_LadderDiagramID)
        {
            return mainForm.ScreenManager.GetModifiedFlag(a_LadderDiagramID);
        }

        /// <summary>
        /// When the project is modified, writes "True" into the data object and returns true;
        /// otherwise it returns false and leaves data alone. The tag argument is never used.
        /// </summary>
        private bool IsFBDCircuitFileModified(ref TCE.ICore.Interfaces.IComSerialize data, ref TCE.ICore.Interfaces.IComSerialize tag)
        {
            bool isFileModified = false;
            if (IsProjectModified())
            {
                ((WindLDR.DataClasses.CommunicationManager.StringCDC)data).Value = true.ToString();
                isFileModified = true;
            }

            return isFileModified;
        }

        /// <summary>
        /// Shows the function area settings dialog for the main program. The remote host list and
        /// the MODBUS-in-email flag come from the ladder when it is an ILadder; otherwise the
        /// remote host list comes from the circuit diagram. A null result from the dialog means
        /// nothing is applied.
        /// </summary>
        public void ShowFASDialog(WindLDR.Globals.Enums.FASTab selectedTab)
        {
            WindLDR.CommonInterfaces.DialogManager.IDialogManager objDialogManager = new WindLDR.DialogManager.dialogManager();
            IProgramEditor ladder = GetMainProgram();

            WindLDR.CommonInterfaces.RungManagement.IPlc _plc = ladder.GetPlc();
            WindLDR.CommonInterfaces.RungManagement.IFunctionAreaSettings fas = _plc.GetFunctionAreaSettings();
            Hashtable _modbusInfo = ladder.GetModbusInfo();
            // This new list is replaced in both branches below before the dialog sees it. It is
            // passed by ref, so the dialog can return a different list.
            WindLDR.CommonInterfaces.RungManagement.IRemoteHostList remoteHostList = new WindLDR.DataClasses.PLCs.FunctionAreaSettings.RemoteHostList();

            bool isMODBUSHostPresentInEmail = false;
            if (ladder is WindLDR.CommonInterfaces.RungManagement.ILadder)
            {
                WindLDR.CommonInterfaces.RungManagement.ILadder ladder1 = (WindLDR.CommonInterfaces.RungManagement.ILadder)ladder;
                remoteHostList = ladder1.RemoteHostList;
                isMODBUSHostPresentInEmail = ladder1.Emails.IsConfigured.Contains(true);
            }
            else
            {
                // Any program that is not an ILadder is cast to ICircuitDiagram, and the cast
                // throws InvalidCastException for other types.
                remoteHostList = ((FBCommonInterfaces.ICircuitDiagram)ladder).RemoteHostList;
            }

            fas = objDialogManager.ShowFASDialog(fas, selectedTab, GlobalFunctions.CurrentPLC, _modbusInfo, ref remoteHostList, isMODBUSHostPresentInEmail, mainForm.TagManager);
            if (fas != null)
            {
                // Instructions that depend on these settings are flagged before the new settings
                // are applied. The modified flag is set only when fas.IsModified is true.
                ladder.SetIsModifiedForFASRelatedInstructions();
                _plc.SetFunctionAreaSettings(fas);
                if (fas.IsModified)
                {
                    // The flag goes to the FBD or ladder screen manager depending on the program
                    // kind, with ID -1 passed as it stands.
                    if (WindLDR.Globals.Functions.GlobalFunctions.IsFBDProgram())
                        mainForm.FBDScreenManager.SetModifiedFlag(-1, true);
                    else
                        mainForm.ScreenManager.SetModifiedFlag(-1, true);
                }
            }
        }

        /// <summary>
        /// Marks the project modified when settings exist and report SettingsChanged, or when
        /// settings existed before the dialog and are null after it. prevSettings holds the same
        /// reference, so an in-place edit is detected only through SettingsChanged.
        /// </summary>
        public void ShowExDataRegisterSettingsDialog()
        {
            WindLDR.CommonInterfaces.DialogManager.IDialogManager objDialogManager = new WindLDR.DialogManager.dialogManager();
            try
            {
                IProgramEditor ladder = GetMainProgram();
                WindLDR.CommonInterfaces.IExpansionDataRegisterSettings prevSettings = null;
                if (ladder.ExDataRegisterSettings != null)
                {
                    prevSettings = ladder.ExDataRegisterSettings;
                }

                objDialogManager.ShowExDataRegisterSettingsDialog(ladder);
                if ((ladder.ExDataRegisterSettings != null && ladder.ExDataRegisterSettings.SettingsChanged) || (ladder.ExDataRegisterSettings == null && prevSettings != null))
                {
                    SetModifiedFlag(-1, true);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        internal void ShowRungCommentDialog(int rungIndex)
        {
            // Does nothing outside Edit or Monitor mode, and the active document must be a
            // LadderEditorPage.
            if (mainForm.EditorMode == EnumEditorMode.Edit || mainForm.EditorMode == EnumEditorMode.Monitor)
            {
                int ladderDiagramID = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                IProgram program = mainForm.ScreenManager.GetProgram(ladderDiagramID);
                WindLDR.CommonInterfaces.DialogManager.IDialogManager dialogMgr = new WindLDR.DialogManager.dialogManager();
                // SelectCoil is attached only to the dialog manager created for this call.
                dialogMgr.DelSelectCoil += SelectCoil;
                string prevRungComment = (program.GetRung(rungIndex)).RungComment;
                // When the dialog returns true, the modified flag is set even if the text is
                // unchanged. A changed comment clears isStringFoundAtleastOnce, and Monitor mode
                // also sets rungCommentModified.
                if (dialogMgr.ShowRungCommentDialog(program, mainForm, rungIndex))
                {
                    if (mainForm.EditorMode == EnumEditorMode.Monitor)
                    {
                        rungCommentModified = true;
                    }
                    if (prevRungComment != (program.GetRung(rungIndex)).RungComment)
                    {
                        isStringFoundAtleastOnce = false;
                    }
                    SetModifiedFlag(ladderDiagramID, true);
                }
            }
        }

        /// <summary>
        /// The mouse point is converted from screen to ladder coordinates against the client
        /// rectangle, and the same rectangle is then passed on to the hit-test.
        /// </summary>
        public int GetRungIndexForCommentArea(int ladderDiagramID, Rectangle clientRectangle, Point mousePoint)
        {
            mousePoint = WindLDR.ScreenEntityManager.CoordinatesConverstion.ScreenPointToLadderPoint(mousePoint, clientRectangle);
            return mainForm.ScreenManager.GetRungIndexForCommentArea(ladderDiagramID, clientRectangle, mousePoint);
        }

        /// <summary>
        /// Uses the same coordinate conversion as the comment-area hit-test, here for rung
        /// separators.
        /// </summary>
        public int GetRungIndexForRungSeperator(int ladderDiagramID, Rectangle clientRectangle, Point mousePoint)
        {
            mousePoint = WindLDR.ScreenEntityManager.CoordinatesConverstion.ScreenPointToLadderPoint(mousePoint, clientRectangle);
            return mainForm.ScreenManager.GetRungIndexForRungSeperator(ladderDiagramID, clientRectangle, mousePoint);
        }
    }
}

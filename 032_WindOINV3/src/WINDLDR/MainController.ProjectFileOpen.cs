/*
 * Opens saved projects in the editor and wires each loaded program into the main form.
 * OpenLDRProjectFile handles ladder programs and OpenFBDProjectFile handles function block
 * circuits. Each one deserializes through a new LadderSerialiser, registers the symbol table with
 * the tag manager, opens the editor page through OnNewProgram, reads any custom monitor data from
 * the .ldr file in the working directory, and then updates menus, file history and PLC-dependent
 * global flags. ReadCircuitFromProjectFile reads the .fbd diagram and relinks plug and socket
 * blocks by matching allocation numbers through SetPartnerFB and SetSourceDestinationFB.
 * ShowOpenFileDialogForImportSubroutine lets the user pick a .pjw project, and
 * ShowImportSubroutineDialog extracts its subroutines into a Temp folder, imports the selected
 * ones into the main program and then deletes that folder.
 */
#region "References"

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using TALVINIA.WNV.ExceptionManager.ExceptionHelper;
using TALVINIA.WNV.ExceptionManager.ErrorMessageDisplayer;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Common;
using WindLDR.RepresentationManager.Collections;
using WindLDR.RepresentationManager.ContactControl;
using TCE;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.PictureManager;
using WindLDR.CommonInterfaces.InstructionListService;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.ProjectService;
using WindLDR.CommonInterfaces.ExceptionManager;
using WindLDR.CommonInterfaces.ErrorChecking;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.CommonInterfaces.DeviceCommunication;
using WindLDR.CommonInterfaces.DataManagement;
using WindLDR.CommonInterfaces.ConfigurationManagement;
using WindLDR.CommonInterfaces.FunctionManager;
using WindLDR.CommonInterfaces.DataDisplayer.GraphPlotManager;
using WindLDR.CommonInterfaces.ConfigurationManager;

using WindLDR.ProjectDB;
using WindLDR.Data;
using WindLDR.Serialization;
using VBAcronymDownloadService;
using DevComponents.DotNetBar;
using TALVINIA.WNV.CrossReference;
using WindLDR.Drawing;
using WindLDR.CommonInterfaces.FontManager;
using TALVINIA.WNV.GlobalErrorDialog;
using WindLDR.CommonClasses;
using WindLDR.RepresentationManager.ScreenEntityManager.ScreenEntity;
using WindLDR.TriggerConditionManager;
using WindLDR.TriggerConditionManager.HighSpeedDataTrace;
using WindLDR.TriggerConditionManager.FileRecipe;
using MessageHandler;
using System.IO;
using WindLDR.FontManager;
using WindLDR.TriggerConditionManager.HighSpeedDataTraceCSVDownload;
using MonitorManagerTemp = WindLDR.MonitorManager.WindLDRMonitorManager;
using WindLDR.NV4Converter.BaseClasses;
using WindLDR.TriggerConditionManager.Common;
using TALVINIA.WNV.ProcessLogger;
using WindLDR.TriggerConditionManager.OneClickBackup;
using WindLDR.UserManagement.Configuration;
using LSCompiler = WindLDR.LadderCompiler.Compiler;
using Globals;
using WindLDR.CommonInterfaces.RepresentationManager;
using WindLDR.WindLDRWindowManager.DockingManager;
using Diagram = WindLDR.CommonInterfaces.RepresentationManager.Diagram;
using WindLDR.CommonInterfaces.HighSpeedCounter;
using WindLDR.NV4Converter;
using WindLDR.Threads;
using WindLDR.ProjectDB.Database.OneClickDB;
using HighSpeedDataTraceConfig = WindLDR.TriggerConditionManager.HighSpeedDataTrace.HighSpeedDataTraceConfig;
using WindLDR.WCFTriggerConditionServices;
using TALVINIA.WNV.Projects.Common;
using TALVINIA.WNV.Projects.Utilities;
using System.Windows.Forms.VisualStyles;
using WindLDR.UserManagement.UserUtilities;
using System.Diagnostics;
using TALVINIA.WNV;
using TALVINIA.WNV.ProcessLogger.Type;
using System.Linq;
using TALVINIA.WNV.ExceptionManager.BaseClasses;
using WindLDR.Data.Tag;
using WindLDR.Threads.Base;
using WindLDR.Threads.Enums;
using WindLDR.Threads.EventArgsClasses;
using WindLDR.Threads.MonitorThreads;
using WindLDR.WindLDRWindowManager.Base;
using WindLDR.WindLDRWindowManager.CodeEditor;
using WindLDR.WindLDRWindowManager.TabManagement;
using WindLDR.WCFNetNamedPipeService;
using WindLDR.WindLDRHelp;

#endregion

namespace WINDLDR
{
    /// <summary>
    /// This is the main controller class for this entire WindLDR application
    /// There are all controller classes hosted under this controller class
    /// Class also describes most of the event handling calls in this application
    /// </summary>
    public partial class MainController
    {
        #region "File Open\Close Methods"

        /// <summary>
        /// This method helps in opening a ldr file
        /// this method accepts the Ladder Representation as a parameter and refers to the name
        /// of the file opening as projectName
        /// </summary>
        private bool OpenLDRProjectFile(bool isBackedupFile, string projectName, Enums.TALVINIAApplications invoker,
                                        string workingDirectory, ref ISymbolTable symbolTable,
                                        CommonInterfaces.IProgramEditor program)
        {
            // The cast throws InvalidCastException when program is not an ILadder. A null program
            // passes the cast and is caught by the null check after OpenProject.
            ILadder ladder = (ILadder)program;
            bool result = false;
            LadderEditorPage ladderEditorPage = null;

            // A new serializer is created for each open, so no deserialization state is carried
            // over from an earlier open.
            CommonInterfaces.Serialization.ISerializer serializer = new LadderSerialiser();

            // When OpenProject returns false, every step below is skipped and the method returns
            // false without touching the main form.
            if (serializer.OpenProject(projectName, mainForm.Invoker, workingDirectory, ref symbolTable, ladder, WNVManager.Default.IsWNV4))
            {
                // The working directory is joined by plain concatenation, so it must end with a
                // separator. For example, workingDirectory "C:\W\" with projectName
                // "D:\P\plant.pjw" gives "C:\W\plant.pjw", and after the extension change it
                // becomes "C:\W\plant.ldr".
                string ldrFn = workingDirectory + Path.GetFileName(projectName);
                ldrFn = Path.ChangeExtension(ldrFn, ".ldr");

                // This check comes after OpenProject has been given the ladder, so a null program
                // returns false before any GUI registration happens.
                if (ladder == null)
                {
                    return false;
                }
                // From here on result stays true, and the later result checks only guard against
                // the early-return path above.
                result = true;

                // Need to do this for the GUI to update the correct position on menu
                ((IProgram)ladder).CurrentRungIndex = ((IProgram)ladder).SavedRungIndex;
                ((IProgram)ladder).SetCurrentStartPostion(((IProgram)ladder).SavedPosition);

                // Only the IsWNV4 mode passes the project name to OnNewProgram; the other mode
                // passes an empty string. Both pass an empty flag array.
                if (WNVManager.Default.IsWNV4)
                {
                    Instance.OnNewProgram(false, ladder, projectName, new bool[0]);
                }
                else
                {
                    Instance.OnNewProgram(false, ladder, string.Empty, new bool[0]);
                }

                // Need to save the path of the restored file (temporarily) before re-persisting the file itself.  
                ladderEditorPage = (LadderEditorPage)mainForm.GetActiveDocument();
                // When no active document is found, the page-specific setup below is skipped, but
                // cross-reference, comment-download and menu updates still run.
                if (ladderEditorPage != null)
                {
                    ladderEditorPage.TemporaryFolderPath = workingDirectory;

                    // At creation the SymbolTableID is different from the DiagramID so fix it here
                    symbolTable.SymbolTableID = ladderEditorPage.DiagramID;

                    // Any symbol table already registered under this DiagramID is removed first,
                    // so the tag manager holds only the one just loaded for this page.
                    mainForm.TagManager.DeleteSymbolTable(ladderEditorPage.DiagramID);
                    mainForm.TagManager.AddSymbolTable(symbolTable);

                    // The PLC object and the tag manager now refer to the same symbol table
                    // object, so tag edits made through either are seen by both.
                    ladder.GetPlc().SymbolTable = symbolTable;

                    // The main screen must be registered before the cursor is positioned and
                    // before the modified flag is cleared, because both of those calls go through
                    // the screen manager for this DiagramID.
                    mainForm.ScreenManager.AddMainScreen(ladderEditorPage.DiagramID, ladderEditorPage.GetGraphicsObject(), 
                        ladderEditorPage.ClientRectangle, ladder);

                    ((LadderEditorPage)mainForm.ActiveMdiChild).BringCursorToScreenCenter(
                        ((IProgram)ladder).CurrentRungIndex, ((IProgram)ladder).GetCurrentStartPostion());
                    // The flag is cleared after the setup calls above, so a freshly opened project
                    // starts out unmodified.
                    mainForm.ScreenManager.SetModifiedFlag(ladderEditorPage.DiagramID, false);

                    // If the LDR file contains extra non LDR data then read it
                    ICustomMonitorDataList customMonitorDataList = serializer.ReadCustomMonitorData(ldrFn, false);
                    // A null list means the file carried no extra custom monitor data, and nothing
                    // is added or saved.
                    if (customMonitorDataList != null)
                    {
                        ladder.AddCustomMonitorDataList(customMonitorDataList);

                        //temporary save to watchdb to make the data saved on mm, so when user uses customMonitorAdvanceDialog search, the data can be searched.
                        //otherwise, the custom monitor data exists since the loading default xml screens, but the data is not saved anywhere 
                        //so that it is not possible to search prior to any save
                        SaveCustomMonitorData();

                        ((IProgramEditor)mainForm.ScreenManager.GetProgram(ladderEditorPage.DiagramID)).IncrementCustomMonitorNameCount(customMonitorDataList.Count);
                    }

                    // The extension is recorded only when an editor page was found.
                    lastOpenedFileExtension = ".pjw";
                }

                mainForm.GetActiveDocument();
                if (ladderEditorPage != null && result == true)
                {
                    // Need to save the full path of the restored file before re-persisting the file itself.
                    ladderEditorPage.FilePath = Path.GetFullPath(projectName);
                    ((IProgramEditor)ladder).SavedFilePath = ladderEditorPage.FilePath;

                    // A backed-up project is marked as new on both the page and the program, and
                    // the extracted copy at projectName is then deleted. FilePath has already been
                    // set from that path. Only DirectoryNotFoundException is caught, so other IO
                    // errors from the delete propagate to the caller.
                    if (isBackedupFile == true)
                    {
                        ladderEditorPage.IsNewProject = true;
                        ((IProgramEditor)ladder).IsFileNew = true;
                        ladderEditorPage.IsBackupProjectOpened(true);
                        
                        try
                        {
                            // Delete the extracted project file
                            File.Delete(projectName);
                        }
                        catch (DirectoryNotFoundException)
                        {
                            Console.WriteLine("Directory not found.");
                        }
                    }
                    else
                    {
                        // For a regular open, BackupFileName gets the file name with its
                        // extension. For example, "D:\P\plant.pjw" gives "plant.pjw".
                        ladderEditorPage.IsNewProject = false;
                        ((IProgramEditor)ladder).IsFileNew = false;
                        var fileInfo = new FileInfo(ladderEditorPage.FilePath);
                        Instance.BackupFileName = fileInfo.Name;
                    }

                    ladderEditorPage.Text = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");

                    // The cross-reference file is copied only when the editor was invoked as
                    // WindPROEditor. With projectName "D:\P\plant.pjw" and workingDirectory
                    // "C:\W\", the source is "D:\P\plant.XRF", the first copy goes to
                    // "C:\W\plant.XRF", and the second goes to "C:\W\" + strTemp + "plant.XRF".
                    if (mainForm.Invoker == Enums.TALVINIAApplications.WindPROEditor)
                    {
                        // Copy the cross reference file of the project into the working directories
                        string xrfFileName = Path.GetFileName(projectName);
                        string workingXrfFile = Path.ChangeExtension(workingDirectory + xrfFileName, ".XRF");
                        string projectXrfFile = Path.ChangeExtension(ladderEditorPage.FilePath, ".XRF");
                        xrfFileName = strTemp + xrfFileName;
                        string tempXrfFile = Path.ChangeExtension(workingDirectory + xrfFileName, ".XRF");
                        // Nothing is copied unless an XRF file sits beside the project file. Both
                        // copies overwrite any existing file.
                        if (File.Exists(projectXrfFile))
                        {
                            File.Copy(projectXrfFile, workingXrfFile, true);
                            // The strTemp subfolder is created before the second copy, because
                            // File.Copy fails when the target directory does not exist.
                            if (!Directory.Exists(workingDirectory + strTemp))
                            {
                                Directory.CreateDirectory(workingDirectory + strTemp);
                            }
                            File.Copy(projectXrfFile, tempXrfFile, true);
                        }
                    }
                }

                // The cross-reference dialog is refreshed whether or not an editor page was found.
                UpdateCrossReferenceDialog();

                // Each comment-download option is looked up through GetCommentDownloadSettings by
                // its key, with 1 or 0 passed as the second argument, and stored on the program
                // under its AutoCommentImport index.
                if (ladder != null)
                {
                    ((IProgramEditor)ladder).SetCommentDownloadSetting((int)AutoCommentImport.TAGS_COMMENTS, GetCommentDownloadSettings("Comment Download TagsComments", 1));
                    ((IProgramEditor)ladder).SetCommentDownloadSetting((int)AutoCommentImport.INCLUDE_SDR_SIR, GetCommentDownloadSettings("Comment Download_Exclude_SDR_SIR", 0));
                    ((IProgramEditor)ladder).SetCommentDownloadSetting((int)AutoCommentImport.RUNG_COMMENTS, GetCommentDownloadSettings("Comment Download RungComments", 1));
                    ((IProgramEditor)ladder).SetCommentDownloadSetting((int)AutoCommentImport.CUSTOM_MONITORS, GetCommentDownloadSettings("Comment Download CustomMonitors", 0));
                    ((IProgramEditor)ladder).SetCommentDownloadSetting((int)AutoCommentImport.FILE_NAME, GetCommentDownloadSettings("Comment Download FileName", 0));
                    ((IProgramEditor)ladder).SetCommentDownloadSetting((int)AutoCommentImport.BOOK_MARK, GetCommentDownloadSettings("Comment Download Bookmarks", 0));
                    ((IProgramEditor)ladder).SetCommentDownloadSetting((int)AutoCommentImport.REMOTE_HOST_LIST, GetCommentDownloadSettings("Comment Download RemoteHostList", 1));
                    ((IProgramEditor)ladder).SetCommentDownloadSetting((int)AutoCommentImport.EMAIL_ADDRESS_BOOK, GetCommentDownloadSettings("Comment Download EmailAddressBook", 1));
                }

                if (result)
                {
                    // File history is not updated for WindPROEditor sessions or for backed-up
                    // files, because the path of a backed-up file points at the extracted copy
                    // deleted above.
                    if (mainForm.Invoker != Enums.TALVINIAApplications.WindPROEditor && isBackedupFile == false)
                    {
                        mainForm.AddToFileHistory(projectName);
                    }
                    mainForm.EnableMenus(true, false);
                    mainForm.IsFileNew = false;

                    // initialize Tag Comment Editor
                    if (!WNVManager.Default.IsWNV4)
                    {
                        // The tag comment editor is initialized here only outside IsWNV4 mode.
                        InitializeTagCommentEditor(ladder, AutoCommentImport.TAGS_COMMENTS);
                    }

                    mainForm.ToolBarService.SetRungInfo();

                    // This global flag comes from the loaded PLC and is set before
                    // ResetConnectionAndProtocol runs.
                    GlobalFunctions.IsEnableExtraDataRegister = ((IProgramEditor)ladder).GetPlc().IsD10000Enabled();
                    ResetConnectionAndProtocol();

                    // A page is opened for each subroutine. Instance.CurrentFileState is set from
                    // the currentFileState field before each ShowSubroutinePage call.
                    if (ladder.SubroutineCount > 0)
                    {
                        foreach (ISubroutine subroutine in ladder.Subroutines)
                        {
                            Instance.CurrentFileState = currentFileState;
                            Instance.ShowSubroutinePage(subroutine.Number, true);
                        }
                    }

                    // The main program page is shown only after all subroutine pages have been
                    // opened.
                    ShowMainProgramPage();

                    // FC6A projects get a custom HTML root folder, FT1A projects get the script
                    // service and a script folder, and other PLC types get neither.
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A))
                    {
                        Instance.CreateCustomHTMLRootFolder(ladder);
                    }
                    else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        // Only create ScriptService once
                        if (mainForm.ScriptService == null)
                        {
                            // The ScriptService singleton is prepared only once per session, using
                            // the function list read from the Display/ScriptFunctionList entry of
                            // the serializer's INI file. Later opens only create the script
                            // folder.
                            INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                            mainForm.ScriptService = ScriptService.Instance;
                            mainForm.ScriptService.PrepareScriptManager(iniFile.ReadValue("Display", "ScriptFunctionList", true));
                        }
                        CreateScriptFolder(ladder);
                    }
                }

                // When the program has no PLC, IsEndianUpperWord keeps its previous value.
                // Otherwise FC5A and FT1A projects take it from their function area settings, and
                // every other type forces it to true.
                if (((IProgramEditor)ladder).GetPlc() != null)
                {
                    if (GlobalFunctions.IsFC5A(((IProgramEditor)ladder).GetPlc().GetPLCType())
                        || GlobalFunctions.IsFT1A(((IProgramEditor)ladder).GetPlc().GetPLCType()))
                    {
                        GlobalFunctions.IsEndianUpperWord = ((IProgramEditor)ladder).GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
                    }
                    else
                    {
                        GlobalFunctions.IsEndianUpperWord = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Opens a function block circuit project. It follows the ladder flow, but it registers the
        /// symbol table under the fixed ID -1 instead of a page's DiagramID, reads the diagram from
        /// the .fbd file through ReadCircuitFromProjectFile, and does not check the active document
        /// for null. Unlike the ladder method, it also reads IsEndianUpperWord from the circuit's
        /// PLC when the open fails, so the circuit must carry a PLC even in that case.
        /// </summary>
        private bool OpenFBDProjectFile(bool isBackedupFile, string projectName, Enums.TALVINIAApplications invoker, 
            string workingDirectory, ref ISymbolTable symbolTable,
            CommonInterfaces.IProgramEditor circuit)
        {
            bool result = false;
            LDRDocument fbdEditorPage = null;

            CommonInterfaces.Serialization.ISerializer serializer = new LadderSerialiser();
            string strSubroutineName = string.Empty;
            if (serializer.OpenProject(projectName, mainForm.Invoker, workingDirectory, ref symbolTable, circuit, WNVManager.Default.IsWNV4))
            {
                // Circuit projects always use symbol table ID -1, and any table already stored
                // under -1 is removed before the new one is added.
                symbolTable.SymbolTableID = -1;

                mainForm.TagManager.DeleteSymbolTable(-1);
                mainForm.TagManager.AddSymbolTable(symbolTable);

                // The diagram is read using the LadderFileVersion that OpenProject has just set.
                // This depends on the serializer created above being a LadderSerialiser.
                ReadCircuitFromProjectFile(
                    projectName, symbolTable, workingDirectory,
                    (FBCommonInterfaces.ICircuitDiagram)circuit, ((LadderSerialiser)serializer).LadderFileVersion);

                // Only the file name is kept here. It is used later to rebuild circuit.FileName
                // inside the working directory.
                strSubroutineName = Path.GetFileName(projectName);

                string ldrFn = workingDirectory + Path.GetFileName(projectName);
                ldrFn = Path.ChangeExtension(ldrFn, ".ldr");
                
                result = true;
                // A one-element false flag array is passed, whereas the ladder method passes an
                // empty array.
                Instance.OnNewProgram(false, circuit, string.Empty, new bool[] { false });
                
                // Need to save the path of the restored file (temporarily) before re-persisting the file itself.  
                fbdEditorPage = mainForm.GetActiveDocument();
                // There is no null check here, so a missing active document throws a
                // NullReferenceException at this point.
                fbdEditorPage.TemporaryFolderPath = workingDirectory;
                // FilePath briefly holds only the file name, so that FileName below becomes
                // TemporaryFolderPath plus file name. It is replaced by the full project path once
                // loading has finished.
                fbdEditorPage.FilePath = Path.GetFileName(projectName);

                circuit.GetPlc().SymbolTable = symbolTable;

                // If the LDR file contains extra non LDR data then read it
                ICustomMonitorDataList customMonitorDataList = serializer.ReadCustomMonitorData(ldrFn, false);
                if (customMonitorDataList != null)
                {
                    circuit.AddCustomMonitorDataList(customMonitorDataList);

                    //temporary save to watchdb to make the data saved on mm, so when user uses customMonitorAdvanceDialog search, the data can be searched.
                    //otherwise, the custom monitor data exists since the loading default xml screens, but the data is not saved anywhere 
                    //so that it is not possible to search prior to any save
                    SaveCustomMonitorData();

                    circuit.IncrementCustomMonitorNameCount(customMonitorDataList.Count);
                }

                lastOpenedFileExtension = ".pjw";
                circuit.SavedFilePath = fbdEditorPage.FilePath;
                circuit.FileName = fbdEditorPage.TemporaryFolderPath + fbdEditorPage.FilePath;
            }

            // fbdEditorPage is assigned only inside the successful-open branch, so this block
            // never runs after a failed open.
            if (fbdEditorPage != null && result == true)
            {
                // Need to save the full path of the restored file before re-persisting the file itself.
                fbdEditorPage.FilePath = Path.GetFullPath(projectName);

                // As in the ladder method, a backed-up circuit is marked as new and its extracted
                // file is deleted, while a regular open records the file name as BackupFileName.
                if (isBackedupFile == true)
                {
                    fbdEditorPage.IsNewProject = true;
                    circuit.IsFileNew = true;
                    try
                    {
                        // Delete the extracted project file
                        File.Delete(projectName);
                    }
                    catch (DirectoryNotFoundException)
                    {
                        Console.WriteLine("Directory not found.");
                    }
                }
                else
                {
                    fbdEditorPage.IsNewProject = false;
                    circuit.IsFileNew = false;
                    var fileInfo = new FileInfo(fbdEditorPage.FilePath);
                    Instance.BackupFileName = fileInfo.Name;
                }

                // If the resource key is missing, the title falls back to "Main Circuit".
                fbdEditorPage.Text = xmlResourceManager.GetMLString("MAIN_CIRCUIT_0", "Main Circuit");

                circuit.FileName = fbdEditorPage.TemporaryFolderPath + Path.GetFileName(strSubroutineName);

                
                // For circuits, the XRF copy depends on the PLC type (FC5A or FT1A) rather than on
                // the invoker. The file paths are built exactly as in the ladder method.
                if (GlobalFunctions.IsFC5A(circuit.GetPlc().GetPLCType())
                    || GlobalFunctions.IsFT1A(circuit.GetPlc().GetPLCType()))
                {
                    // Copy the cross reference file of the project into the working directories
                    string xrfFileName = Path.GetFileName(projectName);
                    string workingXrfFile = Path.ChangeExtension(workingDirectory + xrfFileName, ".XRF");
                    string projectXrfFile = Path.ChangeExtension(fbdEditorPage.FilePath, ".XRF");
                    xrfFileName = strTemp + xrfFileName;
                    string tempXrfFile = Path.ChangeExtension(workingDirectory + xrfFileName, ".XRF");
                    if (File.Exists(projectXrfFile))
                    {
                        File.Copy(projectXrfFile, workingXrfFile, true);
                        if (!Directory.Exists(workingDirectory + strTemp))
                        {
                            Directory.CreateDirectory(workingDirectory + strTemp);
                        }
                        File.Copy(projectXrfFile, tempXrfFile, true);
                    }
                }
            }

            if (result)
            {
                if (mainForm.Invoker != Enums.TALVINIAApplications.WindPROEditor && isBackedupFile == false)
                {
                    mainForm.AddToFileHistory(projectName);
                }
                mainForm.EnableMenus(true, false);

                // Unlike the ladder flow, the tag comment editor is initialized whatever the
                // IsWNV4 mode.
                InitializeTagCommentEditor(circuit, AutoCommentImport.TAGS_COMMENTS);

                GlobalFunctions.IsEnableExtraDataRegister = circuit.GetPlc().IsD10000Enabled();
                ResetConnectionAndProtocol();
                ShowMainProgramPage();
                SetApplicationTitleText(projectName);
                
                // Only create ScriptService once
                if (mainForm.ScriptService == null)
                {
                    // The ScriptService singleton is prepared here only when no earlier open has
                    // already created it. The script folder is created on every successful circuit
                    // open.
                    INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                    mainForm.ScriptService = ScriptService.Instance;
                    mainForm.ScriptService.PrepareScriptManager(iniFile.ReadValue("Display", "ScriptFunctionList", true));
                }
                CreateScriptFolder(circuit);
                DeleteOrAddSubroutineFolderOnProgramType();

                // For circuits, the endian flag always comes from the function area settings, with
                // no PLC-type check.
                GlobalFunctions.IsEndianUpperWord = circuit.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;

                return result;
                
            }
            else
            {
                GlobalFunctions.IsEndianUpperWord = circuit.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
            }
            return result;
        }

        /// <summary>
        /// Reads the .fbd file with the project's base name from the working directory. If that
        /// file is absent, the circuit is left untouched. Any exception during reading is
        /// swallowed, so the circuit may be left with elements but without text objects.
        /// </summary>
        protected void ReadCircuitFromProjectFile(string projectName, ISymbolTable symbolTable, string workingDirectory, 
            FBCommonInterfaces.ICircuitDiagram circuit, int fileVersion)
        {
            // For example, workingDirectory "C:\W\" and projectName "D:\P\line.pjw" give
            // "C:\W\line.fbd".
            string file = workingDirectory + Path.GetFileName(projectName);
            file = Path.ChangeExtension(file, ".fbd");

            if (File.Exists(file))
            {
                FileStream stream = null;
                try
                {
                    // The diagram and then the text objects are read from the stream, in that
                    // order; if either read throws, the catch below swallows the error and the
                    // finally block closes the stream.
                    stream = File.Open(file, FileMode.Open, FileAccess.Read);

                    circuit.FBPElements = FBDSerialization.FBPSerialization.Instance.
                        ReadFunctionalBlockDiagram(stream, symbolTable, fileVersion);

                    // j counts how many links have been replaced for the plug or socket being
                    // scanned. Each inner scan stops once it reaches 3.
                    int j = 0;
                    foreach (FBCommonInterfaces.IFBEntity fbEntity1 in circuit.FBPElements)
                    {
                        // Comment rectangles take no part in linking. Every other entity is
                        // scanned against the whole element list, including itself.
                        if (fbEntity1.FunctionBlockType != FBD.CommonEnumerations.FBType.CommentRect)
                        {
                            // For a plug, sockets are matched through SetPartnerFB, and all other
                            // blocks are matched through SetSourceDestinationFB against its source
                            // and destination.
                            if (fbEntity1.FunctionBlockType == FBD.CommonEnumerations.FBType.PLUG)
                            {
                                FBCommonInterfaces.IFunctionBlock plug = fbEntity1 as FBCommonInterfaces.IFunctionBlock;
                                j = 0;
                                foreach (FBCommonInterfaces.IFBEntity fbEntity2 in circuit.FBPElements)
                                {
                                    // Checked before the element is examined, so the inner loop
                                    // may run one extra iteration after the third link is set; j
                                    // is also reset before each plug or socket is scanned.
                                    if (j == 3)
                                    {
                                        j = 0;
                                        break;
                                    }
                                    if (fbEntity2.FunctionBlockType != FBD.CommonEnumerations.FBType.CommentRect)
                                    {
                                        FBCommonInterfaces.IFunctionBlock fbPlugSocket = fbEntity2 as FBCommonInterfaces.IFunctionBlock;
                                        if (fbPlugSocket.FunctionBlockType == FBD.CommonEnumerations.FBType.SOCKET)
                                        {
                                            j = SetPartnerFB(j, plug, fbPlugSocket);
                                        }
                                        else
                                        {
                                            j = SetSourceDestinationFB(j, plug, fbPlugSocket);
                                        }
                                    }

                                }
                            }
                            else if (fbEntity1.FunctionBlockType == FBD.CommonEnumerations.FBType.SOCKET)
                            {
                                // This mirrors the plug case: for a socket, plugs are matched as
                                // partners, and all other blocks are matched as its source or
                                // destination.
                                FBCommonInterfaces.IFunctionBlock fbPlugSocket = fbEntity1 as FBCommonInterfaces.IFunctionBlock;
                                j = 0;
                                foreach (FBCommonInterfaces.IFBEntity fbEntity2 in circuit.FBPElements)
                                {
                                    if (j == 3)
                                    {
                                        j = 0;
                                        break;
                                    }
                                    if (fbEntity2.FunctionBlockType != FBD.CommonEnumerations.FBType.CommentRect)
                                    {
                                        FBCommonInterfaces.IFunctionBlock plug = fbEntity2 as FBCommonInterfaces.IFunctionBlock;
                                        if (plug.FunctionBlockType == FBD.CommonEnumerations.FBType.PLUG)
                                        {
                                            j = SetPartnerFB(j, fbPlugSocket, plug);
                                        }
                                        else
                                        {
                                            j = SetSourceDestinationFB(j, fbPlugSocket, plug);
                                        }
                                    }

                                }
                            }
                        }
                    }

                    // The text objects are read from the same stream, so reading must start
                    // exactly where the diagram data ended.
                    circuit.TextObjectElements = FBDSerialization.FBPSerialization.Instance.
                        ReadTextObject(stream, fileVersion);
                    stream.Close();
                }
                catch (Exception)
                {
                    // The error is only written to the console. The caller is not told that the
                    // circuit may be incomplete.
                    Console.WriteLine("Not able to open file");
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }

        }

        /// <summary>
        /// Compares the allocation numbers of the plug's current DestinationFB and SourceFB with
        /// the candidate's. On each match it stores the candidate in both the partner's and the
        /// plug's reference and adds 1, so it returns i, i+1 or i+2. For example, with i = 1, when
        /// both references carry allocation number 5 and so does the candidate, the result is 3.
        /// fbPlug must be a PlugSocketEntity whose PartnerFB, DestinationFB and SourceFB are all
        /// set, or the casts and property reads throw.
        /// </summary>
        private static int SetSourceDestinationFB(int i, FBCommonInterfaces.IFunctionBlock fbPlug, FBCommonInterfaces.IFunctionBlock fbPlugSocket)
        {
            if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).DestinationFB.OperandStructure.AllocationNumber 
                == fbPlugSocket.OperandStructure.AllocationNumber)
            {
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).PartnerFB).DestinationFB = fbPlugSocket;
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).DestinationFB = fbPlugSocket;
                i++;
            }
            if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).SourceFB.OperandStructure.AllocationNumber 
                == fbPlugSocket.OperandStructure.AllocationNumber)
            {
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).PartnerFB).SourceFB = fbPlugSocket;
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).SourceFB = fbPlugSocket;
                i++;
            }
            return i;
        }

        /// <summary>
        /// Replaces the plug's partner with the candidate when their allocation numbers match, and
        /// adds 1 to i. The partner's own PartnerFB is set first, through the old reference. If the
        /// two assignments were swapped, the first would already point PartnerFB at the candidate,
        /// and the second would make the candidate its own partner.
        /// </summary>
        private static int SetPartnerFB(int i, FBCommonInterfaces.IFunctionBlock fbPlug, FBCommonInterfaces.IFunctionBlock fbPlugSocket)
        {
            if (((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).PartnerFB.OperandStructure.AllocationNumber 
                == fbPlugSocket.OperandStructure.AllocationNumber)
            {
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).PartnerFB).PartnerFB = fbPlugSocket;
                ((FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity)fbPlug).PartnerFB = fbPlugSocket;
                i++;
            }
            return i;
        }

        #endregion

        /// <summary>
        /// Chooses the starting folder for the open dialog. The first choice is the folder of the
        /// active ladder page, when it is not a new project and its folder exists. The second is
        /// the configured default location, and otherwise the dialog's own default is used. Any
        /// exception raised by the dialog or by the import flow it starts shows a generic error and
        /// is written to the error log.
        /// </summary>
        public void ShowOpenFileDialogForImportSubroutine()
        {
            try
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                WindLDROptionsData options = WindLDROptionsData.Instance;

                LadderEditorPage page = null;
                if (mainForm.GetActiveDocument() != null)
                {
                    page = mainForm.GetActiveDocument() as LadderEditorPage;
                }
                if (page != null && page.IsNewProject == false && Directory.Exists(Path.GetDirectoryName(page.FilePath)))
                {
                    openDialog.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(page.FilePath));
                }
                else if (!String.IsNullOrEmpty(options.DefaultFileLocation))
                {
                    openDialog.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(options.DefaultFileLocation);
                }

                // Only .pjw project files are offered, with the filter text passed through
                // culture-specific formatting.
                openDialog.Filter = GlobalFunctions.GetCultureSpecificFileType("WindLDR Project File (*.pjw)|*.pjw");
                
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    int fileVersion = 0;
                    // CheckWindLDRVersion fills fileVersion, and the import runs only when it
                    // returns true. That version is then used to read the subroutine files.
                    if (CheckWindLDRVersion(openDialog.FileName, ref fileVersion))
                    {
                        ShowImportSubroutineDialog(openDialog.FileName, fileVersion);
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(
                    xmlResourceManager.GetMLString("UNKNOWN_ERROR_0"), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exception.Message, exception.StackTrace, ErrorType.Exception), null);
            }
        }

        private void ShowImportSubroutineDialog(string projectFilePath, int openingLadderFileVersion)
        {
            IDialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            ILadder mainProgram = (ILadder)mainForm.ScreenManager.GetMainProgram();
            // The opening state is set before anything is extracted. Each normal exit resets it to
            // SubroutineBeingOpenedOnProgram, but an exception leaves it as set here, and the Temp
            // folder is not removed.
            SetFileOpeningState(ProjectState.SubroutineBeingOpenedFromAnotherProject);

            // Any Temp folder left from an earlier import is deleted recursively, so old files do
            // not mix with the new extraction.
            string strTempFolderPath = LadderSerialiser.TempFolderPath + "\\Temp";
            if (Directory.Exists(strTempFolderPath))
            {
                Directory.Delete(strTempFolderPath, true);
            }

            ISerializer tempSerializer = new LadderSerialiser();
            // The serializer extracts the project into the Temp folder and returns the subroutine
            // file names. These names are later resolved under that folder's Subroutines
            // subfolder.
            List<string> fileList = tempSerializer.GetSubroutineListForImprot(projectFilePath, strTempFolderPath);

            // When the project has no subroutines, the user sees a message naming the project
            // file, and nothing is imported.
            if (fileList.Count > 0)
            {
                List<string> selectedList = dialogManager.ShowImportSubroutineDialog(fileList, mainProgram);
                // A null selection means the dialog was cancelled; this restores the opening state
                // set above and returns.
                if (selectedList == null)
                {
                    SetFileOpeningState(ProjectState.SubroutineBeingOpenedOnProgram);
                    if (Directory.Exists(strTempFolderPath))
                    {
                        Directory.Delete(strTempFolderPath, true);
                    }

                    return;
                }
                // An empty selection imports nothing, and the state is still reset below.
                if (selectedList.Count > 0)
                {
                    // The main program's symbol table is passed by ref to each import, so tags
                    // from every imported subroutine are added to that same table.
                    ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(((IProgramEditor)mainProgram).ID);
                    string strSubroutinePath1 = strTempFolderPath + "\\Subroutines\\";

                    int intCountSubroutineImported = 0;
                    foreach (string strFile in selectedList)
                    {
                        // The limit is checked before each file, so it stops the remaining files
                        // once the main program is full. Subroutines already imported are kept and
                        // counted.
                        if (mainProgram.SubroutineCount >= mainProgram.MaximumSupportedSubroutines)
                        {
                            MessageBox.Show(xmlResourceManager.GetMLString("NO_OF_SUBROUTINES_EXCEEDS_THE_MAX_LIMIT"),
                            xmlResourceManager.GetMLString("IDS_ERROR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                            break;
                        }

                        string strFilePath1 = strSubroutinePath1 + strFile;

                        // File names must have the form "<number> <name>". For example, "12 Motor
                        // Start.ldr" gives number text "12" and name "Motor Start". A name with no
                        // space makes IndexOf return -1, and Substring then throws. Text that does
                        // not parse leaves subroutineNumber at 0.
                        string subroutineFileName = Path.GetFileNameWithoutExtension(strFile);
                        string subroutineNumberText = subroutineFileName.Substring(0, subroutineFileName.IndexOf(' ', 0));
                        int subroutineNumber = -1;

                        int.TryParse(subroutineNumberText, out subroutineNumber);
                        string strSubroutineName = subroutineFileName.Substring(subroutineNumberText.Length + 1);
                        // Despite its name, error set to true means "go ahead and import". It
                        // becomes false only when the user cancels the number-conflict dialog.
                        bool error = true;

                        // When the number is already used in the main program, the user is asked
                        // for another one. OK imports under the chosen number, and cancel skips
                        // this file.
                        if (mainProgram.IsSubroutineNumberAvailable(subroutineNumber) == false)
                        {
                            ErrorMessageDialogForSubroutine errorMessageDialogForSubroutine =
                                new ErrorMessageDialogForSubroutine(mainProgram, subroutineNumber);
                            if (errorMessageDialogForSubroutine.ShowDialog() == DialogResult.OK)
                            {
                                subroutineNumber = errorMessageDialogForSubroutine.SelectedSubroutineNumber;
                                error = true;
                            }
                            else
                            {
                                error = false;
                            }
                        }

                        // Only files that exist in the extracted Subroutines folder are imported.
                        // Each one opens its page and adds 1 to the count.
                        if (error == true && File.Exists(strFilePath1))
                        {
                            tempSerializer.ImportSurbrotine(strFilePath1, strSubroutineName,
                                subroutineNumber, ref symbolTable, mainProgram, openingLadderFileVersion);

                            Instance.ShowSubroutinePage(subroutineNumber, true);
                            intCountSubroutineImported = intCountSubroutineImported + 1;
                        }
                    }

                    // The success message reports how many subroutines were imported, and it is
                    // not shown when none were.
                    if (intCountSubroutineImported > 0)
                    {
                        MessageBox.Show(string.Format(xmlResourceManager.GetMLString("SUBROUTINES_IMPORTED_SUCCESSFULLY"), intCountSubroutineImported),
                            xmlResourceManager.GetMLString("INFORMATION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }

                Instance.CurrentFileState = ProjectState.SubroutineBeingOpenedOnProgram;
            }
            else
            {
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("NO_SUBROUTINES_FILES_IN_PROGRAM"), Path.GetFileName(projectFilePath)),
                    xmlResourceManager.GetMLString("INFORMATION", "Information"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            SetFileOpeningState(ProjectState.SubroutineBeingOpenedOnProgram);

            // The extracted files are removed before returning, so no Temp folder is left after a
            // completed or empty import.
            if (Directory.Exists(strTempFolderPath))
            {
                Directory.Delete(strTempFolderPath, true);
            }
        }
    }
}

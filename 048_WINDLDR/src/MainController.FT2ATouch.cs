/*
 * Connects the main window of the ladder editor to a touch-panel target and to the NV4
 * communicator. It opens, creates or saves programs and projects, prepares download files, shows
 * the expansion module editor and brings the NV4 window to the front. The FT2A-touch controller
 * holds all of this logic. The FT1J subclass only changes which editor document CreateLDRDocument
 * builds. Most methods go through the shared main form and its screen manager, and catch
 * exceptions so that they are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.MonitorSimulationManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using CommunicationManager.TCE;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.MessageHandler;
using WindLDR.Serialization;


namespace WINDLDR
{
    /// <summary>
    /// Uses every behaviour of the FT2A-touch controller, but opens an FT1J expansion module editor
    /// from the module configuration page.
    /// </summary>
    internal class LDRFT1JMainController 
        : LDRFT2ATouchMainController
    {
        public override CommonClasses.LDRDocument CreateLDRDocument(ILadder ladder)
        {
            // ShowFC6AExpansionModulePage reaches this override through
            // CreateNewSreenForExpansionModule, so the FT1J editor replaces the FT2A-touch one.
            return new ExpansionModuleEditorFT1J(ladder);
        }
    }
    internal class LDRFT2ATouchMainController
        : LDRMainController
    {
        /// <summary>
        /// Win32 ShowWindow command that restores a minimized window to its earlier size and
        /// position.
        /// </summary>
        private const uint SW_RESTORE = 9;

        public LDRFT2ATouchMainController()
        {
        }
        #region public virtual bool OpenNV4File
        /// <summary>
        /// Acts on the file type the NV4 communicator reports: CODE opens OpenFileName as a .cod
        /// file and PROJECT opens it as a .pjw file. NEW starts an empty program. Any other type
        /// does nothing and returns false, and any exception is logged and also returns false.
        /// </summary>
        public virtual bool OpenNV4File()
        {
            bool result = false;

            try
            {
                switch (NV4Communicator.Instance.GetOpenFileType())
                {
                    case NV4Communicator.EnumOpenFileType.CODE:
                        {
                            result = OpenFile(".cod", NV4Communicator.Instance.OpenFileName);
                            break;
                        }
                    case NV4Communicator.EnumOpenFileType.PROJECT:
                        {
                            result = OpenFile(".pjw", NV4Communicator.Instance.OpenFileName);
                            break;
                        }
                    case NV4Communicator.EnumOpenFileType.NEW:
                        {
                            // No result is checked here, so NEW reports success as soon as
                            // OnNewProgram returns.
                            MainController.Instance.OnNewProgram(true, null, string.Empty, true);
                            result = true;
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
                result = false;
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Compiles the main program, writes its .cod file and the matching .cmt file beside it,
        /// and checks the comment size limit. Only after every step passes does it copy both files
        /// to pathName. Any failed step returns false and nothing is copied.
        /// </summary>
        public virtual bool DownloadWindlDRProjectForFTxJ(string pathName)
        {
            try
            {
                ILadder mainProgram = MainController.mainForm.ScreenManager.GetMainProgram();
                ISymbolTable symbolTable = MainController.mainForm.TagManager.GetSymbolTable(DIAGRAM_VIEW.MAIN_PROGRAM);
                ISerializer serializer = new LadderSerialiser();
                ILadderCompiler compiler = new WindLDR.LadderCompiler.LadderCompiler();


                // For a program file C:\p\main.xyz, this gives C:\p\main.cod and C:\p\main.cmt.
                string codPath = System.IO.Path.ChangeExtension(mainProgram.FileName, ".cod");
                string cmtPath = System.IO.Path.ChangeExtension(codPath, ".cmt");

                // Cleared first so the message list shows only the errors from this download.
                MessageHandler.GetCurrentMessageList().Clear();

                // Convert all RTF Script and ASCII Script visual ladder elements to their corresponding mnemonic representation.
                // This is required by the compiler
                if (ConvertScriptsToMnemonics(mainProgram) == false)
                    return false;

                // for the intermdiate files
                serializer.SaveScriptFiles(mainProgram, GlobalFunctions.AppendDirectorySeparator(System.IO.Path.GetDirectoryName(mainProgram.FileName)));

                // When writing we need to compile anyway to verify there are no errors.
                // so just use all of the compiled information we get.
                if (compiler.ConvertLadderToMnemonics(mainProgram, symbolTable, true) == false)
                    return false;

                // Write the mnemonics to the selected file being saved.
                if (serializer.WriteCodeFile(codPath, mainProgram, true) == false)
                    return false;

                // The 128 kB setting of the PLC decides which maximum comment data size the check
                // below uses.
                IFunctionAreaSettings functionAreaSettings = mainProgram.GetPlc().GetFunctionAreaSettings();

                // Validate
                FileInfo cmtFileInfo = new FileInfo(cmtPath);
                // If the .cmt file does not exist, reading its Length throws, and the catch below
                // returns false.
                if (PLCTypeDependentFunctionality.Instance.
                        GetMaxCommentDataSize(functionAreaSettings.Is128kbEnabled) < cmtFileInfo.Length)
                {
                    // Posts a size error for the user instead of copying a comment file that is
                    // too large for the PLC.
                    IError error = new Error();

                    //Setting the severity type to Error
                    error.SeverityType = WindLDR.CommonExceptions.Severity.Error;

                    // Setting the module type
                    error.ModuleType = WindLDR.CommonExceptions.Facility.Existing;

                    // Setting to display the error message
                    error.ErrorMessage = xmlResourceManager.GetMLString("SD_CARD_CONFIG_ZLD_COMMENT_SIZE_ERROR_0");

                    // Add it to the Message List
                    MessageHandler.GetCurrentMessageList().AddMessage(error);

                    return false;
                }



                // Both copies overwrite existing files. The .cmt copy keeps the base name of
                // pathName, so D:\out.cod also gets D:\out.cmt.
                System.IO.File.Copy(codPath, pathName, true);
                System.IO.File.Copy(cmtPath, System.IO.Path.ChangeExtension(pathName, ".cmt"), true);

                return true;

            }
            catch (Exception exp)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
                return false;
            }

        }

        /// <summary>
        /// Opens the main program document first if needed, because its DiagramID selects the
        /// symbol table and its TemporaryFolderPath gives the location of the earlier save.
        /// </summary>
        public override bool SaveProject(string fullPath)
        {
            ILadder mainProg = (ILadder)GetMainProgram();

            CommonClasses.LDRDocument mainDoc =
                MainController.mainForm.FindDocument(mainProg.ID);

            if (mainDoc == null)
            {
                // AddMainProgram opens the main program document so that the save has a diagram ID
                // and a temporary folder.
                mainDoc = AddMainProgram(mainProg);
            }
            int mainDiagramID = mainDoc.DiagramID;
            ISymbolTable mainSymbolTable = MainController.mainForm.TagManager.GetSymbolTable(mainDiagramID);

            //Serialize the Program.
            ISerializer serializer = new LadderSerialiser();
            string projectFileName = fullPath;

            bool result = serializer.SaveProject(Path.GetFileName(projectFileName),//file name not including path
                Directory.GetParent(projectFileName).FullName,//full path to the save folder
                mainDoc.TemporaryFolderPath,//path to the project file as saved from a previous session
                mainProg,//main program editor
                mainSymbolTable,//symboltable of the main program
                mainProg.CustomMonitorList,//custom monitor list
                false,
                false
                );

            // Clears the modified flags only after a successful save, so a failed save leaves the
            // project marked as changed.
            if (result)
            {
                //Mark the main program as unmodified.
                MainController.mainForm.ScreenManager.SetModifiedFlagForAllPrograms(false);
            }

            return result;
        }

        public override bool IsProjectModified()
        {
            return MainController.mainForm.ScreenManager.IsProjectModified();
        }

        public override void SetModifiedFlag(int a_LadderDiagramID, bool a_isModified)
        {
            MainController.mainForm.ScreenManager.SetModifiedFlag(a_LadderDiagramID, a_isModified);
        }

        /// <summary>
        /// Does nothing when no main program is loaded. Otherwise it brings an open module
        /// configuration editor forward, or creates one.
        /// </summary>
        public override void ShowFC6AExpansionModulePage()
        {

            if (MainController.mainForm.ScreenManager.GetMainProgram() != null)
            {
                CommonClasses.LDRDocument configForm = MainController.mainForm.FindDocument(DIAGRAM_VIEW.FC6A_EXPANSION_MODULE_EDITOR);

                if (configForm == null)
                {
                    //This method will create and show the expansion module pane for FC6A+ types.
                    CreateNewSreenForExpansionModule();
                }
                else
                {
                    // Activates and repaints the open editor, gives it keyboard focus and aligns
                    // the tab strip with it.
                    configForm.Activate();
                    configForm.Invalidate();
                    User32.SetFocus(configForm.Handle);
                    MainController.mainForm.SyncronizeTab();
                }
            }
        }

        /// <summary>
        /// Builds the module configuration editor for the main program and shows it as a tab. If
        /// the main program document is not open, it opens that document first, because the editor
        /// copies its file path, new-project state and temporary folder.
        /// </summary>
        private void CreateNewSreenForExpansionModule()
        {
            CommonClasses.LDRDocument mainForm = MainController.mainForm.FindDocument(DIAGRAM_VIEW.MAIN_PROGRAM);

            ILadder mainProgram = MainController.mainForm.ScreenManager.GetMainProgram();

            if (mainProgram != null)
            {
                if (mainForm == null)
                {
                    mainForm = AddMainProgram(mainProgram);
                }

                // Virtual, so each controller subclass decides which editor class is created.
                CommonClasses.LDRDocument moduleConfigForm = CreateLDRDocument(mainProgram);

                moduleConfigForm.Text = xmlResourceManager.GetMLString("MODULE_CONFIGURATION_0", "Module Configuration");
                moduleConfigForm.FilePath = mainForm.FilePath;
                moduleConfigForm.IsNewProject = mainForm.IsNewProject;
                // Copied only when set, so a null path on the main document does not overwrite the
                // editor's own value.
                if (mainForm.TemporaryFolderPath != null)
                {
                    moduleConfigForm.TemporaryFolderPath = mainForm.TemporaryFolderPath;
                }

                MainController.mainForm.ShowTabPage(moduleConfigForm);

                // Enables the close-all controls when a document is active after the tab is shown,
                // and disables them otherwise.
                if (MainController.mainForm.GetActiveDocument() == null)
                {
                    MainController.mainForm.EnableDisableControlForCloseAll(false);
                }
                else
                {
                    MainController.mainForm.EnableDisableControlForCloseAll(true);
                }

                moduleConfigForm.Invalidate();
                User32.SetFocus(moduleConfigForm.Handle);
            }
        }

      
        #region - FC6A Methods

        public virtual CommonClasses.LDRDocument CreateLDRDocument(ILadder ladder)
        {
            return new ExpansionModuleEditorFT2ATouch(ladder);
        }

        public override void UpdateProjectWindowForFC6AExpansionModule()
        {
            MainController.mainForm.ProjectWindow.UpdateInCartridgesNode();
        }
        #endregion

        #region "NV4CommunicatioN"
        /// <summary>
        /// Brings the NV4 window to the front, restoring it first if it is minimized. Exceptions
        /// are logged and not thrown.
        /// </summary>
        public override void SetForegroundNV4Window()
        {
            try
            {
                // NV4Handler holds a window handle as decimal text; int.Parse throws on any other
                // text, and that exception is logged below.
                if (!string.IsNullOrEmpty(NV4Communicator.Instance.NV4Handler))
                {
                    IntPtr hWnd = (IntPtr)int.Parse(NV4Communicator.Instance.NV4Handler);

                    // A non-zero IsIconic result means the window is minimized, so it is restored
                    // before it is made the foreground window.
                    if (MainController.IsIconic(hWnd) != 0)
                        MainController.ShowWindow(hWnd, SW_RESTORE);

                    MainController.SetForegroundWindow(hWnd);
                }
            }
            catch (Exception exp)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
            }
        }
        #endregion
    }
}

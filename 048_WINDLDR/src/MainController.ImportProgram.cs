/*
 * Imports programs from another project file into the open main ladder, and opens a ladder file as
 * a new project. ShowOpenFileDialogForImportProgram checks and confirms, asks for a .pjw file,
 * checks its version and hands off to ImportProgram. ImportProgram opens the chosen project
 * through WindLDRCommunicator and filters its program list by import type. It lets the user pick
 * and renumber entries, then writes the main program, subroutines and user defined macros into the
 * shared ladder and symbol table. ConvertInstructionAddressForImport then moves call operands to
 * the new numbers. OpenLadderFile closes the current project, reads a copied ladder file and
 * rebuilds editor, tag and toolbar state around it.
 */
using WindOINV4.TagManager;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;
using WindLDR.TagManager;

namespace WINDLDR
{
    using CommunicationManager.TCE;

    public partial class MainController
    {
        /// <summary>
        /// Entry point for all four import types; any exception here or inside ImportProgram is
        /// logged with its stack trace and answered with a generic error box, so callers never see
        /// it.
        /// </summary>
        public void ShowOpenFileDialogForImportProgram(ImportProgramTypes programType)
        {
            try
            {
                if (programType == ImportProgramTypes.ImportMainProgram || programType == ImportProgramTypes.ImportEntirePrograms)
                {
                    // The main program is only looked at for the two import types that replace it;
                    // subroutine and macro imports skip both checks below.
                    ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                    
                    // At present If main ladder is Part Protected, We cannot import program. 
                    if (ladder.PartProtectedRung != -1)
                    {
                        // Any PartProtectedRung value other than -1 stops the import before a file
                        // is chosen, naming the current project's file in the message.
                        MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("ERROR_PART_PROTECT_CANNOT_IMPORT_0"), Path.GetFileName(ladder.FileName)), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The user must accept, before picking a file, that the current main program
                    // will be discarded; Cancel ends the import with nothing changed.
                    if (DialogResult.Cancel == MessageBox.Show(XMLResourceManager.Default.GetMLString("INFORMATION_MAIN_PROGRAM_IS_DISCARDED_0"),
                        XMLResourceManager.Default.GetMLString("INFORMATION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                    {
                        return;
                    }
                }
               
                using (OpenFileDialog openFileDlg = new OpenFileDialog())
                {
                    // The starting folder is the active saved project's folder; new projects and
                    // folders that no longer exist fall back to the default file location, and
                    // otherwise the dialog keeps its own default.
                    LadderEditorPage ladderEditorPage = mainForm.GetActiveDocument() as LadderEditorPage;
                    if (ladderEditorPage != null && !ladderEditorPage.IsNewProject && Directory.Exists(Path.GetDirectoryName(ladderEditorPage.FilePath)))
                    {
                        // AppendDirectorySeparator gives InitialDirectory a trailing separator.
                        openFileDlg.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(ladderEditorPage.FilePath));
                    }
                    else if (!string.IsNullOrEmpty(WindLDROptionsData.Instance.DefaultFileLocation))
                    {
                        openFileDlg.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(WindLDROptionsData.Instance.DefaultFileLocation);
                    }
                    // Only .pjw project files can be picked; the filter text goes through
                    // GetCultureSpecificFileType first.
                    openFileDlg.Filter = GlobalFunctions.GetCultureSpecificFileType("WindLDR Project File (*.pjw)|*.pjw");

                    if (openFileDlg.ShowDialog() == DialogResult.OK)
                    {
                        int ladderFileVersion = 0;
                        // CheckWindLDRVersion fills ladderFileVersion by reference, and only a
                        // true result goes on; the version is later passed to every serializer
                        // import call.
                        if (CheckWindLDRVersion(openFileDlg.FileName, ref ladderFileVersion))
                        {
                            ImportProgram(programType, openFileDlg.FileName, ladderFileVersion);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                // The error box uses the xmlResourceManager field rather than
                // XMLResourceManager.Default.
                MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_0"), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Include below function:
        /// Import Main Program
        /// Import Subroutine Program
        /// Import User Defined Macro
        /// Import Entire Programs
        /// </summary>
        private void ImportProgram(ImportProgramTypes programType, string pjwFilePath, int ladderFileVersion)
        {
            // Files extracted from the source project go into this fixed folder; it is deleted
            // before and after the import so files left from an earlier run can never be matched.
            string tempFolder = LadderSerialiser.TempFolderPath + "\\Temp";
            // Set true only as the last step of the try block, so each early return and exception
            // leaves it false; the finally block uses it to choose between restoring tabs with a
            // completion message and only resuming drawing.
            bool didImportSuccessful = false;
            
            //If import program from NV4.20, we will provide message box and operands conversion is enable.
            bool isNeedToShowMigrationMessageBox = false;
            // The outer finally shuts the external process down, resets the project state and
            // removes the temp folder on every exit, including the many early returns; exceptions
            // still propagate to the caller.
            try
            {
                // All imports write into this main ladder and the symbol table registered under
                // its ID.
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                ISerializer serializer = new LadderSerialiser();
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(ladder.ID);
                //Delete temporary folder if it exists
                if (Directory.Exists(tempFolder))
                {
                    // The delete is recursive, so any leftover extracted files go with the folder.
                    Directory.Delete(tempFolder, true);
                }
                //Start Windld.exe to open ProjectFile.
                System.Timers.Timer timer = new System.Timers.Timer(1000);
                // This inner finally restores the form (timer stopped, label hidden, form enabled)
                // even when a startup step fails and returns.
                try
                {
                    // periodNum cycles 1, 2, 3, 1, so the label shows one to three trailing dots.
                    int periodNum = 1;
                    //When the ladder file is opened, the mark during load is displayed every second
                    timer.Elapsed += (s, e) =>
                    {
                        if (periodNum == 3)
                        {
                            periodNum = 1;
                        }
                        else
                        {
                            ++periodNum;
                        }
                        // Existing dots are trimmed before new ones are added, so "Preparing..."
                        // becomes "Preparing." on the next tick instead of growing without limit.
                        mainForm.lblPreparingForImport.Text = mainForm.lblPreparingForImport.Text.TrimEnd('.') + new string('.', periodNum);
                    };
                    // Input is blocked while the external process starts and loads the project.
                    mainForm.Enabled = false;
                    mainForm.lblPreparingForImport.Visible = true;
                    mainForm.Refresh();//mainForm is disabled, mainForm.lblPreparingForImport.Visible = true will be canceled. so coll mainForm.Refresh() here to display.
                    timer.Start();

                    // The three startup steps must run in this order: initialise the communicator
                    // with the main form, start the process, open the project; the first two show
                    // a generic error on failure, while an OpenProject failure returns without a
                    // message here.
                    if (!WindLDRCommunicator.Instance.InitCommunicator(mainForm))
                    {
                        MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("UNKNOWN_ERROR_0"),
                            GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (!WindLDRCommunicator.Instance.StartWindLDR())
                    {
                        MessageBox.Show(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("UNKNOWN_ERROR_0"),
                            GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (!WindLDRCommunicator.Instance.OpenProject(pjwFilePath))
                    {
                        return;
                    }
                }
                finally
                {
                    timer.Stop();
                    mainForm.lblPreparingForImport.Visible = false;
                    mainForm.Enabled = true;
                }

                // The Process object is disposed at once; it is only needed for this application's
                // main window handle, which gets focus back after the external process opened.
                using (Process currentProc = Process.GetCurrentProcess())
                {
                    WindLDRCommunicator.Instance.PassFocus(currentProc.MainWindowHandle);
                }

                // A function block diagram project or a part-protected source is refused only when
                // the main program would be replaced.
                if (programType == ImportProgramTypes.ImportMainProgram || programType == ImportProgramTypes.ImportEntirePrograms)
                {
                    if (WindLDRCommunicator.Instance.IsFBD())
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("ERROR_FBD_PROJECT_CANNOT_BE_IMPORTED_0"), GlobalFunctions.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else if (WindLDRCommunicator.Instance.IsPartProtect())
                    {
                        MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("ERROR_PART_PROTECT_CANNOT_IMPORT_0"), Path.GetFileName(pjwFilePath)), GlobalFunctions.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The list describes the programs found in the opened source project and is
                // narrowed and then edited by dialogs before anything is imported.
                List<ProgramInfo> pgInfo = WindLDRCommunicator.Instance.GetProgramInfo();
                //Generates Program information list.
                for (int index = pgInfo.Count - 1; 0 <= index; index--)
                {
                    // The loop runs from the last index down so RemoveAt never shifts an entry not
                    // yet visited; each single-type import drops every entry of another type.
                    if (programType == ImportProgramTypes.ImportMainProgram)
                    {
                        if (pgInfo[index].Type != ProgramInfo.Types.MainProgram)
                        {
                            pgInfo.RemoveAt(index);
                        }
                    }
                    else if (programType == ImportProgramTypes.ImportSubroutine)
                    {
                        if (pgInfo[index].Type != ProgramInfo.Types.Subroutine)
                        {
                            pgInfo.RemoveAt(index);
                        }
                    }
                    else if (programType == ImportProgramTypes.ImportUserMacro)
                    {
                        if (pgInfo[index].Type != ProgramInfo.Types.UserDefineMacro)
                        {
                            pgInfo.RemoveAt(index);
                        }
                    }
                    else if (pgInfo[index].Type == ProgramInfo.Types.UserDefineMacro)
                    {
                        // For entire-program imports everything is kept except user defined macros
                        // when the current PLC type does not enable them.
                        if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
                        {
                            //if PLC doesn't support UDM, then remove UDM file item from list.
                            pgInfo.RemoveAt(index);
                        }
                    }
                }

                // Only the subroutine and macro imports stop on an empty list; main and entire
                // imports go on to the dialog even with no entries.
                if (programType == ImportProgramTypes.ImportSubroutine && pgInfo.Count == 0)
                {
                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("NO_SUBROUTINES_FILES_IN_PROGRAM"), Path.GetFileName(pjwFilePath)), GlobalFunctions.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (programType == ImportProgramTypes.ImportUserMacro && pgInfo.Count == 0)
                {
                    MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("NO_USER_DEFINED_MACRO_FILES_IN_PROGRAM_0"), Path.GetFileName(pjwFilePath)), GlobalFunctions.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The dialog shows the filtered entries, and its returned list replaces pgInfo;
                // that list carries the NewNumber values used for duplicate checks, file imports
                // and operand remapping.
                using (ImportDialog importDialog = new ImportDialog(pgInfo))
                {
                    if (DialogResult.OK != importDialog.ShowDialog(mainForm))
                    {
                        return;
                    }
                    pgInfo = importDialog.GetProgramInfo();
                }

                //Comfirm ID duplicate.
                bool isHaveDuplicateID = false;
                // Each selected subroutine and macro is checked against the current ladder by its
                // NewNumber; main program entries are never checked, and one taken number is
                // enough to raise the flag.
                foreach (ProgramInfo progInfo in pgInfo)
                {
                    if (progInfo.Type == ProgramInfo.Types.Subroutine)
                    {
                        if(!ladder.IsSubroutineNumberAvailable(progInfo.NewNumber))
                        {
                            isHaveDuplicateID = true;
                        }
                    }
                    else if (progInfo.Type == ProgramInfo.Types.UserDefineMacro)
                    {
                        if(!ladder.IsUserDefineMacroNumberAvailable(progInfo.NewNumber))
                        {
                            isHaveDuplicateID = true;
                        }
                    }
                }
                if (isHaveDuplicateID)
                {
                    // When a number is taken, ConfirmationDialog gets the ladder and the list and
                    // its returned list replaces pgInfo; Cancel ends the import before the current
                    // project is touched.
                    using (ConfirmationDialog confirmDlg = new ConfirmationDialog(ladder, pgInfo))
                    {
                        if (DialogResult.OK != confirmDlg.ShowDialog(mainForm))
                        {
                            return;
                        }
                        pgInfo = confirmDlg.GetProgramInfo();
                    }
                }

                // Tabs are backed up and drawing stops before any change; on success the finally
                // block restores the tabs, otherwise it only resumes drawing.
                mainForm.importTabItemBackUp();
                mainForm.MainFormStopDraw();

                if (programType == ImportProgramTypes.ImportMainProgram || programType == ImportProgramTypes.ImportEntirePrograms)
                {
                    // The main program is replaced only if the final selection still holds a main
                    // program entry.
                    if (pgInfo.Exists(item => item.Type == ProgramInfo.Types.MainProgram))
                    {
                        // The state set here marks the main program import; the finally block
                        // always sets it back to OpenedExistingProject.
                        SetFileOpeningState(ProjectState.ImportingMainProgram);
                        
                        // The document with ID -1 is the main program page (OpenLadderFile uses
                        // the same ID for it) and is closed before its contents are replaced.
                        CommonClasses.LDRDocument ladderDocument = mainForm.FindDocument(-1);
                        if (ladderDocument != null)
                        {
                            ladderDocument.Close(); //Close Main Program Subroutine such as a Tab
                        }
                        // On failure the import stops here, and the finally block still cleans up
                        // without showing the completion message.
                        if (!WindLDRCommunicator.Instance.ImportMainProgramForLadder(ladder, symbolTable))
                        {
                            MessageBox.Show("Import Main Program Error.(TODO)");
                            return;
                        }
                        // The undo and redo stacks for the main program (ID -1) are discarded and
                        // rebuilt, so no undo step refers to the replaced contents.
                        mainForm.ScreenManager.RemoveUndoAndRedoStack(-1);
                        mainForm.ScreenManager.CreateNewUndoAndRedoStack(-1);
                        mainForm.EnableDisableUndoRedoToolstripButtons();
                        Instance.ShowMainProgramPage();
                    }
                }


                if (programType == ImportProgramTypes.ImportEntirePrograms || programType == ImportProgramTypes.ImportSubroutine)
                {
                    List<ProgramInfo> pgInfoSubroutines = pgInfo.FindAll(item => item.Type == ProgramInfo.Types.Subroutine);
                    if (0 < pgInfoSubroutines.Count)
                    {
                        SetFileOpeningState(ProjectState.ImportingSubroutine);

                        // The serializer extracts the source project's subroutine files into
                        // tempFolder and returns their paths.
                        List<string> listSubroutine = serializer.GetSubroutineListForImprot(pjwFilePath, tempFolder);
                        foreach (string filePath in listSubroutine)
                        {
                            // Files are matched on their name without extension, built as
                            // OldNumber, a space and Name; for example OldNumber 3 and Name "Init"
                            // match a file named "3 Init", and unselected files are skipped.
                            int matchIndex = pgInfoSubroutines.FindIndex(item => item.OldNumber + " " + item.Name == Path.GetFileNameWithoutExtension(filePath));
                            if (matchIndex != -1)
                            {
                                // DeleteSubroutineSub runs on the target number before
                                // ImportSurbrotine reads the file under the selected name and
                                // NewNumber into the shared ladder and symbol table.
                                DeleteSubroutineSub(pgInfoSubroutines[matchIndex].NewNumber);
                                // The symbol table is passed by reference, so the variable used by
                                // later imports may be replaced.
                                serializer.ImportSurbrotine(filePath, pgInfoSubroutines[matchIndex].Name, pgInfoSubroutines[matchIndex].NewNumber, ref symbolTable, ladder, ladderFileVersion);
                                Instance.ShowSubroutinePage(pgInfoSubroutines[matchIndex].NewNumber, true);
                            }
                        }
                    }
                }
                
                if (programType == ImportProgramTypes.ImportEntirePrograms || programType == ImportProgramTypes.ImportUserMacro)
                {
                    List<ProgramInfo> pgInfoUserDefinedMacros = pgInfo.FindAll(item => item.Type == ProgramInfo.Types.UserDefineMacro);
                    if (0 < pgInfoUserDefinedMacros.Count)
                    {
                        SetFileOpeningState(ProjectState.ImportingUserDefinedMacro);

                        List<string> listUserDefineMacro = serializer.GetUserDefineMacroListForImprot(pjwFilePath, tempFolder);
                        foreach (string umacro in listUserDefineMacro)
                        {
                            // Unlike subroutines, macro list entries are compared as whole strings
                            // of the external form of OldNumber, a space and Name.
                            int matchIndex = pgInfoUserDefinedMacros.FindIndex(item => UserDefineMacro.ConvertToExternalNo(item.OldNumber) + " " + item.Name == umacro);
                            if (matchIndex != -1)
                            {
                                DeleteUserDefinedMacroSub(pgInfoUserDefinedMacros[matchIndex].NewNumber);

                                // The file to read is built separately from the external form of
                                // OldNumber plus ".umacro" under the UserDefinedMacros subfolder
                                // of tempFolder, so the name alone does not appear in it.
                                string filePath = Path.Combine(tempFolder, "UserDefinedMacros\\" + UserDefineMacro.ConvertToExternalNo(pgInfoUserDefinedMacros[matchIndex].OldNumber) + ".umacro");
                                // The target number is passed in its external form, and
                                // isNeedToShowMigrationMessageBox may be set by reference; the
                                // finally block uses it to choose the completion message.
                                serializer.ImportUserDefineMacro(filePath, pgInfoUserDefinedMacros[matchIndex].Name, UserDefineMacro.ConvertToExternalNo(pgInfoUserDefinedMacros[matchIndex].NewNumber), ref symbolTable, ladder, ladderFileVersion, mainForm.TagManager,ref isNeedToShowMigrationMessageBox);
                                Instance.ShowUserDefineMacroPage(pgInfoUserDefinedMacros[matchIndex].NewNumber, true, true);
                            }
                        }
                    }
                }

                // Call operands are remapped only after every program is in place, because the
                // conversion looks programs up by their new IDs.
                ConvertInstructionAddressForImport(ladder, pgInfo);

                // PID correction runs over every program in the ladder, not only the imported
                // ones.
                CorrectPIDTouchOrPIDAFromProject(ladder);
                UpdateLadderRungParameters();

                mainForm.ProjectWindow.UpdateAllProgramNodes();
                didImportSuccessful = true;
            }
            finally
            {
                // Exit and proxy close run on every path, including returns before StartWindLDR
                // succeeded.
                WindLDRCommunicator.Instance.ExitWindLDR();
                WindLDRCommunicator.Instance.CloseClientProxy();
                SetFileOpeningState(ProjectState.OpenedExistingProject);

                //Delete temporary folder
                if (Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }
                // Tabs are restored and a completion message shown only after a full import; any
                // other exit just resumes drawing.
                if (didImportSuccessful)
                {
                    mainForm.importTabItemRestore();
                    mainForm.MainFormStartDraw();

                    //we will provide message box if migrate operands for program from NV4.20
                    if (isNeedToShowMigrationMessageBox)
                    {
                        // Which of the two completion texts is shown depends only on the flag set
                        // during macro import.
                        MessageBox.Show(mainForm, XMLResourceManager.Default.GetMLString("INFORMATION_IMPORT_IS_COMPLETED_PATTERN2_0"),
                            XMLResourceManager.Default.GetMLString("INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(mainForm, XMLResourceManager.Default.GetMLString("INFORMATION_IMPORT_IS_COMPLETED_PATTERN1_0"),
                            XMLResourceManager.Default.GetMLString("INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    mainForm.MainFormStartDraw();
                }
            }
        }

        /// <summary>
        /// Passes every rung element of every program in the ladder to
        /// PIDCorrectFunctions.CorrectPIDTouchOrPIDAInstructions, one element at a time.
        /// </summary>
        private void CorrectPIDTouchOrPIDAFromProject(ILadder ladder)
        {
            foreach (IProgram program in ladder.AllPrograms)
            {
                foreach (IRung rung in program.AllRungs)
                {
                    foreach (IRungElement re in rung.RungElementList)
                    {
                        PIDCorrectFunctions.CorrectPIDTouchOrPIDAInstructions(re);
                    }
                }
            }
        }

        /// <summary>
        /// In Import Program, the program numbers used by subroutine and user defined macro call instructions
        /// of the imported programs are converted to the new numbers.
        /// </summary>
        private void ConvertInstructionAddressForImport(ILadder ladder, List<ProgramInfo> pgInfo)
        {
            // Only programs that came in with this import are rewritten: the main Ladder when a
            // main entry was selected, and others when a selected entry of the matching type has a
            // NewNumber equal to the program's ID.
            foreach (var program in ladder.AllPrograms)
            {
                if (program is Ladder)
                {
                    if (!pgInfo.Exists(item => item.Type == ProgramInfo.Types.MainProgram))
                    {
                        continue;
                    }
                }
                else if (program is Subroutine)
                {
                    if (!pgInfo.Exists(item => (item.Type == ProgramInfo.Types.Subroutine) && (item.NewNumber == program.ID)))
                    {
                        continue;
                    }
                }
                else
                {
                    // Any program that is neither a Ladder nor a Subroutine is matched against the
                    // user defined macro entries.
                    if (!pgInfo.Exists(item => (item.Type == ProgramInfo.Types.UserDefineMacro) && (item.NewNumber == program.ID)))
                    {
                        continue;
                    }
                }
                foreach (var rung in program.AllRungs)
                {
                    foreach (var element in rung.RungElementList)
                    {
                        int programLinkArg;
                        ProgramInfo.Types programLinkType;
                        // The coil type decides which operand holds the called program number and
                        // which entry type it refers to; any other coil type continues with the
                        // next element.
                        int uniteTrue = element.GetCoilType();
                        switch (uniteTrue)
                        {
                            // Types 1129 and 1130 carry a subroutine number in operand 1, 1131
                            // carries one in operand 2, and 1500 carries a user defined macro
                            // number in operand 1.
                            case 1129:
                            case 1130:
                                programLinkArg = 1;
                                programLinkType = ProgramInfo.Types.Subroutine;
                                break;
                            case 1131:
                                programLinkArg = 2;
                                programLinkType = ProgramInfo.Types.Subroutine;
                                break;
                            case 1500:
                                programLinkArg = 1;
                                programLinkType = ProgramInfo.Types.UserDefineMacro;
                                break;
                            default:
                                continue;
                        }
                        // Only operands written as decimal constants are remapped; operands of any
                        // other type keep their value.
                        if (GlobalFunctions.GetOperandType(element.GetOperand(programLinkArg).AllocationNumber) == EnumOperandTypes.Decimal)
                        {
                            int address = GlobalFunctions.GetAllocationNumberValue(element.GetOperand(programLinkArg).AllocationNumber);
                            // -1 from GetAllocationNumberValue is treated as no usable number and
                            // leaves the operand alone.
                            if (address != -1)
                            {
                                // The match is on entry type and OldNumber; for example a selected
                                // subroutine with OldNumber 3 and NewNumber 7 turns an operand "3"
                                // into "7", while calls to programs not imported keep their
                                // numbers.
                                int matchIndex = pgInfo.FindIndex(item => item.Type == programLinkType && item.OldNumber == address);
                                if (matchIndex != -1)
                                {
                                    OperandStruct operand = element.GetOperand(programLinkArg);
                                    ProgramInfo info = pgInfo[matchIndex];
                                    operand.AllocationNumber = info.NewNumber.ToString();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false without changes when the file does not exist or the user declines to close
        /// the current project; any exception after that is shown in a message box and also gives
        /// false.
        /// </summary>
        public bool OpenLadderFile(string ladderFileName)
        {
            if (!File.Exists(ladderFileName))
            {
                return false;
            }

            if (!mainForm.CloseProject(CloseReason.UserClosing))
            {
                return false;
            }
            try
            {
                ISerializer serializer = null;

                // The ladder and a symbol table with ID 0 are created fresh; the table gets the
                // page's DiagramID once the page exists.
                ILadder ladder = new Ladder();
                ISymbolTable symbolTable = CreateSymbolTable(0);
                serializer = new LadderSerialiser();

                //Reset the flag to default value.
                bool ladderFileOpenedSuccessfully = false;

                // The picked file is copied into a new working directory, and the serializer reads
                // the copy at ladderFileFullPath, not the picked file.
                string _destinationFolder = CreateWorkingDirectory();
                string ladderFileFullPath = string.Empty;
                LadderEditorPage ladderEditorPage = null;

                //Clear the info window messages on file open
                InitializeInfoWindowMessageList();

                CopyLadderFileToWorkingFolder(ladderFileName, _destinationFolder);

                ladderFileFullPath = GlobalFunctions.AppendDirectorySeparator(_destinationFolder) + Path.GetFileName(ladderFileName);

                //Read ladder
                if (serializer.ReadLadderDiagram(ladderFileFullPath, ref symbolTable, ladder))
                {
                    if (ladder == null)
                    {
                        return false;
                    }
                    ladderFileOpenedSuccessfully = true;
                    // OnNewProgram builds the page for the loaded ladder; the page is then taken
                    // from the active document, or from document -1 when the active one is not a
                    // LadderEditorPage.
                    OnNewProgram(false, ladder, string.Empty, Array.Empty<bool>());

                    ladderEditorPage = mainForm.GetActiveDocument() is LadderEditorPage ? (LadderEditorPage)mainForm.GetActiveDocument() : (LadderEditorPage)mainForm.FindDocument(-1);
                    ladderEditorPage.TemporaryFolderPath = _destinationFolder;
                    // Any table already registered under the page's DiagramID is removed before
                    // the loaded table is added under that ID.
                    symbolTable.SymbolTableID = ladderEditorPage.DiagramID;
                    mainForm.TagManager.DeleteSymbolTable(ladderEditorPage.DiagramID);
                    mainForm.TagManager.AddSymbolTable(symbolTable);
                    // The tag editing controls and global tag text box are pointed at the table
                    // registered under ID -1.
                    TagGridTextBoxXEditControl.SymbolTable = mainForm.TagManager.GetSymbolTable(-1);
                    TagGlobalVariablesManager.InitializeTagTextBox(mainForm.TagManager.GetSymbolTable(-1));
                    TagDataGridView.SymbolTable = mainForm.TagManager.GetSymbolTable(-1);

                    ladder.GetPlc().SymbolTable = symbolTable;
                    // The main screen is registered with graphics and bounds from the active
                    // document and the loaded ladder.
                    mainForm.ScreenManager.AddMainScreen(ladderEditorPage.DiagramID, mainForm.GetActiveDocument().CreateGraphics(), ladderEditorPage.ClientRectangle, ladder);

                    mainForm.ScreenManager.SetModifiedFlag((mainForm.GetActiveDocument() as LadderEditorPage).DiagramID, false);
                    mainForm.ProjectWindow.UpdateOperandDataNode();

                    #region Custom Monitor
                    // Custom monitor data is read from the same working copy; null means there is
                    // none and nothing is added.
                    ICustomMonitorDataList customMonitorDataList = serializer.ReadCustomMonitorData(ladderFileFullPath, true);
                    if (customMonitorDataList != null)
                    {
                        ladder.AddCustomMonitorDataList(customMonitorDataList);
                        RebuildAllCustomMonitorMenuItems();
                        // The monitor name counter is raised by the number of loaded monitors, so
                        // later new monitors get names after them.
                        mainForm.ScreenManager.GetProgram(ladderEditorPage.DiagramID).IncrementCustomMonitorNameCount(customMonitorDataList.Count);
                    }
                    #endregion
                    lastOpenedFileExtension = ".ldr";
                }
                else
                {
                    ladderFileOpenedSuccessfully = false;
                }
                if (ladderEditorPage != null && ladderFileOpenedSuccessfully)
                {
                    // The page path becomes the full path of the .pjw file beside the picked file,
                    // and the ladder's SavedFilePath follows it.
                    string pjwFile = Path.ChangeExtension(ladderFileName, ".pjw");
                    ladderEditorPage.FilePath = Path.GetFullPath(pjwFile);
                    ladderEditorPage.Text = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");
                    ladder.SavedFilePath = ladderEditorPage.FilePath;
                    UpdateCrossReferenceDialog();
                }
                // ladder was created above and is not reassigned, so these settings are applied
                // whether or not reading succeeded.
                if (ladder != null)
                {
                    //Get Comment Download Settings
                    ladder.SetCommentDownloadSetting(0, GetCommentDownloadSettings("Comment Download TagsComments", 1));
                    // Each slot is filled from an option name plus a second argument of 1 or 0;
                    // slot 11 is set to true without reading any option.
                    ladder.SetCommentDownloadSetting(2, GetCommentDownloadSettings("Comment Download RungComments", 1));
                    ladder.SetCommentDownloadSetting(3, GetCommentDownloadSettings("Comment Download CustomMonitors", 0));
                    ladder.SetCommentDownloadSetting(4, GetCommentDownloadSettings("Comment Download FileName", 0));
                    ladder.SetCommentDownloadSetting(5, GetCommentDownloadSettings("Comment Download Bookmarks", 0));
                    ladder.SetCommentDownloadSetting(7, GetCommentDownloadSettings("Comment Download RemoteHostList", 1));
                    ladder.SetCommentDownloadSetting(8, GetCommentDownloadSettings("Comment Download EmailAddressBook", 1));
                    ladder.SetCommentDownloadSetting(11, true);

                    ladder.SetCommentDownloadSetting(12, GetCommentDownloadSettings("CommentDownloadEDS", 1));
                    ladder.SetDownloadCommentStatus(GetCommentDownloadSettings("Download Comment", 1));
                }


                if (ladderFileOpenedSuccessfully)
                {
                    // Files opened when the invoker is NotationBuilder are not added to the file
                    // history.
                    if (mainForm.Invoker != TALVINIAApplications.NotationBuilder)
                    {
                        mainForm.AddToFileHistory(ladderFileName);
                    }

                    if (ladderEditorPage != null)
                    {
                        // The tag file is named after the page's .pjw file, given a .tag
                        // extension, placed in the working folder and written from the loaded
                        // symbol table.
                        string tageFilePath = ladderEditorPage.TemporaryFolderPath + Path.GetFileName(ladderEditorPage.FilePath);

                        tageFilePath = Path.ChangeExtension(tageFilePath, ".tag");
                        serializer.WriteSymbolFile(tageFilePath, symbolTable);
                    }

                    // This marks the page modified, replacing the cleared flag set when the main
                    // screen was added.
                    SetModifiedFlag(ladderEditorPage.DiagramID, true);
                    mainForm.EnableOnlineEditButton();
                    mainForm.ProjectWindow.SetFileName(ladderEditorPage.FilePath);
                    mainForm.SetMainContextMenuBarEnableDisable(true);
                    mainForm.SetMonitoringContextMenuBarEnableDisable(true);
                                        
                    // Split, join, column and disabled-rung states are refreshed only outside
                    // Monitor and Simulation modes.
                    if (mainForm.EditorMode != EnumEditorMode.Monitor && mainForm.EditorMode != EnumEditorMode.Simulation)
                    {
                        bool isValidSplit = ((IProgram)ladder).IsValidSplitPosition();
                        bool isValidJoin = ((IProgram)ladder).IsValidJoinPosition();
                        mainForm.SetSplitJoinRungState(isValidSplit, isValidJoin);
                        mainForm.SetNoOfColumnControlState(WindLDROptionsData.LadderPreferences.IsRPRFixed);
                        mainForm.UpdateDisableRungState();
                    }

                    mainForm.IsFileNew = false;
                    
                    InitializeTagCommentEditor(ladder, AutoCommentImport.AllowAutoImport);

                    //Update the Toolbar
                    mainForm.ToolBarService.SetRungInfo();
                    // Global flags are taken from the loaded PLC settings so operand handling
                    // matches the new project.
                    GlobalFunctions.IsEnableExtraDataRegister = ladder.GetPlc().IsD10000Enabled();
                    RefreshWCFOperandCombo();

                    //When the project is saved and you move tabs, the export dialog is not opened, so the following process is changed.
                    ResetConnectionAndProtocol();

                    if (Instance.IsPLCSupportsCustomHTML())
                    {
                        Instance.CreateCustomHTMLRootFolder(ladder);
                    }

                    if (PLCTypeDependentFunctionality.Instance.SupportsScript())
                    {
                        // The script service is created and prepared from the INI function list
                        // only once and then reused; the script folder is created on every
                        // successful open.
                        if (mainForm.ScriptService == null)
                        {
                            INIFile scriptINIFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath) as INIFile;
                            mainForm.ScriptService = ScriptService.Instance;
                            mainForm.ScriptService.PrepareScriptManager(scriptINIFile.ReadValue("Display", "ScriptFunctionList", true));
                        }
                        CreateScriptFolder(ladder);
                    }
                }

                //got this flag while open the project
                if (PLCTypeDependentFunctionality.Instance.Supports32BitDataStorageSettingsForDeviceSettingsOfFAS())
                {
                    // The endian flag is set even when reading failed; PLC types without this
                    // setting always get true.
                    GlobalFunctions.IsEndianUpperWord = ladder.GetPlc().GetFunctionAreaSettings().IsEndianUpperWord;
                }
                else
                {
                    GlobalFunctions.IsEndianUpperWord = true;
                }

                return ladderFileOpenedSuccessfully;
            }
            catch (Exception ex)
            {
                // The exception text is shown with an empty caption and the method reports
                // failure.
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}

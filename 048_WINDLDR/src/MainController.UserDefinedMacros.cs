/*
 * Manages the project's programs from the main window: it opens the main program page, and it
 * creates, renames and deletes subroutines and user-defined macros, both in the ladder model and
 * in the files beside the project. Each action gets the main ladder from the screen manager and
 * changes the ladder model. It then updates the screen manager's views and undo/redo stacks,
 * renames or deletes the matching files in the "Subroutines" or "UserDefinedMacros" folder, sets
 * the modified flag and redraws the project tree. Macro dialogs report create, update and delete
 * actions back through events handled here. UMACRO calls in the main program and subroutines are
 * recounted to number their instances, and are rebuilt when a macro's argument count changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;
using WindLDR.ScreenEntityManager;
using WindLDR.DialogManager;
using WindLDR.Globals.WindLDROptions;
using WindLDR.DataClasses;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.MessageHandler;
using WindLDR.MonitorSimulationManager;
using System.Linq;

namespace WINDLDR
{
    public partial class MainController
    {
        /// <summary>
        /// Opens or brings forward the tab of the main program. It does nothing when the screen
        /// manager has no main program. A page is built only when no document with the ladder's ID
        /// is open yet; otherwise the open one is just activated.
        /// </summary>
        public void ShowMainProgramPage()
        {
            try
            {
                ILadder mainLadder = mainForm.ScreenManager.GetMainProgram();
                CommonClasses.LDRDocument activeChildForm = (mainLadder != null) ? mainForm.FindDocument(mainLadder.ID) : null;

                if (mainLadder != null)
                {
                    if (activeChildForm == null)
                    {
                        // Controls that need an open document are switched on only when no
                        // document is open, which is the case while this is the first page.
                        if (mainForm.GetActiveDocument() == null)
                        {
                            mainForm.EnableDisableControlForCloseAll(true);
                        }
                        
                        // The steps that follow prepare the new page: show its tab, set the menus
                        // and toolbars for it, and give it fresh undo and redo stacks keyed by the
                        // page's DiagramID.
                        activeChildForm = AddMainProgram(mainLadder);
                        mainForm.ShowTabPage(activeChildForm);
                        mainForm.UpdateDisableRungState();
                        mainForm.SetMainContextMenuBarEnableDisable(true);
                        mainForm.SetMonitoringContextMenuBarEnableDisable(true);
                        // A page that has just been opened has no unsaved changes, so saving
                        // starts out disabled.
                        mainForm.EnableSaveButton(false);
                        mainForm.MainContextMenuBar.SetContextMenuEx(activeChildForm, mainForm.ToolBarService.ContextMenu);
                        mainForm.ScreenManager.CreateNewUndoAndRedoStack(activeChildForm.DiagramID);
                        mainForm.EnableDisableUndoRedoToolstripButtons();
                        mainForm.SetStatusBarContextMenu(true);
                        ToolBarService.Instance.SetRungInfo();

                        mainForm.InitMainFormForWCF();

                        // Split, join and the column-count control apply only while editing, so
                        // they are left alone in monitor and simulation mode.
                        if (mainForm.EditorMode != EnumEditorMode.Monitor && mainForm.EditorMode != EnumEditorMode.Simulation)
                        {
                            bool isSplitPosition = mainLadder.IsValidSplitPosition();
                            bool isJoinPosition = mainLadder.IsValidJoinPosition();

                            bool IsRPRFixed = WindLDROptionsData.LadderPreferences.IsRPRFixed;
                            mainForm.SetSplitJoinRungState( isSplitPosition, isJoinPosition );
                            mainForm.SetNoOfColumnControlState(WindLDROptionsData.LadderPreferences.IsInputNoOfColumns);
                        }
                    }

                    // This runs for both a new page and one that was already open, so focus always
                    // ends on the main program's window.
                    activeChildForm.Activate();
                    activeChildForm.Invalidate();
                    User32.SetFocus(activeChildForm.Handle);
                }
            }
            catch (Exception exc)
            {
                // Any failure in building the page is shown to the user as an error box, and the
                // method returns normally.
                MessageBox.Show(exc.Message, xmlResourceManager.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
         
            }
        }

        /// <summary>
        /// Builds a main program page for the ladder and registers its screen with the screen
        /// manager using the page's graphics and client area. It also copies the current editor
        /// mode to the new screen. It neither shows the page nor sets its menus;
        /// ShowMainProgramPage does that.
        /// </summary>
        public LadderEditorPage AddMainProgram( ILadder ladder )
        {            
            LadderEditorPage mainProgramPage = new MainProgramPage();
            mainProgramPage.Text = xmlResourceManager.GetMLString("MAIN_PROGRAM_0");
            // WindLDRDB2N-280/WindLDRDB2N-307 use dummy ladder Id.
            mainProgramPage.DiagramID = -1;
            mainProgramPage.IsNewProject = false;
            // DirectoryInfo on a file path gives that file's parent folder. For a ladder file at
            // "C:\Proj\a.pjw", the temporary folder is therefore "C:\Proj".
            mainProgramPage.TemporaryFolderPath = (new DirectoryInfo(ladder.FileName)).Parent.FullName;
            mainProgramPage.FilePath = ladder.SavedFilePath;
            mainForm.ScreenManager.AddMainScreen( ladder.ID, mainProgramPage.CreateGraphics(), mainProgramPage.ClientRectangle, ladder );
            mainForm.ScreenManager.SetEditorMode(ladder.ID, mainForm.EditorMode);

            return mainProgramPage;
        }

        /// <summary>
        /// Asks for the number and comment of a new subroutine and creates it if the user confirms.
        /// The dialog starts with the ladder's next free number and a localized "Subroutine"
        /// comment.
        /// </summary>
        internal void ShowNewSubroutineDialog()
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            int subroutineNumber = ladder.NextSubroutineNumber;
            string subroutineComment = xmlResourceManager.GetMLString("SUBROUTINE", "Subroutine");
            // The limit is checked before the dialog opens. Once the count has reached
            // MaximumSupportedSubroutines, the user only sees the error and nothing is created.
            if (ladder.Subroutines.Count >= ladder.MaximumSupportedSubroutines)
            {
                string msg = xmlResourceManager.GetMLString("NO_OF_SUBROUTINES_EXCEEDS_THE_MAX_LIMIT", "The number of subroutines exceeds the maximum.");
                string title = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                IDialogManager dialog = new dialogManager();
                bool isProtected = false;
                string password = string.Empty;
                // The dialog writes the chosen number, comment, protection flag and password back
                // through the ref arguments. These values are used only when it returns true.
                if (dialog.ShowEditSubroutineInfoDialog( mainForm, ladder, ref subroutineNumber, ref subroutineComment, false, ref isProtected, ref password ))
                {
                    CreateNewSubroutine( subroutineNumber, subroutineComment, isProtected, password );
                }

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, xmlResourceManager.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Edits the number, comment and protection of an existing subroutine. The new values are
        /// applied to the ladder, to the screen manager's view and undo/redo stacks, to any open
        /// tab and to the subroutine's files on disk.
        /// </summary>
        internal void ShowRenameSubroutineDialog( int oldSubroutineNo )
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            ISubroutine sr = ladder.GetSubroutine( oldSubroutineNo );

            // The dialog works with external numbers, so the internal number is converted for it
            // here and converted back to internal after it closes.
            int currentSubroutineNo = Subroutine.ConvertToExternalNo( oldSubroutineNo );
            string currentSubroutineComment = sr.Name;
            bool currentIsProtected = sr.IsProtected;
            string currentPassword = sr.Password;
            // The file path is built from the display text before the rename, while it still names
            // the file on disk. After RenameSubroutine it would give the new name.
            string strSRName = ladder.GetSubroutine( oldSubroutineNo ).DisplayText + ".sub";
            string srFile = Path.GetDirectoryName( ladder.FileName ) + "\\Subroutines\\" + strSRName;

            try
            {
                IDialogManager dialog = new dialogManager();
                if ( dialog.ShowEditSubroutineInfoDialog( mainForm, ladder, ref currentSubroutineNo,
                    ref currentSubroutineComment, true, ref currentIsProtected, ref currentPassword ) )
                {
                    int newSubroutineNo = Subroutine.ConvertToInternalNo( currentSubroutineNo );
                    ladder.RenameSubroutine( oldSubroutineNo, newSubroutineNo, currentSubroutineComment );
                    sr.IsProtected = currentIsProtected;
                    sr.Password = currentPassword;
                    // The view and both undo/redo stacks are still found under the old number, so
                    // they are retagged with the new one. Otherwise undo on the renamed page would
                    // look under a number that no longer exists.
                    mainForm.ScreenManager.UpdateDiagramID( oldSubroutineNo, newSubroutineNo );
                    mainForm.ScreenManager.GetUndoStack( oldSubroutineNo ).LadderDiagramID = newSubroutineNo;
                    mainForm.ScreenManager.GetRedoStack( oldSubroutineNo ).LadderDiagramID = newSubroutineNo;
                    try
                    {
                        CommonClasses.LDRDocument document = mainForm.FindDocument( oldSubroutineNo );
                        if ( document != null )
                        {
                            document.DiagramID = newSubroutineNo;
                            // The subroutine is fetched again under its new number so that the tab
                            // shows its updated display text.
                            sr = ladder.GetSubroutine( newSubroutineNo );
                            document.Text = sr.DisplayText;
                            document.FilePath = sr.DisplayText;
                        }
                        if ( File.Exists( srFile ) )
                        {
                            // The renamed file is called "<new number> <comment>.sub", with the
                            // new internal number. A matching ".bmk" file is renamed only if it
                            // exists; if there is no ".sub" file, no file is touched.
                            string strModifiedFile = Path.GetDirectoryName( srFile ) + "\\" + newSubroutineNo + " " + currentSubroutineComment + ".sub";
                            File.Move( srFile, strModifiedFile );
                            string strBMK = Path.ChangeExtension( srFile, ".bmk" );
                            string strModifiedBmk = Path.GetDirectoryName( srFile ) + "\\" + newSubroutineNo + " " + currentSubroutineComment + ".bmk";
                            if ( File.Exists( strBMK ) )
                            {
                                File.Move( strBMK, strModifiedBmk );
                            }
                        }
                        // The ladder was renamed before this block, so the project is flagged
                        // modified and the tree refreshed in both branches. The catch does the
                        // same before it reports a failed file move.
                        SetModifiedFlag( -1, true );
                        mainForm.ProjectWindow.UpdateAllProgramNodes();
                        ladder.IsCRDataUpdateRequired = true;
                    }
                    catch ( Exception innerExc )
                    {
                        SetModifiedFlag( -1, true );
                        mainForm.ProjectWindow.UpdateAllProgramNodes();
                        ladder.IsCRDataUpdateRequired = true;
                        MessageBox.Show( innerExc.Message, xmlResourceManager.GetMLString( "IDS_ERROR", "Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
                    }
                }
            }
            catch ( Exception exc )
            {
            }
        }

        /// <summary>
        /// After the user confirms, deletes every subroutine: open tabs, ladder entries, views and
        /// every file in the project's "Subroutines" folder. If the user cancels, only the project
        /// tree is refreshed.
        /// </summary>
        internal void DeleteAllSubroutines()
        {
            try
            {
                ILadder ladder = mainForm.ScreenManager.GetMainProgram();
                DirectoryInfo directory = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(
                    Path.GetDirectoryName(ladder.FileName)) + "Subroutines");

                string msg = xmlResourceManager.GetMLString("SUBROUTINE_DELETE_ALL", "All subroutines in the project will be deleted. OK to continue?");
                string title = xmlResourceManager.GetMLString("SUBROUTINE", "Subroutine");
                DialogResult result = MessageBox.Show(msg, title,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result.Equals(DialogResult.OK))
                {
                    // Open tabs are disposed while the subroutine list is still full. After
                    // RemoveAllSubroutines the IDs to look them up would be gone.
                    foreach (ISubroutine sr in ladder.Subroutines)
                    {
                        CommonClasses.LDRDocument document = mainForm.FindDocument(sr.ID);
                        if (document != null)
                            document.Dispose();
                    }
                    // Views and files are removed only when the ladder reports that it removed the
                    // subroutines.
                    if (ladder.RemoveAllSubroutines())
                    {
                        mainForm.ScreenManager.DeleteAllSubroutineView();
                        SetModifiedFlag(-1, true);
                        mainForm.ProjectWindow.UpdateAllProgramNodes();
                        // If the folder does not exist, GetFiles throws and the outer catch reports
                        // it. The modified flag and tree are already updated by then.
                        foreach (FileInfo file in directory.GetFiles())
                        {
                            file.Delete();
                        }
                    }
                    // The project is flagged modified after OK is confirmed, even when
                    // RemoveAllSubroutines returned false.
                    SetModifiedFlag(-1, true);                    
                }
                
                mainForm.ProjectWindow.UpdateAllProgramNodes();
            }
            catch (Exception exc)
            {
                Console.WriteLine("Problem while deleting all subroutines.");
                MessageBox.Show(exc.Message, xmlResourceManager.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks the user to confirm, then deletes one subroutine by its internal number; the prompt
        /// shows the external number. A failure is only written to the console, with no message
        /// box.
        /// </summary>
        internal void DeleteSubroutine(int subroutineNumber)
        {
            try
            {
                String msg = xmlResourceManager.GetMLString("SUBROUTINE_DELETE", "The subroutine {0} will be deleted. OK to continue?");
                msg = String.Format(msg, Subroutine.ConvertToExternalNo(subroutineNumber));
                string title = xmlResourceManager.GetMLString("SUBROUTINE", "Subroutine");
                DialogResult result = MessageBox.Show(msg, title,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (DialogResult.OK == result)
                {
                    DeleteSubroutineSub(subroutineNumber);
                    SetModifiedFlag(-1, true);
                    mainForm.ProjectWindow.UpdateAllProgramNodes();
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine("Problem while deleting subroutine.");
            }
        }

        /// <summary>
        /// Removes one subroutine without asking. It removes the ladder entry, the view, the open
        /// tab and every file in the "Subroutines" folder whose base name matches the stored entry.
        /// Unknown numbers are ignored. Callers set the modified flag and refresh the tree.
        /// </summary>
        internal void DeleteSubroutineSub(int subroutineNumber)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            DirectoryInfo directory = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(
                Path.GetDirectoryName(ladder.FileName)) + "Subroutines");

            if (ladder.SubroutineInfoList.ContainsKey(subroutineNumber))
            {
                // The file base name is read while the entry is still in SubroutineInfoList,
                // before RemoveSubroutine runs.
                string fileName = ladder.SubroutineInfoList[subroutineNumber].ToString();
                if (ladder.RemoveSubroutine(subroutineNumber))
                {
                    mainForm.ScreenManager.DeleteLadderView(subroutineNumber);
                    CommonClasses.LDRDocument document = mainForm.FindDocument(subroutineNumber);
                    if (document != null)
                        document.Dispose();

                    // The ".*" pattern removes all files with that base name, such as the ".sub"
                    // file and its ".bmk" file.
                    foreach (FileInfo file in directory.GetFiles(fileName + ".*"))
                    {
                        file.Delete();
                    }
                }
            }
        }

        #region UserDefinedMacro
        /// <summary>
        /// Opens the macro argument dialog with the next free macro number preselected, as from the
        /// main window. Both caller flags are false, and the chosen number is not used.
        /// </summary>
        private void ShowNewUserDefineMacroDialog()
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();

            int afterUserDefineMacroNumber; 
            bool isCallingProjectWindow = false;
            bool isCallingUMACROInstruction = false;

            // The ladder gives the next number in internal form, and the dialog takes external
            // numbers.
            int externalMacroNo = UserDefineMacro.ConvertToExternalNo(ladder.NextUserDefineMacroNumber);
            ShowNewUserDefinedMacroArgumentDialog(externalMacroNo, out afterUserDefineMacroNumber, isCallingProjectWindow, isCallingUMACROInstruction);
        }

        /// <summary>
        /// Opens the macro dialog for a UMACRO instruction's macro number. If that macro exists,
        /// its existing arguments are edited; otherwise the new-macro dialog opens with that number
        /// preselected. The result and the chosen number come from whichever dialog ran.
        /// </summary>
        public bool ShowEditUserDefinedMacroArgumentDialog(int nowExternalMacroNo, out int afterExternalMacroNo)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            int nowInternalMacroNo = UserDefineMacro.ConvertToInternalNo(nowExternalMacroNo);
            bool isCallingProjectWindow = false;
            bool isCallingUMACROInstruction = true;

            if (ladder.UserDefineMacroInfoList.ContainsKey(nowInternalMacroNo))
            {
                bool bRet = ShowExistArgumentsUserDefineMacroDialog(nowExternalMacroNo, out afterExternalMacroNo, isCallingProjectWindow, isCallingUMACROInstruction);
                return bRet;
            }
            else
            {
                bool bRet = ShowNewUserDefinedMacroArgumentDialog(nowExternalMacroNo, out afterExternalMacroNo, isCallingProjectWindow, isCallingUMACROInstruction);
                return bRet;
            }
        }
        /// <summary>
        /// Shows the macro argument dialog in create mode, unless the macro count has already
        /// reached MaximumSupportedUserDefineMacros. Returns false when the limit is reached or the
        /// dialog is cancelled. Returns true on OK.
        /// </summary>
        public bool ShowNewUserDefinedMacroArgumentDialog(int externalMacroNo, out int afterExternalMacroNo, bool isCallingProjectWindow, bool isCallingUMACROInstruction)   
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            // The output is set first, so the early returns give back the number that was passed
            // in.
            afterExternalMacroNo = externalMacroNo;

            if (ladder.UserDefineMacros.Count >= ladder.MaximumSupportedUserDefineMacros)
            {
                string msg = xmlResourceManager.GetMLString("NO_OF_USERDEFINEMACROS_EXCEEDS_THE_MAX_LIMIT", "The number of user-defined macros exceeds the maximum.");
                string title = xmlResourceManager.GetMLString("IDS_ERROR", "Error");
                MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            UserDefineMacroArgumentDialog dlg;
            dlg = new UserDefineMacroArgumentDialog(ladder, mainForm.TagManager);
            dlg.SetSelectingMacroNo(externalMacroNo);
            // Create, update and delete are carried out while the dialog is still open, through
            // these handlers. Closing the dialog only reports the final selection.
            dlg.CreateUserDefinedMacroEvent += new UserDefineMacroArgumentDialog.EventCreateUserDefinedMacro(OnCreateUserDefinedMacro);
            dlg.UpdateUserDefinedMacroEvent += new UserDefineMacroArgumentDialog.EventUpdateUserDefinedMacro(OnUpdateUserDefinedMacro);
            dlg.DeleteUserDefinedMacroEvent += new UserDefineMacroArgumentDialog.EventDeleteUserDefinedMacro(OnDeleteUserDefinedMacro);
            // A call from the project window stops the dialog from changing its macro list.
            dlg.IsProhibitedChangingMacroList = (isCallingProjectWindow) ? true : false;
            dlg.IsCallingUMACROInstruction = (isCallingUMACROInstruction) ? true : false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                afterExternalMacroNo = dlg.GetSelectingMacroNo();
                // A selection of -1 means no macro is selected. The dialog still returns true, but
                // the macro sheet is not moved.
                if (afterExternalMacroNo != -1)
                {
                    mainForm.UserDefinedMacroSheet.SetUserDefinedMacroListNo(UserDefineMacro.ConvertToInternalNo(afterExternalMacroNo));
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called when the [Create] button on the argument dialog is pressed.
        /// Creates a new user-defined macro from the argument data entered in the dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnCreateUserDefinedMacro(UserDefineMacroArgumentDialog sender, EventArgUserDefineMacroArgumentDialog e)
        {
            // The dialog's argument data is read into these locals. If GetArgumentData returns
            // false, nothing is created.
            int externalMacroNo;
            string userDefinedMacroName;
            bool isProtected;
            string password;

            int argumentNum = 0;
            int[] argDeviceType = null;

            if(!sender.GetArgumentData(e.SelectionInternalMacroNo, out externalMacroNo, 
                out userDefinedMacroName, out isProtected, out password,
                out argumentNum, out argDeviceType))
            {
                return;
            }

            int next_externalMacroNo = sender.GetSelectingMacroNo();
            // Both numbers are external. Whether the page opens after creation depends on whether
            // the dialog's current selection is the macro being created. For example, if the
            // event's internal number converts to external 3 and the dialog selects 3, bShow is
            // true.
            int next_internalMacroNo = UserDefineMacro.ConvertToExternalNo(e.SelectionInternalMacroNo);

            bool bShow = false;
            if(next_externalMacroNo == next_internalMacroNo)
            {
                bShow = true;
            }

            // The converted number is passed as the macro number, and the macro's argument device
            // types come from the dialog.
            CreateNewUserDefineMacro(next_internalMacroNo, userDefinedMacroName, isProtected, password, argDeviceType, bShow);
            mainForm.ProjectWindow.UpdateAllProgramNodes();
        }

        /// <summary>
        /// Applies an edited macro from the dialog, which may have moved it from one number to
        /// another. Views, undo/redo stacks, files, the ladder entry and any open tab move to the
        /// selected number. Then every UMACRO call to the macro is rebuilt to match its argument
        /// count.
        /// </summary>
        protected void OnUpdateUserDefinedMacro(UserDefineMacroArgumentDialog sender, EventArgUserDefineMacroArgumentDialog e)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();

            int selectionInternalMacroNo = e.SelectionInternalMacroNo;
            int[] argDeviceType;
            int argumentNum;
            string userDefinedMacroName;
            bool isProtected;
            string password;
            int oldUserDifinedMacroNo;

            // GetArgumentData returns the macro's previous internal number in
            // oldUserDifinedMacroNo. The event's number is the target.
            if (!sender.GetArgumentData(selectionInternalMacroNo, out oldUserDifinedMacroNo, 
                out userDefinedMacroName, out isProtected, out password,
                out argumentNum, out argDeviceType))
            {
                return;
            }

            // Macro files are named by external number, so both the old and the target number are
            // converted. For example, external 5 gives "5.umacro".
            int newUserDifinedMacroNoE = UserDefineMacro.ConvertToExternalNo(oldUserDifinedMacroNo);
            int newInternalMacroNoE = UserDefineMacro.ConvertToExternalNo(selectionInternalMacroNo);

            // ScreenManager part
            mainForm.ScreenManager.UpdateDiagramID(oldUserDifinedMacroNo, selectionInternalMacroNo);
            // The stacks are still keyed by the old number. They are retagged with the target so
            // that undo and redo keep working on the moved page.
            mainForm.ScreenManager.GetUndoStack(oldUserDifinedMacroNo).LadderDiagramID = selectionInternalMacroNo;
            mainForm.ScreenManager.GetRedoStack(oldUserDifinedMacroNo).LadderDiagramID = selectionInternalMacroNo;

            // File update
            string Ufilepath = Path.GetDirectoryName(ladder.FileName) + "\\" + "UserDefinedMacros" + "\\" + newUserDifinedMacroNoE.ToString() + ".umacro";
            // The ".umacro" file is renamed to the target number only if it exists. Its ".bmk"
            // file is moved along with it when present.
            if (File.Exists(Ufilepath))
            {
                string newUserDefinedFile = Path.GetDirectoryName(ladder.FileName) + "\\" + "UserDefinedMacros" + "\\" + newInternalMacroNoE.ToString() + ".umacro";
                File.Move(Ufilepath, newUserDefinedFile);

                string oldBMKFile = Path.GetDirectoryName(ladder.FileName) + "\\" + "UserDefinedMacros" + "\\" + newUserDifinedMacroNoE.ToString() + ".bmk";
                string newBMKFile = Path.GetDirectoryName(ladder.FileName) + "\\" + "UserDefinedMacros" + "\\" + newInternalMacroNoE.ToString() + ".bmk";
                if (File.Exists(oldBMKFile))
                {
                    File.Move(oldBMKFile, newBMKFile);
                }
            }


            // Ladder part
            ladder.RenameUserDefineMacro(oldUserDifinedMacroNo, selectionInternalMacroNo, userDefinedMacroName);
            // The macro is read back under its target number after RenameUserDefineMacro, so the
            // tab text below uses the renamed entry.
            IUserDefineMacro newUserDefineMacro = ladder.GetUserDefineMacro(selectionInternalMacroNo);

            CommonClasses.LDRDocument document = mainForm.FindDocument(oldUserDifinedMacroNo);
            if (document != null)
            {
                document.DiagramID = selectionInternalMacroNo;
                document.Text = newUserDefineMacro.DisplayText;
                document.FilePath = newUserDefineMacro.DisplayText;
            }

            // Name, protection, password and argument device types are set on the renamed macro.
            // UpdateTabPageForUmacro reads the new argument count from here, so these must be
            // assigned first.
            newUserDefineMacro.Name = userDefinedMacroName;
            newUserDefineMacro.IsProtected = isProtected;
            newUserDefineMacro.Password = password;
            newUserDefineMacro.ArgumentDeviceType = argDeviceType;

            SetModifiedFlag(-1, true);
            mainForm.ProjectWindow.UpdateAllProgramNodes();

            // Rebuilds the UMACRO calls in the main program and subroutines against the updated
            // argument count. It throws if the target number is not a registered macro.
            UpdateTabPageForUmacro(selectionInternalMacroNo);
            mainForm.GetActiveDocument()?.Invalidate();
            RefreshPropertySheet();

            // Setting this flag requests a CR data update for the changed macro.
            ladder.IsCRDataUpdateRequired = true;
        }

        /// <summary>
        /// Deletes the macro selected in the dialog without a second prompt. Then it flags the
        /// project modified and refreshes the tree.
        /// </summary>
        protected void OnDeleteUserDefinedMacro(UserDefineMacroArgumentDialog sender, EventArgUserDefineMacroArgumentDialog e)
        {
            DeleteUserDefinedMacroSub(e.SelectionInternalMacroNo);
            SetModifiedFlag(-1, true);
            mainForm.ProjectWindow.UpdateAllProgramNodes();
        }

        /// <summary>
        /// Looks for a "&lt;number&gt; &lt;name&gt;" line whose number text equals the file's base
        /// name, and returns that number and the text after the first space. For example,
        /// "C:\M\12.umacro" with the line "12 Pump" gives 12 and "Pump". When no line matches, it
        /// returns false with -1 and an empty name.
        /// </summary>
        private bool GetUserDefinedMacroNoAndName(string userDefinedMacroFileName, List<string> importLists, out int outpMacroNo, out string outpMacroName)
        {
            outpMacroNo = -1;                   // Not in the list
            outpMacroName = string.Empty;

            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(userDefinedMacroFileName);

            bool bResult = false;
            foreach(string lineSource in importLists)
            {
                // Each line must contain a space. With none, IndexOf gives -1 and Substring throws
                // ArgumentOutOfRangeException.
                string targetName = lineSource.Substring(0, lineSource.IndexOf(' ', 0));
                string comment = lineSource.Substring(targetName.Length + 1);

                int no;
                // Only numeric names can match, and the first matching line wins.
                if(fileNameWithoutExtension == targetName && int.TryParse(targetName, out no))
                {
                    outpMacroNo = no;
                    outpMacroName = comment;
                    bResult = true;
                    break;
                }
            }

            return bResult;
        }
        #endregion


        /// <summary>
        /// Called from the UMACRO intrucction
        /// </summary>
        /// <param name="nowExternalMacroNo"></param>
        /// <param name="afterExternalMacroNo"></param>
        internal bool ShowExistArgumentsUserDefineMacroDialog(int nowExternalMacroNo, out int afterExternalMacroNo, bool isCallingProjectWindow, bool isCallingUMACROInstruction)
        {
            // Opens the argument dialog for a macro that already exists, selecting it by external
            // number. An unregistered number gives an error box and false without opening the
            // dialog; the output number stays as the input.
            afterExternalMacroNo = nowExternalMacroNo;

            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            int nowInternalMacroNo = UserDefineMacro.ConvertToInternalNo(nowExternalMacroNo);
            if (!ladder.UserDefineMacroInfoList.ContainsKey(nowInternalMacroNo))
            {
                // Non exist
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("UMACRO_USER_DEFINED_MACRO_NOT_REGISTERED_0", "User-defined Macro '{0}' is not registered."), nowExternalMacroNo),
                    "WindLDR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            IUserDefineMacro macroNow = ladder.GetUserDefineMacro(nowInternalMacroNo);

            UserDefineMacroArgumentDialog dlg;
            dlg = new UserDefineMacroArgumentDialog(ladder, mainForm.TagManager);
            // The same three handlers as in the create path apply the user's create, update and
            // delete actions while this dialog is open.
            dlg.SetSelectingMacroNo(nowExternalMacroNo);
            dlg.CreateUserDefinedMacroEvent += new UserDefineMacroArgumentDialog.EventCreateUserDefinedMacro(OnCreateUserDefinedMacro);
            dlg.UpdateUserDefinedMacroEvent += new UserDefineMacroArgumentDialog.EventUpdateUserDefinedMacro(OnUpdateUserDefinedMacro);
            dlg.DeleteUserDefinedMacroEvent += new UserDefineMacroArgumentDialog.EventDeleteUserDefinedMacro(OnDeleteUserDefinedMacro);
            dlg.IsProhibitedChangingMacroList = (isCallingProjectWindow) ? true : false;
            dlg.IsCallingUMACROInstruction = (isCallingUMACROInstruction) ? true : false;

            // Returns true on OK even when the dialog's selection is -1. In that case the macro
            // sheet is left where it was.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                afterExternalMacroNo = dlg.GetSelectingMacroNo();
                if (afterExternalMacroNo != -1)
                {
                    mainForm.UserDefinedMacroSheet.SetUserDefinedMacroListNo(UserDefineMacro.ConvertToInternalNo(afterExternalMacroNo));
                }

                return true;
            }

            return false;

        }

        /// <summary>
        /// Instance numbers of the UMACRO calls of each macro (by internal number): the calls in
        /// the main program and the subroutines, numbered from 1 in program order.
        /// </summary>
        private Dictionary<int, List<int>> umacroInstanceNoList = new Dictionary<int, List<int>>();

        /// <summary>
        /// Rebuilds umacroInstanceNoList from scratch. Commented rungs and the bodies of macros are
        /// skipped. Each UMACRO call found adds the next instance number to the list of the macro
        /// number in its second operand. For example, two calls to macro 5 in the main program and
        /// one in a subroutine give 5 -&gt; [1, 2, 3].
        /// </summary>
        private void CountUMACROInstances()
        {
            // The list is cleared before the null check, so with no main program the result is
            // empty rather than stale.
            umacroInstanceNoList.Clear();
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            if (ladder == null)
                return;

            foreach (IProgram program in ladder.AllPrograms)
            {
                if (UserDefineMacro.IsUserDefineMacroNo(program.ID))
                    continue;

                for (int rungIndex = 0; rungIndex < program.GetRungCount(); rungIndex++)
                {
                    IRung rung = program.GetRung(rungIndex);
                    if (rung.IsRungCommented())
                        continue;

                    for (int elementIndex = 0; elementIndex < rung.GetRungElementCount(); elementIndex++)
                    {
                        IRungElement element = rung.GetRungElement(elementIndex);
                        List<OperandStruct> operandList = element.GetOperandList();
                        int macroNo;
                        // A MACRO coil counts only if it has a second operand and that operand
                        // parses as an integer. Calls with a missing or non-numeric number are
                        // skipped without an error.
                        if (element.GetCoilType() == CoilTypes.MACRO && 1 < operandList.Count && int.TryParse(operandList[1].AllocationNumber, out macroNo))
                        {
                            List<int> instanceNoList;
                            if (!umacroInstanceNoList.TryGetValue(macroNo, out instanceNoList))
                            {
                                instanceNoList = new List<int>();
                                umacroInstanceNoList.Add(macroNo, instanceNoList);
                            }
                            // The new number is the list's count plus one, so numbers run 1, 2, 3
                            // in the order in which the calls are found.
                            instanceNoList.Add(instanceNoList.Count + 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recounts the UMACRO instances after calls were added, changed or removed, and refreshes
        /// the instance bar of the active macro page.
        /// </summary>
        public void UpdateInstanceNoForUMACRO()
        {
            // When a macro page is active, its instance bar is refreshed, which also recounts.
            // Otherwise only the count is rebuilt.
            LadderEditorPage page = mainForm.GetActiveDocument() as LadderEditorPage;
            if (page != null && UserDefineMacro.IsUserDefineMacroNo(page.DiagramID))
            {
                UpdateComboBoxOfInstanceNoList(page);
            }
            else
            {
                CountUMACROInstances();
            }
        }

        /// <summary>
        /// Lists the instance numbers of the macro shown by the page in its instance bar.
        /// </summary>
        public void UpdateComboBoxOfInstanceNoList(LadderEditorPage page)
        {
            CountUMACROInstances();
            List<int> instanceNoList;
            // When the macro has no calls, TryGetValue leaves the list null, and the bar is given
            // null.
            umacroInstanceNoList.TryGetValue(page.DiagramID, out instanceNoList);
            page.UserDefinedMacroInstanceBarControl.UMACROInstanceInfoList = instanceNoList;
        }

        /// <summary>
        /// A macro page opened in monitor, simulation or waveform editing joins the mode: its
        /// instance bar shows the instances of the macro.
        /// </summary>
        public void OnCreateNewUserDefinedMacroScreen(LadderEditorPage page)
        {
            // The bar is shown before it is filled, and the filling recounts the instances.
            page.ShowUserDefinedMacroInstanceBar();
            UpdateComboBoxOfInstanceNoList(page);
        }

        /// <summary>
        /// Monitoring or simulation started: every open macro page shows its instance bar.
        /// </summary>
        private void StartSimlationMonitorForUserDefinedMacro()
        {
            // Only macros that have an open page are affected. FindDocument gives null for the
            // others, and the cast gives null for documents that are not ladder pages.
            foreach (IUserDefineMacro udm in mainForm.ScreenManager.GetMainProgram().UserDefineMacros)
            {
                LadderEditorPage page = mainForm.FindDocument(udm.ID) as LadderEditorPage;
                if (page != null)
                {
                    OnCreateNewUserDefinedMacroScreen(page);
                }
            }
        }

        /// <summary>
        /// Hides the instance bar of every open macro page when monitoring or simulation ends. This
        /// undoes StartSimlationMonitorForUserDefinedMacro.
        /// </summary>
        private void EndSimlationMonitorForUserDefinedMacro()
        {
            foreach (IUserDefineMacro udm in mainForm.ScreenManager.GetMainProgram().UserDefineMacros)
            {
                LadderEditorPage page = mainForm.FindDocument(udm.ID) as LadderEditorPage;
                if (page != null)
                {
                    page.HideUserDefinedMacroInstanceBar();
                }
            }
        }

        /// <summary>
        /// Rebuilds every UMACRO call to the given macro in the main program and subroutines so
        /// that its number of argument operands matches the macro's ArgumentNum. Extra operands are
        /// dropped from the end, and missing ones are added as empty operands. Each changed call is
        /// re-added at its original position through the screen manager.
        /// </summary>
        public void UpdateTabPageForUmacro(int internalMacroNo)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            // An unknown macro number throws instead of returning, so callers such as
            // OnUpdateUserDefinedMacro stop at this point.
            if (!ladder.UserDefineMacroInfoList.ContainsKey(internalMacroNo))
                throw new Exception(string.Format(@"Do not exist User-Defined Macro No{0}", UserDefineMacro.ConvertToExternalNo(internalMacroNo)));

            foreach (IProgram program in ladder.AllPrograms)
            {
                // The bodies of macros are skipped. Only programs whose ID is not a macro number
                // are scanned.
                if (ladder.UserDefineMacroInfoList.ContainsKey(program.ID))
                    continue;

                // Main, SR Program
                for (int rungIndex = 0; rungIndex < program.GetRungCount(); rungIndex++)
                {
                    IRung rung = program.GetRung(rungIndex);
                    if (rung.IsRungCommented() == true)
                        continue;

                    for (int elementIndex = 0; elementIndex < rung.GetRungElementCount(); elementIndex++)
                    { 
                        IRungElement element = rung.GetRungElement(elementIndex);
                        // UMACRO call instructions: their second operand carries the macro number.
                        if(element.GetCoilType() == WindLDR.Globals.Constants.CoilTypes.MACRO)
                        {
                            List<OperandStruct> operandList = element.GetOperandList();
                            // get UMACRO_xxx instruction number
                            int no;
                            // A call whose second operand is not a number throws, which ends the
                            // scan for every remaining call.
                            if(!int.TryParse(operandList[1].AllocationNumber.ToString(), out no))
                                throw new Exception(string.Format(@"The number in UMACRO Instruction is illegal value = {0}.", operandList[1].AllocationNumber.ToString()));

                            if (no == internalMacroNo)
                            {
                                // It is necessary to change the instruction because it corresponds to the changed macro
                                IUserDefineMacro udm = ladder.GetUserDefineMacro(internalMacroNo);

                                int argNum = operandList.Count - 2;     // 2 is macro no and instruction name, trim first

                                // The count covers operands after the first two. For example, five
                                // operands hold three arguments. When the macro declares three,
                                // the call is left as it is.
                                int trimNum = 0;
                                int popNum = 0;
                                if(argNum != udm.ArgumentNum)   // argument list unchanged, so skip
                                {
                                    // Arguments count Exceeded or Lacked
                                    if(argNum > udm.ArgumentNum)
                                    {
                                        // Arguments count Exceeded
                                        trimNum = argNum - udm.ArgumentNum;
                                        // Example: five operands and ArgumentNum 1 give trimNum 2
                                        // and popNum 3. RemoveRange(3, 2) keeps the first three
                                        // operands.
                                        popNum = operandList.Count - trimNum;               // point 'UMACRO_xxx'

                                        // trim from opelandList
                                        operandList.RemoveRange(popNum, trimNum);
                                    }
                                    else
                                    {
                                        // Arguments count Lacked
                                        int shareNum = udm.ArgumentNum - argNum;
                                        // Example: three operands (one argument) and ArgumentNum 3
                                        // give shareNum 2, so two empty operands are appended.
                                        for (int i = 0; i < shareNum; i++)
                                        {
                                            OperandStruct operand = new OperandStruct(EnumOperandFieldType.Operand, false, string.Empty);
                                            operandList.Add(operand);
                                        }
                                    }

                                    // The Instruction is changed from rung, so delete and recreate
                                    Point insertPort = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, rungIndex, element.GetStartPosition(0));
                                    ((RungElement)element).DeepClone();

                                    // The rebuilt call keeps the element's data type and screen
                                    // point. It gets the corrected operand list.
                                    EnumDataTypes enumDataType = GlobalFunctions.GetDataTypeSymbol(element.GetDataTypeSymbol());
                                    mainForm.ScreenManager.AddRungElement(program.ID, insertPort, WindLDR.Globals.Constants.CoilTypes.MACRO, operandList, enumDataType, true);               // update as 2 clicks from same point
                                    element.StartPosition = program.CurrentStartPosition;       // for later deleting(step) in case of monitor/simulate mode, from Property dialog
                                    // The loop adds one, so the rung is scanned again from element
                                    // 0. A rebuilt call whose operand count now matches is passed
                                    // over on that scan.
                                    elementIndex = -1;      // for new processing did set as first
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the user to confirm, then removes every macro. Any failure is written only to the
        /// console.
        /// </summary>
        private void DeleteAllUserDefineMacros()
        {
            try
            {
                string msg = xmlResourceManager.GetMLString("QUESTION_MSG_ALL_USER_DEFINED_MACRO_DELETE_0", "All user-defined macro in the project will be deleted. OK to continue?");
                if (DialogResult.OK == MessageBox.Show(msg, "WindLDR", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    DeleteAllUserDefinedMacrosSub();
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Program while deleteing all userDefineMacros.");
            }
        }

        /// <summary>
        /// Removes all macros without asking. It disposes open macro tabs, clears the ladder's
        /// macros, deletes their views and empties the "UserDefinedMacros" folder. It then flags
        /// the project modified and refreshes the tree.
        /// </summary>
        private void DeleteAllUserDefinedMacrosSub()
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();
            DirectoryInfo directory = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(
                Path.GetDirectoryName(ladder.FileName)) + "UserDefinedMacros");

            // Open tabs are disposed while the macro list still holds their IDs.
            foreach (IUserDefineMacro udm in ladder.UserDefineMacros)
            {
                CommonClasses.LDRDocument document = mainForm.FindDocument(udm.ID);
                if (document != null)
                    document.Dispose();
            }
            if (ladder.RemoveAllUserDefineMacros())
            {
                mainForm.ScreenManager.DeleteAllUserDefineMacroView();
                // If the folder does not exist, GetFiles throws. When the call comes from
                // DeleteAllUserDefineMacros, the modified flag and tree update below are then
                // skipped.
                foreach (FileInfo file in directory.GetFiles())
                {
                    file.Delete();
                }
            }
            
            // These run even when RemoveAllUserDefineMacros returned false.
            SetModifiedFlag(-1, true);
            mainForm.ProjectWindow.UpdateAllProgramNodes();
        }

        /// <summary>
        /// Empty in this class. Any effect comes from an override.
        /// </summary>
        public virtual void ShowUserDefineMacroPage(int userDefineMacroNumber, bool skipPassword, bool bShow = true)
        {
        }
        /// <summary>
        /// Empty in this class, so OnCreateUserDefinedMacro creates nothing unless a derived class
        /// overrides it.
        /// </summary>
        public virtual void CreateNewUserDefineMacro(int externalMacroNo, string userDefinedMacroName, bool isProtected, string password, int[] argDeviceType, bool bShow = true)
        {
        }

        /// <summary>
        /// Asks the user to confirm deleting one macro, shown by its external number, and deletes
        /// it on OK. The user's answer is returned so that the caller knows whether the delete went
        /// ahead.
        /// </summary>
        internal DialogResult DeleteUserDefinedMacro(int internalMacroNo)
        {
            // Starts as Cancel so that a failure before the box returns reports no delete. A
            // failure after OK still returns OK.
            DialogResult deleteMessageResult = DialogResult.Cancel;
            try
            {
                deleteMessageResult = MessageBox.Show(string.Format(xmlResourceManager.GetMLString("QUESTION_MSG_USER_DEFINED_MACRO_DELETE_0", "The user-defined macro {0} will be deleted. OK to continue?"), UserDefineMacro.ConvertToExternalNo(internalMacroNo)),
                    xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (deleteMessageResult.Equals(DialogResult.OK))
                {
                    DeleteUserDefinedMacroSub(internalMacroNo);
                    SetModifiedFlag(-1, true);
                    mainForm.ProjectWindow.UpdateAllProgramNodes();
                }
            }
            catch (Exception)
            {
                Console.WriteLine("Problem while deleting userDefineMacro.");
            }
            return deleteMessageResult;
        }

        /// <summary>
        /// Removes one macro by internal number without asking. It removes the ladder entry, its
        /// view, any open tab and its files. Numbers not in UserDefineMacroInfoList are ignored.
        /// </summary>
        internal void DeleteUserDefinedMacroSub(int internalMacroNo)
        {
            ILadder ladder = mainForm.ScreenManager.GetMainProgram();

            if (ladder.UserDefineMacroInfoList.ContainsKey(internalMacroNo))
            {
                string fileName;
                int userDefinedMacroNoE = UserDefineMacro.ConvertToExternalNo(internalMacroNo);
                // Macro files are named by external number. For example, external 7 selects
                // "7.umacro" and "7.bmk".
                fileName = userDefinedMacroNoE.ToString();
                // The view, tab and files are removed only when the ladder reports that it removed
                // the macro.
                if (ladder.RemoveUserDefineMacro(internalMacroNo))
                {
                    mainForm.ScreenManager.DeleteLadderView(internalMacroNo);
                    CommonClasses.LDRDocument document = mainForm.FindDocument(internalMacroNo);
                    if (document != null)
                        document.Dispose();

                    DirectoryInfo directory = new DirectoryInfo(GlobalFunctions.AppendDirectorySeparator(
                        Path.GetDirectoryName(ladder.FileName)) + "UserDefinedMacros");
                    // The pattern "<number>.*" matches every extension of that exact base name. It
                    // does not match a longer number such as "70.umacro".
                    foreach (FileInfo file in directory.GetFiles(fileName + ".*"))
                    {
                        file.Delete();
                    }
                }
            }
        }
    }
}

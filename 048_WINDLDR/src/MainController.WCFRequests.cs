/*
 * Handles editor actions for the main controller: zoom, document numbering, program size status,
 * project password, the user web page folders, the find-string dialog, cross reference export and
 * docking, rung disabling, opening from file history, and the request handlers for the external
 * TCE tool. Every user web page operation works under CustomHTMLRootFolderPath plus "user", or
 * under the folder path carried by a selected project tree node. After a successful change those
 * operations call SetModifiedFlag(-1, true), set CustomHtmlData.Instance.isModified and refresh
 * the project window node. The TCE handlers share the (ref IComSerialize data, ref IComSerialize
 * tag) signature, and most of them read or write a StringCDC in data. ReplaceDevice sets the
 * isOriginatorWCF and isOriginatorNV2 fields for its duration and clears them in a finally block.
 */
using WindLDR.Globals.ResourceManagement;
using System.Windows.Forms;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Data.OleDb;
using System.Security.AccessControl;
using System.Security.Principal;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.DialogManager;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.DialogManager;
using WindLDR.Globals.WindLDROptions;
using WindLDR.UserControls;
using WindLDR.Serialization;
using WindLDR.ConfigurationManagement;

namespace WINDLDR
{
    public partial class MainController
    {

        #region Zoom override functions
        private void ShowZoomDialog()
        {
            // With no open document there is no editor to zoom, so nothing is shown.
            if (mainForm.GetActiveDocument() == null)
            {
                return;
            }
            CommonClasses.LDRDocument document = mainForm.GetActiveDocument();
            CommonInterfaces.IProgramEditor program = null;
            // FBD projects hand the circuit diagram editor to the dialog, and every other project
            // hands the ladder main program, so one dialog serves both editor kinds.
            if (GlobalFunctions.IsFBDProgram())
            {
                program = mainForm.FBDScreenManager.GetMainCircuitDaigram();
            }
            else
            {
                program = mainForm.ScreenManager.GetMainProgram();
            }
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle();
            IDialogManager dialogManger = new WindLDR.DialogManager.dialogManager();
            // The active document's client area goes to the dialog together with the editor. The
            // empty rectangle built just above is overwritten here.
            rectangle = document.ClientRectangle;
            bool isProjectExpansionWindow = false;
            // An open expansion module editor is flagged, so the dialog receives true for that
            // kind of page and false for all others.
            if (mainForm.GetActiveDocument() is ExpansionModuleEditor)
            {
                isProjectExpansionWindow = true;
            }
            WindLDR.Globals.Enums.ZoomSetting zoomSetting = dialogManger.ShowZoomDialog(program, mainForm, rectangle, isProjectExpansionWindow);
            // After a to-window zoom on a ladder page, the horizontal scroll bar is reset to 0,
            // which brings the view back to its left edge. Other settings and other page types
            // leave scrolling as it is.
            if (((zoomSetting == ZoomSetting.TO_WINDOW) && (document is LadderEditorPage)))
            {
               ((LadderEditorPage)document).HorizontalScrollBarValue = 0;
            }
        }
        #endregion

        #region updation of program ID
        public void UpdateProgramIDReferences(int programID)
        {
            // When no monitor/simulation manager exists the call does nothing, so callers may use
            // it before monitoring or simulation has started.
            if (monitorSimulationManager != null)
            {
                monitorSimulationManager.UpdateProgramIDReference(programID);
            }
        }
        #endregion

        #region Tag(Mnemonic) database support

        public int GetNextDocumentNo()
        {
            // The static counter moves past every number that is already the name of an open
            // document. For example, with documents "3" and "4" open and a counter of 3, the
            // result is 5. The counter is not advanced for the number it returns, so two calls
            // with no document created in between give the same number.
            while (FindDocument(MainController.nextDocumentNumber.ToString()) != null)
            {
                MainController.nextDocumentNumber++;
            }
            return MainController.nextDocumentNumber;
        }

        /// <summary>
        /// State of the program size bar after a conversion: size over when the main program's
        /// code is past the controller's code file size (the compiler's own size check), another
        /// error when the message list holds errors, else normal.
        /// </summary>
        public MainForm.PROGRAM_SIZE_STATUS GetProgramErrorStatus()
        {
            CommonInterfaces.IProgramEditor program = GetMainProgram();
            // The total code size is worked out by the PLC from ProgramSize and compared in bytes
            // with the PLC's code file limit. With no main program the size check is skipped. The
            // size-over case is tested first, so it wins over compile errors.
            if (program != null && program.GetPlc().GetTotalCodeSize(program.ProgramSize) > program.GetPlc().GetMaximumCodeFileSizeInByte())
            {
                return MainForm.PROGRAM_SIZE_STATUS.SizeOverError;
            }
            // Only messages of Error severity count here. Warnings and information entries in the
            // current message list still give Normal.
            if (WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Count(WindLDR.CommonExceptions.Severity.Error) > 0)
            {
                return MainForm.PROGRAM_SIZE_STATUS.OtherError;
            }
            return MainForm.PROGRAM_SIZE_STATUS.Normal;
        }

        /// <summary>
        /// A project with a password (read from the archive) opens only when the user types that
        /// password; a project without one opens.
        /// </summary>
        protected bool VerifyProjectPassword(string projectPassword)
        {
            // A null or empty password means the project has no protection, so no dialog is shown.
            if (string.IsNullOrEmpty(projectPassword))
            {
                return true;
            }
            // The using block disposes the dialog after the single ShowDialog call. The dialog
            // starts with an empty value.
            using (TextInputDialog dialog = new TextInputDialog(XMLResourceManager.Default.GetMLString("IDS_WINDLDR"), XMLResourceManager.Default.GetMLString("PASSWORD_0", "Password"), string.Empty, false))
            {
                // Cancel gives false. OK gives true only when the typed text equals the stored
                // password under ordinal string equality, so case and spaces must match exactly.
                return dialog.ShowDialog() == DialogResult.OK && dialog.Value == projectPassword;
            }
        }

        /// <summary>
        /// Shows the create-folder dialog, then either creates a new folder or renames the current
        /// one. It returns the name typed into the dialog, or an empty string when it gives up
        /// before the dialog opens.
        /// </summary>
        public string CreateNewFolderInCustomHTML(object SelectedNodeTag, bool isRename)
        {
            WindLDR.CommonInterfaces.RungManagement.ILadder program = mainForm.ScreenManager.GetMainProgram();
            string createdDiretoryName = string.Empty;
            // Without a main program or a web page root folder nothing is done, and the empty name
            // is returned.
            if (program == null || String.IsNullOrEmpty(GlobalFunctions.CustomHTMLRootFolderPath))
            {
                return createdDiretoryName;
            }

            // Unless a tree node is selected, the folder the action works on is the root folder's
            // "user" subfolder.
            string currentFolderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath)
                + "user";

            if (SelectedNodeTag != null)
            {
                // The tag of the selected project tree node is used as a full folder path through
                // ToString.
                currentFolderPath = SelectedNodeTag.ToString();
            }

            IDialogManager dlgMgr = new WindLDR.DialogManager.dialogManager();
            // The dialog writes the typed name through the ref parameter and returns true only
            // when the user confirms. On false the name is returned with no change on disk.
            if (dlgMgr.ShowCreateFolderInCustomHTMLDailog(mainForm, currentFolderPath, ref createdDiretoryName, isRename))
            {
                // create newly folder
                try
                {
                    if (isRename)
                    {
                        string newPath = Path.Combine(Path.GetDirectoryName(currentFolderPath), createdDiretoryName);
                        // A new path longer than 246 characters shows the length warning. The
                        // folder's subfolders and files are then deleted recursively, and the
                        // Directory.Move below still runs afterwards.
                        if (newPath.Length > 246)
                        {
                            MessageBox.Show(xmlResourceManager.GetMLString("MAXIMUM_RENAME_LENGTH"), xmlResourceManager.GetMLString("WARNING_0"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            //Destinatinon folder is not renamed; remove contents from source folder too
                            foreach (string dir in Directory.GetDirectories(currentFolderPath))
                            {
                                Directory.Delete(dir, true);
                            }
                            foreach (string file in Directory.GetFiles(currentFolderPath))
                            {
                                File.Delete(file);
                            }
                        }
                        Directory.Move(currentFolderPath, newPath);
                    }
                    else
                    {
                        // A new folder is created under the current folder.
                        // Directory.CreateDirectory does not fail when the folder already exists,
                        // so a duplicate name leaves the existing folder as it is.
                        Directory.CreateDirectory(Path.Combine(GlobalFunctions.AppendDirectorySeparator(currentFolderPath), createdDiretoryName));
                    }

                    // The project is marked modified and the tree node refreshed only when the
                    // disk operation did not throw.
                    SetModifiedFlag(-1, true);
                    mainForm.ProjectWindow.UpdateCustomHTMLNode();
                }
                catch (System.IO.PathTooLongException e)
                {
                    // Only too-long paths are reported here. Any other IO exception leaves this
                    // method and goes to the caller.
                    MessageBox.Show(e.Message, xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }   
            }
            // The typed name is returned even when the disk operation ended in the path-length
            // message.
            return createdDiretoryName;
        }



        /// <summary>
        /// Imports the custom HTML file.
        /// </summary>
        /// <param name="SelectedNodeTag">The selected node tag.</param>
        public void ImportCustomHTMLFile(object SelectedNodeTag)
        {
            try
            {
                // Lets the user pick one or more files and copies them into the "user" folder or
                // the selected node's folder. HTML pages bring along their companion "_files"
                // folder when one exists.
                OpenFileDialog fileOpenDialog = new OpenFileDialog();

                WindLDROptionsData WindLDROptions = WindLDROptionsData.Instance;
                // The filter has nine entries in display-name/pattern pairs. The last one is "All
                // Files".
                string strFilter = "Web Pages (*.html; *.htm) | *.html;*.htm"
                    + "|Web Archives (*.mht) | *.mht|Text Files (*.txt) | *.txt|XML Files (*.xml) | *.xml|Style Sheet Files (*.css) | *.css|Include Files (*.inc) | *.inc|JScript Files (*.js) | *.js"
                    + "|Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff|All Files(*.*) | *.*";

                // The filter string is handed to GetCultureSpecificFileType before use, so the
                // shown type names follow the current culture.
                fileOpenDialog.Filter = GlobalFunctions.GetCultureSpecificFileType(strFilter);
                // FilterIndex is 1-based, so 9 selects the ninth entry, "All Files".
                fileOpenDialog.FilterIndex = 9;
                // Multiselect is on, so FileNames below can hold several files, and each is copied
                // in turn.
                fileOpenDialog.Multiselect = true;

                fileOpenDialog.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(WindLDROptions.DefaultFileLocation);

                if (fileOpenDialog.ShowDialog() == DialogResult.OK)
                {

                    mainForm.ScreenManager.GetMainProgram();
                    string folderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "user";

                    //Check for existing "user" folder
                    if (!System.IO.Directory.Exists(folderPath))
                    {
                        // The root "user" folder is created when missing, even when a selected
                        // node then sends the copy to a different folder.
                        System.IO.Directory.CreateDirectory(folderPath);
                    }

                    if (SelectedNodeTag != null)
                    {
                        // A selected node's tag replaces the default destination with that node's
                        // folder path.
                        folderPath = SelectedNodeTag.ToString();
                    }

                    bool allFilesArePrintable = true;

                    foreach (string fileName in fileOpenDialog.FileNames)
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);

                        // Only the file's own name is checked, not its folder. The first name with
                        // a character outside printable ASCII stops the loop. Files copied before
                        // that point stay in place, and the project is then neither marked
                        // modified nor refreshed.
                        allFilesArePrintable = CheckNameForPrintableAsciiCharacters(fileInfo.Name);
                        if(!allFilesArePrintable)
                        {
                            break;
                        }

                        // destination path.
                        string destinationPath = GlobalFunctions.AppendDirectorySeparator(folderPath)
                                                 + Path.GetFileName(fileName);

                        //Create subfolder for "*_files" if exist in source
                        if ((Path.GetExtension(fileName) == ".html") ||
                            (Path.GetExtension(fileName) == ".htm") ||
                            (Path.GetExtension(fileName) == ".mht") ||
                            (Path.GetExtension(fileName) == ".mhtl"))
                        {
                            // For a page such as C:\src\index.html, the companion folder is
                            // C:\src\index_files. The extension test above is case-sensitive, so
                            // ".HTML" or ".Htm" pages skip this step.
                            string sourceResourceFolderPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(fileName)) + Path.GetFileNameWithoutExtension(fileName) + "_files";
                            if (System.IO.Directory.Exists(sourceResourceFolderPath))
                            {
                                DirectoryInfo destinationDir =
                                    System.IO.Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(folderPath) + Path.GetFileNameWithoutExtension(fileName) + "_files");
                                // Only files directly inside the companion folder are copied, with
                                // overwrite. Nested subfolders of it are not walked.
                                foreach (string srcResourceFilePath in System.IO.Directory.GetFiles(sourceResourceFolderPath))
                                {
                                    string destResourceFilePath = GlobalFunctions.AppendDirectorySeparator(destinationDir.FullName) + Path.GetFileName(srcResourceFilePath);
                                    File.Copy(srcResourceFilePath, destResourceFilePath, true);
                                    FileInfo attributeUpdate = new FileInfo(destResourceFilePath);
                                    // Read-only is cleared on each copied resource file so later
                                    // delete and rename operations on the web page folder can act
                                    // on it.
                                    if ((attributeUpdate.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                    {
                                        // XOR flips the bit, and the test above ensures it is set
                                        // before the flip, so this always clears it and never sets
                                        // it.
                                        attributeUpdate.Attributes ^= FileAttributes.ReadOnly;
                                    }
                                }
                            }
                        }

                        //copy the HTML file
                        File.Copy(fileName, destinationPath, true);

                        //remove read-only filter if exist
                        FileInfo fileAttrUpdate = new FileInfo(destinationPath);
                        // The page itself is copied with overwrite, so a file with the same name
                        // in the destination is replaced. Its read-only flag is then cleared in
                        // the same way as the resource files.
                        if ((fileAttrUpdate.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            fileAttrUpdate.Attributes ^= FileAttributes.ReadOnly;
                        }

                        
                    }
                    // Modified state and the tree refresh happen only when every selected name
                    // passed the check.
                    if (allFilesArePrintable)
                    {
                        SetModifiedFlag(-1, true);
                        CustomHtmlData.Instance.isModified = true;
                        mainForm.ProjectWindow.UpdateCustomHTMLNode();
                    }
                    else
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("PRINTABLE_ASCII_ONLY", "Only printable-ASCII characters can be used in file/folder names for User Web Page."), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.IO.PathTooLongException ex)
            {
                MessageBox.Show(ex.Message, xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                // Other failures are written to the console only. Files copied before the failure
                // stay, and the tree is not refreshed.
                Console.WriteLine("Error while importing Custom HTML files");
            }
        }



        /// <summary>
        /// Imports the custom HTML folder.
        /// </summary>
        /// <param name="SelectedNodeTag">The selected node tag.</param>
        public void ImportCustomHTMLFolder(object SelectedNodeTag)
        {
            try
            {
                // Copies a whole folder chosen by the user, with all its subfolders, into the
                // "user" folder or into the selected node's folder.
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                WindLDROptionsData WindLDROptions = WindLDROptionsData.Instance;

                // The folder browser offers no New Folder button, so only existing folders can be
                // chosen.
                folderBrowserDialog.ShowNewFolderButton = false;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    mainForm.ScreenManager.GetMainProgram();
                    string sourceFolderPath = folderBrowserDialog.SelectedPath;

                    bool allFilesArePrintable = true;

                    //Check the source folder for invalid names(Only printable-ASCII) - including all sub folders and files in it
                    DirectoryInfo directoryInfo = new DirectoryInfo(sourceFolderPath);
                    // Names are checked in three stages: the chosen folder's own name, then every
                    // file name at any depth, then every subfolder name at any depth. Each later
                    // stage runs only when the one before passed.
                    allFilesArePrintable = CheckNameForPrintableAsciiCharacters(directoryInfo.Name);
                    if (allFilesArePrintable) { 
                        // The default destination is the "user" folder under the web page root. A
                        // selected node replaces it further down.
                        string destinationFolderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "user";

                        // SearchOption.AllDirectories lists files at every depth, so one bad name
                        // deep in the tree rejects the whole import.
                        foreach (string fullFileName in System.IO.Directory.GetFiles(sourceFolderPath, "*.*", System.IO.SearchOption.AllDirectories))
                        {
                            System.IO.FileInfo fileInfo = new System.IO.FileInfo(fullFileName);

                            allFilesArePrintable = CheckNameForPrintableAsciiCharacters(fileInfo.Name);
                            if (!allFilesArePrintable)
                            {
                                break;
                            }
                        }
                        if (allFilesArePrintable)
                        {
                            // Directory names are checked separately because the file scan above
                            // looks only at file names and never at the names of the folders
                            // holding them.
                            foreach (string fullDirectoryName in System.IO.Directory.GetDirectories(sourceFolderPath, "*", System.IO.SearchOption.AllDirectories))
                            {
                                System.IO.DirectoryInfo fileInfo = new System.IO.DirectoryInfo(fullDirectoryName);

                                allFilesArePrintable = CheckNameForPrintableAsciiCharacters(fileInfo.Name);
                                if (!allFilesArePrintable)
                                {
                                    break;
                                }
                            }
                        }
                        if (allFilesArePrintable)
                        {
                            if (SelectedNodeTag != null)
                            {
                                destinationFolderPath = SelectedNodeTag.ToString();
                            }

                            DirectoryInfo dir = new DirectoryInfo(sourceFolderPath);
                            string folderToBeCopied = GlobalFunctions.AppendDirectorySeparator(destinationFolderPath) + dir.Name;

                            // An existing folder of that name is deleted with its whole contents
                            // first, so the import replaces it rather than merging into it.
                            if (System.IO.Directory.Exists(folderToBeCopied))
                            {
                                System.IO.Directory.Delete(folderToBeCopied, true);
                            }

                            // The project is marked modified only when CopyFolder reports success.
                            bool isCopied = GlobalFunctions.CopyFolder(sourceFolderPath, folderToBeCopied);
                            if (isCopied)
                            {
                                SetModifiedFlag(-1, isCopied);
                                CustomHtmlData.Instance.isModified = isCopied;
                                mainForm.ProjectWindow.UpdateCustomHTMLNode();
                            }
                        }
                        else
                        {
                            // This message covers a bad file or subfolder name found in the scans
                            // above.
                            MessageBox.Show(xmlResourceManager.GetMLString("PRINTABLE_ASCII_ONLY", "Only printable-ASCII characters can be used in file/folder names for User Web Page."), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // This message covers a bad name on the chosen folder itself, in which
                        // case no scan was run.
                        MessageBox.Show(xmlResourceManager.GetMLString("PRINTABLE_ASCII_ONLY", "Only printable-ASCII characters can be used in file/folder names for User Web Page."), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
              }
            catch (Exception)
            {
                // Any failure, including a denied delete of the existing destination, is only
                // written to the console.
                Console.WriteLine("Error while importing directory for Custom HTML");
            }
        }


        /// <summary>
        /// Views the custom HTML file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void ViewCustomHTMLFile(string fileName)
        {
            try
            {
                // Process.Start with a file path opens the file in the application the shell
                // associates with it.
                Process.Start(fileName);
                // The web page data is marked modified as soon as the viewer starts, whether or
                // not the file is later changed. When the start fails the flag is left as it was.
                CustomHtmlData.Instance.isModified = true;
            }
            catch (System.Exception)
            {
                Console.WriteLine("Error while viewing Custom HTML files");
            }
        }

        /// <summary>
        /// Delete All Custom HTML Files
        /// </summary>
        /// <param name="SelectedNodeTag">The selected node tag.</param>
        public void DeleteAllCustomHTMLFiles(object SelectedNodeTag)
        {
            // Without a main program or a web page root folder there is nothing to delete.
            if (mainForm.ScreenManager.GetMainProgram() == null || String.IsNullOrEmpty(GlobalFunctions.CustomHTMLRootFolderPath))
            {
                return;
            }

            string folderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath)
                + "user";
            // With a node selected, that node's folder is deleted. Otherwise the root "user"
            // folder is emptied.
            if (SelectedNodeTag != null)
            {
                folderPath = SelectedNodeTag.ToString();
            }
            DirectoryInfo allCustomHTMLFolders = new DirectoryInfo(folderPath);
            if (allCustomHTMLFolders.Exists)
            {
                // An empty root "user" folder returns without asking. A selected folder gets the
                // prompt even when it is empty.
                if (SelectedNodeTag == null && allCustomHTMLFolders.GetFiles().Length == 0 && allCustomHTMLFolders.GetDirectories().Length == 0)
                {
                    return;
                }
                string caption = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE_ALL", "All files from '{0}' will be deleted. OK to continue?");
                string title = xmlResourceManager.GetMLString("CUSTOM_HTML_0", "User Web Page");
                // The prompt names the user web page when working on the root folder, and the
                // folder's own name otherwise.
                string folderName = SelectedNodeTag == null ? xmlResourceManager.GetMLString("CUSTOM_HTML_0", "User Web Page") : allCustomHTMLFolders.Name;

                if ((MessageBox.Show(string.Format(caption, folderName), title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)).Equals(DialogResult.OK))
                {
                    try
                    {
                        if (SelectedNodeTag != null)
                        {
                            // A selected folder is removed together with the folder itself.
                            System.IO.Directory.Delete(folderPath, true);
                        }
                        else
                        {
                            // For the root, only its files and subfolders are deleted, so the
                            // "user" folder itself stays in place.
                            DirectoryInfo customHTMLImages = allCustomHTMLFolders;
                            foreach (FileInfo file in customHTMLImages.GetFiles())
                            {

                                file.Delete();
                            }
                            foreach (DirectoryInfo subDirectory in customHTMLImages.GetDirectories())
                            {
                                subDirectory.Delete(true);
                            }
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // Access and other errors are reported with fixed English text. The
                        // modified flag and the tree refresh below still run after either message.
                        MessageBox.Show("Unauthorised Access for deletion.");
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Failed to delete.");
                    }
                    SetModifiedFlag(-1, true);
                    CustomHtmlData.Instance.isModified = true;
                    mainForm.ProjectWindow.UpdateCustomHTMLNode();
                }
            }
        }

        /// <summary>
        /// Delete Page files
        /// Delete the page files in the viewer folder
        /// 
        /// </summary>
        public void DeletePageFiles()
        {
            // Removes the whole "viewer" folder under the web page root after the user agrees. No
            // project modified flag is set here.
            string folderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath)
                + "viewer";

            if (Directory.Exists(folderPath))
            {
                // The prompt appears when the folder holds any file or more than one subfolder.
                // For example, a viewer folder with no files and exactly one subfolder gives 0 !=
                // 0 false and 1 > 1 false, so it is left without a prompt.
                if (Directory.GetFiles(folderPath).Length != 0
                    || Directory.GetDirectories(folderPath).Length > 1)
                {
                    string caption = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE_ALL", "All files from '{0}' will be deleted. OK to continue?");
                    string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                    string folderName = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_0", "Web Page Editor");

                    if ((MessageBox.Show(string.Format(caption, folderName), title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)).Equals(DialogResult.OK))
                    {
                        // The recursive delete removes the "viewer" folder itself. Nothing here
                        // catches an IO failure, so it goes to the caller.
                        Directory.Delete(folderPath, true);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected custom HTML file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void DeleteSelectedCustomHTMLFile(string fileName)
        {
            // A path that is not an existing file does nothing, with no message.
            if (System.IO.File.Exists(fileName))
            {
                string caption = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE", "The selected file will be deleted. OK to continue?");
                string title = xmlResourceManager.GetMLString("CUSTOM_HTML_0", "Custom HTML");
                if ((MessageBox.Show(caption, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)).Equals(DialogResult.OK))
                {
                    try
                    {
                        File.Delete(fileName);
                        // Deleting a page also removes its companion "_files" folder, using the
                        // same case-sensitive extension match as the import.
                        if ((Path.GetExtension(fileName) == ".html") || (Path.GetExtension(fileName) == ".htm")
                            || (Path.GetExtension(fileName) == ".mht") || (Path.GetExtension(fileName) == ".mhtl"))
                        {
                            string sourceResourceFolderPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(fileName)) + Path.GetFileNameWithoutExtension(fileName) + "_files";
                            if (Directory.Exists(sourceResourceFolderPath))
                            {
                                Directory.Delete(sourceResourceFolderPath, true);
                            }
                        }
                        // These run only when the deletes did not throw. On an error the messages
                        // below are shown instead.
                        SetModifiedFlag(-1, true);
                        CustomHtmlData.Instance.isModified = true;
                        mainForm.ProjectWindow.UpdateCustomHTMLNode();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        MessageBox.Show("Unauthorised Access for deletion.");
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Failed to delete.");
                    }
                }
            }
        }

        /// <summary>
        /// Compares the MPFSImg2.bin image beside the main program's file with the one in the
        /// serializer's temp folder. The result is true only when both exist and match byte for
        /// byte. A missing file, a length difference, the first differing byte, or any exception
        /// (for example a missing main program) gives false.
        /// </summary>
        protected bool CompareCustomHTMLData()
        {
            bool IsCustomHTMLfilesModified = true;
            try
            {
                string oldFolderPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(mainForm.ScreenManager.GetMainProgram().FileName)) + "MPFSImg2.bin";
                string newFolderPath = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "MPFSImg2.bin";

                if (System.IO.File.Exists(oldFolderPath) && System.IO.File.Exists(newFolderPath))
                {
                    byte[] bytArrayOldFile = System.IO.File.ReadAllBytes(oldFolderPath);
                    byte[] bytArrayNewFile = System.IO.File.ReadAllBytes(newFolderPath);

                    // Different lengths settle the result without reading any bytes, and also keep
                    // the loop below within the bounds of both arrays.
                    if (bytArrayOldFile.Length != bytArrayNewFile.Length)
                    {
                        IsCustomHTMLfilesModified = false;
                    }
                    else
                    {
                        // The scan stops at the first differing byte. For example, 1000-byte
                        // images that differ at index 3 leave the loop after four compares.
                        for (int i = 0; i <= bytArrayNewFile.Length - 1; i++)
                        {
                            if (bytArrayOldFile[i] != bytArrayNewFile[i])
                            {
                                IsCustomHTMLfilesModified = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    IsCustomHTMLfilesModified = false;
                }
            }
            catch (Exception)
            {
                IsCustomHTMLfilesModified = false;
            }
            return IsCustomHTMLfilesModified;
        }

        /// <summary>
        /// Exports the user HTML folder.
        /// </summary>
        public void ExportUserHtmlFolder()
        {
            try
            {
                // Copies the contents of the root "user" folder into a folder the user picks,
                // after a warning that same-named files there will be overwritten.
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.Description = xmlResourceManager.GetMLString("CUSTOM_HTML_EXPORT_LOCATION", "Select the directory where you want to export 'User web page' data.");

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string caption = xmlResourceManager.GetMLString("CUSTOM_HTML_EXPORT_WARNING", "If the same files already exist in the target location, all files are overwritten. OK to continue?");
                    string title = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");

                    // Nothing is copied unless the overwrite warning is accepted with OK.
                    if (DialogResult.OK == MessageBox.Show(caption, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        mainForm.ScreenManager.GetMainProgram();
                        string exportFolder = folderBrowserDialog.SelectedPath;

                        string sourceFolderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "user";
                        // Files directly in the "user" folder are copied with overwrite. Files
                        // already in the target that are not in the source stay.
                        string[] fileToCutRootDir = Directory.GetFiles(sourceFolderPath);
                        //copy the files in the root directory
                        foreach (string file in fileToCutRootDir)
                        {
                            string fileName = Path.GetFileName(file);
                            string destFile = Path.Combine(exportFolder, fileName);
                            File.Copy(file, destFile, true);
                        }

                        //copy the directories in the root directory

                        string[] dirToCutRootDir = Directory.GetDirectories(sourceFolderPath);
                        // Each subfolder replaces any same-named folder in the target completely.
                        // The old target folder is deleted first, so files that exist only in that
                        // target subfolder are lost.
                        foreach (string folder in dirToCutRootDir)
                        {
                            string folderName = Path.GetFileName(folder);
                            string destDir = Path.Combine(exportFolder, folderName);
                            if (Directory.Exists(destDir))
                            {
                                Directory.Delete(destDir, true);
                            }
                            GlobalFunctions.CopyFolder(folder, destDir);

                        }
                    }
                }
            }
            catch (System.IO.PathTooLongException e)
            {
                // Long paths and every other exception are shown in the same warning box, so an
                // export may stop partway with some files already copied.
                MessageBox.Show(e.Message, xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }



        #endregion


        #region FindString support

        /// <summary>
        /// Open Find String Dialog
        /// </summary>
        private void OpenFindStringDialog()
        {
            if (mainForm.GetActiveDocument() == null)
            {
                // With no document open, ShowTabPage(-1) is called first. The cast below needs the
                // active document to be a LadderEditorPage afterwards.
                ShowTabPage(-1);
            }

            Search searchParameter = mainForm.SearchParameter;
            string[] searchDataArray = mainForm.GetSearchData();
            OperandStruct objOperandStruct;
            string tagName = string.Empty;
            string tagComment = string.Empty;
            string dataToFind = string.Empty;
            string rungCommentText = string.Empty;

            // The diagram id of the active page selects its rung element, program and symbol
            // table, so the search defaults come from the page the user is looking at.
            int diagramID = (((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
            IRungElement selectedRungElement = mainForm.ScreenManager.GetSelectedRungElement(diagramID);
            IProgram program = mainForm.ScreenManager.GetProgram(diagramID);
            rungCommentText = ((WindLDR.DataClasses.Program)program).GetCurrentRung().RungComment;
            // The current rung's comment is stored as HTML. Loading it into an HtmlRichTextBox
            // that uses the rung font and reading Text back turns it into plain text for the
            // search box.
            HtmlRichTextBox rtbt = new HtmlRichTextBox() { Font = new System.Drawing.Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size, WindLDROptionsData.LadderPreferences.RungFont.Style) };
            rtbt.AddHTML(rungCommentText);
            rungCommentText = rtbt.Text;
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(diagramID);
            // Only a selected element other than a line element can give an operand. With nothing
            // usable selected, the tag name and comment stay empty.
            if ((selectedRungElement != null) && !(selectedRungElement is LineElement))
            {
                // The operand under the program's current cursor position is taken, and its
                // allocation number is looked up in the symbol table for tag name and comment.
                objOperandStruct = selectedRungElement.GetSelectedOperand(program.GetCurrentStartPostion());
                if (objOperandStruct != null)
                {
                    tagName = symbolTable.GetTagName(objOperandStruct.AllocationNumber);
                    tagComment = symbolTable.GetComment(objOperandStruct.AllocationNumber);
                    // With no stored search history, one empty entry is stored so the history
                    // branch below runs and the current text is put first.
                    if (searchDataArray == null)
                    {
                        mainForm.SetSearchData(new string[] { string.Empty });
                    }
                }
            }

            // The search flags choose the default text in order. Comment text wins over tag
            // comment, and tag name is the fallback. For example, with both COMMENT_TEXT and
            // Comment set, the rung comment is used.
            if (((searchParameter & Search.COMMENT_TEXT) == Search.COMMENT_TEXT))
            {
                dataToFind = rungCommentText;
            }
            else if (((searchParameter & Search.Comment) == Search.Comment))
            {
                dataToFind = tagComment;
            }
            else
            {
                dataToFind = tagName;
            }
            
            // For example, a stored history of {"", "X1"} with tag name "D10" becomes {"D10",
            // "X1"}. When no history exists, searchDataArray keeps the value read at the start.
            if (mainForm.GetSearchData() != null)
            {
                // Take the stored search list.
                List<string> listSearchWords = mainForm.GetSearchData().ToList();

                // Remove the empty entries in the list, if any.
                listSearchWords.RemoveAll(str => String.IsNullOrEmpty(str));

                // Add the current tag name/tag comment/comment text to find,
                // and then allow the user to change it as desired.
                listSearchWords.Insert(0, dataToFind);

                // Set the list to searchDataArray so the changes made in the dialog can be saved.
                searchDataArray = listSearchWords.ToArray();

                
            }

            // The dialog calls back into GetSearchParameter for each search and into SetSearchData
            // to store its entries.
            IDialogManager dialog = new dialogManager();
            dialog.DelegateSearchData += new DelSearchData(GetSearchParameter);
            dialog.DelegateSetSearchData += new DelSetSearchData(SetSearchData);
            // Results from an earlier search are cleared before the dialog opens, so each find
            // session starts counting from scratch.
            listOfFoundInstrucions.Clear();
            listOfFoundStrings.Clear();
            dialog.ShowFindStringDialog(mainForm, searchParameter, searchDataArray, mainForm.SelectedProgramOnFindStringDlg, symbolTable);
        }

        /// <summary>
        /// Gets the search data.
        /// </summary>
        public void GetSearchData()
        {
            // Only the first owned FindString form is asked to store its dialog data. With none
            // open, nothing happens.
            foreach (Form ownedForm in mainForm.OwnedForms)
            {
                FindString objFind = ownedForm as FindString;

                if (objFind != null)
                {
                    objFind.StoreFindStringDialogData();
                    return;
                }
            }
        }

        /// <summary>
        /// Gets the search parameter.
        /// </summary>
        /// <param name="selectedProgram">The selected program.</param>
        /// <param name="searchParameter">The search parameter.</param>
        /// <param name="searchData">The search data.</param>
        /// <param name="foundRungIndex">Index of the found rung.</param>
        /// <returns></returns>
        private bool GetSearchParameter(string selectedProgram, Search searchParameter, string searchData, ref int foundRungIndex) 
        {
            // The search setup and the program list are rebuilt on every call from the find
            // dialog, before either search path runs.
            InitializeSearchParameter();
            CreateProgramList();
            // Operand comparison searches go through SearchAllString. Every other search goes
            // through SearchString with the found rung index passed by reference.
            if ((searchParameter & Search.OPERAND_COMP) != Search.OPERAND_COMP)
            {
                // A change of search flags, selected program, or search text, or a search limited
                // to the current program, clears the all-programs flag so that data is prepared
                // again.
                if((mainForm.SearchParameter != searchParameter) || (mainForm.SelectedProgramOnFindStringDlg != selectedProgram) || (lastSearchedString != searchData) || (selectedProgram.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0"))))
                {
                    mainForm.isAllProgramsSelectedDataUpdated = false;
                }
                // For all-program searches the data is prepared only once for each unchanged
                // query. The start program id is taken from the active page.
                if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) && (!mainForm.isAllProgramsSelectedDataUpdated))
                {
                    mainForm.isAllProgramsSelectedDataUpdated = true;
                    if (mainForm.GetActiveDocument() == null)
                    {
                        // With no document open, the cursor is sent to the main program first,
                        // because the cast below reads the active page's diagram id.
                        SendCursorToMainProgram(searchParameter);
                    }
                    startProgramIDOfAllProgram = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                    SetSearchData(selectedProgram, searchData, searchParameter);
                }
                return SearchString(selectedProgram, searchParameter, searchData, ref foundRungIndex);
            }
            else
                return SearchAllString(selectedProgram, searchParameter, searchData, ref foundRungIndex);
        }

        #endregion
    }
}

namespace WINDLDR
{
    // Members that only 032_WindOINV3/src/WINDLDR/MainController.CrossRefAndWCF.cs held, or held in fuller form (that file is a second copy, listed in build/Repeats.props).
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Diagnostics;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Serialization;
    using WindLDR.DataClasses;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Structures;
    using WindOINV4.TagManager;
    using CommonClasses;
    using CommonInterfaces;
    using WindOINV4.MonitorManager;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.ScreenEntityManager;
    using WindLDR.DialogManager;
    using System.ServiceModel;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses.CommunicationManager;
    using TCE.ICore.Interfaces;
    using TCE.ICore;
    using WindOINV4.WCFNetNamedPipeService;
    using WindLDR.ConfigurationManagement;
    using MessageBox = System.Windows.Forms.MessageBox;
    using TCE.ICore.Data;
    using WindLDR.CommonInterfaces.Serialization;
    using WindOINV4.NV4Converter;
    using WindOINV3;

    partial class MainController
    {
        /// <summary>
        /// Export Cross reference
        /// </summary>
        public void ExportCrossReference()
        {
            // The main program and its symbol table are read before the try block, so a missing
            // main program throws to the caller instead of showing the error box.
            ILadder mainPrg = mainForm.ScreenManager.GetMainProgram();
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(mainPrg.ID);
            List<ICrossReferenceInformation> crfList = new List<ICrossReferenceInformation>();
            // One CrossReference is built for each program of the project, all against the main
            // program's symbol table, and each result is collected in the list.
            foreach (IProgram programs in mainPrg.AllPrograms)
            {
                WindLDR.DataClasses.Online.CrossReference cr = new WindLDR.DataClasses.Online.CrossReference();
                cr.ProcessSymbol(programs, symbolTable);
                ICrossReferenceInformation info = cr.GetCrossReferenceData;
                crfList.Add(info);
            }
            
            try
            {
                LadderSerialiser ldrSerializer = new LadderSerialiser();
                // The output sits beside the project file. For example, C:\p\line.pjw gives
                // C:\p\line.XRF.
                String filePath = System.IO.Path.ChangeExtension(mainPrg.FileName, ".XRF");
                bool status = ldrSerializer.ExportCrossReferenceData(symbolTable, filePath, crfList);

                if (status == true)
                {
                    // On success the file is opened in Notepad. A false status from the serializer
                    // shows the unknown-error message instead.
                    Process.Start("notepad.exe", filePath);
                }
                else
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("UNKNOWN_ERROR_1"), xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
    }

        /// <summary>
        /// Docking the external cross reference window to undockable ribboncontrol tabitem.
        /// </summary>
        public void DockCrossRefWindow()
        {
            try
            {
                // Only the first open form named "CrossRefWnd" is docked, and the break stops the
                // scan there.
                foreach (Form crossRefForm in Application.OpenForms)
                {
                    //check if the form is cross ref form
                    if (crossRefForm.Name.Equals("CrossRefWnd"))
                    {
                        //show CRFormDoomed attributes
                        crossRefForm.TopLevel = false;
                        // TopLevel must be false before a Form can be added to another control's
                        // Controls collection. WinForms refuses to add a top-level control as a
                        // child.
                        crossRefForm.Dock = DockStyle.Fill;
                        crossRefForm.FormBorderStyle = FormBorderStyle.None;
                        crossRefForm.ShowInTaskbar = false;
                        crossRefForm.Visible = true;

                        //Clear the Control and add the CR form to control
                        mainForm.CrossReferenceWindow.Controls.Clear();
                        // The panel is cleared first, so it never holds more than this one cross
                        // reference form.
                        mainForm.CrossReferenceWindow.Controls.Add(crossRefForm);
                        // Under Mono showing the form (Visible) hands the focus to its active control,
                        // which Windows leaves with the page: the page takes it back, so its keys reach it.
                        mainForm.GetActiveDocument().Focus();
                        // Any exception in the scan or the docking, including a missing active
                        // document at Focus, is swallowed by the empty catch.
                        break;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Export project
        /// </summary>
        public void ExportProject()
        {   
            // Copies the active project's file from its temporary folder into a folder the user
            // picks, then opens that folder in Explorer.
            if (mainForm.GetActiveDocument() != null)
            {
                LadderEditorPage activeDocument = mainForm.GetActiveDocument() as LadderEditorPage;
                // The source is the temporary folder path joined with the project's file name by
                // plain concatenation.
                string sourceFilePath = activeDocument.TemporaryFolderPath + System.IO.Path.GetFileName(activeDocument.FilePath);
                XMLResourceManager rscManager = XMLResourceManager.Default;
                //Getting input from the folder select dialog box.
                FolderBrowserDialog folderSelectDialog = new FolderBrowserDialog();
                folderSelectDialog.ShowNewFolderButton = true;
                folderSelectDialog.Description = rscManager.GetMLString("EXPORT_TO", "Export To");
                // The folder browser starts at the Desktop and allows new folders to be made.
                folderSelectDialog.RootFolder = Environment.SpecialFolder.Desktop;


                // Cancelling the folder choice copies nothing and opens no Explorer window.
                if (folderSelectDialog.ShowDialog(mainForm) == DialogResult.OK)
                {
                    //Copying to target folder.
                    CopyLadderFileToWorkingFolder(sourceFilePath, GlobalFunctions.AppendDirectorySeparator(folderSelectDialog.SelectedPath));

                    Process.Start("explorer.exe", folderSelectDialog.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Status window controls are not toggled in this editor.
        /// </summary>
        /// <param name="isVisible"></param>
        private void HideStatusWindowControls(bool isVisible)
        {
        }

        /// <summary>
        /// Disable Rung
        /// </summary>
        /// <param name="value">True will disable the rung, and False will enable.</param>
        public void DisableRung(bool value)
        {
            // Rungs can be disabled only in edit or pointer mode. Monitoring and other modes
            // return at once.
            if (mainForm.EditorMode != EnumEditorMode.EM_EDIT && mainForm.EditorMode != EnumEditorMode.EM_POINTER)
            {
                return;
            }
            // The flag stays true until at least one whole rung is found selected. In that case
            // the current rung is then not handled as a part selection.
            bool isPartRungSelected = true;

            int id = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;

            IStack undoStack = mainForm.ScreenManager.GetUndoStack(id);
            IProgram program = mainForm.ScreenManager.GetProgram(id);
            int totalRung = program.GetRungCount();
            IActionDataItem item;

            //If multiple rungs are selected.
            List<IRung> oldRungList = new List<IRung>();
            // Each selected rung is deep-copied, with its bookmarks removed, before its commented
            // state changes. The copies form the undo record.
            for (int rungIndex = 0; rungIndex < totalRung; rungIndex++)
            {
                IRung rung = program.GetRung(rungIndex);
                if ((rung != null) && rung.IsRungSelected())
                {
                    IRung clonedRung = ((Rung)rung).CreateDeepCopy() as IRung;
                    clonedRung.DeleteAllBookmarks();
                    oldRungList.Add(clonedRung);
                    rung.SetIsRungCommented(value);
                    isPartRungSelected = false;//only when atleast one rung is either selected or selected part is present, this flag is set to false.
                }
            }
            if (!isPartRungSelected)
            {
                // All selected rungs go into one undo item, so a single undo restores them
                // together.
                item = new ActionDataItem((value == true) ? UndoRedoActionType.ACTION_DISABLE_RUNG : UndoRedoActionType.ACTION_UNDISABLE_RUNG,
                    program.SelectedStartRungIndex, program.GetCurrentStartPostion(), oldRungList);
                undoStack.PushItem(item);
            }

            //  multiple rungs are not selected
            if (isPartRungSelected)
            {
                // With no whole rung selected, only the current rung changes, and its undo copy is
                // made before SetIsRungCommented.
                int currentRungIndex = program.CurrentRungIndex;
                IRung currentRung = program.GetRung(currentRungIndex);
                IRung newRung = ((Rung)currentRung).CreateDeepCopy() as IRung;
                if (newRung != null)
                {
                    newRung.DeleteAllBookmarks();
                    item = new ActionDataItem((value == true) ? UndoRedoActionType.ACTION_DISABLE_RUNG_PART : UndoRedoActionType.ACTION_UNDISABLE_RUNG_PART,
                        currentRungIndex, currentRung.UpperLeft, newRung, 0);
                    undoStack.PushItem(item);
                }
                currentRung.SetIsRungCommented(value);
            }
            // Start pixels are recomputed before the repaint, so the invalidated page draws with
            // the new rung layout. The diagram is then marked modified.
            program.RecalculateRungStartPixels();
            mainForm.GetActiveDocument().Invalidate();
            mainForm.ScreenManager.SetModifiedFlag(id, true);
        }

        /// <summary>
        /// Retrieve value of Disable Rung check if a rung(s) is (are) selected or part of a rung is highlighted.
        /// </summary>
        /// <returns>True if a rung(s) is (are) selected or part of a rung is highlighted and rung(s) is (are) commented or false if either a rung is not a selected or rung is not commented.</returns>
        public bool GetDisableRungValue()
        {
            // With no ladder page active, the disable state reads as false.
            if((LadderEditorPage)mainForm.GetActiveDocument() == null)
            {
                return false;
            }
            int id = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;

            IProgram program = mainForm.ScreenManager.GetProgram(id);
            IRung rung = null;
            int rungCount = program.GetRungCount();
            // Rungs are scanned in order. The first part-selected rung decides the result by its
            // own commented state. A selected rung that is not commented gives false. For example,
            // rung 0 selected and commented with rung 1 selected and not commented gives false at
            // rung 1. With nothing selected at all, the loop ends and true is returned.
            for (int rungIndex = 0; rungIndex < rungCount; rungIndex++)
            { 
                rung = program.GetRung(rungIndex);
                //if an element of the rung is selected highlighted in rung and rung is commented then value to be returned is true
                if (rung.IsRungPartSelected())
                {
                    return rung.IsRungCommented();
                }
                //if a rung is selected but if any of the rung is not commented then disablerung value to be returned is false
                else if (rung.IsRungSelected() && !rung.IsRungCommented())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Opens a file from the file history on main form
        /// </summary>
        public void OpenFileFromFileHistory(String historyFileName)
        {
            // Opens a path taken from the recent-file list and removes it from the list when the
            // open fails.
            String extType;
            String e = historyFileName;
            extType = System.IO.Path.GetExtension(e);
            bool fileExist = false;

            // In NV4 mode the home ribbon tab button is checked before the file opens.
            if (WNVManager.Default.IsWNV4)
                ((DevComponents.DotNetBar.ButtonItem)WNVManager.Default.mainForm.ribTabWNVHome).Checked =true;

            // The extension test ignores case, so ".PJW" is accepted. Any other extension shows an
            // error and returns without touching the history list.
            if (extType.ToLowerInvariant().Equals(".pjw") || extType.ToLowerInvariant().Equals(".ldr") || extType.ToLowerInvariant().Equals(".cod") || extType.ToLowerInvariant().Equals(".zld") || extType.ToLowerInvariant().Equals(".pn4"))
            {
                // OpenFile receives the lowercased extension together with the path as stored in
                // the history.
                fileExist = OpenFile(extType.ToLowerInvariant(), e);
            }
            else
            {
                MessageBox.Show(xmlResourceManager.GetMLString("INVALID_FILE_EXTENSION_0", "Invalid File Extension"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // For modify flags for NV4 file
            if (fileExist && WNVManager.Default.IsWNV4)
            {
                // After a successful NV4 open, the modify flags are reset and the path is recorded
                // as the current project file.
                WNVManager.Default.ResetModifyFlags(false);
                WNVManager.Default.currentProjectFilePath = e;
            }

            // A Cancel result returns before the failure check, so an open the user cancelled is
            // not reported as missing and stays in the history.
            if (mainForm.FileHistoryDlgResult == DialogResult.Cancel)
            {
                return;
            }
            if (!fileExist)
            {
                MessageBox.Show(String.Format(xmlResourceManager.GetMLString("IDS_FILE_OPEN_FAILURE"), e), xmlResourceManager.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failed open shows the failure message and removes the entry from the history
                // list.
                mainForm.RemoveFromFileHistory(historyFileName);
                return;
            }
        }

        /// <summary>
        /// Help on the selected rung element; nothing is shown here.
        /// </summary>
        /// <remarks> Method is decalred virtual to be overriden by classes which 
        /// inherit this class for specific custom functionality</remarks>
        public virtual void GetHelpOnSelectedRungElement()
        {
        }

        /// <summary>
        /// Messages are displayed in the status window instead of the ribbon status bar, so nothing is set here.
        /// </summary>
        public void SetStatusBarMessage(String message)
        {
        }

        /// <summary>
        /// Notify the monitoring/Simulation tile that the rectangle for the ladder diagarm has changed
        /// </summary>
        /// <param name="flagScreenRectangleChanged">indicates whether rectangle for the ladder has been changed or not.</param>
        public void ScreenRectangleChanged(bool flagScreenRectangleChanged)
        {
            // With no monitor/simulation manager, the change is not recorded anywhere.
            if (monitorSimulationManager != null)
            {
                // Update the Flag to indicate that screen rectangle has been changed
                monitorSimulationManager.ScreenRectangleChanged = flagScreenRectangleChanged;
            }
        }

        /// <summary>
        /// Update the width of rung due to trip settings value changes.
        /// </summary>
        public void UpdateLadderRungParameters()
        {
            ILadder mainPrg = mainForm.ScreenManager.GetMainProgram();
            if (mainPrg != null)
            {
                // Continuation lines are removed and then added again for every program, so they
                // are rebuilt for the new rung width instead of being added twice.
                foreach (IProgram prg in mainPrg.AllPrograms)
                {
                    prg.RemoveContinuationLines();
                    prg.AddContinuationLines();
                    prg.RecalculateRungStartPixels();
                    // The selection area is moved to the screen point of each program's current
                    // rung and cursor position after its layout is recomputed.
                    mainForm.ScreenManager.ChangeSelectionArea(prg.ID, CoordinatesConverstion.GetScreenPointFromLogicalPoint(prg.GetRung(prg.CurrentRungIndex), prg.GetCurrentStartPostion()), 1000, -1);
                }
            }
            LDRDocument activeDocument = mainForm.GetActiveDocument();
            if (activeDocument != null)
            {
                // Only the active document is repainted. Other open pages redraw on their own next
                // paint.
                activeDocument.Invalidate();
            }
        }

        /// <summary>
        /// This handle class will get fired when TCE do save action in the program, and also set backup path information.
        /// </summary>
        /// <param name="data">Given data for backup file path.</param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool SetBackupSavePathForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            // Non-StringCDC or empty data leaves the last stored backup path as it was. The
            // handler returns true in every case.
            StringCDC cdc = data as StringCDC;

            if(cdc != null && !cdc.ToString().Equals(string.Empty))
            {
                backupPathForWCF = cdc.Value.ToString();
            }
            return true;
        }

        /// <summary>
        /// This handle class will get fired when TCE want to close the project.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool CloseProjectFileForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            // Close is only requested. The handler returns true whether or not the form actually
            // closes.
            mainForm.Close();

            return true;
        }

        /// <summary>
        /// TCE opens the project file named in the data.
        /// </summary>
        private bool OpenProjectFileForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            // Missing or empty data fails the request. Otherwise the result of OpenFile is handed
            // back.
            StringCDC cdc = data as StringCDC;
            if (cdc == null || string.IsNullOrEmpty(cdc.Value))
            {
                return false;
            }
            // The extension is passed as taken from the path, not lowercased as in
            // OpenFileFromFileHistory.
            return OpenFile(Path.GetExtension(cdc.Value), cdc.Value);
        }

        /// <summary>
        /// TCE saves the project under the file name in the data.
        /// </summary>
        private bool SaveProjectFileForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            // The data is cast directly, so anything other than a StringCDC throws
            // InvalidCastException here. False selects a normal save.
            SaveProgramFileFromWCF((StringCDC)data, false);
            return true;
        }

        /// <summary>
        /// TCE saves the automatic backup of the project under the file name in the data.
        /// </summary>
        private bool AutoSaveProjectFileForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            // True selects the automatic backup save.
            SaveProgramFileFromWCF((StringCDC)data, true);
            return true;
        }

        /// <summary>
        /// TCE asks for the cross reference data again.
        /// </summary>
        private bool RefreshCRWDataForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            // The cross reference data is rebuilt, and true is returned whatever the outcome.
            RefreshCrossReferenceData();
            return true;
        }

        /// <summary>
        /// TCE asks which PLC the project is for; the PLC name is handed back in the data.
        /// </summary>
        private bool PassPLCTypeToWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            ((StringCDC)data).Value = GlobalFunctions.CurrentPLC;
            // The PLC name travels back to the caller through the ref data argument, which must be
            // a StringCDC.
            return true;
        }

        /// <summary>
        /// TCE asks for the tag file of the project (beside the project file); its path is handed
        /// back in the data.
        /// </summary>
        private bool PassTagFileToWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            ((StringCDC)data).Value = Path.ChangeExtension(GetMainProgram().FileName, ".tag");
            // The tag file path is formed from the main program's file name with a .tag extension.
            // For example, C:\p\line.pjw gives C:\p\line.tag. Nothing checks that the file exists.
            return true;
        }

        /// <summary>
        /// TCE changes the PLC of the project to the one named in the data, as the PLC selection of
        /// the main form does.
        /// </summary>
        private bool ProcessChangePLCTypeForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            // The sequence follows the main form's own PLC selection: set the type, refresh ribbon
            // strings, then ChangePLC. IsPlcChanged is true only while these steps run.
            StringCDC cdc = data as StringCDC;
            if (cdc == null || string.IsNullOrEmpty(cdc.Value))
            {
                return false;
            }
            mainForm.IsPlcChanged = true;
            GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCTypeFromPLCName(cdc.Value);
            mainForm.UpdateRibbonMenuStrings();
            ChangePLC();
            mainForm.IsPlcChanged = false;
            return true;
        }

        /// <summary>
        /// TCE replaced a device: the old device is replaced by the new one in the program.
        /// </summary>
        private bool ProcessReplaceDeviceForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            // Data that is not a ReplaceDevice fails the request. Otherwise the replacement runs
            // with a repaint.
            WindLDR.DataClasses.TCE.ReplaceDevice replaceDevice = data as WindLDR.DataClasses.TCE.ReplaceDevice;
            if (replaceDevice == null)
            {
                return false;
            }
            return ReplaceDevice(replaceDevice.NewDevice, replaceDevice.OldDevice, true);
        }

        /// <summary>
        /// TCE asks for the program file to be brought up to date with the tags.
        /// </summary>
        private bool ProcessUpdateProgramFileForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            // ExportCRWData returns null when saving the cross reference file fails, and that null
            // is then passed on to UpdateTCEProgramFile.
            UpdateTCEProgramFile(GetMainProgram(), ExportCRWData());
            return true;
        }

        /// <summary>
        /// TCE hands a message to show to the user.
        /// </summary>
        private bool ProcessShowTCEMessageForWCF(ref IComSerialize data, ref IComSerialize tag)
        {
            // Empty or non-string data shows nothing, and the request still succeeds.
            StringCDC cdc = data as StringCDC;
            if (cdc != null && !string.IsNullOrEmpty(cdc.Value))
            {
                MessageBox.Show(mainForm, cdc.Value, GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return true;
        }

        /// <summary>
        /// This will get fired when TCE or any External application went to select CrossReferece cell from INF file.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool CRWCellClick(ref IComSerialize data, ref IComSerialize tag)
        {
            // The tags carry the program id, a rung number and an "x,y" point. For example, RUNG
            // "5" with POINT "3,2" selects rung index 4 at (3,2), because the rung number is
            // 1-based.
            TCE.ICore.Data.CrossReference crfData = data as TCE.ICore.Data.CrossReference;
            if(crfData != null)
            {
                int programId = Convert.ToInt32(crfData.Tags[Common.Defines.LDRCROSSSECTION.PROGRAMID]);
                int rung = Convert.ToInt32(crfData.Tags[Common.Defines.LDRCROSSSECTION.RUNG]);
                string[] point = crfData.Tags[Common.Defines.LDRCROSSSECTION.POINT].Split(',');

                // The program's tab is shown before the coil is selected, so the selection lands
                // on the visible page.
                ShowTabPage(programId);
                SelectCoil(programId, rung - 1, new Point(Convert.ToInt32(point[0]), Convert.ToInt32(point[1])));
            }
            return true;
        }

        /// <summary>
        /// Export CRW Data.
        /// </summary>
        /// <returns></returns>
        public List<DeviceInfo> ExportCRWData()
        {
            try
            {
                // Any failure while saving the cross reference file gives null instead of an
                // exception.
                return Instance.SaveCrossReferenceFile();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// IsLDRProgramFileModified
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private bool IsLDRProgramFileModified(ref IComSerialize data, ref IComSerialize tag)
        {
            // Only a modified project writes "True" into the data and returns true. Otherwise the
            // data is left untouched.
            bool ret = false;
            if(IsProjectModified())
            {
                ((StringCDC)data).Value = Boolean.TrueString;
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Replace a device with another.
        /// </summary>
        /// <param name="newDevice">Device that replaces the old device</param>
        /// <param name="oldDevice">Device to be replaced</param>
        /// <returns>Whether the operation was successful</returns>
        public Boolean ReplaceDevice(IDevice newDevice, IDevice oldDevice, Boolean refresh)
        {
            // Replaces every operand that refers to oldDevice with newDevice across the main
            // program's rungs. Each change is recorded for undo and logged as an information
            // message. It returns false when nothing is done or anything throws.
            Boolean success = false;

            try
            {

                int id = ((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID;
                ILadder program = mainForm.ScreenManager.GetMainProgram();
                ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(id);
                IStack undoStack = mainForm.ScreenManager.GetUndoStack(id);

                // A device without an allocation number is referred to as "U" followed by its key.
                // For example, key 12 gives "U12".
                String newAlloc = newDevice.AllocationNo;
                if (string.IsNullOrEmpty(newAlloc))
                    newAlloc = "U" + newDevice.Key;
                String oldAlloc = oldDevice.AllocationNo;
                if (string.IsNullOrEmpty(oldAlloc))
                    oldAlloc = "U" + oldDevice.Key;

                // The originator flags stay set while the replacement runs. The finally block
                // clears them on every exit path.
                if (newDevice.Originator.Equals("WCF") || newDevice.Originator.Equals("TCE"))
                {
                    this.isOriginatorWCF = true;
                }
                if (newDevice.Originator.Equals("NV2"))
                {
                    this.isOriginatorNV2 = true;
                }

                // When both devices carry a tag or a comment, nothing is replaced and the result
                // stays false.
                if ((!string.IsNullOrEmpty(newDevice.Tag) || !string.IsNullOrEmpty(newDevice.Comment)) && (!string.IsNullOrEmpty(oldDevice.Tag) || !string.IsNullOrEmpty(oldDevice.Comment)))
                {
                    //cannot replace tag and replace allocno at same time
                }
                else if (String.Compare(newAlloc.Trim(), oldAlloc.Trim(), true) != 0)
                {
                    // Allocation numbers are compared trimmed and ignoring case, so "d10 " and
                    // "D10" count as equal, and nothing is done for them.
                    ISymbol newSymbol = symbolTable.GetSymbolFromAllocationNumber(newAlloc);
                    ISymbol oldSymbol = symbolTable.GetSymbolFromAllocationNumber(oldAlloc);
                    // When neither allocation number is in the symbol table, nothing is replaced.
                    if (oldSymbol == null && newSymbol == null)
                    {
                        success = false;
                    }
                    else
                    {
                        if (newSymbol == null)
                        {
                            // A "U" key name for the old device drops its symbol when the new tag
                            // differs. A real allocation number is added to the table first so it
                            // has a symbol. The new device is added in both cases.
                            if (oldAlloc.Length > 1 && oldAlloc.StartsWith("U"))
                            {
                                if (!newDevice.Tag.Equals(oldSymbol.GetTagName()))
                                {
                                    symbolTable.Delete(oldSymbol.GetTagName());
                                }
                            }
                            else
                            {
                                symbolTable.Add(oldDevice);
                                oldSymbol = symbolTable.GetSymbol(oldAlloc);
                            }

                            symbolTable.Add(newDevice);
                            newSymbol = symbolTable.GetSymbol(newAlloc);
                        }

                        // The old operand text to match is the symbol's allocation number when a
                        // symbol exists, and the raw string otherwise.
                        String oldRender = (oldSymbol != null) ? oldSymbol.GetAllocationNumber() : oldAlloc;
                        String newRender = newSymbol.GetAllocationNumber();

                        int rungCount = program.GetRungCount();
                        IRungElement currentElement = null;

                        String errorDescription = xmlResourceManager.GetMLString("IDS_REPLACED_DEVICE", "{0}, {1}: The device '{2}' has been replaced by '{3}'.");

                        // Only the main program's rung list is walked, even though the symbol
                        // table and undo stack come from the active page's diagram id.
                        foreach (IRung r in program.RungList)
                        {
                            int elemCount = r.GetRungElementCount();

                            for (int e = 0; e < elemCount; e++)
                            {
                                currentElement = r.GetRungElement(e);
                                // Each element is cloned before its operands change, so the undo
                                // item holds its earlier state.
                                IRungElement cloned = ((RungElement)currentElement).DeepClone();

                                int opCount = currentElement.GetNoOfOperands();
                                bool replaced = false;
                                for (int o = 0; o < opCount; o++)
                                {
                                    OperandStruct op = currentElement.GetOperand(o);

                                    // Operands of the OPERAND_RL field type are never replaced.
                                    // Matched operands receive newAlloc itself, not the symbol's
                                    // allocation number.
                                    if (op.AllocationNumber == oldRender && op.EnumOperandFieldType != EnumOperandFieldType.OPERAND_RL)
                                    {
                                        op.AllocationNumber = newAlloc;
                                        replaced = true;
                                        WindLDR.CommonInterfaces.IError error = new WindLDR.MessageHandler.Error();
                                        error.RungIndex = r.RungIndex;
                                        error.ErrorPositionOnRung = currentElement.StartPosition;
                                        // Each replaced operand adds one message. It shows the
                                        // mnemonic, the operand prompt and the two devices'
                                        // allocation numbers in the {0}–{3} slots of the text.
                                        error.ErrorMessage = String.Format(errorDescription, currentElement.GetMnemonicSymbol(), currentElement.GetOperandPrompt(op.Index), oldDevice.AllocationNo, newDevice.AllocationNo);
                                        error.SeverityType = WindLDR.CommonExceptions.Severity.INFORMATION;
                                        error.RungElementID = currentElement.ID;
                                        WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
                                    }
                                }
                                if (replaced)
                                {
                                    // One undo item is pushed for each changed element, however
                                    // many of its operands changed. The diagram and the rung are
                                    // then marked modified.
                                    IActionDataItem item = new ActionDataItem(
                                        UndoRedoActionType.ACTION_EDITING_RUNGELEMENT,
                                        r.RungIndex,
                                        currentElement.StartPosition,
                                        cloned,
                                        currentElement.GetCoilType(),
                                        0
                                    );
                                    undoStack.PushItem(item);
                                    SetModifiedFlag(id, true);
                                    r.IsModified = true;
                                }
                            }
                        }
                        // Callers passing false repaint on their own. The TCE handler passes true.
                        if (refresh)
                        {
                            ((LadderEditorPage)mainForm.GetActiveDocument()).Invalidate();
                        }
                        success = true;
                    }
                }
            }
            catch
            {
                // Any exception, such as no active ladder page or a missing symbol, turns into
                // false.
                success = false;
            }
            finally
            {
                this.isOriginatorWCF = false;
                this.isOriginatorNV2 = false;
            }

            return success;
        }

        /// <summary>
        /// Notify monitoring/Simulation to WCF service
        /// </summary>
        /// <param name="isON"></param>
        /// <returns></returns>
        private bool NotifyMonitoringSimulationToWCF(bool isON)
        {
            // The result is true only when NV4 invoked the main form. Reading the saved file path
            // throws when no main program exists, and that exception gives false.
            bool ret = false;
            try
            {
                //if application is NV4
                if(mainForm.Invoker == TALVINIAApplications.NV4)
                {
                    string savedFilePath = mainForm.ScreenManager.GetMainProgram().SavedFilePath;
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Deserialize for Device, this will called by external callers.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public Device DeSerializeForDevice(string xml)
        {
            // Any failure while parsing the XML gives null instead of a partly filled device.
            try
            {
                Device device = new Device();
                device.DeSerialize(xml);
                return device;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A device dropped from the configuration tool onto the selected operand: the operand
        /// takes the device's address and the instruction is placed again with it, as the operand
        /// dialogs do (SymbolRef). False when nothing changed.
        /// </summary>
        public bool ModifySelectedRungElementForWCF(TCE.ICore.Interfaces.IDevice device, OperandStruct selectedOperand)
        {
            LadderEditorPage page = mainForm.GetActiveDocument() as LadderEditorPage;
            IRungElement rungElement = (page == null) ? null : mainForm.ScreenManager.GetSelectedRungElement(page.DiagramID);
            // Nothing changes when no element is selected, when the device has no allocation
            // number, or when the chosen operand cannot be edited.
            if (rungElement == null || string.IsNullOrEmpty(device.AllocationNo) || !rungElement.IsOperandEditable(selectedOperand.Index))
            {
                return false;
            }
            // The operands are cloned so the element keeps its own values until AddRungElement
            // puts the edited copy in its place. The selected operand's Index doubles as its
            // position in the list.
            List<OperandStruct> operandList = rungElement.GetOperandList().Select(operand => operand.Clone()).ToList();
            operandList[selectedOperand.Index].AllocationNumber = device.AllocationNo;

            IProgram program = mainForm.ScreenManager.GetProgram(page.DiagramID);
            Point logicalPoint = rungElement.GetStartPosition(0);
            // The cursor is moved to the element's first start position, and that position is
            // turned into a screen point, so AddRungElement places the instruction where it
            // already was.
            program.SetCurrentStartPostion(logicalPoint);
            Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(program, program.CurrentRungIndex, logicalPoint);
            mainForm.ScreenManager.AddRungElement(page.DiagramID, screenPoint, rungElement.GetCoilType(), operandList, rungElement.DataType, true);
            SetModifiedFlag(page.DiagramID, true);
            return true;
        }

        /// <summary>
        /// Call the Input dialog and get the dialog result accordign the key pressed.
        /// </summary>
        /// <param name="key">Pressed Character.</param>
        /// <param name="selectedOperand">selected operand</param>
        /// <param name="currentScreenPosition">point</param>
        /// <returns>Returns a dialog result.</returns>
        public DialogResult OpenOperandInputDialog(char key, OperandStruct selectedOperand, Point currentScreenPosition)
        {
            // Without an open document the dialog is not shown and Cancel is returned.
            if (mainForm.GetActiveDocument() == null)
            {
                return DialogResult.Cancel;
            }
            LadderEditorPage activeDocument = (LadderEditorPage)mainForm.GetActiveDocument();
            // The pressed key, the selected element, the operand and the undo stack go to the
            // dialog. Any edit it makes can then be undone on this page.
            IRungElement currentSelectedRungElement = GetSelectedRungElement(true);

            ITagProvider tagProvider = mainForm.TagManager;
            WindLDR.DialogManager.dialogManager dialogManager = new WindLDR.DialogManager.dialogManager();
            int id = activeDocument.DiagramID;
            IStack undoStack = mainForm.ScreenManager.GetUndoStack(id);
            ILadder mainPrg = mainForm.ScreenManager.GetMainProgram();
            return dialogManager.ShowOperandInputDialog(mainPrg, currentSelectedRungElement, selectedOperand, currentScreenPosition, tagProvider, activeDocument.DiagramID, key, undoStack);
        }

        /// <summary>
        /// Increment/Decrement Operands
        /// </summary>
        /// <param name="keyData"></param>
        public void IncrementDecrementOperands(Keys keyData)
        {
            // Only an open page in edit or pointer mode takes the change.
            if (mainForm.GetActiveDocument() == null)
            {
                return;
            }
            if (mainForm.EditorMode != EnumEditorMode.EM_EDIT && mainForm.EditorMode != EnumEditorMode.EM_POINTER)
            {
                return;
            }
            LadderEditorPage ladderDoc = (LadderEditorPage)mainForm.GetActiveDocument();
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            // Keys.Add steps the operands by +1. Every other key steps them by -1, so
            // Keys.Subtract gives -1.
            mainForm.ScreenManager.IncrementDecrementOperands(ladderDoc.DiagramID, keyData == Keys.Add ? 1 : -1, mainForm.ScreenManager.GetUndoStack(ladderDoc.DiagramID));
            ladderDoc.Invalidate();
        }

        /// <summary>
        /// This Method closes the Program Verify Form when user double clicks on a different element in the ladder diagram
        /// </summary>
        public void CloseProgramVerifyForm()
        {
            // Every owned form that is a ProgramVerify is closed, not only the first one found.
            Form[] controls = new Form[mainForm.OwnedForms.GetLength(0)];
            foreach (Form form in mainForm.OwnedForms)
            {
                if (form is ProgramVerify)
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Builds the MPFS2 binary image by running MPFS2.exe.
        /// </summary>
        /// <param name="sourcePath">source folder path</param>
        /// <param name="destinationPath">target folder path</param>
        /// <returns>always false</returns>
        protected bool ExtractMPFS2BinFile(string sourcePath, string destinationPath)
        {
            bool status = false;
            // The image name is joined to sourcePath by plain concatenation, so the path must end
            // with a separator. For example, "C:\web\" finds C:\web\MPFSImg2.bin, but "C:\web"
            // would look for C:\webMPFSImg2.bin.
            if(File.Exists(sourcePath + "MPFSImg2.bin"))
            {
                ILadder mainPrg = mainForm.ScreenManager.GetMainProgram();
                string currentExecutingAssemblyPath = ConfigurationManager.ApplicationPath;

                string innerPath = new string(Path.DirectorySeparatorChar, 1);
                // MPFS2.exe is looked up in the application's configured path, while the working
                // directory is the folder of the running executable.
                string executableFilePath = currentExecutingAssemblyPath + innerPath + "MPFS2.exe";
                string filelabel = "/mpfs2";
                string filenameflag = "/e";
                string command = " ";

                // Space in the folder path is replaced as is before it is passed to exe file as argumets
                sourcePath = sourcePath.Replace(" ", "%20");
                // For example, "C:\My Web\" becomes "C:\My%20Web\", so each path stays a single
                // argument on the space-separated command line.
                destinationPath = destinationPath.Replace(" ", "%20");

                Process win32ExportFileMaker = new Process();

                ProcessStartInfo startInfo = new ProcessStartInfo(executableFilePath);
                startInfo.CreateNoWindow = true;
                startInfo.RedirectStandardError = false;
                startInfo.RedirectStandardOutput = true;
                // Redirecting standard output requires UseShellExecute to be false. CreateNoWindow
                // keeps a console window from appearing.
                startInfo.UseShellExecute = false;
                startInfo.WorkingDirectory = Path.GetDirectoryName(Application.ExecutablePath);

                //Set the argumets to be passed to MPFS2.exe
                startInfo.Arguments = filelabel + command; //signature for command line
                // The full argument line reads "/mpfs2 /e <source> <destination> MPFSImg2.bin",
                // with single spaces between parts and none at the end.
                startInfo.Arguments += filenameflag + command;
                startInfo.Arguments += sourcePath + command; // source path
                startInfo.Arguments += destinationPath + command; //destination path
                startInfo.Arguments += "MPFSImg2.bin"; //destination file name

                win32ExportFileMaker.StartInfo = startInfo;
                win32ExportFileMaker.Start();

                // Redirected standard output is read to the end, then the call blocks until
                // MPFS2.exe exits.
                win32ExportFileMaker.StandardOutput.ReadToEnd();
                // The output is read to the end before WaitForExit. That order keeps a full output
                // pipe from blocking the child while this thread waits.
                win32ExportFileMaker.WaitForExit();
            }

            return status;
        }

        /// <summary>
        /// This function will be used to check validity of file name for printable ascii characters.
        /// Returns false if the file name contains any of the non printable ascii character.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool CheckNameForPrintableAsciiCharacters(string name)
        {
            // A null name throws here. An empty name has no characters to test and passes.
            char[] nameArray = name.ToCharArray();

            const int startASCIIcode = 32;
            const int endASCIIcode = 127;

            for (int i = 0; i < nameArray.Length; i++)
            {
                // Allowed codes run from 32 (space) to 126 inclusive. For example, "page 1.html"
                // passes, while a tab (9), DEL (127) or "é" (233) fails.
                if (nameArray[i] < startASCIIcode || nameArray[i] >= endASCIIcode)
                {

                    return false;
                }
            }

            return true;
        }
    }
}

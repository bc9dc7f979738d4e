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
        /// <summary>
        /// This function extracts MPFSImg2.bin with the MPFS2 tool.
        /// </summary>
        protected bool ExtractMPFS2BinFile(string sourcePath, string destinationPath)
        {
            bool isExtracted = false;

            // sourcePath is joined directly to the file name, so it must already end with a
            // directory separator. The check uses the path before spaces are replaced.
            if (System.IO.File.Exists(sourcePath + "MPFSImg2.bin"))
            {
                mainForm.ScreenManager.GetMainProgram();
                string applicationPath = ConfigurationManager.ApplicationPath;
                string path = applicationPath + Path.DirectorySeparatorChar + "MPFS2.exe";
                string conversionFlag = "/e";
                string space = " ";

                //Spaces in path name shall be substituted with '%20'
                sourcePath = sourcePath.Replace(" ", "%20");
                destinationPath = destinationPath.Replace(" ", "%20");

                Process process = new Process();
                ProcessStartInfo info = new ProcessStartInfo(path);

                info.CreateNoWindow = true;
                info.RedirectStandardError = false;
                info.RedirectStandardOutput = true;
                info.UseShellExecute = false;
                info.WorkingDirectory = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                // The tool gets its arguments in this order: mode, /e, source, destination, image
                // name. They are joined with single spaces, which is why spaces inside the paths
                // were replaced with %20 above.
                info.Arguments = "/mpfs2" + space;
                info.Arguments = info.Arguments + conversionFlag + space;
                info.Arguments = info.Arguments + sourcePath + space;
                info.Arguments = info.Arguments + destinationPath + space;
                info.Arguments += "MPFSImg2.bin";

                process.StartInfo = info;

                process.Start();
                // Blocks the calling thread until MPFS2.exe exits. The result of the run is not
                // checked.
                process.WaitForExit();

            }
            return isExtracted;
        }

        #region Zoom override functions
        /// <summary>
        /// Does nothing when no document is open. The program passed to the dialog is the FBD
        /// diagram or the ladder main program, depending on the project type.
        /// </summary>
        private void ShowZoomDialog()
        {
            if (mainForm.GetActiveDocument() == null)
            {
                return;
            }
            CommonClasses.LDRDocument document = mainForm.GetActiveDocument();
            CommonInterfaces.IProgramEditor program = null;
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
            rectangle = document.ClientRectangle;
            bool isProjectExpansionWindow = false;
            if (mainForm.GetActiveDocument() is ExpansionModuleEditor)
            {
                isProjectExpansionWindow = true;
            }
            WindLDR.Globals.Enums.ZoomSetting zoomSetting = dialogManger.ShowZoomDialog(program, mainForm, rectangle, isProjectExpansionWindow);
            // Fitting to the window only resets the horizontal scroll on ladder pages, so the
            // fitted view starts at the left edge. Other document types keep their scroll
            // position.
            if (((zoomSetting == ZoomSetting.TO_WINDOW) && (document is LadderEditorPage)))
            {
               ((LadderEditorPage)document).HorizontalScrollBarValue = 0;
            }
        }
        #endregion

        #region updation of program ID
        public void UpdateProgramIDReferences(int programID)
        {
            if (monitorSimulationManager != null)
            {
                monitorSimulationManager.UpdateProgramIDReference(programID);
            }
        }
        #endregion

        #region Tag(Mnemonic) database support

        /// <summary>
        /// Skips every number that is already the name of an open document. The counter is not
        /// advanced past the returned value, so repeated calls give the same number until a
        /// document with that name exists. Example: the counter is 3 and documents "3" and "4"
        /// exist, so 5 is returned.
        /// </summary>
        public int GetNextDocumentNo()
        {
            while (FindDocument(MainController.nextDocumentNumber.ToString()) != null)
            {
                MainController.nextDocumentNumber++;
            }
            return MainController.nextDocumentNumber;
        }

        /// <summary>
        /// Returns the folder name entered in the dialog. The result is empty when there is no main
        /// program, the web root is unset, or the dialog is cancelled. The name is still returned
        /// when creation fails with a path that is too long. Without a selected node, the target is
        /// the "user" folder under the web root.
        /// </summary>
        public string CreateNewFolderInCustomHTML(object SelectedNodeTag, bool isRename)
        {
            WindLDR.CommonInterfaces.RungManagement.ILadder program = mainForm.ScreenManager.GetMainProgram();
            string createdDiretoryName = string.Empty;
            if (program == null || String.IsNullOrEmpty(GlobalFunctions.CustomHTMLRootFolderPath))
            {
                return createdDiretoryName;
            }

            string currentFolderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath)
                + "user";

            if (SelectedNodeTag != null)
            {
                currentFolderPath = SelectedNodeTag.ToString();
            }

            IDialogManager dlgMgr = new WindLDR.DialogManager.dialogManager();
            if (dlgMgr.ShowCreateFolderInCustomHTMLDailog(mainForm, currentFolderPath, ref createdDiretoryName, isRename))
            {
                // create newly folder
                try
                {
                    if (isRename)
                    {
                        // On rename, currentFolderPath is the folder being renamed, and the new
                        // name is placed beside it in the same parent.
                        string newPath = Path.Combine(Path.GetDirectoryName(currentFolderPath), createdDiretoryName);
                        // The limit is checked against the full combined path, not just the new
                        // name.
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
                        // Only PathTooLongException is caught here. Other I/O errors from the move
                        // or create propagate to the caller.
                        Directory.Move(currentFolderPath, newPath);
                    }
                    else
                    {
                        Directory.CreateDirectory(Path.Combine(GlobalFunctions.AppendDirectorySeparator(currentFolderPath), createdDiretoryName));
                    }

                    // The project is flagged as modified and the tree is refreshed only after the
                    // file system change succeeds.
                    SetModifiedFlag(-1, true);
                    mainForm.ProjectWindow.UpdateCustomHTMLNode();
                }
                catch (System.IO.PathTooLongException e)
                {
                    MessageBox.Show(e.Message, xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }   
            }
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
                OpenFileDialog fileOpenDialog = new OpenFileDialog();

                WindLDROptionsData WindLDROptions = WindLDROptionsData.Instance;
                string strFilter = "Web Pages (*.html; *.htm) | *.html;*.htm"
                    + "|Web Archives (*.mht) | *.mht|Text Files (*.txt) | *.txt|XML Files (*.xml) | *.xml|Style Sheet Files (*.css) | *.css|Include Files (*.inc) | *.inc|JScript Files (*.js) | *.js"
                    + "|Image Files (*.jpg; *.gif; *.bmp; *.png; *.tiff) | *.jpg;*.gif;*.bmp;*.png;*.tiff|All Files(*.*) | *.*";

                fileOpenDialog.Filter = GlobalFunctions.GetCultureSpecificFileType(strFilter);
                // The index is 1-based, so 9 selects the ninth pair in the filter string above,
                // "All Files".
                fileOpenDialog.FilterIndex = 9;
                fileOpenDialog.Multiselect = true;

                fileOpenDialog.InitialDirectory = GlobalFunctions.AppendDirectorySeparator(WindLDROptions.DefaultFileLocation);

                if (fileOpenDialog.ShowDialog() == DialogResult.OK)
                {

                    mainForm.ScreenManager.GetMainProgram();
                    // The "user" folder is created even when a selected node later redirects the
                    // copy elsewhere.
                    string folderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "user";

                    //Check for existing "user" folder
                    if (!System.IO.Directory.Exists(folderPath))
                    {
                        System.IO.Directory.CreateDirectory(folderPath);
                    }

                    if (SelectedNodeTag != null)
                    {
                        folderPath = SelectedNodeTag.ToString();
                    }

                    bool allFilesArePrintable = true;

                    // Processing stops at the first file whose name fails the ASCII check. Files
                    // earlier in the selection have already been copied by then and remain. The
                    // modified flag is not set in that case.
                    foreach (string fileName in fileOpenDialog.FileNames)
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);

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
                            // The extension match is case-sensitive, so ".HTML" or ".Htm" does not
                            // bring its "<name>_files" companion folder. Only files directly
                            // inside that folder are copied; its subfolders are not.
                            string sourceResourceFolderPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(fileName)) + Path.GetFileNameWithoutExtension(fileName) + "_files";
                            if (System.IO.Directory.Exists(sourceResourceFolderPath))
                            {
                                DirectoryInfo destinationDir =
                                    System.IO.Directory.CreateDirectory(GlobalFunctions.AppendDirectorySeparator(folderPath) + Path.GetFileNameWithoutExtension(fileName) + "_files");
                                foreach (string srcResourceFilePath in System.IO.Directory.GetFiles(sourceResourceFolderPath))
                                {
                                    string destResourceFilePath = GlobalFunctions.AppendDirectorySeparator(destinationDir.FullName) + Path.GetFileName(srcResourceFilePath);
                                    File.Copy(srcResourceFilePath, destResourceFilePath, true);
                                    FileInfo attributeUpdate = new FileInfo(destResourceFilePath);
                                    // File.Copy keeps the source attributes. A read-only copy
                                    // would make a later overwrite with File.Copy, or a delete,
                                    // fail. The XOR runs only when the bit is set, so it always
                                    // clears it.
                                    if ((attributeUpdate.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                    {
                                        attributeUpdate.Attributes ^= FileAttributes.ReadOnly;
                                    }
                                }
                            }
                        }

                        //copy the HTML file
                        File.Copy(fileName, destinationPath, true);

                        //remove read-only filter if exist
                        FileInfo fileAttrUpdate = new FileInfo(destinationPath);
                        // Same reason as for the resource files: the imported page must stay
                        // writable so a later re-import can overwrite it.
                        if ((fileAttrUpdate.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            fileAttrUpdate.Attributes ^= FileAttributes.ReadOnly;
                        }

                        
                    }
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
                // Any failure other than a path that is too long is only written to the console.
                // The user sees no message, and files copied before the failure stay.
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
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                WindLDROptionsData WindLDROptions = WindLDROptionsData.Instance;

                folderBrowserDialog.ShowNewFolderButton = false;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    mainForm.ScreenManager.GetMainProgram();
                    string sourceFolderPath = folderBrowserDialog.SelectedPath;

                    bool allFilesArePrintable = true;

                    //Check the source folder for invalid names(Only printable-ASCII) - including all sub folders and files in it
                    DirectoryInfo directoryInfo = new DirectoryInfo(sourceFolderPath);
                    // The selected folder's own name, every file name at any depth, and every
                    // subfolder name must all pass before anything is copied. A single failing
                    // name aborts the whole import.
                    allFilesArePrintable = CheckNameForPrintableAsciiCharacters(directoryInfo.Name);
                    if (allFilesArePrintable) { 
                        string destinationFolderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "user";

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

                            // An existing folder with the same name at the target is removed
                            // first. The import replaces it rather than merging into it.
                            if (System.IO.Directory.Exists(folderToBeCopied))
                            {
                                System.IO.Directory.Delete(folderToBeCopied, true);
                            }

                            // The project is marked as modified only when CopyFolder reports
                            // success.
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
                            MessageBox.Show(xmlResourceManager.GetMLString("PRINTABLE_ASCII_ONLY", "Only printable-ASCII characters can be used in file/folder names for User Web Page."), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("PRINTABLE_ASCII_ONLY", "Only printable-ASCII characters can be used in file/folder names for User Web Page."), xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
              }
            catch (Exception)
            {
                Console.WriteLine("Error while importing directory for Custom HTML");
            }
        }

        /// <summary>
        /// A name passes only if every character is in the range 32 to 126 inclusive. 127 (DEL) is
        /// excluded because the upper bound is exclusive. An empty name passes. Example: "a b.htm"
        /// passes, a name containing a tab (9) or 'é' (233) fails.
        /// </summary>
        private bool CheckNameForPrintableAsciiCharacters (string name)
        {
            char[] charArray = name.ToCharArray();
            int asciiLower = 32;
            int asciiHigher = 127;
            foreach (char c in charArray)
            {
                if ((c < asciiLower) || (c >= asciiHigher))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Views the custom HTML file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void ViewCustomHTMLFile(string fileName)
        {
            try
            {
                // Opens the file with the application associated with its type. The modified flag
                // is set whenever the start succeeds, whether or not the file is later changed. If
                // Start throws, the flag stays unchanged.
                Process.Start(fileName);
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
            if (mainForm.ScreenManager.GetMainProgram() == null || String.IsNullOrEmpty(GlobalFunctions.CustomHTMLRootFolderPath))
            {
                return;
            }

            string folderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath)
                + "user";
            if (SelectedNodeTag != null)
            {
                folderPath = SelectedNodeTag.ToString();
            }
            DirectoryInfo allCustomHTMLFolders = new DirectoryInfo(folderPath);
            if (allCustomHTMLFolders.Exists)
            {
                // With no node selected, the "user" root is the target. An empty root returns
                // without prompting.
                if (SelectedNodeTag == null && allCustomHTMLFolders.GetFiles().Length == 0 && allCustomHTMLFolders.GetDirectories().Length == 0)
                {
                    return;
                }
                string caption = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE_ALL", "All files from '{0}' will be deleted. OK to continue?");
                string title = xmlResourceManager.GetMLString("CUSTOM_HTML_0", "User Web Page");
                string folderName = SelectedNodeTag == null ? xmlResourceManager.GetMLString("CUSTOM_HTML_0", "User Web Page") : allCustomHTMLFolders.Name;

                if ((MessageBox.Show(string.Format(caption, folderName), title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)).Equals(DialogResult.OK))
                {
                    try
                    {
                        // A selected node deletes that folder itself. Without a selection, only
                        // the contents of "user" are removed and the folder is kept.
                        if (SelectedNodeTag != null)
                        {
                            System.IO.Directory.Delete(folderPath, true);
                        }
                        else
                        {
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
                        MessageBox.Show("Unauthorised Access for deletion.");
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("Failed to delete.");
                    }
                    // These run after the catch blocks, so the project is marked as modified and
                    // the tree refreshed even when the deletion failed partway.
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
            string folderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath)
                + "viewer";

            if (Directory.Exists(folderPath))
            {
                // Prompts only when the viewer folder contains a file or more than one subfolder.
                // A viewer folder holding only a single subfolder is left untouched with no
                // prompt. On confirmation, the viewer folder itself is removed along with
                // everything in it.
                if (Directory.GetFiles(folderPath).Length != 0
                    || Directory.GetDirectories(folderPath).Length > 1)
                {
                    string caption = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE_ALL", "All files from '{0}' will be deleted. OK to continue?");
                    string title = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                    string folderName = xmlResourceManager.GetMLString("PROJECTWINDOW_WEB_PAGE_EDITOR_0", "Web Page Editor");

                    if ((MessageBox.Show(string.Format(caption, folderName), title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)).Equals(DialogResult.OK))
                    {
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
            if (System.IO.File.Exists(fileName))
            {
                string caption = xmlResourceManager.GetMLString("CUSTOM_HTML_DELETE", "The selected file will be deleted. OK to continue?");
                string title = xmlResourceManager.GetMLString("CUSTOM_HTML_0", "Custom HTML");
                if ((MessageBox.Show(caption, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)).Equals(DialogResult.OK))
                {
                    try
                    {
                        File.Delete(fileName);
                        // The companion "<name>_files" folder is removed together with the page,
                        // using the same case-sensitive extension list as the import.
                        if ((Path.GetExtension(fileName) == ".html") || (Path.GetExtension(fileName) == ".htm")
                            || (Path.GetExtension(fileName) == ".mht") || (Path.GetExtension(fileName) == ".mhtl"))
                        {
                            string sourceResourceFolderPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(fileName)) + Path.GetFileNameWithoutExtension(fileName) + "_files";
                            if (Directory.Exists(sourceResourceFolderPath))
                            {
                                Directory.Delete(sourceResourceFolderPath, true);
                            }
                        }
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
                        Console.WriteLine("Failed to delete.");
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when both MPFSImg2.bin files exist and are byte-for-byte identical. A
        /// missing file, a length mismatch, the first differing byte, or any exception returns
        /// false. That includes a null main program or file name.
        /// </summary>
        protected bool CompareCustomHTMLData()
        {
            bool IsCustomHTMLfilesModified = true;
            try
            {
                // One image sits next to the saved project file, the other in the serialiser's
                // temporary folder.
                string oldFolderPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(mainForm.ScreenManager.GetMainProgram().FileName)) + "MPFSImg2.bin";
                string newFolderPath = GlobalFunctions.AppendDirectorySeparator(LadderSerialiser.TempFolderPath) + "MPFSImg2.bin";

                if (System.IO.File.Exists(oldFolderPath) && System.IO.File.Exists(newFolderPath))
                {
                    byte[] bytArrayOldFile = System.IO.File.ReadAllBytes(oldFolderPath);
                    byte[] bytArrayNewFile = System.IO.File.ReadAllBytes(newFolderPath);

                    if (bytArrayOldFile.Length != bytArrayNewFile.Length)
                    {
                        IsCustomHTMLfilesModified = false;
                    }
                    else
                    {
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
                System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.Description = xmlResourceManager.GetMLString("CUSTOM_HTML_EXPORT_LOCATION", "Select the directory where you want to export 'User web page' data.");

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string caption = xmlResourceManager.GetMLString("CUSTOM_HTML_EXPORT_WARNING", "If the same files already exist in the target location, all files are overwritten. OK to continue?");
                    string title = xmlResourceManager.GetMLString("IDS_WINDLDR_TITLE", "WindLDR");

                    if (DialogResult.OK == MessageBox.Show(caption, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        mainForm.ScreenManager.GetMainProgram();
                        string exportFolder = folderBrowserDialog.SelectedPath;

                        string sourceFolderPath = GlobalFunctions.AppendDirectorySeparator(GlobalFunctions.CustomHTMLRootFolderPath) + "user";
                        // Only the "user" folder is exported. Its files and top-level folders land
                        // directly in the chosen folder, not in a "user" subfolder. Same-named
                        // files are overwritten. Files already at the target that are not in the
                        // source are kept.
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
                        foreach (string folder in dirToCutRootDir)
                        {
                            string folderName = Path.GetFileName(folder);
                            string destDir = Path.Combine(exportFolder, folderName);
                            // Each same-named folder at the target is deleted first, so the
                            // exported folder replaces it instead of merging into it.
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
                MessageBox.Show(e.Message, xmlResourceManager.GetMLString("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }



        #endregion


        #region FindString support

        /// <summary>
        /// Open Find String Dialog
        /// </summary>
        private void OpenFindStringDialog()
        {
            // The code below casts the active document to LadderEditorPage, so the ladder edit tab
            // is shown first when nothing is open.
            if (mainForm.GetActiveDocument() == null)
            {
                ShowTabPage(TabName.LADDER_EDIT);
            }

            Search searchParameter = mainForm.SearchParameter;
            string[] searchDataArray = mainForm.GetSearchData();
            OperandStruct objOperandStruct;
            string tagName = string.Empty;
            string tagComment = string.Empty;
            string dataToFind = string.Empty;
            string rungCommentText = string.Empty;

            int diagramID = (((LadderEditorPage)mainForm.GetActiveDocument()).DiagramID);
            IRungElement selectedRungElement = mainForm.ScreenManager.GetSelectedRungElement(diagramID);
            IProgram program = mainForm.ScreenManager.GetProgram(diagramID);
            // Rung comments are stored as HTML. Loading them into an HtmlRichTextBox and reading
            // Text yields the plain text the search works on.
            rungCommentText = ((WindLDR.DataClasses.Program)program).GetCurrentRung().RungComment;
            HtmlRichTextBox rtbt = new HtmlRichTextBox() { Font = new System.Drawing.Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size, WindLDROptionsData.LadderPreferences.RungFont.Style) };
            rtbt.AddHTML(rungCommentText);
            rungCommentText = rtbt.Text;
            ISymbolTable symbolTable = mainForm.TagManager.GetSymbolTable(diagramID);
            if ((selectedRungElement != null) && !(selectedRungElement is LineElement))
            {
                objOperandStruct = selectedRungElement.GetSelectedOperand(program.GetCurrentStartPostion());
                if (objOperandStruct != null)
                {
                    tagName = symbolTable.GetTagName(objOperandStruct.AllocationNumber);
                    tagComment = symbolTable.GetComment(objOperandStruct.AllocationNumber);
                    // Storing a single empty entry makes the list handling below run, so the
                    // selected tag can be offered as the first search word.
                    if (searchDataArray == null)
                    {
                        mainForm.SetSearchData(new string[] { string.Empty });
                    }
                }
            }

            // Flag precedence: comment text wins over tag comment, which wins over tag name. Only
            // one of these is offered.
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

            IDialogManager dialog = new dialogManager();
            dialog.DelegateSearchData += new DelSearchData(GetSearchParameter);
            dialog.DelegateSetSearchData += new DelSetSearchData(SetSearchData);
            // Earlier results are cleared so a new dialog session does not continue from a
            // previous search.
            listOfFoundInstrucions.Clear();
            listOfFoundStrings.Clear();
            dialog.ShowFindStringDialog(mainForm, searchParameter, searchDataArray, mainForm.SelectedProgramOnFindStringDlg, symbolTable);
        }

        /// <summary>
        /// Gets the search data.
        /// </summary>
        public void GetSearchData()
        {
            // Only the first FindString window owned by the main form stores its data.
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
            InitializeSearchParameter();
            CreateProgramList();
            // Operand comparison searches use SearchAllString. All other searches go through the
            // cached all-programs path below.
            if ((searchParameter & Search.OPERAND_COMP) != Search.OPERAND_COMP)
            {
                // The all-programs cache is invalidated when the flags, the program choice or the
                // search text change. Choosing the current program always invalidates it.
                if((mainForm.SearchParameter != searchParameter) || (mainForm.SelectedProgramOnFindStringDlg != selectedProgram) || (lastSearchedString != searchData) || (selectedProgram.Equals(xmlResourceManager.GetMLString("CURRENT_PROGRAM_0"))))
                {
                    mainForm.isAllProgramsSelectedDataUpdated = false;
                }
                // The start program and search data for an all-programs search are captured only
                // once, until the cache is invalidated again. SendCursorToMainProgram makes sure a
                // ladder page is active before the cast on the next line.
                if (selectedProgram.Equals(xmlResourceManager.GetMLString("ALL_PROGRAMS_0")) && (!mainForm.isAllProgramsSelectedDataUpdated))
                {
                    mainForm.isAllProgramsSelectedDataUpdated = true;
                    if (mainForm.GetActiveDocument() == null)
                    {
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

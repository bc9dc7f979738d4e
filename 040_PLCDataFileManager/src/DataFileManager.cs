namespace PLCDataFileManager
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using CommonClasses.DataClasses.ErrorLogHandler;
    using CommonInterfaces;
    using DevComponents.AdvTree;
    using DevComponents.DotNetBar;
    using PLCDataFileManager.FileData;
    using PLCDataFileManager.GUI;
    using PLCDataFileManager.Properties;
    using PLCDataFileManager.Protocol;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.INIFileHandler;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.PLCCommunication;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.CommonInterfaces;

    /// <summary>
    /// Data file manager form.
    /// </summary>
    public partial class DataFileManager : Form
    {
        #region Data Member

        #region Private Data Member

        /// <summary>
        /// Settings returned by the last SD card operation.
        /// </summary>
        private CommonInterfaces.ISDCardDataSettings cardSettings;

        /// <summary>
        /// Protocol used to communicate with the PLC.
        /// </summary>
        private IProtocol protocol;

        /// <summary>
        /// Connection to the PLC.
        /// </summary>
        private IConnection connection;

        /// <summary>
        /// Progress bar dialog shown during SD card operations.
        /// </summary>
        private DataFileProgressBox progressBar;

        /// <summary>
        /// Handles the uploded folder path history.
        /// </summary>
        List<string> listOfUploadFoldesPath = new List<string>();

        /// <summary>
        /// Reference to the WindLDR Ini File
        /// </summary>
        INIFile windLDRIniFile = GlobalFunctions.WindLDRIni;

        /// <summary>
        /// Determines whether to send load folder request to protocol
        /// or not.
        /// </summary>
        bool canSendLoadFolderRequest = true;

        /// <summary>
        /// Indicates whether the progress bar form is null or not.
        /// </summary>
        private static bool isProgressDialogNull = true;

        /// <summary>
        /// Indicates the title of the message box.
        /// </summary>
        string messageBoxTitile = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");

        /// <summary>
        /// Stores the user selected folder.
        /// </summary>
        string userSelectedPath = string.Empty;

        /// <summary>
        /// Gets the PLC Type.
        /// </summary>
        EnumPLCTypes plcType = GlobalFunctions.PLCType;

        #endregion

        /// <summary>
        /// File upload history maximum limit.
        /// </summary>
        private const int fileUploadHistoryMaxLimit = 20;

        /// <summary>
        /// Root directory path.
        /// </summary>
        private const string rootDirPath = "/";

        /// <summary>
        /// The static integer to hold the upper limit of the file name length.
        /// </summary>
        private const int DefaultMaxLengthOfFileName = 260;

        /// <summary>
        /// The file watcher hash table which will hold all the file system watchers.
        /// </summary>
        private Hashtable watchers;

        /// <summary>
        /// While drag-drop file, this flag will use to identify
        /// of the drag-drop processing.
        /// </summary>
        private bool isDragDropAction = false;

        #endregion Data Member

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DataFileManager" /> class.
        /// </summary>
        public DataFileManager()
        {
            // The controls must exist before their texts are localised.
            this.InitializeComponent();
            this.InitMultilanguageStrings();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataFileManager" /> class.
        /// </summary>
        /// <param name="connection">The WindLDR.CommonInterfaces.IConnection value.</param>
        /// <param name="protocol">The WindLDR.CommonInterfaces.IProtocol value.</param>
        public DataFileManager(IConnection connection, IProtocol protocol)
            : this()
        {
            // InitializePLCConnection replaces both of these on every card check.
            this.connection = connection;
            this.protocol = protocol;
        }

        #endregion Constructors

        #region Private Methods

        #region Form or user control events

        /// <summary>
        /// Handles the KeyDown event of the DataFileManagerForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void DataFileManagerForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Data File Manager - Nothing happens by pressing escape key
            if (e.KeyData == Keys.Escape)
            {
                // This handler is attached to every child control in the designer, because
                // KeyPreview is not set and the form's own KeyDown misses keys sent to a focused
                // child.
                this.Close();
            }
        }

        /// <summary>
        /// Advances the tree view_ after node select.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevComponents.AdvTree.AdvTreeNodeEventArgs"/> instance containing the event data.</param>
        private void advDirTreeView_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // AfterNodeSelect and NodeClick both run the same reload, so clicking an already
            // selected node still refreshes it.
            this.RefreshTreeViewNodeAfterDirSelection(e.Node, EnumFileOperation.LoadDirectories);
            this.RefreshAddressCombo(e.Node);
        }

        /// <summary>
        /// Advances the dir tree view_ node click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevComponents.AdvTree.TreeNodeMouseEventArgs"/> instance containing the event data.</param>
        private void advDirTreeView_NodeClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            this.RefreshTreeViewNodeAfterDirSelection(e.Node, EnumFileOperation.LoadDirectories);
            this.RefreshAddressCombo(e.Node);
        }

        /// <summary>
        /// Handles the Click event of the btnUpload control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            this.UploadFile();
        }

        /// <summary>
        /// Handles the Click event of the uploadToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.UploadFile();
        }

        /// <summary>
        /// Handles the Click event of the btnFormat control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnFormat_Click(object sender, EventArgs e)
        {
            if (!this.CanReadDataFromSDCard())
            {
                return;
            }

            this.FormatSDCardData();
        }

        /// <summary>
        /// Handles the Click event of the helpButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void helpButton_Click(object sender, EventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.WindLDRHelp, WindLDR.Globals.Constants.HelpTopicID.DatFileManager);
        }

        /// <summary>
        /// DataFileManager form closed event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data.</param>
        private void DataFileManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This closes the connection left by the last card check when the dialog closes.
            if (this.connection != null)
            {
                this.connection.Close();
            }
        }

        /// <summary>
        /// Advances the files tree view_ node click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevComponents.AdvTree.TreeNodeMouseEventArgs"/> instance containing the event data.</param>
        private void advFilesTreeView_NodeClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            if (e.Node.Tag is FileSystemInformation)
            {
                // update address combo box
                Node parentNode = this.advDirTreeView.SelectedNode;
                if (parentNode != null)
                {
                    string parentFolderPath = (parentNode.Tag as FileSystemInformation).FileFullPath;
                    this.UpdateAddressCombo(parentFolderPath);
                }
            }
        }

        /// <summary>
        /// Advances the files tree view_ node mouse down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevComponents.AdvTree.TreeNodeMouseEventArgs"/> instance containing the event data.</param>
        private void advFilesTreeView_NodeMouseDown(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            // Only right-clicks on real entries move the address to the parent folder. This
            // happens before the context menu opens.
            if (e.Button == MouseButtons.Right && e.Node.Tag is FileSystemInformation)
            {
                // update address combo box
                Node parentNode = this.advDirTreeView.SelectedNode;
                if (parentNode != null)
                {
                    string parentFolderPath = (parentNode.Tag as FileSystemInformation).FileFullPath;
                    this.UpdateAddressCombo(parentFolderPath);
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads the root directory.
        /// </summary>
        public void LoadRootDirectory()
        {
            if (!this.CanReadDataFromSDCard())
            {
                return;
            }

            // Load Data File history
            this.LoadFolderPathFromIni();

            // Load Root Directory
            // Data File Manager: Access root SD Memory Card folder
            this.LoadFolderAndFilesFromSDCard(this.cmbAddressBox.Text, EnumFileOperation.InitRootDir);
        }

        /// <summary>
        /// Initializes the dir tree view.
        /// </summary>
        /// <param name="listOfFileFolders">List of folders.</param>
        private void InitDirectoryTreeView(List<IFileSystemInformation> listOfFileFolders)
        {
            //fixed IdList - Data File Manager crashes
            this.CheckMaxFileSizeAndUpdateLog(listOfFileFolders);

            this.AdvTreeViewBeginUpdate(this.advDirTreeView);
            this.advDirTreeView.Nodes.Clear();
            // The foreach casts each entry to FileSystemInformation. An entry of any other
            // IFileSystemInformation type throws InvalidCastException.
            foreach (FileSystemInformation entry in listOfFileFolders)
            {
                // folder name is displayed in wrong way
                // data file manager: Unexpected behavior of the tree view control
                if (entry.DataFileType != EnumDataFileType.File && IsFileNameSizeExceed(entry.FileName) == false)
                {
                    Node n = new Node();
                    n.Tag = entry;
                    n.Text = entry.FileName;
                    n.Image = Resources.FolderClosed;
                    n.ImageExpanded = Resources.FolderOpen;
                    this.advDirTreeView.Nodes.Add(n);
                }
            }

            this.RefreshFileTreeViewList(listOfFileFolders);
            this.AdvTreeViewEndUpdate(this.advDirTreeView);
            this.UpdateAddressCombo(rootDirPath);
        }

        /// <summary>
        /// Loads all the sub directories of a folder.
        /// </summary>
        /// <param name="parent">Parent folder.</param>
        /// <param name="listOfFolderAndList">List of folder and files.</param>
        private void LoadDirectories(Node parent, List<IFileSystemInformation> listOfFolderAndList)
        {
            try
            {
                // data file manager: Unexpected behavior of the tree view control
                this.AdvTreeViewBeginUpdate(this.advDirTreeView);

                //fixed IdList - Data File Manager crashes
                this.CheckMaxFileSizeAndUpdateLog(listOfFolderAndList);

                foreach (FileSystemInformation entry in listOfFolderAndList)
                {
                    // folder name is displayed in wrong way
                    if (entry.DataFileType != EnumDataFileType.File && IsNodeAllreadyExist(parent, entry.FileName) == false && IsFileNameSizeExceed(entry.FileName) == false)
                    {
                        Node n = new Node();
                        n.Tag = entry;
                        n.Text = entry.FileName;
                        n.Image = Resources.FolderClosed;
                        n.ImageExpanded = Resources.FolderOpen;
                        parent.Nodes.Add(n);
                    }
                }

                this.RefreshFileTreeViewList(listOfFolderAndList);
                this.AdvTreeViewEndUpdate(this.advDirTreeView);
            }
            catch (Exception ex)
            {
                // Log the error and release the tree, just to avoid the crash while loading SD card
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, "Exception", ErrorType.Exception));
                this.AdvTreeViewEndUpdate(this.advDirTreeView);
            }
        }

        /// <summary>
        /// Checks the max file size and update the log.
        /// </summary>
        /// <param name="listOfFolderAndList">List of folder and list.</param>
        private void CheckMaxFileSizeAndUpdateLog(List<IFileSystemInformation> listOfFolderAndList)
        {
            // clear the log text box
            this.UpdateLogtextBoxText(string.Empty);

            StringBuilder sbLogMessage = new StringBuilder();
            bool fileNameExceeded = false;

            // An empty listing leaves the log cleared.
            if (listOfFolderAndList.Count > 0)
            {
                // The following files could not be uploaded.{0}
                string logMessage = XMLResourceManager.Default.GetMLString("THE_FOLLOWING_FILES_COULD_NOT__1", "The following files could not be uploaded.{0}");
                foreach (FileSystemInformation item in listOfFolderAndList)
                {
                    if (this.IsFileNameSizeExceed(item.FileName))
                    {
                        sbLogMessage.Append('\n');
                        sbLogMessage.Append(item.FileName);
                        fileNameExceeded = true;
                    }
                }

                if (fileNameExceeded)
                {
                    sbLogMessage.Append('\n');
                    logMessage = string.Format(logMessage, sbLogMessage.ToString());

                    this.UpdateLogtextBoxText(logMessage);
                }
            }
        }

        /// <summary>
        /// Checks the file size is greater than 260 or not
        /// as per requirment.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>True if file name size exceeds.</returns>
        private bool IsFileNameSizeExceed(string fileName)
        {
            // The limit is exclusive. A 260-character name is accepted and a 261-character name is
            // rejected.
            if (fileName.Length > DefaultMaxLengthOfFileName)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the node is already exist or not.
        /// </summary>
        /// <param name="parentNode">Parent node.</param>
        /// <param name="txt">Folder node.</param>
        /// <returns>True if already node exist.</returns>
        private bool IsNodeAllreadyExist(Node parentNode, string txt)
        {
            foreach (Node n in parentNode.Nodes)
            {
                if (n.Text == txt)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Refreshes the file tree view list.
        /// </summary>
        /// <param name="listOfFiles">List of files.</param>
        private void RefreshFileTreeViewList(List<IFileSystemInformation> listOfFiles)
        {
            this.AdvTreeViewBeginUpdate(this.advFilesTreeView);
            this.advFilesTreeView.Nodes.Clear();

            // folder name is displayed in wrong way
            try
            {
                // Folders are added in a first pass and files in a second, so folders always sit
                // above files in the list.
                foreach (FileSystemInformation file in listOfFiles)
                {
                    // data file manager: Unexpected behavior of the tree view control
                    // folder name is displayed in wrong way
                    if (file.DataFileType != EnumDataFileType.File && IsFileNameSizeExceed(file.FileName) == false)
                    {
                        Node n = new Node();
                        n.Tag = file;
                        n.Text = file.FileName;
                        n.Image = Resources.FolderClosed;
                        n.ImageExpanded = Resources.FolderOpen;
                        n.Cells.Add(new Cell(file.DateModified));
                        // The empty size cell keeps the Name, Date, Size and Type columns aligned
                        // for folder rows.
                        n.Cells.Add(new Cell());
                        n.Cells.Add(new Cell(file.DataFileType.ToString()));
                        this.advFilesTreeView.Nodes.Add(n);
                    }
                }

                foreach (FileSystemInformation file in listOfFiles)
                {
                    // data file manager: Unexpected behavior of the tree view control 
                    if (file.DataFileType != EnumDataFileType.Folder && IsFileNameSizeExceed(file.FileName) == false)
                    {
                        Node n = new Node();
                        n.Tag = file;
                        n.Text = file.FileName;
                        n.Image = Resources.Document;
                        n.Cells.Add(new Cell(file.DateModified));
                        // "N0" groups digits with the current culture's separator, for example
                        // 1234567 becomes "1,234,567".
                        n.Cells.Add(new Cell(file.FileSizeInBytes.ToString("N0")));

                        // cellType text needs to be set to include the period.
                        string cellType = string.Empty;
                        // GetExtension keeps the period: "log.csv" gives ".csv", and a name
                        // without an extension gives "".
                        cellType = Path.GetExtension(file.FileFullPath);
                        n.Cells.Add(new Cell(cellType));
                        this.advFilesTreeView.Nodes.Add(n);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.AdvTreeViewEndUpdate(this.advFilesTreeView);
            }
        }

        /// <summary>
        /// Refreshes the tree view node after directory selection.
        /// </summary>
        /// <param name="parent">Parent Node.</param>
        /// <param name="fileOperation">File Operation Type.</param>
        private void RefreshTreeViewNodeAfterDirSelection(Node parent, EnumFileOperation fileOperation)
        {
            if (parent == null)
            {
                return;
            }

            //fixed IdList - Data file manager crashes
            if (parent.Nodes.Count > 0)
            {
                //Refresh file tree view
                //Expand node
                this.ExpandNode(parent);

                if (parent.Tag is FolderInformation)
                {
                    FolderInformation fld = (FolderInformation)(parent.Tag as FolderInformation);
                    this.LoadDirectories(parent, fld.ListOfSubFoldersAndFiles);
                }
            }
            else
            {
                if (parent.Tag is FolderInformation)
                {
                    FolderInformation fld = (FolderInformation)(parent.Tag as FolderInformation);
                    // An empty cached listing triggers a card request, so an empty folder queries
                    // the card on every selection.
                    if (fld.ListOfSubFoldersAndFiles.Count > 0)
                    {
                        this.LoadDirectories(parent, fld.ListOfSubFoldersAndFiles);
                    }
                    else
                    {
                        this.LoadFolderAndFilesFromSDCard(fld.FileFullPath, fileOperation, parent);
                    }

                    // With Auto, the expand arrow is shown only once the node actually has
                    // children.
                    parent.ExpandVisibility = eNodeExpandVisibility.Auto;
                    this.ExpandNode(parent);
                }
            }
        }

        /// <summary>
        /// Refreshes the address combo.
        /// </summary>
        /// <param name="parent">The parent.</param>
        private void RefreshAddressCombo(Node parent)
        {
            if (parent == null)
            {
                return;
            }

            if (parent.Nodes.Count > 0)
            {
                parent.Expand();
            }

            // The node's Tag must implement IFileSystemInformation, otherwise fsInfo is null.
            IFileSystemInformation fsInfo = parent.Tag as IFileSystemInformation;
            this.UpdateAddressCombo(fsInfo.FileFullPath);
        }

        /// <summary>
        /// Clears the dir and file tree view.
        /// </summary>
        private void ClearDirandFileTreeView()
        {
            this.AdvTreeViewBeginUpdate(this.advDirTreeView);
            this.AdvTreeViewBeginUpdate(this.advFilesTreeView);

            this.advDirTreeView.Nodes.Clear();
            this.advFilesTreeView.Nodes.Clear();

            this.AdvTreeViewEndUpdate(this.advDirTreeView);
            this.AdvTreeViewEndUpdate(this.advFilesTreeView);
        }

        /// <summary>
        /// Gets the folder list.
        /// </summary>
        /// <param name="folderPath">Folder input path.</param>
        /// <returns>List of folder.</returns>
        private List<string> GetFolderList(string folderPath)
        {
            List<string> listOfFolderPath = new List<string>();
            // Split keeps empty segments: "/A/B" gives "", "A", "B", and the list becomes "A",
            // "B".
            string[] arr = folderPath.Split('/');
            foreach (string item in arr)
            {
                if (item != string.Empty)
                {
                    listOfFolderPath.Add(item);
                }
            }

            // Data File Manager: Access root SD Memory Card folder
            if (folderPath == string.Empty || (arr.Length != 0 && listOfFolderPath.Count == 0))
            {
                this.AdvTreeViewBeginUpdate(this.advDirTreeView);
                this.advDirTreeView.Nodes.Clear();
                listOfFolderPath.Add(rootDirPath);
                this.AdvTreeViewEndUpdate(this.advDirTreeView);
            }

            return listOfFolderPath;
        }

        /// <summary>
        /// Upload file from Connected Plc SD Memory Card to PC.
        /// </summary>
        private void UploadFile()
        {
            if (!this.CanReadDataFromSDCard())
            {
                return;
            }

            //Fixed IdList - It doesn't display the files in the directory(Folder)
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                NodeCollection collection = this.advFilesTreeView.SelectedNodes;
                string uploadDirectoryPath = folderBrowserDialog.SelectedPath;
                List<IFileSystemInformation> selectedFiles = new List<IFileSystemInformation>();
                foreach (Node item in collection)
                {
                    // Selected folder rows are passed along with files. A Tag that is not
                    // IFileSystemInformation adds null.
                    selectedFiles.Add(item.Tag as IFileSystemInformation);
                }

                this.UplaodFilesFromSDCard(uploadDirectoryPath, selectedFiles);
            }
        }

        /// <summary>
        /// Adds every file of the operation that was neither processed successfully,
        /// ignored nor already reported to the failed file list.
        /// </summary>
        /// <param name="settings">SD card data settings.</param>
        private void UpdateFailedFileInformation(SDCardDataSettings settings)
        {
            // The fileSucessCount + filefailedCount is equal to the total number of installed file,
            // then just return the function
            int totalCount = settings.FileSucessCount + settings.FileFailedCount;
            // When the reported count equals successes plus failures, every file is accounted for.
            // Otherwise, each requested file not listed as ignored, succeeded or failed is added
            // as failed. For example, 5 requested, 3 succeeded and 1 failed adds the one missing
            // file.
            if (settings.UploadDeleteFileCount == totalCount)
            {
                return;
            }

            foreach (string file in settings.UploadDeleteFileList)
            {
                if (!settings.ListOfIgnoredFiles.Contains(file) && !settings.ListOfSucessFolderFiles.Contains(file) && !settings.ListFailedFolderFiles.Contains(file))
                {
                    settings.ListFailedFolderFiles.Add(file);
                }
            }
        }

        /// <summary>
        /// Updates the log window.
        /// </summary>
        /// <param name="settings">SD Card Data Settings.</param>
        private void UpdateLogWindow(SDCardDataSettings settings)
        {
            // Bug: Failed files are not included in the log message sometimes
            this.UpdateFailedFileInformation(settings);
            int sucessCount = settings.FileSucessCount;
            // The failure count comes from the list, not from FileFailedCount, so it includes the
            // files added by UpdateFailedFileInformation.
            int failedCount = settings.ListFailedFolderFiles.Count;
            List<string> failedFileNames = settings.ListFailedFolderFiles;

            StringBuilder informationMessage = new StringBuilder();
            if (settings.CardReadeWriteOptions == EnumSDCardDataOperation.UploadDataFile)
            {
                informationMessage.Append(XMLResourceManager.Default.GetMLString("UPLOAD_DF_0", "[Upload]"));
            }
            else
            {
                informationMessage.Append(XMLResourceManager.Default.GetMLString("DELETE_DF_0", "[Delete]"));
            }

            informationMessage.Append("\n");

            // Info message: Spell fix
            // Successed: {0} files, Failed: {1} files
            string successFailedMessage = XMLResourceManager.Default.GetMLString("SUCCESSED:_{0]_FILES,_FAILED:__0", "Successed: {0} files, Failed: {1} files");

            successFailedMessage = string.Format(successFailedMessage, sucessCount.ToString(), failedCount.ToString());
            informationMessage.Append(successFailedMessage);

            StringBuilder sbfileNames = new StringBuilder();
            string failedMessage = string.Empty;
            if (settings.CardReadeWriteOptions == EnumSDCardDataOperation.UploadDataFile)
            {
                failedMessage = XMLResourceManager.Default.GetMLString("THE_FOLLOWING_FILES_COULD_NOT__1", "The following files could not be uploaded.{0}");
            }
            else
            {
                failedMessage = XMLResourceManager.Default.GetMLString("THE_FOLLOWING_FILES_COULD_NOT__0", "The following files could not be deleted.{0}");
            }

            foreach (string item in failedFileNames)
            {
                sbfileNames.Append('\n');
                sbfileNames.Append(item);
            }

            // if there is any failed file then show this message
            if (failedFileNames.Count > 0)
            {
                informationMessage.Append('\n');
                // Each name is preceded by '\n', and one more newline closes the list. Two
                // failures give "...uploaded.\nA\nB\n".
                sbfileNames.Append('\n');
                failedMessage = string.Format(failedMessage, sbfileNames.ToString());
                informationMessage.Append(failedMessage);
            }

            this.UpdateLogtextBoxText(informationMessage.ToString());
        }

        /// <summary>
        /// The drag/drop file from PC to be uploaded to the SD card
        /// is not getting uploaded even it show a success message.
        /// A progress bar appear while the file is being up;oaded and
        /// it closes automatically. After that a message window appear
        /// saying that upload was successful but in reality it does not
        /// happen.
        /// If uploading file is very large size then this problem will
        /// occur. This is a bug in the .net framework drag/drop
        /// file copy functionality. So the way to fix to create one dummy
        /// file in temp directory and then creating file watchers to capture
        /// the dummy file creation events
        /// </summary>
        public void CreateFileWatchers()
        {
            try
            {
                string dummyDragItemTempFile = string.Format("{0}{1}.txt", Path.GetTempPath(), "Test");

                // create an empty  file in temp directory for attaching drag/drop action
                if (!File.Exists(dummyDragItemTempFile))
                {
                    this.CreateDragItemTempFile(dummyDragItemTempFile);
                }

                // The watchers are built once per form. Later calls only make sure the placeholder
                // file exists.
                if (this.watchers == null)
                {
                    int i = 0;
                    Hashtable tempHashTable = new Hashtable();
                    // One watcher is created per logical drive that Directory.Exists reports,
                    // which skips drives without media. Each watcher covers the whole drive tree
                    // for *.txt file-name changes, keyed file_watcher0, file_watcher1 and so on.
                    foreach (string fileName in Directory.GetLogicalDrives())
                    {
                        if (Directory.Exists(fileName))
                        {
                            FileSystemWatcher w = new FileSystemWatcher();
                            w.Filter = "*.txt";
                            w.NotifyFilter = NotifyFilters.FileName;
                            w.Created += new FileSystemEventHandler(this.FileWatcherCreated);
                            w.IncludeSubdirectories = true;
                            w.Path = fileName;
                            w.EnableRaisingEvents = true;
                            tempHashTable.Add("file_watcher" + i, w);
                            i++;
                        }
                    }

                    this.watchers = tempHashTable;
                    tempHashTable = null;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, "Exception", ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the DragLeave event of the advFilesTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void advFilesTreeView_DragLeave(object sender, EventArgs e)
        {
            // This is a bug in .net framework. for doing workaround,
            // creating ann empty file in temp directory
            // add that file with the drag drop file
            // and then cancel that drag dropped file.
            string[] files = new string[1];

            // Path.GetTempPath ends with a separator, so this yields "<temp>\Test.txt".
            string dummyDragItemTempFile = string.Format("{0}{1}.txt", Path.GetTempPath(), "Test");
            if (!File.Exists(dummyDragItemTempFile))
            {
                this.CreateDragItemTempFile(dummyDragItemTempFile);
            }

            // When a drag leaves the file list, a real file drag starts with this empty
            // placeholder file. Wherever the user drops it, the shell creates a Test.txt there. A
            // watcher sees that file, and FileWatcherCreated uploads the selected card files into
            // that folder.
            files[0] = dummyDragItemTempFile;
            // The flag is set before DoDragDrop because DoDragDrop blocks until the drop, and the
            // watcher event can fire while it is still running.
            this.isDragDropAction = true;

            if (files != null)
            {
                // check whether the temp file is exist or not in temp folder.
                DragDropEffects dropEffect = this.DoDragDrop(new DataObject(DataFormats.FileDrop, files), DragDropEffects.Copy | DragDropEffects.Move);
                // A move within one drive also reports None, but takes the placeholder away and
                // its watcher event is still to come; only a drop that moved nothing ends the drag.
                if (dropEffect == DragDropEffects.None && File.Exists(dummyDragItemTempFile))
                {
                    this.isDragDropAction = false;
                }
            }
        }

        /// <summary>
        /// Creates dummy temporary file before drag-drop.
        /// </summary>
        /// <param name="dragItemTempFileName">Temporary file full name, which will create.</param>
        private void CreateDragItemTempFile(string dragItemTempFileName)
        {
            FileStream fileStream = null;
            try
            {
                // FileMode.Create makes a zero-length file, or truncates an existing one. The
                // finally block still closes the stream after the return.
                fileStream = new FileStream(dragItemTempFileName, FileMode.Create);
                return;
            }
            catch (IOException ex)
            {
                // Log the error
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, "Exception", ErrorType.Exception));
                return;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Flush();
                    fileStream.Close();
                    fileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// FileWatcher created event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.IO.FileSystemEventArgs"/> instance containing the event data.</param>
        private void FileWatcherCreated(object sender, FileSystemEventArgs e)
        {
            // Creations outside a drag started by advFilesTreeView_DragLeave are ignored.
            if (!this.isDragDropAction)
            {
                return;
            }

            this.isDragDropAction = false;

            // Now we know someone tried to drag drop a nonsense file.
            // Our job now is to make that file go away.
            // Noting that the file being deleted could be from a process other than the one we are in.
            File.Delete(e.FullPath);
            if (!this.CanReadDataFromSDCard())
            {
                return;
            }

            // The folder holding the created file is taken as the drop target and used as the
            // upload directory.
            string dirPath = Path.GetDirectoryName(e.FullPath);
            if (Directory.Exists(dirPath))
            {
                if (!this.CanReadDataFromSDCard())
                {
                    return;
                }

                // Watcher events run on a thread-pool thread. That is why the UI helpers this path
                // reaches marshal through Invoke.
                NodeCollection collection = this.advFilesTreeView.SelectedNodes;
                if (collection.Count == 0)
                {
                    return;
                }

                List<IFileSystemInformation> selectedFiles = new List<IFileSystemInformation>();
                foreach (Node item in collection)
                {
                    selectedFiles.Add(item.Tag as IFileSystemInformation);
                }

                // Upload the selected files from the SD Card into the drop location.
                this.UplaodFilesFromSDCard(dirPath, selectedFiles);
            }

            // Add the control below here so that the file watcher
            // won't receive the other drag drop file event.
            this.isDragDropAction = false;
        }

        #region Connection and protocol overriding methods.

        /// <summary>
        /// Initializes the PLC Connection.
        /// </summary>
        /// <returns>True if connection and protocol are initialized successfully.
        /// False otherwise.</returns>
        private bool InitializePLCConnection()
        {
            IConnectionManager connectionManager = new DataFileConnectionManager();
            this.connection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);

            // Data file Manager: Single Protocol also supported
            if (GlobalObjects.CommSettings.SelectedConnectionType != CommunicationSettings.ConnectionType.Ethernet
                && !GlobalObjects.CommSettings.SerialComm.IsUSBCdcUsed)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("WHEN_SERIAL_IS_SELECTED,_THE_D_0", "When Serial is selected, the Data File Manager cannot be opened."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Data File Manager: Single Protocol also supported
            if (this.connection != null)
            {
                // Any open connection is closed before Open, so every check starts from a freshly
                // opened connection.
                this.connection.Close();

                if (!this.connection.Open(true))
                {
                    return false;
                }
            }

            this.protocol = connectionManager.GetProtocol(this.plcType);

            byte[] readbuffer = new byte[50];
            // The operating status read fills this 50-byte buffer. A return of 0 is treated as a
            // failed read, and the buffer is then not inspected.
            if (this.protocol.ReadPLCOperatingStatusWrapper(ref readbuffer) == 0)
            {
                return false;
            }

            int deviceTypeCode = 0;
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
            {
                int ddeTypeLocation = 3;
                // On FT1A the type is a character at index 3 that is looked up through the PLC
                // type table. On other PLCs the same byte is parsed as a single hex digit.
                deviceTypeCode = GlobalFunctions.GetPLCExtensionTypeCode(GlobalFunctions.GetEnumPLCFromPLCTypeCharacter((int)readbuffer[ddeTypeLocation]));
            }
            else
            {
                // TryParse leaves deviceTypeCode at 0 when the byte is not a hex digit.
                int.TryParse(string.Format("{0}", (char)readbuffer[3]), System.Globalization.NumberStyles.HexNumber, null, out deviceTypeCode);
            }

            // Only the FC5A and FC6A series codes are accepted. Any other code ends with an error
            // message.
            if (deviceTypeCode != GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC5A_SERIES)
                && deviceTypeCode != GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6A_SERIES))
            {
                // Data File Manager - Support only FC5A/ FC6A
                string connectPLC = XMLResourceManager.Default.GetMLString("THE_CONNECTED_PLC_DOES_NOT_SUP_0", "The connected PLC does not support SD memory card.");
                string messageBoxCaption = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
                MessageBox.Show(connectPLC, messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            // A controller acting as a remote I/O slave is refused, using the "card not inserted"
            // message text.
            if (this.protocol.IsRemoteIOSlave(readbuffer))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_REMOTE_IO_SLAVE_ERROR", "An SD memory card is not inserted.."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Each handler is removed before it is added. This method runs on every card check,
            // and without the removal one protocol object would gain a duplicate subscription per
            // check, firing the handler several times per event.
            this.protocol.DataFileOperationInitEvent -= new DataFileManagerOperationInit(this.protocol_DataFileOperationInitEvent);
            this.protocol.DataFileOperationInitEvent += new DataFileManagerOperationInit(this.protocol_DataFileOperationInitEvent);

            this.protocol.DataFileProgressChangedEvent -= new DataFileManagerProgress(this.protocol_DataFileProgressChangedEvent);
            this.protocol.DataFileProgressChangedEvent += new DataFileManagerProgress(this.protocol_DataFileProgressChangedEvent);

            this.protocol.DataFileManagerFileCountChangedEvent -= new DataFileManagerFileCount(this.protocol_DataFileManagerFileCountEvent);
            this.protocol.DataFileManagerFileCountChangedEvent += new DataFileManagerFileCount(this.protocol_DataFileManagerFileCountEvent);

            return true;
        }

        /// <summary>
        /// DataFileManager File count event handler.
        /// </summary>
        /// <param name="count">Total number of files.</param>
        private void protocol_DataFileManagerFileCountEvent(int count)
        {
            // Protocol events can arrive off the UI thread, so the progress box is updated through
            // Invoke.
            this.Invoke((MethodInvoker)delegate()
            {
                this.progressBar.UpdateDisplayText(count);
            });
        }

        /// <summary>
        /// DataFileManager progress changed event handler.
        /// </summary>
        /// <param name="percent">Completed percent of the operation.</param>
        private void protocol_DataFileProgressChangedEvent(int percent)
        {
            this.progressBar.UpdateProgress(percent);
        }

        /// <summary>
        /// DataFileManager operation initialized event handler.
        /// </summary>
        /// <param name="totalFiles">Total number of files/folders.</param>
        private void protocol_DataFileOperationInitEvent(int totalFiles)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                this.progressBar.TotalFiles = totalFiles;
            });
        }

        #endregion

        #region Methods which will interact with the SD Memory Card using protocol

        /// <summary>
        /// Check whether SD Memory card is inserted in plc or not. And check it is running or not.
        /// </summary>
        /// <returns>Returns true if SD card is inserted and plc is not running otherwise false.</returns>
        public bool CanReadDataFromSDCard()
        {
            // The card check must run first, because it builds this.connection and this.protocol
            // through InitializePLCConnection, and IsPLCRunning uses that protocol. If the card
            // check fails, the running check is skipped.
            return this.IsSDMemoryCardInserted() && !this.IsPLCRunning();
        }

        /// <summary>
        /// This method will check, if the controller is in Running state, it will ask to change to
        /// stop state or you can cancel the operation.
        /// </summary>
        /// <returns>False if controller is not in Running state or if is in Running state and
        /// it is changed to Stop state. True otherwise.</returns>
        private bool IsPLCRunning()
        {
            // Answering Yes sends the stop request and reports "not running" without reading the
            // status again. Answering No reports "running", so callers abandon the operation.
            if (this.protocol.IsPLCRunning())
            {
                // PLC running state message is not appropriate
                // "While PLC is running, the Data File Manager cannnot be used.
                // Do you want to stop the PLC?"
                string message = XMLResourceManager.Default.GetMLString("WHILE_PLC_IS_RUNNING,_THE_DATA_0", "While PLC is running, the Data File Manager cannnot be used. Do you want to stop the PLC?");
                if (MessageBox.Show(message, this.messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    // Change PLC Operation status to 'Stop Mode'
                    this.protocol.StopPLC(2000L);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Check whether SD memory card is inserted or not in plc and in plc settings (Cartridges) there is SD memory card
        /// entry. If both are verified, then return true otherwise false.
        /// </summary>
        /// <returns>If SD memory card is inserted in plc then return true otherwise false.</returns>
        private bool IsSDMemoryCardInserted()
        {
            try
            {
                // Data File Manager : 2 Protocol, PLC cannot connect to PC at timeout
                if (this.InitializePLCConnection())
                {
                    if (!this.protocol.IsMemoryCartridgeInserted())
                    {
                        // The card must be present for every operation. The dialog reports this
                        // and the caller aborts.
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("AN_SD_MEMORY_CARD_IS_NOT_INSER_0", "An SD memory card is not inserted.."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    return true;
                }

                return false;
            }
            finally
            {
                // The connection is closed on every path, including success. Each card check
                // therefore leaves the connection closed.
                this.connection.Close();
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Updates the folder path to ini file.
        /// </summary>
        /// <param name="folderPath">Folder Path.</param>
        private void UpdateFolderPathToIniFile(string folderPath)
        {
            // The oldest entry is dropped only when the list is full and a new path is about to
            // be added.
            if (this.listOfUploadFoldesPath.Count == fileUploadHistoryMaxLimit && !this.listOfUploadFoldesPath.Contains(folderPath))
            {
                this.listOfUploadFoldesPath.RemoveAt(0);
            }

            // The address box is rebuilt only when the path is new, so duplicates never enter the
            // history.
            if (!this.listOfUploadFoldesPath.Contains(folderPath))
            {
                this.ClearComboBox();
                this.listOfUploadFoldesPath.Add(folderPath);

                for (int i = 0; i < this.listOfUploadFoldesPath.Count; i++)
                {
                    this.AddTextItemToAddressCombo(this.listOfUploadFoldesPath[i]);
                }
            }

            // clear the the current all hitory from the ini file.
            for (int j = 0; j < fileUploadHistoryMaxLimit; j++)
            {
                this.windLDRIniFile.WriteValue("DataFileManagerFileUpload", "UploadDir" + j.ToString(), string.Empty);
            }

            int l = 0;
            foreach (string item in this.listOfUploadFoldesPath)
            {
                this.windLDRIniFile.WriteValue("DataFileManagerFileUpload", "UploadDir" + l.ToString(), item);
                l++;
            }
        }

        /// <summary>
        /// Loads the folder path from ini.
        /// </summary>
        private void LoadFolderPathFromIni()
        {
            this.listOfUploadFoldesPath.Clear();

            // Empty keys are skipped, so gaps in the INI file collapse. Values in UploadDir0 and
            // UploadDir3 become list entries 0 and 1.
            for (int i = 0; i < fileUploadHistoryMaxLimit; i++)
            {
                string directoryPath = this.windLDRIniFile.ReadValue("DataFileManagerFileUpload", "UploadDir" + i.ToString());
                if (directoryPath != string.Empty)
                {
                    this.listOfUploadFoldesPath.Add(directoryPath);
                }
            }

            foreach (var item in this.listOfUploadFoldesPath)
            {
                if (item != string.Empty)
                {
                    this.cmbAddressBox.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Sets the load folder and file request flag.
        /// </summary>
        /// <param name="canSendRequest">Load folder and file request flag.</param>
        /// <param name="folderPath">Folder path.</param>
        private void SetLoadFolderAndFileRequestFlag(bool canSendRequest, string folderPath)
        {
            if (canSendRequest == false)
            {
                if (this.IsHandleCreated)
                {
                    this.CloseProgressBarDialog();
                    DelShowProgressForLoadFolders del = new DelShowProgressForLoadFolders(this.ShowProgressBarDialogInSeparateThread);
                    // The flag is reset before the asynchronous call starts, so the wait below
                    // stops only on the new dialog. A false value left over from an earlier dialog
                    // cannot end it. The flag is static, so every open instance of this form
                    // shares it.
                    DataFileManager.isProgressDialogNull = true;
                    // This hop through the thread pool exists only so the callback can open the
                    // progress dialog. The dialog is modal, and opening it directly here would
                    // block the caller until it closed.
                    del.BeginInvoke(folderPath, new AsyncCallback(CallBackShowProgressBarForLoadFolder), del);

                    // The loop runs with iCount 50 down to 0, which is 51 rounds of up to 100 ms,
                    // so at most about 5.1 s. It stops early once ShowProgressBarDialog clears the
                    // static flag. That change happens inside a call marshalled to the UI thread,
                    // so the early exit can only come when this method runs off the UI thread.
                    int iCount = 50; // wait for 5 secs
                    while (iCount >= 0)
                    {
                        if (!DataFileManager.isProgressDialogNull)
                        {
                            break;
                        }

                        iCount--;
                        Thread.Sleep(100);
                    }
                }
            }
            else
            {
                if (this.IsHandleCreated)
                {
                    this.CloseProgressBarDialog();
                }
            }

            this.canSendLoadFolderRequest = canSendRequest;
        }

        /// <summary>
        /// This function is required so that the Next Call back function can
        /// be called once it finishes in a seperate thread. Otherwise, thread.Start()
        /// won't notify to the called thread once the AsyncCallback Finishes.
        /// </summary>
        /// <param name="path">Folder path.</param>
        /// <returns>The path.</returns>
        private string ShowProgressBarDialogInSeparateThread(string path)
        {
            // This returns its argument unchanged. It exists so BeginInvoke has something to run
            // on the thread pool before CallBackShowProgressBarForLoadFolder fires.
            return path;
        }

        /// <summary>
        /// Shows the progress bar for loading single or multiple folders.
        /// </summary>
        /// <param name="result">IAsync Result.</param>
        private void CallBackShowProgressBarForLoadFolder(IAsyncResult result)
        {
            DelShowProgressForLoadFolders del = (DelShowProgressForLoadFolders)result.AsyncState;
            string folderPath = del.EndInvoke(result);
            this.ShowProgressBarDialog(EnumSDCardDataOperation.GetFolderFileList, folderPath);
        }
        #endregion

        /// <summary>
        /// Select a folder path to check whether it is valid or not.
        /// If invalid switch off canSendLoadFolderRequest flag.
        /// </summary>
        /// <param name="folderPath">Folder path.</param>
        /// <returns>Returns folder path otherwise empty string.</returns>
        private string SelectFolderProtocol(string folderPath)
        {
            // This returns the path unchanged, so a non-empty input never comes back empty.
            return folderPath;
        }

        /// <summary>
        /// Callback method. After the process completes then it will be called.
        /// </summary>
        /// <param name="result">Asynchronous result after the process completes.</param>
        private void CallbackGetFolderAndFiles(IAsyncResult result)
        {
            // Passing true closes the progress dialog opened for the folder load before the result
            // is read.
            this.SetLoadFolderAndFileRequestFlag(true, string.Empty);
            DelGetFolderAndFileList del = (DelGetFolderAndFileList)result.AsyncState;

            // Data File Manager crashes with 2 FT1A Connected
            this.cardSettings = del.EndInvoke(result);

            // Data File Manager: SD card setttings to be moved out from Connection Manager
            SDCardDataSettings dataSetting = this.cardSettings as SDCardDataSettings;
            if (dataSetting == null)
            {
                this.CloseProgressBarDialog();
                return;
            }

            // You can not use the if else statement for operation type.
            // Because, you can select the root SD Memory card folder from the address.
            // For this reason, select the root folder from the address combo box and
            // right click from the file tree view and upload it, internally this operation
            // called as LoadDirectories. So ask the file operation form the dataSetting.
            FolderInformation folder = this.GetCurrentSeletedFolder();

            // The operation type is taken from the returned settings rather than from the caller.
            // A root path typed in the address box can return as LoadDirectories.
            switch (dataSetting.FileOperationType)
            {
                case EnumFileOperation.InitRootDir:
                    this.InitDirectoryTreeView(dataSetting.ListFoldersFiles);
                    break;
                case EnumFileOperation.LoadDirectories:
                    this.LoadDirectories(dataSetting.ParentNode, dataSetting.ListFoldersFiles);
                    break;
            }

            // Store the loaded folders and files in the current selected folder.
            if (folder != null)
            {
                // The listing is cached on the selected folder. A later selection of that node
                // then reuses it in RefreshTreeViewNodeAfterDirSelection instead of querying the
                // card again.
                folder.ListOfSubFoldersAndFiles.Clear();
                folder.ListOfSubFoldersAndFiles = dataSetting.ListFoldersFiles;
            }
        }

        /// <summary>
        /// Callback method for upload operation.
        /// </summary>
        /// <param name="result">Asynchronous result after the process completes.</param>
        private void CallbackUploadFiles(IAsyncResult result)
        {
            DelUploadDataFiles del = (DelUploadDataFiles)result.AsyncState;
            this.cardSettings = del.EndInvoke(result);

            SDCardDataSettings settings = this.cardSettings as SDCardDataSettings;
            // The dialog is closed before the null check, so it never stays open when the upload
            // returns no settings.
            this.CloseProgressBarDialog();

            if (settings == null)
            {
                return;
            }

            // Data file manager - Operation Failed message is appeared
            this.UpdateLogWindow(settings);

            // The history stores the address box text. Over Ethernet that text carries the
            // "ip:port" prefix, for example "<ip>:<port>/LOG".
            this.UpdateFolderPathToIniFile(this.GetAddressComboText());
        }

        /// <summary>
        /// Callback method for the async call of the FormatSDCard method call using a
        /// different delegate.
        /// </summary>
        /// <param name="result">Asynchronous result after the process completes.</param>
        private void CallBackFromatSDCard(IAsyncResult result)
        {
            // The trees are cleared only when the format reports success. The progress dialog is
            // closed either way.
            if (((delFormatSDCard)result.AsyncState).EndInvoke(result))
            {
                this.ClearDirandFileTreeView();
                this.UpdateAddressCombo(string.Empty);
            }

            this.CloseProgressBarDialog();
        }

        /// <summary>
        /// Gets the current seleted folder.
        /// </summary>
        /// <returns>Folder Information.</returns>
        private FolderInformation GetCurrentSeletedFolder()
        {
            if (this.advDirTreeView.SelectedNodes.Count > 0)
            {
                // This returns null when the first selected node's Tag is not a FolderInformation.
                return this.advDirTreeView.SelectedNodes[0].Tag as FolderInformation;
            }

            return null;
        }

        #region Thread Safe methods

        /// <summary>
        /// Shows the progress bar form in modal state.
        /// </summary>
        /// <param name="operationType">Operation type.</param>
        private void ShowProgressBarDialog(EnumSDCardDataOperation operationType)
        {
            // ShowDialog runs inside Invoke, so the calling thread waits until the dialog closes.
            // Any earlier dialog is closed first, so only one is ever open.
            this.Invoke((MethodInvoker)delegate()
            {
                this.CloseProgressBarDialog();
                this.progressBar = new DataFileProgressBox(operationType);
                this.progressBar.StartPosition = FormStartPosition.CenterParent;
                this.progressBar.ShowDialog(this);
            });
        }

        /// <summary>
        /// Shows the progress bar form in modal state.
        /// </summary>
        /// <param name="operationType">Operation type.</param>
        /// <param name="folderName">Folder name.</param>
        private void ShowProgressBarDialog(EnumSDCardDataOperation operationType, string folderName)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                this.CloseProgressBarDialog();
                this.progressBar = new DataFileProgressBox(operationType, folderName);
                // This is the signal polled by SetLoadFolderAndFileRequestFlag. It is set before
                // ShowDialog, because ShowDialog blocks.
                DataFileManager.isProgressDialogNull = false;
                this.progressBar.StartPosition = FormStartPosition.CenterParent;
                this.progressBar.ShowDialog(this);
            });
        }

        /// <summary>
        /// Close the progress bar form.
        /// </summary>
        private void CloseProgressBarDialog()
        {
            if (this.progressBar != null)
            {
                // The field is nulled on the UI thread right after Close, so a later call finds it
                // null and skips.
                this.Invoke((MethodInvoker)delegate()
                {
                    this.progressBar.Close();
                    this.progressBar = null;
                });
            }
        }

        #region Address Combo Box Thread safe methods

        /// <summary>
        /// Gets the address combo text.
        /// </summary>
        /// <returns>folder path.</returns>
        private string GetAddressComboText()
        {
            string address = string.Empty;
            // Invoke is synchronous, so address is filled in before it is returned.
            this.Invoke((MethodInvoker)delegate()
            {
                address = this.cmbAddressBox.Text;
            });

            return address;
        }

        /// <summary>
        /// Updates the address combo box.
        /// </summary>
        /// <param name="path">Path string.</param>
        private void UpdateAddressCombo(string path)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                // Over Ethernet, "ip:port" is prefixed to the path. An empty path then shows just
                // "ip:port".
                if (GlobalObjects.CommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
                {
                    path = GlobalObjects.CommSettings.EthernetComm.SelectedIPAddress + ":" + GlobalObjects.CommSettings.EthernetComm.Port.ToString() + path;
                }

                this.cmbAddressBox.Text = path;
            });
        }

        #endregion

        #region Tree view Thread safe methods

        /// <summary>
        /// Expand the treee view node.
        /// </summary>
        /// <param name="node">Node to be expanded.</param>
        private void ExpandNode(Node node)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                node.Expand();
            });
        }
        #endregion

        #region Thread Safe method for Reseting the log text first

        /// <summary>
        /// Updates the log text box.
        /// </summary>
        /// <param name="logMessage">Log message to be updated.</param>
        private void UpdateLogtextBoxText(string logMessage)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                this.logTextBox.Text = logMessage.ToString();
            });
        }
        #endregion

        #region Address Combo Box Thread safe methods
        /// <summary>
        /// Adds the text item to address combo.
        /// </summary>
        /// <param name="folderPath">Folder Path to be added.</param>
        private void AddTextItemToAddressCombo(string folderPath)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                this.cmbAddressBox.Items.Add(folderPath);
            });
        }

        #endregion

        #region Thread safe methods

        /// <summary>
        /// Begins the update.
        /// </summary>
        /// <param name="treeView">The tree view.</param>
        private void AdvTreeViewBeginUpdate(AdvTree treeView)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                treeView.BeginUpdate();
            });
        }

        /// <summary>
        /// Ends the update.
        /// </summary>
        /// <param name="treeView">The tree view.</param>
        private void AdvTreeViewEndUpdate(AdvTree treeView)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                treeView.EndUpdate();
                // Refresh repaints at once after EndUpdate releases the suspended layout.
                treeView.Refresh();
            });
        }

        #region Combo box Thread Safe methos
        /// <summary>
        /// Clears the combo box.
        /// </summary>
        private void ClearComboBox()
        {
            this.Invoke((MethodInvoker)delegate()
            {
                this.cmbAddressBox.Items.Clear();
            });
        }
        #endregion

        #endregion
        #endregion

        #endregion Private Methods

        #region Initilaize multilanguage strings.
        /// <summary>
        /// Initializes the multi language strings.
        /// </summary>
        private void InitMultilanguageStrings()
        {
            // The explicit assignments below run after this call, so they take precedence for the
            // controls they set.
            MultiLanguage.Default.UpdateStrings(this);

            this.InitMenuMultilanguageStrings();
            this.InitToolTipMultilanguageStrings();
            this.InitTreViewColumnText();
        }

        /// <summary>
        /// Initializes the tool Ttip multi language strings.
        /// </summary>
        private void InitToolTipMultilanguageStrings()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            this.btnRefresh.Tooltip = res.GetMLString("IDS_ToolTipRefresh", "Refresh");
            this.btnUpload.Tooltip = res.GetMLString("UPLOAD_0", "Upload");
            this.btnTools.Tooltip = res.GetMLString("TOOLS_0", "Tools");
            this.btnFormat.Text = res.GetMLString("FORMAT_&SD_MEMORY_CARD__0", "Format &SD Memory Card");
            this.helpButton.Text = res.GetMLString("HELP_F1_0", "&Help");
        }

        /// <summary>
        /// Initializes Menu item multi language strings.
        /// </summary>
        private void InitMenuMultilanguageStrings()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            this.deleteToolStripMenuItem.Text = res.GetMLString("DELETE_1","&Delete");
            this.uploadToolStripMenuItem.Text = res.GetMLString("UPLOAD_1","&Upload");
        }

        /// <summary>
        /// Intializes the tree view column text.
        /// </summary>
        private void InitTreViewColumnText()
        {
            XMLResourceManager res = XMLResourceManager.Default;
            this.colName.Text = res.GetMLString("NAME_2", "Name");
            this.colModifiedDate.Text = res.GetMLString("DATE_MODIFYED_0", "Date Modified");
            this.colSize.Text = res.GetMLString("SIZE__(BYTE)_0", "Size  (Byte)");
            this.colType.Text = res.GetMLString("TYPE_0", "Type");
        }

        #endregion

        /// <summary>
        /// Delegate will call an add hoc method to delete the selected folderes and files.
        /// </summary>
        /// <param name="dataSettings">Card settings.</param>
        /// <param name="selectedFiles">Selected files and folders.</param>
        /// <returns>Card settings.</returns>
        private delegate CommonInterfaces.ISDCardDataSettings DelDelteSelectedFiles(SDCardDataSettings dataSettings, List<IFileSystemInformation> selectedFiles);

        /// <summary>
        /// Delegate will call an add hoc method to expand a selected folder.
        /// </summary>
        /// <param name="dataSetting">Card settings.</param>
        /// <returns>Card settings.</returns>
        private delegate CommonInterfaces.ISDCardDataSettings DelGetFolderAndFileList(SDCardDataSettings dataSetting);

        /// <summary>
        /// Delegate will call an add hoc method to select a folder to check whether it is associated with sd card.
        /// </summary>
        /// <param name="folderPath">Folder path.</param>
        /// <returns>Formatted folder path.</returns>
        private delegate string DelSelectFolder(string folderPath);

        /// <summary>
        /// Delegate will call an add hoc method to show progress bar dialog for load folders.
        /// </summary>
        /// <param name="folderPath">Folder Path.</param>
        /// <returns>Folder Path.</returns>
        private delegate string DelShowProgressForLoadFolders(string folderPath);

        /// <summary>
        /// Delegate will call an add hoc method to upload files from SD card to PC.
        /// </summary>
        /// <param name="uploadDirPath">Upload directory.</param>
        /// <param name="selectedDataFiles">Selected files and folders.</param>
        /// <returns>Card settings.</returns>
        private delegate CommonInterfaces.ISDCardDataSettings DelUploadDataFiles(string uploadDirPath, List<IFileSystemInformation> selectedDataFiles);

        /// <summary>
        /// Delegate will call an add hoc method to upload drag/drop files from PC to SD card.
        /// </summary>
        /// <param name="FolderPath">Upload directory.</param>
        /// <param name="selectedDataFiles">Selected files and folders.</param>
        private delegate void DelUploadDragDropFile(string FolderPath, List<IFileSystemInformation> selectedDataFiles);

        /// <summary>
        /// Delegate will be invoked asynchronously once it finishes formatting call back will be called.
        /// </summary>
        /// <returns>Returns true if operation successfull otherwise false.</returns>
        private delegate bool delFormatSDCard();
    }
}

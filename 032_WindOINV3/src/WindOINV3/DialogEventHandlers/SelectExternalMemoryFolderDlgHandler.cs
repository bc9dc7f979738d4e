/*
 * Shows a modal folder picker that lets the user browse drives and folders, and returns a folder
 * whose NVDATA subfolder holds a ZNV or ZNX project file that passes header checks. The
 * constructor builds the dialog, wires the control events, fills the drive list and shows the
 * dialog. The folder tree is filled lazily: each folder with subfolders gets an empty placeholder
 * child, and BeforeExpand swaps it for the real subfolders. Selecting a folder enables OK only
 * when a project file is found. OK rebuilds the full path, validates the file and stores it in
 * projectPath, which the constructor hands back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.HelperClasses;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Factory;
using WindOINV3.Common.HelperClasses;
using WindOINV3.DialogManager;
using WindOINV3.ProjectDB;
using TALVINIA.WNV;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Owns one dialog for its whole life, and all work happens inside the constructor, which does
    /// not return until the dialog closes.
    /// </summary>
    class SelectExternalMemoryFolderDlgHandler
    {
        #region Private Members

        /// <summary>
        /// Name of the subfolder, directly under a chosen folder, that must hold the project file
        /// for that folder to be accepted.
        /// </summary>
        private const string NVDATA_FOLDER_NAME = "NVDATA";

        /// <summary>
        /// Network drives with their UNC paths, rebuilt by GetPath on each OK click and searched
        /// for the selected drive.
        /// </summary>
        private List<MappedDrive> mappedNetworkPathArr;
        public SelectExternalMemoryFolderDialog selectExternalMemoryFolderDialog;


        #endregion

        #region Properties
        /// <summary>
        /// Win32 call that writes the remote name of a mapped local device such as "Z:" into
        /// remoteName; length passes the buffer size in characters, and the result is a Win32 error
        /// code, zero on success.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int WNetGetConnection(
                    [MarshalAs(UnmanagedType.LPTStr)] string localName,
                    [MarshalAs(UnmanagedType.LPTStr)] StringBuilder remoteName,
                    ref int length);

        public List<MappedDrive> mMappedNetworkPathArr
        {
            get
            {
                return this.mappedNetworkPathArr;
            }
            set
            {
                this.mappedNetworkPathArr = value;
            }   
        }

        /// <summary>
        /// Set on OK to the selected drive text, or to the UNC path when that drive text matches a
        /// mapped network drive.
        /// </summary>
        private string networkPath = string.Empty;

        /// <summary>
        /// Stays empty unless OK passes Validation, so a dialog closed any other way hands an empty
        /// path back to the caller.
        /// </summary>
        private string projectPath = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Blocks while the modal dialog is open; externalMemoryFolderPath then receives the
        /// validated folder such as C:\Data, or an empty string.
        /// </summary>
        public SelectExternalMemoryFolderDlgHandler(ref string externalMemoryFolderPath)
        {
            Init();

            externalMemoryFolderPath = projectPath;
        }
        #endregion

        #region Private Methods
        private void Init()
        {
            // The factory creates the dialog of whatever type is set here, so the type must be set
            // before CreateDialog is called.
            DialogFactory.Default.DialogType = WNVOI3Dialogs.SelectExternalMemoryFolderDialog;

            selectExternalMemoryFolderDialog = DialogFactory.Default.CreateDialog() as SelectExternalMemoryFolderDialog;

            //Udpate caption
            MultiLanguage.Default.UpdateStrings(selectExternalMemoryFolderDialog);

            // Handlers are attached before the drive list is filled, because selecting the first
            // drive raises SelectedIndexChanged, and that event builds the first folder tree.
            SubscribeEvents();

            LoadDialogInformation();

            // ShowDialog blocks until OK closes the dialog or the user dismisses it.
            selectExternalMemoryFolderDialog.ShowDialog();
        }

        private void LoadDialogInformation()
        {
            FillDriveComboBox();
        }
        /// <summary>
        /// Show folders inside the tree control
        /// </summary>
        private void ShowFoldersInTreeControl()
        {
            //remove existing node
            selectExternalMemoryFolderDialog.treeFolderView.Nodes.Clear();
            // Trimming turns a drive added by the network button as "Z: " into "Z:", while a drive
            // listed at start-up stays "C:\"; either way the first two characters give the root
            // node text.
            string root = selectExternalMemoryFolderDialog.cmbDrive.SelectedItem.ToString().Trim();
            // get the icons
            Icon folderIcon = WindLDR.Globals.IconReader.IconReader.GetFolderIcon(WindLDR.Globals.IconReader.IconReader.IconSize.Small, WindLDR.Globals.IconReader.IconReader.FolderType.Closed);
            // now we have to create a new imagelist and assign our icons
            selectExternalMemoryFolderDialog.treeFolderView.ImageList = new ImageList();
            // A new image list is built on every drive change, holding the folder icon as image 0,
            // which the root node uses.
            selectExternalMemoryFolderDialog.treeFolderView.ImageList.ImageSize = new Size(15, 15);
            selectExternalMemoryFolderDialog.treeFolderView.ImageList.Images.Add(folderIcon.ToBitmap());
            // create a new Drive object we selected
            DriveInfo rootDrive = new DriveInfo(root);
            // add the root node, set its icon and add it to the treeview
            TreeNode rootNode = new TreeNode { Text = root.Substring(0, 2) };
            rootNode.ImageIndex = 0;
            rootNode.SelectedImageIndex = 0;
            rootNode.Expand();
            selectExternalMemoryFolderDialog.treeFolderView.Nodes.Add(rootNode);
            selectExternalMemoryFolderDialog.treeFolderView.Focus();
            // Selecting the root raises AfterSelect, which checks the drive root itself, such as
            // C:\NVDATA, for a project file and enables or disables OK to match.
            selectExternalMemoryFolderDialog.treeFolderView.SelectedNode = rootNode;
            DirectoryInfo rootDir = new DirectoryInfo(root);
            // add child nodes only if there are any subdirectories
            try
            {
                // Listing a drive root can throw IOException, for example for a drive that is not
                // ready; the tree then keeps only the root node.
                if (rootDir.GetDirectories().Length != 0)
                    AddChildNode(rootNode, rootDir);
            }
            catch (IOException) { }
        }

        private void FillDriveComboBox()
        {
            int indexCounter = 0;
            // Drives are inserted in the order GetLogicalDrives returns them, with their trailing
            // backslash, such as "C:\".
            foreach (string rootDir in Directory.GetLogicalDrives())
            {
                selectExternalMemoryFolderDialog.cmbDrive.Items.Insert(indexCounter, rootDir);
                indexCounter++;
            }

            // Selecting the first item raises SelectedIndexChanged and so builds the tree for that
            // drive.
            selectExternalMemoryFolderDialog.cmbDrive.SelectedItem = selectExternalMemoryFolderDialog.cmbDrive.Items[0].ToString();
        }

        /// <summary>
        /// Subscribe Events
        /// </summary>
        private void SubscribeEvents()
        {
            this.selectExternalMemoryFolderDialog.btnOK.Click += this.btnOK_Click;
            this.selectExternalMemoryFolderDialog.btnNetwork.Click += this.btnNetwork_Click;
            // BeforeExpand drives the lazy loading of subfolders when a node is opened.
            this.selectExternalMemoryFolderDialog.treeFolderView.BeforeExpand += this.treeFolderView_BeforeExpand;
            this.selectExternalMemoryFolderDialog.treeFolderView.AfterSelect += this.treeFolderView_AfterSelect;
            this.selectExternalMemoryFolderDialog.cmbDrive.SelectedIndexChanged += this.cmbDrive_SelectedIndexChanged;
        }

        /// <summary>
        /// Show Folders Inside the tree control
        /// </summary>
        void cmbDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the tree from scratch for the newly chosen drive, dropping all nodes
            // expanded so far.
            ShowFoldersInTreeControl();
        }

        void treeFolderView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // FullPath joins node texts with the tree's path separator, so a folder Data under
                // the root node "C:" gives C:\Data.
                string folderPath = e.Node.FullPath;
                string projectName = string.Empty;

                // Only the yes or no answer is used here; the found file name is ignored until OK
                // validates it.
                if (IsExistZNVOrZNXFile(folderPath, ref projectName))
                {
                    this.selectExternalMemoryFolderDialog.btnOK.Enabled = true;
                    // The node's path below the drive is stored, and OK later prefixes the drive
                    // text to it, so the chosen path is the full folder path.
                    this.selectExternalMemoryFolderDialog.txtExternalFolder.Text = e.Node.FullPath.Substring(2);
                }
                else
                {
                    this.selectExternalMemoryFolderDialog.btnOK.Enabled = false;
                    this.selectExternalMemoryFolderDialog.txtExternalFolder.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an access error while listing NVDATA, is logged here
                // instead of leaving the event handler.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Add folders on tree view control after expand node
        /// </summary>
        void treeFolderView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // A child with empty text is the placeholder added by AddChildNode, and real folder
            // names are never empty, so a folder already filled is not listed again.
            if(e.Node.Nodes[0].Text == string.Empty)
                EnumerateDirectory(e.Node);
        }
        /// <summary>
        /// Enumarate directory nodes
        /// </summary>
        /// <param name="parentNode"></param>
        /// <returns></returns>
        private TreeNode EnumerateDirectory(TreeNode parentNode)
        {
            // get all directories in the current directory
            DirectoryInfo rootDir = new DirectoryInfo(parentNode.FullPath + @"\");
            // remove the empty node
            parentNode.Nodes[0].Remove();
            // add child nodes only if there are any
            try
            {
                // The placeholder was removed before listing, so a folder that proves empty or
                // unreadable simply loses its expand glyph.
                if (rootDir.GetDirectories().Length != 0)
                    AddChildNode(parentNode, rootDir);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            // The returned node is the same one passed in, now filled with its subfolders.
            return parentNode;
        }
        /// <summary>
        /// Add Child node for given root directory
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="rootDir"></param>
        private static void AddChildNode(TreeNode parentNode, DirectoryInfo rootDir)
        {
            //sometimes an exception is thrown caused by the restricted access to the system "or hidden" folder, just skip them
            foreach (DirectoryInfo subDir in rootDir.GetDirectories())
            {
                // Attributes are read inside the try, so a folder the user may not open is skipped
                // without stopping the loop; hidden, system, not content-indexed and compressed
                // folders are left out.
                try
                {
                    //remove system, hidden, compressed, archive, .. folders
                    if (!subDir.Attributes.HasFlag(FileAttributes.Hidden) &&
                        !subDir.Attributes.HasFlag(FileAttributes.System) &&
                        !subDir.Attributes.HasFlag(FileAttributes.NotContentIndexed) &&
                        !subDir.Attributes.HasFlag(FileAttributes.Compressed) &&
                        !subDir.Attributes.HasFlag(FileAttributes.Hidden))
                    {
                        TreeNode childNode = new TreeNode(subDir.Name);

                        // if there are any subdirs, add a empty node to show the expand icon
                        DirectoryInfo dirInfo = new DirectoryInfo(parentNode.FullPath + @"\" + subDir.Name);
                        // The child path comes from the parent's tree path, so "C:" plus "Windows"
                        // gives C:\Windows; listing it only decides whether to add the empty
                        // placeholder that shows the expand glyph.
                        if (dirInfo.GetDirectories().Length != 0)
                            childNode.Nodes.Add(string.Empty);

                        parentNode.Nodes.Add(childNode);
                    }
                }
                catch (UnauthorizedAccessException) { }
            }
        }

        private void btnNetwork_Click(object sender, EventArgs e)
        {
            NetworkDrive networkDrive = new NetworkDrive();

            // The connect dialog is owned by the picker; afterwards the drive list is compared
            // with the logical drives so that a newly mapped drive is added.
            networkDrive.ShowConnectDialog(selectExternalMemoryFolderDialog);

            int indexCounter = 0;
            foreach (string rootDir in Directory.GetLogicalDrives())
            {
                // New drives are added with the backslash turned into a space, such as "Z: ", and
                // both forms are checked so a drive already listed either way is not added twice.
                string drive = rootDir.Replace('\\', ' ');

                if (!this.selectExternalMemoryFolderDialog.cmbDrive.Items.Contains(drive) && !this.selectExternalMemoryFolderDialog.cmbDrive.Items.Contains(rootDir))
                {
                    this.selectExternalMemoryFolderDialog.cmbDrive.Items.Insert(indexCounter, drive);
                }
                // The counter advances for every logical drive, so a new drive is inserted at its
                // position in the GetLogicalDrives order.
                indexCounter++;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                networkPath = this.selectExternalMemoryFolderDialog.cmbDrive.SelectedItem.ToString();

                // Trimming makes a drive added as "Z: " read "Z:", while one filled at start-up
                // stays "Z:\".
                string selectedDrive = this.selectExternalMemoryFolderDialog.cmbDrive.SelectedItem.ToString().Trim();

                mMappedNetworkPathArr = GetPath();

                for (int i = 0; i < mappedNetworkPathArr.Count(); i++)
                {
                    // Splitting "Z:\" on the backslash leaves "Z:" at index 0, which matches only
                    // the trimmed form with no backslash, as the network button adds; on a match
                    // networkPath becomes that drive's UNC path.
                    string[] drivename = mMappedNetworkPathArr[i].LocalDriveLetter.ToString().Split('\\');
                    if (selectedDrive == drivename[0])
                    {
                        networkPath = mMappedNetworkPathArr[i].UncPath.ToString();
                        break;
                    }
                }

                // The project path is drive text without its trailing backslash followed by the
                // folder path, such as "C:" plus "\Data" giving "C:\Data".
                string selectedPath = this.selectExternalMemoryFolderDialog.cmbDrive.SelectedItem.ToString().Trim().TrimEnd('\\') + this.selectExternalMemoryFolderDialog.txtExternalFolder.Text;

                // When Validation fails, the dialog stays open and focus returns to the tree;
                // Validation has already shown any error message.
                if (Validation(selectedPath))
                {
                    projectPath = selectedPath;
                    this.selectExternalMemoryFolderDialog.DialogResult = DialogResult.OK;
                    // Closing with DialogResult OK ends ShowDialog in Init, after which the
                    // constructor returns projectPath.
                    this.selectExternalMemoryFolderDialog.Close();
                }
                else
                {
                    this.selectExternalMemoryFolderDialog.treeFolderView.Focus();
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including file errors while reading the project header, are logged
                // and leave the dialog open.
                TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new TALVINIA.WNV.ExceptionManager.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Method to check project validity
        /// </summary>
        /// <returns></returns>
        private bool Validation(string projectPath)
        {
            // Returns false with no message when no project file is found; otherwise the header is
            // checked, and a failed check shows an error naming the file.
            bool isVaild = false;
            
            string projectName = string.Empty;

            if (IsExistZNVOrZNXFile(projectPath, ref projectName))
            {
                // The ZNX or ZNV signature check is chosen from the found file's type as
                // WNVManager reports it.
                if (WNVManager.Default.IsZNXFile(projectName))
                {
                    isVaild = IsVaildZNX(projectName);
                }
                else
                {
                    isVaild = IsVaildZNV(projectName);
                }

                if (isVaild)
                {
                    // The version check runs only on files whose signature already passed.
                    isVaild = IsSupportedZNVVersion(projectName);

                    if (!isVaild)
                    {
                        string strMsg = string.Format(XMLResourceManager.Default.GetMLString("WNV_ZNV_FILE_NOT_SUPPORT_VERSION_50"), System.IO.Path.GetFileName(projectName));
                        MessageBox.Show(strMsg, XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    string strMsg = string.Format(XMLResourceManager.Default.GetMLString("WNV_ERROR_READING_FILE"), System.IO.Path.GetFileName(projectName));
                    MessageBox.Show(strMsg, XMLResourceManager.Default.GetMLString("WNV_ONLINE_MESSAGE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return isVaild;
        }

        /// <summary>
        /// Returns whether ZNV/ZNX file exists in NVDATA folder or not
        /// </summary>
        /// <param name="folderName"></param>
        /// <param name="projectName"></param>
        /// <returns></returns>
        private bool IsExistZNVOrZNXFile(string folderName, ref string projectName)
        {
            bool isExist = false;

            // The folder path is joined to NVDATA with a backslash, so "C:" gives C:\NVDATA and
            // C:\Data gives C:\Data\NVDATA.
            string nvDataFolder = folderName + @"\" + NVDATA_FOLDER_NAME;

            if (Directory.Exists(nvDataFolder))
            {
                // Only the first matching file in enumeration order is used, and any other project
                // files in the same folder are ignored.
                string actualFile = (from file in Directory.EnumerateFiles(nvDataFolder)
                                        where (WNVManager.Default.IsZNVFile(file) || WNVManager.Default.IsZNXFile(file))
                                     select file).FirstOrDefault() ?? string.Empty;

                if (!string.IsNullOrEmpty(actualFile))
                {
                    isExist = true;
                    // projectName keeps its incoming value when no file is found.
                    projectName = actualFile;
                }
            }

            return isExist;
        }

        private bool IsSupportedZNVVersion(string projectName)
        {
            bool ret = true;

            // get all processor file stream
            Stream _mOriginalStream = WNVManager.Default.IsZNXFile(projectName) ? WNVManager.Default.ExtractZNVDataFromZNX(projectName) : new FileStream(projectName, FileMode.Open, FileAccess.Read);
            // For a ZNX file the header is read from the ZNV data that WNVManager extracts from
            // it; for a ZNV file it is read from the file itself.
            BinaryReaderEx reader = new BinaryReaderEx(_mOriginalStream);
            try
            {
            if (null != reader)
            {
                uint vmajor = 0;
                // Header fields sit at fixed offsets: a 16-bit major number at offset 2, a 16-bit
                // type value at offset 4 and a minor byte at offset 6.
                _mOriginalStream.Seek(2, SeekOrigin.Begin);
                vmajor = reader.ReadUInt16();

                uint version = 0;
                _mOriginalStream.Seek(4, SeekOrigin.Begin);
                version = reader.ReadUInt16();

                _mOriginalStream.Seek(6, SeekOrigin.Begin);
                Byte vminor = reader.ReadByte();

                // Major and minor are joined as a decimal string, so major 1 and minor 2 give
                // "00001.002", which parses to 1.002 for the comparisons below.
                string strVersion = string.Format("{0:D5}.{1:D3}", vmajor, vminor);

                // Major 2 is accepted only for types whose IsLinuxSeries is true. For any other
                // major, type 64 is accepted, types whose IsKeepC2fFile is true accept versions
                // 1.000 and 1.002, and all other types accept 1.001 and 1.003.
                if (vmajor == 2)
                {
                    ret = Helper.GetOIType((eOIType)version).IsLinuxSeries();
                }
                else if (version == 64)
                {
                    // This global flag is set as a side effect of the check, and ret stays true.
                    GlobalFunctions.IsUploadFromFT1ATouch = true;
                }
                else if (Helper.GetOIType((eOIType)version).IsKeepC2fFile())
                {
                    if (Convert.ToDouble(strVersion, System.Globalization.CultureInfo.InvariantCulture) != 1 && Convert.ToDouble(strVersion, System.Globalization.CultureInfo.InvariantCulture) != 1.002)
                    {
                        ret = false;
                    }
                }
                else
                {
                    if (Convert.ToDouble(strVersion, System.Globalization.CultureInfo.InvariantCulture) != 1.001 && Convert.ToDouble(strVersion, System.Globalization.CultureInfo.InvariantCulture) != 1.003)
                    {
                        ret = false;
                    }
                }
            }

            }
            finally
            {
                // Both the stream and the reader are closed here, even when reading the header throws.
                _mOriginalStream.Close();
                reader.Close();
            }

            return ret;
        }

        private bool IsVaildZNX(string projectName)
        {
            bool ret = true;

            // The first four bytes, decoded as UTF-8 with trailing zero bytes trimmed, must read
            // "ZNX"; errors while opening the file reach the OK handler's catch.
            using (BinaryReaderEx reader = new BinaryReaderEx(new FileStream(projectName, FileMode.Open, FileAccess.Read)))
            {
                //Check for vaild ZNX file
                Byte[] sNxFileName = new Byte[4];
                sNxFileName = reader.ReadBytes(sNxFileName.Length);
                String s = Encoding.UTF8.GetString(sNxFileName).TrimEnd('\0');
                if (s != "ZNX")
                {
                    ret = false;
                }
            }

            return ret;
        }

        private bool IsVaildZNV(string projectName)
        {
            bool ret = true;

            using (BinaryReaderEx reader = new BinaryReaderEx(new FileStream(projectName, FileMode.Open, FileAccess.Read)))
            {
                //Check for vaild ZNV file
                Byte[] sNxFileName = new Byte[16];
                // The 16 bytes read after Seek(16) must decode to "ZNV" once trailing zero bytes
                // are trimmed.
                reader.Seek(16);
                sNxFileName = reader.ReadBytes(sNxFileName.Length);
                String s = Encoding.UTF8.GetString(sNxFileName).TrimEnd('\0');
                if (s != "ZNV")
                {
                    ret = false;
                }
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Pairs a network drive's name, such as "Z:\", with the UNC path that WNetGetConnection
        /// reports for it.
        /// </summary>
        public class MappedDrive
        {
            public string LocalDriveLetter
            { get; set; }
            public string UncPath
            { get; set; }
        }

        public List<MappedDrive> GetPath()
        {
            List<MappedDrive> mappedDrivenArr = new List<MappedDrive>();

            // Collect all local computer's logical drive names.
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                
                // Only network drives are included; the drive name is passed without its
                // backslash, as "Z:", and a 255-character buffer receives the remote name.
                if (drive.DriveType.Equals(DriveType.Network))
                {
                    // Obtain UNC path for network logical drive.
                    StringBuilder sb = new StringBuilder(255);
                    int length = sb.Capacity;
                    WNetGetConnection(drive.Name.Replace("\\", ""), sb, ref length);
                    mappedDrivenArr.Add(new MappedDrive { LocalDriveLetter = drive.Name, UncPath = sb.ToString() });
                }
            }

            return mappedDrivenArr;
        }
    }
}

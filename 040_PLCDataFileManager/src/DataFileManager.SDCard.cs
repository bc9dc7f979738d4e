namespace PLCDataFileManager
{
    using System;
    using System.Collections.Generic;
    using CommonInterfaces;
    using DevComponents.AdvTree;

    /// <summary>
    /// The memory card jobs of the data file manager: each runs on the protocol in the
    /// background and ends in its own callback (CallbackGetFolderAndFiles, CallbackUploadFiles,
    /// CallBackFromatSDCard).
    /// </summary>
    public partial class DataFileManager
    {
        /// <summary>
        /// Reads the folders and files of a folder on the SD memory card. The root listing
        /// (InitRootDir) always reads the root folder.
        /// </summary>
        /// <param name="folderPath">Folder path on the card.</param>
        /// <param name="fileOperation">File operation type.</param>
        /// <param name="parent">Tree node of the folder, for LoadDirectories.</param>
        private void LoadFolderAndFilesFromSDCard(string folderPath, EnumFileOperation fileOperation, Node parent = null)
        {
            if (!this.canSendLoadFolderRequest)
            {
                return;
            }

            if (fileOperation == EnumFileOperation.InitRootDir)
            {
                folderPath = rootDirPath;
            }

            // The folder is selected on a worker thread, which then waits for the progress
            // dialog (SetLoadFolderAndFileRequestFlag) before it asks the card for the list.
            DelSelectFolder del = new DelSelectFolder(this.SelectFolderProtocol);
            del.BeginInvoke(folderPath, delegate(IAsyncResult result)
            {
                string selectedPath = del.EndInvoke(result);
                this.SetLoadFolderAndFileRequestFlag(false, selectedPath);

                SDCardDataSettings dataSetting = new SDCardDataSettings(selectedPath, fileOperation, EnumSDCardDataOperation.GetFolderFileList);
                dataSetting.ParentNode = parent;
                DelGetFolderAndFileList getList = new DelGetFolderAndFileList(this.protocol.GetFolderAndFileListFromSDCard);
                getList.BeginInvoke(dataSetting, new AsyncCallback(this.CallbackGetFolderAndFiles), getList);
            }, null);
        }

        /// <summary>
        /// Uploads the selected files and folders of the SD memory card into a folder of the PC.
        /// </summary>
        /// <param name="uploadDirPath">Folder on the PC.</param>
        /// <param name="selectedFiles">Selected files and folders.</param>
        private void UplaodFilesFromSDCard(string uploadDirPath, List<IFileSystemInformation> selectedFiles)
        {
            DelUploadDataFiles del = new DelUploadDataFiles(this.protocol.UploadSelectedFilesFromSDCard);
            del.BeginInvoke(uploadDirPath, selectedFiles, new AsyncCallback(this.CallbackUploadFiles), del);
            this.ShowProgressBarDialog(EnumSDCardDataOperation.UploadDataFile);
        }

        /// <summary>
        /// Formats the SD memory card.
        /// </summary>
        private void FormatSDCardData()
        {
            delFormatSDCard del = new delFormatSDCard(this.protocol.FormatSDCard);
            del.BeginInvoke(new AsyncCallback(this.CallBackFromatSDCard), del);
        }
    }
}

/*
 * Holds the parameters and results of one SD card data file operation: the directory, the kind of
 * file operation, the card read/write option and the protocol command, plus a tree node and the
 * counters and lists of processed entries. It is a plain property bag with no logic of its own;
 * values are filled and read from outside, and nothing here keeps the counts and lists in step.
 */
using CommonInterfaces;
using DevComponents.AdvTree;
using PLCDataFileManager.FileData;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PLCDataFileManager
{
    public class SDCardDataSettings:ISDCardDataSettings
    {
        
        public SDCardDataSettings()
        {
            
        }


        /// <summary>
        /// Sets the protocol command to DataFileManager, while the parameterless constructor leaves
        /// it at the enum's default value and keeps the directory at "/".
        /// </summary>
        public SDCardDataSettings(string directoryPath,EnumFileOperation fileOperation, EnumSDCardDataOperation cardReadWriteOption)
        {
            this.directoryPath = directoryPath;
            this.FileOperationType = fileOperation;
            this.CardReadeWriteOptions = cardReadWriteOption;
            this.Protocolcommand = EnumProtocolCommand.DataFileManager;
        }

        private EnumProtocolCommand protocolcommand;
        public EnumProtocolCommand Protocolcommand
        {
            get { return protocolcommand; }
            set { protocolcommand = value; }
        }

        private EnumSDCardDataOperation dataTransferType;
        /// <summary>
        /// Backed by the field dataTransferType despite the property name.
        /// </summary>
        public EnumSDCardDataOperation CardReadeWriteOptions
        {
            get { return dataTransferType; }
            set { dataTransferType = value; }
        }
        /// <summary>
        /// Stays at the root "/" until a path is assigned.
        /// </summary>
        private string directoryPath = "/";
        public string DirectoryPath
        {
            get { return directoryPath; }
            set { directoryPath = value; }
        }

        /// <summary>
        /// Starts as an empty list, so reading it before any assignment yields an empty collection
        /// rather than null; the setter swaps in the given instance.
        /// </summary>
        private List<IFileSystemInformation> listFoldersFiles = new List<IFileSystemInformation>();
        public List<IFileSystemInformation> ListFoldersFiles
        {
            get { return listFoldersFiles; }
            set { listFoldersFiles = value; }
        }
        private EnumFileOperation fileOperationType;
        public EnumFileOperation FileOperationType
        {
            get { return fileOperationType; }
            set { fileOperationType = value; }
        }

        private Node parentNode;
        /// <summary>
        /// Tree node from the DevComponents AdvTree control, stored as given; this class never
        /// reads or changes it.
        /// </summary>
        public Node ParentNode
        {
            get { return parentNode; }
            set { parentNode = value; }
        }

        private int sucessCount;

        /// <summary>
        /// Plain counter; this class does not derive it from ListOfSucessFolderFiles or keep the
        /// two in step.
        /// </summary>
        public int FileSucessCount
        {
            get { return sucessCount; }
            set { sucessCount = value; }
        }

        private int failedCount;

        public int FileFailedCount
        {
            get { return failedCount; }
            set { failedCount = value; }
        }


        List<string> fileList = new List<string>();
        List<string> folderList = new List<string>();
        private List<string> listFailedFolderFiles = new List<string>();

        public List<string> ListFailedFolderFiles
        {
            get { return listFailedFolderFiles; }
            set { listFailedFolderFiles = value; }
        }

        private List<string> listOfSucessFolderFiles = new List<string>();

        public List<string> ListOfSucessFolderFiles
        {
            get { return listOfSucessFolderFiles; }
            set { listOfSucessFolderFiles = value; }
        }

        private int uploadDeleteFilecount;

        /// <summary>
        /// Stored independently of UploadDeleteFileList, so a value of 3 here says nothing about
        /// that list's length.
        /// </summary>
        public int UploadDeleteFileCount
        {
            get { return uploadDeleteFilecount; }
            set { uploadDeleteFilecount = value; }
        }


        /// <summary>
        /// Exposes the fileList field declared above, so assigning this property replaces that
        /// field.
        /// </summary>
        public List<string> UploadDeleteFileList
        {
            get { return fileList; }
            set { fileList = value; }
        }

        private List<string> listOfIgnoredFiles = new List<string>();

        public List<string> ListOfIgnoredFiles
        {
            get { return listOfIgnoredFiles; }
            set { listOfIgnoredFiles = value; }
        }

    }
}

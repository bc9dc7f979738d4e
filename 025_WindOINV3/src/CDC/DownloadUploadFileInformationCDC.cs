using System;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Class is used to store the total data that is used to displays the transmission status.
    /// </summary>
    public class DownloadUploadFileInformationCDC : ICloneable
    {
        private int type;
        private int storage;
        private string fileOrFolderName;
        private string folderPath;
        private string modifyDate;
        private int byteSize;
        private string fullPath;
        /// <summary>
        /// Starts false and is copied by the copy constructor, so a clone of a processed entry is
        /// also marked processed.
        /// </summary>
        private bool isProcessed;

        /// <summary>
        /// Gets or sets the type of the file.
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Gets or sets the storage type of the file.
        /// </summary>
        public int Storage
        {
            get {  return storage; }
            set { storage = value; }
        }

        /// <summary>
        /// Gets or sets the file or folder name (including its extension).
        /// </summary>
        public string FileOrFolderName
        {
            get { return fileOrFolderName; }
            set {  fileOrFolderName = value; }
        }

        /// <summary>
        /// Gets or sets the folder path of the file.
        /// </summary>
        public string FolderPath
        {
            get { return folderPath; }
            set { folderPath = value; }
        }

        /// <summary>
        /// Gets or sets the modified date of the file.
        /// </summary>
        public string ModifyDate
        {
            get { return modifyDate; }
            set { modifyDate = value; }
        }

        /// <summary>
        /// Gets or sets the byte size of the file.
        /// </summary>
        public int ByteSize
        {
            get { return byteSize; }
            set { byteSize = value; }
        }

        /// <summary>
        /// Gets or sets the full path.
        /// </summary>
        public string FullPath
        {
            get { return fullPath; }
            set { fullPath = value; }
        }

        /// <summary>
        /// Gets or sets the current transmission status.
        /// </summary>
        public bool IsProcessed
        {
            get { return isProcessed; }
            set { isProcessed = value; }
        }

        /// <summary>
        /// Initializes a new instance of the DownloadUploadFileInformationCDC class.
        /// </summary>
        public DownloadUploadFileInformationCDC()
        {
            // 48 is the default type code. Type is a plain int and no value is checked.
            type = 48;
            // Read from the helper when the object is created, so the default follows the storage
            // type current at that moment, not at transfer time.
            storage = Helper.GetCurrentStorageType();
            fileOrFolderName = String.Empty;
            folderPath = String.Empty;
            // The modified date is kept as text and is never parsed here.
            modifyDate = String.Empty;
            byteSize = 0;
            fullPath = String.Empty;
            isProcessed = false;
        }

        /// <summary>
        /// Initializes a new instance of the DownloadUploadFileInformationCDC class by copying <paramref name="fileInformation"/>.
        /// </summary>
        /// <param name="fileInformation">total data used</param>
        public DownloadUploadFileInformationCDC(DownloadUploadFileInformationCDC fileInformation)
        {
            // A null argument throws NullReferenceException. All fields are ints, bools or
            // strings, so the copy shares no mutable state with the source.
            type = fileInformation.Type;
            storage = fileInformation.Storage;
            fileOrFolderName = fileInformation.FileOrFolderName;
            folderPath = fileInformation.FolderPath;
            modifyDate = fileInformation.ModifyDate;
            byteSize = fileInformation.ByteSize;
            fullPath = fileInformation.FullPath;
            isProcessed = fileInformation.IsProcessed;
        }

        /// <summary>
        /// let DownloadUploadFileInformationCDC class to meet ICloneable interface and works like the copy constructor.
        /// </summary>
        /// <returns>object of DownloadUploadFileInformationCDC class</returns>
        public virtual object Clone()
        {
            // Virtual so a subclass can override it. This version returns a copy made by the copy
            // constructor above.
            return new DownloadUploadFileInformationCDC(this);
        }
    }
}

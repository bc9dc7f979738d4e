using CommonInterfaces;

namespace PLCDataFileManager.FileData
{
    /// <summary>
    /// One entry of a folder list read from the memory card.
    /// </summary>
    public abstract class FileSystemInformation : IFileSystemInformation
    {
        public int FileSizeInBytes { get; set; }
        public int FileNameLength { get; set; }
        public string FileName { get; set; }
        public string DateModified { get; set; }
        public string FileFullPath { get; set; }
        public bool FileDeletionSucess { get; set; }
        public bool FileUploadSucess { get; set; }

        public abstract EnumDataFileType DataFileType { get; }
    }
}

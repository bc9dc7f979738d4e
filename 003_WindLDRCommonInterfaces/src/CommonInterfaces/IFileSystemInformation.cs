/*
 * Describes one file by its size in bytes, name and name length, a modified date held as a string,
 * and its full path, plus deletion and upload success flags.
 */
namespace CommonInterfaces
{

    #region public interface IFileSystemInformation

    public interface IFileSystemInformation
    {
        int FileSizeInBytes { get; set; }
        int FileNameLength { get; set; }
        string FileName { get; set; }
        string DateModified { get; set; }

        string FileFullPath { get; set; }
        bool FileDeletionSucess { get; set; }
        bool FileUploadSucess { get; set; }
    }
    #endregion
}

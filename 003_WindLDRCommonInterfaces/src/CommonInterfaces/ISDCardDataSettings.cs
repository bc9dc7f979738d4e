/*
 * State of an SD card file operation: the directory in use, and the folders and files found there.
 * It also holds success and failure counts with their name lists, an upload or delete count with
 * its list, and a list of ignored files.
 */
using System.Collections.Generic;

namespace CommonInterfaces
{
    #region public interface ISDCardDataSettings

    public interface ISDCardDataSettings
    {
        string DirectoryPath { get; set;}

        List<IFileSystemInformation> ListFoldersFiles { get; set; }

        int FileSucessCount { get; set; }

        int FileFailedCount { get; set; }
        List<string> ListFailedFolderFiles { get; set; }
        List<string> ListOfSucessFolderFiles { get; set; }

        int UploadDeleteFileCount { get; set; }
        List<string> UploadDeleteFileList { get; set; }

        List<string> ListOfIgnoredFiles { get; set; }
    }
    
    #endregion

}

using System.Collections.Generic;
using CommonInterfaces;

namespace PLCDataFileManager.FileData
{
    /// <summary>
    /// A folder on the memory card, with the entries read from it.
    /// </summary>
    public class FolderInformation : FileSystemInformation
    {
        public FolderInformation()
        {
            ListOfSubFoldersAndFiles = new List<IFileSystemInformation>();
        }

        public List<IFileSystemInformation> ListOfSubFoldersAndFiles { get; set; }

        public override EnumDataFileType DataFileType
        {
            get { return EnumDataFileType.Folder; }
        }
    }
}

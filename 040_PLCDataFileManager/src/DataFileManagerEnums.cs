namespace PLCDataFileManager
{
    /// <summary>
    /// What a folder list is read for: the root folder when the manager opens, or the folders
    /// below one that is opened.
    /// </summary>
    public enum EnumFileOperation
    {
        InitRootDir,
        LoadDirectories
    }

    /// <summary>
    /// The memory card job a settings object is used for.
    /// </summary>
    public enum EnumSDCardDataOperation
    {
        GetFolderFileList,
        UploadDataFile
    }

    /// <summary>
    /// The command group of a memory card job.
    /// </summary>
    public enum EnumProtocolCommand
    {
        DataFileManager
    }
}

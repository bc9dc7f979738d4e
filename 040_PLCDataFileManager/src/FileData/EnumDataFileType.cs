namespace PLCDataFileManager.FileData
{
    /// <summary>
    /// Whether an entry on the memory card is a file or a folder.
    /// </summary>
    public enum EnumDataFileType
    {
        File,
        Folder
    }
}

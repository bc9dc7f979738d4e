namespace PLCDataFileManager.FileData
{
    /// <summary>
    /// A file on the memory card.
    /// </summary>
    public class FileInformation : FileSystemInformation
    {
        public override EnumDataFileType DataFileType
        {
            get { return EnumDataFileType.File; }
        }
    }
}

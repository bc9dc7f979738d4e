namespace WindOINV3.CDC
{
    /// <summary>
    /// Name of directory which saving picture file for memory card.
    /// </summary>
    public static class MemoryCardPictureFolder
    {
        /// <summary>
        /// Folder name of PICTURE.
        /// </summary>
        public const string PICTURE = "PICTURE";
    }
}

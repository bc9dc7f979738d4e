namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Message library file of the 1.13 format; its layout is that of
    /// MessageLibraryDataFileSOBaseV0112.
    /// </summary>
    public class MessageLibraryDataFileSOBaseV0113 : MessageLibraryDataFileSOBaseV0112
    {
        public MessageLibraryDataFileSOBaseV0113()
            : base()
        {
        }
    }
}

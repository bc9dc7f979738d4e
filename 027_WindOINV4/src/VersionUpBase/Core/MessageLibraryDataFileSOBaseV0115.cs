namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Message library file of the 1.15 format; its layout is that of
    /// MessageLibraryDataFileSOBaseV0113.
    /// </summary>
    public class MessageLibraryDataFileSOBaseV0115 : MessageLibraryDataFileSOBaseV0113
    {
        public MessageLibraryDataFileSOBaseV0115()
            : base()
        {
        }
    }
}

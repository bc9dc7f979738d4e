namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Message library file of the 1.12 format; its layout is that of MessageLibraryDataFileSOBase.
    /// </summary>
    public class MessageLibraryDataFileSOBaseV0112 : MessageLibraryDataFileSOBase
    {
        public MessageLibraryDataFileSOBaseV0112()
            : base()
        {
        }
    }
}

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Drawing library (NMF) file of the 1.12 format, created by the 1.12 bitmap data reader; its
    /// layout is that of NMFDataFileSOBase.
    /// </summary>
    public class NMFDataFileSOBaseV0112 : NMFDataFileSOBase
    {
        public NMFDataFileSOBaseV0112()
            : base()
        {
        }
    }
}

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Drawing library (NMF) file of the 1.15 format; its layout is that of NMFDataFileSOBaseV0112.
    /// </summary>
    public class NMFDataFileSOBaseV0115 : NMFDataFileSOBaseV0112
    {
        public NMFDataFileSOBaseV0115()
            : base()
        {
        }
    }
}

using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V0111.PartObjects.DataDisplays
{
    /// <summary>
    /// Picture display read by the 1.11 converter.
    /// </summary>
    public class PictureDisplaySO0111 : PictureDisplaySOBaseV0111
    {
        public PictureDisplaySO0111()
            : base()
        {
        }
    }
}

using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.Base.PartObjects
{
    /// <summary>
    /// Base of the 1.12 buttons (bit, word, key, go-to-screen, script, print and multi-function);
    /// the common button record has the layout of PDButtonSOBaseV180.
    /// </summary>
    public class PDButtonSOBaseV0112 : PDButtonSOBaseV180
    {
        public PDButtonSOBaseV0112()
            : base()
        {
        }
    }
}

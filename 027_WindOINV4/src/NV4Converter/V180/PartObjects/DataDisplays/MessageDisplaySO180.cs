using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.DataDisplays
{
    /// <summary>
    /// Message display read by the 1.8.0 converter.
    /// </summary>
    public class MessageDisplaySO180 : MessageDisplaySOBaseV180
    {
        public MessageDisplaySO180()
            : base()
        {
        }
    }
}

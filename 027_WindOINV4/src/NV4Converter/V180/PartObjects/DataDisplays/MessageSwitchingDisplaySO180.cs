using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.PartObjects.DataDisplays
{
    /// <summary>
    /// Message switching display read by the 1.8.0 converter.
    /// </summary>
    public class MessageSwitchingDisplaySO180 : MessageSwitchingDisplaySOBaseV180
    {
        public MessageSwitchingDisplaySO180()
            : base()
        {
        }
    }
}

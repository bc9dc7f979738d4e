using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V150.PartObjects.DataDisplays
{
    /// <summary>
    /// Message Switching Display serialization class.
    /// </summary>
    public class MessageSwitchingDisplaySO150 : MessageSwitchingDisplaySOBaseV150
    {
        /// <summary>
        /// Initializes instance for <see cref="MessageSwitchingDisplaySO150"/>.
        /// </summary>
        public MessageSwitchingDisplaySO150()
            : base()
        {
        }
    }
}

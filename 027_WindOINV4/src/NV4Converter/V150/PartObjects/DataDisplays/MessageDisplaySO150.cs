using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V150.PartObjects.DataDisplays
{
    /// <summary>
    /// Message Display serialization class.
    /// </summary>
    public class MessageDisplaySO150 : MessageDisplaySOBaseV150
    {
        /// <summary>
        /// Invoke the instance for <see cref="MessageDisplaySO150"/> class
        /// </summary>
        public MessageDisplaySO150()
            : base()
        {
        }
    }
}

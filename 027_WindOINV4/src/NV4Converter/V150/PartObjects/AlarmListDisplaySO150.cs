using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V150.PartObjects
{
    /// <summary>
    /// Message Display serialization class.
    /// </summary>
    public class AlarmListDisplaySO150 : AlarmListDisplaySOBaseV150
    {
        /// <summary>
        /// Invoke the instance for <see cref="AlarmListDisplaySO150"/> class
        /// </summary>
        public AlarmListDisplaySO150() : base()
        {

        }
    }
}

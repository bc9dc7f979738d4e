using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// The class define all functions which are used to serialize objects
    /// unserialize objects and reference objects for OI-NV200 with version 3.00 and later.
    /// </summary>
    public class SerializationManagerBaseV0300 : SerializationManagerBaseV0203
    {
        #region [Constructors]

        /// <summary>
        /// Constructor. Set default instance for static
        /// SerializationManagerBase class.
        /// </summary>
        protected SerializationManagerBaseV0300()
        {
            // Publishes this 3.00 instance as the shared Default.
            SerializationManagerBase.Default = serializationManagerDefault;
        }

        static SerializationManagerBaseV0300 serializationManagerDefault = new SerializationManagerBaseV0300();

        #endregion

        #region [Publics Methods]

        /// <summary>
        /// To create serialization object of part which is set by UserContact.
        /// </summary>
        /// <param name="partsLinkData">PartsLinkData serialization object, contains UserContact is set parts.</param>
        /// <param name="br">Data store serialization object of part.</param>
        /// <returns>Serialization object of parts which is set by UserContact.</returns>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            // At 3.00 only the line chart gets a new reader; 2.03 later replaces it with its own.
            PartSerializationObjectBase returnObj = null;

            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case PartId.HALF_TONE_LINE_CHART:
                    returnObj = new LineChartSOBaseV0300();
                    break;
                default:
                    returnObj = base.CreateSOForContactType(partsLinkData, br);
                    break;
            }

            return returnObj;
        }

        #endregion
    }
}

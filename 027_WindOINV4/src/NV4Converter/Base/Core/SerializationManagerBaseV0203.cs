using WindLDR.Globals.Functions;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// The class define all functions which are used to serialize objects
    /// unserialize objects and reference objects for OI-NV200 with version 2.03 and later.
    /// </summary>
	public class SerializationManagerBaseV0203 : SerializationManagerBaseV0202
    {
        #region [Constructors]

        /// <summary>
        /// Constructor. Set default instance for static
        /// SerializationManagerBase class.
        /// </summary>
        protected SerializationManagerBaseV0203()
        {
            // Points the shared Default at this version's single instance, so calls through
            // SerializationManagerBase use the 2.03 overrides.
            SerializationManagerBase.Default = serializationManagerDefault;
        }

        /// <summary>
        /// Static field initializer runs the protected constructor once, which sets Default; a
        /// newer subclass's constructor overwrites it afterwards.
        /// </summary>
        static SerializationManagerBaseV0203 serializationManagerDefault = new SerializationManagerBaseV0203();

        #endregion

        #region [Publics Methods]

        /// <summary>
        /// Create new object with the same type
        /// </summary>
        /// <param name="type">Designate the object type (serialization from Project, Comm. Interface...)</param>
        /// <returns>A new object for serializing</returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            // Only P2F and E2F get 2.03 readers; every other file type falls through to the 2.02
            // chain.
            FileSerializationObjectBase retObj = null;
            switch (type)
            {
                case SOType.P2F:
                    // The comm-interface reader takes the project path; the block-transfer reader
                    // below is built without it.
                    retObj = new CommInterfaceDataFileSOBaseV0203(projectName);
                    break;
                case SOType.E2F:
                    retObj = new BlockTransferSettingFileSOBaseV0203();
                    break;
                default:
                    retObj = base.GetSingleSO(type, projectName);
                    break;
            }

            return retObj;
        }

        /// <summary>
        /// To create serialization object of part which is set by UserContact.
        /// </summary>
        /// <param name="partsLinkData">PartsLinkData serialization object, contains UserContact is set parts.</param>
        /// <param name="br">Data store serialization object of part.</param>
        /// <returns>Serialization object of parts which is set by UserContact.</returns>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase returnObj = null;

            // Dispatch is keyed on the part ID from the parts-link record; br is handed on unread
            // so base handlers can read from it.
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case PartId.HALF_TONE_LINE_CHART:
                    returnObj = new LineChartSOBaseV0203();
                    break;
                case PartId.MSG_SWITCHING_DISPLAY:
                    returnObj = new MessageSwitchingDisplaySOBaseV0203();
                    break;
                default:
                    // Part IDs not listed keep the reader chosen by an older version.
                    returnObj = base.CreateSOForContactType(partsLinkData, br);
                    break;
            }

            return returnObj;
        }

        #endregion
    }
}

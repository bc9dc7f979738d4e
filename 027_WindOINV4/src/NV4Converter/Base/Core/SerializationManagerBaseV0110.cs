/*
 * Extends the V190 serialization manager with the objects for this format version: a P2F file
 * request gets a CommInterfaceDataFileSOBaseV0110, and two contact part IDs get V0110 part
 * objects. Every other file type or part ID goes to the base manager unchanged. A private static
 * instance is created with the class, and the constructor assigns it to
 * SerializationManagerBase.Default.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.Core;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// SerializationManagerBaseV0110
    /// </summary>
    public class SerializationManagerBaseV0110 : SerializationManagerBaseV190
    {
        /// <summary>
        /// SerializationManagerBaseV0110
        /// </summary>
        protected SerializationManagerBaseV0110()
        {
            // The constructor is protected, so instances come only from the static field or from
            // derived managers, whose constructors run this body first.
            SerializationManagerBase.Default = serializationManagerDefault;
        }

        #region GetSingleSO
        /// <summary>
        /// GetSingleSO
        /// </summary>        
        /// <param name="type"></param>
        /// <param name="projectName"></param>
        /// <returns>FileSerializationObjectBase</returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            FileSerializationObjectBase fileSO = null;
            // Only P2F is handled here; each other SOType reaches base.GetSingleSO.
            switch (type)
            {
                case SOType.P2F:
                    fileSO = new CommInterfaceDataFileSOBaseV0110(projectName);
                    break;
                default:
                    fileSO = base.GetSingleSO(type, projectName);
                    break;
            }
            return fileSO;
        }
        #endregion

        #region Create SO
        /// <summary>
        /// CreateSOForContactType
        /// </summary>
        /// <param name="partsLinkData"></param>
        /// <param name="br"></param>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partSO = null;
            // The part ID byte from the parts link record alone selects the object; br is only
            // passed on to the base, for IDs not listed here.
            byte partId = partsLinkData.PartsLinkData2Struct.PartID;
            switch (partId)
            {
                case 0x10:
                    partSO = new PictureDisplaySOBaseV0110();
                    break;
                case 0x20:
                    partSO = new MultiStateLampSOBaseV0110();
                    break;
                default:
                    partSO = base.CreateSOForContactType(partsLinkData, br);
                    break;
            }
            return partSO;
        }

        #endregion Create SO

        /// <summary>
        /// serializationManagerDefault
        /// </summary>
        private static SerializationManagerBaseV0110 serializationManagerDefault = new SerializationManagerBaseV0110();
    }
}

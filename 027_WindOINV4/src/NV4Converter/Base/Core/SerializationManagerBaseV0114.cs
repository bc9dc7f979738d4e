/*
 * Adds this format version's mappings to the chain of serialization managers: P2F files get a
 * CommInterfaceDataFileSOBaseV0114, and contact part ID 0x22 gets a DataLogDisplaySOBase. Every
 * other file type and contact ID is resolved by the V0113 manager. The class keeps a private
 * static instance and assigns it to SerializationManagerBase.Default from its protected
 * constructor.
 */
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.V0114.Core;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// SerializationManager
    /// </summary>
    public class SerializationManagerBaseV0114 : SerializationManagerBaseV0113
    {
        /// <summary>
        /// SerializationManager
        /// </summary>
        protected SerializationManagerBaseV0114()
        {
            SerializationManagerBase.Default = serializationManagerDefault;
        }
        #region GetSingleSO
        /// <summary>
        /// GetSingleSO
        /// </summary>
        /// <param name="type"></param>
        /// <param name="projectName"></param>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            FileSerializationObjectBase fileSO = null;
            // Only P2F changes here; T2F, Q2F, M2F and L2F still come from the V0113 manager.
            switch (type)
            {
                case SOType.P2F:
                    fileSO = new CommInterfaceDataFileSOBaseV0114(projectName);
                    break;
                default:
                    fileSO = base.GetSingleSO(type, projectName);
                    break;
            }
            return fileSO;
        }
        #endregion
        #region CreateSO
        /// <summary>
        /// CreateSOForContactType
        /// </summary>
        /// <param name="partsLinkData"></param>
        /// <param name="br"></param>
        /// <returns>PartSerializationObjectBase</returns>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partDataFileSO = null;
            // Only 0x22 is added at this level. For example, 0x1F still returns
            // AlarmLogDisplaySOBaseV0113 through base.
            if (partsLinkData.PartsLinkData2Struct.PartID == 0x22)
            {
                partDataFileSO = new WindOINV4.NV4Converter.Base.PartObjects.DataDisplays.DataLogDisplaySOBase();
            }
            else
            {
                // br is not read here; it is only handed to the base for the IDs that the base
                // decides.
                partDataFileSO = base.CreateSOForContactType(partsLinkData, br);
            }
            return partDataFileSO;
        }
        #endregion
        /// <summary>
        /// serializationManagerDefault
        /// </summary>
        private static SerializationManagerBaseV0114 serializationManagerDefault = new SerializationManagerBaseV0114();
    }
}

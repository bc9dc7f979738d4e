/*
 * Adds this format version's file mappings to the serialization manager chain. Q2F, P2F and E2F
 * requests get V0202 objects, while everything else, including all part and screen lookups, is
 * inherited from the V0201 manager. A private static instance is assigned to
 * SerializationManagerBase.Default in the protected constructor.
 */
using WindLDR.Globals.Enums;
using WindOINV4.NV4Converter.Base.CommInterfaceData;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// SerializationManager
    /// </summary>
    public class SerializationManagerBaseV0202 : SerializationManagerBaseV0201
    {
        /// <summary>
        /// SerializationManager
        /// </summary>
        protected SerializationManagerBaseV0202()
        {
            // The constructor is protected, so only the static field or a derived manager builds
            // this class.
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
            // Among the managers shown, E2F first appears here. Other types, for example B2F,
            // still resolve to the V0115 bitmap object through base.
            switch (type)
            {
                case SOType.Q2F:
                    fileSO = new WindOINV4.NV4Converter.Base.CommInterfaceData.NetworkSettingsDataFileSOBaseV0202();
                    break;
                case SOType.P2F:
                    fileSO = new WindOINV4.VersionUpBase.Core.CommInterfaceDataFileSOBaseV0202(projectName);
                    break;
                case SOType.E2F:
                    fileSO = new BlockTransferSettingFileSOBaseV0202();
                    break;
                default:
                    fileSO = base.GetSingleSO(type, projectName);
                    break;
            }
            return fileSO;
        }
        #endregion
        /// <summary>
        /// serializationManagerDefault
        /// </summary>
        private static SerializationManagerBaseV0202 serializationManagerDefault = new SerializationManagerBaseV0202();
    }
}

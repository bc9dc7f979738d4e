/*
 * Adds this format version's objects to the serialization manager chain: key buttons become
 * KeyButtonSOBaseV0201, and P2F and Q2F files get V0201 objects. The button path itself is
 * inherited from the V0115 manager. Its CreateSOForButtonType calls CreateSOForWriteCalButton
 * through this, so the override here takes over write-style buttons. Other requests are resolved
 * by the V0115 manager.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.CommInterfaceData;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// SerializationManager
    /// </summary>
    public class SerializationManagerBaseV0201 : SerializationManagerBaseV0115
    {
        /// <summary>
        /// SerializationManager
        /// </summary>
        protected SerializationManagerBaseV0201()
        {
            SerializationManagerBase.Default = serializationManagerDefault;
        }
        /// <summary>
        /// CreateSOForWriteCalButton
        /// </summary>
        /// <param name="partsLinkData"></param>
        /// <param name="br"></param>
        /// <param name="headerOffset"></param>
        /// <param name="actionMode"></param>
        protected override PartSerializationObjectBase CreateSOForWriteCalButton(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br, byte headerOffset, byte actionMode)
        {
            PartSerializationObjectBase partSO;
            byte keyLogicActionMode = 0;
            // As in the base, only part ID 0x33 has a key-logic byte read from headerOffset plus
            // 2; 0x38 and 0x39 keep 0.
            if (partsLinkData.PartsLinkData2Struct.PartID == 0x33)
            {
                keyLogicActionMode = br.PeekByte((uint)(headerOffset + 2));
            }
            if (keyLogicActionMode == 1)
            {
                // Part ID 0x33 with a key-logic value of 1 is the only path to this object.
                partSO = new KeyButtonSOBaseV0201();
            }
            else
            {
                // Non-key cases reuse the V0115 logic. It reads the key byte again for 0x33, then
                // tests bit position 4 to pick a bit or word button.
                partSO = base.CreateSOForWriteCalButton(partsLinkData, br, headerOffset, actionMode);
            }

            return partSO;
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
            // Only P2F and Q2F change; M2F and B2F still resolve to V0115 objects.
            switch (type)
            {
                case SOType.P2F:
                    fileSO = new WindOINV4.VersionUpBase.Core.CommInterfaceDataFileSOBaseV0201(projectName);
                    break;             
                case SOType.Q2F:
                    fileSO = new NetworkSettingsDataFileSOBaseV0201();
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
        private static SerializationManagerBaseV0201 serializationManagerDefault = new SerializationManagerBaseV0201();
    }
}

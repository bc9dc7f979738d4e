/*
 * Adds the next format version on top of the V0110 manager by mapping four file types and five
 * contact part IDs to V0111 serialization objects. Requests it does not recognise fall through to
 * the V0110 manager and from there further down the chain, so each version lists only what it
 * changes. Like the other managers, it holds a private static instance and assigns it to
 * SerializationManagerBase.Default in its protected constructor.
 */
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.V0111.Core;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// SerializationManagerBaseV0111
    /// </summary>
    public class SerializationManagerBaseV0111 : SerializationManagerBaseV0110
    {
        /// <summary>
        /// SerializationManagerBaseV0111
        /// </summary>
        protected SerializationManagerBaseV0111()
        {
            // This body runs after the V0110 constructor body, so its assignment is the later of
            // the two.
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
            // P2F, T2F, Q2F and L2F are replaced here. projectName is passed only to the P2F
            // object, and to the base for other types.
            switch (type)
            {
                case SOType.P2F:
                    fileSO = new WindOINV4.VersionUpBase.Core.CommInterfaceDataFileSOBaseV0111(projectName);
                    break;
                case SOType.T2F:
                    fileSO = new ProjectSOV0111();
                    break;
                case SOType.Q2F:
                    fileSO = new WindOINV4.NV4Converter.V0111.CommInterfaceData.NetworkSettingsDataFileSOV0111();
                    break;
                case SOType.L2F:
                    fileSO = new WindOINV4.NV4Converter.Core.LoggingSettingsDataFileSOBaseV0111();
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
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partSO = null;
            byte partId = partsLinkData.PartsLinkData2Struct.PartID;
            // Part IDs 0x13, 0x10, 0x12, 0x1A and 0x21 get V0111 objects, so 0x10 no longer
            // reaches the V0110 mapping. For example, 0x20 is not listed, so base still returns
            // MultiStateLampSOBaseV0110.
            switch (partId)
            {
                case 0x13:
                    partSO = new VersionUpBase.PartObjects.NumericalInputSOBaseV0111();
                    break;
                case 0x10:
                    partSO = new WindOINV4.NV4Converter.V0111.PartObjects.DataDisplays.PictureDisplaySO0111();
                    break;
                case 0x12:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.NumericalDisplaySOBaseV0111();
                    break;
                case 0x1A:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.LineChartSOBaseV0111();
                    break;
                case 0x21:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.
                            VideoDisplaySOBaseV0111();
                    break;
                default:
                    partSO = base.CreateSOForContactType(partsLinkData, br);
                    break;
            }
            return partSO;
        }
        #endregion CreateSO

        /// <summary>
        /// serializationManagerDefault
        /// </summary>
        private static SerializationManagerBaseV0111 serializationManagerDefault = new SerializationManagerBaseV0111();
    }
}

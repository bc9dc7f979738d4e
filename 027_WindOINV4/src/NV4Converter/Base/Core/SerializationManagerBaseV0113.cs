/*
 * Maps this format version's project, network settings, message library, logging settings and
 * communication-interface files to V0113 objects. It also overrides a single contact part ID,
 * 0x1F, with a V0113 alarm log display, and leaves everything else to the V0112 manager. It also
 * extends the reading of the project's OI type: after the base reads it, a global text-encoding
 * flag is set from the project.
 */
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.CommInterfaceData;
using WindOINV4.NV4Converter.Core;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// SerializationManagerBaseV0113
    /// </summary>
    public class SerializationManagerBaseV0113 : SerializationManagerBaseV0112
    {
        /// <summary>
        /// SerializationManagerBaseV0113
        /// </summary>
        protected SerializationManagerBaseV0113()
        {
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
            // This replaces every file mapping V0112 made (T2F, Q2F, L2F, M2F) and also the P2F
            // mapping inherited from V0111.
            switch (type)
            {
                case SOType.T2F:
                    fileSO = new ProjectSOBaseV0113();
                    break;
                case SOType.Q2F:
                    fileSO = new NetworkSettingsDataFileSOBaseV0113();
                    break;
                case SOType.M2F:
                    fileSO = new MessageLibraryDataFileSOBaseV0113();
                    break;
                case SOType.L2F:
                    fileSO = new LoggingSettingsDataFileSOBaseV0113();
                    break;
                case SOType.P2F:
                    fileSO = new WindOINV4.NV4Converter.V0113.Core.CommInterfaceDataFileSOBaseV0113(projectName);
                    break;
                default:
                    fileSO = base.GetSingleSO(type, projectName);
                    break;
            }
            return fileSO;
        }
        #endregion
        /// <summary>
        /// CreateSOForContactType
        /// </summary>
        /// <param name="partsLinkData"></param>
        /// <param name="br"></param>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partSO = null;
            // Below this level, 0x1F maps to AlarmLogDisplaySOBaseV0112; here it becomes the V0113
            // object. Every other ID, including 0x13, keeps its V0112 mapping through base.
            if (partsLinkData.PartsLinkData2Struct.PartID == 0x1F)
            {
                partSO = new AlarmLogDisplaySOBaseV0113();
            }
            else
            {
                partSO = base.CreateSOForContactType(partsLinkData, br);
            }         
            return partSO;
        }
        public override void ReadProjectOITypeFromT2F(string projectName)
        {
            // The base read runs first. The static IsUseWindows1252InsteadOfANSI flag is then
            // overwritten with GetWindows1252's result for the same project and stays set for code
            // that runs afterwards.
            base.ReadProjectOITypeFromT2F(projectName);
            WindLDR.Globals.Functions.GlobalFunctions.IsUseWindows1252InsteadOfANSI = GetWindows1252(projectName);
        }

        /// <summary>
        /// serializationManagerDefault
        /// </summary>
        private static SerializationManagerBaseV0113 serializationManagerDefault = new SerializationManagerBaseV0113();
    }
}

using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Core;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.NV4Converter.V150.PartObjects;
using WindOINV4.NV4Converter.V150.PartObjects.DataDisplays;

namespace WindOINV4.NV4Converter.V150.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 1.5.0: reads the files of a 1.4.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBase.
    /// </summary>
    public class SerializationManager150 : SerializationManagerBase
    {
        private static SerializationManager150 serializationManagerDefault = new SerializationManager150();

        public static SerializationManager150 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManager150()
        {
            versionNo = "1.4.0";
        }

        /// <summary>
        /// The message, message switching and alarm list displays have readers of their own in
        /// this step; every other part is created by the base selection.
        /// </summary>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partSO = null;
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case 30:
                    partSO = new MessageDisplaySO150();
                    break;
                case 28:
                    partSO = new MessageSwitchingDisplaySO150();
                    break;
                case 29:
                    partSO = new AlarmListDisplaySO150();
                    break;
                default:
                    partSO = base.CreateSOForContactType(partsLinkData, br);
                    break;
            }
            return partSO;
        }

        /// <summary>
        /// Moves the files this step does not convert into the working folder.
        /// </summary>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            var projectData = ConfigurationDataBase.Default.ProjectData;
            MoveNoChangeDataFiles(projectName, projectData.QueryScreendataFileExtn());
        }
    }
}

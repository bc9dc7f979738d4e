using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0112.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 1.12.0: reads the files of a 1.11.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0112.
    /// </summary>
    public class SerializationManagerV0112 : SerializationManagerBaseV0112
    {
        private static SerializationManagerV0112 serializationManagerDefault = new SerializationManagerV0112();

        public static SerializationManagerV0112 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0112()
        {
            versionNo = "1.11.0";
        }

        /// <summary>
        /// Moves the files this step does not convert into the working folder.
        /// </summary>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            var projectData = ConfigurationDataBase.Default.ProjectData;
            MoveNoChangeDataFiles(
                projectName,
                projectData.QueryFtpServerNetworkSettingsDataFileExtn(),
                projectData.QueryLogSettingsDataFileExtn(),
                projectData.QueryBitmapdataFileExtn(),
                projectData.QueryMessageDataLibraryFileExtn(),
                projectData.QueryScreendataFileExtn());
        }
    }
}

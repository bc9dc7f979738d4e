using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0201.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 2.1.0: reads the files of a 2.0.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0201.
    /// </summary>
    public class SerializationManagerV0201 : SerializationManagerBaseV0201
    {
        private static SerializationManagerV0201 serializationManagerDefault = new SerializationManagerV0201();

        public static SerializationManagerV0201 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0201()
        {
            versionNo = "2.0.0";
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
                projectData.QueryScreendataFileExtn());
        }
    }
}

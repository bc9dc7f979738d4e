using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0301.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 3.1.0: reads the files of a 3.0.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0301.
    /// </summary>
    public class SerializationManagerV0301 : SerializationManagerBaseV0301
    {
        private static SerializationManagerV0301 serializationManagerDefault = new SerializationManagerV0301();

        public static SerializationManagerV0301 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0301()
        {
            versionNo = "3.0.0";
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

using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.NV4Converter.V110.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 1.1.0: reads the files of a 1.0.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBase.
    /// </summary>
    public class SerializationManager110 : SerializationManagerBase
    {
        private static SerializationManager110 serializationManagerDefault = new SerializationManager110();

        public static SerializationManager110 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManager110()
        {
            versionNo = "1.0.0";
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

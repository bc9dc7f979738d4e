using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V190.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 1.9.0: reads the files of a 1.8.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV190.
    /// </summary>
    public class SerializationManager190 : SerializationManagerBaseV190
    {
        private static SerializationManager190 serializationManagerDefault = new SerializationManager190();

        public static SerializationManager190 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManager190()
        {
            versionNo = "1.8.0";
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

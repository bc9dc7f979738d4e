using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0203.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 2.3.0: reads the files of a 2.2.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0203.
    /// </summary>
    public class SerializationManagerV0203 : SerializationManagerBaseV0203
    {
        private static SerializationManagerV0203 serializationManagerDefault = new SerializationManagerV0203();

        public static SerializationManagerV0203 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0203()
        {
            versionNo = "2.2.0";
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

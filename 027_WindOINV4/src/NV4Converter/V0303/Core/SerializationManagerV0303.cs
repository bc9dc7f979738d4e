using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0303.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 3.3.0: reads the files of a 3.2.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0303.
    /// </summary>
    public class SerializationManagerV0303 : SerializationManagerBaseV0303
    {
        private static SerializationManagerV0303 serializationManagerDefault = new SerializationManagerV0303();

        public static SerializationManagerV0303 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0303()
        {
            versionNo = "3.2.0";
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

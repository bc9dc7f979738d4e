using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0115.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 1.15.0: reads the files of a 1.14.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0115.
    /// </summary>
    public class SerializationManagerV0115 : SerializationManagerBaseV0115
    {
        private static SerializationManagerV0115 serializationManagerDefault = new SerializationManagerV0115();

        public static SerializationManagerV0115 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0115()
        {
            versionNo = "1.14.0";
        }

        /// <summary>
        /// Moves the files this step does not convert into the working folder.
        /// </summary>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            var projectData = ConfigurationDataBase.Default.ProjectData;
            MoveNoChangeDataFiles(
                projectName,
                projectData.QueryBitmapdataFileExtn(),
                projectData.QueryMessageDataLibraryFileExtn(),
                projectData.QueryScreendataFileExtn());
        }
    }
}

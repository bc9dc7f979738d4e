using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0202.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 2.2.0: reads the files of a 2.1.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0202.
    /// </summary>
    public class SerializationManagerV0202 : SerializationManagerBaseV0202
    {
        private static SerializationManagerV0202 serializationManagerDefault = new SerializationManagerV0202();

        public static SerializationManagerV0202 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0202()
        {
            versionNo = "2.1.0";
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
                projectData.QueryScreendataFileExtn());
        }
    }
}

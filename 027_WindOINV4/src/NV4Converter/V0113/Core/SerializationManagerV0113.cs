using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0113.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 1.13.0: reads the files of a 1.12.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0113.
    /// </summary>
    public class SerializationManagerV0113 : SerializationManagerBaseV0113
    {
        private static SerializationManagerV0113 serializationManagerDefault = new SerializationManagerV0113();

        public static SerializationManagerV0113 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0113()
        {
            versionNo = "1.12.0";
        }

        /// <summary>
        /// Moves the files this step does not convert into the working folder.
        /// </summary>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            MoveNoChangeDataFiles(projectName);
        }
    }
}

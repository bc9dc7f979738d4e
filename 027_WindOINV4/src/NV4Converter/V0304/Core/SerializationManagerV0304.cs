using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0304.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 3.4.0: reads the files of a 3.3.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0304.
    /// </summary>
    public class SerializationManagerV0304 : SerializationManagerBaseV0304
    {
        private static SerializationManagerV0304 serializationManagerDefault = new SerializationManagerV0304();

        public static SerializationManagerV0304 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0304()
        {
            versionNo = "3.3.0";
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

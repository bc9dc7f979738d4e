using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0300.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 3.0.0: reads the files of a 2.3.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0300.
    /// </summary>
    public class SerializationManagerV0300 : SerializationManagerBaseV0300
    {
        private static SerializationManagerV0300 serializationManagerDefault = new SerializationManagerV0300();

        public static SerializationManagerV0300 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0300()
        {
            versionNo = "2.3.0";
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

using WindOINV4.NV4Converter.Base.Core;
using WindOINV3.CDC;

namespace WindOINV4.NV4Converter.V0110.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 1.10.0: reads the files of a 1.9.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0110.
    /// </summary>
    public class SerializationManagerV0110 : SerializationManagerBaseV0110
    {
        private static SerializationManagerV0110 serializationManagerDefault = new SerializationManagerV0110();

        public static SerializationManagerV0110 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0110()
        {
            versionNo = "1.9.0";
        }

        /// <summary>
        /// Project settings that the tag comment editor is set up from in this step.
        /// </summary>
        private ProjectSettingCDC projectSettingCDCForIniTCE = new ProjectSettingCDC();

        public ProjectSettingCDC ProjectSettingCDCForIniTCE
        {
            get { return projectSettingCDCForIniTCE; }
            set { projectSettingCDCForIniTCE = value; }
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

using System.Collections.Generic;
using System.IO;
using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Shapes;

namespace WindOINV4.NV4Converter.V0302.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 3.2.0: reads the files of a 3.1.0 project.
    /// Written from the version-up handlers that call it; its readers are those of SerializationManagerBaseV0302.
    /// </summary>
    public class SerializationManagerV0302 : SerializationManagerBaseV0302
    {
        private static SerializationManagerV0302 serializationManagerDefault = new SerializationManagerV0302();

        public static SerializationManagerV0302 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0302()
        {
            versionNo = "3.1.0";
        }

        /// <summary>
        /// Texts made for the screen that ReadScreenToGetTextIDAndFontType reads; null otherwise.
        /// </summary>
        private List<TextSOBase> screenTexts;

        /// <summary>
        /// Reads a library screen (a base screen) and tells whether a text on it takes its string
        /// from the message data by its text ID, so that the message data is converted as well.
        /// The screen reader asks this manager for each text, which is how the texts are caught.
        /// </summary>
        public bool ReadScreenToGetTextIDAndFontType(string screenFilePath)
        {
            screenTexts = new List<TextSOBase>();
            try
            {
                using (FileStream fileStream = new FileStream(screenFilePath, FileMode.Open, FileAccess.Read))
                {
                    GetSingleScreenSO(SOType.BASE_SCREEN, screenFilePath).ReadData(fileStream);
                }
                return screenTexts.Exists(text => text.TextStruct.TextID != 0);
            }
            finally
            {
                screenTexts = null;
            }
        }

        public override TextSOBase GetSingleTextSO()
        {
            TextSOBase textSO = base.GetSingleTextSO();
            screenTexts?.Add(textSO);
            return textSO;
        }

        /// <summary>
        /// Moves the files this step does not convert into the working folder.
        /// </summary>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            var projectData = ConfigurationDataBase.Default.ProjectData;
            MoveNoChangeDataFiles(
                projectName,
                projectData.QueryMessageDataLibraryFileExtn(),
                projectData.QueryScreendataFileExtn());
        }
    }
}

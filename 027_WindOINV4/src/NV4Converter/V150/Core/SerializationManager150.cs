using System.Collections.Generic;
using System.IO;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Core;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.NV4Converter.V150.PartObjects;
using WindOINV4.NV4Converter.V150.PartObjects.DataDisplays;

namespace WindOINV4.NV4Converter.V150.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 1.5.0: reads the files of a 1.4.0 project.
    /// Written from the version-up handlers that call it; the file readers stand in SerializationManagerBase and below.
    /// </summary>
    public class SerializationManager150 : SerializationManagerBase
    {
        private static SerializationManager150 serializationManagerDefault = new SerializationManager150();

        public static SerializationManager150 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManager150()
        {
            versionNo = "1.4.0";
        }

        /// <summary>
        /// The message, message switching and alarm list displays have readers of their own in
        /// this step; every other part is created by the base selection.
        /// </summary>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partSO = null;
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case 30:
                    partSO = new MessageDisplaySO150();
                    break;
                case 28:
                    partSO = new MessageSwitchingDisplaySO150();
                    break;
                case 29:
                    partSO = new AlarmListDisplaySO150();
                    break;
                default:
                    partSO = base.CreateSOForContactType(partsLinkData, br);
                    break;
            }
            return partSO;
        }

        /// <summary>
        /// Moves the files this step does not convert into the working folder under the new
        /// project name (the multi-file kinds keep their own names).
        /// </summary>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            var extensionList = new List<string>();
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryDeviceDataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryLogSettingsDataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryABTagFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryFtpServerNetworkSettingsDataFileExtn());
            for (int i = 0; i < extensionList.Count; i++)
            {
                string srcfileName = oldProjectTemporaryPath + Path.DirectorySeparatorChar + OldProjectName + '.' + extensionList[i];
                if (File.Exists(srcfileName))
                {
                    File.Copy(srcfileName, TemporaryFolderPath + Path.DirectorySeparatorChar + projectName + '.' + extensionList[i], true);
                    File.Delete(srcfileName);
                }
            }
            extensionList = new List<string>();
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn());
            for (int i = 0; i < extensionList.Count; i++)
            {
                foreach (string fileName in Directory.GetFiles(oldProjectTemporaryPath + Path.DirectorySeparatorChar, "*." + extensionList[i]))
                {
                    File.Copy(fileName, TemporaryFolderPath + Path.DirectorySeparatorChar + Path.GetFileName(fileName), true);
                    File.Delete(fileName);
                }
            }
        }
    }
}

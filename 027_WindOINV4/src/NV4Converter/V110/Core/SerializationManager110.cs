using System.Collections.Generic;
using System.IO;
using WindOINV3.ProjectDB;
using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.NV4Converter.V110.Core
{
    /// <summary>
    /// Serialization manager of the version-up step to 1.1.0: reads the files of a 1.0.0 project.
    /// Written from the version-up handlers that call it; the file readers stand in SerializationManagerBase and below.
    /// </summary>
    public class SerializationManager110 : SerializationManagerBase
    {
        private static SerializationManager110 serializationManagerDefault = new SerializationManager110();

        public static SerializationManager110 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManager110()
        {
            versionNo = "1.0.0";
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

/*
 * Provides the process-wide serialization manager for this version, with version number 1.10.0. It
 * moves data files that need no conversion from the old project's temporary folder into the new
 * temporary folder. Files keyed by the old project name are renamed to the new project name, while
 * recipe data and message library files keep their names.
 */
using System.Collections.Generic;
using System.IO;
using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.Base.Core;

namespace WindOINV4.NV4Converter.V0111.Core
{
    public class SerializationManagerV0111 : SerializationManagerBaseV0111
    {
        /// <summary>
        /// Default can be replaced through its setter; the protected constructor limits new
        /// instances to this class and its subclasses.
        /// </summary>
        private static SerializationManagerV0111 serializationManagerDefault = new SerializationManagerV0111();

        public static SerializationManagerV0111 Default
        {
            get => serializationManagerDefault;
            set => serializationManagerDefault = value;
        }

        protected SerializationManagerV0111()
        {
            versionNo = "1.10.0";
        }

        /// <summary>
        /// Each file is copied with overwrite and then deleted from the source, so it ends up only
        /// in the destination. A copy that throws stops before the delete, leaving the source in
        /// place.
        /// </summary>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            var extensionList = new List<string>();
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryABTagFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryDeviceDataFileExtn());
            for (int i = 0; i < extensionList.Count; i++)
            {
                // With OldProjectName A, projectName B and extension x, A.x in the old temporary
                // path becomes B.x in TemporaryFolderPath; absent files are skipped.
                string srcfileName = oldProjectTemporaryPath + Path.DirectorySeparatorChar + OldProjectName + '.' + extensionList[i];
                if (File.Exists(srcfileName))
                {
                    string dsfileName = TemporaryFolderPath + Path.DirectorySeparatorChar + projectName + '.' + extensionList[i];
                    File.Copy(srcfileName, dsfileName, true);
                    File.Delete(srcfileName);
                }
            }
            string srcfolderName = oldProjectTemporaryPath + Path.DirectorySeparatorChar;
            string dsfolderName = TemporaryFolderPath + Path.DirectorySeparatorChar;
            string fileName = string.Empty;
            extensionList = new List<string>();
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn());
            extensionList.Add(ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn());
            for (int i = 0; i < extensionList.Count; i++)
            {
                // This second pass matches every file with these extensions, whatever its base
                // name, and moves it under its own name.
                string[] dirList = Directory.GetFiles(srcfolderName, "*." + extensionList[i]);
                if (dirList != null && dirList.Length > 0)
                {
                    for (int j = 0; j < dirList.Length; j++)
                    {
                        fileName = dirList[j];
                        if (File.Exists(fileName))
                        {
                            var fileInfo = new FileInfo(fileName);
                            File.Copy(fileName, dsfolderName + fileInfo.Name, true);
                            File.Delete(fileName);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Supplies the serialization objects and file moves for one version-up step, reached through the
 * shared Default instance. GetSingleSO returns this step's logging, communication-interface and
 * network-settings objects and leaves every other file type to the base manager. The instance also
 * carries a ProjectSettingCDC that CommInterfaceDataFileSO170 fills for TCE initialization, so
 * that object lives as long as the singleton. CopyNoChangeDataFiles moves the files whose contents
 * are not converted from the old project's temporary folder into the new one.
 */
using System;
using System.Collections.Generic;
using System.IO;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;

using WindOINV4.NV4Converter.V170.CommInterfaceData;
using WindOINV4.NV4Converter.V170.Core;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V170.Core
{
    /// <summary>
    /// Serialization Management Class specific to v1.7.0.
    /// </summary>
    public class SerializationManager170 : SerializationManagerBase
    {
        #region Global variable declarations

        /// <summary>
        /// Created eagerly when the type is first used; the protected constructor means an instance
        /// comes only from here or a subclass, and the Default setter can replace it.
        /// </summary>
        private static SerializationManager170 serializationManagerDefault = new SerializationManager170();
        /// <summary>
        /// Starts as an empty settings object and is rebuilt by
        /// CommInterfaceDataFileSO170.SetProjectSettingCDCForInitTCE through the Default instance.
        /// </summary>
        private ProjectSettingCDC projectSettingCDCForIniTCE = new ProjectSettingCDC();

        public static SerializationManager170 Default
        {
            get { return serializationManagerDefault; }
            set { serializationManagerDefault = value; }
        }

        public ProjectSettingCDC ProjectSettingCDCForIniTCE
        {
            get { return projectSettingCDCForIniTCE; }
            set { projectSettingCDCForIniTCE = value; }
        }

        #endregion Global variable declarations

        #region constructor

        protected SerializationManager170()
        {
            // Sets the version string kept by the base manager for this step.
            base.versionNo = "1.6.0";
        }

        #endregion constructor

        /// <summary>
        /// This method gets single Serialization Object needed for version up.
        /// </summary>
        /// <returns>Serialization Object</returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            FileSerializationObjectBase reqSerializationObject = null;
            // L2F, P2F and Q2F get this step's objects, and every other type is decided by the
            // base implementation.
            switch (type)
            {
                case SOType.L2F:
                    reqSerializationObject = new LoggingSettingsDataFileSO170();
                    break;
                case SOType.P2F:
                    // P2F is the only type here whose object needs the project name.
                    reqSerializationObject = new CommInterfaceDataFileSO170(projectName);
                    break;
                case SOType.Q2F:
                    reqSerializationObject = new NetworkSettingsDataFileSO170();
                    break;
                default:
                    reqSerializationObject = base.GetSingleSO(type, projectName);
                    break;
            }

            return reqSerializationObject;
        }

        #region Copy No Change Data Files

        /// <summary>
        /// Copies the data of the files that remain unchanged (.STX, .BMP, etc.) in the serialization of the file in V1.7.0
        /// </summary>
        /// <param name="projectName">The current project name of the converted project.</param>
        public override void CopyNoChangeDataFiles(string projectName)
        {
            // First pass: one file per extension, named after the old project, is moved and
            // renamed to the new project name.
            List<string> extensions = new List<string>();
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryBitmapdataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryDeviceDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeSettingsDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryScriptDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryABTagFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryCompressBitmapdataFileExtn());
            string olddir;
            string newdir;
            string[] filePaths;
            string fileName = string.Empty;
            for (int i = 0; i < extensions.Count; i++)
            {
                // For example, with OldProjectName "A", new name "B" and extension "X",
                // oldTemp/A.X is copied to newTemp/B.X.
                olddir = oldProjectTemporaryPath + Path.DirectorySeparatorChar + OldProjectName + "." + extensions[i];
                if (File.Exists(olddir))
                {
                    newdir = TemporaryFolderPath + Path.DirectorySeparatorChar + projectName + "." + extensions[i];
                    // Copying with overwrite and then deleting acts as a move that replaces any
                    // same-named file already in the target folder; a missing source file is
                    // simply skipped.
                    File.Copy(olddir, newdir, true);
                    File.Delete(olddir);
                }
            }
            // Second pass: every file with these extensions is moved whatever its name, and it
            // keeps that name.
            olddir = oldProjectTemporaryPath + Path.DirectorySeparatorChar;
            newdir = TemporaryFolderPath + Path.DirectorySeparatorChar;
            fileName = string.Empty;
            extensions = new List<string>();
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn());
            extensions.Add(ConfigurationDataBase.Default.ProjectData.QueryMessageDataLibraryFileExtn());
            for (int j = 0; j < extensions.Count; j++)
            {
                // Directory.GetFiles throws if the old temporary folder does not exist; an empty
                // result just skips the extension.
                filePaths = System.IO.Directory.GetFiles(olddir, "*." + extensions[j]);
                if (filePaths != null && filePaths.Length > 0)
                {
                    for (int scrnCount = 0; scrnCount < filePaths.Length; scrnCount++)
                    {
                        fileName = filePaths[scrnCount];
                        if (File.Exists(fileName))
                        {
                            FileInfo receipeInfo = new FileInfo(fileName);
                            File.Copy(fileName, newdir + receipeInfo.Name, true);
                            File.Delete(fileName);
                        }
                    }
                }
            }
        }

        #endregion Copy No Change Data Files
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The project temporary folder: the working folder the main controller makes for a project
    /// (CreateWorkingDirectory, as OpenCODFile and an upload make it) is where the comment download
    /// settings are copied from the preferences (CreateCommentDownloadSettingsIniFile).
    /// </summary>
    public class ProjectWorkingFolderTests
    {
        [Fact]
        public void CommentDownloadSettingsLandInTheProjectsWorkingFolder()
        {
            FieldInfo tempFolder = typeof(LadderSerialiser).GetField("tempFolderPath", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo iniPath = typeof(LadderSerialiser).GetField("iniPath", BindingFlags.NonPublic | BindingFlags.Static);
            object oldTempFolder = tempFolder.GetValue(null);
            object oldIniPath = iniPath.GetValue(null);
            string oldProjectFolder = GlobalFunctions.ProjectTemporaryFolderPath;
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string preferences = Path.Combine(folder, "WINDLDR.ini");
            File.WriteAllText(preferences, "[Program Download Dialog]\r\nComment Download RungComments=1\r\n");
            tempFolder.SetValue(null, folder);
            iniPath.SetValue(null, preferences);
            try
            {
                // The controller's constructor needs the main window; its folder steps do not.
                MainController controller = (MainController)FormatterServices.GetUninitializedObject(typeof(MainController).Assembly.GetType("WINDLDR.LDRMainController"));
                string workingFolder = controller.GetWorkingDirectoryPath();
                typeof(MainController).GetMethod("CreateCommentDownloadSettingsIniFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controller, null);

                Assert.StartsWith(folder, workingFolder);
                Assert.Contains("Comment Download RungComments=1", File.ReadAllText(Path.Combine(workingFolder, "CommentDownloadSettings.ini")));
            }
            finally
            {
                tempFolder.SetValue(null, oldTempFolder);
                iniPath.SetValue(null, oldIniPath);
                GlobalFunctions.ProjectTemporaryFolderPath = oldProjectFolder;
                Directory.Delete(folder, true);
            }
        }

        // A save empties the working folder's subfolders of files the project no longer holds (a subroutine deleted
        // since the last save), so that they are not packed into the project again.
        [Fact]
        public void SaveRemovesAStaleSubfolderFileFromTheWorkingFolder()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string stale = Path.Combine(folder, "work", "Subroutines", "Old.sub");
            Directory.CreateDirectory(Path.GetDirectoryName(stale));
            File.WriteAllText(stale, "old");
            try
            {
                var ladder = new Ladder();
                ladder.SetPlc(GlobalFunctions.PLCType);
                Assert.True(new LadderSerialiser().SaveProject(Path.Combine(folder, "Test.pjw"), folder, Path.Combine(folder, "work"), ladder, new SymbolTable(-1), null, false, false));
                Assert.False(File.Exists(stale));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}

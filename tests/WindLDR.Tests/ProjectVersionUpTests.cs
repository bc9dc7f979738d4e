using System.IO;
using WindOINV3.ProjectDB;
using WindOINV4.NV4Converter.V0300.Core;
using Xunit;

namespace WindLDR.Tests
{
    public class ProjectVersionUpTests
    {
        // Job: a version-up step carries the files it does not convert into its working folder,
        // renamed to the new project (recipe data keep their own names), before
        // CopyAndDestroyChangedFiles copies the folder back.
        [Fact]
        public void ProjectVersionUp_UnconvertedFilesMoveUnderTheNewProjectName()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string oldDir = Directory.CreateDirectory(Path.Combine(root, "old")).FullName;
            string newDir = Directory.CreateDirectory(Path.Combine(root, "new")).FullName;
            string libExt = ConfigurationDataBase.Default.ProjectData.QueryPartsLibdataFileExtn();
            string recipeExt = ConfigurationDataBase.Default.ProjectData.QueryReceipeDataFileExtn();
            File.WriteAllText(Path.Combine(oldDir, "OLDPRJ." + libExt), "lib");
            File.WriteAllText(Path.Combine(oldDir, "RECIPE1." + recipeExt), "recipe");

            var manager = SerializationManagerV0300.Default;
            manager.OldProjectName = "OLDPRJ";
            manager.OldProjectTemporaryPath = oldDir;
            manager.TemporaryFolderPath = newDir;
            manager.CopyNoChangeDataFiles("NEWPRJ");

            Assert.Equal("lib", File.ReadAllText(Path.Combine(newDir, "NEWPRJ." + libExt)));
            Assert.True(File.Exists(Path.Combine(newDir, "RECIPE1." + recipeExt)));
            Assert.Empty(Directory.GetFiles(oldDir));
            Directory.Delete(root, true);
        }
    }
}

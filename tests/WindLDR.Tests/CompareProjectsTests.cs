/*
 * Checks the panel editor's re-compare of the open project against a project file picked earlier.
 * Saving, unpacking and showing the result are replaced by delegates the test sets on
 * WNVCompareProjects. The open project's files sit in root/open/WNV3, and the fake unpack writes
 * the picked project's files into root/picked/WNV3. The tree must list only files that differ: +
 * for a file only the picked project has, * for one whose content changed and - for one only the
 * open project has, while same.xml is left out.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindOINV3;
using WindOINV3.Controls;
using Xunit;

namespace WindLDR.Tests
{
    public class CompareProjectsTests
    {
        // Job: Re-verify in the Project ribbon compares the open project with the project file picked before.
        [Fact]
        public void RecompareProjects_ListsFilesOnlyOneProjectHoldsOrThatDiffer()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string current = Directory.CreateDirectory(Path.Combine(root, "open", "WNV3")).FullName;
            string picked = Directory.CreateDirectory(Path.Combine(root, "picked", "LDR")).FullName;
            string projectFile = Path.Combine(root, "picked.zip");
            File.WriteAllText(projectFile, string.Empty);
            File.WriteAllText(Path.Combine(current, "same.xml"), "1");
            File.WriteAllText(Path.Combine(current, "changed.xml"), "1");
            File.WriteAllText(Path.Combine(current, "removed.xml"), "1");
            bool shown = false;
            // The panel editor's comparison: its working folders (the ladder's are its own).
            bool wasPanelEditor = WNVManager.Default.IsWNV4;
            WNVManager.Default.IsWNV4 = true;
            try
            {
                // These are static members of WNVCompareProjects and settings of
                // WNVManager.Default, so they stay set for any later code in the process.
                WNVManager.Default.TemporaryFolderPath = current;
                WNVCompareProjects.ProjectName = "picked";
                WNVCompareProjects.ProjectFullPath = projectFile;
                WNVCompareProjects.TemporaryFolderPathForLDR = picked;
                WNVCompareProjects.saveProject = () => true;
                WNVCompareProjects.showComparisonResult = () => shown = true;
                // The fake unpack writes into the WNV3 folder beside the folder it is given. That
                // is why root/picked/WNV3 is created before the comparison runs.
                WNVCompareProjects.decompressProject = (file, folder) =>
                {
                    string into = Directory.GetParent(folder).FullName;
                    File.WriteAllText(Path.Combine(into, "WNV3", "same.xml"), "1");
                    File.WriteAllText(Path.Combine(into, "WNV3", "changed.xml"), "2");
                    File.WriteAllText(Path.Combine(into, "WNV3", "added.xml"), "1");
                };
                Directory.CreateDirectory(Path.Combine(root, "picked", "WNV3"));
                var window = new WNVCompareProjects();

                window.ToDoRecompareProjects();

                TreeNode result = window.Controls.OfType<TreeView>().Single().Nodes[0];
                Assert.Equal(new[] { "+ WNV3" + Path.DirectorySeparatorChar + "added.xml", "* WNV3" + Path.DirectorySeparatorChar + "changed.xml", "- WNV3" + Path.DirectorySeparatorChar + "removed.xml" },
                    result.Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray());
                Assert.True(shown);
            }
            finally
            {
                // The panel editor flag goes back to the value it had before the test.
                WNVManager.Default.IsWNV4 = wasPanelEditor;
                Directory.Delete(root, true);
            }
        }
    }
}

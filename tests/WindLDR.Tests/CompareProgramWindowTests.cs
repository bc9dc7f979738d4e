using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.Globals.Constants;
using WindOINV3.Controls;
using WINDLDR;
using Xunit;
using static WindLDR.Tests.LadderEditorWindowTests;

namespace WindLDR.Tests
{
    // The ladder editor's Compare Program, run in the window as the program opens it (MainWindow), through the ribbon's
    // button.
    [Collection(MainWindow.Collection)]
    public class CompareProgramWindowTests
    {
        // Job: Compare Program saves the project (LOD I0, OUT Q0; its save dialog answered), then compares it with the
        // project file picked in the open dialog, a copy of the same name saved with OUT Q1: the comparison window shows
        // the differing ladder file, with nothing in the error logs.
        [Fact]
        public void CompareProgram_WithACopyOfAnotherCoil_ListsTheDifferingFile()
        {
            MainWindow.Run(CompareWithCopy);
        }

        public static void CompareWithCopy(MainForm main)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string copy = Path.Combine(folder, "copy", "P.pjw");
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            try
            {
                Type(main, "LOD", "I0");
                CursorRight(main);
                Type(main, "OUT", "Q1");
                AnswerFileDialog(copy);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileSave);
                MainController.Instance.ExcuteFileMenuCommand(MenuButtonOptions.FileNew);
                Type(main, "LOD", "I0");
                CursorRight(main);
                Type(main, "OUT", "Q0");

                // The save dialog, then the open dialog (its Open button) picking the copy.
                AnswerFileDialog(Path.Combine(folder, "P.pjw"));
                var timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.Controls.OfType<Button>().Any(b => b.Text == "Open"));
                    if (open != null)
                    {
                        timer.Stop();
                        open.BeginInvoke(new Action(() =>
                        {
                            open.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("*")).Text = copy;
                            open.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                        }));
                    }
                };
                timer.Start();
                typeof(MainForm).GetMethod("btnCompareProgram_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });

                Assert.True(File.Exists(Path.Combine(folder, "P.pjw")));
                TreeView result = main.wnvCompareProjects.Controls.OfType<TreeView>().Single();
                Assert.True(result.Visible);
                TreeNode project = Assert.Single(result.Nodes.Cast<TreeNode>());
                Assert.Equal("P", project.Text);
                Assert.Equal(new[] { "* P.ldr" }, project.Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray());
                Assert.Equal(string.Empty, PanelConfigurationDialogsTests.ErrorLog());
            }
            finally
            {
                AnswerNoWhenClosing();
            }
        }
    }
}

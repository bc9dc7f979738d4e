using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace WindLDR.Tests
{
    // The main window's ribbon as a user has it: a tab clicked shows that tab's ribbon bars, side by side with their
    // buttons inside the ribbon, and a button clicked runs the code's handler for it. MainWindow.Run fails on anything
    // the window's thread raises meanwhile, painting included.
    public class MainWindowRibbonTests
    {
        [Fact]
        public void ATabClickedShowsItsBarsAndAButtonRunsItsHandler() => MainWindow.Run(ClickConfigurationThenPlcType);

        static void ClickConfigurationThenPlcType(WINDLDR.MainForm window)
        {
            try
            {
                var ribbon = (RibbonControl)window.Controls.Find("ribbonMain", true)[0];
                // The ladder program's own tabs, not the panel screen editor's.
                Assert.Equal(new[] { "Home", "Configuration", "Online", "View" }, ribbon.Items.OfType<RibbonTabItem>().Select(t => t.Text));
                ShownItem(ribbon, "Configuration").PerformClick();

                Control panel = ribbon.Controls["ribPanelConfiguration"];
                Assert.Equal(new[] { panel }, ribbon.Controls.OfType<RibbonPanel>().Where(p => p.Visible));
                var bars = panel.Controls.OfType<RibbonBar>().Where(b => b.Visible).OrderBy(b => b.Left).ToList();
                Assert.NotEmpty(bars);
                Assert.All(bars.Zip(bars.Skip(1), (before, after) => after.Left - before.Right), gap => Assert.True(gap >= 0));
                Assert.All(bars.SelectMany(b => b.Controls.OfType<ToolStrip>()).SelectMany(s => s.Items.Cast<ToolStripItem>()).Where(i => i.Visible),
                    item => Assert.True(item.Owner.Parent.Top + item.Bounds.Bottom <= panel.ClientSize.Height, item.Text));

                Form dialog = null;
                MainWindow.WhenShown<Form>(shown => { dialog = shown; shown.DialogResult = DialogResult.Cancel; });
                ShownItem(panel, "PLC Type").PerformClick();
                Assert.NotNull(dialog);
            }
            finally
            {
                // The window is closed after the job; a message box its close shows is answered as a user would.
                MainWindow.WhenShown<Form>(box => box.DialogResult = DialogResult.OK);
            }
        }

        static ToolStripItem ShownItem(Control control, string text) =>
            control.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Visible && i.Text == text)
            ?? control.Controls.Cast<Control>().Where(c => c.Visible).Select(c => ShownItem(c, text)).FirstOrDefault(i => i != null);
    }
}

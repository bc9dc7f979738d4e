using System;
using System.Linq;
using System.Windows.Forms;
using WindOINV3;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.ProjectDB;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The panel screen editor's jobs, each run in the window as the program opens it in that mode (AOU), through the
    // window's own commands. Its load starts a new project: the panel type dialog and the first base screen's
    // property dialog are answered as a user answers them (Loading, before the window opens).
    [Collection(MainWindow.Collection)]
    public class PanelEditorWindowTests
    {
        // Controls hosted on item panels (tool strips) are searched too.
        internal static Control Find(Control control, Func<Control, bool> match) =>
            match(control) ? control : control.Controls.Cast<Control>()
                .Concat((control as ToolStrip)?.Items.OfType<ToolStripControlHost>().Select(h => h.Control) ?? Enumerable.Empty<Control>())
                .Select(c => Find(c, match)).FirstOrDefault(c => c != null);

        internal static ToolStripItem RibbonButton(Control control, string text) =>
            control.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Visible && i.Text == text)
            ?? control.Controls.Cast<Control>().Where(c => c.Visible).Select(c => RibbonButton(c, text)).FirstOrDefault(i => i != null);

        internal static void Press(Control dialog, string text) => ((Button)Find(dialog, c => c is Button && c.Text == text)).PerformClick();

        // The panel type dialog: HG2G-5F picked, Next to the communication driver's page, then (once that page has
        // filled) Finish. The base screen's dialog that follows: OK.
        public static void Loading()
        {
            MainWindow.WhenShown<OITypeDialog>(dialog =>
            {
                dialog.lstOIType.SelectedValue = "HG2G-5F";
                Press(dialog, dialog.MainWizard.NextButtonText);
                var later = new Timer { Interval = 1000 };
                later.Tick += (sender, e) => { later.Stop(); Press(dialog, dialog.MainWizard.FinishButtonText); };
                later.Start();
            });
            MainWindow.WhenShown<ScreenPropertyDialog>(dialog => dialog.btnOk.PerformClick());
        }

        // Job: the panel editor's load makes a new project of panel type HG2G-5F with a base screen, shown.
        [Fact]
        public void NewProject_OfPanelTypeHG2G5F_WithItsBaseScreen()
        {
            MainWindow.Run(NewProject, panelEditor: true);
        }

        public static void NewProject(MainForm main)
        {
            Assert.Equal("HG2G-5F", ConfigurationDataBase.Default.GetCurrentOITypeString());
            Assert.Single(WNVScreenEntityManager.Default.ScreenList.List);
            Assert.NotNull(WNVManager.Default.ActiveScreen);
            MainForms8Tests.AnswerNoWhenClosing();
        }

        // Job: the new project's ribbon masks run through every tab (the Online tab's Touch Screen commands found in
        // their item container): the View tab's commands are enabled and the panel editor's status bar is shown.
        [Fact]
        public void NewProject_EnablesTheViewTabAndShowsTheStatusBar()
        {
            MainWindow.Run(ViewTabAndStatusBar, panelEditor: true);
        }

        public static void ViewTabAndStatusBar(MainForm main)
        {
            Assert.True(main.ribbonPanelWNVView.Controls["ribbonBarWorkSpace"].Enabled);
            Assert.True(main.mainWNVStatusBar.Visible);
            MainForms8Tests.AnswerNoWhenClosing();
        }

        // Job: Home > New Base Screen adds a second base screen through its property dialog and makes it the active one.
        [Fact]
        public void NewBaseScreen_AddsABaseScreen()
        {
            MainWindow.Run(NewBaseScreen, panelEditor: true);
        }

        public static void NewBaseScreen(MainForm main)
        {
            var first = WNVManager.Default.ActiveScreen;
            MainWindow.WhenShown<ScreenPropertyDialog>(dialog => dialog.btnOk.PerformClick());
            RibbonButton(main, "Base Screen").PerformClick();
            Assert.Equal(2, WNVScreenEntityManager.Default.ScreenList.List.Count);
            Assert.NotSame(first, WNVManager.Default.ActiveScreen);
            MainForms8Tests.AnswerNoWhenClosing();
        }

        // Job: the active screen is shown in the screen editor window, its drawing site in the editor's dock bar. (Its
        // paint draws through gdi32's memory DC, which has no stand-in here: the screen stays undrawn.)
        [Fact]
        public void ScreenShown_InTheScreenEditorWindow()
        {
            MainWindow.Run(ScreenShown, panelEditor: true);
        }

        public static void ScreenShown(MainForm main)
        {
            Control site = ((DrawScreen)WNVManager.Default.ActiveScreen).DrawSite;
            Assert.True(site.Visible);
            Control parent = site;
            while (parent != null && parent != main.wnvBar)
            {
                parent = parent.Parent;
            }
            Assert.Same(main.wnvBar, parent);
            MainForms8Tests.AnswerNoWhenClosing();
        }
    }
}

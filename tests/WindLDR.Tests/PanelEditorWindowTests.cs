using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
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
            LadderEditorWindowTests.AnswerNoWhenClosing();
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
            LadderEditorWindowTests.AnswerNoWhenClosing();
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
            LadderEditorWindowTests.AnswerNoWhenClosing();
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
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: the parts placed on the screen are listed in the object list beside the screen (a row each, its name and
        // its device), and a row clicked there selects its part on the screen.
        [Fact]
        public void PlacedParts_ListedInTheObjectList_AndSelectedFromIt()
        {
            MainWindow.Run(ObjectList, panelEditor: true);
        }

        public static void ObjectList(MainForm main)
        {
            PanelPartsWindowTests.Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            PanelPartsWindowTests.Place(main.nvPartObject.ButtonWNVPilotLamp, 200, 40);
            var screen = (DrawScreen)WNVManager.Default.ActiveScreen;
            DrawComponent button = screen.Components.List.OfType<DrawBitButton>().Single();
            DrawComponent lamp = screen.Components.List.OfType<DrawPilotLamp>().Single();
            var cdc = (BitButtonCDC)((ShapeComponent)button.GetComponent()).partDataCDC;
            DataGridView list = main.wnvObjectList1.dataGridViewX;
            Assert.True(list.Visible && list.Width > 100);
            Assert.Equal(new[] { "1", "2" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ITEM_NO"].Value?.ToString()));
            DataGridViewRow row = list.Rows.Cast<DataGridViewRow>().Single(r => r.Visible && r.Cells["ITEM_NAME"].Value.ToString().Trim() == cdc.PartName);
            Assert.True(list.Columns["ITEM_DEVICE"].Visible);
            Assert.Equal(cdc.SDestinationDevice ?? "", row.Cells["ITEM_DEVICE"].Value.ToString());
            // The lamp, placed last, is the one selected; a click on the button's row selects the button instead.
            Assert.True(lamp.IsSelected && !button.IsSelected);
            System.Drawing.Rectangle cell = list.GetCellDisplayRectangle(row.Cells["ITEM_NAME"].ColumnIndex, row.Index, true);
            foreach (string step in new[] { "OnMouseDown", "OnMouseUp" })
            {
                typeof(DataGridView).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                    .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
            }
            Assert.True(button.IsSelected && !lamp.IsSelected);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: Home > Replace, Font tab, the Windows font of the Text Manager's texts replaced; the confirmation window
        // closed as its title bar's X closes it (no button chosen) leaves the Text Manager as it was.
        [Fact]
        public void ReplaceFont_ConfirmationClosed_LeavesTheTextManager()
        {
            MainWindow.Run(ReplaceFontClosed, panelEditor: true);
        }

        public static void ReplaceFontClosed(MainForm main)
        {
            // A text in the editor's default Windows font, the one the dialog looks for first.
            MessageBrowserCDC texts = WNVManager.Default.MessageBrowserCDC;
            texts.MessageRefDic[Tuple.Create(0, 0)] = new MessageCDC { Message = "Hello", FontIndex = 8, WinFontCDC = new WindowsFontCDC(WindOINV4OptionsCDC.Instance.LogFont) };
            MainWindow.WhenShown<ReplaceDialog>(dialog =>
            {
                dialog.tbcMain.SelectedTab = dialog.tabFont;
                dialog.fontFindCmbBx.SelectedValue = (byte)16;
                dialog.fontSearchRangeTargetCmbBx.SelectedIndex = 1;
                dialog.btnReplace.PerformClick();
                dialog.Close();
            }, DialogResult.Cancel);
            PanelConfigurationDialogsTests.Press(main.nvEditing.BtnReplace);
            LadderEditorWindowTests.AnswerNoWhenClosing();
            Assert.Same(texts, WNVManager.Default.MessageBrowserCDC);
        }

        // Job: a download to one panel (the progress dialog's handler, as the Online tab's Download opens it) that fails
        // partway: the panel doesn't answer (its box answered), then its temporary font file can't be deleted (a file
        // of the read-only /proc). Once the transfer has ended (Close relabelled), Close closes the dialog; a dialog
        // still open two seconds later is stuck, closed here past its own refusal.
        [Fact]
        public void Download_FailingPartway_ClosedWithClose()
        {
            MainWindow.Run(DownloadFailingPartway, panelEditor: true);
        }

        public static void DownloadFailingPartway(MainForm main)
        {
            var settings = new CommunicationCDC { m_eOIType = eOIType.E_HG2G_5F, m_byPortType = 3, m_eMultiDrop = e_MultiDrop.e_SingleDrop,
                m_IPAddressCDC = new IPAddressCDC(), m_sDriverFilePath = new System.Collections.Generic.List<string>(), m_sTemporaryFontDownloadFilePath = "/proc/version" };
            settings.m_IPAddressCDC.m_arrIPAddressBrowserInfo.Add(new IPAddressBrowser { IPAddress = "127.0.0.1" });
            bool stuck = false;
            MainWindow.WhenShown<DownloadProgressDialog>(dialog =>
            {
                int ended = 0, ticks = 0;
                var user = new Timer { Interval = 200 };
                user.Tick += (sender, e) =>
                {
                    if (dialog.btnClose.Text == WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CLOSE_50") && ++ended == 2)
                    {
                        dialog.btnClose.PerformClick();
                    }
                    if (!dialog.Visible)
                    {
                        user.Stop();
                    }
                    else if (++ticks == 300 || ended == 10)
                    {
                        user.Stop();
                        stuck = true;
                        dialog.FormClosing += (s, closing) => closing.Cancel = false;
                        dialog.Close();
                    }
                };
                user.Start();
            });
            Activator.CreateInstance(typeof(DownloadProgressDialog).Assembly.GetType("WindOINV3.DialogEventHandlers.DownloadProgressDlgHandler"), "DOWNLOAD", settings, main);
            LadderEditorWindowTests.AnswerNoWhenClosing();
            Assert.False(stuck);
        }
    }
}

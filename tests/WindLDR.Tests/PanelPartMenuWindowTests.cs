using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.GlobalLibrary.WNVGlobalHelper;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // A placed part's right-click menu and the part library (the "Part List" tab), in the panel editor's window.
    [Collection(MainWindow.Collection)]
    public class PanelPartMenuWindowTests
    {
        public static void Loading() => PanelEditorWindowTests.Loading();

        // The mouse's handlers raised on a control at (x, y) with the button given, in the order given.
        private static void Mouse(Control site, MouseButtons button, int x, int y, params string[] steps)
        {
            foreach (string step in steps)
            {
                typeof(Control).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                    .Invoke(site, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
            }
        }

        // A right click on the part at (x, y) of the screen, then a click on the entry of the menu it shows with the
        // given texts (an entry, then its sub-entry), which is shown and enabled.
        private static void ClickPartMenu(int x, int y, params string[] texts)
        {
            Mouse(((DrawScreen)WNVManager.Default.ActiveScreen).DrawSite, MouseButtons.Right, x, y, "OnMouseDown", "OnMouseClick", "OnMouseUp");
            var menu = (ButtonItem)typeof(WNVScreenEntityManager).GetField("screenMainMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(WNVScreenEntityManager.Default);
            BaseItem item = menu;
            foreach (string text in texts)
            {
                item = item.SubItems.Single(i => i.Text == text);
            }
            Assert.True(View(menu.SubItems[0]).Owner.Visible);
            Assert.True(View(item).Enabled);
            View(item).PerformClick();
        }

        // The menu entry the stand-in shows for an item.
        private static ToolStripItem View(BaseItem item) =>
            (ToolStripItem)typeof(BaseItem).GetField("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(item);

        // Job: the bit button's right-click menu: Copy, then Paste, gives a second part, and Duplicate a third, each listed
        // in the object list.
        [Fact]
        public void PartMenu_CopyPasteAndDuplicate()
        {
            MainWindow.Run(CopyPasteDuplicate, panelEditor: true);
        }

        public static void CopyPasteDuplicate(MainForm main)
        {
            var screen = (DrawScreen)WNVManager.Default.ActiveScreen;
            PanelPartsWindowTests.Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            ClickPartMenu(50, 50, "WNV_CONTEXTMENU_PART_COPY_50");
            ClickPartMenu(50, 50, "WNV_CONTEXTMENU_PART_PASTE_50");
            Assert.Equal(2, screen.Components.List.OfType<DrawBitButton>().Count());
            ClickPartMenu(50, 50, "WNV_CONTEXTMENU_PART_DUPLICATE_50");
            Assert.Equal(3, screen.Components.List.OfType<DrawBitButton>().Count());
            Assert.Equal(3, main.wnvObjectList1.dataGridViewX.Rows.Count);
            Clipboard.Clear();
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: the part library: New Library makes a custom library, the bit button's menu entry of that library adds the
        // button to it, the library opened lists it, and dragged from there onto the screen it is placed with its device.
        [Fact]
        public void PartLibrary_PartAddedFromItsMenu_AndDraggedBackOntoTheScreen()
        {
            MainWindow.Run(AddToLibrary, panelEditor: true);
        }

        public static void AddToLibrary(MainForm main)
        {
            PanelPartsWindowTests.SetDevice(main);
            // The part library is the front tab of its bar at start (the default layout hides the project comparison).
            Assert.True(main.dockContainerPartList.Selected && main.wnvPartLibrary1.Visible);
            typeof(BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.wnvPartLibrary1.btnNewLib, null);
            DevComponents.AdvTree.Node node = main.wnvPartLibrary1.treeNavigation.SelectedNode;
            ClickPartMenu(50, 50, "WNV_PART_LIBRARY_CONTEXTMENU_50", node.Text);
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main.wnvPartLibrary1.treeNavigation, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
            DrawingPanel library = main.wnvPartLibrary1.panelScreen.Controls.OfType<DrawingPanel>().Single(p => p.Visible);
            IDrawComponent part = library.DrawObject.Components.List.Single();
            Rectangle rect = part.GetRect();
            Point grip = new Point((int)((rect.X + rect.Width / 2) * library.ScaleZoom), (int)((rect.Y + rect.Height / 2) * library.ScaleZoom));
            // Pressed on the part there, moved with the pointer onto the screen and released.
            var screen = (DrawScreen)WNVManager.Default.ActiveScreen;
            Mouse(library, MouseButtons.Left, grip.X, grip.Y, "OnMouseDown");
            System.Threading.Thread.Sleep(200);
            Cursor.Position = screen.DrawSite.PointToScreen(new Point(200, 150));
            Point over = library.PointToClient(Cursor.Position);
            Mouse(library, MouseButtons.Left, over.X, over.Y, "OnMouseMove", "OnMouseUp");
            DrawComponent placed = screen.Components.List.OfType<DrawBitButton>().Last();
            Assert.Equal(2, screen.Components.List.OfType<DrawBitButton>().Count());
            Assert.Equal(2, main.wnvObjectList1.dataGridViewX.Rows.Count);
            // Where it was dropped: the point it was held by under the pointer.
            Assert.Equal(new Point(170, 120), placed.GetRect().Location);
            Assert.Equal("LM 0000", ((WindOINV3.CDC.BitButtonCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)placed.GetComponent()).partDataCDC).SDestinationDevice);
        }

        // Job: a meter whose maximum is the device LDR20 added to a new library from its menu, and the library opened: the
        // meter read back keeps the device of its last range, which the maximum gives, as the maximum's own.
        [Fact]
        public void PartLibrary_MeterWithADeviceMaximumAdded_KeepsItOnItsLastRange()
        {
            MainWindow.Run(AddMeterToLibrary, panelEditor: true);
        }

        public static void AddMeterToLibrary(MainForm main)
        {
            PanelPartsWindowTests.Place(main.nvPartObject.ButtonMeter, 40, 40);
            var meter = (WindOINV3.CDC.MeterCDC)((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)((DrawComponent)((DrawScreen)WNVManager.Default.ActiveScreen).Components.List.Single()).GetComponent()).partDataCDC;
            meter.ValueDeviceMode_Max = WindOINV3.CDC.eMinMaxMode.E_DEVICE_MINMAX;
            meter.MaxDevice = "LDR 0020";
            typeof(BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.wnvPartLibrary1.btnNewLib, null);
            DevComponents.AdvTree.Node node = main.wnvPartLibrary1.treeNavigation.SelectedNode;
            ClickPartMenu(50, 50, "WNV_PART_LIBRARY_CONTEXTMENU_50", node.Text);
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main.wnvPartLibrary1.treeNavigation, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
            DrawingPanel library = main.wnvPartLibrary1.panelScreen.Controls.OfType<DrawingPanel>().Single(p => p.Visible);
            var kept = ((WindOINV3.Data.DataObjects.ShapeComponents.ShapeComponent)library.DrawObject.Components.List.Single().GetComponent()).partDataCDC.KeepDeviceData;
            Assert.Equal(kept["maxDeviceInfo_Maximum.maxData"], kept["minDeviceInfo_boundryValue.minData" + (meter.NoOfRanges - 1)]);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: the part library's message switching display list opened (its node double-clicked) after picture 7, which
        // the part's last-used settings hold, was deleted in the picture manager (which leaves its ID as the last
        // selected): the settings the listed parts are made from no longer hold picture 7.
        [Fact]
        public void PartLibrary_MessageSwitchingDisplayOpenedAfterItsPictureDeleted_DropsThePicture()
        {
            MainWindow.Run(OpenAfterPictureDeleted, panelEditor: true);
        }

        public static void OpenAfterPictureDeleted(MainForm main)
        {
            WindOINV3.CDC.PartLabelCDC defaults = WNVScreenEntityManager.Default.DefaultPropertiesContainerCDC.MessageSwitchingDisplayCDC;
            defaults.OFFImageID = defaults.ONImageID = WNVHelperFunction.LastSelectedOffImageID = WNVHelperFunction.LastSelectedOnImageID = 7;
            string text = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_PART_LIST_MESSAGESWITCHINGDISPLAY");
            DevComponents.AdvTree.Node node = main.wnvPartLibrary1.treeNavigation.Nodes[0].Nodes.Single(n => n.Text == text);
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main.wnvPartLibrary1.treeNavigation, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
            Assert.Equal(0, defaults.OFFImageID);
            Assert.Equal(0, defaults.ONImageID);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: the part library version-up the window's load runs, on a user library saved by the version before (3.3):
        // its notice answered, the progress dialog's Close is enabled once the library is done and closes it, and the
        // library's screen file then carries the current version.
        [Fact]
        public void PartLibraryVersionUp_OlderLibraryUpgraded_ClosedWhenDone()
        {
            MainWindow.Run(VersionUp, panelEditor: true);
        }

        public static void VersionUp(MainForm main)
        {
            string extension = WindOINV3.ProjectDB.ConfigurationDataBase.Default.ProjectData.QueryScreendataFileExtn().ToLower();
            string library = Directory.CreateDirectory(Path.Combine(WindLDR.Serialization.LadderSerialiser.TempFolderPath, "Library", "Old")).FullName;
            File.WriteAllText(Path.Combine(library, "Library_0303." + extension), "");
            MainWindow.ReadMessageBox(text => { });
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.OfType<WindOINV3.DialogManager.VersionUpProgressDialog_PartLibrary>().FirstOrDefault(f => f.Visible && f.button_Close.Enabled);
                if (dialog != null)
                {
                    timer.Stop();
                    dialog.button_Close.PerformClick();
                }
            };
            timer.Start();

            object handler = Activator.CreateInstance(typeof(WNVManager).Assembly.GetType("WindOINV3.DialogEventHandlers.PartLibraryVersionUpDlgHandler"));
            handler.GetType().GetMethod("CheckAndVersionUpPartLib").Invoke(handler, null);

            Assert.Equal(new[] { "Library_030400." + extension }, Directory.GetFiles(library).Select(Path.GetFileName));
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }
    }
}

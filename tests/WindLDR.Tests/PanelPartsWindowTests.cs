using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The panel screen editor's parts, placed on the new project's base screen from the ribbon as a user places them,
    // in the window opened in that mode (AOU).
    [Collection(MainWindow.Collection)]
    public class PanelPartsWindowTests
    {
        // The new project's panel type and first base screen, answered as PanelEditorWindowTests answers them.
        public static void Loading() => PanelEditorWindowTests.Loading();

        // The mouse on the screen's drawing site at (x, y), its handlers raised in the order given.
        internal static void Mouse(Control site, int x, int y, params string[] steps)
        {
            foreach (string step in steps)
            {
                typeof(Control).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                    .Invoke(site, new object[] { new MouseEventArgs(MouseButtons.Left, step == "OnMouseDoubleClick" ? 2 : 1, x, y, 0) });
            }
        }

        // A ribbon part button clicked as a user clicks it (its group button in the parts bar, e.g. Buttons, opened, and
        // the part clicked in the group's drop-down, both shown and enabled), then a click on the screen at (x, y): the
        // part is drawn there.
        internal static void Place(ButtonItem part, int x, int y)
        {
            var group = (ToolStripMenuItem)PanelEditorWindowTests.RibbonButton((Control)part.ContainerControl, part.Parent.Text);
            Assert.True(group.Enabled);
            group.ShowDropDown();
            ToolStripItem item = group.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == part.Text);
            Assert.True(item.Visible && item.Enabled);
            item.PerformClick();
            Mouse(((DrawScreen)WNVManager.Default.ActiveScreen).DrawSite, x, y, "OnMouseDown", "OnMouseUp");
        }

        // Job: a bit button and a pilot lamp placed on the base screen from the ribbon's part buttons.
        [Fact]
        public void BitButtonAndPilotLamp_PlacedOnTheBaseScreen()
        {
            MainWindow.Run(PlaceParts, panelEditor: true);
        }

        public static void PlaceParts(MainForm main)
        {
            var screen = (DrawScreen)WNVManager.Default.ActiveScreen;
            Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            Place(main.nvPartObject.ButtonWNVPilotLamp, 200, 40);
            Assert.Equal(2, screen.Components.Count);
            DrawComponent button = screen.Components.List.OfType<DrawBitButton>().Single();
            DrawComponent lamp = screen.Components.List.OfType<DrawPilotLamp>().Single();
            Assert.Equal(new Point(40, 40), button.GetRect().Location);
            Assert.Equal(new Point(200, 40), lamp.GetRect().Location);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: the bit button's properties dialog opened by a double click on the part, its name changed there and OK
        // pressed: the part keeps the new name.
        [Fact]
        public void BitButtonProperties_ChangedThroughItsDialog()
        {
            MainWindow.Run(ChangeProperties, panelEditor: true);
        }

        public static void ChangeProperties(MainForm main)
        {
            Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            DrawComponent button = ((DrawScreen)WNVManager.Default.ActiveScreen).Components.List.OfType<DrawBitButton>().Single();
            MainWindow.WhenShown<PartObjectPropertiesDialog>(dialog =>
            {
                ((BitButtonPropertiesGeneralTabPage)PanelEditorWindowTests.Find(dialog, c => c is BitButtonPropertiesGeneralTabPage)).partNameTxtBx.Text = "Start";
                dialog.btnOk.PerformClick();
            });
            // A click selects the part and the window paints it selected (the paint marks the part's data selected,
            // which the double click asks before it opens the part's dialog rather than the screen's).
            Control site = ((DrawScreen)WNVManager.Default.ActiveScreen).DrawSite;
            Mouse(site, 50, 50, "OnMouseDown", "OnMouseUp");
            site.Refresh();
            Mouse(site, 50, 50, "OnMouseDown", "OnMouseDoubleClick", "OnMouseUp");
            Assert.Equal("Start", ((PartLabelCDC)((ShapeComponent)button.GetComponent()).partDataCDC).PartName);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: the bit button's destination device typed in its dialog: ZZ9 is refused with the code's message and the
        // dialog stays open, the panel's internal relay LM0 is taken at OK and kept on the part.
        [Fact]
        public void BitButtonDevice_SetThroughItsDialog()
        {
            MainWindow.Run(SetDevice, panelEditor: true);
        }

        public static void SetDevice(MainForm main)
        {
            Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            DrawComponent button = ((DrawScreen)WNVManager.Default.ActiveScreen).Components.List.OfType<DrawBitButton>().Single();
            string refusal = null;
            MainWindow.Once<PartObjectPropertiesDialog>(dialog =>
            {
                TextBox device = ((BitButtonPropertiesGeneralTabPage)PanelEditorWindowTests.Find(dialog, c => c is BitButtonPropertiesGeneralTabPage)).destinationDeviceTxtBx;
                device.Text = "ZZ9";
                // The box the OK raises.
                MainWindow.ReadMessageBox(text => refusal = text);
                dialog.btnOk.PerformClick();
                Assert.True(dialog.Visible);
                device.Text = "LM0";
                dialog.btnOk.PerformClick();
            });
            Control site = ((DrawScreen)WNVManager.Default.ActiveScreen).DrawSite;
            Mouse(site, 50, 50, "OnMouseDown", "OnMouseUp");
            site.Refresh();
            Mouse(site, 50, 50, "OnMouseDown", "OnMouseDoubleClick", "OnMouseUp");
            Assert.Equal("WNV_DYNAMIC_ROTATION_ERROR2_50", refusal);
            Assert.Equal("LM 0000", ((BitButtonCDC)((ShapeComponent)button.GetComponent()).partDataCDC).SDestinationDevice);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: two bit buttons grouped (a rectangle dragged round them, Home > Group), the first showing its ON image and
        // the second its OFF image; the screen previewed (the status bar's Preview) and the preview's lamp button pressed, which
        // shows every part ON: once the preview is closed, each button shows its own image again.
        [Fact]
        public void GroupedButtons_PreviewedOn_KeepTheirOwnImages()
        {
            MainWindow.Run(PreviewGroup, panelEditor: true);
        }

        public static void PreviewGroup(MainForm main)
        {
            Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            Place(main.nvPartObject.ButtonWNVBitButton, 200, 40);
            var screen = (DrawScreen)WNVManager.Default.ActiveScreen;
            screen.DrawSite.Refresh();
            Mouse(screen.DrawSite, 5, 5, "OnMouseDown");
            // The screen ignores moves in the first 150 ms after a press.
            System.Threading.Thread.Sleep(200);
            Mouse(screen.DrawSite, 400, 200, "OnMouseMove", "OnMouseUp");
            PanelEditorWindowTests.RibbonButton(main, "Group").PerformClick();
            List<ScreenEntityCDC> parts = screen.Components.List.OfType<DrawGroupComponent>().Single().DrawComponentList
                .Select(c => (ScreenEntityCDC)((WindOINV3.Data.DataObjects.PartObjectComponent)c.GetComponent()).partDataCDC).ToList();
            parts[0].Image = eImage.E_ON_IMAGE;
            parts[1].Image = eImage.E_OFF_IMAGE;
            MainWindow.WhenShown<PreviewDialog>(dialog =>
            {
                dialog.btnLamp.PerformClick();
                dialog.Close();
            });
            typeof(BaseItem).GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.btnWNVStbrPreview, null);
            Assert.Equal(new[] { eImage.E_ON_IMAGE, eImage.E_OFF_IMAGE }, parts.Select(p => p.Image).ToArray());
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }

        // Job: two overlapping bit buttons; the one placed last (selected) sent behind the other with Home > Send To Back
        // (drawn first, listed first in the object list), then put back on top with Bring To Front.
        [Fact]
        public void BitButton_SentToBackAndBroughtToFront()
        {
            MainWindow.Run(SendToBack, panelEditor: true);
        }

        public static void SendToBack(MainForm main)
        {
            Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            Place(main.nvPartObject.ButtonWNVBitButton, 60, 60);
            List<IComponent> drawn = ((ScreenPropertyComponent)WNVManager.Default.ActiveScreen.GetComponent()).ComponentsCollection;
            IComponent first = drawn[0], last = drawn[1];
            PanelEditorWindowTests.RibbonButton(main, "Send To Back").PerformClick();
            Assert.Equal(new[] { last, first }, drawn);
            DataGridViewRow row = main.wnvObjectList1.dataGridViewX.Rows[0];
            Assert.Equal(((BitButtonCDC)((ShapeComponent)last).partDataCDC).PartName, row.Cells["ITEM_NAME"].Value.ToString().Trim());
            PanelEditorWindowTests.RibbonButton(main, "Bring To Front").PerformClick();
            Assert.Equal(new[] { first, last }, drawn);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindOINV3;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.DialogManager;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WINDLDR;
using Xunit;

namespace WindLDR.Tests
{
    // The panel screen editor's object list (beside the screen), its cells edited in place as a user edits them, in the
    // window opened in that mode (AOU).
    [Collection(MainWindow.Collection)]
    public class PanelObjectListWindowTests
    {
        // The new project's panel type and first base screen, answered as PanelEditorWindowTests answers them.
        public static void Loading() => PanelEditorWindowTests.Loading();

        // A cell of the list clicked as a user clicks it (the grid's mouse handlers); the list opens the cell's editor
        // once a double click's time has passed, which the window's messages are handled for until then.
        private static void Click(DataGridView list, DataGridViewRow row, string column)
        {
            System.Drawing.Rectangle cell = list.GetCellDisplayRectangle(list.Columns[column].Index, row.Index, true);
            Assert.False(cell.IsEmpty);
            foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                typeof(DataGridView).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                    .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
            }
            for (DateTime end = DateTime.Now.AddMilliseconds(SystemInformation.DoubleClickTime + 1000); DateTime.Now < end;)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Text typed into the focused box, then Enter as the message loop hands a key on: first to the box's
        // pre-processing (the window's and the grid's command and dialog keys), then, unless one of them took it, to
        // the box's own key handlers.
        private static void Type(Control box, string text)
        {
            Assert.True(box.Visible && box.Focused);
            box.Text = text;
            Message message = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            if (!box.PreProcessMessage(ref message))
            {
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
            }
        }

        // Job: a click on the selected row's name cell opens its editor; a name typed there with Enter is the part's
        // name, shown in its properties dialog. The device cell refuses ZZ9 with the code's message and takes LM1,
        // which the part keeps through Save and File Open.
        [Fact]
        public void PartNameAndDevice_EditedInTheObjectListsCells()
        {
            MainWindow.Run(EditCells, panelEditor: true);
        }

        public static void EditCells(MainForm main)
        {
            PanelPartsWindowTests.Place(main.nvPartObject.ButtonWNVBitButton, 40, 40);
            var cdc = (BitButtonCDC)((ShapeComponent)((DrawScreen)WNVManager.Default.ActiveScreen).Components.List.OfType<DrawBitButton>().Single().GetComponent()).partDataCDC;
            DataGridView list = main.wnvObjectList1.dataGridViewX;
            DataGridViewRow row = list.Rows.Cast<DataGridViewRow>().Single();
            Assert.True(row.Selected);

            Click(list, row, "ITEM_NAME");
            Type(main.wnvObjectList1.txtPartName, "Start");
            Assert.False(main.wnvObjectList1.txtPartName.Visible);
            Assert.Equal("Start", cdc.PartName);
            Assert.Equal("Start", row.Cells["ITEM_NAME"].Value.ToString().Trim());

            // The device column scrolled into view, as a user scrolls the narrow list.
            list.FirstDisplayedScrollingColumnIndex = list.Columns["ITEM_DEVICE"].Index;
            string refusal = null;
            Click(list, row, "ITEM_DEVICE");
            MainWindow.ReadMessageBox(text => refusal = text);
            Type(main.wnvObjectList1.txtDevice, "ZZ9");
            Assert.Equal("WNV_DEVICE_IS_INVALID_50", refusal);
            Assert.True(string.IsNullOrEmpty(cdc.SDestinationDevice));
            Click(list, row, "ITEM_DEVICE");
            Type(main.wnvObjectList1.txtDevice, "LM1");
            Assert.Equal("LM 0001", cdc.SDestinationDevice);
            Assert.Equal("LM 0001", row.Cells["ITEM_DEVICE"].Value);

            // The part's properties dialog (a click selects the part, the paint marks it, a double click opens it).
            string shown = null;
            MainWindow.WhenShown<PartObjectPropertiesDialog>(dialog =>
            {
                shown = ((BitButtonPropertiesGeneralTabPage)PanelEditorWindowTests.Find(dialog, c => c is BitButtonPropertiesGeneralTabPage)).partNameTxtBx.Text;
                dialog.btnCancel.PerformClick();
            });
            Control site = ((DrawScreen)WNVManager.Default.ActiveScreen).DrawSite;
            PanelPartsWindowTests.Mouse(site, 50, 50, "OnMouseDown", "OnMouseUp");
            site.Refresh();
            PanelPartsWindowTests.Mouse(site, 50, 50, "OnMouseDown", "OnMouseDoubleClick", "OnMouseUp");
            Assert.Equal("Start", shown);

            string path = Path.Combine(Path.GetTempPath(), "List.pn4");
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnSave");
            PrintAndNetworkDialogsWindowTests.Click(main, "btnClose");
            MainWindow.WhenShown<OpenCloseDeleteScreenDialog>(dialog =>
            {
                dialog.lstScreenList.Items[0].Selected = true;
                dialog.btnOk.PerformClick();
            });
            LadderEditorWindowTests.AnswerFileDialog(path);
            PrintAndNetworkDialogsWindowTests.Click(main, "btnOpen");
            cdc = (BitButtonCDC)((ShapeComponent)((DrawScreen)WNVManager.Default.ActiveScreen).Components.List.OfType<DrawBitButton>().Single().GetComponent()).partDataCDC;
            Assert.Equal("Start", cdc.PartName);
            Assert.Equal("LM 0001", cdc.SDestinationDevice);
            LadderEditorWindowTests.AnswerNoWhenClosing();
        }
    }
}

/*
 * Drives two editor actions through the same entry points the UI uses. One is a toolbox drop on
 * the FBD document, made through a subclass that exposes the protected OnDragDrop. The other is an
 * edit in the text manager dialog's grid, confirmed with its OK button. Each test then checks the
 * data the action should change and the event or flag that reports the change.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBConfigurationManagement;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDScreenManager;
using WindLDR.DataClasses;
using WindLDR.DialogManager;
using Xunit;

namespace WindLDR.Tests
{
    public class FbdDocumentTests
    {
        /// <summary>
        /// The FBD document with its drop handler reachable, as a drop from the toolbox calls it.
        /// </summary>
        private class DropTargetDiagram : FunctionalBlockDiagram
        {
            public DropTargetDiagram(CircuitDiagram diagram, ICircuitDiagramView view) : base(diagram.SymbolTable, view)
            {
            }

            public void Drop(DragEventArgs e)
            {
                OnDragDrop(e);
            }
        }

        [Fact]
        public void FbdDocument_BlockDroppedFromToolbox_PlacedInDiagramAndReportedAsRecentlyUsed()
        {
            CircuitDiagram diagram = FbdTests.NewDiagram();
            var view = new CircuitDiagramView(diagram, diagram.SymbolTable);
            // The view's selection event gets an empty subscriber, as the FBD main controller
            // subscribes to it in the program.
            view.OnElementSelectionChange += (sender, e) => { };
            IFunctionBlockInfo used = null;
            using (var document = new DropTargetDiagram(diagram, view))
            {
                document.UpdateRecentlyUsedList += info => used = info;
                IFunctionBlockInfo and = FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.AND);
                // DragEventArgs carries screen coordinates, so the client point 100,60 is
                // converted before the drop.
                Point screen = document.PointToScreen(new Point(100, 60));

                document.Drop(new DragEventArgs(new DataObject(and), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));

                // Single() also checks that the drop placed exactly one function block.
                Assert.Equal(FBType.AND, diagram.FBPElements.OfType<IFunctionBlock>().Single().FunctionBlockType);
                Assert.Same(and, used);
            }
        }

        [Fact]
        public void TextManager_TextEdited_WrittenToProgramAndReportedModified()
        {
            var ladder = new Ladder();
            ladder.TextList.AddText(1, "old");
            using (var dialog = new TextManagerDialog(true, ladder))
            {
                dialog.Show();
                // Row 0 is the one text added under number 1, and its cell 1 receives the edited
                // value.
                dialog.Controls.OfType<DataGridView>().Single().Rows[0].Cells[1].Value = "new";

                dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();

                Assert.True(dialog.IsModified);
                // The stored text comes back with a trailing NUL character, so the expected value
                // includes it.
                Assert.Equal("new\0", ladder.TextList.GetText(1));
            }
        }
    }
}

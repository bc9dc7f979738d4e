using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBConfigurationManagement;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDScreenManager;
using Xunit;

namespace WindLDR.Tests
{
    public class FbdEditorTests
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
            view.OnElementSelectionChange += (sender, e) => { };
            IFunctionBlockInfo used = null;
            using (var document = new DropTargetDiagram(diagram, view))
            {
                document.UpdateRecentlyUsedList += info => used = info;
                IFunctionBlockInfo and = FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.AND);
                Point screen = document.PointToScreen(new Point(100, 60));

                document.Drop(new DragEventArgs(new DataObject(and), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));

                Assert.Equal(FBType.AND, diagram.FBPElements.OfType<IFunctionBlock>().Single().FunctionBlockType);
                Assert.Same(and, used);
            }
        }
    }
}

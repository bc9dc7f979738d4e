using System.Drawing;
using System.Linq;
using FBCommonInterfaces;
using FBConfigurationManagement;
using FBD.CommonEnumerations;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    public class FbdScreenManagerTests
    {
        // Job: the FBD editor reached from the program. The main form creates the FBD screen manager on its tag
        // provider; a new FBD program (FBDMainController.CreateCircuitDiagramCanvas) puts symbol table -1 there
        // and has the screen manager create the main circuit's view, shown on its document; a block dropped from
        // the toolbox is placed through the screen manager (AddDrawEntity).
        [Fact]
        public void NewFbdProgram_ScreenManagerCreatesTheMainCircuit_AndPlacesADroppedBlock()
        {
            FbdTests.NewDiagram();
            var tags = new TagProvider();
            var screenManager = new FBDScreenManager.FBDScreenEntityManager(tags);
            tags.AddSymbolTable(new SymbolTable(-1));
            ICircuitDiagramView view = screenManager.CreateMainCircuitDiagramView(-1, null);
            // The FBD main controller follows the view's selection (it refreshes the property sheet).
            view.OnElementSelectionChange += (sender, e) => { };
            using (new FBDScreenManager.FunctionalBlockDiagram(tags.GetSymbolTable(-1), view))
            {
                screenManager.AddDrawEntity(-1, FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.AND), new Point(120, 40));
            }

            ICircuitDiagram diagram = screenManager.GetMainCircuitDaigram();
            Assert.Same(view.CircuitDiagram, diagram);
            Assert.Same(tags.GetSymbolTable(-1), diagram.SymbolTable);
            Assert.Equal(FBType.AND, diagram.FBPElements.OfType<IFunctionBlock>().Single().FunctionBlockType);
        }

        // Job: the crossing marks drawn where wires of one net meet. A point on the row of a horizontal wire segment
        // but past its end does not lie on that segment.
        [Fact]
        public void WireCrossing_PointOnTheRowOfAHorizontalSegmentButPastItsEnd_NotOnTheSegment()
        {
            var isBetween = typeof(FBDScreenManager.CircuitDiagramView).GetMethod("isBetween",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            Assert.True((bool)isBetween.Invoke(null, new object[] { new PointF(20, 40), new PointF(100, 40), new PointF(60, 40) }));
            Assert.False((bool)isBetween.Invoke(null, new object[] { new PointF(20, 40), new PointF(100, 40), new PointF(150, 40) }));
        }

        // Job: picking a wire in the FBD editor. A selected wire's end squares take a click; once it is drawn
        // unselected, a click beside its old end square, off the wire, picks it no more.
        [Fact]
        public void Wire_DrawnUnselectedAfterSelected_ClickBesideItsOldEndSquareMisses()
        {
            FbdTests.NewDiagram();
            IFunctionBlock input = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock(FBType.INPUT, new Point(20, 40));
            IFunctionBlock output = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock(FBType.OUTPUT, new Point(220, 40));
            var wire = new FBDDataClasses.Wire.Wire(input.OutputConnectors[0], output.InputConnectors[0]);
            var view = new FBDScreenManager.Wire.WireView(wire);
            var settings = FBDScreenManager.FBDGraphicsSettings.Settings;
            Graphics oldGraphics = settings.Graphics;
            var oldMode = settings.EditMode;
            using (var bitmap = new Bitmap(400, 200))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                try
                {
                    settings.Graphics = graphics;
                    settings.EditMode = WindLDR.Globals.Enums.EnumEditorMode.Edit;
                    view.IsSelected = true;
                    view.Draw(settings, new Rectangle(0, 0, 400, 200), Point.Empty);
                    PointF start = wire.WirePath[0];
                    var beside = new Point((int)start.X - 4, (int)start.Y + 3);
                    Assert.True(view.IsHit(beside));

                    view.IsSelected = false;
                    view.Draw(settings, new Rectangle(0, 0, 400, 200), Point.Empty);
                    Assert.False(view.IsHit(beside));
                }
                finally
                {
                    settings.Graphics = oldGraphics;
                    settings.EditMode = oldMode;
                }
            }
        }

        // Job: the labels of a comparison block's inputs while it is monitored with values shown in hex. An input
        // given by a tag name or a negative number is drawn as it is; a constant, one with a fraction too, in hex.
        [Fact]
        public void ComparisonBlock_MonitoredInHex_DrawsTagNameNegativeAndFractionInputs()
        {
            FBDDataClasses.CircuitDiagram diagram = FbdTests.NewDiagram();
            IFunctionBlock compare = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock(FBType.CMP, new Point(120, 40));
            compare.SetOperandStructValue(1, "Speed");
            var view = new FBDScreenManager.SpecialFunctionBlock.CMPView((FBDDataClasses.SpecialFunctionBlocks.FBCMP)compare) { SymbolTable = diagram.SymbolTable };
            var settings = FBDScreenManager.FBDGraphicsSettings.Settings;
            Graphics oldGraphics = settings.Graphics;
            var oldMode = settings.EditMode;
            using (var bitmap = new Bitmap(400, 200))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                try
                {
                    settings.Graphics = graphics;
                    settings.EditMode = WindLDR.Globals.Enums.EnumEditorMode.Monitor;
                    WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec = false;
                    compare.DataType = WindLDR.Globals.Enums.EnumDataTypes.Integer;
                    compare.SetOperandStructValue(2, "-5");
                    view.Draw(settings, new Rectangle(0, 0, 400, 200), Point.Empty);

                    compare.DataType = WindLDR.Globals.Enums.EnumDataTypes.Float;
                    compare.SetOperandStructValue(2, "1.5");
                    view.Draw(settings, new Rectangle(0, 0, 400, 200), Point.Empty);
                }
                finally
                {
                    settings.Graphics = oldGraphics;
                    settings.EditMode = oldMode;
                    WindLDR.Globals.Objects.GlobalObjects.IsOperandValuesInDec = true;
                }
            }
        }
    }
}

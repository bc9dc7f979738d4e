using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using FBCommonInterfaces;
using FBConfigurationManagement;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDSerialization;
using Globals.FBD;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    public class FbdTests
    {
        private static CircuitDiagram NewDiagram()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            FBConfigurationDataHandler.Instance.CreateInstructionList();
            var diagram = new CircuitDiagram(new SymbolTable(-1));
            return diagram;
        }

        private static IFunctionBlock Place(CircuitDiagram diagram, FBType type, int x)
        {
            IFunctionBlock block = FBProvider.Instance.GetFBFunctionBlock(type, new Point(x, 40));
            Assert.NotNull(block);
            Assert.True(diagram.AddEntity(block, EnumEntityAddAction.NewlyCreatedEntity));
            return block;
        }

        [Fact]
        public void Diagram_BlocksPlacedAndWired_SavedAndReadBackEqual()
        {
            CircuitDiagram diagram = NewDiagram();
            IFunctionBlock input = Place(diagram, FBType.INPUT, 20);
            IFunctionBlock and = Place(diagram, FBType.AND, 120);
            IFunctionBlock output = Place(diagram, FBType.OUTPUT, 220);
            diagram.AddEntity(new FBDDataClasses.Wire.Wire(input.OutputConnectors[0], and.InputConnectors[0]), EnumEntityAddAction.NewlyCreatedEntity);
            diagram.AddEntity(new FBDDataClasses.Wire.Wire(and.OutputConnectors[0], output.InputConnectors[0]), EnumEntityAddAction.NewlyCreatedEntity);
            Assert.Equal(2, diagram.GetWireCount());

            string path = Path.GetTempFileName();
            try
            {
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    FBPSerialization.Instance.SaveFunctionBlockDiagram(diagram.GetTotalFunctionalBlocks(), diagram.GetWireCount(),
                        diagram.FBPElements, stream, diagram.SymbolTable, diagram.TextObjectElements);
                }
                List<IFBEntity> read;
                using (var stream = new FileStream(path, FileMode.Open))
                {
                    read = FBPSerialization.Instance.ReadFunctionalBlockDiagram(stream, diagram.SymbolTable, 173);
                }

                var blocks = read.OfType<IFunctionBlock>().ToList();
                Assert.Equal(new[] { FBType.INPUT, FBType.AND, FBType.OUTPUT }, blocks.Select(b => b.FunctionBlockType).ToArray());
                Assert.Equal(new[] { input.OperandStructure.AllocationNumber, and.OperandStructure.AllocationNumber, output.OperandStructure.AllocationNumber },
                    blocks.Select(b => b.OperandStructure.AllocationNumber).ToArray());
                var wires = read.OfType<IWire>().ToList();
                Assert.Equal(2, wires.Count);
                Assert.Same(blocks[0], wires[0].SourceConnector.FunctionBlock);
                Assert.Same(blocks[1], wires[0].EndConnector.FunctionBlock);
                Assert.Same(blocks[2], wires[1].EndConnector.FunctionBlock);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}

using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using FBCommonInterfaces;
using FBConfigurationManagement;
using FBD.CommonEnumerations;
using FBDCompilationDeCompilation;
using FBDCompilationDeCompilation.CodeFile;
using FBDDataClasses;
using FBDSerialization;
using Globals.FBD;
using WindLDR.Globals.Enums;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using Xunit;

namespace WindLDR.Tests
{
    public class FbdTests
    {
        /// <summary>
        /// The globals set here are shared by every test, but each call returns a new diagram with
        /// its own symbol table.
        /// </summary>
        internal static CircuitDiagram NewDiagram()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X12;
            // The device files are written before the instruction list is built, because the
            // configuration manager reads them from the application's ConfigurationData folder.
            UseControllerDevices();
            FBConfigurationDataHandler.Instance.CreateInstructionList();
            var diagram = new CircuitDiagram(new SymbolTable(-1));
            return diagram;
        }

        /// <summary>
        /// Blocks share the row y = 40 and differ only in x. The asserts make a test fail at
        /// placement if the provider returns no block or the diagram refuses it.
        /// </summary>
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
            // Each wire runs from output connector 0 of one block to input connector 0 of the
            // next, giving the chain INPUT → AND → OUTPUT.
            diagram.AddEntity(new FBDDataClasses.Wire.Wire(input.OutputConnectors[0], and.InputConnectors[0]), EnumEntityAddAction.NewlyCreatedEntity);
            diagram.AddEntity(new FBDDataClasses.Wire.Wire(and.OutputConnectors[0], output.InputConnectors[0]), EnumEntityAddAction.NewlyCreatedEntity);
            Assert.Equal(2, diagram.GetWireCount());

            List<IFBEntity> read = SavedAndReadBack(diagram);

            var blocks = read.OfType<IFunctionBlock>().ToList();
            // The read-back list keeps placement order, so index 0, 1 and 2 are INPUT, AND and
            // OUTPUT.
            Assert.Equal(new[] { FBType.INPUT, FBType.AND, FBType.OUTPUT }, blocks.Select(b => b.FunctionBlockType).ToArray());
            Assert.Equal(new[] { input.OperandStructure.AllocationNumber, and.OperandStructure.AllocationNumber, output.OperandStructure.AllocationNumber },
                blocks.Select(b => b.OperandStructure.AllocationNumber).ToArray());
            var wires = read.OfType<IWire>().ToList();
            Assert.Equal(2, wires.Count);
            // Assert.Same checks that the wires were re-attached to the read-back block objects,
            // not to the originals or to separate copies.
            Assert.Same(blocks[0], wires[0].SourceConnector.FunctionBlock);
            Assert.Same(blocks[1], wires[0].EndConnector.FunctionBlock);
            Assert.Same(blocks[2], wires[1].EndConnector.FunctionBlock);
        }

        /// <summary>
        /// The diagram saved to a file as the project saves it, and read back from it.
        /// </summary>
        private static List<IFBEntity> SavedAndReadBack(CircuitDiagram diagram)
        {
            // GetTempFileName creates an empty file, and FileMode.Create below overwrites it. The
            // finally block deletes the file even when saving or reading throws.
            string path = Path.GetTempFileName();
            try
            {
                using (var stream = new FileStream(path, FileMode.Create))
                {
                    // The block and wire counts are passed along with the elements and are written
                    // alongside them in the saved file.
                    FBPSerialization.Instance.SaveFunctionBlockDiagram(diagram.GetTotalFunctionalBlocks(), diagram.GetWireCount(),
                        diagram.FBPElements, stream, diagram.SymbolTable, diagram.TextObjectElements);
                }
                using (var stream = new FileStream(path, FileMode.Open))
                {
                    return FBPSerialization.Instance.ReadFunctionalBlockDiagram(stream, diagram.SymbolTable, 173);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
        [Fact]
        public void LogBlock_WithFiveOperands_SavedAndReadBackEqual()
        {
            CircuitDiagram diagram = NewDiagram();
            IFunctionBlock log = Place(diagram, FBType.DLOG, 120);
            // A fifth operand of "0" closes the operand list.
            log.ListOfSecondryOperands.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "0"));
            // The data type is set after the operand, and the read-back check below shows it
            // survives the save as well.
            log.DataType = EnumDataTypes.Integer;

            IFunctionBlock readLog = SavedAndReadBack(diagram).OfType<IFunctionBlock>().Single();
            Assert.Equal("0", readLog.GetOperand(4).AllocationNumber);
            Assert.Equal(EnumDataTypes.Integer, readLog.DataType);
        }
        /// <summary>
        /// Builds one tag-range table named by table, holding bit devices 0 to 7 under the given ID
        /// letter, with word and long ranges 0 to 0.
        /// </summary>
        private static string Range(string table, string id) =>
            "<" + table + "><StartRange>0</StartRange><EndRange>7</EndRange><BitMinimum>0</BitMinimum><BitMaximum>7</BitMaximum><WordMinimum>0</WordMinimum>" +
            "<WordMaximum>0</WordMaximum><LongMinimum>0</LongMinimum><LongMaximum>0</LongMaximum><isTalviniaOctetNumber>true</isTalviniaOctetNumber>" +
            "<isBitDevice>true</isBitDevice><ID>" + id + "</ID></" + table + ">";

        /// <summary>
        /// Static, so the configuration files are written only by the first NewDiagram call in the
        /// process, and later calls reuse them.
        /// </summary>
        private static bool devicesWritten;

        /// <summary>
        /// The controller's devices (inputs, outputs and function blocks 0 to 7) and the devices its input and output
        /// terminals (block types 1 and 2) and the AND block (4) take, written once where the configuration manager reads them.
        /// </summary>
        private static void UseControllerDevices()
        {
            if (devicesWritten)
            {
                return;
            }
            devicesWritten = true;
            string data = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ConfigurationData");
            Directory.CreateDirectory(Path.Combine(data, "Tag"));
            // The letters I, Q and B are the device prefixes the tests use, as in I0000, Q0000 and
            // B0000.
            File.WriteAllText(Path.Combine(data, "Tag", GlobalFunctions.PLCTagRangeFileName), "<DSTagRangeList>" + Range("Input", "I") + Range("Output", "Q") + Range("FunctionBlock", "B") + "</DSTagRangeList>");
            Directory.CreateDirectory(Path.Combine(data, "FBD"));
            File.WriteAllText(Path.Combine(data, "FBD", GlobalFunctions.FBDPLCTagRangeFileName), "<DSInstructionTagRange>" +
                "<Instruction><Name>1</Name><Operand><Number>1</Number><AllocationNumber><InstructionDataType>Default</InstructionDataType><Input>Yes</Input></AllocationNumber></Operand></Instruction>" +
                "<Instruction><Name>2</Name><Operand><Number>1</Number><AllocationNumber><InstructionDataType>Default</InstructionDataType><Output>Yes</Output></AllocationNumber></Operand></Instruction>" +
                "<Instruction><Name>4</Name><Operand><Number>1</Number><AllocationNumber><InstructionDataType>Default</InstructionDataType><FunctionBlock>Yes</FunctionBlock></AllocationNumber></Operand></Instruction>" +
                "</DSInstructionTagRange>");
        }

        /// <summary>
        /// A new project's settings, as the program starts them: the code file holds 320 bytes of them.
        /// </summary>
        private static void StartSettings(CircuitDiagram diagram)
        {
            diagram.SetPlc(GlobalFunctions.PLCType);
            // The cast throws InvalidCastException if the controller's settings object is not an
            // FAS.
            var settings = (WindLDR.DataClasses.PLCs.FunctionAreaSettings.FAS)diagram.GetPlc().GetFunctionAreaSettings();
            settings.FunctionAreaSettingsSize = 320;
            settings.InitializeFunctionAreaSetting();
        }

        [Fact]
        public void Diagram_WithABlockBetweenTerminals_CompiledAndDecompiled_KeepsTheBlockAndItsInputWiring()
        {
            CircuitDiagram diagram = NewDiagram();
            StartSettings(diagram);
            IFunctionBlock input = Place(diagram, FBType.INPUT, 20);
            IFunctionBlock and = Place(diagram, FBType.AND, 120);
            IFunctionBlock output = Place(diagram, FBType.OUTPUT, 220);
            // Blocks and terminals take their device as the editor gives it.
            input.OperandStructure = FBDCodeFileReader.AddNewDeviceAddressToSymbolTable(diagram.SymbolTable, "I0000");
            and.OperandStructure = FBDCodeFileReader.AddNewDeviceAddressToSymbolTable(diagram.SymbolTable, "B0000");
            output.OperandStructure = FBDCodeFileReader.AddNewDeviceAddressToSymbolTable(diagram.SymbolTable, "Q0000");
            diagram.AddEntity(new FBDDataClasses.Wire.Wire(input.OutputConnectors[0], and.InputConnectors[0]), EnumEntityAddAction.NewlyCreatedEntity);
            diagram.AddEntity(new FBDDataClasses.Wire.Wire(and.OutputConnectors[0], output.InputConnectors[0]), EnumEntityAddAction.NewlyCreatedEntity);
            // The folder has a random name so the .cod file can sit beside the project path, and
            // it is deleted recursively in the finally block.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            diagram.FileName = Path.Combine(folder, "fbd.pjw");
            try
            {
                // As the main form converts: message list cleared, circuit checked (which readies its blocks),
                // comment data updated, then the code written.
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                var writer = FBDCodeFileObjectCreator.Instance.GetCodeFileObject(diagram, diagram.GetPlc());
                Assert.True(writer.IsValidCircuit());
                diagram.UpdateCommentDownloadData(diagram.SymbolTable, false);
                var code = new DataBuffer();
                writer.WriteCircuitDiagramToCodeFile(code, false, true);
                // The code file path is the project path with its extension changed, so fbd.pjw
                // becomes fbd.cod.
                string codeFile = Path.ChangeExtension(diagram.FileName, ".cod");
                Assert.True(writer.WriteCodeBufferTOCodeFile(codeFile, code));

                // As the program opens a code file: the settings after its 48-byte header into the controller,
                // then the diagram.
                CircuitDiagram read = NewDiagram();
                StartSettings(read);
                read.FileName = diagram.FileName;
                var settingsRead = new DataBuffer();
                settingsRead.Add(File.ReadAllBytes(codeFile).Skip(48).ToArray());
                new WindLDR.Serialization.FunctionAreaSettingSerializer().ReadFunctionAreaSettingsFromCodeFile(settingsRead, read);
                FBDCodeFileObjectCreator.Instance.GetCodeFileObject(read, read.GetPlc()).ReadCircuitDiagramFromCodeFile(codeFile);

                IFunctionBlock readAnd = read.GetFunctionBlock("B0000");
                Assert.Equal(FBType.AND, readAnd.FunctionBlockType);
                // Input 0 of the AND block must be wired back to the terminal with device I0000.
                Assert.Equal("I0000", readAnd.InputConnectors[0].ConnectedWireList[0].SourceConnector.FunctionBlock.OperandStructure.AllocationNumber);
                Assert.All(readAnd.InputConnectors.Skip(1), connector => Assert.Empty(connector.ConnectedWireList));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
        [Fact]
        public void MsgFormattedText_DirectTextWithAnId_ReadBackInStep()
        {
            var text = new WindLDR.DataClasses.Instructions.AdvancedInstructions.FormattedTextParameter { IsDirectText = true, FormattedTextID = 3 };
            var parameter = new WindLDR.DataClasses.Instructions.AdvancedInstructions.MSGParameter
            {
                ParaType = new WindLDR.DataClasses.Instructions.AdvancedInstructions.ParameterType(MSGInstructionParametersType.FormattedText),
                ParameterData = text
            };
            var serializer = new FBDSerialization.FunctionBlocks.MSGParameterSeralizer();
            var buffer = new DataBuffer();
            serializer.WriteFormattedTextParameter(buffer, parameter);
            // A marker int follows the parameter. Reading 1234 back right after the parameter
            // shows the reader consumed exactly the bytes the writer produced.
            buffer.Add(1234);

            using (var reader = new BinaryReader(new MemoryStream(buffer.GetDataBuffer())))
            {
                // The six header ints are read by the caller before the parameter itself.
                reader.ReadBytes(24);
                var read = (WindLDR.DataClasses.Instructions.AdvancedInstructions.FormattedTextParameter)serializer.ReadFormattedTextParameter(reader, 0);
                Assert.Equal(3, read.FormattedTextID);
                Assert.Equal(1234, reader.ReadInt32());
            }
        }
        [Fact]
        public void RampBlock_Copied_CopyGetsTheSettingsAndTheBlockKeepsItsOwn()
        {
            NewDiagram();
            var ramp = (FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBRAMP)FBProvider.Instance.GetFBFunctionBlock(FBType.RAMP, new Point(20, 40));
            // The values 500, 100 and 2000 set here are the ones expected among the copy's
            // communication data below.
            ramp.SteadyPulseFrequency = 500;
            ramp.InitialPulseFrequency = 100;
            ramp.PresetValue = 2000;
            int before = ramp.CommunicationData.Count;

            var copy = (FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBRAMP)ramp.DeepClone();

            Assert.Equal(new[] { "0", "500", "100", "100", "0", "0", "2000", "-1", "-1" }, copy.CommunicationData);
            // An unchanged count on the original shows that copying did not add entries to the
            // source block's list.
            Assert.Equal(before, ramp.CommunicationData.Count);
        }

        [Fact]
        public void DeviceAddress_OfTheController_Accepted_PastItsRangeRejected()
        {
            NewDiagram();

            // The output table written by UseControllerDevices ends at 7. Q0007 is inside it,
            // Q0010 is past it, and no table exists for M devices.
            Assert.True(FBDValidation.FBDDeviceValidation.Instance.IsDeviceAddreesValid("Q0007"));
            Assert.False(FBDValidation.FBDDeviceValidation.Instance.IsDeviceAddreesValid("Q0010"));
            Assert.False(FBDValidation.FBDDeviceValidation.Instance.IsDeviceAddreesValid("M0000"));
        }
        [Fact]
        public void DelayTimer_OneMinuteUnit_WrittenAndReadBackFromTheCodeFile()
        {
            NewDiagram();
            var timer = (FBDDataClasses.Timers.DelayTimers.FBDelayTimers)FBProvider.Instance.GetFBFunctionBlock(FBType.TIMU, new Point(20, 40));
            // The block number is taken from this address, so "T003" is expected to come back as
            // 3.
            timer.OperandStructure.AllocationNumber = "T003";
            timer.TimeUnit = (int)TimeUnitEnum._1min;
            // The code file reader hands the block the bytes after its ID.
            byte[] written = timer.GetBinaryDataForTypeOptionAndBlockNumber();

            // A fresh block of the same type is the read target, so the checked values can only
            // come from the written bytes.
            var read = (FBDDataClasses.Timers.DelayTimers.FBDelayTimers)FBProvider.Instance.GetFBFunctionBlock(FBType.TIMU, new Point(20, 40));
            read.ReadBinaryDataForOptionAndBlockNumberFromCodFile(written.Skip(1).ToArray());

            Assert.Equal((int)TimeUnitEnum._1min, read.TimeUnit);
            Assert.Equal(3, read.BlockNumber);
        }
        [Fact]
        public void ScriptBlock_ConstantScriptIdAbove255_WrittenAndReadBackFromTheCodeFile()
        {
            CircuitDiagram diagram = NewDiagram();
            IFunctionBlock script = FBProvider.Instance.GetFBFunctionBlock(FBType.SCRPT, new Point(20, 40));
            script.OperandStructure.AllocationNumber = "B0001";
            // 300 does not fit in one byte, so this checks that the script ID survives the round
            // trip whole.
            script.SetOperandStructValue(0, "300");
            script.SetOperandStructValue(1, "D0010");
            // The code file reader hands the block the bytes after its ID, then its own data.
            byte[] written = script.GetBinaryDataForTypeOptionAndBlockNumber();
            var data = new DataBuffer();
            data.Add(script.GetFunctionBlockSpecificBinaryData());

            IFunctionBlock read = FBProvider.Instance.GetFBFunctionBlock(FBType.SCRPT, new Point(20, 40));
            read.ReadBinaryDataForOptionAndBlockNumberFromCodFile(written.Skip(1).ToArray());
            // Option bytes are read first, then the block's own data, in the order the code file
            // reader uses.
            read.ReadFunctionBlockSpecificBinaryData(data, ref read, diagram.SymbolTable);

            Assert.Equal("300", read.GetOperandStruct(0).AllocationNumber);
        }
        [Fact]
        public void Terminal_DeviceChangedThroughItsPropertySheet()
        {
            CircuitDiagram diagram = NewDiagram();
            IFunctionBlock output = Place(diagram, FBType.OUTPUT, 20);
            output.OperandStructure = FBDCodeFileReader.AddNewDeviceAddressToSymbolTable(diagram.SymbolTable, "Q0000");
            // The main form hands these in before it shows a block's sheet.
            var handler = new FBDPropertySheetManager.FBDPropertySheetHandler();
            handler.AfterPropertyUpdationCompleted += (sender, e) => { };
            handler.OnDrawingEntityPropartyUpdation += (sender, e) => { };
            var tags = new TagProvider();
            tags.AddSymbolTable(diagram.SymbolTable);
            // The sheet is built for the OUTPUT terminal and holds references to its block, tag
            // provider, symbol table and diagram.
            var sheet = handler.GetPropertiesOfSelectedInstruction(output, tags, diagram.SymbolTable, diagram);

            // Setting the value through TypeDescriptor goes the same way a property grid does. The
            // block's operand is then expected to follow the sheet.
            System.ComponentModel.TypeDescriptor.GetProperties(sheet)["BlockNumber_0"].SetValue(sheet, "Q0001");

            Assert.Equal("Q0001", output.OperandStructure.AllocationNumber);
        }
    }
}

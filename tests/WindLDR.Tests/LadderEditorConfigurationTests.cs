/*
 * Writes small XML configuration files into the ConfigurationData folder beside the test binary,
 * then reads them back through the ConfigurationManager singleton for the PLC set in
 * GlobalFunctions. Each test sets the global PLC type first. The files stay on disk and are
 * overwritten by name, and the manager caches instruction data, so the instruction test clears
 * that cache before it reads. One test turns octal tag ranges into operand counts. The other joins
 * a PLC's instruction set with the full instruction, cursor and icon lists.
 */
using System;
using System.IO;
using System.Linq;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// The configuration manager's jobs, read from configuration data files written where the
    /// program looks for them (ConfigurationData beside it).
    /// </summary>
    public class LadderEditorConfigurationTests
    {
        /// <summary>
        /// Writes a configuration data file where ConfigurationDataManager looks for it.
        /// </summary>
        private static void WriteConfigurationData(string folder, string fileName, string content)
        {
            // CreateDirectory does nothing if the folder exists, and WriteAllText replaces any
            // earlier file, so the last test to write a name decides its contents.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigurationData", folder);
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, fileName), content);
        }

        /// <summary>
        /// Builds one range element named after its table, such as Input or Output. bool.ToString
        /// gives "True" or "False", so the flag is lowercased to the form XML booleans take. Every
        /// range is marked as a bit device.
        /// </summary>
        private static string Range(string table, int start, int end, bool octet) =>
            "<" + table + "><StartRange>" + start + "</StartRange><EndRange>" + end + "</EndRange><isTalviniaOctetNumber>" +
            octet.ToString().ToLowerInvariant() + "</isTalviniaOctetNumber><isBitDevice>true</isBitDevice></" + table + ">";

        [Fact]
        public void OperandInfo_OfCurrentPLC_ComesFromItsTagRangeFile()
        {
            // Set first, because both the tag range file name and the lookup below are taken for
            // the current PLC.
            GlobalFunctions.PLCType = EnumPLCTypes.FC4A_C16R2;
            WriteConfigurationData("Tag", GlobalFunctions.PLCTagRangeFileName,
                "<DSTagRangeList>" + Range("Input", 0, 27, true) + Range("Input", 100, 127, true) + Range("Output", 0, 7, true) + "</DSTagRangeList>");

            // Two Input ranges, 0–27 and 100–127, both counted in octal.
            OperandInfo inputs = ConfigurationManager.Instance.GetOperandInfoForCurrentPLC(EnumOperandTypes.InputRelay);

            // Two octal blocks of 24 inputs: the first start, the last end, and the count without
            // the gap between them.
            Assert.Equal(0, inputs.StartRange);
            Assert.Equal(127, inputs.EndRange);
            // In octal, 0–27 covers 00–07, 10–17 and 20–27, which is 24 inputs. The range 100–127
            // adds 24 more, for a total of 48. The numbers 28–99 between the two blocks are not
            // counted.
            Assert.Equal(48, inputs.NoOfOperands);
            // Output 0–7 in octal gives 8.
            Assert.Equal(8, ConfigurationManager.Instance.GetOperandInfoForCurrentPLC(EnumOperandTypes.OutputRelay).NoOfOperands);
        }

        [Fact]
        public void InstructionList_OfCurrentPLC_JoinsItsInstructionSetWithInstructionsCursorsAndIcons()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC4A_D20;
            // The PLC's set names only 1052 (MOV) with two data types, then 1001 (LOD). It has no
            // entry for 1003.
            WriteConfigurationData("Instructions", GlobalFunctions.PLCInstructionSetFileName,
                "<DSPLCInstructions>" +
                "<PLCInstructions><InstructionId>1052</InstructionId><DataType>Word</DataType><DataType>Integer</DataType></PLCInstructions>" +
                "<PLCInstructions><InstructionId>1001</InstructionId></PLCInstructions>" +
                "</DSPLCInstructions>");
            // The full list holds OUT (1003) too, which this PLC's set leaves out, so OUT must not
            // appear. Only LOD has a help ID.
            WriteConfigurationData("Instructions", "Instructions.xml",
                "<DSInstructionList>" +
                "<Instruction><InstructionId>1001</InstructionId><InstructionName>LOD</InstructionName><InstructionType>Basic</InstructionType><InstructionCategory>Basic</InstructionCategory><ToolTip>Load</ToolTip><ShowInToolBar>true</ShowInToolBar><CursorId>1005</CursorId><IconId>1</IconId><MnemonicSymbol>LOD</MnemonicSymbol><SymbolName>Load</SymbolName><HelpID>10</HelpID></Instruction>" +
                "<Instruction><InstructionId>1052</InstructionId><InstructionName>MOV</InstructionName><InstructionType>Advanced</InstructionType><InstructionCategory>Move</InstructionCategory><ToolTip>Move</ToolTip><ShowInToolBar>false</ShowInToolBar><CursorId>1100</CursorId><IconId>2</IconId><MnemonicSymbol>MOV</MnemonicSymbol><SymbolName>Move</SymbolName><HelpID></HelpID></Instruction>" +
                "<Instruction><InstructionId>1003</InstructionId><InstructionName>OUT</InstructionName><InstructionType>Basic</InstructionType><InstructionCategory>Basic</InstructionCategory><ToolTip>Output</ToolTip><ShowInToolBar>true</ShowInToolBar><CursorId>1007</CursorId><IconId>1</IconId><MnemonicSymbol>OUT</MnemonicSymbol><SymbolName>Output</SymbolName><HelpID></HelpID></Instruction>" +
                "</DSInstructionList>");
            // Cursors are matched to instructions by CursorId: 1005 to LOD, 1100 to MOV and 1007
            // to OUT.
            WriteConfigurationData("Instructions", "Cursor.xml",
                "<DSCursorSet><Cursor><CursorId>1005</CursorId><CursorName>NO</CursorName></Cursor><Cursor><CursorId>1100</CursorId><CursorName>MOV</CursorName></Cursor><Cursor><CursorId>1007</CursorId><CursorName>OUT</CursorName></Cursor></DSCursorSet>");
            // Icons are matched by IconId. Both basic instructions share icon 1.
            WriteConfigurationData("Instructions", "Icon.xml",
                "<DSIconList><Icon><IconId>1</IconId><IconName>Basic.ico</IconName></Icon><Icon><IconId>2</IconId><IconName>Move.ico</IconName></Icon></DSIconList>");

            // Another test may have loaded this PLC's list already: start from an empty cache.
            ConfigurationManager.Instance.ResetInstructionDataForLanguageChange();
            InstructionList list = ConfigurationManager.Instance.GetInstructionsList(GlobalFunctions.CurrentPLC);

            // Only the PLC's own instructions, in the order its file lists them, each with its
            // cursor, icon and the data types of its own entry.
            Assert.Equal(new[] { "MOV", "LOD" }, list.Instruction.Select(i => i.InstructionName).ToArray());
            // MOV comes first because the PLC's set lists 1052 first, even though Instructions.xml
            // lists LOD first.
            InstructionListInstruction move = list.Instruction[0];
            Assert.Equal("MOV", move.CursorName);
            Assert.Equal("Move.ico", move.IconName);
            // The data types come from the PLC's own entry for 1052.
            Assert.Equal(new[] { "Word", "Integer" }, move.DataTypes.ToArray());
            // The entry for 1001 has no DataType elements, so LOD gets an empty list.
            Assert.Empty(list.Instruction[1].DataTypes);
            Assert.Equal(10, list.Instruction[1].HelpID);
        }
    }
}

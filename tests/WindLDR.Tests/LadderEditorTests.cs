/*
 * Exercises the ladder editor's data and editing layers without the main window. Typed datasets
 * for print settings and tag ranges are written to XML and read back, operand checks and
 * symbol-table bookkeeping go through HelperFunctions, and rung edits go through a ScreenManager
 * drawn on an offscreen bitmap. Tests that need a PLC call UseTestPLC first, which selects the PLC
 * type and writes its tag-range and operand files into the test's base directory once per process.
 * NewLadderScreen and PlaceInstruction are the shared path for the rung tests: build the main
 * screen and its undo stack, then add instructions at a rung's logical origin. The PLC type, the
 * written files, the ladder preferences and the clipboard are process-wide, and NewLadderScreen
 * and the cut-and-paste test put back the preference and the clipboard they touch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.DataClasses;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScreenEntityManager;
using PropertySheetManager;
using PropertySheetManager.GirdProperties;
using Xunit;

namespace WindLDR.Tests
{
    /// <summary>
    /// Each fact builds its own schema, symbol table or ladder, but the configuration files and the
    /// configuration manager that reads them are shared by every fact in the process.
    /// </summary>
    public class LadderEditorTests
    {
        [Fact]
        public void PrintSettings_WrittenAndReadBack_KeepValuesAndNesting()
        {
            var schema = new PrintSettingsSchema();
            PrintSettingsSchema.PrintItemsRow items = schema.PrintItems.NewPrintItemsRow();
            // The columns are set through the row's string indexer, so each value is stored and
            // later compared as text.
            foreach (string column in new[] { "CoverPage", "Ladder", "FunctionAreaSettings", "CrossReference", "TagName", "ExDataRegisterSettings", "DeleteBlankPages" })
            {
                items[column] = "True";
            }
            items["FooterColumn1_1"] = "Page";
            items["FooterColumn1_2"] = "Date";
            // The third footer cell is written empty; the asserts after the read check only
            // non-empty cells.
            items["FooterColumn1_3"] = "";
            schema.PrintItems.AddPrintItemsRow(items);
            PrintSettingsSchema.LadderSettingsRow ladder = schema.LadderSettings.NewLadderSettingsRow();
            ladder["PrintRungContinously"] = "False";
            ladder["LadderListZoomPercentage"] = "75";
            schema.LadderSettings.AddLadderSettingsRow(ladder);
            // The link is made after both rows are added, by copying the print items row's
            // PrintItems_Id into the ladder row; the final assert checks that the same link is
            // rebuilt from the XML.
            schema.LadderSettings[0].PrintItems_Id = schema.PrintItems[0].PrintItems_Id;

            // The XML goes through a StringWriter into a fresh schema instance, so the asserts see
            // only what the XML carries and nothing left in memory from the first instance.
            var xml = new StringWriter();
            schema.WriteXml(xml);
            var read = new PrintSettingsSchema();
            read.ReadXml(new StringReader(xml.ToString()));

            // Exactly one print items row after the read: the nested ladder settings add no second
            // row.
            Assert.Equal(1, read.PrintItems.Count);
            Assert.Equal("Page", read.PrintItems[0]["FooterColumn1_1"]);
            Assert.Equal("75", read.LadderSettings[0]["LadderListZoomPercentage"]);
            // The ladder settings come back nested in their print items.
            Assert.Equal(read.PrintItems[0].PrintItems_Id, read.LadderSettings[0].PrintItems_Id);
        }

        [Fact]
        public void PrintItems_AddedFromValues_EachValueInItsColumn()
        {
            var schema = new PrintSettingsSchema();
            // Values are taken positionally in column order, so the sixth, seventh, eighth and
            // tenth (True, False, Page, Name) land in ExDataRegisterSettings, DeleteBlankPages,
            // FooterColumn1_1 and FooterColumn1_3.
            PrintSettingsSchema.PrintItemsRow items = schema.PrintItems.AddPrintItemsRow("True", "True", "False", "True", "False", "True", "False", "Page", "Date", "Name");

            Assert.Equal("True", items["ExDataRegisterSettings"]);
            Assert.Equal("False", items["DeleteBlankPages"]);
            Assert.Equal("Page", items["FooterColumn1_1"]);
            Assert.Equal("Name", items["FooterColumn1_3"]);
        }

        [Fact]
        public void TagRangeFile_ReadIntoTypedRangeTables()
        {
            // Two Input rows, one DataRegister row, and a NonRetentiveDataRegister row holding
            // only its range; no Output element appears, which the last assert relies on.
            const string file =
                "<DSTagRangeList>" +
                "<Input><StartRange>0</StartRange><EndRange>7</EndRange><isTalviniaOctetNumber>true</isTalviniaOctetNumber><isBitDevice>true</isBitDevice><ID>I</ID></Input>" +
                "<Input><StartRange>10</StartRange><EndRange>17</EndRange><isTalviniaOctetNumber>true</isTalviniaOctetNumber><isBitDevice>true</isBitDevice><ID>I</ID></Input>" +
                "<DataRegister><StartRange>0</StartRange><EndRange>1999</EndRange><isTalviniaOctetNumber>false</isTalviniaOctetNumber><isBitDevice>false</isBitDevice><ID>D</ID></DataRegister>" +
                "<NonRetentiveDataRegister><StartRange>1000</StartRange><EndRange>1999</EndRange></NonRetentiveDataRegister>" +
                "</DSTagRangeList>";

            var ranges = new DSTagRangeList();
            ranges.ReadXml(new StringReader(file));

            Assert.Equal(2, ranges.Input.Count);
            // Rows[1] is the second Input in document order; through the typed row StartRange
            // reads as an int and isTalviniaOctetNumber as a bool, not as text.
            var secondInput = (DSTagRangeList.InputRow)ranges.Input.Rows[1];
            Assert.Equal(10, secondInput.StartRange);
            Assert.True(secondInput.isTalviniaOctetNumber);
            Assert.Equal(1999, ((DSTagRangeList.DataRegisterRow)ranges.DataRegister.Rows[0]).EndRange);
            // The untyped indexer returns the parsed value, so the expected value is the integer
            // 1000 rather than the string.
            Assert.Equal(1000, ranges.NonRetentiveDataRegister.Rows[0]["StartRange"]);
            // The Output table exists in the schema but stays empty, since the file names no
            // Output element.
            Assert.Equal(0, ranges.Output.Count);
        }
    

        /// <summary>
        /// A PLC whose data registers are D0000 to D1999 and whose MOV takes a data register as its
        /// first operand, written once where the configuration manager reads them.
        /// </summary>
        private static bool testPLCWritten;

        /// <summary>
        /// The PLC type is set on every call, before the early return, so each caller starts from
        /// FC5A_C24R2 whatever was set before; the two files are written only by the first call.
        /// </summary>
        private static void UseTestPLC()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C24R2;
            // The configuration manager keeps the files open once it has read them.
            if (testPLCWritten)
            {
                return;
            }
            testPLCWritten = true;
            // CreateDirectory does nothing when the folder already exists, so a leftover folder
            // from an earlier run is fine.
            string tag = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigurationData", "Tag");
            Directory.CreateDirectory(tag);
            // Data registers 0 to 1999 with LongMaximum one lower at 1998; internal relays 0 to 77
            // marked isTalviniaOctetNumber, the range the property-sheet test steps past with
            // M0100.
            File.WriteAllText(Path.Combine(tag, GlobalFunctions.PLCTagRangeFileName),
                "<DSTagRangeList><DataRegister><StartRange>0</StartRange><EndRange>1999</EndRange><BitMinimum>0</BitMinimum><BitMaximum>1999</BitMaximum>" +
                "<WordMinimum>0</WordMinimum><WordMaximum>1999</WordMaximum><LongMinimum>0</LongMinimum><LongMaximum>1998</LongMaximum>" +
                "<isTalviniaOctetNumber>false</isTalviniaOctetNumber><isBitDevice>false</isBitDevice><ID>D</ID></DataRegister>" +
                "<InternalRelay><StartRange>0</StartRange><EndRange>77</EndRange><BitMinimum>0</BitMinimum><BitMaximum>77</BitMaximum><WordMinimum>0</WordMinimum><WordMaximum>60</WordMaximum>" +
                "<LongMinimum>0</LongMinimum><LongMaximum>40</LongMaximum><isTalviniaOctetNumber>true</isTalviniaOctetNumber><isBitDevice>true</isBitDevice><ID>M</ID></InternalRelay></DSTagRangeList>");
            // MOV's operand 1 allows only a data register and OUT's operand 1 only an internal
            // relay, which is why M0010 is refused as MOV's first operand.
            File.WriteAllText(Path.Combine(tag, GlobalFunctions.PLCInstructionTangRangeFileName),
                "<DSInstructionTagRange><Instruction><Name>" + CursorTypes.MOV + "</Name><Operand><Number>1</Number>" +
                "<AllocationNumber><InstructionDataType>Default</InstructionDataType><DataRegister>Yes</DataRegister></AllocationNumber>" +
                "</Operand></Instruction><Instruction><Name>" + CursorTypes.OUT + "</Name><Operand><Number>1</Number>" +
                "<AllocationNumber><InstructionDataType>Default</InstructionDataType><InternalRelay>Yes</InternalRelay></AllocationNumber>" +
                "</Operand></Instruction></DSInstructionTagRange>");
        }

        /// <summary>
        /// GetTagOperand reads the typed tag name from a TextBox, so one is created only to carry
        /// the text; the resulting operand is then checked by ValidateOperands against the MOV
        /// rules written by UseTestPLC.
        /// </summary>
        private static bool IsValidFirstOperandOfMOV(ISymbolTable symbols, string deviceAddress, string tagName)
        {
            TagOperand operand = HelperFunctions.GetTagOperand(CursorTypes.MOV, EnumDataTypes.NoDataType, symbols, 1, deviceAddress,
                false, -1, new TextBox { Text = tagName });
            return HelperFunctions.ValidateOperands("MOV", CursorTypes.MOV.ToString(), EnumDataTypes.NoDataType, false, operand);
        }

        [Fact]
        public void InstructionOperand_InRangeAccepted_PastTheRangeOrWrongDeviceRefused()
        {
            UseTestPLC();
            // The table holds no tags here, so only device addresses can resolve.
            var symbols = new SymbolTable(1);

            Assert.True(IsValidFirstOperandOfMOV(symbols, "D0100", "D0100"));
            // D2000 is one past the data registers' EndRange of 1999.
            Assert.False(IsValidFirstOperandOfMOV(symbols, "D2000", "D2000"));
            // M0010 lies inside the internal relay range, but MOV's first operand accepts only
            // data registers.
            Assert.False(IsValidFirstOperandOfMOV(symbols, "M0010", "M0010"));
            // A tag name with no device address names no operand.
            Assert.False(IsValidFirstOperandOfMOV(symbols, string.Empty, "Unknown"));
        }

        [Fact]
        public void Tag_AddedToSymbolTable_IsTheOperandItNames_AndItsReferenceIsReleased()
        {
            UseTestPLC();
            var symbols = new SymbolTable(1);

            // The returned symbol is the one the table now holds; it comes back already marked as
            // used.
            ISymbol speed = HelperFunctions.CheckAndAddNewSymbol(symbols, "Speed", "D0100", "motor speed");

            Assert.Equal("D0100", symbols.GetAllocationNumber("Speed"));
            Assert.Equal("motor speed", symbols.GetComment("Speed"));
            Assert.True(speed.GetIsUsed());
            // The tag name alone now validates as its device.
            Assert.True(IsValidFirstOperandOfMOV(symbols, string.Empty, "Speed"));
            // Returns true for Speed now that it is registered.
            Assert.True(HelperFunctions.CheckforUnregisteredTags(symbols, "Speed"));

            // The reference names the device D0100, not the tag; removing it clears Speed's used
            // flag and empties the list passed in.
            var references = new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.TagName, false, "D0100") };
            HelperFunctions.RemoveSymbolReferences(symbols, references);

            Assert.False(speed.GetIsUsed());
            Assert.Empty(references);
        }

        [Fact]
        public void TypedOperand_DeviceWrittenInFull_DataTypeReadBackFromItsName()
        {
            var symbols = new SymbolTable(1);
            // A null comment is accepted when adding a tag.
            HelperFunctions.CheckAndAddNewSymbol(symbols, "Speed", "D0100", null);

            // Device text is trimmed, upper-cased and padded to four digits: " d10 " becomes
            // D0010, while a registered tag name comes back unchanged.
            Assert.Equal("D0010", HelperFunctions.ProcessTagName(symbols, " d10 "));
            Assert.Equal("Speed", HelperFunctions.ProcessTagName(symbols, "Speed"));
            // SelectDataType and GetDataType round-trip each of these five types back to the same
            // enum value.
            foreach (EnumDataTypes type in new[] { EnumDataTypes.Word, EnumDataTypes.Integer, EnumDataTypes.Double, EnumDataTypes.Long, EnumDataTypes.Float })
            {
                Assert.Equal(type, HelperFunctions.GetDataType(HelperFunctions.SelectDataType(type)));
            }
            Assert.Equal(EnumDataTypes.Double, HelperFunctions.GetDataType("(D)"));
        }

        private static IScreenManager NewLadderScreen(TagProvider tags, Ladder ladder)
        {
            // The main screen is drawn on a 400 by 300 bitmap, so no window is needed; the
            // Graphics and Bitmap are disposed as soon as AddMainScreen returns.
            IScreenManager screens = new ScreenManager(tags);
            // Rung comments are drawn through the Windows rich edit library, which Mono lacks.
            var preferences = WindLDROptionsData.LadderPreferences;
            // The preference is global, so its old value is kept and restored in the finally block
            // even when AddMainScreen throws.
            bool showComments = preferences.CanDisplayRungComment;
            preferences.CanDisplayRungComment = false;
            try
            {
                using (var bitmap = new Bitmap(400, 300))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    screens.AddMainScreen(-1, graphics, new Rectangle(0, 0, 400, 300), ladder);
                }
            }
            finally
            {
                preferences.CanDisplayRungComment = showComments;
            }
            // The main form hands these in; the screen manager calls them after each edit.
            screens.DelegateEnableUndoMenuItem = () => { };
            // Both delegates are set to do nothing, so the calls made after each edit reach no
            // window.
            screens.DelegateSelectCoil = (programID, rungIndex, position) => { };
            // Created last, once the screen and its delegates exist, for program -1, the id every
            // call in these tests passes.
            screens.CreateNewUndoAndRedoStack(-1);
            return screens;
        }

        private static void PlaceInstruction(IScreenManager screens, Ladder ladder, int rungIndex, int cursorType, string operand)
        {
            // The cursor is on the rung, as the ladder page puts it before an instruction is placed.
            ladder.CurrentRungIndex = rungIndex;
            // AddRungElement takes a screen point, so the rung's logical origin (0, 0) is
            // converted first.
            Point screenPoint = CoordinatesConverstion.GetScreenPointFromLogicalPoint(ladder, rungIndex, new Point(0, 0));
            var operands = new List<OperandStruct> { new OperandStruct(EnumOperandFieldType.TagName, false, operand) };
            // The cursor id is mapped to its coil type, and the single operand is passed as a tag
            // name.
            screens.AddRungElement(-1, screenPoint, GlobalFunctions.GetCoilTypeFromCursorID(cursorType), operands, EnumDataTypes.NoDataType, false);
        }

        [Fact]
        public void Rung_CutAndPasted_LeavesItsPlaceAndComesBackWithItsInstruction()
        {
            UseTestPLC();
            var tags = new TagProvider();
            tags.AddSymbolTable(new SymbolTable(-1));
            var ladder = new Ladder();
            IScreenManager screens = NewLadderScreen(tags, ladder);
            screens.InsertRung(-1);
            PlaceInstruction(screens, ladder, 0, CursorTypes.OUT, "M0010");
            // The count is taken after the instruction is placed, so the cut and paste asserts
            // compare against it instead of a fixed number.
            int rungs = ladder.GetRungCount();

            // A rung selected as the ladder page selects it (rung header clicked), then cut.
            ladder.IsSelectionRungList = true;
            ladder.SelectedStartRungIndex = 0;
            ladder.SelectedEndRungIndex = 0;
            screens.PerformCutCopyPaste(-1, 9006, false, 0);
            Assert.Equal(rungs - 1, ladder.GetRungCount());
            // Operands walks every element of every rung, so this shows the device left with the
            // rung and stayed on no other rung.
            Assert.DoesNotContain("M0010", Operands(ladder));

            // Pasted back at the cursor, the first rung again.
            ladder.IsSelectionRungList = false;
            screens.PerformCutCopyPaste(-1, 9008, false, 0);
            Assert.Equal(rungs, ladder.GetRungCount());
            // The coil is read at element index 2, the same index the property-sheet test uses for
            // a coil placed the same way.
            Assert.Equal("M0010", ladder.GetRung(0).GetRungElement(2).GetOperand(0).AllocationNumber);
            // The cut left this process owning the display's clipboard, which it never answers (no message loop here):
            // a window run later on the display waits on it when its new project asks the clipboard for its format.
            Clipboard.Clear();
        }

        /// <summary>
        /// Flattens the allocation numbers of all operands, in rung, element, then operand order;
        /// an empty ladder gives an empty list.
        /// </summary>
        private static List<string> Operands(Ladder ladder)
        {
            var operands = new List<string>();
            for (int rung = 0; rung < ladder.GetRungCount(); rung++)
            {
                for (int element = 0; element < ladder.GetRung(rung).GetRungElementCount(); element++)
                {
                    foreach (OperandStruct operand in ladder.GetRung(rung).GetRungElement(element).GetOperandList())
                    {
                        operands.Add(operand.AllocationNumber);
                    }
                }
            }
            return operands;
        }

        [Fact]
        public void CrossReference_ListsTheRungsWhereADeviceIsUsed()
        {
            UseTestPLC();
            var tags = new TagProvider();
            var symbols = new SymbolTable(-1);
            tags.AddSymbolTable(symbols);
            var ladder = new Ladder();
            IScreenManager screens = NewLadderScreen(tags, ladder);
            screens.InsertRung(-1);
            screens.InsertRung(-1);
            screens.InsertRung(-1);
            // Three rungs, with M0010 on the first and third and M0020 on the second, so the
            // search must skip rung 2.
            PlaceInstruction(screens, ladder, 0, CursorTypes.LOD, "M0010");
            PlaceInstruction(screens, ladder, 1, CursorTypes.LOD, "M0020");
            PlaceInstruction(screens, ladder, 2, CursorTypes.LOD, "M0010");

            var crossReference = new WindLDR.DataClasses.Online.CrossReference();
            // Builds the cross-reference data from every rung of the ladder and the given symbol
            // table.
            crossReference.ProcessSymbol(ladder, symbols);

            var rungsOfM0010 = new List<int>();
            // No tags are registered, so the search is by device address.
            foreach (ICrossReferenceData use in crossReference.GetCrossReferenceData.SearchTagName("M0010"))
            {
                Assert.Equal("M0010", use.SymbolName);
                rungsOfM0010.Add(use.RungIndex);
            }
            // Rungs are listed from 1.
            Assert.Equal(new[] { 1, 3 }, rungsOfM0010);
            // A device used nowhere yields an empty result rather than null, since Assert.Empty
            // does not accept null.
            Assert.Empty(crossReference.GetCrossReferenceData.SearchTagName("M0030"));
        }

        [Fact]
        public void CharacterDisplay_WithItsQuotedText_CrossReferencesItsStartUpRegister()
        {
            UseTestPLC();
            var symbols = new SymbolTable(1);
            // The instruction is built on its own at point (0, 0), without being placed on a
            // ladder.
            var display = new WindLDR.DataClasses.Instructions.AdvancedInstructions.CharacterDisplay(new Point(0, 0));
            // The quotes are part of the operand text.
            display.SetOperand(1, new OperandStruct(EnumOperandFieldType.QUOTED_STRING, false, "\"ABC\""));
            display.SetOperand(2, new OperandStruct(EnumOperandFieldType.AllocationNumberType, false, "D0100"));

            // Returns the cross-reference entries this single element contributes.
            ICrossReferenceInformation uses = display.ProcessRungElement(symbols);

            // The start-up register spans eight words.
            Assert.Equal(8, uses.Count);
        }
        /// <summary>
        /// Writes the instruction set, instruction list, cursor and icon files for four coils and
        /// reloads them, then changes the placed coil's device through the property sheet, once
        /// with a valid device and once with one out of range.
        /// </summary>
        [Fact]
        public void Output_DeviceChangedThroughItsPropertySheet_RungShowsTheNewDevice_AndABadDeviceIsRefused()
        {
            UseTestPLC();
            // OUT and the coils its Type list offers (OUTN, SET, RST) are the PLC's instructions.
            string ids = string.Empty, list = string.Empty, cursors = string.Empty;
            foreach (var coil in new[] { Tuple.Create("OUT", 1003, CursorTypes.OUT), Tuple.Create("OUTN", 1004, CursorTypes.OUTN),
                Tuple.Create("SET", 1007, CursorTypes.SET), Tuple.Create("RST", 1008, CursorTypes.RST) })
            {
                // Each coil adds a row to three files: its id to the PLC's set, its full
                // description tying id, name and cursor id, and its cursor name.
                ids += "<PLCInstructions><InstructionId>" + coil.Item2 + "</InstructionId></PLCInstructions>";
                list += "<Instruction><InstructionId>" + coil.Item2 + "</InstructionId><InstructionName>" + coil.Item1 + "</InstructionName><InstructionType>Basic</InstructionType>" +
                    "<InstructionCategory>Basic</InstructionCategory><ToolTip /><ShowInToolBar>true</ShowInToolBar><CursorId>" + coil.Item3 +
                    "</CursorId><IconId>1</IconId><MnemonicSymbol>" + coil.Item1 + "</MnemonicSymbol><SymbolName>" + coil.Item1 + "</SymbolName><HelpID></HelpID></Instruction>";
                cursors += "<Cursor><CursorId>" + coil.Item3 + "</CursorId><CursorName>" + coil.Item1 + "</CursorName></Cursor>";
            }
            string instructions = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigurationData", "Instructions");
            Directory.CreateDirectory(instructions);
            File.WriteAllText(Path.Combine(instructions, GlobalFunctions.PLCInstructionSetFileName), "<DSPLCInstructions>" + ids + "</DSPLCInstructions>");
            File.WriteAllText(Path.Combine(instructions, "Instructions.xml"), "<DSInstructionList>" + list + "</DSInstructionList>");
            File.WriteAllText(Path.Combine(instructions, "Cursor.xml"), "<DSCursorSet>" + cursors + "</DSCursorSet>");
            // A single icon row with id 1, the IconId every instruction row names.
            File.WriteAllText(Path.Combine(instructions, "Icon.xml"), "<DSIconList><Icon><IconId>1</IconId><IconName>Basic.ico</IconName></Icon></DSIconList>");
            // Called after the files are written, so the instruction data is read again from them.
            ConfigurationManager.Instance.ResetInstructionDataForLanguageChange();
            var tags = new TagProvider();
            var symbols = new SymbolTable(-1);
            tags.AddSymbolTable(symbols);
            var ladder = new Ladder();
            IScreenManager screens = NewLadderScreen(tags, ladder);
            screens.InsertRung(-1);
            PlaceInstruction(screens, ladder, 0, CursorTypes.OUT, "M0010");
            // The coil is captured before the edit; the handler below reuses its start position to
            // find its cell.
            IRungElement output = ladder.GetRung(0).GetRungElement(2);

            // The main form's handler puts the sheet's operands back on the selected cell.
            var handler = new LDRPropertySheetHandler();
            // The delegate adds the sheet's operands back at the coil's screen point, passing true
            // as the last argument where PlaceInstruction passes false.
            handler.GetSymbolReference = (operands, instructionId, dataType) => screens.AddRungElement(-1,
                CoordinatesConverstion.GetScreenPointFromLogicalPoint(ladder, 0, output.GetStartPosition(0)),
                GlobalFunctions.GetCoilTypeFromCursorID(instructionId), operands, dataType, true);
            handler.AfterPropertyUpdationCompleted += (sender, e) => { };
            handler.UpdateRungElementForPropertySheet += (sender, e) => { };
            // The sheet's first operand is exposed as the property TagName_0, found through
            // TypeDescriptor the way a PropertyGrid finds it.
            LDRPropertyGridItem sheet = handler.GetPropertiesOfSelectedInstruction(output, tags, symbols, ladder);
            // Setting the property runs the handler, whose delegate rewrites the coil with M0020.
            System.ComponentModel.TypeDescriptor.GetProperties(sheet)["TagName_0"].SetValue(sheet, "M0020");

            Assert.Equal("M0020", ladder.GetRung(0).GetRungElement(2).GetOperand(0).AllocationNumber);

            // A device past the PLC's internal relays (M0000 to M0077) is refused with an error, which is closed
            // as the user closes it; the rung keeps its device.
            var errors = new List<string>();
            // A WinForms Timer ticks on this thread's message loop; the modal error box runs its
            // own loop, so the tick fires while SetValue is still waiting and closes the box.
            using (var closer = new Timer { Interval = 200 })
            {
                closer.Tick += (sender, e) =>
                {
                    // OpenForms is copied first because closing a form changes that collection
                    // during the loop.
                    foreach (Form box in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        errors.Add(box.Text);
                        box.Close();
                    }
                };
                closer.Start();
                System.ComponentModel.TypeDescriptor.GetProperties(sheet)["TagName_0"].SetValue(sheet, "M0100");
            }
            // A caption was recorded, so at least one box was shown.
            Assert.NotEmpty(errors);
            // M0100 is past the internal relays' end of 77, so the coil keeps M0020.
            Assert.Equal("M0020", ladder.GetRung(0).GetRungElement(2).GetOperand(0).AllocationNumber);
        }
    }
}

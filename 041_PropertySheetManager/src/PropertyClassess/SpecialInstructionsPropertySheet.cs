/*
 * Builds and saves the property grid for a group of special instructions: ENCO8/16/32, CAN1RW, the
 * PULS/PLUSE/PWM/RAMP family, MovR and PTOsp. InitPropertySheetGroupDisplayData sets the operand
 * category labels, and CreateProperties adds rows only for those labels, so it must run first.
 * SetPropertyDefValuesAndControls copies the rung's operands and parameter data into grid values
 * and text boxes. UpdateAddRungElement checks the edited rows, registers their symbols, rebuilds
 * symbolRefSource and passes it on. The static lastCursorId is shared by every sheet and decides
 * whether parameter data is read from the rung or replaced by defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using PropertySheetManager.Control;

namespace PropertySheetManager.PropertyClassess
{
    using Control = System.Windows.Forms.Control;

    public class SpecialInstructionsPropertySheet : LDRPropertySheetBase
    {
        /// <summary>
        /// Command ID of the instruction whose parameter data was loaded last, or 0 if none has
        /// been. Because it is static, it carries over from one sheet to the next.
        /// CreateCommunicationData compares it with commandID to choose between rung data and
        /// defaults.
        /// </summary>
        private static int lastCursorId;

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        private List<string> communicationData = new List<string>();

        /// <summary>
        /// Parameter values passed to GetSymbolRefMacroInstruct when the rung is updated.
        /// CreateCommunicationData replaces the whole array each time it runs.
        /// </summary>
        private string[] communicationDataArr = new string[1];

        public SpecialInstructionsPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable, MLResourceIDs.ResourceSpecialInstructionsPropertySheet)
        {
            int operands = RungElement.GetNoOfOperands();

            // Grid row i edits rung operand i + 1, so the first operand is not counted: an element
            // with 4 operands gets 3 rows. Operand 0 is read only as the Output choice.
            noOfEditableOperands = operands - 1;
        }

        /// <summary>
        /// Gives each operand row index its S/D heading. CreateProperties adds rows only for the
        /// indexes listed here, so CAN1RW gets four rows, the ENCO forms three, the pulse family
        /// one, and MovR/PTOsp none.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            switch (commandID)
            {
                case (int)EnumInstructionName.CAN1RW: //CAN1RW
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
                    mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;
                case (int)EnumInstructionName.ENCO8:
                case (int)EnumInstructionName.ENCO16:
                case (int)EnumInstructionName.ENCO32:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;
                case CursorTypes.PULS:
                case (int)EnumInstructionName.PLUSE:
                case CursorTypes.PWM:
                case CursorTypes.RAMP:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    break;
            }
        }

        /// <summary>
        /// Lists the instructions shown in the instruction-type drop-down, so a user can switch
        /// only to another member of the same family. The three ENCO forms share one list and the
        /// four pulse forms share another.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch (commandID)
            {
                case (int)EnumInstructionName.ENCO8:
                case (int)EnumInstructionName.ENCO16:
                case (int)EnumInstructionName.ENCO32:
                    SetDropDownInstructionItems((int)EnumInstructionName.ENCO8, (int)EnumInstructionName.ENCO16, (int)EnumInstructionName.ENCO32);
                    break;
                case (int)EnumInstructionName.CAN1RW:
                    SetDropDownInstructionItems((int)EnumInstructionName.CAN1RW);
                    break;
                case (int)EnumInstructionName.PTOsp:
                    SetDropDownInstructionItems((int)EnumInstructionName.PTOsp);
                    break;
                case (int)EnumInstructionName.MovR:
                    SetDropDownInstructionItems((int)EnumInstructionName.MovR);
                    break;
                case CursorTypes.PULS:
                case (int)EnumInstructionName.PLUSE:
                case CursorTypes.PWM:
                case CursorTypes.RAMP:
                    SetDropDownInstructionItems((int)EnumInstructionName.PLUSE, CursorTypes.PULS,
                        CursorTypes.PWM, CursorTypes.RAMP);
                    break;
            }
        }

        /// <summary>
        /// Sets totalProperties for each family. Commands not listed here keep whatever
        /// totalProperties already holds.
        /// </summary>
        public override void SetPropertyCount()
        {
            switch (commandID)
            {
                case (int)EnumInstructionName.CAN1RW:
                    totalProperties = 15;
                    break;
                case (int)EnumInstructionName.ENCO8:
                case (int)EnumInstructionName.ENCO16:
                case (int)EnumInstructionName.ENCO32:
                    totalProperties = 12;
                    break;
                case CursorTypes.PULS:
                case (int)EnumInstructionName.PLUSE:
                case CursorTypes.PWM:
                case CursorTypes.RAMP:
                    totalProperties = 5;
                    break;
                case (int)EnumInstructionName.MovR:
                case (int)EnumInstructionName.PTOsp:
                    totalProperties = 1;
                    break;
            }
        }

        public override void CreateProperties()
        {
            // Puts the basic-setting category ahead of the device-setting category.
            SetCategoryDisplayOrder(2, new List<string>()
            {
                categoryBasicSetting, catetgoryDeviceSetting
            });

            // MovR and PTOsp are edited only through the Parameters dialog button, so they get no
            // instruction type, output or operand rows.
            if (EditOnlyWithDialogBox())
            {
                AddProperty("OperationType", "PARAMETERS_01", "Parameters", typeof(LDRTextBoxWithButton), false, true);
                return;
            }

            AddInstTypeProperty();

            // Only the ENCO forms and CAN1RW have an Output choice, and it is stored in operand 0.
            if (commandID == (int)EnumInstructionName.ENCO8 || commandID == (int)EnumInstructionName.ENCO16 || commandID == (int)EnumInstructionName.ENCO32 || commandID == (int)EnumInstructionName.CAN1RW)
            {
                AddProperty("Output", "OUTPUT_0", "Output", typeof(RepeatResultDropDown));
            }

            AddProperty("OperationType", "CONTROLREGSETTING_01", "Control Register Settings", typeof(LDRTextBoxWithButton), false, true);

            // Each labelled row becomes an expandable property keyed by its row index. The tag
            // name is the parent, and the device address and comment are its children, for example
            // TagName_2, DeviceAddress_2 and Comment_2.
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string categoryTag = string.Empty;
                // TryGetValue leaves categoryTag null for an index with no label, and the check
                // below treats null the same as empty, so no row is added.
                mapCategory.TryGetValue(i, out categoryTag);

                if (!string.IsNullOrEmpty(categoryTag))
                {
                    //Creation

                    LDRExpandedProperty ldrExpandedProperty = new LDRExpandedProperty(propertyInfo);

                    String tagName = "TagName_" + i.ToString();

                    GridProperty parentTagProperty = AddTagNameAsParentProperty(tagName, categoryTag, ldrExpandedProperty, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);

                    ldrExpandedProperty.AddParentProperty(parentTagProperty);

                    string deviceAddress = "DeviceAddress_" + i.ToString();
                    ldrExpandedProperty.AddChildProperty(AddDeviceAddressProperty(deviceAddress, categoryTag));

                    string comment = "Comment_" + i.ToString();
                    ldrExpandedProperty.AddChildProperty(AddCommentProperty(comment, categoryTag));
                }
            }
        }

        /// <summary>
        /// True only for MovR and PTOsp, the two instructions without in-grid operand rows.
        /// </summary>
        private bool EditOnlyWithDialogBox()
        {
            bool value = false;
            switch (commandID)
            {
                case (int)EnumInstructionName.MovR:
                case (int)EnumInstructionName.PTOsp:
                    value = true;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Copies rung data into mapPropertyValue and builds the per-row text box controls that are
        /// stored in mapColControls.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            String currentProperty;
            string operandAllocationValue = string.Empty;
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                mapPropertyValue["OperationType"] = string.Empty;
            }

            // Every family that has operand rows loads communicationDataArr from the rung or from
            // defaults. The output families also rebuild their Output list.
            switch (commandID)
            {
                case CursorTypes.PULS:
                case (int)EnumInstructionName.PLUSE:
                case CursorTypes.PWM:
                case CursorTypes.RAMP:
                {
                        CreateCommunicationData();
                        break;
                }
                case (int)EnumInstructionName.ENCO8:
                case (int)EnumInstructionName.ENCO16:
                case (int)EnumInstructionName.ENCO32:
                case (int)EnumInstructionName.CAN1RW:
                {
                        CreateCommunicationData();

                        // FillOutputs fills a temporary ComboBox for this command. Its items are
                        // then copied as strings into ListOfRepeatResult, replacing the previous
                        // list.
                        propertyInfo.ListOfRepeatResult.Clear();
                        ComboBox comboBoxOutput = new ComboBox();
                        HelperFunctions.FillOutputs(comboBoxOutput, commandID, true);
                        foreach (var item in comboBoxOutput.Items)
                        {
                            propertyInfo.ListOfRepeatResult.Add(item.ToString());
                        }

                        // Operand 0 holds a 1-based output number, so an allocation number of 2
                        // selects Items[1]. A number larger than the item count leaves Output
                        // empty, and UpdateAddRungElement later replaces an empty Output with the
                        // first item.
                        var outPut = int.Parse(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)));
                        if (comboBoxOutput.Items.Count >= outPut)
                        {
                            mapPropertyValue["Output"] = comboBoxOutput.Items[outPut - 1].ToString();
                        }
                        else
                        {
                            mapPropertyValue["Output"] = string.Empty;
                        }
                        break; 
                }
            }

            // Builds one control list per row, in the order device address, tag name, comment, and
            // stores it in mapColControls under the row index.
            for (int index = 0; index < noOfEditableOperands; index++)
            {
                List<Control> ctrlList = new List<Control>();
                currentProperty = "DeviceAddress_" + index.ToString();
                operandAllocationValue = RungElement.GetOperand(index + 1).AllocationNumber;
                // An address that starts with U and is longer than one character is not shown in
                // the device address box. The tag name for that row then comes only from the
                // symbol table lookup below.
                if (operandAllocationValue.Length > 1 && operandAllocationValue.Substring(0, 1).Equals("U"))
                {
                    operandAllocationValue = string.Empty;
                }
                CreateTextBoxControlAndSetPropertyValue(currentProperty, operandAllocationValue, ctrlList);

                var tagName = SymbolTable.GetTagName(RungElement.GetOperand(index + 1).AllocationNumber);
                currentProperty = "TagName_" + index.ToString();
                // When the address has no symbol, the tag name box falls back to the address shown
                // above, so a plain address appears in both boxes. A blanked U address leaves both
                // boxes empty.
                tagName = tagName == string.Empty ? operandAllocationValue : tagName;
                CreateTextBoxControlAndSetPropertyValue(currentProperty, tagName, ctrlList);

                // The comment is looked up by the value just stored under this row's TagName_ key,
                // not by the raw operand address.
                var comment = symbolTable.GetComment(mapPropertyValue[currentProperty].ToString());
                currentProperty = "Comment_" + index.ToString();

                CreateTextBoxControlAndSetPropertyValue(currentProperty, comment, ctrlList);


                mapColControls.Add(index, ctrlList);
            }
        }

        /// <summary>
        /// Reloads the parameter data from the rung only when no command has been recorded yet or
        /// it matches the last one. When no data was read, it uses fixed defaults for each
        /// instruction.
        /// </summary>
        private void CreateCommunicationData()
        {
            // The array is reset first. If the rung read below is skipped, the one-element array
            // is then replaced by the defaults branch.
            communicationDataArr = new string[1];
            // Example: when lastCursorId holds PWM's ID, a RAMP sheet skips this read, because the
            // IDs differ and neither is 0, and it takes the five RAMP defaults instead. A second
            // RAMP sheet opened afterwards does read the rung.
            if ((lastCursorId == 0) || (lastCursorId == commandID))
            {
                int length = RungElement.GetCommunicationDataItemsInContainer();
                communicationDataArr = new string[length];
                for (int value = 0; value < length; value++)
                {
                    communicationDataArr[value] = RungElement.GetCommunicationData(value);
                }

                // Recording the command here makes the defaults check below false unless the rung
                // returned no items.
                lastCursorId = commandID;
            }

            // A rung with no parameter data, or data not read from the rung, gets the defaults.
            if (communicationDataArr.Length == 0 || lastCursorId != commandID)
            {
                // Array sizes differ by family: six items for PULS/PLUSE, ENCO8 and ENCO16, nine
                // for ENCO32 and PWM, and five for CAN1RW and RAMP. In each set the last two items
                // start empty, except the five-item set, where only the last one does.
                switch (commandID)
                {
                    case CursorTypes.PULS:
                    case (int)EnumInstructionName.PLUSE:
                        // Each case fills the array with defaults when no stored parameter values
                        // were read from the rung.
                        communicationDataArr = new string[6];
                        // start
                        communicationDataArr[0] = "0";
                        // ini frequ 
                        communicationDataArr[1] = "100";
                        // acc
                        communicationDataArr[2] = "0";
                        // acc addr
                        communicationDataArr[3] = "100000000";
                        // ini frequ W
                        communicationDataArr[4] = string.Empty;
                        // acc addr W
                        communicationDataArr[5] = string.Empty;

                        break;
                    case (int)EnumInstructionName.ENCO8:
                        communicationDataArr = new string[6];
                        // start
                        communicationDataArr[0] = "0";
                        // duty
                        communicationDataArr[2] = "100";
                        // cycle
                        communicationDataArr[1] = "0";
                        // cycle add
                        communicationDataArr[3] = "100000000";
                        // duty w
                        communicationDataArr[4] = string.Empty;
                        // cycle w
                        communicationDataArr[5] = string.Empty;

                        break;
                    case (int)EnumInstructionName.ENCO16:
                        communicationDataArr = new string[6];
                        communicationDataArr[0] = "100";
                        communicationDataArr[1] = "50";
                        communicationDataArr[2] = "0";
                        communicationDataArr[3] = "100000000";
                        communicationDataArr[4] = string.Empty;
                        communicationDataArr[5] = string.Empty;

                        break;
                    case (int)EnumInstructionName.ENCO32:
                    case CursorTypes.PWM:
                        communicationDataArr = new string[9];
                        // start
                        communicationDataArr[0] = "0";

                        // ini frequ 
                        communicationDataArr[1] = "100";
                        // max frequ
                        communicationDataArr[2] = "100";
                        // res frequ 
                        communicationDataArr[3] = "100";
                        // acc
                        communicationDataArr[4] = "0";
                        // dec
                        communicationDataArr[5] = "0";
                        // acc addr
                        communicationDataArr[6] = "100000000";

                        // ini frequ W
                        communicationDataArr[7] = string.Empty;
                        // acc addr W
                        communicationDataArr[8] = string.Empty;

                        break;
                    case (int)EnumInstructionName.CAN1RW:
                    case CursorTypes.RAMP:
                        // start
                        communicationDataArr = new string[5];
                        communicationDataArr[0] = "0";

                        // offset
                        communicationDataArr[1] = "100";

                        // reset
                        communicationDataArr[2] = "0";

                        // reset W
                        communicationDataArr[3] = "100";

                        // offset W
                        communicationDataArr[4] = string.Empty;

                        break;


                }


                // Records this command, so the next sheet for the same instruction reads its rung
                // instead of using these defaults.
                lastCursorId = commandID;
            }
        }

        /// <summary>
        /// Writes the edited grid to the rung element and returns true on success. It returns false
        /// if the instruction is not valid for the PLC, a tag is unregistered, an operand fails
        /// validation, a D1 address is not a multiple of 10, or any exception occurs.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            try
            {
                EnumDataTypes enumDataTypes = EnumDataTypes.NoDataType;

                // This check comes before any change, so an invalid instruction leaves the
                // existing symbol references in place.
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string errorMessage = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string caption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                switch (commandID)
                {
                    case CursorTypes.PULS:
                    case (int)EnumInstructionName.PLUSE:
                    case CursorTypes.PWM:
                    case CursorTypes.RAMP:
                        {
                        CreateCommunicationData();
                        break;
                    }
                    case (int)EnumInstructionName.ENCO8:
                    case (int)EnumInstructionName.ENCO16:
                    case (int)EnumInstructionName.ENCO32:
                    case (int)EnumInstructionName.CAN1RW:
                        {
                        CreateCommunicationData();
                        enumDataTypes = EnumDataTypes.NoDataType;

                        propertyInfo.ListOfRepeatResult.Clear();
                        ComboBox comboBoxOutput = new ComboBox();
                        HelperFunctions.FillOutputs(comboBoxOutput, commandID, true);
                        foreach (var item in comboBoxOutput.Items)
                        {
                            propertyInfo.ListOfRepeatResult.Add(item.ToString());
                        }

                        // An empty Output falls back to the first list item and is written back,
                        // so MapOperandProperty below reads a non-empty string.
                        string strResult = mapPropertyValue["Output"].ToString();
                        if (string.IsNullOrEmpty(strResult))
                        {
                            strResult = comboBoxOutput.Items[0].ToString();
                            mapPropertyValue["Output"] = strResult;
                        }

                        // On an FT1A PLC, an ENCO32 output whose text begins with 3 or 4 is
                        // replaced by the first list item. Each break leaves the switch, and
                        // MapOperandProperty then reads the replaced value from mapPropertyValue.
                        if (commandID == (int)EnumInstructionName.ENCO32)
                        {
                            if ((strResult[0].ToString() == "3") && (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)))
                            {
                                mapPropertyValue["Output"] = comboBoxOutput.Items[0].ToString();
                                break;
                            }
                        }
                        if (commandID == (int)EnumInstructionName.ENCO32)
                        {
                            if ((strResult[0].ToString() == "4") && (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType)))
                            {
                                mapPropertyValue["Output"] = comboBoxOutput.Items[0].ToString();
                                break;
                            }
                        }
                        break;
                    }
                }
                OperandStruct operandStruct = new OperandStruct();

                // The old symbol references are released, and the list restarts from the entry
                // AddEmptyOperandStruct adds for this command. The new operands are then appended,
                // so each update rebuilds symbolRefSource from scratch.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                symbolRefSource.Clear();
                HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);

                // For the output families, this appends operand 0, the Output number, before any
                // row operands are added.
                MapOperandProperty(operandStruct);

                // Collects the tag names of rows already processed, so that a tag repeated in a
                // later row can be detected.
                List<string> ListOfTagNames = new List<string>(noOfEditableOperands);

                // When deleting, only the comment has to be refreshed , no further comment has to be add
                int indexOfComment = -1;
                // When the property just edited is a comment, its row index is taken from the
                // name, so Comment_2 gives 2. Otherwise the index stays -1 and the repeated-tag
                // handling below is skipped.
                if (currentPropertyName.Contains("Comment_"))
                {
                    indexOfComment = Int32.Parse(currentPropertyName.Substring("Comment_".Length));
                }

                for (int index = 0; index < noOfEditableOperands; index++)
                {
                    // Reads each row's three text boxes back by row index and name. The casts
                    // assume they are TextBoxX controls.
                    TextBoxX tagNameTB = (TextBoxX)GetControlForName(index, "TagName_" + index.ToString());
                    TextBoxX deviceAddressTB = (TextBoxX)GetControlForName(index, "DeviceAddress_" + index.ToString());
                    TextBoxX commentTB = (TextBoxX)GetControlForName(index, "Comment_" + index.ToString());

                    // Refreshing The Prop Value With Text User Orignally Entered.
                    string Comment = commentTB.Text;

                    // The typed comment is saved before txtTagNameTextChanged runs and written
                    // back after it, so anything that call puts in the comment box is discarded.
                    txtTagNameTextChanged(index);

                    // fix for WI-4887
                    commentTB.Text = Comment;

                    // A row with no tag name adds a blank operand, so every row still adds one
                    // entry to symbolRefSource.
                    if (string.IsNullOrEmpty(tagNameTB.Text)) // symbol not entered
                    {
                        AddBlankOperandProperty(ref symbolRefSource);
                    }
                    else
                    {
                        // when deleting, comment updates are done by found symbol
                        ISymbol foundSymbol = null;

                        // Handles a tag that repeats while a comment is being edited. Example:
                        // rows 0 and 2 both use tag X and Comment_0 is edited. Row 0 stores the
                        // new comment into X further down, so row 2, which comes after the edited
                        // row, then shows X's comment. Setting the flag asks for the sheet to be
                        // refreshed.
                        if ((indexOfComment != -1) && ListOfTagNames.Contains(tagNameTB.Text))
                        {
                            // The edited row and rows before it keep their typed text. If
                            // Comment_2 had been edited in the example, row 2's new text would be
                            // stored into X instead.
                            if (index > indexOfComment)
                            {
                                foundSymbol = symbolTable.GetSymbolFromTagName(tagNameTB.Text);
                                Comment = commentTB.Text = foundSymbol.GetComment();
                            }

                            canUpdatePropertySheetForComment = true;
                        }

                        ListOfTagNames.Add(tagNameTB.Text);

                        // Stops the update when a tag is unregistered. Rows before this one have
                        // already been added to the symbol table and to symbolRefSource.
                        if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, tagNameTB))
                        {
                            return false;
                        }

                        HelperFunctions.FormatConstantValue(isTagSymbol, tagNameTB, deviceAddressTB, enumDataTypes);

                        string allocationNumber = deviceAddressTB.Text;

                        // Operands are numbered from 1 for validation, matching the rung operand
                        // index used when the row was loaded.
                        TagOperand tagOperand =
                            HelperFunctions.GetTagOperand(commandID,
                                                  enumDataTypes,
                                                  symbolTable,
                                                  index + 1, allocationNumber, false, -1, tagNameTB);

                        if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), enumDataTypes, tagOperand))
                        {
                            return false;
                        }

                        // destinationTag is built with no data type and is used only by the
                        // multiple-of-10 checks below.
                        TagOperand destinationTag = HelperFunctions.GetTagOperand(commandID,
                                                  EnumDataTypes.NoDataType,
                                                  symbolTable,
                                                  index + 1, allocationNumber, false, -1, tagNameTB);
                        TagOperand sourceTag = HelperFunctions.GetTagOperand(commandID,
                                              EnumDataTypes.NoDataType,
                                              symbolTable,
                                              3, allocationNumber, false, -1, tagNameTB);


                       
                                    // The D1 row is operand 3 for the ENCO forms and operand 4 for
                                    // CAN1RW, matching their category labels. If D1 is typed as a
                                    // direct address, its value must be divisible by 10; otherwise
                                    // error 16 is shown and the tag text is selected.
                                    if (commandID.Equals((int)EnumInstructionName.ENCO8) || commandID.Equals((int)EnumInstructionName.ENCO16) || commandID.Equals((int)EnumInstructionName.ENCO32))
                                    {
                                        if (tagOperand.OperandNumber.Equals(3) && GlobalFunctions.IsValidAllocationNumber(tagNameTB.Text) && !CheckForPulsRampPwmLeastDigitAllocationForD1(destinationTag))
                                        {
                                            HelperFunctions.ShowError(16, string.Empty, string.Empty);
                                            tagNameTB.Focus();
                                            tagNameTB.SelectAll();
                                            return false;

                                        }

                                    }
                        if (commandID.Equals((int)EnumInstructionName.CAN1RW))
                                {
                                    if (tagOperand.OperandNumber.Equals(4) && GlobalFunctions.IsValidAllocationNumber(tagNameTB.Text) && !CheckForPulsRampPwmLeastDigitAllocationForD1(destinationTag))
                                    {
                                            HelperFunctions.ShowError(16, string.Empty, string.Empty);
                                            tagNameTB.Focus();
                                            tagNameTB.SelectAll();
                                            return false;
                                    }
                                }

                        // When no address was typed, the address is taken from the symbol table
                        // entry for the trimmed tag name.
                        if (allocationNumber.Equals(string.Empty))
                        {
                            allocationNumber = symbolTable.GetAllocationNumber(tagNameTB.Text.Trim());
                        }



                        // A direct address is registered through tagManager as a numeric symbol. A
                        // tag symbol is found or created, marked as used and given the row's
                        // comment, which is how an edited comment reaches the symbol table.
                        if (!isTagSymbol)
                        {
                            tagManager.AddNewSymbol(-1, tagNameTB.Text, string.Empty, allocationNumber,
                                true, 2, EnumOperandFieldType.Numeric);
                        }
                        else
                        {
                            foundSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagNameTB.Text, allocationNumber, Comment);

                            if (foundSymbol != null)
                            {
                                foundSymbol.GetSymbolId();
                                foundSymbol.SetIsUsed(true);
                                // obtain symbol from the symbol table to retrieve the SymbolID. IL-630
                                foundSymbol.SetComment(Comment);
                            }
                        }

                        // Operand entries are appended only when GetSymbolRef is assigned.
                        if (GetSymbolRef != null)
                        {
                            operandStruct = FillOperand(!isTagSymbol, false);
                            operandStruct.EnumOperandFieldType = isTagSymbol ? EnumOperandFieldType.TagName : EnumOperandFieldType.Numeric;

                            // An address starting with U is stored as a tag-name operand, even
                            // when it was typed as a direct address.
                            if (allocationNumber.Length > 1)
                            {
                                if (allocationNumber.Substring(0, 1).Equals("U"))
                                {
                                    operandStruct.EnumOperandFieldType = EnumOperandFieldType.TagName;
                                }

                            }

                            operandStruct.AllocationNumber = allocationNumber;

                            symbolRefSource.Add(operandStruct);
                        }
                    }
                }
                // The eight families that have parameter data pass communicationDataArr along with
                // the operands. MovR and PTOsp go through GetSymbolRef with the data type, which
                // stays NoDataType here.
                switch (commandID)
                {

                    case (int)EnumInstructionName.ENCO8:
                    case (int)EnumInstructionName.ENCO16:
                    case (int)EnumInstructionName.ENCO32:
                    case (int)EnumInstructionName.CAN1RW:
                    case CursorTypes.PULS:
                    case (int)EnumInstructionName.PLUSE:
                    case CursorTypes.PWM:
                    case CursorTypes.RAMP:
                        GetSymbolRefMacroInstruct(symbolRefSource, commandID, communicationDataArr);
                        break;
                    default:
                        GetSymbolRef(symbolRefSource, commandID, enumDataTypes);
                        break;
                }
            }

            catch (Exception ex)
            {
                // Any exception during the update, such as a failed parse or cast, is shown in a
                // message box and reported as a failed update.
                MessageBox.Show(ex.Message, XMLResourceManager.Default.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Checks that the address's numeric value is a multiple of 10: 120 leaves remainder 0 and
        /// passes, while 125 leaves 5 and fails. A negative value with a nonzero remainder also
        /// fails, because Math.DivRem keeps the sign of the dividend.
        /// </summary>
        bool CheckForPulsRampPwmLeastDigitAllocationForD1(TagOperand destinationTag)
        {
            int remainder;
            Math.DivRem(GlobalFunctions.GetAllocationNumberValue(destinationTag.AllocationNumber), 10, out remainder);
            if (remainder == 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Adds operand 0 for the output families, using only the first character of the Output
        /// text as its allocation number, so an Output starting with 3 gives 3. Other commands add
        /// nothing.
        /// </summary>
        private void MapOperandProperty(OperandStruct operandStruct)
        {
            switch (commandID)
            {
                case (int)EnumInstructionName.ENCO8:
                case (int)EnumInstructionName.ENCO16:
                case (int)EnumInstructionName.ENCO32:
                case (int)EnumInstructionName.CAN1RW:
                    {
                        operandStruct = new OperandStruct();
                        string strOutput = mapPropertyValue["Output"].ToString();
                        operandStruct.AllocationNumber = strOutput[0].ToString();
                        operandStruct.EnumOperandFieldType = EnumOperandFieldType.Output;
                        symbolRefSource.Add(operandStruct);
                        break;
                    }
            }
        }

        /// <summary>
        /// Creates a fresh operand entry for one row. RepeatFlag is set only when requested, and
        /// isNumeric chooses Numeric rather than TagName as the field type.
        /// </summary>
        private OperandStruct FillOperand(bool isNumeric, bool RepeatFlag)
        {
            OperandStruct operandStruct = new OperandStruct();
            if (RepeatFlag)
            {
                operandStruct.RepeatFlag = true;
            }
            operandStruct.EnumOperandFieldType = isNumeric ? EnumOperandFieldType.Numeric : EnumOperandFieldType.TagName;

            return operandStruct;
        }

        /// <summary>
        ///  whether property sheet is updated for comment
        /// </summary>
        /// <returns> returns true if the property sheet can be refresh .</returns>
        public override bool CanRefreshPropertySheetForComment()
        {
            // This class only ever sets the flag to true, in UpdateAddRungElement, when an edited
            // comment belongs to a tag that also appears in another row.
            return canUpdatePropertySheetForComment;
        }
    }  
}

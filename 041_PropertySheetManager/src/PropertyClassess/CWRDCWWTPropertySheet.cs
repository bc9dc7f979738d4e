/*
 * Drives the property grid for the CWRD/CWWT instruction and writes the edited values back as an
 * ordered operand list. The rung operands are laid out as follows: operand 0 is the comm port with
 * its input condition, 1 is Input, 2 is Local DR, 3 is the repeat count, 4 is Remote DR, 5 is
 * Output and 6 is Status DR. InitPropertySheetGroupDisplayData fills mapCategory with four labels,
 * and the other steps rely on them. CreateProperties builds one tag/address/comment group per
 * label. SetPropertyDefValuesAndControls loads operand values into mapPropertyValue and registers
 * each group's controls in mapColControls. UpdateAddRungElement rebuilds symbolRefSource in
 * operand order, 0 upward, from those controls and values, then passes it to GetSymbolRef.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PropertySheetManager.Control;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using ITagProvider = WindLDR.CommonInterfaces.TagManager.ITagProvider;
using ISymbolTable = WindLDR.CommonInterfaces.TagManager.ISymbolTable;
using ISymbol = WindLDR.CommonInterfaces.TagManager.ISymbol;
using IRungElement = WindLDR.CommonInterfaces.RungManagement.IRungElement;
using ILadder = WindLDR.CommonInterfaces.RungManagement.ILadder;
using WindLDR.CommonClasses;

namespace PropertySheetManager.PropertyClassess
{
    public class CWRDCWWTPropertySheet : LDRPropertySheetBase
    {
        #region Variables

        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Holds the tag names already processed during the current UpdateAddRungElement pass,
        /// despite its name. A repeated name is how a duplicate tag is detected for comment
        /// syncing.
        /// </summary>
        private List<string> deviceAddressList = new List<string>();
        /// <summary>
        /// Holds the category index parsed from a Comment_N property being edited, or -1 when the
        /// edited property is not a comment.
        /// </summary>
        private int currentOperandNumber = -1;

        #endregion

        #region Constructor

        public CWRDCWWTPropertySheet(IRungElement element, 
            ITagProvider tagManagerProvider, ISymbolTable symbolTable, 
            ILadder ladder)
            : base(element, tagManagerProvider, symbolTable, ladder, 7)
        {
        }
        #endregion

        #region Public Methods
        public override void InitPropertySheetGroupDisplayData()
        {
            // The labels are added only for this command ID. For any other ID mapCategory stays
            // empty, so CreateProperties and SetPropertyDefValuesAndControls skip every operand
            // row.
            if (commandID == ((int)ComponentConstants.INST_CONSTANT.INSTRUCTION_TYPE_14_CWRD_CWWT))
            {
                mapCategory.Add(0, XMLResourceManager.Default.GetMLString("LOCAL_DR_0", "Local DR"));
                mapCategory.Add(1, XMLResourceManager.Default.GetMLString("INPUT_0", "Input"));
                mapCategory.Add(2, XMLResourceManager.Default.GetMLString("OUTPUT_0", "Output"));
                mapCategory.Add(3, XMLResourceManager.Default.GetMLString("STATUS_DR_0", "Status DR"));
            }
        }
        public override void SetPropertyCount()
        {
            totalProperties = 17;
        }
        public override void CreateListOfInstructionDropDownItems()
        {
            if (commandID == ((int)ComponentConstants.INST_CONSTANT.INSTRUCTION_TYPE_14_CWRD_CWWT))
            {
                SetDropDownInstructionItems(new int[] { (int)ComponentConstants.INST_CONSTANT.INSTRUCTION_TYPE_14_CWRD_CWWT });
            }
        }
        public override void CreateProperties()
        {
            SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });
            CreateCustomProperties();

            string key;
            // The loop index is a category index, not an operand index. Only indices 0 to 3 have
            // labels, so every other index is skipped. Each labelled index gets a TagName_i parent
            // row with DeviceAddress_i and Comment_i children.
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string category = string.Empty;
                mapCategory.TryGetValue(i, out category);
                if (string.IsNullOrEmpty(category))
                    continue;

                LDRExpandedProperty expandedProperty = new LDRExpandedProperty(propertyInfo);
                key = "TagName_" + i.ToString();
                GridProperty tagProp = AddTagNameAsParentProperty(key, category, expandedProperty,
                                                    typeof(LDRTextBoxWithButton),
                                                     catetgoryDeviceSetting);

                expandedProperty.AddParentProperty(tagProp);

                key = "DeviceAddress_" + i.ToString();
                expandedProperty.AddChildProperty(AddDeviceAddressProperty(key, category));

                key = "Comment_" + i.ToString();
                expandedProperty.AddChildProperty(AddCommentProperty(key, category));
            }

            // The IntegerInput key holds the Remote DR value. SetPropertyDefValuesAndControls
            // loads it from operand 4, and case 4 of MapOperandsToPropertySheet writes it back.
            GridProperty gridProperty = AddProperty("IntegerInput", catetgoryDeviceSetting, "OBJECT_DR_0",
                                            "Remote DR", typeof(TextBoxControl));
            propertyInfo.Properties.Add(gridProperty);

            // Num Repeat
            AddRepeatCountTextBoxProperty("NUMOFREPEAT_0", "NumOfRepeat", false);
        }

        private void CreateCustomProperties()
        {
            // Port Numbers
            AddProperty("PortNo", "COMM_PORT_0", "Comm. Port",
                               typeof(DataTypeDropDownList));

            // Type
            AddProperty("OperationType", "INSTRUCTION_TYPE_0", "Instruction Type",
                              typeof(RepeatResultDropDown));
            // Action -ON OFF
            AddProperty("Value", "INPUT_CONDITION_0", "Input Condition",
                            typeof(InstructionDropDownList));
        }

        public override void SetPropertyDefValuesAndControls()
        {
            string deviceAddText = string.Empty;
            MapControlProperties();

            int j = 0;
            int index = 0;
            // Maps each category to its rung operand: Local DR (0) to operand 2, Input (1) to
            // operand 1, Output (2) to operand 5 and Status DR (3) to operand 6. The matching uses
            // StartsWith on the label text, and each later match overrides an earlier one.
            for (int i = 0; noOfEditableOperands != i; i++)
            {
                string category = string.Empty;
                mapCategory.TryGetValue(i, out category);
                if (string.IsNullOrEmpty(category))
                    continue;
                if (category.StartsWith(mapCategory[0].ToString()))
                    index = 2; //LocalDR
                if (category.StartsWith(mapCategory[1].ToString()))
                    index = 1; //INPUT
                if (category.StartsWith(mapCategory[2].ToString()))
                    index = 5; //OUTPUT
                if (category.StartsWith(mapCategory[3].ToString()))
                    index = 6; //STATUS DR
                SetPropertyValueByIndex(ref deviceAddText, i, index);
            }
            // The repeat count and Remote DR are plain values read directly from operands 3 and 4
            // rather than tag groups.
            mapPropertyValue["RepeatCountText"] = RungElement.GetOperand(3).AllocationNumber;

            mapPropertyValue["IntegerInput"] = RungElement.GetOperand(4).AllocationNumber;
        }
        /// <summary>
        /// Fills the address, tag name and comment text boxes of one category from rung operand
        /// mapIndex. The resulting controls are stored in mapColControls under the category index,
        /// where UpdateRungByPropertySheet later fetches them with GetControlForName. The ref
        /// parameter ends up holding the shown device address.
        /// </summary>
        private string SetPropertyValueByIndex(ref string deviceAddress, int index, int mapIndex)
        {
            List<System.Windows.Forms.Control> listOfCurrentControls = new List<System.Windows.Forms.Control>();

            string key = "DeviceAddress_" + index.ToString();

            deviceAddress = RungElement.GetOperand(mapIndex).AllocationNumber;
            // An allocation longer than one character that starts with "U" is shown with a blank
            // address. The tag name on the next lines is still looked up from the raw allocation.
            if (deviceAddress.Length > 1)
            {
                if (deviceAddress.Substring(0, 1).Equals("U"))
                {
                    deviceAddress = string.Empty;
                }
            }
            CreateTextBoxControlAndSetPropertyValue(key, deviceAddress, listOfCurrentControls);

            string tagName = SymbolTable.GetTagName(RungElement.GetOperand(mapIndex).AllocationNumber);

            key = "TagName_" + index.ToString();
            // When the symbol table has no tag for the allocation, the tag box falls back to the
            // shown device address.
            tagName = tagName == string.Empty ? deviceAddress : tagName;
            CreateTextBoxControlAndSetPropertyValue(key, tagName, listOfCurrentControls);

            // The comment is looked up by the tag name read back from mapPropertyValue under the
            // TagName key, not by the allocation number.
            string comment = symbolTable.GetComment(mapPropertyValue[key].ToString());
            key = "Comment_" + index.ToString();

            CreateTextBoxControlAndSetPropertyValue(key, comment, listOfCurrentControls);
            mapColControls.Add(index, listOfCurrentControls);
            return key;
        }

        /// <summary>
        /// maps control properties
        /// </summary>
        private void MapControlProperties()
        {
            FillComPorts();
            propertyInfo.ListOfRepeatResult.Clear();


            ComboBox drpRepeatResult = new ComboBox();
            drpRepeatResult.Items.Add(xmlResourceManager.GetMLString("WORD_READ_0"));
            drpRepeatResult.Items.Add(xmlResourceManager.GetMLString("WORD_WRITE_0"));

            foreach (object str in drpRepeatResult.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(str.ToString());
            }

            // Operand 2 carries the read/write direction. A WordRead field type selects the read
            // label, and any other type shows the write label.
            string type = RungElement.GetOperand(2).EnumOperandFieldType.ToString().Insert(4, " ");
            if (RungElement.GetOperand(2).EnumOperandFieldType == EnumOperandFieldType.WordRead)
            {
                mapPropertyValue["OperationType"] = xmlResourceManager.GetMLString("WORD_READ_0");
            }
            else
            {
                mapPropertyValue["OperationType"] = xmlResourceManager.GetMLString("WORD_WRITE_0");
            }

            propertyInfo.Instrutions.Clear();


            ComboBox drpInstruction = new ComboBox();
            drpInstruction.Items.Add(xmlResourceManager.GetMLString("SOT_0"));
            drpInstruction.Items.Add(xmlResourceManager.GetMLString("LEVEL_0"));

            foreach (object item in drpInstruction.Items)
            {
                // Each instruction label is stored with the value 1. An existing entry is cleared
                // just above, so repeated calls do not raise a duplicate-key error.
                propertyInfo.Instrutions.Add(item.ToString(), 1);
            }

            // Operand 0's field type picks the input condition: SOT shows the SOT label, and any
            // other type shows Level.
            if (RungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.SOT)
            {
                mapPropertyValue["Value"] = xmlResourceManager.GetMLString("SOT_0");

            }
            else
            {
                mapPropertyValue["Value"] = xmlResourceManager.GetMLString("LEVEL_0");
            }
        }
        /// <summary>
        /// Fill comport values.
        /// </summary>
        private void FillComPorts()
        {
            propertyInfo.ListOfDataTypes = AddAndSelectComPortItem(propertyInfo.ListOfDataTypes);
        }
        /// <summary>
        /// When property value changes in the grid, this function is called
        /// </summary>
        /// <param name="e">The e.</param>
        public override void HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            FillComPorts();

            // An empty port selection defaults to the first entry of the refreshed port list. This
            // requires that list to be non-empty.
            if (string.IsNullOrEmpty(mapPropertyValue["PortNo"].ToString()))
            {
                mapPropertyValue["PortNo"] = propertyInfo.ListOfDataTypes[0];
            }
        }
        /// <summary>
        /// OKButtonActionPerformed
        /// </summary>
        /// <param name="propertyNumber">The property number.</param>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            try
            {

                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string errorMsg = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string errorTitle = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    System.Windows.Forms.MessageBox.Show(errorMsg, errorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }

                EnumDataTypes dataType = EnumDataTypes.NoDataType;

                // Previously registered symbol references are dropped and the operand list is
                // emptied, so each OK rebuilds the whole list from scratch.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                symbolRefSource.Clear();

                currentOperandNumber = -1;
                deviceAddressList.Clear();
                // Takes the number after the prefix as the edited category. For example,
                // "Comment_3" gives 3. A non-numeric suffix throws, and the catch below turns that
                // into a message and a false result.
                if (currentPropertyName.Contains("Comment_"))
                {
                    currentOperandNumber = int.Parse(currentPropertyName.Substring("Comment_".Length));
                }

                int index = 0;
                // Operands are appended to symbolRefSource in loop order, so the list follows
                // operand numbering. Operands 0, 3 and 4 come from mapPropertyValue through
                // MapOperandsToPropertySheet. Every other operand is read from its category's
                // controls.
                for (int i = 0; i < noOfEditableOperands; i++)
                {
                    //check property sheet fisrt:
                    index = i;
                    if (!MapOperandsToPropertySheet(index))
                    {
                        // Converts operand numbers back to category indices, mirroring
                        // SetPropertyDefValuesAndControls. For example, operand 5 maps to category
                        // 2 (Output). Operand 1 keeps index 1 (Input).
                        switch (i)
                        {
                            case 2:
                                index = 0;
                                break;
                            case 5:
                                index = 2;
                                break;
                            case 6:
                                index = 3;
                                break;
                        }
                        //check rung:
                        if (!UpdateRungByPropertySheet(index, dataType, propertyNumber, i))
                        {
                            return false;
                        }
                    }
                }

                // Exceptions show a message box and then return false.
                GetSymbolRef(symbolRefSource, commandID, dataType);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        private bool UpdateRungByPropertySheet(int index, EnumDataTypes eDataType,
            int propertyNumber, int originalIndex)
        {
            // Maps the propertyNumber passed in to the category whose operand must pass
            // ValidateOperands. For example, propertyNumber 0 validates category 1 (Input). A
            // propertyNumber outside 0 to 3 throws at the lookup below, but only when the tag box
            // is non-empty.
            Dictionary<int, int> dicMap = new Dictionary<int, int> { 
                { 0, 1 },//source
                { 1, 0 },//OUTPUT TARGET
                { 2, 2 },//LOCAL DR
                { 3, 3 },//status dr
            };

            TextBoxX txtTagName = (TextBoxX)GetControlForName(index, "TagName_" + index.ToString());
            TextBoxX txtDeviceAddress = (TextBoxX)GetControlForName(index, "DeviceAddress_" + index.ToString());
            TextBoxX txtComment = (TextBoxX)GetControlForName(index, "Comment_" + index.ToString());
            CheckBoxX chkRepeatCount = (CheckBoxX)GetControlForName(index, "RepeatCountCheck_" + index.ToString());

            //when the property sheet is refreshed,in case the radio bbutton or DDL ischanged, the above comment need to synch with it.
            if (currentOperandNumber != -1)
            {
                if (deviceAddressList.Contains(txtTagName.Text) == true)
                {
                    if (index > currentOperandNumber)
                    {
                        var symbol = symbolTable.GetSymbolFromTagName(txtTagName.Text);
                        if (null != symbol)
                        {
                            txtComment.Text = symbol.GetComment();
                        }
                    }
                    canUpdatePropertySheetForComment = true;
                }
            }
            deviceAddressList.Add(txtTagName.Text);

            // The comment is saved and restored around txtTagNameTextChanged because that call can
            // overwrite the box with the tag table's comment.
            string comment = txtComment.Text;
            txtTagNameTextChanged(index); //User in Edit mode the comments which is same in tag table is getting overwritten.
            txtComment.Text = comment;

            //add a blank operand if the property sheet is being reserved or is a repeat variable
            //check null or blank
            if (string.IsNullOrEmpty(txtTagName.Text))
            {
                if (index == 0)
                {
                    symbolRefSource.
                        Add(mapPropertyValue["OperationType"].ToString().
                        StartsWith(xmlResourceManager.GetMLString("WORD_READ_0")) ?
                             new OperandStruct(EnumOperandFieldType.WordRead, false, string.Empty) :
                             new OperandStruct(EnumOperandFieldType.WordWrite, false, string.Empty));
                }else
                {
                    AddBlankOperandProperty(ref symbolRefSource);
                }
                return true;
            }

            if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, txtTagName))
            {
                return false;
            }

            // Formatting fills the address box from the tag box. The category index plus one is
            // passed to GetTagOperand as the operand position.
            HelperFunctions.FormatConstantValue(isTagSymbol, txtTagName, txtDeviceAddress, eDataType);
            string allocationNum = txtDeviceAddress.Text;
            var operand = HelperFunctions.GetTagOperand(commandID, eDataType, symbolTable, index + 1, allocationNum, false, -1, txtTagName);

            // Only the category selected by propertyNumber is validated, and a failure aborts the
            // whole update.
            if (dicMap[propertyNumber] == index)
            {
                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), eDataType, operand))
                {
                    return false;
                }
            }

            return UpdateOperandTable(txtTagName, comment, ref allocationNum, index);
        }

        /// <summary>
        /// Registers the tag in the tag tables and appends its operand to symbolRefSource. The
        /// method returns false when the GetSymbolRef delegate is not set, and nothing is appended
        /// in that case.
        /// </summary>
        private bool UpdateOperandTable(TextBoxX txtTagName, string comment, ref string allocationNum, int index)
        {
            bool isSymbolAdded = false;

            // A blank address is resolved from the symbol table using the trimmed tag name.
            if (allocationNum.Equals(string.Empty))
            {
                allocationNum = symbolTable.GetAllocationNumber(txtTagName.Text.Trim());
            }

            // A value that is not a tag symbol is registered in the user table as a NUMBER. A tag
            // symbol is instead found or created, marked used and given the comment.
            if (!isTagSymbol)
            {
                //Reg a new Symbol in Tag Table
                tagManager.AddNewSymbol(-1, txtTagName.Text, string.Empty,
                                         allocationNum, true, (byte)WindLDR.TagManager.ReservedSpaceInTagProvider.USER_TABLE, EnumOperandFieldType.NUMBER);
            }
            else
            {
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagName.Text, allocationNum, comment);

                if (symbol != null)
                {
                    symbol.GetSymbolId();
                    symbol.SetIsUsed(true);
                    symbol.SetComment(comment);
                }
            }

            if (GetSymbolRef != null)
            {
                OperandStruct operand = FillOperand(!isTagSymbol, false);
                operand.EnumOperandFieldType = isTagSymbol ? EnumOperandFieldType.DEVICE : EnumOperandFieldType.NUMBER;
                //cannot set local variable as Word read/write!
                if(allocationNum.Length>1)
                if (allocationNum.Substring(0, 1) == "U")
                {
                    operand.EnumOperandFieldType = EnumOperandFieldType.DEVICE;
                }

                // Category 0 (Local DR) always carries the read/write direction in place of DEVICE
                // or NUMBER, matching what MapControlProperties reads back from operand 2.
                if(index == 0)
                {
                    operand.EnumOperandFieldType = mapPropertyValue["OperationType"].ToString().
                    StartsWith(xmlResourceManager.GetMLString("WORD_READ_0")) ?
                        EnumOperandFieldType.WordRead : EnumOperandFieldType.WordWrite;
                }

                operand.AllocationNumber = allocationNum;
                symbolRefSource.Add(operand);
                isSymbolAdded = true;
            }
            return isSymbolAdded;
        }

        /// <summary>
        /// Builds operands 0, 3 and 4 from grid values and returns true. For any other index it
        /// adds nothing and returns false, which sends the caller to the control-based path.
        /// </summary>
        private bool MapOperandsToPropertySheet(int index)
        {
            OperandStruct operand = new OperandStruct();
            bool isSymbolAdded = false;
            switch (index)
            {
                case 0://SOURCE-INPUT
                    // The port text becomes a short allocation. A port label keeps only its last
                    // character, and a Server or Client label gets "S" or "C" before its last
                    // character. For example, a Server entry ending in 2 gives "S2". Any other
                    // text is used whole.
                    string commPortVal = mapPropertyValue["PortNo"].ToString();

                    if (mapPropertyValue["PortNo"].ToString().StartsWith(
                         XMLResourceManager.Default.GetMLString("IDS_PORT")))
                    {
                        commPortVal = mapPropertyValue["PortNo"].ToString().Substring(mapPropertyValue["PortNo"].ToString().Length - 1);
                    }
                    if (mapPropertyValue["PortNo"].ToString().StartsWith(
                                                XMLResourceManager.Default.GetMLString("SERVER_CONNECTION_0", "Server")))
                    {
                        commPortVal = "S" + mapPropertyValue["PortNo"].ToString().Substring(mapPropertyValue["PortNo"].ToString().Length - 1);
                    }
                    if (mapPropertyValue["PortNo"].ToString().StartsWith(XMLResourceManager.Default.GetMLString("CLIENT_CONNECTION_0", "Client")))
                    {
                        commPortVal = "C" + mapPropertyValue["PortNo"].ToString().Substring(mapPropertyValue["PortNo"].ToString().Length - 1);
                    }

                    // The port is registered in the system table as a COMPORT symbol. Its operand
                    // type then records the input condition, SOT or Level, not the port kind.
                    tagManager.AddNewSymbol(symbolTableId, commPortVal, string.Empty,
                                            commPortVal, true, (byte)(WindLDR.TagManager.ReservedSpaceInTagProvider.SYSTEM_TABLE),
                                            EnumOperandFieldType.COMPORT);

                    operand.EnumOperandFieldType = mapPropertyValue["Value"].ToString().
                        Equals(xmlResourceManager.GetMLString("SOT_0")) ?
                        EnumOperandFieldType.SOT : EnumOperandFieldType.Level;

                    operand.AllocationNumber = commPortVal;
                    symbolRefSource.Add(operand);
                    isSymbolAdded = true;
                    break;
                case 3://NUMOFREPEAT
                    // The repeat count is registered as a REAL_CONSTANT symbol in the user table
                    // but added to the operand list as NUMBER.
                    string numOfRepeat = mapPropertyValue["RepeatCountText"].ToString();
                    operand = new OperandStruct();
                    tagManager.AddNewSymbol(-1, numOfRepeat, string.Empty,
                                            numOfRepeat, true, (byte)(WindLDR.TagManager.ReservedSpaceInTagProvider.USER_TABLE),
                                            EnumOperandFieldType.REAL_CONSTANT);
                    operand.EnumOperandFieldType = EnumOperandFieldType.NUMBER;
                    operand.AllocationNumber = numOfRepeat;
                    symbolRefSource.Add(operand);
                    isSymbolAdded = true;
                    break;
                case 4:
                    operand.EnumOperandFieldType = EnumOperandFieldType.NUMBER;
                    // The Remote DR value is added as a NUMBER symbol in the system table.
                    tagManager.AddNewSymbol(-1, mapPropertyValue["IntegerInput"].ToString(), string.Empty,
                                          mapPropertyValue["IntegerInput"].ToString(),
                                         false, (byte)(WindLDR.TagManager.ReservedSpaceInTagProvider.SYSTEM_TABLE),
                                          operand.EnumOperandFieldType);
               

                    operand.AllocationNumber = mapPropertyValue["IntegerInput"].ToString();
                    symbolRefSource.Add(operand);
                    isSymbolAdded = true;
                    break;
            }
            return isSymbolAdded;
        }

        private OperandStruct FillOperand(bool isNumeric, bool repeatFlag)
        {
            // A value that is not a tag becomes NUMBER and a tag becomes DEVICE. The repeat flag
            // is set only when requested.
            OperandStruct operand = new OperandStruct
            {
                EnumOperandFieldType =
                    isNumeric ? EnumOperandFieldType.NUMBER : EnumOperandFieldType.DEVICE,
            };

            if (repeatFlag)
            {
                operand.RepeatFlag = true;
            }

            return operand;

        }

        //for dynamic editing 
        public override bool CanRefreshPropertySheetForComment()
        {
            // Reports the flag raised in UpdateRungByPropertySheet when a duplicate tag's comment
            // had to be resynchronised.
            return canUpdatePropertySheetForComment;
        }
        #endregion
    }
}

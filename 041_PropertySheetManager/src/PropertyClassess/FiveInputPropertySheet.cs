/*
 * Provides the property-grid sheet for two five-operand instructions, command IDs 1239 (WZRCD) and
 * 1240 (WZRDDU). InitPropertySheetGroupDisplayData labels the operand rows, CreateProperties
 * builds the grid rows, and SetPropertyDefValuesAndControls fills them from the rung element's
 * operands 1 to 5. UpdateAddRungElement then reads those rows back, validates them, registers
 * their symbols and passes a rebuilt operand list to GetSymbolRef. The rows are found again
 * through keys that end in the operand index and through mapColControls. On the four FC6A PLC
 * models in IsDataTypeModuleTypeRequired, WZRCD also gets a module type, which occupies operand
 * slot 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PropertySheetManager.Control;
using PropertySheetManager.GirdProperties;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

using DevComponents.DotNetBar.Controls;

using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;

using ConfigurationManager = WindLDR.ConfigurationManagement.ConfigurationManager;

namespace PropertySheetManager.PropertyClassess
{
    public class FiveInputPropertySheet : LDRPropertySheetBase
    {
        /// <summary>
        /// Overwritten for every operand row in the second loop of UpdateAddRungElement, so it
        /// holds the last row's symbol id, not only S1's.
        /// </summary>
        private int symbolIdS1;
        /// <summary>
        /// Not assigned in this class, so it keeps its default false and FillOperand receives true,
        /// which starts each operand as Numeric.
        /// </summary>
        private bool s1IsSymbol;
        /// <summary>
        /// Set by AddAndSelectModuleType; when true, UpdateAddRungElement puts a STRING operand
        /// that carries the module type in front of S1.
        /// </summary>
        private bool isModuleTypeRequired;

        /// <summary>
        /// One flag per operand row, reset and then set by UpdateTagNameChangeFlag.
        /// </summary>
        private bool[] isSymbol = new bool[5];


        /// <summary>
        /// The 5 given to the base matches the five operand rows that the loops below index as 0 to
        /// 4.
        /// </summary>
        public FiveInputPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder)
            : base(element, tagManagerProvider, symbolTable, ladder, 5)
        {
        }

        /// <summary>
        /// Both commands share S1 to S3 at indexes 0 to 2 and differ at 3 and 4 (S4/D1 against
        /// D1/D2); any other command ID leaves mapCategory empty, so CreateProperties then gets a
        /// null category.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            switch (commandID)
            {
                case 1239: //WZRCD
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
                    mapCategory.Add(3, XMLResourceManager.Default.GetMLString("S4_0", "S4"));
                    mapCategory.Add(4, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;
                case 1240: //WZRDDU
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
                    mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    mapCategory.Add(4, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
                    break;
            }
        }

        /// <summary>
        /// The WZRCD sheet counts one property more than the WZRDDU sheet; other command IDs leave
        /// totalProperties unchanged.
        /// </summary>
        public override void SetPropertyCount()
        {
            switch (commandID)
            {
                case 1239: //WZRCD
                    totalProperties = 23;
                    break;
                case 1240: //WZRDDU
                    totalProperties = 22;
                    break;
            }
        }

        /// <summary>
        /// Each command offers only itself in the instruction drop-down, so the sheet cannot switch
        /// between WZRCD and WZRDDU.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch (commandID)
            {
                case 1239: //WZRCD
                    SetDropDownInstructionItems(new int[] { 1239 });
                    break;
                case 1240: //WZRDDU
                    SetDropDownInstructionItems(new int[] { 1240 });
                    break;
            }
        }

        /// <summary>
        /// WZRDDU always gets a DataType row; WZRCD gets ModuleType and DataType only on the PLCs
        /// checked by IsDataTypeModuleTypeRequired.
        /// </summary>
        public override void CreateProperties()
        {
            SetCategoryDisplayOrder(2, new List<string>() { categoryBasicSetting, catetgoryDeviceSetting });
            AddInstTypeProperty();
            string key = "";
            bool isReqIOType = IsDataTypeModuleTypeRequired();
            if (commandID == 1239 && isReqIOType)
            {
                AddProperty("ModuleType", "MODULE_TYPE_2", "Module Type"
                          , typeof(RepeatResultDropDown));
            }
            if (commandID == 1240 || isReqIOType)
            {
                AddProperty("DataType", "DATATYPE_1", "Data Type", typeof(DataTypeDropDownList));
            }

            // Each operand gets three keys with its index as suffix, e.g. operand 2 yields
            // TagName_2, DeviceAddress_2 and Comment_2; the later methods look rows up by these
            // exact strings.
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string category = string.Empty;
                mapCategory.TryGetValue(i, out category);
                LDRExpandedProperty property = new LDRExpandedProperty(propertyInfo);
                key = "TagName_" + i.ToString();
                // The tag name row is the parent, and the address and comment rows are hung under
                // it as its children.
                GridProperty tagNamePropertyAsParent = AddTagNameAsParentProperty(key, category, property, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                property.AddParentProperty(tagNamePropertyAsParent);
                key = "DeviceAddress_" + i.ToString();
                property.AddChildProperty(AddDeviceAddressProperty(key, category));
                key = "Comment_" + i.ToString();
                property.AddChildProperty(AddCommentProperty(key, category));
            }
        }

        /// <summary>
        /// The data type and module type lists must be filled before the operand rows. Row i reads
        /// operand i+1, because operand 0 holds the module type that AddAndSelectModuleType reads.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string key;
            string deviceAdderss = string.Empty;

            bool isReqIOType = IsDataTypeModuleTypeRequired();
            
            if (commandID == 1239 && isReqIOType)
            {
                AddAndSelectModuleType();
            }
            if (commandID == 1240 || isReqIOType)
            {
                AddAndSelectDataTypeItem();
            }
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                List<System.Windows.Forms.Control> controls = new List<System.Windows.Forms.Control>();
                key = "DeviceAddress_" + i.ToString();
                deviceAdderss = RungElement.GetOperand(i + 1).AllocationNumber;
                //Invalidate device address for broken wire(created by old ladder)
                if (deviceAdderss.Length > 1 && deviceAdderss.Substring(0, 1).Equals("U"))
                {
                    deviceAdderss = string.Empty;
                }
                CreateTextBoxControlAndSetPropertyValue(key, deviceAdderss, controls);
                //TagName
                string tagName = SymbolTable.GetTagName(RungElement.GetOperand(i + 1).AllocationNumber);
                key = "TagName_" + i.ToString();
                tagName = (tagName == string.Empty ? deviceAdderss : tagName);
                CreateTextBoxControlAndSetPropertyValue(key, tagName, controls);

                //Comment
                string comment = symbolTable.GetComment(mapPropertyValue[key].ToString());
                key = "Comment_" + i.ToString();
                CreateTextBoxControlAndSetPropertyValue(key, comment, controls);

                // Stores the row's three controls under the operand index; GetControlForName(i,
                // name) later finds the text boxes in this list.
                mapColControls.Add(i, controls);
            }
        }

        /// <summary>
        /// Any value other than ZeroTo4095 is treated as ZeroTo50000. The 0–4095 range restricts
        /// the data type list to Integer and forces the rung element to Integer; the other range
        /// refills the full list.
        /// </summary>
        public override void HandleModuleTypeChanged(string currentModuleType)
        {
            propertyInfo.ListOfDataTypes.Clear();
            if (currentModuleType.Equals(Constant.ZeroTo4095))
            {
                mapPropertyValue["ModuleType"] = Constant.ZeroTo4095;
                propertyInfo.ListOfDataTypes.Add(XMLResourceManager.Default.GetMLString("IDS_Integer"));
                mapPropertyValue["DataType"] = XMLResourceManager.Default.GetMLString("IDS_Integer");
                RungElement.DataType = EnumDataTypes.Integer;
            }
            else
            {
                mapPropertyValue["ModuleType"] = Constant.ZeroTo50000;
                AddAndSelectDataTypeItem();
            }
        }

        /// <summary>
        /// Returns false at the first failed check without calling GetSymbolRef. When it succeeds,
        /// it rebuilds symbolRefSource in operand order with the leading slot first and hands it to
        /// GetSymbolRef.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            int i = 0;
            string[] textValues = new string[6];
            string[] deviceAddresses = new string[6];
            // Stays NoDataType for WZRCD on PLCs that have no DataType row.
            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            switch (commandID)
            {
                case 1239: //WZRCD
                    if (IsDataTypeModuleTypeRequired())
                    {
                        dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                    }
                    break;
                case 1240: //WZRDDU
                    dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                    break;
            }

            if (symbolTable == null)
            {
                throw new NullReferenceException();
            }

            // The instruction name is cut at its first '(' (e.g. an entry "XYZ(...)" gives "XYZ");
            // an entry without '(' makes IndexOf return -1 and Substring throw.
            ArrayList functionBlockInstructionName = ((WindLDR.ConfigurationManagement.IConfigurationManager)ConfigurationManager.Instance).GetInstructionName(commandID);
            string functionBlockName = string.Empty;

            if (functionBlockInstructionName.Count > 0)
            {
                functionBlockName = functionBlockInstructionName[0].ToString();
                functionBlockName = functionBlockName.Substring(0, functionBlockName.IndexOf('('));
            }

            // First pass: a blank tag name adds a blank operand entry, and an unregistered tag
            // stops the update. Only the row the user edited (propertyNumber) is validated on its
            // own here.
            for (i = 0; i < noOfEditableOperands; i++)
            {
                TextBoxX tagNameTextBox = (TextBoxX)GetControlForName(i, "TagName_" + i.ToString());
                TextBoxX deviceAddressTextBox = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i.ToString());

                textValues[i] = tagNameTextBox.Text;
                deviceAddresses[i] = deviceAddressTextBox.Text;

                if (string.IsNullOrEmpty(tagNameTextBox.Text))
                {
                    AddBlankOperandProperty(ref symbolRefSource);
                }
                else
                {
                    if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBoxX[] { tagNameTextBox }))
                    {
                        return false;
                    }

                    string deviceAddress = deviceAddressTextBox.Text;
                    TagOperand operand = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, i + 1, deviceAddress, false, -1, tagNameTextBox);

                    if (propertyNumber == i)
                    {
                        if (!HelperFunctions.ValidateOperands(functionBlockName, commandID.ToString(), dataType, new TagOperand[] { operand }))
                        {
                            return false;
                        }
                    }
                }
            }

            // get tag operands
            // S1 device address
            string deviceAddressS1 = deviceAddresses[0];

            // S2 device address
            string deviceAddressS2 = deviceAddresses[1];

            // S3 device address
            string deviceAddressS3 = deviceAddresses[2].Trim();

            // S4 device address
            string deviceAddressS4 = deviceAddresses[3];

            // D1 device address
            string deviceAddressD1 = deviceAddresses[4];

            // get operand structures
            TagOperand operandStructureS1 = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, 1, deviceAddressS1, false, -1, GetTextBox(textValues[0]));
            TagOperand operandStructureS2 = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, 2, deviceAddressS2, false, -1, GetTextBox(textValues[1]));

            TagOperand operandStructureS3, operandStructureS4, operandStructureD1;
            // For WZRDDU with INT, S3 is built and validated as Word while the other four operands
            // stay Integer.
            if (commandID == 1240 && dataType == EnumDataTypes.Integer) // WZRDDU with the DataType of INT
            {
                operandStructureS3 = HelperFunctions.GetTagOperand(commandID, EnumDataTypes.Word, symbolTable, 3, deviceAddressS3, false, -1, GetTextBox(textValues[2]));
            }
            else
            {
                operandStructureS3 = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, 3, deviceAddressS3, false, -1, GetTextBox(textValues[2]));
            }
            operandStructureS4 = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, 4, deviceAddressS4, false, -1, GetTextBox(textValues[3]));
            operandStructureD1 = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, 5, deviceAddressD1, false, -1, GetTextBox(textValues[4]));

            // Validate inputs
            if (commandID == 1240 && dataType == EnumDataTypes.Integer) // WZRDDU with the DataType of INT
            {
                if (!HelperFunctions.ValidateOperands(functionBlockName, commandID.ToString(), dataType, new TagOperand[] { operandStructureS1, operandStructureS2 }))
                {
                    return false;
                }
                if (!HelperFunctions.ValidateOperands(functionBlockName, commandID.ToString(), EnumDataTypes.Word, new TagOperand[] { operandStructureS3 }))
                {
                    return false;
                }
                if (!HelperFunctions.ValidateOperands(functionBlockName, commandID.ToString(), dataType, new TagOperand[] { operandStructureS4, operandStructureD1 }))
                {
                    return false;
                }
            }
            else
            {
                if (propertyNumber == i)
                {
                    if (!HelperFunctions.ValidateOperands(functionBlockName, commandID.ToString(), dataType, new TagOperand[] { operandStructureS1, operandStructureS2, operandStructureS3, operandStructureS4, operandStructureD1 }))
                    {
                        return false;
                    }
                }
            }

            // Rejects the update when the ladder's instruction count check for this function block
            // fails.
            if (!HelperFunctions.CheckInstructionCount(functionBlockName, commandID, ((LDRPropertyGridItem)propertyInfo).LadderObject, true))
            {
                return false;
            }
            // Drops the references from the previous build, including blank entries added in the
            // first pass, so the second pass starts from an empty list.
            HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
            symbolRefSource.Clear();

            List<string> tagNamesList = new List<string>(noOfEditableOperands);
            int index = -1;
            // When the edit was a comment, its row index is parsed from the name, e.g. "Comment_3"
            // gives 3; otherwise index stays -1 and the duplicate check is skipped.
            if (currentPropertyName.Contains("Comment_"))
            {
                index = int.Parse(currentPropertyName.Substring("Comment_".Length));
            }

            for (i = 0; i < noOfEditableOperands; i++)
            {
                TextBoxX tagNameTextBox = (TextBoxX)GetControlForName(i, "TagName_" + i.ToString());
                TextBoxX deviceAddressTextBox = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i.ToString());
                TextBoxX commentTextBox = (TextBoxX)GetControlForName(i, "Comment_" + i.ToString());

                if (i == 2)
                {
                    tagNameTextBox.Text = tagNameTextBox.Text.Trim();
                    deviceAddressTextBox.Text = deviceAddressTextBox.Text.Trim();
                }

                // If a comment was edited and this tag already appeared in an earlier row, a row
                // after the edited one takes the symbol's comment. For example, if Comment_1 was
                // edited and rows 1 and 3 share a tag, row 3 gets that comment, and the sheet is
                // flagged for refresh.
                if (index != -1 && tagNamesList.Contains(tagNameTextBox.Text))
                {
                    if (i > index)
                    {
                        ISymbol symbol = symbolTable.GetSymbolFromTagName(tagNameTextBox.Text);
                        if (symbol != null)
                        {
                            commentTextBox.Text = symbol.GetComment();
                        }
                    }
                    canUpdatePropertySheetForComment = true;
                }
                tagNamesList.Add(tagNameTextBox.Text);
                // The symbol's comment is written back to the property map so the grid shows what
                // the symbol table holds.
                ISymbol sym = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagNameTextBox.Text, deviceAddressTextBox.Text, commentTextBox.Text);

                // Fill a new operand struct for symbol id	
                if (sym != null)
                {
                    symbolIdS1 = sym.GetSymbolId();
                    sym.SetIsUsed(true);
                    mapPropertyValue["Comment_" + i.ToString()] = sym.GetComment();
                }

                // Add operand structs to m_historySymbolRefList
                if (GetSymbolRef != null)
                {
                    OperandStruct operandS1 = new OperandStruct();

                    // Slot 0 is filled once before S1, giving six entries in total, so entry k
                    // lines up with rung operand k.
                    if (i == 0)
                    {
                        if (isModuleTypeRequired)
                        {
                            // Add the special operand structure for WZRDDU/WZRCD instruction
                            OperandStruct operandStructureS1Special = new OperandStruct();
                            // The module type text is registered as a STRING symbol, and an
                            // operand of the same type carries it.
                            tagManager.AddNewSymbol(symbolTableId, mapPropertyValue["ModuleType"].ToString(), string.Empty, mapPropertyValue["ModuleType"].ToString(), false, 1, EnumOperandFieldType.STRING);
                            operandStructureS1Special.EnumOperandFieldType = EnumOperandFieldType.STRING;
                            operandStructureS1Special.AllocationNumber = mapPropertyValue["ModuleType"].ToString();
                            symbolRefSource.Add(operandStructureS1Special);
                        }
                        else
                        {
                            HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource,commandID);
                        }
                    }

                    operandS1 = FillOperand(symbolIdS1, !s1IsSymbol, tagManager, symbolTableId);

                    // Both branches take the allocation number from the tag name; an empty address
                    // also forces SYMBOL, while a filled one keeps the type from FillOperand.
                    if (deviceAddressTextBox.Text.Equals(string.Empty))
                    {
                        operandS1.AllocationNumber = symbolTable.GetAllocationNumber(tagNameTextBox.Text);
                        operandS1.EnumOperandFieldType = EnumOperandFieldType.SYMBOL;
                    }
                    else
                    {
                        operandS1.AllocationNumber = symbolTable.GetAllocationNumber(tagNameTextBox.Text);
                    }
                    // Writes the resolved allocation number back as the row's device address.
                    mapPropertyValue["DeviceAddress_" + i.ToString()] = operandS1.AllocationNumber;
                    symbolRefSource.Add(operandS1);
                }
            }

            if (GetSymbolRef != null)
            {
                GetSymbolRef(symbolRefSource, commandID, dataType);
            }
            return true;
        }

        #region Public methods
        /// <summary>
        /// Clears all five flags first, so only the given row stays marked; any index other than 0
        /// to 3, negatives included, goes to slot 4.
        /// </summary>
        public override void UpdateTagNameChangeFlag(int index, bool isTagSymbol)
        {
            InitializeIsSysbolValues(false);
            try
            {
                switch (index)
                {
                    case 0:
                        isSymbol[0] = isTagSymbol;
                        break;
                    case 1:
                        isSymbol[1] = isTagSymbol;
                        break;
                    case 2:
                        isSymbol[2] = isTagSymbol;
                        break;
                    case 3:
                        isSymbol[3] = isTagSymbol;
                        break;
                    default:
                        isSymbol[4] = isTagSymbol;
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reports the flag that UpdateAddRungElement sets when a duplicate tag shares an edited
        /// comment.
        /// </summary>
        public override bool CanRefreshPropertySheetForComment()
        {
            return canUpdatePropertySheetForComment;
        }
        #endregion Public methods

        /// <summary>
        /// Offers the two ranges, marks the module type as required, and selects the range from the
        /// allocation held in operand 0.
        /// </summary>
        private void AddAndSelectModuleType()
        {
            //Add Itmes
            propertyInfo.ListOfRepeatResult.Add(Constant.ZeroTo4095);
            propertyInfo.ListOfRepeatResult.Add(Constant.ZeroTo50000);
           
            isModuleTypeRequired = true;
            /**
             * Select item
             */
            HandleModuleTypeChanged(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)));
        }
        private void InitializeIsSysbolValues(bool value)
        {
            for (int i = 0; i < 5; i++)
            {
                isSymbol[i] = value;
            }
        }
        /// <summary>
        /// Returns a new operand that has only its field type set, Numeric or SYMBOL; callers fill
        /// in AllocationNumber.
        /// </summary>
        private OperandStruct FillOperand(int symbolId, bool a_isNumeric, ITagProvider tagManager, int symbolTableID)
        {
            ISymbolTable symbolTable = tagManager.GetSymbolTable(symbolTableID);
            OperandStruct operand = new OperandStruct();

            if (a_isNumeric)
            {
                operand.EnumOperandFieldType = EnumOperandFieldType.Numeric;
            }
            else
            {
                operand.EnumOperandFieldType = EnumOperandFieldType.SYMBOL;
            }
            return operand;
        }

        /// <summary>
        /// Wraps text in a temporary text box, because GetTagOperand reads its value from one; this
        /// lets the group check reuse the text read in the first pass.
        /// </summary>
        private TextBoxX GetTextBox(string textValue)
        {
            return new TextBoxX() {Text=textValue };
        }

        /// <summary>
        /// True only for the four FC6A models listed; these decide whether WZRCD shows ModuleType
        /// and DataType.
        /// </summary>
        private bool IsDataTypeModuleTypeRequired()
        {
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_L14AR1 || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_L20AR1
                || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_L32AR1 || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_L30)
            {
                return true;
            }
            return false;
        }
    }
}

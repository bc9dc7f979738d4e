/*
 * Drives the property grid for the DFLG ON/OFF instructions and writes the values back into the
 * rung element's operand list. Category S1 (index 0) is a name stored as a Label operand and
 * checked against folder-name rules. Categories D1 and D2 are device tags. Category i always
 * corresponds to rung operand i + 1. InitPropertySheetGroupDisplayData, CreateProperties and
 * SetPropertyDefValuesAndControls build the grid and its controls. UpdateAddRungElement edits the
 * rung element's operands and the list fetched from it, then passes that list to GetSymbolRef. The
 * remaining public methods answer grid-capability questions through IPropertySheet.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using PropertySheetManager.Control;
using WindLDR.CommonClasses;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using IRungElement = WindLDR.CommonInterfaces.RungManagement.IRungElement;
using ILadder = WindLDR.CommonInterfaces.RungManagement.ILadder;
using ITagProvider = WindLDR.CommonInterfaces.TagManager.ITagProvider;
using ISymbolTable = WindLDR.CommonInterfaces.TagManager.ISymbolTable;
using ISymbol = WindLDR.CommonInterfaces.TagManager.ISymbol;
using System.Text.RegularExpressions;
using MessageBox = System.Windows.Forms.MessageBox;
using DDELocation = WindLDR.Globals.Structures.OperandStruct;

namespace PropertySheetManager.PropertyClassess
{
    public class LoggingPropertySheet : LDRPropertySheetBase, IPropertySheet
    {
        #region Variables

        /// <summary>
        /// Gets or sets a value indicating whether update flag.
        /// </summary>
        public bool updateFlag = false;
        public bool UpdateRungForDataLog { get; set; }
        public ISymbolTable a_SymbolRefSource;
        #endregion

        #region Constructor
        public LoggingPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable,
                                     ILadder ladder)
            : base(element, tagManagerProvider, symbolTable, ladder, 3)
        {
        }

        /// <summary>
        /// Exposes the operand list that UpdateAddRungElement fills from the rung element.
        /// </summary>
        public List<OperandStruct> SymbolReference => symbolRefSource;

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        public override void InitPropertySheetGroupDisplayData()
        {

            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
            mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
        }
        /// <summary>
        /// The DFLG_ON command offers only the ON item, and every other command ID offers only OFF.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            if (commandID.Equals((int)ComponentConstants.INST_CONSTANT.INSTRUCTION_TYPE_0_DFLG_ON))
            {
                SetDropDownInstructionItems(new int[] { (int)ComponentConstants.INST_CONSTANT.INSTRUCTION_TYPE_0_DFLG_ON });

            }
            else
            {
                SetDropDownInstructionItems(new int[] { (int)ComponentConstants.INST_CONSTANT.INSTRUCTION_TYPE_0_DFLG_OFF });
            }
        }

        #endregion

        public override void SetPropertyCount()
        {
            totalProperties = 10;
        }

        /// <summary>
        /// Creates the list of properties.
        /// </summary>
        public override void CreateProperties()
        {
            SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });
            
            AddInstTypeProperty();
            CreateCustomProperties();

            string key;
            // S1 gets a plain text box with no address or comment rows. D1 and D2 get the button
            // text box with DeviceAddress_i and Comment_i children.
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                string category = string.Empty;
                mapCategory.TryGetValue(i, out category);
                LDRExpandedProperty expandedProperty = new LDRExpandedProperty(propertyInfo);
                key = "TagName_" + i.ToString();
                GridProperty tagProp;
                if (i == 0)
                {
                    tagProp = AddTagNameAsParentProperty(key, category,
                                                        expandedProperty, typeof(TextBoxControl),
                                                         catetgoryDeviceSetting);
                    expandedProperty.AddParentProperty(tagProp);
                }
                else
                {
                    tagProp = AddTagNameAsParentProperty(key, category,
                                                          expandedProperty, typeof(LDRTextBoxWithButton),
                                                          catetgoryDeviceSetting);

                    expandedProperty.AddParentProperty(tagProp);

                    key = "DeviceAddress_" + i.ToString();
                    expandedProperty.AddChildProperty(AddDeviceAddressProperty(key, category));

                    key = "Comment_" + i.ToString();
                    expandedProperty.AddChildProperty(AddCommentProperty(key, category));

                }
            }
        }

        /// <summary>
        /// Creates the custom properties.
        /// </summary>
        private void CreateCustomProperties()
        {
            // The Data Settings row is a button-style field whose stored value
            // MapControlProperties resets to empty on each load.
            AddProperty("Data Settings", "INST_LOGGING_PROPERTYSHEET",
                            "Data Settings", typeof(LDRTextBoxWithButton),
                              false, true);

        }

        /// <summary>
        /// Sets the property default values and controls.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            MapControlProperties();

            // Controls are created for every index, including the address and comment boxes of S1,
            // so GetControlForName can find them. Category i reads rung operand i + 1.
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                List<System.Windows.Forms.Control> listOfCurrentControls = new List<System.Windows.Forms.Control>();

                string key = "DeviceAddress_" + i.ToString();

                string deviceAddress = RungElement.GetOperand(i + 1).AllocationNumber;
                // A "U"-prefixed allocation is blanked only for D1 and D2. S1 keeps its raw text.
                if (deviceAddress.Length > 1 && deviceAddress.Substring(0, 1).Equals("U") && i != 0)
                {
                    deviceAddress = string.Empty;
                }

                CreateTextBoxControlAndSetPropertyValue(key, deviceAddress, listOfCurrentControls);

                string tagName = SymbolTable.GetTagName(RungElement.GetOperand(i + 1).AllocationNumber);

                key = "TagName_" + i.ToString();
                tagName = tagName == string.Empty ? deviceAddress : tagName;
                // S1 always shows its raw allocation as the name and ignores any symbol-table tag
                // name.
                if (i == 0)
                {
                    tagName = deviceAddress;
                }
                CreateTextBoxControlAndSetPropertyValue(key, tagName, listOfCurrentControls);

                string comment = symbolTable.GetComment(mapPropertyValue[key].ToString());
                key = "Comment_" + i.ToString();

                CreateTextBoxControlAndSetPropertyValue(key, comment, listOfCurrentControls);

                bool chkRepeatSetting = false;
                // The repeat box is checked only for a repeated operand that is not NUMBER.
                // Checking it also makes RepeatCountText editable.
                if (RungElement.GetOperand(i + 1).RepeatFlag && RungElement.GetOperand(i + 1).EnumOperandFieldType != EnumOperandFieldType.NUMBER)
                {
                    chkRepeatSetting = true;
                    SetPropertiesReadOnly(false, "RepeatCountText");
                }

                key = "RepeatCountCheck_" + i.ToString();

                CreateCheckBoxkControlAndSetPropertyValue(key, chkRepeatSetting, listOfCurrentControls);
                mapColControls.Add(i, listOfCurrentControls);
            }
        }
        private bool ValidateRepeatResult(bool chkRepeatSetting)
        {
            return false;
        }
        /// <summary>
        /// Maps the control properties.
        /// </summary>
        private void MapControlProperties()
        {         
            mapPropertyValue["Data Settings"] = string.Empty;
        }
        /// <summary>
        /// Called when OK is pressed.
        /// </summary>
        /// <returns>true on success</returns>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            try
            {
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string errorMsg = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string errorTitle = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(errorMsg, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                EnumDataTypes dataType = EnumDataTypes.NoDataType;

                // The operand list is taken from the rung element and edited by position i + 1. It
                // therefore needs at least noOfEditableOperands + 1 entries.
                symbolRefSource = rungElement.GetOperandList();

                for (int i = 0; i < noOfEditableOperands; i++)
                {
                    // For D1 and D2, an empty tag clears the allocation on both the rung operand
                    // and the list entry, and marks the list entry NULL.
                    if (i > 0)
                    {
                        TextBoxX txtTagNameDDE = (TextBoxX)GetControlForName(i, "TagName_" + i.ToString());
                        TextBoxX txtDeviceAddressDDE = (TextBoxX)GetControlForName(i, "DeviceAddress_" + i.ToString());
                        TextBoxX txtCommentDDE = (TextBoxX)GetControlForName(i, "Comment_" + i.ToString());

                        if (string.IsNullOrEmpty(txtTagNameDDE.Text))
                        {
                            rungElement.GetOperand(i + 1).AllocationNumber = txtTagNameDDE.Text;
                            symbolRefSource[i + 1].AllocationNumber = txtTagNameDDE.Text;
                            symbolRefSource[i + 1].EnumOperandFieldType = EnumOperandFieldType.NULL;
                        }
                        else
                        {
                            // The checks run in order: unregistered tag, then address formatting,
                            // then operand validation. The first failure returns false with
                            // nothing further written for that operand.
                            if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, txtTagNameDDE))
                            {
                                return false;
                            }
                            HelperFunctions.FormatConstantValue(isTagSymbol, txtTagNameDDE, txtDeviceAddressDDE, dataType);

                            string allocationNum = txtDeviceAddressDDE.Text;
                            var tagOperand = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, (i + 1), allocationNum, false, -1, txtTagNameDDE);
                            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, tagOperand))
                            {
                                return false;
                            }

                            // A blank address is resolved from the symbol table using the trimmed
                            // tag name.
                            if (allocationNum.Equals(string.Empty))
                            {
                                allocationNum = symbolTable.GetAllocationNumber(txtTagNameDDE.Text.Trim());
                            }

                            if (!isTagSymbol)
                            {
                                tagManager.AddNewSymbol(-1, txtTagNameDDE.Text, string.Empty,
                                                         allocationNum, true, (byte)WindLDR.TagManager.ReservedSpaceInTagProvider.USER_TABLE, EnumOperandFieldType.NUMBER);
                            }
                            else
                            {
                                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTagNameDDE.Text, allocationNum, txtCommentDDE.Text);

                                if (symbol != null)
                                {
                                    symbol.GetSymbolId();
                                    symbol.SetIsUsed(true);
                                    symbol.SetComment(txtCommentDDE.Text);

                                    // When a symbol exists and GetSymbolRef is set, its symbol
                                    // type overrides the list entry's type.
                                    if (GetSymbolRef != null)
                                    {
                                        symbolRefSource[i + 1].EnumOperandFieldType = symbol.GetSymbolType();
                                    }
                                }
                            }
                            if (GetSymbolRef != null)
                            {
                                rungElement.GetOperand(i + 1).AllocationNumber = allocationNum;
                                symbolRefSource[i + 1].AllocationNumber = allocationNum;
                            }
                        }
                        continue;
                    }

                    TextBoxX txtTagName = (TextBoxX)GetControlForName(i, "TagName_" + i.ToString());
                    string tagName = txtTagName.Text.Trim();

                    // An empty S1 name stores an empty allocation and marks the rung operand as a
                    // Label.
                    if (string.IsNullOrEmpty(tagName))
                    {
                        rungElement.GetOperand(i + 1).AllocationNumber = tagName;
                        symbolRefSource[i + 1].AllocationNumber = tagName;
                        rungElement.GetOperand(i + 1).EnumOperandFieldType = EnumOperandFieldType.Label;
                        continue;
                    }
                    else
                    {
                        // The name is rejected if it contains any of / \ : * ? " < > | # { } % &
                        // ~, contains two or more dots in a row, or starts or ends with a dot. For
                        // example, "a..b", ".log" and "log." all fail.
                        if (Regex.IsMatch(tagName, @"[/\\:*?""<>|#{}%&~]|\.{2,}|\.$|^\."))
                        {
                            HelperFunctions.ShowError(EnumErrorCollection.Invalid_Folder_Tagname, string.Empty, string.Empty);
                            return false;
                        }
                        // The limit is eight bytes as produced by
                        // GlobalFunctions.StringToByteArray, not eight characters.
                        if (GlobalFunctions.StringToByteArray(tagName).Length > 8)
                        {
                            string errorTitle = xmlResourceManager.GetMLString("IDS_ERROR");
                            MessageBox.Show(xmlResourceManager.GetMLString("FOLDER_NAME_RANGE"), errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        // The trimmed name was checked above, but the untrimmed text box value is
                        // stored into operand 1, which is operand i + 1 for S1.
                        rungElement.GetOperand(1).AllocationNumber = txtTagName.Text;
                        rungElement.GetOperand(i + 1).EnumOperandFieldType = EnumOperandFieldType.Label;
                    }
                }
                // The list is passed on with NoDataType regardless of the tags entered.
                GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.NoDataType);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return true;
        }


        public bool CanAddDataTypeProperty()
        {
            // The data-type row is withheld for both DFLG commands and offered for any other
            // command ID.
            if (commandID == ((int)ComponentConstants.INST_CONSTANT.INSTRUCTION_TYPE_0_DFLG_ON) ||
                commandID == ((int)ComponentConstants.INST_CONSTANT.INSTRUCTION_TYPE_0_DFLG_OFF))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool CanAddRepeatCountProperty()
        {
            // The repeat-count and repeat-result rows are never offered for this sheet.
            return false;
        }

        public bool CanAddRepeatResultProperty()
        {
            return false;
        }
    }
}

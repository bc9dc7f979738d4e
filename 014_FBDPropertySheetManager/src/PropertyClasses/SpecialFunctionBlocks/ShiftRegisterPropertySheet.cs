/*
 * Builds and edits the property grid for a shift register function block, treating FunctionBlock
 * as an FBSFR whose two secondary operands are the start address (operand 0) and the quantity
 * (operand 1). InitPropertySheetGroupDisplayData fills mapCategory with one label per input index,
 * and CreateProperties reads those labels to group each input's tag-name and invert properties
 * before adding the output invert and the two parameter rows. SetPropertyDefValuesAndControls then
 * loads mapPropertyValue and mapColControls from the block's connectors and operands. When a value
 * is edited, UpdateFunctionBlockProperties runs basic-setting validation, then parameter updates,
 * then input checks, and stops at the first stage that returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FBCommonInterfaces;

using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Property sheet for the SFR block; it overrides the generic special-block behaviour with
    /// fixed input labels and two numbered parameter rows.
    /// </summary>
    public class ShiftRegisterPropertySheet : SpecialFunctionBlockPropertySheet
    {        
        public ShiftRegisterPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Labels up to four inputs by index: 0 execution, 1 reset, 2 data, 3 direction. Inputs
        /// past the fourth get no mapCategory entry.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string strKey, strValue;

            for (int i = 1; i <= FunctionBlock.Inputs; i++)
            {
                if (i == 1)
                {
                    // The format strings contain no placeholder, so string.Format returns the
                    // literal unchanged and i is ignored. The same text serves as both resource
                    // key and fallback, so a missing resource shows the key itself.
                    strKey = string.Format("EXECUTION_INPUT_0", i.ToString());
                    strValue = string.Format("EXECUTION_INPUT_0", i.ToString());
                    mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(strKey, strValue));
                }
                if (i == 2)
                {
                    strKey = string.Format("SFR_RESET_INPUT", i.ToString());
                    strValue = string.Format("SFR_RESET_INPUT", i.ToString());
                    mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(strKey, strValue));
                }
                if (i == 3)
                {
                    strKey = string.Format("SFR_DATA_INPUT", i.ToString());
                    strValue = string.Format("SFR_DATA_INPUT", i.ToString());
                    mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(strKey, strValue));
                }
                if (i == 4)
                {
                    strKey = string.Format("SFR_DIRECTION_INPUT", i.ToString());
                    strValue = string.Format("SFR_DIRECTION_INPUT", i.ToString());
                    mapCategory.Add(i - 1, XMLResourceManager.Default.GetMLString(strKey, strValue));
                }
            }
        }

        public override void SetPropertyCount()
        {
            // Fixed count that does not depend on FunctionBlock.Inputs or the number of operands.
            totalProperties = 20;
        }

        /// <summary>
        /// Properties are added in this order: instruction type, basic settings, one group per
        /// input, output invert, then the start and quantity parameter rows.
        /// </summary>
        public override void CreateProperties()
        {
            string instBlockCategory = string.Empty;
            string propertyName = string.Empty;

            AddInstTypeProperty();
            CreateBasicSettingProperties();

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            for (int inputPropNumber = 0; inputPropNumber < FunctionBlock.Inputs; inputPropNumber++)
            {
                FBDExpandedProperty inputPropertyContainer = new FBDExpandedProperty(propertyInfo);
                // When the input index has no label (more than four inputs), TryGetValue leaves
                // instBlockCategory null for this group.
                mapCategory.TryGetValue(inputPropNumber, out instBlockCategory);

                propertyName = Input + inputPropNumber.ToString();
                inputPropertyContainer.AddParentProperty(AddTagNameAsParentProperty(propertyName, instBlockCategory, inputPropertyContainer, typeof(WindLDR.GlobalPropertySheetManager.Controls.TextBoxControl), catetgoryDeviceSetting));

                propertyName = InputInverted + inputPropNumber.ToString();
                inputPropertyContainer.AddChildProperty(AddInputInvertProperty(propertyName, instBlockCategory));
            }

            instBlockCategory = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");

            AddOutPutInvertProperty(OutPutInverted, instBlockCategory, "INVERTED_0", "Inverted", typeof(bool));           

            // The counter yields suffixes 1 and 2, which produce the names "TagName_1" (start) and
            // "TagName_2" (quantity) that UpadateParameterData switches on.
            int cntrPropNumber = 1;
            instBlockCategory = XMLResourceManager.Default.GetMLString("SFR_START_SHIFT_REGISTER", "Start Shift Register");
            CreateCustomProperties(instBlockCategory, "TagName_", cntrPropNumber, categoryParameters);
            cntrPropNumber++;
            instBlockCategory = XMLResourceManager.Default.GetMLString("SFR_PARAMETER_QUANTITY", "Quantity");
            CreateCustomPropertiesForQuantity(instBlockCategory, "TagName_", cntrPropNumber, categoryParameters);
        }
                        
        /// <summary>
        /// Must run after CreateProperties. It fills mapPropertyValue for every input and invert
        /// property, then builds one row of three text boxes per secondary operand.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            SetDefualtValuesOfBasicSettingProperties();

            string strOperandName = string.Empty;
            string propertyName;

            for (int inputPropNumber = 0; inputPropNumber < FunctionBlock.Inputs; inputPropNumber++)
            {
                propertyName = Input + inputPropNumber.ToString();

                strOperandName = GetBlockNumberForInput(inputPropNumber);
                mapPropertyValue[propertyName] = strOperandName;

                propertyName = InputInverted + inputPropNumber.ToString();
                // Each invert flag is read from the connector at the same index as the input
                // property, so the loop expects InputConnectors to have at least
                // FunctionBlock.Inputs entries.
                mapPropertyValue[propertyName] = FunctionBlock.InputConnectors[inputPropNumber].IsInverted ? true : false;     
            }

            int index = 0;

            // The cast throws InvalidCastException if the sheet is given any block other than
            // FBSFR.
            FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBSFR fbSTMR = (FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBSFR)FunctionBlock;

            for (int paramIndex = 0; paramIndex < fbSTMR.ListOfSecondryOperands.Count; paramIndex++)
            {
                List<Control> controlList = new List<Control>();

                OperandStruct outPutParamsStruct = fbSTMR.GetOperandStruct(paramIndex);
                // Rows are numbered from 1, so operand 0 becomes
                // DeviceAddress_1/TagName_1/Comment_1, matching the parameter properties created
                // earlier.
                index++;

                propertyName = "DeviceAddress_" + index.ToString();
                strOperandName = outPutParamsStruct.AllocationNumber;
                base.CreateTextBoxControlAndSetPropertyValue(propertyName, strOperandName, controlList);

                // The tag is looked up from the value now held in mapPropertyValue under the
                // device-address name, not directly from strOperandName.
                string tagName = symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());

                propertyName = "TagName_" + index.ToString();
                // An operand with no symbol shows its allocation number as its tag name. For
                // example, an empty tag for address A shows "A".
                tagName = tagName == string.Empty ? strOperandName : tagName;

                base.CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, controlList);

                // The comment is looked up by the value stored for TagName_n, which may be the tag
                // or the fallback address.
                string comment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());

                propertyName = "Comment_" + index.ToString();
                base.CreateTextBoxControlAndSetPropertyValue(propertyName, comment, controlList);
                mapColControls.Add(index, controlList);
            }
              
            // Only the first output connector is reflected, under the single OutPutInverted
            // property.
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;          
        }
                        
        /// <summary>
        /// Offers SFR as the only drop-down choice, and only when commandID is SFR. Any other
        /// command leaves the list untouched and does not fall back to the base behaviour.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            if (commandID == (int)FBD.CommonEnumerations.FBType.SFR)
            {
                SetDropDownFunctionBlockItems(new FBD.CommonEnumerations.FBType[] { FBD.CommonEnumerations.FBType.SFR });
            }
        }

        /// <summary>
        /// Handles invert toggles and input operand edits. It returns false, after showing error 1,
        /// when an input fails validation or resolves to a DH operand.
        /// </summary>
        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool retStatus = true;
            string propertyName = e.Property.Name;
            int index = 0;
            // Takes the text after the first '_' as the index, so "TagName_2" gives 2. Names with
            // no '_' keep index 0, and a non-numeric suffix makes Convert.ToInt32 throw
            // FormatException.
            string[] ProertyNameParts = propertyName.Split('_');
            if (ProertyNameParts.Length > 1 && ProertyNameParts[1] != string.Empty)
            {
                index = Convert.ToInt32(ProertyNameParts[1]);
            }

            // The first matching prefix wins, so a name that starts with both InputInverted and
            // Input is treated as an invert toggle.
            if (propertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(index, (bool)e.Value);
                mapPropertyValue[propertyName] = (bool)e.Value;
            }
            else if (propertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(index, (bool)e.Value);
                mapPropertyValue[propertyName] = (bool)e.Value;
            }
            else if (propertyName.StartsWith(Input) || propertyName.StartsWith("Output"))
            {
                if (propertyName.StartsWith(Input))
                {
                    string strInput = e.Value.ToString();
                    var operandType = GlobalFunctions.GetOperandType(strInput);

                    if (UpdatedAndValidatedInputOutput(e))
                    {
                        // DH operands are refused even when general input validation accepts them.
                        if (operandType != EnumOperandTypes.DH)
                        {
                            mapPropertyValue[e.Property.Name] = strInput;
                            retStatus = true;
                        }
                        else
                        {
                            HelperFunctions.ShowError(1, strInput, functionBlock.FunctionBlockName);
                            retStatus = false;
                        }
                    }
                    else
                    {
                        HelperFunctions.ShowError(1, strInput, functionBlock.FunctionBlockName);
                        retStatus = false;
                    }
                }
            }

            // The raw value is written back here only when validation passed.
            if (retStatus)
            {
                mapPropertyValue[propertyName] = e.Value;
            }
            return retStatus;
        }
        
        /// <summary>
        /// Range-checks and stores the start and quantity operands. It then syncs the tag name and
        /// comment with the symbol table and finally records e.Value under the edited property
        /// name. Returns false without saving when validation fails.
        /// </summary>
        private bool UpadateParameterData(PropertySpecEventArgs e)
        {            
            var fbShiftRegiter = (FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks.FBSFR)FunctionBlock;
            // Both parameter cases require start + quantity ≤ 128.
            int maxAllocationNumber = 128;

            string propertyName = e.Property.Name;
            int pIndex = 0;
            bool retStatus = true;

            string[] ProertyNameParts = propertyName.Split('_');
            if (ProertyNameParts.Length > 1 && ProertyNameParts[1] != string.Empty)
            {
                pIndex = Convert.ToInt32(ProertyNameParts[1]);
            }

            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            List<int> indexes = null;
            switch (e.Property.Name)
            {                
                case "TagName_1":
                    // The operand position passed is pIndex + 1, so TagName_1 validates as
                    // position 2.
                    if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), (pIndex + 1), false, -1, ref indexes))
                    {
                        return false;
                    }

                    // Start check: the current quantity (operand 1) plus the new start must not
                    // exceed 128. With quantity 10, a start of 118 gives 128 and passes, while 119
                    // gives 129 and is refused.
                    if (GlobalFunctions.GetAllocationNumberValue(fbShiftRegiter.GetOperandStruct(1).AllocationNumber) + GlobalFunctions.GetAllocationNumberValue(e.Value.ToString()) > maxAllocationNumber)
                    {
                        string errorMsg = XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Allocation number '%s' is not valid for the selected PLC.").Replace("%s", e.Value.ToString());

                        string errorTitle = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                        System.Windows.Forms.MessageBox.Show(errorMsg, errorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }

                    // pIndex 1 maps to operand 0, so the new start replaces the start operand. Tag
                    // name and device address are both set to the raw entered value.
                    fbShiftRegiter.SetOperandStructValue(pIndex - 1, e.Value.ToString());            
                    mapPropertyValue["TagName_" + pIndex.ToString()] = e.Value;
                    mapPropertyValue["DeviceAddress_" + pIndex.ToString()] = e.Value;
                    isTagSymbol = true;
                    UpdateTagNameChangeFlag(pIndex, isTagSymbol);
                    break;
                case "TagName_2":
                    if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), (pIndex + 1), false, -1, ref indexes))
                    {
                        return false;
                    }

                        // Despite its name, this variable holds the start value taken from operand
                        // 0.
                        int Quantity = GlobalFunctions.GetAllocationNumberValue(fbShiftRegiter.GetOperandStruct(0).AllocationNumber);
                        // Quantity check: start + quantity − 1 ≥ 128 is refused, which is the same
                        // limit as the start case. With start 100, quantity 28 gives 127 and
                        // passes, while 29 gives 128 and is refused. An empty value skips the
                        // check, and a non-integer value makes int.Parse throw.
                        if (!string.IsNullOrEmpty(e.Value.ToString()) && ((Quantity + int.Parse(e.Value.ToString()) - 1) >= maxAllocationNumber))
                        {
                            // The error message names the start operand's allocation number, not
                            // the entered quantity.
                            string errorMsg = XMLResourceManager.Default.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC", "Allocation number '%s' is not valid for the selected PLC.").Replace("%s", fbShiftRegiter.GetOperandStruct(0).AllocationNumber);

                            string errorTitle = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                            System.Windows.Forms.MessageBox.Show(errorMsg, errorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return false;
                        }
                    

                    fbShiftRegiter.SetOperandStructValue(pIndex - 1, e.Value.ToString());
                    mapPropertyValue["TagName_" + pIndex.ToString()] = e.Value;
                    mapPropertyValue["DeviceAddress_" + pIndex.ToString()] = e.Value;
                    isTagSymbol = true;
                    UpdateTagNameChangeFlag(pIndex, isTagSymbol);
                    break;
                default:
                    break;
            }

            // This block keys off currentPropertyName from the base class rather than
            // e.Property.Name.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                // pIndex 0 means the name had no numeric suffix, so there is no row to sync.
                if (pIndex > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;

                    string operand = mapPropertyValue["Comment_" + pIndex.ToString()].ToString();

                    isTagSymbol = true;
                    string comment = string.Empty;
                    UpdateTagNameChangeFlag(pIndex, isTagSymbol);

                    // The suffix is 1-based, so row n reads operand n − 1, as in
                    // SetPropertyDefValuesAndControls.
                    string allocationNo = fbShiftRegiter.GetOperandStruct(pIndex - 1).AllocationNumber;

                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, allocationNo, string.Empty, allocationNo, true, 2, EnumOperandFieldType.WORD_BIT);
                    }

                    symbolTable.CheckAndAdd(allocationNo);
                    ISymbol symbolInfo = symbolTable.GetSymbolFromTagName(allocationNo);

                    // For a Comment_n edit, this reads the comment just stored by the earlier
                    // write to mapPropertyValue[currentPropertyName].
                    comment = mapPropertyValue["Comment_" + pIndex.ToString()].ToString();
                    // When a tag name is edited and resolves to a BIT symbol, that symbol's
                    // comment is used. Any other tag-name edit clears the comment, and a comment
                    // edit keeps the typed text.
                    if (symbolInfo != null && symbolInfo.GetSymbolType() == EnumOperandFieldType.BIT && currentPropertyName.StartsWith("TagName_"))
                    {
                        comment = symbolInfo.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        comment = string.Empty;
                    }

                    // The symbol is written back only when a comment exists or a symbol was found.
                    // It is marked used and receives the resolved comment.
                    if (!string.IsNullOrEmpty(comment) || symbolInfo != null)
                    {
                        ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, allocationNo, allocationNo, comment);
                        if (symbol != null)
                        {
                            int nnn = symbol.GetSymbolId();
                            symbol.SetIsUsed(true);
                            symbol.SetComment(comment);
                        }
                    }

                    if (currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolTable.CheckAndAdd(allocationNo);
                    }

                    // Keeps the displayed comment consistent with what was written to the symbol.
                    mapPropertyValue["Comment_" + pIndex.ToString()] = comment;
                }
            }

            mapPropertyValue[propertyName] = e.Value;

            return retStatus;
        }

        /// <summary>
        /// The three stages run in a fixed order, and the first false result stops the update and
        /// is returned to the caller.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            if (!UpadateParameterData(e))
            {
                return false;
            }

            if (!HandlePropertyValueChanged(e))
            {
                return false;
            }

            return true;
        }
    }
}

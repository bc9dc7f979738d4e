/*
 * Builds and maintains the property grid for a high speed counter function block, which has gate,
 * reset and clear inputs and a group number chosen from a drop-down. CreateProperties lays out the
 * grid rows, using the category labels that InitPropertySheetGroupDisplayData puts into
 * mapCategory. SetPropertyDefValuesAndControls then fills mapPropertyValue from the block's
 * operands and connectors, and UpdateFunctionBlockProperties writes each edited value back to the
 * block. The group number is stored in operand 3 as a digit string, but the grid shows it as the
 * localized word for group followed by that digit, so every path that reads or writes it converts
 * between the two forms. When operand 3 is empty, it is set to "1" each time the group list is
 * built or the default values are loaded.
 */
using System;
using System.Linq;
using FBCommonInterfaces;
using FBDPropertySheetManager.Control;
using WindLDR.GlobalPropertySheetManager.Controls;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using DevComponents.DotNetBar;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    public class HighSpeedCounterPropertySheet : SpecialFunctionBlockPropertySheet
    {
        public HighSpeedCounterPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Only one operand is counted as editable for this sheet.
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Keys are input positions, because CreateProperties looks a label up with its loop
        /// counter: 0 is gate, 1 is reset, 2 is clear and 3 is group number.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string inputText = XMLResourceManager.Default.GetMLString("GATE_INPUT_0");
            mapCategory.Add(0, inputText);
            inputText = XMLResourceManager.Default.GetMLString("RESET_INPUT_2");
            mapCategory.Add(1, inputText);
            inputText = XMLResourceManager.Default.GetMLString("CLEAR_INPUT_0");
            mapCategory.Add(2, inputText);
            inputText = XMLResourceManager.Default.GetMLString("GROUP_NUMBER");
            mapCategory.Add(3, inputText);
        }

        /// <summary>
        /// Rows are added in a fixed order: the instruction type, the group drop-down, the basic
        /// settings, a tag-name row with a child invert checkbox for each input, and finally the
        /// output invert row.
        /// </summary>
        public override void CreateProperties()
        {
            AddInstTypeProperty();
            AddAndSelectDataTypeItem();
            CreateBasicSettingProperties();
            string categoryWithText = string.Empty;
            string properyName = string.Empty;
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");

            for (int count = 0; count < FunctionBlock.Inputs; count++)
            {
                mapCategory.TryGetValue(count, out categoryWithText);
                FBDExpandedProperty property = new FBDExpandedProperty(propertyInfo);
                properyName = Input + count.ToString();
                // The input rows here use FBDTextBoxWithButton, whereas the flip-flop sheet uses a
                // plain TextBoxControl.
                property.AddParentProperty(AddTagNameAsParentProperty(properyName, categoryWithText, property, typeof (FBDTextBoxWithButton), catetgoryDeviceSetting));
                properyName = InputInverted + count.ToString();
                property.AddChildProperty(AddInputInvertProperty(properyName, categoryWithText));
            }
            categoryWithText = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, categoryWithText, "INVERTED_0", "Inverted", typeof(bool));
        }

        /// <summary>
        /// Builds the group drop-down and selects the current group. An FT1A controller other than
        /// FT1A_X48 gets 6 groups, an FT1A display gets 5, and any other PLC type gets 4. For
        /// example, a count of 6 adds the localized group word followed by 1 through 6.
        /// </summary>
        public override void AddAndSelectDataTypeItem()
        {
            AddProperty("DataType", "GROUP_NUMBER", "Group Number", typeof(DataTypeDropDownList));

            // The list is cleared first so that calling this again replaces the entries rather
            // than appending a second set.
            propertyInfo.ListOfDataTypes.Clear();
            string strGroup = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group");
            int statusCount = 4;
            if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType) && GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X48)
            {
                statusCount = 6;
            }
            else if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                statusCount = 5;
            }
            else
            {
                statusCount = 4;
            }

            for (int count = 1; count <= statusCount; count++)
            {
                propertyInfo.ListOfDataTypes.Add(strGroup + " " + count.ToString());
            }
            // An empty allocation on operand 3 means no group has been chosen yet. Writing "1"
            // keeps the operand in step with the "Group 1" text that is shown.
            if (GlobalFunctions.GetAllocationNumberFromOperand(functionBlock.GetOperandStruct(3)).
                Equals(string.Empty))
            {
                functionBlock.GetOperandStruct(3).AllocationNumber = "1";
                mapPropertyValue["DataType"] = strGroup + " 1";
            }
            else
            {
                string strText = GetSelectedGroupItem(GlobalFunctions.
                GetAllocationNumberFromOperand(functionBlock.GetOperandStruct(3)));

                mapPropertyValue["DataType"] = strText;
            }
        }

        /// <summary>
        /// Turns an allocation number into drop-down text. For example, "3" becomes the group word
        /// plus " 3", and null or empty input falls back to group 1. It uses the same resource key
        /// as the list, so the text can match one of the list's items.
        /// </summary>
        private string GetSelectedGroupItem(string allocationNumber)
        {
            string strGroupText = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group") + " ";
            string selectedItem = strGroupText + "1";
            if (!string.IsNullOrEmpty(allocationNumber))
            {
                selectedItem = strGroupText + allocationNumber.ToString();
            }
            return selectedItem;
        }

        public override void SetPropertyCount()
        {
            totalProperties = 13;
        }

        /// <summary>
        /// Loads the grid values. It sets the block name as the type, chooses the group text with
        /// the same defaulting to "1" used when the list is built, and applies the basic settings.
        /// Then, for each input, it sets the tag name (or the raw address when the symbol table has
        /// none) and the invert flag, and finally the output address and its invert flag.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            mapPropertyValue["Type"] = functionBlock.FunctionBlockName;

            string inputProperty;
            if (GlobalFunctions.GetAllocationNumberFromOperand(functionBlock.GetOperandStruct(3)).
                Equals(string.Empty))
            {
                string strGroup = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group");
                functionBlock.GetOperandStruct(3).AllocationNumber = "1";
                mapPropertyValue["DataType"] = strGroup + " 1";
            }
            else
            {
                string strText = GetSelectedGroupItem(GlobalFunctions.
                        GetAllocationNumberFromOperand(functionBlock.GetOperandStruct(3)));
                mapPropertyValue["DataType"] = strText;
            }

            SetDefualtValuesOfBasicSettingProperties();
            string strAllocationText = string.Empty;
            for (int index = 0; index < FunctionBlock.Inputs; index++)
            {
                inputProperty = Input + index.ToString();
                strAllocationText = GetBlockNumberForInput(index);
                string strTagText = symbolTable.GetTagName(strAllocationText);
                // An empty tag name from the symbol table means the address is shown instead.
                strTagText = (strTagText == string.Empty) ? strAllocationText : strTagText;

                mapPropertyValue[inputProperty] = strTagText;
                inputProperty = InputInverted + index.ToString();
                mapPropertyValue[inputProperty] = FunctionBlock.InputConnectors[index].IsInverted ? true : false;
                // The operand receives the displayed text, which is the tag name when one exists
                // rather than the address.
                functionBlock.SetOperandStructValue(index, strTagText);
            }

            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;
        }

        /// <summary>
        /// The basic-settings validation runs first. If it fails, HandlePropertyValueChanged is
        /// never called, and the method returns false.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }
            if (!HandlePropertyValueChanged(e))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The text after the first underscore in the property name is the cell index. For example,
        /// a name ending in "_2" gives 2, and a name without an underscore gives 0.
        /// </summary>
        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool result = true;
            string strCell = e.Property.Name;
            int nCellPos = 0;
            string[] strArray = strCell.Split(new[] { '_' });
            if (strArray.Length > 1 && strArray[1] != string.Empty)
            {
                nCellPos = Convert.ToInt32(strArray[1]);
            }

            // On any edit other than the group itself, the current group text is checked against
            // the list, whose length depends on the PLC type at the time it was built. If the
            // group is missing, operand 3 and the display fall back to the first item, and the
            // whole grid is flagged for a refresh.
            if (!strCell.StartsWith("DataType"))
            {
                string strText = GetSelectedGroupItem(GlobalFunctions.
                        GetAllocationNumberFromOperand(functionBlock.GetOperandStruct(3)));
                if (!propertyInfo.ListOfDataTypes.Contains(strText))
                {
                    // Takes the last character of the first item, so "Group 1" yields "1".
                    string groupNumber = GetSingleCharacterFromString(propertyInfo.ListOfDataTypes.First().ToString(),
                        propertyInfo.ListOfDataTypes.First().ToString().Length);
                    functionBlock.SetOperandStructValue(3, groupNumber.ToString());
                    mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes.First().ToString();
                    CanRefresAllProerties = true;
                }
            }

            // The invert prefixes are tested before Input, so a name that matches both prefixes is
            // handled as an invert flag.
            if (strCell.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(nCellPos, (bool)e.Value);
            }
            else if (strCell.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(nCellPos, (bool)e.Value);
            }
            else if (strCell.StartsWith(Input))
            {
                if (strCell.StartsWith(Input))
                {
                    string strText = e.Value.ToString();
                    EnumOperandTypes enumDestType = GlobalFunctions.GetOperandType(strText);
                    // The input is accepted only when the shared validation passes and the operand
                    // type is not Gx. Otherwise an error is shown and result stays false, so the
                    // edited value is not stored at the end.
                    if (UpdatedAndValidatedInputOutput(e) &&
                        !(enumDestType == EnumOperandTypes.Gx))
                    {
                        mapPropertyValue[e.Property.Name] = strText;
                        functionBlock.SetOperandStructValue(nCellPos, e.Value.ToString());
                        result = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError((int)FBDError.ERRORCODE_CNO_INVALID_OPERANDTYPE, strText, functionBlock.FunctionBlockName);
                        result = false;
                    }
                }
            }
            else if (strCell.StartsWith("DataType"))
            {
                // The chosen item's last character becomes operand 3. For example, "Group 4"
                // stores "4".
                string groupNumber = GetSingleCharacterFromString(e.Value.ToString(), e.Value.ToString().Length);
                functionBlock.SetOperandStructValue(3, groupNumber.ToString());
            }

            // The raw edited value is stored under its property name only when the edit was
            // accepted.
            if (result)
            {
                mapPropertyValue[strCell] = e.Value;
            }
            return result;
        }

        /// <summary>
        /// Returns the character at a 1-based position. Callers pass the text length, so this
        /// yields the last character. Empty text, or a position past the end, gives an empty
        /// string.
        /// </summary>
        private string GetSingleCharacterFromString(string text, int position)
        {
            if (!text.Equals(string.Empty) && position <= text.Length)
            {
                return text[position - 1].ToString();
            }
            return string.Empty;
        }
    }
}

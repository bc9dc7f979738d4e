/*
 * Builds the property grid for an RS flip-flop block with set and reset inputs, following the same
 * steps as the other special-block sheets: labels, row layout, loading defaults, then validating
 * and applying edits. The data type row shows the block's DataType, and an edit to it is converted
 * with HelperFunctions.GetDataType before being written back. An input edit is stored in both the
 * map and the block's operand only when it passes the shared validation and is not a Gx operand;
 * otherwise an error is shown and the edit is rejected.
 */
using System;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDPropertySheetManager.Control;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    public class RSFlipFlopPropertySheet : SpecialFunctionBlockPropertySheet
    {
        public RSFlipFlopPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Only one operand is counted as editable for this sheet.
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Key 0 labels the set input and key 1 the reset input, matching the input positions used
        /// in CreateProperties.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string inputText = XMLResourceManager.Default.GetMLString("SET_INPUT_0");
            mapCategory.Add(0, inputText);
            inputText = XMLResourceManager.Default.GetMLString("RESET_INPUT_1");
            mapCategory.Add(1, inputText);
        }

        /// <summary>
        /// Rows are added in order: type, data type, basic settings, a tag row with a child invert
        /// checkbox for each input, and the output invert row. AddAndSelectDataTypeItem is not
        /// overridden in this class.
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
                property.AddParentProperty(AddTagNameAsParentProperty(properyName, categoryWithText, property, typeof (TextBoxControl), catetgoryDeviceSetting));
                properyName = InputInverted + count.ToString();
                property.AddChildProperty(AddInputInvertProperty(properyName, categoryWithText));
            }
            categoryWithText = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, categoryWithText, "INVERTED_0", "Inverted", typeof(bool));
        }

        public override void SetPropertyCount()
        {
            totalProperties = 12;
        }

        /// <summary>
        /// Loads the basic settings, the block's data type, each input's tag or address with its
        /// invert flag, and the output invert flag. Unlike the other two sheets, it sets no output
        /// address entry.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            SetDefualtValuesOfBasicSettingProperties();
            mapPropertyValue["DataType"] = functionBlock.DataType;
            string inputProperty;
            string strAllocationText = string.Empty;
            for (int index = 0; index < FunctionBlock.Inputs; index++)
            {
                inputProperty = Input + index.ToString();
                strAllocationText = GetBlockNumberForInput(index);
                string strTagText = symbolTable.GetTagName(strAllocationText);
                strTagText = (strTagText == string.Empty) ? strAllocationText : strTagText;

                // The map keeps the tag text (or the address when there is no tag), while the
                // block's operand gets the address.
                mapPropertyValue[inputProperty] = strTagText;
                inputProperty = InputInverted + index.ToString();
                mapPropertyValue[inputProperty] = FunctionBlock.InputConnectors[index].IsInverted ? true : false;
                functionBlock.SetOperandStructValue(index, strAllocationText);
            }
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;
        }

        /// <summary>
        /// The basic settings are validated first, and HandlePropertyValueChanged runs only if that
        /// succeeds.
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
        /// The index is taken from the text after the first underscore, and defaults to 0 when
        /// there is none.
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

            // The data type is applied outside the else-if chain below. Because it sets no error,
            // an edit to it always ends with the value being stored.
            if (strCell.StartsWith("DataType"))
            {
                EnumDataTypes dataType = HelperFunctions.GetDataType(e.Value.ToString());
                functionBlock.DataType = dataType;
            }

            // Invert names are tested before Input, so a name that matches both prefixes is
            // treated as an invert flag.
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
                    // A Gx operand or a failed validation rejects the input, and the error names
                    // the block.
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

            // The entered value is stored only when it was accepted.
            if (result)
            {
                mapPropertyValue[strCell] = e.Value;
            }
            return result;
        }
    }
}

/*
 * Builds the property grid for pulse output blocks of type PULS or PWM. CreateProperties lays out
 * the type row, a port number drop-down, the basic settings, a tag and invert row for each input,
 * the output invert row, two parameter rows (control register and operation status) and a data
 * settings row. SetPropertyDefValuesAndControls fills the port list from four localized strings
 * for each type, selects the block's OutputNumber, and creates device address, tag name and
 * comment text boxes for each secondary operand. UpdateFunctionBlockProperties validates in
 * stages: basic settings, then input connectors, then parameter rows. Only when all three pass
 * does it call HandlePropertyValueChanged to apply invert flags and the port choice and store the
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    public class PulseOutputPropertySheet : FBDPropertySheetBase
    {
        public PulseOutputPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Only one operand is counted as editable for this sheet.
            noOfEditableOperands = 1;
        }

        public override void SetPropertyCount()
        {
            totalProperties = 18;
        }

        /// <summary>
        /// Input 1 (key 0) gets the execution-input label, and input 2 (key 1) gets the
        /// initialization-input label. The method returns right after adding the second entry, so
        /// at most two categories are mapped, and any later inputs get none.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string strExecutionInputs;
            string strExecutionInputsResource;
            for (int index = 1; index <= FunctionBlock.Inputs; index++)
            {
                if (index.Equals(2))
                {
                    strExecutionInputs = string.Format("INITIALIZATION_INPUT_0", index.ToString());
                    strExecutionInputsResource = string.Format("INITIALIZATION_INPUT_0", index.ToString());
                    mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(strExecutionInputs, strExecutionInputsResource));
                    return;
                }

                strExecutionInputs = string.Format("EXECUTION_INPUT_0", index.ToString());
                strExecutionInputsResource = string.Format("EXECUTION_INPUT_0", index.ToString());
                mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(strExecutionInputs, strExecutionInputsResource));
            }
        }

        /// <summary>
        /// Only PULS and PWM add an entry, which maps the block's symbol to its numeric type. Any
        /// other command ID leaves the instruction list unchanged.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            FBType type = (FBType)commandID;
            switch (type)
            {
                case FBType.PULS:
                case FBType.PWM:
                    propertyInfo.Instrutions.Add(this.FunctionBlock.BlockSymbol,
                        (int)this.FunctionBlock.FunctionBlockType);
                    break;
            }
        }

        public override void CreateProperties()
        {
            string categoryWithText = string.Empty;
            string propertyName = string.Empty;

            // Counts the parameter rows: the control register row is created with 1 and the
            // operation status row with 2.
            int i = 1;
            FBType type = (FBType)commandID;
            categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");
            AddInstTypeProperty();
            // This drop-down is filled from ListOfRepeatResult in SetPropertyDefValuesAndControls,
            // and its selection maps to the block's OutputNumber.
            AddProperty("OperationType", "PULSE_OUTPUT_02", "Pulse Output Port Number", typeof(RepeatResultDropDown));
            CreateBasicSettingProperties();
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            for (int count = 0; count < FunctionBlock.Inputs; count++)
            {
                mapCategory.TryGetValue(count, out categoryWithText);
                FBDExpandedProperty property = new FBDExpandedProperty(propertyInfo);
                propertyName = Input + count.ToString();
                // The input rows here use a plain TextBoxControl, unlike the FBDTextBoxWithButton
                // used by the high speed counter sheet.
                property.AddParentProperty(AddTagNameAsParentProperty(propertyName, categoryWithText, property, typeof (TextBoxControl), catetgoryDeviceSetting));
                propertyName = InputInverted + count.ToString();
                property.AddChildProperty(AddInputInvertProperty(propertyName, categoryWithText));
            }
            categoryWithText = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, categoryWithText, "INVERTED_0", "Inverted", typeof(bool));
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");
            string categoryOfCR = XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01", "Control Register");
            string categoryOfOS = XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01", "Operation Status");
            switch (type)
            {
                case FBType.PULS:
                case FBType.PWM:
                    categoryWithText = categoryOfCR;
                    // Both parameter rows are created with the TagName_ prefix and the current row
                    // number, and are grouped under the Parameters category.
                    CreateCustomProperties(categoryWithText, "TagName_", i, categoryParameters);
                    i += 1;
                    categoryWithText = categoryOfOS;
                    CreateCustomProperties(categoryWithText, "TagName_", i, categoryParameters);
                    i += 1;
                    break;
            }
            // The data settings row is a standalone parent property with a button text box, placed
            // under the Parameters category.
            FBDExpandedProperty parentProperty = new FBDExpandedProperty(propertyInfo);
            propertyName = "DataSettings";
            string categoryOfDataSettings = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings");
            parentProperty.AddParentProperty(AddTagNameAsParentProperty(propertyName, categoryOfDataSettings,
                parentProperty, typeof (FBDTextBoxWithButton), categoryParameters));
        }

        /// <summary>
        /// Applies the basic-settings defaults, rebuilds the port list for the block type, and sets
        /// the input, output and invert values. It then selects the port from OutputNumber and
        /// creates the three text boxes for each secondary-operand row.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            SetDefualtValuesOfBasicSettingProperties();
            FBType type = (FBType)commandID;
            string strinputtext = string.Empty, strinputExttext = string.Empty, strinputPXtext = string.Empty, strinputMPortText = string.Empty;
            string inputProperty = string.Empty;
            propertyInfo.ListOfRepeatResult.Clear();
            XMLResourceManager stringResource = XMLResourceManager.Default;
            // The ComboBox serves only as a temporary collection: its items are copied into
            // ListOfRepeatResult and it is not added to any form here.
            ComboBox cmbprsetType = new ComboBox();
            switch (type)
            {
                case FBType.PULS:
                    strinputtext = stringResource.GetMLString("Cmb_InstType_PULS1");
                    // Each item joins the second and third space-separated words of the resource
                    // text. For example, the text "A B C" gives "B C". Both separator characters
                    // are spaces, so this is a plain split on spaces.
                    cmbprsetType.Items.Add(strinputtext.Split(new[] { ' ', ' ' })[1] + " " + strinputtext.Split(new[] { ' ', ' ' })[2]);
                    strinputExttext = stringResource.GetMLString("Cmb_InstType_PULS2");
                    cmbprsetType.Items.Add(strinputExttext.Split(new[] { ' ', ' ' })[1] + " " + strinputExttext.Split(new[] { ' ', ' ' })[2]);
                    strinputPXtext = stringResource.GetMLString("Cmb_InstType_PULS3");
                    cmbprsetType.Items.Add(strinputPXtext.Split(new[] { ' ', ' ' })[1] + " " + strinputPXtext.Split(new[] { ' ', ' ' })[2]);
                    strinputMPortText = stringResource.GetMLString("Cmb_InstType_PULS4");
                    cmbprsetType.Items.Add(strinputMPortText.Split(new[] { ' ', ' ' })[1] + " " + strinputMPortText.Split(new[] { ' ', ' ' })[2]);
                    break;
                case FBType.PWM:
                    strinputtext = stringResource.GetMLString("Cmb_InstType_PWM1");
                    cmbprsetType.Items.Add(strinputtext.Split(new[] { ' ', ' ' })[1] + " " + strinputtext.Split(new[] { ' ', ' ' })[2]);
                    strinputExttext = stringResource.GetMLString("Cmb_InstType_PWM2");
                    cmbprsetType.Items.Add(strinputExttext.Split(new[] { ' ', ' ' })[1] + " " + strinputExttext.Split(new[] { ' ', ' ' })[2]);
                    strinputPXtext = stringResource.GetMLString("Cmb_InstType_PWM3");
                    cmbprsetType.Items.Add(strinputPXtext.Split(new[] { ' ', ' ' })[1] + " " + strinputPXtext.Split(new[] { ' ', ' ' })[2]);
                    strinputMPortText = stringResource.GetMLString("Cmb_InstType_PWM4");
                    cmbprsetType.Items.Add(strinputMPortText.Split(new[] { ' ', ' ' })[1] + " " + strinputMPortText.Split(new[] { ' ', ' ' })[2]);
                    break;
            }
            foreach (object s in cmbprsetType.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(s.ToString());
            }
            // This first-item default is replaced a few lines below by the item at the block's
            // OutputNumber.
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult.First();
            string strAllocationText = string.Empty;

            for (int index = 0; index < FunctionBlock.Inputs; index++)
            {
                inputProperty = Input + index.ToString();
                strAllocationText = GetBlockNumberForInput(index);
                mapPropertyValue[inputProperty] = strAllocationText;
                inputProperty = InputInverted + index.ToString();
                mapPropertyValue[inputProperty] = FunctionBlock.InputConnectors[index].IsInverted ? true : false;
            }
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

            // The block must be an FBPulseBase; otherwise the cast throws InvalidCastException.
            FBPulseBase fbBlock = (FBPulseBase)FunctionBlock;

            // OutputNumber is a zero-based index into the port list. Four items are added for each
            // type, so valid values here are 0 to 3.
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult[fbBlock.OutputNumber];

            int count1 = 0;
            string strAllocNumber = string.Empty;

            switch (fbBlock.FunctionBlockType)
            {
                case FBType.PULS:
                case FBType.PWM:
                    // Row numbers start at 1 (count1 = i + 1), and each row's three controls are
                    // stored in mapColControls under that number. Operand i supplies the
                    // allocation for row i + 1.
                    for (int i = 0; i < fbBlock.ListOfSecondryOperands.Count; i++)
                    {
                        List<System.Windows.Forms.Control> columnControlList = new List<System.Windows.Forms.Control>();
                        OperandStruct opeStructure = fbBlock.GetOperandStruct(i);
                        count1 += 1;

                        // Create Device Address column text box control and set text value from operand structure
                        inputProperty = "DeviceAddress_" + count1.ToString();
                        strAllocNumber = opeStructure.AllocationNumber;
                        CreateTextBoxControlAndSetPropertyValue(inputProperty, strAllocNumber, columnControlList);

                        // Create Tag Name column text box control and set text value from operand structure
                        string strTagText = symbolTable.GetTagName(mapPropertyValue[inputProperty].ToString());
                        inputProperty = "TagName_" + count1.ToString();
                        strTagText = (strTagText == string.Empty) ? strAllocNumber : strTagText;
                        CreateTextBoxControlAndSetPropertyValue(inputProperty, strTagText, columnControlList);

                        // Create Comment column text box control and set text value from operand structure
                        string strCmtText = symbolTable.GetComment(strAllocNumber);
                        inputProperty = "Comment_" + count1.ToString();
                        CreateTextBoxControlAndSetPropertyValue(inputProperty, strCmtText, columnControlList);
                        mapColControls.Add(count1, columnControlList);
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies an edit that has already been accepted. Invert names set the connector flags,
        /// and a port choice sets OutputNumber to the text's index in the list, which is -1 if the
        /// text is not in it. The value is always stored under its property name.
        /// </summary>
        public override void HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            string strCell = e.Property.Name;
            int nCellPos = 0;
            string[] strArray = strCell.Split(new[] { '_' });
            if (strArray.Length > 1 && strArray[1] != string.Empty)
            {
                nCellPos = Convert.ToInt32(strArray[1]);
            }

            if (strCell.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(nCellPos, (bool)e.Value);
            }
            else if (strCell.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(nCellPos, (bool)e.Value);
            }
            else if (strCell == "OperationType")
            {
                ((FBPulseBase)FunctionBlock).OutputNumber = propertyInfo.ListOfRepeatResult.IndexOf(e.Value.ToString());
            }
            mapPropertyValue[strCell] = e.Value;
        }

        /// <summary>
        /// The stages run in order and stop at the first failure. HandlePropertyValueChanged runs
        /// only after all three validations pass.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }
            if (!IsConnectorAllowedForFunctionBlock(e))
            {
                return false;
            }

            if (!UpdatedParameterData(e))
            {
                return false;
            }

            HandlePropertyValueChanged(e);
            return true;
        }

        /// <summary>
        /// Handles the parameter rows: TagName_n sets operand n minus 1. The last operand is the
        /// operation status, whose address must end in 0.
        /// </summary>
        private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            string name = e.Property.Name;
            string[] nameParts = name.Split('_');
            // Names that are not a numbered TagName_ row pass through as valid, so the other
            // stages can handle them.
            if (!name.StartsWith("TagName_") || nameParts.Length < 2 || nameParts[1] == string.Empty)
            {
                return true;
            }
            int id = Convert.ToInt32(nameParts[1]);
            List<int> allowedList = null;
            if (HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), EnumDataTypes.NoDataType, true, e.Value.ToString(), id + 1, false, -1, ref allowedList) == false)
            {
                return false;
            }
            // The operation status row is the one whose number equals the secondary operand count.
            // For example, with two operands, TagName_2 must end in 0. An empty value skips this
            // check.
            if (id == FunctionBlock.ListOfSecondryOperands.Count && e.Value.ToString().Length > 0
                && CheckForPulsPwmLeastDigitAllocationForOperationStatus(e.Value.ToString()) == false)
            {
                HelperFunctions.ShowError(16, string.Empty, string.Empty);
                return false;
            }
            // Row n writes operand n minus 1, so TagName_1 sets operand 0. The tag and device
            // address entries both receive the raw entered text, and the row's tag-name change
            // flag is set.
            FunctionBlock.SetOperandStructValue(id - 1, e.Value.ToString());
            mapPropertyValue["TagName_" + id.ToString()] = e.Value;
            mapPropertyValue["DeviceAddress_" + id.ToString()] = e.Value;
            isTagSymbol = true;
            UpdateTagNameChangeFlag(id, isTagSymbol);
            return true;
        }

        /// <summary>
        /// Accepts an address whose numeric value is a multiple of 10. For example, a value of 1230
        /// leaves remainder 0 and passes, while 1234 leaves 4 and fails.
        /// </summary>
        private bool CheckForPulsPwmLeastDigitAllocationForOperationStatus(string allocationNumber)
        {
            int leastDigit;
            Math.DivRem(GlobalFunctions.GetAllocationNumberValue(allocationNumber), 10, out leastDigit);
            if(leastDigit == 0) return true;
            return false;
        }

        /// <summary>
        /// Checks only input rows; every other name passes. Input 0 is rejected, with an error,
        /// when it fails validation or is a Gx operand. Any other input passes when it is empty or
        /// when IsFunctionBlocksConnectionSuported allows it. An accepted input must then also pass
        /// UpdatedAndValidatedInputOutput.
        /// </summary>
        private bool IsConnectorAllowedForFunctionBlock(PropertySpecEventArgs e)
        {
            string strCell = e.Property.Name;
            int nCellPos = 0;
            string[] strArray = strCell.Split(new[] { '_' });
            if (strArray.Length > 1 && strArray[1] != string.Empty)
            {
                nCellPos = Convert.ToInt32(strArray[1]);
            }

            EnumOperandTypes enumDestType;
            if (strCell.StartsWith(Input))
            {
                string strText = e.Value.ToString();
                bool result = false;
                if (nCellPos == 0)
                {
                    enumDestType = GlobalFunctions.GetOperandType(strText);
                    if (UpdatedAndValidatedInputOutput(e) &&
                        !(enumDestType == EnumOperandTypes.Gx))
                    {
                        mapPropertyValue[e.Property.Name] = strText;
                        result = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError((int)FBDError.ERRORCODE_CNO_INVALID_OPERANDTYPE, strText, instructionName);
                        result = false;
                    }
                }
                else
                {
                    // An empty value is allowed for inputs other than the first, which lets such a
                    // connection be cleared.
                    if (string.IsNullOrEmpty(strText) || (IsFunctionBlocksConnectionSuported(e, strText)))
                    {
                        result = true;
                    }

                }
                if (result)
                {
                    if (!UpdatedAndValidatedInputOutput(e))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only input 1 is restricted: it must be an output relay, internal relay or special
        /// internal relay, and any other type shows an error and fails. All other names and
        /// positions pass.
        /// </summary>
        private bool IsFunctionBlocksConnectionSuported(PropertySpecEventArgs e, string allocationNumber)
        {
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);

            string strCell = e.Property.Name;
            int nCellPos = 0;
            string[] strArray = strCell.Split(new[] { '_' });
            if (strArray.Length > 1 && strArray[1] != string.Empty)
            {
                nCellPos = Convert.ToInt32(strArray[1]);
            }

            if (strCell.StartsWith(Input) && nCellPos == 1)
            {
                switch (operandType)
                {
                    case EnumOperandTypes.OutputRelay:
                    case EnumOperandTypes.InternalRelay:
                    case EnumOperandTypes.SpecialInternalRelay:
                        return true;
                    default:
                        HelperFunctions.ShowError((int)FBDError.ERRORCODE_CNO_INVALID_OPERANDTYPE, allocationNumber, instructionName);
                        return false;
                }
            }
            return true;
        }
    }
}

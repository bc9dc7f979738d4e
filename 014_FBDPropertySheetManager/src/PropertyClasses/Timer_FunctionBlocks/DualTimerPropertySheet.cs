/*
 * Builds and maintains the property sheet for the dual timer (DTIM) function block. It registers
 * the input captions and the instruction entry, then creates the grid properties: the block
 * number, a tag-name parent with an invert child for each input, and three parameter rows. It
 * fills their values from the FBDTIM block and writes edits back to it.
 * UpdateFunctionBlockProperties is the entry point for an edit; it runs a block-number address
 * check, base validation, the parameter update and the invert/input handling in that order,
 * stopping at the first failure. Time unit and operation mode are stored on the block as integers,
 * and operation mode 0 makes the third parameter read-only and clears its operand.
 */
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDPropertySheetManager.GridProperties;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using FBD.CommonEnumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDPropertySheetManager.PropertyClasses.Timer_FunctionBlocks
{
    using Control = System.Windows.Forms.Control;

    class DualTimerPropertySheet : FBDPropertySheetBase
    {
        public DualTimerPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        /*********************************************************************************************
         * FUNCTION:     InitPropertySheetGroupDisplayData()
         * DESCRIPTIO:   Overridden Function which Initializes the descriptions to be displayed
         *               in the property sheet for specified categories for Dual Timer FB and 
         *               adds that in the Property Sheet.
         * PARAMETERS:   None
         * RETURNS:      None
         **********************************************************************************************/
        public override void InitPropertySheetGroupDisplayData()
        {
            string mlString;
            string mlStringKey;
            // One caption per input, keyed by zero-based input index, so input 1 becomes key 0.
            // CreateProperties reads the captions back with the same index. The format strings
            // contain no placeholder, so each input receives the caption for the same resource
            // key.
            for (int index = 1; index <= FunctionBlock.Inputs; index++)
            {
                mlString = string.Format("EXECUTION_INPUT_0", index.ToString());
                mlStringKey = string.Format("EXECUTION_INPUT_0", index.ToString());
                mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(mlString, mlStringKey));
            }
        }

        /*******************************************************************************
        * FUNCTION:      CreateListOfInstructionDropDownItems()
        * DESCRIPTION:   Creates the List Items in the Instructions Drop down menu in property Sheet.
        * PARAMETERS:    None
        * RETURNS:       None
        *******************************************************************************/
        public override void CreateListOfInstructionDropDownItems()
        {
            // The block symbol is added as an instruction choice only when the sheet was opened
            // for a DTIM command. For any other command ID the list is left untouched.
            if (commandID == (int)FBType.DTIM)
            {
                propertyInfo.Instrutions.Add(FunctionBlock.BlockSymbol, (int)FunctionBlock.FunctionBlockType);
            }
        }

        /*********************************************************************************************
        * FUNCTION:     SetPropertyCount()
        * DESCRIPTION: Overwritten function which Initializes the total count of properties.
        * PARAMETERS:   None
        * RETURNS:      None
        **********************************************************************************************/
        override public void SetPropertyCount()
        {
            // A fixed value that does not depend on the block's number of inputs.
            totalProperties = 19;

        }

        /***********************************************************************************************************
        * FUNCTION:     CreateProperties()
        * DESCRIPTION:  This function creates the properties of Dual Timer FB and sets the property names, 
        *               description, control and category.
        * PARAMETERS:   None
        * RETURNS:      None
        ***********************************************************************************************************/
        override public void CreateProperties()
        {
            string strVal = string.Empty;
            string mlStringKey = string.Empty;
            base.AddInstTypeProperty();
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            // These two drop-down rows get their current values in
            // SetPropertyDefValuesAndControls, from the block's stored TimeUnit and OperationMode.
            base.AddProperty("Time Unit", "DUAL_TIMER_TIME_UNIT", "Time Unit", typeof(DataTypeDropDownList));
            base.AddProperty("Operation Mode", "DUAL_TIMER_OPERATION_MODE", "Operation Mode", typeof(RepeatResultDropDown));

            // addressCounter is the operand position passed to CreateCustomProperties. It is 0 for
            // the timer number, then 1, 2 and 3 for ON time, OFF time and pulse count/time; the
            // input loop does not advance it.
            int addressCounter = 0;

            strVal = XMLResourceManager.Default.GetMLString("DUAL_TIMER_TIMER_NUMBER", "Timer Number");
            CreateCustomProperties(strVal, BlockNumber, addressCounter, this.categoryBasicSetting);
            addressCounter++;
            for (int i = 0; i < this.FunctionBlock.Inputs; i++)
            {
                // Each input gets its own expanded property: a tag-name parent keyed Input+i and
                // an invert child keyed InputInverted+i. Both use the zero-based index that
                // SetPropertyDefValuesAndControls and HandlePropertyValueChanged also use.
                FBDExpandedProperty expandedProperty1 = new FBDExpandedProperty(this.propertyInfo);
                mapCategory.TryGetValue(i, out strVal);
                mlStringKey = Input + i.ToString();
                expandedProperty1.AddParentProperty(this.AddTagNameAsParentProperty(mlStringKey, strVal, expandedProperty1, typeof(TextBoxControl), catetgoryDeviceSetting));
                mlStringKey = InputInverted + i.ToString();
                expandedProperty1.AddChildProperty(AddInputInvertProperty(mlStringKey, strVal));
            }
            strVal = XMLResourceManager.Default.GetMLString("DUAL_TIMER_ON_TIME", "ON Time");
            // The three parameter rows share the TagName_ prefix. The names that
            // UpadateParameterData handles, TagName_1 to TagName_3, are numbered from 1, like the
            // DeviceAddress_n and Comment_n keys filled in SetPropertyDefValuesAndControls.
            CreateCustomProperties(strVal, "TagName_", addressCounter, this.categoryParameters);
            addressCounter++;
            strVal = XMLResourceManager.Default.GetMLString("DUAL_TIMER_OFF_TIME", "OFF Time");
            CreateCustomProperties(strVal, "TagName_", addressCounter, this.categoryParameters);
            addressCounter++;
            strVal = XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_DURATION", "Pulse Count/Time");
            CreateCustomProperties(strVal, "TagName_", addressCounter, this.categoryParameters);
        }

        /*********************************************************************************************
        * FUNCTION:     SetPropertyDefValuesAndControls()
        * DESCRIPTION:  This function sets the default values of properties and sets the control type 
        *               for each of the property.
        * PARAMETERS:   None
        * RETURNS:      None
        **********************************************************************************************/
        override public void SetPropertyDefValuesAndControls()
        {
            mapPropertyValue["Type"] = functionBlock.BlockSymbol;
            SetDefualtValuesOfBasicSettingProperties();
            string mlStringKey = string.Empty;
            string valueString = string.Empty;
            string deviceAddress = string.Empty;
            // Each input row shows the address resolved for its connector, and each invert row
            // mirrors that connector's IsInverted flag.
            for (int index = 0; index < FunctionBlock.Inputs; index++)
            {
                mlStringKey = Input + index.ToString();
                deviceAddress = GetBlockNumberForInput(index);
                mapPropertyValue[mlStringKey] = deviceAddress;

                mlStringKey = InputInverted + index.ToString();
                mapPropertyValue[mlStringKey] = (FunctionBlock.InputConnectors[index].IsInverted ? true : false);
            }

            // Only the first output connector is read.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = (FunctionBlock.OutputConnectors[0].IsInverted ? true : false);

            // The list is cleared before refilling, so repeated calls do not pile up duplicate
            // entries. The ComboBox only holds the strings briefly; they are copied out as text.
            propertyInfo.ListOfDataTypes.Clear();
            ComboBox ComboBoxControl = new ComboBox();
            // This order (1 s, 100 ms, 10 ms, 1 ms) fixes the meaning of the stored TimeUnit,
            // which is read back as ListOfDataTypes[TimeUnit]. The texts must equal those rebuilt
            // in UpadateParameterData for the reverse lookup to match.
            ComboBoxControl.Items.Add("1 " + XMLResourceManager.Default.GetMLString("SEC_0"));
            ComboBoxControl.Items.Add("100 " + XMLResourceManager.Default.GetMLString("MS_0"));
            ComboBoxControl.Items.Add("10 " + XMLResourceManager.Default.GetMLString("MS_0"));
            ComboBoxControl.Items.Add("1 " + XMLResourceManager.Default.GetMLString("MS_0"));

            foreach (var item in ComboBoxControl.Items)
            {
                propertyInfo.ListOfDataTypes.Add(item.ToString());
            }

            // A provisional value that is overwritten below from the block's stored time unit.
            mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes.First<string>();
            propertyInfo.ListOfRepeatResult.Clear();
            ComboBox ComboBoxRepeatResult = new ComboBox();
            // The order is continuous, quantity, output time, and the stored OperationMode is used
            // as an index into this list.
            ComboBoxRepeatResult.Items.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_CONTINUOUS_01"));
            ComboBoxRepeatResult.Items.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_QUANTITY"));
            ComboBoxRepeatResult.Items.Add(XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_TIME_01"));
            foreach (var item in ComboBoxRepeatResult.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(item.ToString());
            }

            int index1 = 0;
            // The direct cast throws InvalidCastException if the block is not an FBDTIM.
            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTIM timerBlock = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTIM)this.FunctionBlock;

            // The lists hold four and three entries, so TimeUnit must be 0 to 3 and OperationMode
            // 0 to 2 for these lookups to succeed.
            this.mapPropertyValue["Time Unit"] = this.propertyInfo.ListOfDataTypes[timerBlock.TimeUnit];
            this.mapPropertyValue["Operation Mode"] = this.propertyInfo.ListOfRepeatResult[timerBlock.OperationMode];


            // Each secondary operand gets one row of three text boxes. DeviceAddress_n holds the
            // raw allocation number, TagName_n holds the symbol-table tag (or the address when
            // there is no tag), and Comment_n holds the symbol's comment. n starts at 1, so
            // operand 0 becomes the _1 row, and its controls are stored in mapColControls under
            // the same n.
            for (int i = 0; i < ((FunctionBlock)timerBlock).ListOfSecondryOperands.Count; i++)
            {
                List<Control> lstControls = new List<Control>();
                OperandStruct operandStructure = ((FunctionBlock)timerBlock).GetOperandStruct(i);
                index1++;

                mlStringKey = "DeviceAddress_" + index1.ToString();
                valueString = operandStructure.AllocationNumber;
                this.CreateTextBoxControlAndSetPropertyValue(mlStringKey, valueString, lstControls);

                string tagName = this.symbolTable.GetTagName(mapPropertyValue[mlStringKey].ToString());
                mlStringKey = "TagName_" + index1.ToString();
                tagName = tagName == string.Empty ? valueString : tagName;
                this.CreateTextBoxControlAndSetPropertyValue(mlStringKey, tagName, lstControls);

                // The comment is looked up by the value just stored under TagName_n, which is the
                // tag name or, without one, the address.
                string comment = this.symbolTable.GetComment(mapPropertyValue[mlStringKey].ToString());
                mlStringKey = "Comment_" + index1.ToString();
                this.CreateTextBoxControlAndSetPropertyValue(mlStringKey, comment, lstControls);
                mapColControls.Add(index1, lstControls);
            }

            // Both branches request a full refresh; only the read-only state differs, so the
            // output-duration row matches the stored mode when the sheet opens.
            if (timerBlock.OperationMode == 0)
            {
                DisableOutputDuration(true);
                this.CanRefresAllProerties = true;
            }
            else
            {
                DisableOutputDuration(false);
                this.CanRefresAllProerties = true;
            }
        }

        /*********************************************************************************************
        * FUNCTION:     UpdateFunctionBlockProperties()
        * DESCRIPTION:  This function updates the details in Dual Timer FB object
        * PARAMETERS:   PropertySpecEventArgs
        * RETURNS:      bool
        **********************************************************************************************/
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // to update device address reference for blocknumber
            if (e.Property.Name.Contains(BlockNumber))
            {
                // The old address is marked unused before the consecutive-address check on the new
                // one, so the check runs with the block's current address released. Both values go
                // through GetAllocationNumber, so tag names are turned into addresses first.
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), false);

                if (!functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(symbolTable.GetAllocationNumber(e.Value.ToString())))
                {
                    functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
                    // On rejection the old usage flag is restored and the edit is refused before
                    // any other step runs.
                    return false;
                }

                // On acceptance the old address is marked used again, as it was before the check.
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
            }

            // if you call UpdateValidateOperandStructure above after adding operands then those operands are not required for counters, timer, compare and input
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
                return false;

            // Each step returns false to refuse the edit, and the later steps are skipped, so a
            // failed input/output validation never reaches the parameter update.
            if (!UpdatedAndValidatedInputOutput(e))
                return false;
            if (!UpadateParameterData(e))
                return false;
            if (!HandlePropertyValueChanged(e))
                return false;

            return true;
        }

        #region Private functions

        /***********************************************
         *  FUNCTION:  HandlePropertyValueChanged
         *  DESCRIPTION: Handles changes of the input/output invert flags and of the input operands.
         *  PARAMETERS: PropertySpecEventArgs
         *  RETURNS: bool
        ************************************************/
        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool retValue = true;
            string propertyName = e.Property.Name;
            int index = 0;
            // The index is the text after the first underscore, so TagName_2 gives 2. Names
            // without an underscore, such as Time Unit, or ending in one keep 0. A non-numeric
            // part makes Convert.ToInt32 throw FormatException.
            string[] splitArr = propertyName.Split('_');
            if (splitArr.Length > 1 && splitArr[1] != string.Empty)
            {
                index = Convert.ToInt32(splitArr[1]);
            }
            // The first matching prefix wins, and the invert prefixes are tested before the input
            // prefix.
            if (propertyName.StartsWith(InputInverted))
            {
                // The cast throws InvalidCastException unless the value is a boxed bool.
                SetInputInvertForBlock(index, (bool)e.Value);
                // This action needed to update Property Grid Status
                mapPropertyValue[propertyName] = (bool)e.Value;
            }
            else if (propertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(index, (bool)e.Value);
                // This action needed to update Property Grid Status
                mapPropertyValue[propertyName] = (bool)e.Value;
            }
            else if (propertyName.StartsWith(Input))
            {
                // An input value must both pass input/output validation and parse to a valid
                // operand type. Otherwise an invalid-operand error naming the value and the block
                // is shown, and the edit is refused without the value being stored.
                WindLDR.Globals.Enums.EnumOperandTypes operandType = WindLDR.Globals.Functions.GlobalFunctions.GetOperandType(e.Value.ToString());
                if (!UpdatedAndValidatedInputOutput(e) || (operandType == WindLDR.Globals.Enums.EnumOperandTypes.Invalid))
                {
                    HelperFunctions.ShowError((int)FBDError.FBD_VALIDATION_INVALID_OPERAND, e.Value.ToString(), functionBlock.FunctionBlockName);
                    return false;
                }
            }
            // Every accepted edit ends with the raw new value stored under its property name.
            this.mapPropertyValue[propertyName] = e.Value;
            return retValue;
        }

        /***********************************************
         *  FUNCTION:  UpadateParameterData
         *  DESCRIPTION: Updates the timer parameters, time unit, operation mode and the tag comments.
         *  PARAMETERS: PropertySpecEventArgs
         *  RETURNS: bool
        ************************************************/
        private bool UpadateParameterData(PropertySpecEventArgs e)
        {
            // This local shadows the base field functionBlock and gives the FBDTIM view of the
            // same block.
            FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTIM functionBlock = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTIM)this.FunctionBlock;
            string property = e.Property.Name;
            int index = 0;
            bool retVal = true;
            string[] splitArr = property.Split('_');
            if (splitArr.Length > 1 && splitArr[1] != string.Empty)
            {
                index = Convert.ToInt32(splitArr[1]);
            }

            // No data type is given to validation, and the word-2 list starts null; it is passed
            // by ref to ValidateOperands.
            WindLDR.Globals.Enums.EnumDataTypes operandDataType = WindLDR.Globals.Enums.EnumDataTypes.NoDataType;
            System.Collections.Generic.List<int> deviceAddressWord2Info = null;
            // fun used to validate the Operand value - checks for Operand overlap, Immediate and Indirect overlap etc.

            switch (e.Property.Name)
            {
                case "TagName_1":
                case "TagName_2":
                case "TagName_3":
                    {
                        // Validation receives index + 1 as the operand position, while the block
                        // stores the value at index - 1. For example, TagName_2 is validated as
                        // position 3 and written to operand 1.
                        if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), operandDataType, true, e.Value.ToString(), index + 1, false, -1, ref deviceAddressWord2Info))
                            return false;

                        functionBlock.SetOperandStructValue(index - 1, e.Value.ToString());
                        this.mapPropertyValue["TagName_" + index.ToString()] = e.Value;
                        // The tag and address rows both show the entered text.
                        this.mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;

                        isTagSymbol = true;  // to Set Is Tag Symbol Flag
                        UpdateTagNameChangeFlag(index, isTagSymbol);
                        break;
                    }
                case "Time Unit":
                    {
                        // Maps the selected text back to a TimeUnit1 value by rebuilding each
                        // value's display string and comparing. The first equal string wins and
                        // its integer is stored; if none matches, TimeUnit is left unchanged.
                        // Values outside the four named cases get the 1 s text.
                        foreach (FBD.CommonEnumerations.TimeUnit1 value in Enum.GetValues(typeof(FBD.CommonEnumerations.TimeUnit1)))
                        {
                            string description = string.Empty;
                            switch (value)
                            {
                                case FBD.CommonEnumerations.TimeUnit1._1sec:
                                    {
                                        description = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                        break;
                                    }
                                case FBD.CommonEnumerations.TimeUnit1._100msec:
                                    {
                                        description = "100 " + XMLResourceManager.Default.GetMLString("MS_0");
                                        break;
                                    }
                                case FBD.CommonEnumerations.TimeUnit1._10msec:
                                    {
                                        description = "10 " + XMLResourceManager.Default.GetMLString("MS_0");
                                        break;
                                    }
                                case FBD.CommonEnumerations.TimeUnit1._1msec:
                                    {
                                        description = "1 " + XMLResourceManager.Default.GetMLString("MS_0");
                                        break;
                                    }
                                default:
                                    {
                                        description = "1 " + XMLResourceManager.Default.GetMLString("SEC_0");
                                        break;
                                    }
                            }
                            if (description.Equals(e.Value.ToString()))

                            {
                                int value1 = (int)value;
                                functionBlock.TimeUnit = value1;
                                break;
                            }
                        }
                        break;
                    }
                case "Operation Mode":
                    {
                        // Does the same reverse lookup for the operation mode. On a match, a
                        // stored value of 0 makes the output-duration row read-only and any other
                        // value makes it editable; both request a full refresh.
                        foreach (FBD.CommonEnumerations.OperationMode1 value in Enum.GetValues(typeof(FBD.CommonEnumerations.OperationMode1)))
                        {
                            string description = string.Empty;
                            switch (value)
                            {
                                case FBD.CommonEnumerations.OperationMode1._Continuous:
                                    {
                                        description = XMLResourceManager.Default.GetMLString("DUAL_TIMER_CONTINUOUS_01");
                                        break;
                                    }
                                case FBD.CommonEnumerations.OperationMode1._Quantity:
                                    {
                                        description = XMLResourceManager.Default.GetMLString("DUAL_TIMER_QUANTITY");
                                        break;
                                    }
                                case FBD.CommonEnumerations.OperationMode1._Time:
                                    {
                                        description = XMLResourceManager.Default.GetMLString("DUAL_TIMER_OUTPUT_TIME_01");
                                        break;
                                    }
                                default:
                                    {
                                        description = XMLResourceManager.Default.GetMLString("DUAL_TIMER_CONTINUOUS_01");
                                        break;
                                    }
                            }
                            if (description.Equals(e.Value.ToString()))

                            {
                                int value1 = Convert.ToInt32(value);
                                functionBlock.OperationMode = value1;
                                if (functionBlock.OperationMode == 0)
                                {
                                    this.DisableOutputDuration(true);
                                    this.CanRefresAllProerties = true;
                                    // This break leaves the foreach loop, because the inner switch
                                    // has already ended.
                                    break;
                                }
                                else
                                {
                                    this.DisableOutputDuration(false);
                                    this.CanRefresAllProerties = true;
                                    break;
                                }

                            }
                        }
                        break;
                    }
                default:
                    break;
            }

            // currentPropertyName, a base-class field, is tested here instead of e.Property.Name,
            // while index still comes from the event's name. index > 0 skips names without a
            // numeric suffix.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (index > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    string operandName = mapPropertyValue["Comment_" + index.ToString()].ToString();
                    isTagSymbol = true;
                    string comment = string.Empty;
                    UpdateTagNameChangeFlag(index, isTagSymbol);
                    // The symbol is found by the operand's allocation number at index - 1, so
                    // Comment_2 uses operand 1.
                    string strAllocationNumber = functionBlock.GetOperandStruct(index - 1).AllocationNumber;
                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, strAllocationNumber, string.Empty, strAllocationNumber, true, (byte)(WindLDR.Globals.Enums.EnumDataTypes.Bit), (WindLDR.Globals.Enums.EnumOperandFieldType)WindLDR.Globals.Enums.EnumOperandFieldType.BIT);
                    }
                    ISymbol symbol = symbolTable.GetSymbolFromTagName(strAllocationNumber);
                    comment = mapPropertyValue["Comment_" + index.ToString()].ToString();
                    // How the comment is chosen: after a tag-name edit with an existing symbol,
                    // the symbol's own comment is kept. After a comment edit, the text just stored
                    // under Comment_n is used. Otherwise the comment is cleared.
                    if (symbol != null && currentPropertyName.StartsWith("TagName_"))
                    {
                        comment = symbol.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        comment = string.Empty;
                    }
                    // A symbol is written only when there is a non-empty comment or an existing
                    // symbol. It is then marked used and given the chosen comment, and the
                    // Comment_n row shows that comment.
                    if (!string.IsNullOrEmpty(comment) || symbol != null)
                    {
                        ISymbol symbols = HelperFunctions.CheckAndAddNewSymbol(symbolTable, strAllocationNumber, strAllocationNumber, comment);
                        if (symbols != null)
                        {
                            int symbolId = symbols.GetSymbolId();
                            symbols.SetIsUsed(true);
                            symbols.SetComment(comment);
                        }
                    }
                    mapPropertyValue["Comment_" + index.ToString()] = comment;
                }
            }
            // The raw event value is stored under the event's property name. For Time Unit this is
            // the selected text, not the integer stored on the block.
            this.mapPropertyValue[property] = e.Value;
            return retVal;
        }


        /***********************************************
            *  FUNCTION: DisableOutputDuration(bool readOnly) 
            *  DESCRIPTION: Disable the ReadWrite mode of the output duration property if the conditions is true
            *  PARAMETERS: bool
            *  RETURNS: void
           ************************************************/
        private void DisableOutputDuration(bool readOnly)
        {
            // Toggles the third parameter row (output duration) between read-only and editable.
            // When it is made read-only, the block's third secondary operand address is cleared,
            // so the block must hold at least three secondary operands. Making the row editable
            // leaves the stored address unchanged.
            this.SetExpandedPropertyReadOnly(readOnly, false, "TagName_3");
            string alloCationNumber = mapPropertyValue["DeviceAddress_3"].ToString();
            if (readOnly)
            {
                ((FBDTIM)this.FunctionBlock).ListOfSecondryOperands[2].AllocationNumber = string.Empty;
            }
        }

        #endregion
    }
}

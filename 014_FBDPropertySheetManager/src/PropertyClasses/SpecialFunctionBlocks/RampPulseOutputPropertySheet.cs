/*
 * Builds and maintains the property sheet for a ramp pulse output block, which every
 * block-specific step casts to FBRAMP. InitPropertySheetGroupDisplayData fills mapCategory, and
 * CreateProperties reads it to group the per-input properties, so it must run first.
 * CreateProperties lays out the port drop-down, input tag names with invert flags, the output
 * invert flag, two parameter operands and a data settings entry. SetPropertyDefValuesAndControls
 * then fills mapPropertyValue and mapColControls from the block and the symbol table. Each edit
 * goes through UpdateFunctionBlockProperties, which checks basic settings, input connections and
 * parameter data in that order before the generic value handling, while
 * GlobalFunctions.IsValueChangedFromDialog selects the dialog paths.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDPropertySheetManager.PropertyClassess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.ConfigurationManagement;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    /// <summary>
    /// Every block-specific method casts FunctionBlock to FBRAMP, so constructing this sheet for
    /// any other block type makes those methods throw InvalidCastException.
    /// </summary>
    class RampPulseOutputPropertySheet : FBDPropertySheetBase
    {
        /// <summary>
        /// Instantiates RampPulseOutputPropertySheet object.
        /// </summary>
        public RampPulseOutputPropertySheet(FBCommonInterfaces.IFunctionBlock element,
            WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Sets total property count.
        /// </summary>
        public override void SetPropertyCount()
        {
            // The count is fixed and does not follow FunctionBlock.Inputs, although the number of
            // input properties created in CreateProperties does.
            totalProperties = 20;
        }

        /// <summary>
        /// Initializes grouping information for 
        /// the property sheet categories.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string key, defaultString;
            // Category keys end up as 0 to Inputs - 1, matching the zero-based lookup in
            // CreateProperties; any input past the third gets no category entry here.
            for (int index = 1; index <= FunctionBlock.Inputs; index++)
            {
                switch (index)
                {
                    case 1:
                        // The format strings contain no placeholders, so the index argument is
                        // ignored and both key and fallback are the literal resource key, e.g.
                        // EXECUTION_INPUT_0.
                        key = string.Format("EXECUTION_INPUT_0", index.ToString());
                        defaultString = string.Format("EXECUTION_INPUT_0", index.ToString());
                        // Input 1 is stored under key 0, input 2 under key 1, and so on.
                        mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(key, defaultString));
                        break;
                    case 2:
                        key = string.Format("INITIALIZATION_INPUT_0", index.ToString());
                        defaultString = string.Format("INITIALIZATION_INPUT_0", index.ToString());
                        mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(key, defaultString));
                        break;
                    case 3:
                        key = string.Format("CONTROL_DIRECTION_INPUT", index.ToString());
                        defaultString = string.Format("CONTROL_DIRECTION_INPUT", index.ToString());
                        mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(key, defaultString));
                        break;
                }
            }
        }

        /// <summary>
        /// Adds the instruction name for drop down.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // The block's own symbol and type are offered only for this single command ID; for any
            // other command the drop-down list is left unchanged here.
            if (commandID == 1243)
            {
                propertyInfo.Instrutions.Add(FunctionBlock.BlockSymbol, (int)FunctionBlock.FunctionBlockType);
            }
        }

        /// <summary>
        /// Creates the properties.
        /// </summary>
        public override void CreateProperties()
        {
            string categoryName = string.Empty;
            string propertyName = string.Empty;
            int index = 1;

            AddInstTypeProperty();

            //Property to allow the user to select the type of operation
            categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");
            // The choices for this drop-down are filled later from ListOfRepeatResult, and the
            // chosen text is turned back into FBRAMP.OutputNumber in UpdatedParameterData.
            AddProperty("OperationType", "PULSE_OUTPUT_02", "Pulse Output Port Number", typeof(RepeatResultDropDown));
            CreateBasicSettingProperties();

            //Input category
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            // Each input becomes an expandable parent holding its tag name text box, with the
            // invert flag as its child; names are the Input and InputInverted prefixes plus the
            // zero-based index.
            for (int inputCount = 0; inputCount < FunctionBlock.Inputs; inputCount++)
            {
                // Depends on InitPropertySheetGroupDisplayData having filled mapCategory; the
                // found label is the display group of both the tag name and the invert property.
                mapCategory.TryGetValue(inputCount, out categoryName);

                FBDExpandedProperty childProperty = new FBDExpandedProperty(this.propertyInfo);
                propertyName = Input + inputCount.ToString();
                childProperty.AddParentProperty(AddTagNameAsParentProperty(propertyName, categoryName, childProperty, typeof(TextBoxControl), catetgoryDeviceSetting));

                propertyName = InputInverted + inputCount.ToString();
                childProperty.AddChildProperty(AddInputInvertProperty(propertyName, categoryName));
            }

            //OUTPUT
            categoryName = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            // The output has only an invert flag here; its connected block number is set in
            // SetPropertyDefValuesAndControls under OutPut.
            AddOutPutInvertProperty(OutPutInverted, categoryName, "INVERTED_0", "Inverted", typeof(bool));

            //Parameter
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");

            propertyName = XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01", "Control Register");
            // Control Register and Operation Status are passed indices 1 and 2 with the TagName_
            // prefix, matching the TagName_1 and TagName_2 names that UpdatedParameterData maps to
            // secondary operands 0 and 1.
            CreateCustomProperties(propertyName, "TagName_", index, categoryParameters);
            index++;

            propertyName = XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01", "Operation Status");
            CreateCustomProperties(propertyName, "TagName_", index, categoryParameters);
            index++;

            FBDExpandedProperty childProperty1 = new FBDExpandedProperty(propertyInfo);
            // This name has no underscore, so the index parsing in UpdatedParameterData yields 0
            // for it, which that method then shifts to 1.
            propertyName = "DataSettings";
            categoryName = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings");
            childProperty1.AddParentProperty(AddTagNameAsParentProperty(propertyName, categoryName, childProperty1, typeof(Control.FBDTextBoxWithButton), this.categoryParameters));
        }


        /// <summary>
        /// Sets default values for the property sheet.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string repeatResult = string.Empty;

            SetDefualtValuesOfBasicSettingProperties();
            // Control Direction
            propertyInfo.ListOfRepeatResult.Clear();
            XMLResourceManager resourceManager = XMLResourceManager.Default;

            // The ComboBox serves only as a local list of the two display strings, which are
            // copied into ListOfRepeatResult below.
            ComboBox cmb = new ComboBox();
            repeatResult = resourceManager.GetMLString("Cmb_InstType_RAMP1");
            // Keeps the second and third space-separated words, e.g. "A B C D" gives "B C"; the
            // resource text needs at least three words, or ElementAt throws
            // ArgumentOutOfRangeException, and doubled spaces create empty words that shift the
            // positions.
            cmb.Items.Add(repeatResult.Split(new char[] { ' ', ' ' }).ElementAt(1) + " " + repeatResult.Split(new char[] { ' ', ' ' }).ElementAt(2));

            repeatResult = resourceManager.GetMLString("Cmb_InstType_RAMP2");
            cmb.Items.Add(repeatResult.Split(new char[] { ' ', ' ' }).ElementAt(1) + " " + repeatResult.Split(new char[] { ' ', ' ' }).ElementAt(2));

            foreach (object item in cmb.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(item.ToString());
            }
            // The first entry is replaced at once by the entry at block.OutputNumber, so
            // OutputNumber must be 0 or 1 because the list holds exactly two items.
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult.First();

            FBRAMP block = (FBRAMP)FunctionBlock;
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult[block.OutputNumber];
            string strValue = string.Empty;


            string strInputName;
            for (int inputCount = 0; inputCount < FunctionBlock.Inputs; inputCount++)
            {
                strInputName = Input + inputCount.ToString();
                // Each input cell shows the block number connected to that input, and its invert
                // cell mirrors the connector's IsInverted flag.
                strValue = GetBlockNumberForInput(inputCount);
                mapPropertyValue[strInputName] = strValue;

                strInputName = InputInverted + inputCount.ToString();
                mapPropertyValue[strInputName] = FunctionBlock.InputConnectors[inputCount].IsInverted ? true : false;
            }

            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

            int loopCount = 0;
            string strOpType = string.Empty;
            string strPropertyName = string.Empty;
            // One row of three text boxes per secondary operand, numbered from 1: operand 0 fills
            // DeviceAddress_1, TagName_1 and Comment_1.
            for (int cols = 0; cols < block.ListOfSecondryOperands.Count; cols++)
            {
                List<System.Windows.Forms.Control> controlsList = new List<System.Windows.Forms.Control>();
                OperandStruct sorce = block.GetOperandStruct(cols);
                loopCount++;

                strPropertyName = "DeviceAddress_" + loopCount.ToString();
                strValue = sorce.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, strValue, controlsList);

                // The tag lookup reads the device address back from mapPropertyValue under the
                // name just passed to the helper.
                string tagNumber = symbolTable.GetTagName(mapPropertyValue[strPropertyName].ToString());

                strPropertyName = "TagName_" + loopCount.ToString();
                // With no tag defined, the tag cell falls back to the raw allocation number.
                tagNumber = tagNumber == string.Empty ? strValue : tagNumber;
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, tagNumber, controlsList);

                // The comment is looked up by whatever the tag cell now holds, i.e. the tag name
                // or the raw address.
                string comment = symbolTable.GetComment(mapPropertyValue[strPropertyName].ToString());

                strPropertyName = "Comment_" + loopCount.ToString();
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, comment, controlsList);

                // Rows are keyed 1, 2, and so on; the two CheckDeviceAddress methods below look
                // for keys 1 and 2.
                mapColControls.Add(loopCount, controlsList);
            }
        }

        /// <summary>
        /// Handles property value changed.
        /// </summary>
        /// <param name="e">Specifies property changed event arguments.</param>
        public override void HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            string propertyName = e.Property.Name;
            int propertyIndex = 0;
            // The index is the text after the first underscore, e.g. TagName_2 gives 2; names
            // without an underscore keep 0.
            string[] propertyInfo = propertyName.Split(new char[] { '_' });

            if (propertyInfo.Length > 1 && propertyInfo[1] != string.Empty)
            {
                // Convert.ToInt32 throws FormatException if that segment is not a whole number.
                propertyIndex = Convert.ToInt32(propertyInfo[1]);
            }

            // Only invert properties change the block connectors here; any other property just has
            // its value stored.
            if (propertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(propertyIndex, (bool)e.Value);
            }
            else if (propertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(propertyIndex, (bool)e.Value);
            }

            mapPropertyValue[propertyName] = e.Value;
        }

        /// <summary>
        /// Updates the parameter data.
        /// </summary>
        /// <param name="e">Specifies the functionblock property arguments.</param>
        /// <returns>Returns updation status.</returns>
        private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            string propertyName = e.Property.Name;
            int propertyIndex = 0;
            FBRAMP FBRamp = (FBRAMP)FunctionBlock;
            EnumDataTypes dataType = EnumDataTypes.NoDataType;

            //return status
            bool returnStatus = true;
            // Same index parsing as HandlePropertyValueChanged: TagName_1 gives 1, DataSettings
            // gives 0.
            string[] nameParts = propertyName.Split(new char[] { '_' });

            //Extract property index from property name
            if (nameParts.Length > 1 && nameParts[1] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(nameParts[1]);
            }

            if (e.Property.Name.StartsWith("DataSettings"))
            {

                // Shifts DataSettings from 0 to 1 so the dialog path below addresses operand 0 as
                // propertyIndex - 1.
                propertyIndex = propertyIndex + 1;
            }

            if (e.Property.Name.StartsWith("DataSettings") || e.Property.Name.StartsWith("TagName_"))
            {
                // Column 0 is the control register and column 1 the operation status; further
                // operand columns are not handled.
                for (int cols = 0; cols < FBRamp.ListOfSecondryOperands.Count; cols++)
                {
                    switch (cols)
                    {
                        case 0:
                            List<int> existingAllocationIndex1 = null;

                            // Check For Dialog Values
                            if (GlobalFunctions.IsValueChangedFromDialog)
                            {
                                // On the dialog path the operand struct already holds the value
                                // from the dialog, so that value is validated and then copied into
                                // ControlRegister and both map cells.
                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true,
                                       FBRamp.GetOperandStruct(propertyIndex - 1).AllocationNumber, propertyIndex + 1,
                                       false, -1, ref existingAllocationIndex1))
                                {
                                    return false;
                                }

                                FBRamp.ControlRegister = FBRamp.GetOperandStruct(propertyIndex - 1).AllocationNumber;
                                mapPropertyValue["TagName_" + propertyIndex.ToString()] = FBRamp.ControlRegister;
                                mapPropertyValue["DeviceAddress_" + propertyIndex.ToString()] = FBRamp.ControlRegister;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                                // Makes the row 1 comment editable once operand 0 holds a
                                // recognised address.
                                CheckDeviceAddressForConstantTypeForDialogControlRegister();
                            }
                            else if (e.Property.Name == "TagName_" + 1.ToString())
                            {
                                // Without the dialog, this column reacts only to a direct edit of
                                // TagName_1: the typed value is validated, written into operand 0
                                // and mirrored into the tag and address cells.
                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true,
                                       e.Value.ToString(), propertyIndex + 1,false, -1, ref existingAllocationIndex1))
                                {
                                    return false;
                                }

                                FBRamp.SetOperandStructValue(propertyIndex - 1, e.Value.ToString());
                                mapPropertyValue["TagName_" + propertyIndex.ToString()] = e.Value;
                                mapPropertyValue["DeviceAddress_" + propertyIndex.ToString()] = e.Value;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                            }
                            break;
                        case 1:
                            List<int> existingAllocationIndex = null;
                            // Check For Dialog Values
                            if (GlobalFunctions.IsValueChangedFromDialog)
                            {
                                // Raises the index by one so operand propertyIndex - 1 moves from
                                // 0 to 1; the raised value stays in effect for the comment
                                // handling further down.
                                propertyIndex = propertyIndex + 1;
                                FBRamp.OperationStatus = FBRamp.GetOperandStruct(propertyIndex - 1).AllocationNumber;
                                mapPropertyValue["TagName_" + propertyIndex.ToString()] = FBRamp.OperationStatus;
                                mapPropertyValue["DeviceAddress_" + propertyIndex.ToString()] = FBRamp.OperationStatus;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                                 CheckDeviceAddressForConstantTypeForDialogOperationStatus();
                            }
                            else if (e.Property.Name == "TagName_" + 2.ToString())
                            {
                                // Reached only on a direct edit of TagName_2, where propertyIndex
                                // is 2, so the check below covers every non-empty value.
                                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true,
                                       e.Value.ToString(), propertyIndex + 1, false, -1, ref existingAllocationIndex))
                                {
                                    return false;
                                }
                                if (propertyIndex > 1 && e.Value.ToString().Length > 0)
                                {

                                    // For example, an address whose numeric value is 120 passes,
                                    // while 125 fails with the operation-status position error and
                                    // the edit is rejected.
                                    if (!CheckForPulsPwmLeastDigitAllocationForOperationStatus(e.Value.ToString()))
                                    {
                                        HelperFunctions.ShowError((int)FBDError.ERRORCODE_POSITION_TABLE_OPERATIONSTATUS, string.Empty, string.Empty);
                                        return false;
                                    }
                                }

                                FBRamp.SetOperandStructValue(propertyIndex - 1, e.Value.ToString());
                                mapPropertyValue["TagName_" + propertyIndex.ToString()] = e.Value;
                                mapPropertyValue["DeviceAddress_" + propertyIndex.ToString()] = e.Value;
                                // Unlike the other branches, this one does not set isTagSymbol, so
                                // it passes on whatever value the field already holds.
                                UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                            }
                            break;
                    }
                }
            }

            if (e.Property.Name.StartsWith("DataSettings"))
            {
                // Check For Dialog Values
                if (GlobalFunctions.IsValueChangedFromDialog)
                {
                    // After the dialog, the drop-down text is resynchronised from the block's
                    // OutputNumber.
                    int selectedIndex = FBRamp.OutputNumber;
                    mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult[selectedIndex];
                }
            }

            // The test uses the currentPropertyName field, but the index comes from
            // e.Property.Name as parsed above, possibly raised on the dialog path.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (propertyIndex > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    isTagSymbol = true;
                    string symbolText = string.Empty;

                    UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);

                    //Get Allocation Number
                    string allocationNumber = FBRamp.GetOperandStruct(propertyIndex - 1).AllocationNumber;

                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, allocationNumber, string.Empty, allocationNumber, true, (byte)2, EnumOperandFieldType.HEX);
                    }

                    // Registers the address in the symbol table before fetching its symbol by that
                    // same address.
                    symbolTable.CheckAndAdd(allocationNumber);

                    //Add symbol if not exists and make is used
                    WindLDR.CommonInterfaces.TagManager.ISymbol token = symbolTable.GetSymbolFromTagName(allocationNumber);                      
                    // Starts from the comment cell: a TagName_ edit takes the symbol's own comment
                    // when the symbol is DECIMAL and clears the text otherwise, while a Comment_
                    // edit keeps the typed text.
                    symbolText = mapPropertyValue["Comment_" + propertyIndex.ToString()].ToString();

                    if (token != null && token.GetSymbolType() == EnumOperandFieldType.DECIMAL && currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolText = token.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        symbolText = string.Empty;
                    }
                    // A symbol is created or updated when there is text or an existing symbol; it
                    // is then marked as used and given symbolText, which may be empty.
                    if (!string.IsNullOrEmpty(symbolText) || token != null)
                    {
                        WindLDR.CommonInterfaces.TagManager.ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, allocationNumber, allocationNumber, symbolText);
                        if (symbol != null)
                        {
                            symbol.GetSymbolId();
                            symbol.SetIsUsed(true);
                            symbol.SetComment(symbolText);
                        }
                    }

                    if (currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolTable.CheckAndAdd(allocationNumber);
                    }

                    // Writes back the chosen text so the comment cell matches the symbol.
                    mapPropertyValue["Comment_" + propertyIndex.ToString()] = symbolText;
                }
            }


            if (e.Property.Name == "OperationType")
            {
                // IndexOf returns -1 for text not in the list, and that -1 would then be stored as
                // OutputNumber.
                FBRamp.OutputNumber = (int)propertyInfo.ListOfRepeatResult.IndexOf(e.Value.ToString());
                // Choosing another port resets the ramp parameters to fixed defaults and clears
                // both the control register and the operation status.
                FBRamp.OperationMode = 0;
                FBRamp.SteadyPulseFrequency = 100;
                FBRamp.InitialPulseFrequency = 100;
                FBRamp.FrequencyChangeTime = 100;
                FBRamp.ReversibleControlEnable = 0;
                FBRamp.ControlDirection = false;
                FBRamp.PresetValue = 100000000;
                FBRamp.ControlRegister = 0;
                FBRamp.OperationStatus = 0;
            }

            mapPropertyValue[propertyName] = e.Value;

            // The secondary operands are appended to symbolRefSource on every call and handed to
            // any GetSymbolRef subscriber with commandID and dataType, which is still NoDataType
            // at this point.
            symbolRefSource.AddRange(FBRamp.ListOfSecondryOperands);

            if (this.GetSymbolRef != null)
            {
                this.GetSymbolRef(symbolRefSource, commandID, dataType);
            }
            // Always true here, since every failure above returns false early.
            return returnStatus;
        }

        /// <summary>
        /// Checking block number is constant.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogControlRegister()
        {

            FBRAMP block = (FBRAMP)FunctionBlock;

            // Scans every row but acts only on Comment_ controls in row 1, making them editable
            // when operand 0 holds a non-empty address of a recognised operand type.
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> itemValue in this.mapColControls)
            {
                foreach (System.Windows.Forms.Control colValue in itemValue.Value)
                {
                    if (!GlobalFunctions.GetOperandType(block.GetOperandStruct(0).AllocationNumber.ToString()).Equals(EnumOperandTypes.Invalid) &&
                        !string.IsNullOrEmpty(block.GetOperandStruct(0).AllocationNumber.ToString()) && itemValue.Key == 1 && colValue.Name.Contains("Comment_"))
                    {
                        SetPropertiesReadOnly(false, colValue.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Checking block number is constant.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogOperationStatus()
        {

            FBRAMP block = (FBRAMP)FunctionBlock;

            // Same as the control-register check, but for row 2 and operand 1.
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> itemValue in this.mapColControls)
            {
                foreach (System.Windows.Forms.Control colValue in itemValue.Value)
                {
                    if (!GlobalFunctions.GetOperandType(block.GetOperandStruct(1).AllocationNumber.ToString()).Equals(EnumOperandTypes.Invalid) &&
                        !string.IsNullOrEmpty(block.GetOperandStruct(1).AllocationNumber.ToString()) && itemValue.Key == 2 && colValue.Name.Contains("Comment_"))
                    {
                        SetPropertiesReadOnly(false, colValue.Name);
                    }
                }
            }
        }
        /// <summary>
        /// Allows user to update FunctionBlock properties.
        /// </summary>
        /// <param name="e">Specifies the PropertyChange event arguments.</param>
        /// <returns>Returns success or failure.</returns>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // Set before any validation, so the flag is false even when the edit is rejected.
            ConfigurationManager.UseLDRFile = false;
            // The steps run in a fixed order and each can veto the edit; a later step only runs if
            // every earlier one passed.
            if (false == this.UpdateAndValidateOperandStructureForBasicSettings(e))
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
            // Runs only after all three checks pass; it applies the invert flags and stores the
            // value once more.
            this.HandlePropertyValueChanged(e);
            // Cleared only on success, so a false return earlier leaves the dialog flag as it was
            // for the next edit.
            GlobalFunctions.IsValueChangedFromDialog = false;
            return true;
        }

        /// <summary>
        /// Checks for 2 pulse or pulse with width modulation for operation status allocation.
        /// </summary>
        /// <param name="allocationNumber">Represents the allocation number.</param>
        /// <returns>Returns value indicating operand is at valid nibble position or not.</returns>
        private bool CheckForPulsPwmLeastDigitAllocationForOperationStatus(string allocationNumber)
        {
            int remainder;
            // Only the remainder matters: a value of 120 gives remainder 0 and true, while 125
            // gives 5 and false.
            int quotient = Math.DivRem(GlobalFunctions.GetAllocationNumberValue(allocationNumber), 10, out remainder);

            if (remainder != 0)
                return false;

            return true;
        }
        /// <summary>
        /// Checks whether the input connector accepts outputs of a particular function block type or not.
        /// </summary>
        /// <param name="e">Specifies property changed event arguments.</param>
        /// <returns>Returns true if function block supports.</returns>
        private bool IsConnectorAllowedForFunctionBlock(PropertySpecEventArgs e)
        {
            string propertyName = e.Property.Name;
            int propertyIndex = 0;
            string[] propertyInfo = propertyName.Split(new char[] { '_' });

            if (propertyInfo.Length > 1 && propertyInfo[1] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(propertyInfo[1]);
            }

            // Only names starting with the Input prefix are checked; every other property passes
            // this step.
            if (propertyName.StartsWith(Input))
            {
                string allocationNumber = e.Value.ToString();
                bool returnStatus = false;

                // All inputs except input 1 can connect to both analog and 
                // other outputs
                if (propertyIndex == 0 || propertyIndex == 2)
                {
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
                    if (this.UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.OT_RESULT)
                    {
                        mapPropertyValue[e.Property.Name] = allocationNumber;
                        returnStatus = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError((int)FBDError.ERRORCODE_CNO_INVALID_OPERANDTYPE, allocationNumber, instructionName);
                        returnStatus = false;
                    }
                }
                else
                {
                    // An empty value skips the type check, so the second input can be cleared.
                    if (allocationNumber != string.Empty && !IsFunctionBlocksConnectionSuported(e, allocationNumber))
                    {
                        return false;
                    }
                    returnStatus = true;
                }

                if (returnStatus)
                {
                    // Validate for the number of outputs that a device can be connected
                    // with the input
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
        /// Checks whether the input connector accepts outputs of a particular function block type or not.
        /// </summary>
        /// <param name="e">Specifies property changed event arguments.</param>
        /// <param name="allocationNumber">Specifies the source allocation number.</param>
        /// <returns>Returns true if function block supports.</returns>
        private bool IsFunctionBlocksConnectionSuported(PropertySpecEventArgs e, string allocationNumber)
        {
            EnumOperandTypes enumType = GlobalFunctions.GetOperandType(allocationNumber);
            string propertyName = e.Property.Name;
            int propertyIndex = 0;
            string[] propertyInfo = propertyName.Split(new char[] { '_' });

            if (propertyInfo.Length > 1 && propertyInfo[1] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(propertyInfo[1]);
            }

            // Only the input at index 1 is restricted, and it accepts an analog input, OT_AENO or
            // OT_RAMP operand; every other property is accepted.
            if (propertyName.StartsWith(Input) && propertyIndex == 1)
            {
                // Check that the connecting block is either STEP5 analog block or
                // other RAMP OPERATION block
                if ((enumType == EnumOperandTypes.AnalogInput) || 
                    (enumType == EnumOperandTypes.OT_AENO) || 
                    (enumType == EnumOperandTypes.OT_RAMP))
                {
                    return true;
                }
                else
                {
                    // Rejects the connection with an error that names the offending address and
                    // this block's instruction.
                    HelperFunctions.ShowError((int)FBDError.ERRORCODE_CNO_INVALID_OPERANDTYPE, allocationNumber, instructionName);
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

    }
}

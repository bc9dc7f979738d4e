/*
 * Builds and edits the property grid for counter function blocks, with a Word or Double data type,
 * the counter number, one tag/invert row per input, and an address, tag and comment row per
 * secondary operand. CreateProperties lays out the rows, and SetPropertyDefValuesAndControls fills
 * mapPropertyValue from the block. On each edit UpdateFunctionBlockProperties runs four steps in
 * order: the block-number address check, the base basic-settings validation,
 * HandlePropertyValueChanged, then UpadateParametersData. It stops at the first step that returns
 * false. The grid values in mapPropertyValue and the block's secondary operand list are the state
 * these steps read and change.
 */
namespace FBDPropertySheetManager.PropertyClasses.Counters
{
    using FBCommonInterfaces;
    using FBD.CommonEnumerations;
    using FBDDataClasses.Counters;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Design;
    using WindLDR.Globals.Enums;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using FBDPropertySheetManager.PropertyClassess;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.GlobalPropertySheetManager.Controls;
    using WindLDR.GlobalPropertySheetManager;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.DialogManager;
    using WindLDR.TagManager;
    using WindLDR.Globals.Structures;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// Counter Property Sheet.
    /// </summary>
    public class CounterPropertySheet : FBDPropertySheetBase
    {
        /// <summary>
        /// Data type word
        /// </summary>
        private string dataWord = XMLResourceManager.Default.GetMLString("IDS_Word");

        /// <summary>
        /// Data type double
        /// </summary>
        private string dataDouble = XMLResourceManager.Default.GetMLString("IDS_Double");

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Initializes a new instance of the <see cref="CounterPropertySheet" /> class
        /// </summary>
        /// <param name="element">element parameter</param>
        public CounterPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // The counter sheet reports one editable operand to the base sheet; it is set in the
            // constructor so it is in place before any property is built.
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Method for adding new property for data type
        /// </summary>
        public override void AddAndSelectDataTypeItem()
        {
            AddProperty("DataType", "DATA_TYPE_0", "Data Type", typeof(DataTypeDropDownList));

            // The list is cleared before refilling, so calling this again does not add Word and
            // Double a second time.
            propertyInfo.ListOfDataTypes.Clear();

            // Only Word and Double are offered, in that order; the selected text is turned back
            // into an EnumDataTypes by HelperFunctions.GetDataType when it changes.
            propertyInfo.ListOfDataTypes.Add(dataWord);
            propertyInfo.ListOfDataTypes.Add(dataDouble);
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // The instruction drop-down holds only this block's own name mapped to its type id, so
            // this sheet offers no other instruction to switch to.
            propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
        }

        public override void CreateProperties()
        {
            string strDisplayPropertyName = string.Empty;
            string strPropertyInternalName = string.Empty;

            // Order of rows: instruction type, data type, counter number under basic settings,
            // then the inputs, then any rows a subclass adds.
            AddInstTypeProperty();
            AddAndSelectDataTypeItem();
            int iEntryIndex = 0;

            strDisplayPropertyName = XMLResourceManager.Default.GetMLString("COUNTER_NUMBER_0", "Counter Number");
            CreateCustomProperties(strDisplayPropertyName, BlockNumber, iEntryIndex, categoryBasicSetting);
            // Assigned before the loop because every input row below is placed in this category.
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                // The display name for input i comes from mapCategory; if that index has no entry,
                // TryGetValue sets the name to null.
                mapCategory.TryGetValue(i, out strDisplayPropertyName);
                FBDExpandedProperty expandedTextProperty = new FBDExpandedProperty(propertyInfo);

                strPropertyInternalName = Input + i;
                // Each input gets one expandable row whose parent is the tag text box (Input + i)
                // and whose child is its invert flag (InputInverted + i).
                expandedTextProperty.AddParentProperty(AddTagNameAsParentProperty(strPropertyInternalName, strDisplayPropertyName, expandedTextProperty, typeof(TextBoxControl), catetgoryDeviceSetting));
                strPropertyInternalName = InputInverted + i;
                expandedTextProperty.AddChildProperty(AddInputInvertProperty(strPropertyInternalName, strDisplayPropertyName));
            }

            // Hook for subclasses to append rows after the inputs; it adds nothing here.
            CreateBlockSpecificProperties();
        }

        public virtual void CreateBlockSpecificProperties() { }

        public override void SetPropertyDefValuesAndControls()
        {
            mapPropertyValue["Type"] = functionBlock.FunctionBlockName;

            SetDefualtValuesOfBasicSettingProperties();
            // The block's data type enum is turned into the matching drop-down text, so the grid
            // shows Word or Double.
            mapPropertyValue["DataType"] = HelperFunctions.SelectDataType(functionBlock.DataType);
            string strPropertyName;
            string strPropertyOperandVal = string.Empty;

            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                strPropertyName = Input + i;
                strPropertyOperandVal = GetBlockNumberForInput(i);
                // The input's value is the connected block number text, and the flag below copies
                // the connector's inversion.
                mapPropertyValue[strPropertyName] = strPropertyOperandVal;
                strPropertyName = InputInverted + i;
                mapPropertyValue[strPropertyName] = FunctionBlock.InputConnectors[i].IsInverted ? true : false;
            }

            // Only output connector 0 is read, so the sheet assumes the block has at least one
            // output.
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

            IFunctionBlock fb = FunctionBlock;

            string strDeviceAddress = string.Empty;

            int iSecondryOptIndex = 0;
            OperandStruct operand = null;
            // Grid names use a 1-based suffix: operand 0 fills DeviceAddress_1, TagName_1 and
            // Comment_1, operand 1 fills the _2 names, and so on.
            for (int i = 0; i < FunctionBlock.ListOfSecondryOperands.Count; i++)
            {
                List<Control> listControls = new List<Control>();
                operand = fb.GetOperandStruct(i);
                iSecondryOptIndex++;
                strPropertyName = "DeviceAddress_" + iSecondryOptIndex.ToString();
                strDeviceAddress = operand.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, strDeviceAddress, listControls);

                // The tag is looked up from the address just stored; if the symbol table returns
                // an empty name, the raw address is shown as the tag instead.
                string strTagname = symbolTable.GetTagName(mapPropertyValue[strPropertyName].ToString());
                strPropertyName = "TagName_" + iSecondryOptIndex.ToString();

                strTagname = strTagname == string.Empty ? strDeviceAddress : strTagname;
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, strTagname, listControls);
                // The comment is looked up by the shown tag text, which is the address itself when
                // no tag name exists.
                string strComment = symbolTable.GetComment(mapPropertyValue[strPropertyName].ToString());
                strPropertyName = "Comment_" + iSecondryOptIndex.ToString();
                CreateTextBoxControlAndSetPropertyValue(strPropertyName, strComment, listControls);

                mapColControls.Add(iSecondryOptIndex, listControls);
                // An empty allocation number is treated as a constant without asking
                // GlobalFunctions.
                EnumOperandTypes type = operand.AllocationNumber == string.Empty ? EnumOperandTypes.Constant : GlobalFunctions.GetOperandType(operand.AllocationNumber);

                // strPropertyName now holds Comment_n, so the comment is read-only for empty or
                // constant operands and editable only for device operands.
                if (operand.AllocationNumber == string.Empty || type == EnumOperandTypes.Constant)
                {
                    SetPropertiesReadOnly(true, strPropertyName);
                }
                else
                {
                    SetPropertiesReadOnly(false, strPropertyName);
                }
            }
        }

        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // For a block-number edit, the old address is released so it does not clash with
            // itself while the new address's consecutive range is checked. In both branches it is
            // then marked used again, so this step only validates.
            if (e.Property.Name.Contains(BlockNumber))
            {
                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), false);
                if (!functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(symbolTable.GetAllocationNumber(e.Value.ToString())))
                {
                    functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
                    return false;
                }

                functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), true);
            }

            // Each step runs only if the one before succeeded; a false from any of them makes the
            // whole edit fail.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            if (this.HandlePropertyValueChanged(e) == false)
            {
                return false;
            }

            if (this.UpadateParametersData(e) == false)
            {
                return false;
            }

            return true;
        }

        public bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool status = true;
            string property = e.Property.Name;
            int propertyIndex = 0;

            // The text after the first underscore becomes the index, for example "TagName_2" gives
            // 2; names without one give 0, and a non-numeric suffix makes Convert.ToInt32 throw.
            string[] arPropName = property.Split(new char[] { '_' });
            if (arPropName.Length > 1 && arPropName[1] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(arPropName[1]);
            }

            if (property.StartsWith("DataType"))
            {
                // The old type comes from the grid value stored before this edit, because
                // mapPropertyValue is updated only at the end of this method.
                EnumDataTypes oldDataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                EnumDataTypes newDataType = HelperFunctions.GetDataType(e.Value.ToString());

                if (oldDataType != newDataType)
                {
                    // If the current PLC has reached its limit for this block type, the block
                    // keeps its old type and the edit is rejected.
                    if (CircuitDiagram.MaxLimitOfFBTYpeForCurrentPLC(FunctionBlock) == true)
                    {
                        functionBlock.DataType = oldDataType;
                        return false;
                    }

                    // The new type is set on the block first so that the range checks below
                    // measure each operand against it; any failure puts the old type back.
                    functionBlock.DataType = newDataType;
                    for (int srIndex = 0; srIndex < functionBlock.ListOfSecondryOperands.Count; srIndex++)
                    {
                        OperandStruct operand1 = functionBlock.GetOperandStruct(srIndex);
                        if (operand1.AllocationNumber != string.Empty)
                        {
                            if (IsValidParameterValues(e, operand1.AllocationNumber) == false)
                            {
                                functionBlock.DataType = oldDataType;
                                return false;
                            }
                        }
                    }

                    newDataType = functionBlock.DataType;

                    // For a change away from Word, the addresses are released under the Word
                    // layout, and then the consecutive range is checked under the new type. If the
                    // check fails, the Word type and its used marks are restored.
                    if (oldDataType == EnumDataTypes.Word)
                    {
                        functionBlock.DataType = oldDataType;
                        functionBlock.UpdateDeviceAddressUsedInformation(string.Empty, false);

                        functionBlock.DataType = newDataType;
                        if (!functionBlock.IsConsecutiveDeviceAddressIsValidForBlock(string.Empty))
                        {
                            functionBlock.DataType = oldDataType;
                            functionBlock.UpdateDeviceAddressUsedInformation(string.Empty, true);
                            return false;
                        }
                    }

                    // The block is re-registered: its addresses are released under the old type
                    // and marked used under the new one, so the used-address information matches
                    // the new data type.
                    functionBlock.DataType = oldDataType;
                    functionBlock.UpdateDeviceAddressUsedInformation(string.Empty, false);

                    functionBlock.DataType = newDataType;
                    functionBlock.UpdateDeviceAddressUsedInformation(string.Empty, true);
                }
            }

            // Invert flags use the index parsed from the suffix to pick the connector.
            if (property.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(propertyIndex, (bool)e.Value);
            }
            else if (property.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(propertyIndex, (bool)e.Value);
            }
            else if (property.StartsWith(Input) || property.StartsWith("Output"))
            {
                if (property.StartsWith(Input))
                {
                    string operandName1 = e.Value.ToString();
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandName1);
                    // An input is kept only if the base validation accepts it and its text parses
                    // to a valid operand type; otherwise an invalid-operand error is shown and the
                    // method returns false.
                    if (this.UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.Invalid)
                    {
                        mapPropertyValue[e.Property.Name] = operandName1;
                        status = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError((int)FBDError.FBD_VALIDATION_INVALID_OPERAND, operandName1, functionBlock.FunctionBlockName);

                        status = false;
                    }
                }
                else
                {
                    mapPropertyValue[property] = e.Value;
                }
            }

            // Every property, including a rejected input, ends with the raw edited value stored in
            // the grid map.
            mapPropertyValue[property] = e.Value;
            return status;
        }

        private bool UpadateParametersData(PropertySpecEventArgs e)
        {
            // The cast to CounterFB throws InvalidCastException if the block is any other type.
            var blockBase = (CounterFB)FunctionBlock;
            string strpropertyName = e.Property.Name;
            int propertyIndex = 0;
            string[] arPropName = strpropertyName.Split(new char[] { '_' });
            if (arPropName.Length > 1 && arPropName[1] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(arPropName[1]);
            }

            bool status = true;

            // The branch tests the base field currentPropertyName, while the index comes from
            // e.Property.Name. Index 0 (no suffix) is skipped.
            if (currentPropertyName.StartsWith("TagName_") && propertyIndex > 0)
            {
                int excludedIndex = -1;
                List<int> inputGroups = null;

                // The entered tag is validated as the operand at position propertyIndex + 1 using
                // the block's current data type.
                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), functionBlock.DataType, true, e.Value.ToString(), propertyIndex + 1, false, excludedIndex, ref inputGroups))
                {
                    return false;
                }

                FBType fbType = blockBase.FunctionBlockType;
                // Only CNT and CUD blocks store the tag in their operand list; the 1-based grid
                // index is turned into a 0-based operand index, so TagName_1 writes operand 0.
                if (fbType == FBType.CNT || fbType == FBType.CUD)
                {
                    blockBase.SetOperandStructValue(propertyIndex - 1, e.Value.ToString());

                    // The tag row and the address row are both set to the entered text.
                    mapPropertyValue["TagName_" + propertyIndex.ToString()] = e.Value;
                    mapPropertyValue["DeviceAddress_" + propertyIndex.ToString()] = e.Value;
                    base.isTagSymbol = true;
                    UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                }
            }

            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (propertyIndex > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    // The lookups below read the operand's allocation number from the block, and
                    // the symbol found by that number drives the comment.
                    string comment = mapPropertyValue["Comment_" + propertyIndex.ToString()].ToString();
                    isTagSymbol = true;
                    string symbolComment = string.Empty;
                    UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                    string allocationNumber = blockBase.GetOperandStruct(propertyIndex - 1).AllocationNumber;

                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, allocationNumber,
                            string.Empty, allocationNumber, true, (byte)EnumSymbolType.LOCAL, EnumOperandFieldType.DEVICE_ADDRESS);
                    }

                    ISymbol symbol = symbolTable.GetSymbolFromTagName(allocationNumber);
                    symbolComment = mapPropertyValue["Comment_" + propertyIndex.ToString()].ToString();

                    // A tag edit takes the comment from an existing symbol, and a comment edit
                    // keeps the typed comment. Any other property clears it.
                    if (symbol != null && currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolComment = symbol.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        symbolComment = string.Empty;
                    }

                    // The symbol is created or updated only when there is a comment to store or a
                    // symbol already exists; it is then marked as used.
                    if (!string.IsNullOrEmpty(symbolComment) || symbol != null)
                    {
                        ISymbol parentComment = HelperFunctions.CheckAndAddNewSymbol(symbolTable, allocationNumber, allocationNumber, symbolComment);
                        if (parentComment != null)
                        {
                            parentComment.GetSymbolId();
                            parentComment.SetIsUsed(true);
                            parentComment.SetComment(symbolComment);
                        }
                    }
                    // The comment row is rewritten with the resolved comment so the grid matches
                    // the symbol table.
                    mapPropertyValue["Comment_" + propertyIndex.ToString()] = symbolComment;
                }
            }

            mapPropertyValue[strpropertyName] = e.Value;
            return status;
        }

        private bool IsValidParameterValues(PropertySpecEventArgs e, string allocationNumber)
        {
            // Data registers are checked against the address range for the block's data type.
            // Constants are checked against the value range and return directly without an error
            // message. Any other operand type fails with the error below.
            EnumOperandTypes type = GlobalFunctions.GetOperandType(allocationNumber);
            bool status = false;

            switch (type)
            {
                case EnumOperandTypes.DataRegister:
                    if (TagValidator.Instance.ValidatedInputDeviceAddressRange(allocationNumber, functionBlock.DataType))
                    {
                        status = true;
                    }

                    break;

                case EnumOperandTypes.Constant:
                    if (GlobalFunctions.IsValidConstantRange(allocationNumber, functionBlock.DataType))
                    {
                        return true;
                    }

                    return false;
            }

            if (!status)
            {
                HelperFunctions.ShowError((int)FBDError.FBD_VALIDATION_INVALID_OPERAND, allocationNumber, instructionName);
            }

            return status;
        }
    }
}

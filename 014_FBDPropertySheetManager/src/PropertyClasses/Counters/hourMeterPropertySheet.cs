/*
 * Builds and edits the property grid for hour meter blocks, which have two inputs and a preset
 * that comes either from a first data register or from hour, minute and second values.
 * CreateProperties lays out the counter number, Keep Output and Data Register Setting flags,
 * TagName_1, and the HourProperty_2 row with its HourProperty_3 to HourProperty_5 children.
 * SetPropertyDefValuesAndControls fills these from the block, where operand 0 is the data register
 * and operands 1 to 3 are hour, minute and second. Edits go through the block-number check, basic
 * settings, UpadateParametersData, then HandlePropertyValueChanged. DisableProperties switches
 * which preset source is editable and clears the other source in the block.
 */
namespace FBDPropertySheetManager.PropertyClasses.Counters
{
    using System;
    using System.Windows.Forms;

    using FBCommonInterfaces;
    using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
    using System.Collections.Generic;
    using FBDPropertySheetManager.PropertyClassess;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.GlobalPropertySheetManager.Controls;
    using WindLDR.GlobalPropertySheetManager;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.DialogManager;
    using WindLDR.TagManager;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Enums;
    using FBD.CommonEnumerations;

    /// <summary>
    /// Hour Meter Property Sheet class.
    /// </summary>
    public class HourMeterPropertySheet : FBDPropertySheetBase
    {
        /// <summary>
        /// The array data register properties.
        /// </summary>
        private string[] arrayDataRegisterProperties = new string[] { "TagName_1" };

        /// <summary>
        /// The data preset properties.
        /// </summary>
        private string[] arrayDataPresetProperties = new string[] { "HourProperty_2" };

        /// <summary>
        /// Initializes a new instance of the <see cref="HourMeterPropertySheet" /> class.
        /// </summary>
        /// <param name="element">property sheet object</param>
        public HourMeterPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // The hour meter reports one editable operand to the base sheet, set in the
            // constructor before any property is built.
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Sets the number of properties.
        /// </summary>
        public override void SetPropertyCount()
        {
            // A fixed count of rows for this sheet.
            totalProperties = 19;
        }

        /// <summary>
        /// Method to add the properties data.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            // Inputs 0 and 1 get these names, which CreateProperties reads back by index for the
            // input rows.
            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input"));
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("RESET_INPUT_1", "Reset Input"));
        }

        /// <summary>
        /// Customized Properties for Hour Meter
        /// </summary>
        /// <param name="displayName">display name of the parent property</param>
        /// <param name="internalPropertyName">internal name prefix of the parent property</param>
        /// <param name="index">index of the parent property</param>
        /// <param name="displayCategorySetting">category of the properties</param>
        private void CreateCustomPropertiesforHour(string displayName, string internalPropertyName, int index, string displayCategorySetting)
        {
            if (string.IsNullOrEmpty(displayName))
            {
                // When no display name is given, the base sheet's block number label is used.
                displayName = displayBlockNumber;
            }

            string strPropertyName;
            FBDExpandedProperty childProperty = new FBDExpandedProperty(propertyInfo);
            // With the call from CreateProperties (index 2), the parent is HourProperty_2 and is
            // read-only, because it only groups the Hour, Minute and Second children at indexes 3,
            // 4 and 5.
            strPropertyName = internalPropertyName + index.ToString();
            childProperty.AddParentProperty(base.AddTagNameAsParentProperty(strPropertyName, displayName,
                childProperty, typeof(TextBoxControl), displayCategorySetting));

            SetPropertiesReadOnly(true, strPropertyName);

            index++;
            strPropertyName = "HourProperty_" + index.ToString();
            childProperty.AddChildProperty(AddProperty(strPropertyName, displayCategorySetting, "HOUR_0", "Hour", typeof(TextBoxControl)));

            index++;
            strPropertyName = "HourProperty_" + index.ToString();
            childProperty.AddChildProperty(AddProperty(strPropertyName, displayCategorySetting, "MINUTE_0", "Minute", typeof(TextBoxControl)));

            index++;
            strPropertyName = "HourProperty_" + index.ToString();
            childProperty.AddChildProperty(AddProperty(strPropertyName, displayCategorySetting, "SECOND_0", "Second", typeof(TextBoxControl)));
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // The instruction item is added only when the sheet was opened for the HOURMETER
            // command; otherwise the list stays empty.
            if (commandID == (int)FBType.HOURMETER)
            {
                propertyInfo.Instrutions.Add(FunctionBlock.FunctionBlockName, (int)FunctionBlock.FunctionBlockType);
            }
        }

        /// <summary>
        /// Creates the property
        /// </summary>
        public override void CreateProperties()
        {
            string strDisplayPropertyName = string.Empty;
            string strPropertyInternalName = string.Empty;

            // Unlike the general counter sheet, no data type row is added, and the rows go counter
            // number, flags, data register, preset, then inputs.
            AddInstTypeProperty();

            int iEntryIndex = 0;
            strDisplayPropertyName = XMLResourceManager.Default.GetMLString("COUNTER_NUMBER_0", "Counter Number");
            CreateCustomProperties(strDisplayPropertyName, BlockNumber, iEntryIndex, categoryBasicSetting);
            iEntryIndex++;

            // AddOutPutInvertProperty is reused here to add plain Boolean check boxes for Keep
            // Output and Data Register Setting.
            AddOutPutInvertProperty("KeepSetting", categoryBasicSetting, "KEEP_OUTPUT_0", "Keep Output", typeof(bool));
            AddOutPutInvertProperty("DataRegisterSetting", categoryBasicSetting, "DATA_REGISTER_SETTINGS_1", "Data Register Setting", typeof(bool));

            strDisplayPropertyName = XMLResourceManager.Default.GetMLString("FIRST_DATA_REGISTER_0", "First Data Register");
            // Entry index 1 here is the row that TagName_1 and Comment_1 refer to elsewhere in
            // this class.
            CreateCustomProperties(strDisplayPropertyName, "TagName_", iEntryIndex, categoryBasicSetting);
            iEntryIndex++;

            strDisplayPropertyName = XMLResourceManager.Default.GetMLString("PRESET_VALUE_1", "Preset Value");
            // Entry index 2 builds HourProperty_2 and its HourProperty_3 to HourProperty_5
            // children.
            CreateCustomPropertiesforHour(strDisplayPropertyName, "HourProperty_", iEntryIndex, categoryBasicSetting);

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                FBDExpandedProperty expandedTextProperty = new FBDExpandedProperty(propertyInfo);
                // The display name for input i comes from mapCategory; if there is no entry for i,
                // it becomes null.
                mapCategory.TryGetValue(i, out strDisplayPropertyName);
                strPropertyInternalName = Input + i;
                expandedTextProperty.AddParentProperty(AddTagNameAsParentProperty(strPropertyInternalName, strDisplayPropertyName, expandedTextProperty, typeof(TextBoxControl), catetgoryDeviceSetting));
                strPropertyInternalName = InputInverted + i;
                expandedTextProperty.AddChildProperty(AddInputInvertProperty(strPropertyInternalName, strDisplayPropertyName));
            }
        }

        /// <summary>
        /// Method to update the entry properties data.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            SetDefualtValuesOfBasicSettingProperties();

            string strDeviceAddress = string.Empty;
            string strPropertyName;
            string strPropertyOperandVal = string.Empty;

            // The cast throws InvalidCastException if the block is not a HourMeterCounter.
            HourMeterCounter hourMeterBlock = (HourMeterCounter)FunctionBlock;
            mapPropertyValue["KeepSetting"] = hourMeterBlock.KeepSettings ? true : false;
            mapPropertyValue["DataRegisterSetting"] = hourMeterBlock.DataRegisterSetting ? true : false;

            // Index 1 matches the data register row, so these are DeviceAddress_1, TagName_1 and
            // Comment_1.
            int index = 1;
            strPropertyName = "DeviceAddress_" + index.ToString();
            strDeviceAddress = hourMeterBlock.FirstDataRegister.ToString();
            mapPropertyValue[strPropertyName] = strDeviceAddress;

            string strTagname = symbolTable.GetTagName(mapPropertyValue[strPropertyName].ToString());
            strPropertyName = "TagName_" + index.ToString();

            // When the symbol table has no tag for the address, the address itself is shown as the
            // tag.
            strTagname = strTagname == string.Empty ? strDeviceAddress : strTagname;
            mapPropertyValue[strPropertyName] = strTagname;

            string strComment = symbolTable.GetComment(mapPropertyValue[strPropertyName].ToString());
            strPropertyName = "Comment_" + index.ToString();
            mapPropertyValue[strPropertyName] = strComment;

            // The index jumps from 1 to 3 so hour, minute and second land in HourProperty_3, _4
            // and _5. They are read from operands 1, 2 and 3, while operand 0 is set to the first
            // data register.
            index += 2;
            functionBlock.SetOperandStructValue(0, strDeviceAddress);
            EnumOperandTypes type = GlobalFunctions.GetOperandType(strDeviceAddress);

            strPropertyName = "HourProperty_" + index.ToString();
            mapPropertyValue[strPropertyName] = functionBlock.GetOperandStruct(1).AllocationNumber;

            index++;
            strPropertyName = "HourProperty_" + index.ToString();
            mapPropertyValue[strPropertyName] = functionBlock.GetOperandStruct(2).AllocationNumber;

            index++;
            strPropertyName = "HourProperty_" + index.ToString();
            mapPropertyValue[strPropertyName] = functionBlock.GetOperandStruct(3).AllocationNumber;

            index++;

            // The mode is applied after the map is filled. In data register mode DisableProperties
            // clears operands 1 to 3 in the block, but the map keeps the values copied above.
            if (hourMeterBlock.DataRegisterSetting)
            {
                DisableProperties(true);
                CanRefresAllProerties = true;
            }
            else
            {
                DisableProperties(false);
                CanRefresAllProerties = true;
            }

            // For each input, the value is the connected block number text and the flag copies the
            // connector's inversion.
            for (int i = 0; i < FunctionBlock.Inputs; i++)
            {
                strPropertyName = Input + i;
                strPropertyOperandVal = GetBlockNumberForInput(i);
                mapPropertyValue[strPropertyName] = strPropertyOperandVal;
                strPropertyName = InputInverted + i;
                mapPropertyValue[strPropertyName] = FunctionBlock.InputConnectors[i].IsInverted ? true : false;
            }

            // Output 0 gets both its connected block number and its inversion flag.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;
        }

        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // For a block-number edit, the old address is released while the new consecutive range
            // is checked, then marked used again in both branches, so this step only validates.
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

            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            // Here the parameter update runs before HandlePropertyValueChanged, the reverse of the
            // general counter sheet; a false from either rejects the edit.
            if (this.UpadateParametersData(e) == false)
            {
                return false;
            }

            if (this.HandlePropertyValueChanged(e) == false)
            {
                return false;
            }

            return true;
        }

        public bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool status = true;

            var blockBase = (HourMeterCounter)FunctionBlock;
            string propertyName = e.Property.Name;
            int propertyIndex = 0;

            string[] properties = propertyName.Split(new char[] { '_' });

            // The text after the first underscore becomes the index, so "HourProperty_4" gives 4;
            // names without one give 0.
            if (properties.Length > 1 && properties[1] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(properties[1]);
            }

            if (propertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(propertyIndex, (bool)e.Value);
            }
            else if (propertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(propertyIndex, (bool)e.Value);
            }
            else if (propertyName.StartsWith("DataRegisterSetting"))
            {
                // The value is converted to a bool and written back to e.Value so that the map
                // entry stored at the end is a bool.
                blockBase.DataRegisterSetting = Convert.ToBoolean(e.Value);
                e.Value = blockBase.DataRegisterSetting;
                // Switching the mode makes one preset source editable and clears the other in the
                // block; the refresh flag is set either way so the read-only changes are shown.
                if (blockBase.DataRegisterSetting)
                {
                    DisableProperties(true);
                    CanRefresAllProerties = true;
                }
                else
                {
                    DisableProperties(false);
                    CanRefresAllProerties = true;
                }
            }
            else if (propertyName.StartsWith("KeepSetting"))
            {
                blockBase.KeepSettings = Convert.ToBoolean(e.Value);
                e.Value = blockBase.KeepSettings;
            }
            else if (propertyName.StartsWith(Input) || propertyName.StartsWith("Output"))
            {
                if (propertyName.StartsWith(Input))
                {
                    string operandName1 = e.Value.ToString();
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandName1);
                    // An input is kept only if the base validation accepts it and it parses to a
                    // valid operand type; otherwise an invalid-operand error is shown and the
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
                    mapPropertyValue[propertyName] = e.Value;
                }
            }

            // The edited value is stored for every property, even when the input check above
            // failed.
            mapPropertyValue[propertyName] = e.Value;

            return status;
        }

        /// <summary>
        /// Updates the block structure
        /// </summary>
        /// <param name="e">event arguement</param>
        /// <returns>status</returns>
        private bool UpadateParametersData(PropertySpecEventArgs e)
        {
            var blockBase = (HourMeterCounter)FunctionBlock;
            string strpropertyName = e.Property.Name;
            int propertyIndex = 0;
            bool status = true;

            string[] arPropName = strpropertyName.Split(new char[] { '_' });
            if (arPropName.Length > 1 && arPropName[1] != string.Empty)
            {
                propertyIndex = Convert.ToInt32(arPropName[1]);
            }

            // Validation here uses NoDataType, since this sheet has no data type row.
            EnumDataTypes dataType = EnumDataTypes.NoDataType;
            List<int> inputGroups = null;

            if (strpropertyName.StartsWith("TagName_"))
            {
                // The tag is validated as the operand at position propertyIndex + 1, and then
                // stored as operand 0 of the block.
                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), propertyIndex + 1, false, -1, ref inputGroups))
                {
                    return false;
                }
                blockBase.SetOperandStructValue(0, e.Value.ToString());

                strpropertyName = "DeviceAddress_" + propertyIndex.ToString();

                string strDeviceAddress = e.Value.ToString();
                mapPropertyValue[strpropertyName] = strDeviceAddress;

                string strTagname = symbolTable.GetTagName(strDeviceAddress);
                strpropertyName = "TagName_" + propertyIndex.ToString();

                // The address, tag and comment rows are recomputed from the entered address, and
                // the shown tag falls back to the address when no symbol name exists.
                strTagname = strTagname == string.Empty ? strDeviceAddress : strTagname;
                mapPropertyValue[strpropertyName] = strTagname;
                string strComment = symbolTable.GetComment(strDeviceAddress);
                strpropertyName = "Comment_" + propertyIndex.ToString();
                mapPropertyValue[strpropertyName] = strComment;

                EnumOperandTypes type = GlobalFunctions.GetOperandType(strDeviceAddress);
                // strpropertyName is Comment_n here, so the comment becomes read-only for an empty
                // or constant address.
                if (strDeviceAddress == string.Empty || type == EnumOperandTypes.Constant)
                {
                    SetPropertiesReadOnly(true, strpropertyName);
                }
                else
                {
                    SetPropertiesReadOnly(false, strpropertyName);
                }

                // The entered text is also kept as FirstDataRegister, which DisableProperties
                // clears when the mode is switched off.
                blockBase.FirstDataRegister = strDeviceAddress;
            }
            else if (strpropertyName.StartsWith("HourProperty_"))
            {
                // Preset parts are validated at position propertyIndex, one lower than the offset
                // used for the tag above.
                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, e.Value.ToString(), propertyIndex, false, -1, ref inputGroups))
                {
                    return false;
                }

                // HourProperty_2 is only the grouping row, so it changes no operand. For the
                // others, index minus 2 gives the operand: HourProperty_3 goes to operand 1
                // (hour), _4 to 2 and _5 to 3.
                if (!strpropertyName.Equals("HourProperty_2"))
                {
                    blockBase.SetOperandStructValue(propertyIndex - 2, e.Value.ToString());
                    mapPropertyValue["HourProperty_" + propertyIndex.ToString()] = e.Value;
                }
            }

            // As in the counter sheet, this tests the base field currentPropertyName, and the
            // index comes from the edited property's own name.
            if (currentPropertyName.StartsWith("Comment_") && propertyIndex > 0)
            {
                mapPropertyValue[currentPropertyName] = e.Value;
                string comment = string.Empty;
                if (propertyIndex < 3)
                {
                    comment = mapPropertyValue["Comment_" + propertyIndex.ToString()].ToString();
                }
                isTagSymbol = true;
                string symbolComment = string.Empty;
                UpdateTagNameChangeFlag(propertyIndex, isTagSymbol);
                // Comment_1 maps to operand 0, the first data register, and its allocation number
                // is the key for the symbol lookup.
                string allocationNumber = blockBase.GetOperandStruct(propertyIndex - 1).AllocationNumber;

                if (!isTagSymbol)
                {
                    tagManager.AddNewSymbol(-1, allocationNumber,
                        string.Empty, allocationNumber, true, (byte)EnumSymbolType.LOCAL, EnumOperandFieldType.DEVICE_ADDRESS);
                }

                ISymbol symbol = symbolTable.GetSymbolFromTagName(allocationNumber);

                // Only Comment_1 and Comment_2 are written back to a symbol; higher indexes change
                // nothing here.
                if (propertyIndex < 3)
                {
                    symbolComment = mapPropertyValue["Comment_" + propertyIndex.ToString()].ToString();

                    // The symbol for the allocation number is found or created, marked as used,
                    // and given the comment; the grid row is then rewritten with that comment.
                    ISymbol parentComment = HelperFunctions.CheckAndAddNewSymbol(symbolTable, allocationNumber, allocationNumber, symbolComment);
                    if (parentComment != null)
                    {
                        parentComment.GetSymbolId();
                        parentComment.SetIsUsed(true);
                        parentComment.SetComment(symbolComment);
                    }

                    mapPropertyValue["Comment_" + propertyIndex.ToString()] = symbolComment;
                }
            }

            return status;
        }

        /// <summary>
        /// Method to disable the hourMeter property.
        /// </summary>
        /// <param name="presetReadOnly">a bool to update the preset properties</param>
        private void DisableProperties(bool presetReadOnly)
        {
            // The cast throws InvalidCastException if the block is not a HourMeterCounter.
            HourMeterCounter hourMeterFB = (HourMeterCounter)FunctionBlock;
            if (presetReadOnly)
            {
                // In data register mode, hour, minute and second are locked and the data register
                // tag row is unlocked.
                SetPropertiesReadOnly(true, "HourProperty_3");
                SetPropertiesReadOnly(true, "HourProperty_4");
                SetPropertiesReadOnly(true, "HourProperty_5");

                SetPropertiesReadOnly(false, arrayDataRegisterProperties);

                string operandName1 = mapPropertyValue[arrayDataRegisterProperties[0]].ToString();
                // Comment_1 stays read-only when the register is empty or a constant, since only a
                // device address can carry a symbol comment.
                if (GlobalFunctions.GetOperandType(operandName1) == EnumOperandTypes.Constant
                    || string.IsNullOrEmpty(operandName1))
                {
                    SetPropertiesReadOnly(true, "Comment_1");
                }
                else
                {
                    SetPropertiesReadOnly(false, "Comment_1");
                }

                // The hour, minute and second operands are cleared, so the preset comes only from
                // the data register. Switching back does not restore them.
                hourMeterFB.ListOfSecondryOperands[1].AllocationNumber = string.Empty;
                hourMeterFB.ListOfSecondryOperands[2].AllocationNumber = string.Empty;
                hourMeterFB.ListOfSecondryOperands[3].AllocationNumber = string.Empty;
            }
            else
            {
                // In direct preset mode the three parts are editable, while the register tag and
                // its comment are locked.
                SetPropertiesReadOnly(false, "HourProperty_3");
                SetPropertiesReadOnly(false, "HourProperty_4");
                SetPropertiesReadOnly(false, "HourProperty_5");

                SetPropertiesReadOnly(true, arrayDataRegisterProperties);
                SetPropertiesReadOnly(true, "Comment_1");

                // The data register operand and FirstDataRegister are cleared, so turning data
                // register mode back on starts with an empty address.
                hourMeterFB.ListOfSecondryOperands[0].AllocationNumber = string.Empty;
                hourMeterFB.FirstDataRegister = string.Empty;
            }
        }
    }
}

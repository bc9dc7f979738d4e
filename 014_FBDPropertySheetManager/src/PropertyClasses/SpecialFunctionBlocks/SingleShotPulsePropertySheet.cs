/*
 * Builds and maintains the property sheet for a single-shot pulse block. It covers time unit and
 * operation mode drop-downs, a timer-number setting, an execution input and a reset input with
 * invert flags, the output, and one preset-value parameter row. InitPropertySheetGroupDisplayData
 * fills mapCategory, which CreateProperties reads for the input labels, and
 * SetPropertyDefValuesAndControls fills mapPropertyValue and the drop-down lists from the block.
 * Each edit passes through basic settings, input/output validation, UpadateParameterData and
 * HandlePropertyValueChanged in that order, and the first failure ends it.
 */
using GlobalPropertySheetManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.Globals.Enums;
using WindLDR.GlobalPropertySheetManager.Controls;
using FBD.CommonEnumerations;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.DialogManager;
using WindLDR.Globals.ResourceManagement;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using WindLDR.Globals.Constants;
using FBDDataClasses.BasicDrawing;
using WindLDR.ConfigurationManagement;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    using Control = System.Windows.Forms.Control;

    class SingleShotPulsePropertySheet : SpecialFunctionBlockPropertySheet
    {
        public SingleShotPulsePropertySheet(FBCommonInterfaces.IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }
        public override void SetPropertyCount()
        {
            totalProperties = 15;
        }
        /// <summary>
        /// Category 0 labels the first input and category 1 the second, so the mapCategory keys
        /// line up with the input indexes in CreateProperties.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string grpName = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0", "Execution Input");
            mapCategory.Add(0, grpName);
            grpName = XMLResourceManager.Default.GetMLString("RESET_INPUT", "Reset Input");
            mapCategory.Add(1, grpName);
        }

        public override void CreateProperties()
        {
            int noOfOptionalParents = 0;
            AddInstTypeProperty();

            // The "Time Unit" and "Operation Mode" names are also the switch labels in
            // UpadateParameterData and the keys written in SetPropertyDefValuesAndControls, so all
            // three places must use the same text.
            AddProperty("Time Unit", "TIME_UNIT", "Time Unit", typeof(DataTypeDropDownList));
            AddProperty("Operation Mode", "OPERATION_MODE", "Operation Mode", typeof(RepeatResultDropDown));
            // The timer number is registered with row 0 under basic settings. The counter then
            // moves to 1, so the preset value becomes parameter row 1, that is TagName_1.
            string fbdName = XMLResourceManager.Default.GetMLString("SPULS_TIMER_NUMBER");
            CreateCustomProperties(fbdName, BlockNumber, noOfOptionalParents, categoryBasicSetting);
            noOfOptionalParents++;
            string blockName = string.Empty;
            string propName = string.Empty;

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_1", "Input Settings");

            for (int index = 0; index < FunctionBlock.Inputs; ++index)
            {
                // For an index without a category, TryGetValue leaves blockName null, so only
                // inputs 0 and 1 get a label.
                mapCategory.TryGetValue(index, out blockName);
                FBDExpandedProperty expandableProperty = new FBDExpandedProperty(propertyInfo);
                propName = Input + index.ToString();
                expandableProperty.AddParentProperty(AddTagNameAsParentProperty(propName, blockName, expandableProperty, typeof(TextBoxControl), catetgoryDeviceSetting));
                propName = InputInverted + index;
                expandableProperty.AddChildProperty(AddInputInvertProperty(propName, blockName));
            }

            // categoryParameters is assigned here before use, so the preset-value row gets this
            // sheet's own Parameters label.
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");
            fbdName = XMLResourceManager.Default.GetMLString("PRESET_VALUE_0", "Preset Value");
            CreateCustomProperties(fbdName, PropertySheetConstants.TagName, noOfOptionalParents, categoryParameters);
        }

        public override void SetPropertyDefValuesAndControls()
        {
            SetDefualtValuesOfBasicSettingProperties();

            string tagName = string.Empty;
            string propName;
            string blockNumber = string.Empty;

            // An input shows the symbol's tag name when one exists and falls back to the block
            // number when GetTagName returns empty.
            for (int index = 0; index < FunctionBlock.Inputs; index++)
            {
                propName = Input + index.ToString();
                blockNumber = GetBlockNumberForInput(index);
                string symbol = symbolTable.GetTagName(blockNumber);
                symbol = ((symbol == string.Empty) ? blockNumber : symbol);
                mapPropertyValue[propName] = symbol;

                propName = InputInverted + index;
                mapPropertyValue[propName] = FunctionBlock.InputConnectors[index].IsInverted == true ? true : false;
            }

            // The output reads only connector 0, so the block needs at least one output connector.
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted == true ? true : false;

            // Time units are listed in the order 1 sec, 100 ms, 10 ms, 1 ms. The ComboBox only
            // gathers the strings before they are copied into ListOfDataTypes.
            propertyInfo.ListOfDataTypes.Clear();
            ComboBox tempComboBox = new ComboBox();
            tempComboBox.Items.Add((1).ToString() + " " + XMLResourceManager.Default.GetMLString("SEC_0"));
            tempComboBox.Items.Add((100).ToString() + " " + XMLResourceManager.Default.GetMLString("MS_0"));
            tempComboBox.Items.Add((10).ToString() + " " + XMLResourceManager.Default.GetMLString("MS_0"));
            tempComboBox.Items.Add((1).ToString() + " " + XMLResourceManager.Default.GetMLString("MS_0"));

            foreach (var unit in tempComboBox.Items)
            {
                propertyInfo.ListOfDataTypes.Add(unit.ToString());
            }
            // The first entry is only a default; it is overwritten further down by the block's
            // stored TimeUnit.
            mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes.First();

            propertyInfo.ListOfRepeatResult.Clear();
            ComboBox tempComboBox1 = new ComboBox();
            tempComboBox1.Items.Add(XMLResourceManager.Default.GetMLString("RPULS_INPUT_PRECEDENCE"));
            tempComboBox1.Items.Add(XMLResourceManager.Default.GetMLString("RPULS_TIME_PRECEDENCE"));

            foreach (var mode in tempComboBox1.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(mode.ToString());
            }
            int listIndex = 0;

            FBSPULS fbSPULS = (FBSPULS)FunctionBlock;
            // The block's stored integers are used as list positions, so OperationMode must be 0
            // or 1 and TimeUnit 0 to 3. For example, TimeUnit 1 shows the 100 ms entry.
            mapPropertyValue["Operation Mode"] = propertyInfo.ListOfRepeatResult[fbSPULS.OperationMode];
            mapPropertyValue["Time Unit"] = propertyInfo.ListOfDataTypes[fbSPULS.TimeUnit];

            // Rows are numbered from 1, giving DeviceAddress_1, TagName_1 and Comment_1 for the
            // preset value. The tag name falls back to the allocation number, and the comment is
            // looked up by the stored tag name.
            for (int listNo = 0; listNo < fbSPULS.ListOfSecondryOperands.Count; ++listNo)
            {
                List<Control> controlList = new List<Control>();
                OperandStruct oprStruct = fbSPULS.GetOperandStruct(0);
                listIndex++;
                propName = PropertySheetConstants.DeviceAddress + listIndex.ToString();
                tagName = (oprStruct.AllocationNumber);
                CreateTextBoxControlAndSetPropertyValue(propName, tagName, controlList);

                tagName = symbolTable.GetTagName(mapPropertyValue[propName].ToString());
                propName = PropertySheetConstants.TagName + listIndex.ToString();
                tagName = ((tagName == string.Empty) ? oprStruct.AllocationNumber : tagName);
                CreateTextBoxControlAndSetPropertyValue(propName, tagName, controlList);

                string comment = symbolTable.GetComment(mapPropertyValue[propName].ToString());
                propName = PropertySheetConstants.Comment + listIndex.ToString();
                CreateTextBoxControlAndSetPropertyValue(propName, comment, controlList);

                // The row's three controls are kept together under its row number.
                mapColControls.Add(listIndex, controlList); ;
            }

        }

        /// <summary>
        /// The four stages run in order and any false ends the update. An Input edit is checked by
        /// UpdatedAndValidatedInputOutput here and again inside HandlePropertyValueChanged.
        /// </summary>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            if (UpdateAndValidateOperandStructureForBasicSettings(e) == false)
            {
                return false;
            }
            if (UpdatedAndValidatedInputOutput(e) == false)
            {
                return false;
            }
            if (UpadateParameterData(e) == false)
            {
                return false;
            }
            if (HandlePropertyValueChanged(e) == false)
            {
                return false;
            }
            return true;
        }

        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool state = true;
            string propName = e.Property.Name;
            int listIndex = 0;
            // A name ending in _1 yields listIndex 1. Without an underscore, or with nothing after
            // it, listIndex stays 0.
            string[] propIndex = propName.Split('_');
            if ((propIndex.Length > 1) && (propIndex[1] != string.Empty))
            {
                listIndex = Convert.ToInt32(propIndex[1]);
            }
            if (propName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(listIndex, (bool)e.Value);
                mapPropertyValue[propName] = (bool)e.Value;
            }
            else if (propName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(listIndex, (bool)e.Value);
                mapPropertyValue[propName] = (bool)e.Value;
            }
            else if (propName.StartsWith(Input))
            {
                // An input change is rejected with an error when validation fails or the value is
                // a system constant, and it returns before the map entry is written.
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(e.Value.ToString());
                if ((UpdatedAndValidatedInputOutput(e) == false) || (operandType == EnumOperandTypes.eSYSTEMCONST))
                {
                    HelperFunctions.ShowError(1, e.Value.ToString(), functionBlock.FunctionBlockName);
                    return false;
                }
            }
            // Every accepted change ends with the map holding e.Value, including invert flags
            // already stored above. state is never set to false, so reaching this line means
            // success.
            mapPropertyValue[propName] = e.Value;
            return state;
        }

        /// <summary>
        /// Applies edits of the preset-value row and the two drop-downs to the pulse block, then
        /// syncs the symbol table for comment and tag-name rows.
        /// </summary>
        private bool UpadateParameterData(PropertySpecEventArgs e)
        {
            FBSPULS fbSPULS = (FBSPULS)FunctionBlock;
            string propName = e.Property.Name;
            int listIndex = 0;
            bool state = true;
            string[] propIndex = propName.Split('_');
            if ((propIndex.Length > 1) && (propIndex[1] != string.Empty))
            {
                listIndex = Convert.ToInt32(propIndex[1]);
            }
            EnumDataTypes dwDataType = (EnumDataTypes)(-1);
            List<int> byRetError = null;

            string prop = e.Property.Name;
            switch (prop)
            {
                case "TagName_1":
                    {
                        // For TagName_1, listIndex is 1. The typed value is validated with 2
                        // passed after it and, only if accepted, written to operand 0 and mirrored
                        // into TagName_1 and DeviceAddress_1.
                        if (HelperFunctions.ValidateOperands(instructionName, Convert.ToString(commandID), dwDataType, true, e.Value.ToString(), listIndex + 1, false, -1, ref byRetError) == false)
                        {
                            return false;
                        }
                        fbSPULS.SetOperandStructValue(listIndex - 1, e.Value.ToString());
                        mapPropertyValue[PropertySheetConstants.TagName + listIndex] = e.Value;
                        mapPropertyValue[PropertySheetConstants.DeviceAddress + listIndex] = e.Value;
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(listIndex, isTagSymbol);
                    }
                    break;
                case "Time Unit":
                    {
                        // The selected text is compared with each enum value's display string.
                        // Choosing the 10 ms entry, for example, matches TimeUnitEnum._10ms and
                        // stores its integer. If nothing matches, TimeUnit keeps its old value.
                        // This stays consistent with the list built in
                        // SetPropertyDefValuesAndControls only while the enum's integer values
                        // follow the list's order.
                        foreach (var unit in System.Enum.GetValues(typeof(TimeUnitEnum)))
                        {
                            string timeunit = string.Empty;
                            switch ((TimeUnitEnum)unit)
                            {
                                case TimeUnitEnum._1sec:
                                    timeunit = (1).ToString() + " " + XMLResourceManager.Default.GetMLString("SEC_0");
                                    break;
                                case TimeUnitEnum._100ms:
                                    timeunit = (100).ToString() + " " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                case TimeUnitEnum._10ms:
                                    timeunit = (10).ToString() + " " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                case TimeUnitEnum._1ms:
                                    timeunit = (1).ToString() + " " + XMLResourceManager.Default.GetMLString("MS_0");
                                    break;
                                default:
                                    timeunit = (1).ToString() + " " + XMLResourceManager.Default.GetMLString("SEC_0");
                                    break;
                            }
                            if (timeunit.Equals(e.Value.ToString()))
                            {
                                int index = (int)unit;
                                fbSPULS.TimeUnit = index;
                                break;
                            }
                        }
                    }
                    break;
                case "Operation Mode":
                    {
                        // Operation mode is matched the same way. Any mode not named in the switch
                        // shares the input-precedence text, and the first match in enum order
                        // wins.
                        foreach (var mode in System.Enum.GetValues(typeof(OperationModeEnum)))
                        {
                            string formula = string.Empty;
                            switch ((OperationModeEnum)mode)
                            {
                                case OperationModeEnum._Input:
                                    formula = XMLResourceManager.Default.GetMLString("RPULS_INPUT_PRECEDENCE");
                                    break;
                                case OperationModeEnum._Time:
                                    formula = XMLResourceManager.Default.GetMLString("RPULS_TIME_PRECEDENCE");
                                    break;
                                default:
                                    formula = XMLResourceManager.Default.GetMLString("RPULS_INPUT_PRECEDENCE");
                                    break;
                            }
                            if (formula.Equals(e.Value.ToString()))
                            {
                                int oprModeResult = Convert.ToInt32(mode, System.Globalization.CultureInfo.InvariantCulture);
                                fbSPULS.OperationMode = oprModeResult;
                                break;
                            }
                        }
                    }
                    break;
            }

            // currentPropertyName detects a comment or tag-name edit, and the row comes from
            // e.Property.Name. Edits with row 0, such as the drop-downs, skip this block.
            if ((currentPropertyName.StartsWith(PropertySheetConstants.Comment)) || (currentPropertyName.StartsWith(PropertySheetConstants.TagName)))
            {
                if (listIndex > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    string deviceAddressValue = mapPropertyValue[PropertySheetConstants.Comment + listIndex].ToString();
                    isTagSymbol = true;
                    string newSymbolComment = string.Empty;
                    UpdateTagNameChangeFlag(listIndex, isTagSymbol);
                    // The symbol is keyed by the allocation number held in operand listIndex - 1.
                    string tagNameValue = fbSPULS.GetOperandStruct(listIndex - 1).AllocationNumber;
                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, tagNameValue, string.Empty, tagNameValue, true, (byte)EnumScopeValue.eVALUE00, EnumOperandFieldType.eBIT);
                    }
                    ISymbol existingSymbol = symbolTable.GetSymbolFromTagName(tagNameValue);

                    newSymbolComment = mapPropertyValue[PropertySheetConstants.Comment + listIndex].ToString();

                    // On a tag-name edit, an existing symbol's comment replaces the comment
                    // whatever the symbol's type. A tag-name edit with no symbol clears the
                    // comment, and a comment edit keeps the text just typed.
                    if (existingSymbol != null && currentPropertyName.StartsWith(PropertySheetConstants.TagName))
                    {
                        newSymbolComment = existingSymbol.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith(PropertySheetConstants.Comment))
                    {
                        newSymbolComment = string.Empty;
                    }

                    // If symbol comment entered or a symbol already exists with this tag, update the symbol with opr text and new comment
                    if (!string.IsNullOrEmpty(newSymbolComment) || existingSymbol != null)
                    {
                        ISymbol newlyCreatedSymbol = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, tagNameValue, tagNameValue, newSymbolComment);
                        if (newlyCreatedSymbol != null)
                        {
                            newlyCreatedSymbol.GetSymbolId();
                            newlyCreatedSymbol.SetIsUsed(true);
                            newlyCreatedSymbol.SetComment(newSymbolComment);
                        }
                    }

                    // The comment entry always receives the chosen comment, so the sheet's comment
                    // is cleared when a tag-name edit finds no symbol.
                    mapPropertyValue[PropertySheetConstants.Comment + listIndex] = newSymbolComment;
                }
            }
            // The edited property's own entry is set to e.Value last. state is always true here,
            // because every failure returns earlier.
            mapPropertyValue[propName] = e.Value;
            return state;
        }
    }
}

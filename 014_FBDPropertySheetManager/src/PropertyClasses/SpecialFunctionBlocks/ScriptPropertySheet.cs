/*
 * Builds and maintains the property sheet for a script function block: execution inputs with
 * invert flags, plus two parameter rows, row 1 for the script ID and row 2 for the execution
 * result. CreateProperties declares the rows, SetPropertyDefValuesAndControls fills
 * mapPropertyValue and the per-row text box controls from the block and the symbol table, and
 * UpdateFunctionBlockProperties passes each edit through basic-setting checks,
 * UpadateParameterData and HandlePropertyValueChanged in that order, stopping at the first
 * failure. Parameter rows use names of the form prefix_N, where N is the row number and operand
 * N-1 of the block's secondary operand list.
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
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing;
using WindLDR.ConfigurationManagement;
namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Rows are numbered from 1 in both CreateProperties and SetPropertyDefValuesAndControls, so
    /// TagName_1 and TagName_2 line up with the two cases in UpadateParameterData.
    /// </summary>
    class ScriptPropertySheet : SpecialFunctionBlockPropertySheet
    {
        public ScriptPropertySheet(FBCommonInterfaces.IFunctionBlock element, WindLDR.CommonInterfaces.TagManager.ITagProvider tagManagerProvider, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        public override void SetPropertyCount()
        {
            totalProperties = 12;

        }
        public override void CreateListOfInstructionDropDownItems()
        {
            // Drop-down items are filled only when the sheet was opened for the script command;
            // for any other command ID the list is left as it is.
            if (commandID == (int)FBType.SCRPT)
            {
                SetDropDownFunctionBlockItems(FBType.SCRPT);
            }
        }

        public override void CreateProperties()
        {
            string tagDescription = string.Empty;
            string fbdName = string.Empty;
            string category = string.Empty;
            string propName = string.Empty;
            int noOfParents = 1;

            AddInstTypeProperty();
            CreateBasicSettingProperties();

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            // Each input gets an expandable property: the parent holds the connected tag name and
            // the child holds the invert flag. They are named Input+index and InputInverted+index
            // so that HandlePropertyValueChanged can route them by prefix.
            for (int index = 0; index < FunctionBlock.Inputs; ++index)
            {
                FBDExpandedProperty expandableProperty = new FBDExpandedProperty(propertyInfo);
                fbdName = XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                propName = Input + index;
                expandableProperty.AddParentProperty(AddTagNameAsParentProperty(propName, fbdName, expandableProperty, typeof(TextBoxControl), catetgoryDeviceSetting));
                propName = InputInverted + index;
                expandableProperty.AddChildProperty(AddInputInvertProperty(propName, fbdName));
            }

            // Script ID is created as parameter row 1 and Execution Result as row 2, matching the
            // TagName_1 and TagName_2 handling in UpadateParameterData.
            fbdName = XMLResourceManager.Default.GetMLString("IDS_SCRIPTID0", "Script ID");
            CreateCustomProperties(fbdName, PropertySheetConstants.TagName, noOfParents, categoryParameters);
            noOfParents++;
            fbdName = XMLResourceManager.Default.GetMLString("EXECUTION_RESULT", "Execution Result");
            CreateCustomProperties(fbdName, PropertySheetConstants.TagName, noOfParents, categoryParameters);
        }

        public override void SetPropertyDefValuesAndControls()
        {
            SetDefualtValuesOfBasicSettingProperties();
            FBSCRIPT fbScript = (FBSCRIPT)FunctionBlock;
            int noOfParents = 0;
            string tagName = string.Empty;
            string propName;
            string blockNumber = string.Empty;

            // Each input value holds the block number connected to that input, and the invert flag
            // is copied from the matching input connector.
            for (int index = 0; index < FunctionBlock.Inputs; index++)
            {
                propName = Input + index.ToString();
                blockNumber = GetBlockNumberForInput(index);
                mapPropertyValue[propName] = blockNumber;

                propName = InputInverted + index;
                mapPropertyValue[propName] = FunctionBlock.InputConnectors[index].IsInverted == true ? true : false;
            }

            // There is one row per secondary operand. noOfParents is incremented before use, so
            // the first operand becomes row 1 with DeviceAddress_1, TagName_1 and Comment_1, and
            // two operands give rows 1 and 2.
            for (int listNo = 0; listNo < fbScript.ListOfSecondryOperands.Count; ++listNo)
            {
                List<Control> controlList = new List<Control>();
                OperandStruct oprStruct = fbScript.GetOperandStruct(listNo);
                noOfParents++;
                propName = PropertySheetConstants.DeviceAddress + noOfParents.ToString();
                tagName = (oprStruct.AllocationNumber);
                CreateTextBoxControlAndSetPropertyValue(propName, tagName, controlList);

                // The device address that the previous call stored in the map is looked up in the
                // symbol table. When no tag name is found, the empty result falls back to the raw
                // allocation number.
                tagName = symbolTable.GetTagName(mapPropertyValue[propName].ToString());
                propName = PropertySheetConstants.TagName + noOfParents.ToString(); ;
                tagName = ((tagName == string.Empty) ? oprStruct.AllocationNumber : tagName);
                CreateTextBoxControlAndSetPropertyValue(propName, tagName, controlList);

                // The comment is looked up by the tag name just stored, so a row without a symbol
                // gets whatever the symbol table returns for the raw address.
                string comment = symbolTable.GetComment(mapPropertyValue[propName].ToString());
                propName = PropertySheetConstants.Comment + noOfParents.ToString(); ;
                CreateTextBoxControlAndSetPropertyValue(propName, comment, controlList);

                // The three controls of the row are kept together under the row number, which
                // CheckDeviceAddressForConstantTypeForDialog uses to find row 2.
                mapColControls.Add(noOfParents, controlList);
            }
        }

        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            ConfigurationManager.UseLDRFile = false;
            // The three stages run in order, and the first one that returns false ends the update
            // with false without running the later stages.
            if (UpdateAndValidateOperandStructureForBasicSettings(e) == false)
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
            // The dialog flag is reset only on success. After a failed stage it keeps its value
            // into the next call, where it decides whether UpadateParameterData reads the operand
            // or e.Value.
            GlobalFunctions.IsValueChangedFromDialog = false;
            return true;
        }

        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            bool state = true;
            string propName = e.Property.Name;
            int listIndex = 0;
            // The row number comes from the part after the underscore, so a name ending in _2
            // yields listIndex 2. A name without an underscore, or with nothing after it, leaves
            // listIndex at 0, and a non-numeric part makes Convert.ToInt32 throw.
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
            else if (propName.StartsWith(Input) || propName.StartsWith("Output"))
            {
                if (propName.StartsWith(Input))
                {
                    string inputValue = e.Value.ToString();
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(inputValue);
                    // An input value is accepted only when the shared input/output validation
                    // passes and the value is not a system constant. Otherwise an error naming the
                    // value and the block is shown and the change is rejected.
                    if (((UpdatedAndValidatedInputOutput(e) == true)) && (operandType != EnumOperandTypes.eSYSTEMCONST))
                    {
                        mapPropertyValue[e.Property.Name] = inputValue;
                        state = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(1, inputValue, functionBlock.FunctionBlockName);
                        state = false;
                    }
                }
            }
            // Runs only when the value was accepted, so a rejected input value is not written to
            // the map.
            if (state)
            {
                mapPropertyValue[propName] = e.Value;
            }
            return state;
        }

        /// <summary>
        /// Makes the row-2 comment control editable when operand 1, the execution-result operand,
        /// holds an address that is neither empty nor a constant. The operand test does not depend
        /// on the loop, so it is repeated for every control. Only controls in row 2 whose names
        /// contain the comment prefix are changed, and nothing is set back to read-only here.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialog()
        {
            FBSCRIPT fbSCRIPT = (FBSCRIPT)FunctionBlock;

            foreach (KeyValuePair<int, List<Control>> kvp in mapColControls)
            {
                foreach (Control control in kvp.Value)
                {
                    if (!(GlobalFunctions.GetOperandType(fbSCRIPT.GetOperandStruct(2 - 1).AllocationNumber)).Equals(EnumOperandTypes.Constant))
                    {
                        if (!string.IsNullOrEmpty(fbSCRIPT.GetOperandStruct(2 - 1).AllocationNumber))
                        {
                            if (kvp.Key == 2)
                            {
                                if (control.Name.Contains(PropertySheetConstants.Comment))
                                {
                                    SetPropertiesReadOnly(false, control.Name);
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Applies an edit of a parameter row to the script block. For TagName_ rows it validates
        /// the new operand, stores it in the block and mirrors it into both the TagName_N and
        /// DeviceAddress_N map entries. For comment and tag-name rows it then syncs the symbol
        /// table, and at the end it passes the block's secondary operands to GetSymbolRef.
        /// </summary>
        private bool UpadateParameterData(PropertySpecEventArgs e)
        {
            ConfigurationManager.UseLDRFile = false;
            FBSCRIPT fbScript = (FBSCRIPT)FunctionBlock;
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

            if (e.Property.Name.StartsWith("TagName_"))
            {
                // The switch runs once per secondary operand, so with two operands case 0 and case
                // 1 each run once, and with fewer than two operands case 1 never runs.
                for (int index = 0; index < fbScript.ListOfSecondryOperands.Count; index++)
                {
                    switch (index)
                    {
                        case 0:
                            {
                                // When the change came from a dialog, the operand already holds
                                // the new value. It is therefore validated from the operand and
                                // copied into ScriptId rather than read from e.Value.
                                if (GlobalFunctions.IsValueChangedFromDialog)
                                {
                                    if (e.Property.Name == PropertySheetConstants.TagName + 1.ToString())
                                    {
                                        // For TagName_1, listIndex is 1, so operand 0 is validated
                                        // and listIndex + 1, here 2, is passed alongside it.
                                        if (HelperFunctions.ValidateOperands(instructionName, Convert.ToString(commandID), dwDataType, true, fbScript.GetOperandStruct(listIndex - 1).AllocationNumber, listIndex + 1, false, -1, ref byRetError) == false)
                                        {
                                            return false;
                                        }

                                        fbScript.ScriptId = fbScript.GetOperandStruct(listIndex - 1).AllocationNumber;
                                        mapPropertyValue[PropertySheetConstants.TagName + listIndex] = (fbScript).ScriptId;
                                        mapPropertyValue[PropertySheetConstants.DeviceAddress + listIndex] = (fbScript).ScriptId;
                                        isTagSymbol = true;
                                        UpdateTagNameChangeFlag(listIndex, isTagSymbol);
                                    }
                                }
                                else if (e.Property.Name == PropertySheetConstants.TagName + 1.ToString())
                                {
                                    // Outside the dialog, the typed value is validated first and
                                    // written into operand listIndex - 1 only if it passes, so a
                                    // rejected value leaves the block unchanged.
                                    if (HelperFunctions.ValidateOperands(instructionName, Convert.ToString(commandID), dwDataType, true, e.Value.ToString(), listIndex + 1, false, -1, ref byRetError) == false)
                                    {
                                        return false;
                                    }

                                    fbScript.SetOperandStructValue(listIndex - 1, e.Value.ToString());
                                    mapPropertyValue[PropertySheetConstants.TagName + listIndex] = e.Value;
                                    mapPropertyValue[PropertySheetConstants.DeviceAddress + listIndex] = e.Value;
                                    isTagSymbol = true;
                                    UpdateTagNameChangeFlag(listIndex, isTagSymbol);
                                }
                            }

                            break;
                        case 1:
                            {
                                // From the dialog, only the row-2 tag name is handled here.
                                if (GlobalFunctions.IsValueChangedFromDialog && e.Property.Name == "TagName_2")
                                {
                                    // Row 2 is the execution result, so this case reads operand 1
                                    // and writes row 2.
                                    listIndex = 2;
                                    if (HelperFunctions.ValidateOperands(instructionName, Convert.ToString(commandID), dwDataType, true, fbScript.GetOperandStruct(listIndex - 1).AllocationNumber, listIndex + 1, false, -1, ref byRetError) == false)
                                    {
                                        return false;
                                    }
                                    fbScript.Status = fbScript.GetOperandStruct(listIndex - 1).AllocationNumber;
                                    mapPropertyValue[PropertySheetConstants.TagName + listIndex] = (fbScript).Status;
                                    mapPropertyValue[PropertySheetConstants.DeviceAddress + listIndex] = (fbScript).Status;
                                    isTagSymbol = true;
                                    // This runs after operand 1 is updated, so the row-2 comment
                                    // control reflects the new address.
                                    CheckDeviceAddressForConstantTypeForDialog();
                                    UpdateTagNameChangeFlag(listIndex, isTagSymbol);
                                }
                                else if (e.Property.Name.StartsWith("TagName_"))
                                {
                                    if (HelperFunctions.ValidateOperands(instructionName, Convert.ToString(commandID), dwDataType, true, e.Value.ToString(), listIndex + 1, false, -1, ref byRetError) == false)
                                    {
                                        return false;
                                    }
                                    fbScript.SetOperandStructValue(listIndex - 1, e.Value.ToString());
                                    mapPropertyValue[PropertySheetConstants.TagName + listIndex] = e.Value;
                                    mapPropertyValue[PropertySheetConstants.DeviceAddress + listIndex] = e.Value;
                                    CheckDeviceAddressForConstantTypeForDialog();
                                    UpdateTagNameChangeFlag(listIndex, isTagSymbol);
                                }
                            }
                            break;
                    }
                }
            }

            // currentPropertyName, not e.Property.Name, decides whether a comment or a tag name
            // was edited, while the row still comes from listIndex parsed from e.Property.Name.
            // Row 0 skips this block.
            if ((currentPropertyName.StartsWith(PropertySheetConstants.Comment)) || (currentPropertyName.StartsWith(PropertySheetConstants.TagName)))
            {
                if (listIndex > 0)
                {
                    List<string> propNames = new List<string>();
                    mapPropertyValue[currentPropertyName] = e.Value;
                    string deviceAddressValue = mapPropertyValue[PropertySheetConstants.Comment + listIndex].ToString();
                    isTagSymbol = true;
                    string newSymbolComment = string.Empty;
                    UpdateTagNameChangeFlag(listIndex, isTagSymbol);
                    // The symbol is keyed by the operand's allocation number, so the tag name and
                    // comment apply to the address stored in operand listIndex - 1.
                    string tagNameValue = fbScript.GetOperandStruct(listIndex - 1).AllocationNumber;
                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, tagNameValue, string.Empty, tagNameValue, true, (byte)EnumScopeValue.eVALUE00, EnumOperandFieldType.eBIT);
                    }

                    symbolTable.CheckAndAdd(tagNameValue);
                    ISymbol existingSymbol = symbolTable.GetSymbolFromTagName(tagNameValue);

                    newSymbolComment = mapPropertyValue[PropertySheetConstants.Comment + listIndex].ToString();

                    // The comment is chosen as follows. Editing the tag name of an existing
                    // word-type symbol takes that symbol's comment, editing any other tag name
                    // clears it, and editing a comment keeps the text just typed. For example,
                    // typing a tag that already names a word symbol with comment "Speed" makes
                    // Comment_N "Speed".
                    if (existingSymbol != null && existingSymbol.GetSymbolType() == EnumOperandFieldType.eWORD && currentPropertyName.StartsWith(PropertySheetConstants.TagName))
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
                        // Marking the symbol used and setting its comment happen only when
                        // CheckAndAddNewSymbol returns a symbol.
                        if (newlyCreatedSymbol != null)
                        {
                            newlyCreatedSymbol.GetSymbolId();
                            newlyCreatedSymbol.SetIsUsed(true);
                            newlyCreatedSymbol.SetComment(newSymbolComment);
                        }
                    }
                    if (currentPropertyName.StartsWith(PropertySheetConstants.TagName))
                    {
                        symbolTable.CheckAndAdd(tagNameValue);
                    }
                    // The comment entry is overwritten with the chosen comment even when nothing
                    // was written to the symbol table, so a cleared comment is cleared in the
                    // sheet as well.
                    mapPropertyValue[PropertySheetConstants.Comment + listIndex] = newSymbolComment;
                }
            }
            // Whichever branch ran, the edited property's own entry ends up holding e.Value,
            // including for rows not handled above.
            mapPropertyValue[propName] = e.Value;

            // symbolRefSource is appended to on every call without being cleared first, and the
            // accumulated list goes to GetSymbolRef only when a handler is attached. state is
            // always true at this point, because every failure returns earlier.
            symbolRefSource.AddRange(fbScript.ListOfSecondryOperands);
            if (GetSymbolRef != null)
                GetSymbolRef(symbolRefSource, (int)commandID, dwDataType);

            return state;
        }


    }
}

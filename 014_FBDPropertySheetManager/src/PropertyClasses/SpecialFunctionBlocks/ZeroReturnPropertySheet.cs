/*
 * Builds and updates the property sheet for an FBZRN block. The sheet holds inputs with invert
 * flags, an output invert flag, an OperationType drop-down, two parameter rows for the control
 * register and operation status, and a Data Settings button. InitPropertySheetGroupDisplayData
 * fills the input captions that CreateProperties reads. SetPropertyDefValuesAndControls copies
 * block values into mapPropertyValue and builds each parameter row's text boxes into
 * mapColControls. UpdateFunctionBlockProperties runs each edit through basic-setting validation,
 * input connection checks and the parameter and symbol update, stopping at the first failure, then
 * applies inversion flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FBDPropertySheetManager.PropertyClasses;
using FBDPropertySheetManager.PropertyClassess;
using WindLDR.Globals.ResourceManagement;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDPropertySheetManager.Control;
using WindLDR.Globals.Structures;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.GlobalPropertySheetManager;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    class ZeroReturnPropertySheet : FBDPropertySheetBase
    {
        public ZeroReturnPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        #region --IPropertySheet Interface functions--
        public override void SetPropertyCount()
        {
            totalProperties = 20;
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            // Input ids run from 1 here but are stored under id - 1, so keys 0 to 2 match the
            // zero-based loop in CreateProperties. The format strings have no placeholders, so
            // each resource key is also its own fallback text. Inputs past the third get no
            // caption.
            for (int id = 1; id <= FunctionBlock.Inputs; id++)
            {
                string query = string.Empty;
                string defVal = string.Empty;
                switch (id)
                {
                    case 1:
                        query = string.Format("EXECUTION_INPUT_0", id.ToString());
                        defVal = string.Format("EXECUTION_INPUT_0", id.ToString());
                        mapCategory.Add(id - 1, XMLResourceManager.Default.GetMLString(query,defVal));
                        break;
                    case 2:
                        query = string.Format("INITIALIZATION_INPUT_0", id.ToString());
                        defVal = string.Format("INITIALIZATION_INPUT_0", id.ToString());
                        mapCategory.Add(id - 1, XMLResourceManager.Default.GetMLString(query, defVal));
                        break;
                    case 3:
                        query = string.Format("DECELERATION_INPUT", id.ToString());
                        defVal = string.Format("DECELERATION_INPUT", id.ToString());
                        mapCategory.Add(id - 1, XMLResourceManager.Default.GetMLString(query, defVal));
                        break;
                    default:
                        break;
                }
            }
            
        }
        //This function is to add the items to the combobox in the property sheet
        public override void CreateListOfInstructionDropDownItems()
        {
            // Only when commandID equals 1244 is the block's own symbol added, mapped to its block
            // type number. For any other command the list is left as it is.
            if (commandID == 1244)
            {
                propertyInfo.Instrutions.Add(FunctionBlock.BlockSymbol, (int)FunctionBlock.FunctionBlockType);
            }
        }
        public override void CreateProperties()
        {

            string category = string.Empty;
            string IOstring = string.Empty;
            int index = 1;

            AddInstTypeProperty();

            categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");
            // The OperationType drop-down gets its choices in SetPropertyDefValuesAndControls, and
            // its selected position is the block's OutputNumber.
            AddProperty("OperationType", "PULSE_OUTPUT_02", "Pulse Output Port Number", typeof(RepeatResultDropDown), new bool[] { });

            CreateBasicSettingProperties();
            
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            for (int id = 0; id < FunctionBlock.Inputs; id++)
            {
                mapCategory.TryGetValue(id, out category);
                FBDExpandedProperty repeatTextProperty = new FBDExpandedProperty(propertyInfo);

                IOstring = Input + id.ToString();
                repeatTextProperty.AddParentProperty(AddTagNameAsParentProperty(IOstring, category, repeatTextProperty, typeof(TextBoxControl), catetgoryDeviceSetting, new bool[] { }));

                IOstring = InputInverted + id.ToString();
                repeatTextProperty.AddChildProperty(AddInputInvertProperty(IOstring, category));
            }

            category = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            AddOutPutInvertProperty(OutPutInverted, category, "INVERTED_0", "Inverted", typeof(bool));//CR-53214

            // creating the property under PARAMETERS
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");

            category = XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01", "Control Register");
            // Row 1 is the control register and row 2 the operation status.
            // SetPropertyDefValuesAndControls uses the same numbers in its DeviceAddress_,
            // TagName_ and Comment_ names, and UpdatedParameterData compares against them.
            CreateCustomProperties(category, "TagName_", index, categoryParameters);

            index++;
            category = XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01", "Operation Status");
            CreateCustomProperties(category, "TagName_", index, categoryParameters);

            // creating FBDExpandedProperty
            FBDExpandedProperty dataSettingsProperty = new FBDExpandedProperty(propertyInfo);

            // creating the text box with button for data settings and adding it to the FBDExpandedProperty
            IOstring = "DataSettings";
            string displayTexttoUser = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings");
            // "DataSettings" has no underscore, so UpdatedParameterData parses id 0 for it and
            // raises it to 1 to reach the first parameter row.
            dataSettingsProperty.AddParentProperty(AddTagNameAsParentProperty(IOstring, displayTexttoUser, dataSettingsProperty, typeof(FBDTextBoxWithButton), categoryParameters, new bool[] { }));
            
        }
        public override void SetPropertyDefValuesAndControls()
        {
            string IOstring = string.Empty;
            string allocationNumber = string.Empty;

            SetDefualtValuesOfBasicSettingProperties();
            
            //17663 17673
            propertyInfo.ListOfRepeatResult.Clear();

            XMLResourceManager xmlSchemaInterpreter = XMLResourceManager.Default;
            // The ComboBox only collects the two texts before they are copied into
            // ListOfRepeatResult, so index 0 holds the first resource's text and index 1 the
            // second's.
            ComboBox cmb = new ComboBox();
            string strShortcut = xmlSchemaInterpreter.GetMLString("Cmb_InstType_ZRN1");

            // Each resource string is split on spaces and its second and third words are joined;
            // for example, "A B C D" gives "B C". A string with fewer than three words makes the
            // indexing throw.
            cmb.Items.Add(strShortcut.Split(' ')[1] + " " + strShortcut.Split(' ')[2]);
            strShortcut = xmlSchemaInterpreter.GetMLString("Cmb_InstType_ZRN2");
            cmb.Items.Add(strShortcut.Split(' ')[1] + " " + strShortcut.Split(' ')[2]);
            foreach (var listItem in cmb.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(listItem.ToString());
            }

            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult.First();

            FBZRN fbBlockZRN = (FBZRN)FunctionBlock;
            // The default first entry is replaced by the entry at OutputNumber, which must be 0 or
            // 1 to fall within the two choices.
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult[fbBlockZRN.OutputNumber];

            // TagName attributes
            allocationNumber = string.Empty; ;
            for (int id = 0; id < FunctionBlock.Inputs; id++)
            {
                IOstring = Input + id.ToString();
                allocationNumber = GetBlockNumberForInput(id);
                // Unlike the parameter rows, inputs show the raw allocation number with no
                // tag-name lookup.
                mapPropertyValue[IOstring] = allocationNumber;

                IOstring = InputInverted + id.ToString(); ;
                mapPropertyValue[IOstring] = FunctionBlock.InputConnectors[id].IsInverted ? true : false;
            }

            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;

            // TagName controls
            int index = 0;
            string propertyName = string.Empty;
            // Each secondary operand gets row n = id + 1 with three text boxes: DeviceAddress_n,
            // TagName_n and Comment_n. The row's controls are stored in mapColControls under n.
            for (int id = 0; id < fbBlockZRN.ListOfSecondryOperands.Count; id++)
            {
                List<System.Windows.Forms.Control> listOfControls = new List<System.Windows.Forms.Control>();
                OperandStruct operand = fbBlockZRN.GetOperandStruct(id);
                index = index + 1;
                propertyName = "DeviceAddress_" + index.ToString();
                allocationNumber = operand.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(propertyName, allocationNumber, listOfControls);
                // The tag name is looked up from the value held in mapPropertyValue under the
                // DeviceAddress_ name just created, and falls back to the allocation number when
                // empty. The comment is then looked up by that tag-name value.
                string tagName = symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());
                propertyName = "TagName_" + index.ToString();
                tagName = tagName == string.Empty ? allocationNumber : tagName;
                CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, listOfControls);

                string commentName = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + index.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, commentName, listOfControls);
                mapColControls.Add(index, listOfControls);
            }
        }

        /// <summary>
        /// Only the two inversion prefixes change the block; every other property is just stored in
        /// mapPropertyValue, and the method always returns true.
        /// </summary>
        private bool HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            string name = e.Property.Name;
            int id = 0;
            string[] instArr = name.Split('_');
            if (instArr.Length > 1 && instArr[1] != string.Empty)
            {
                id = Convert.ToInt32(instArr[1]);
            }

            if (name.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(id, (bool)e.Value);
            }
            else if (name.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(id, (bool)e.Value);
            }
            mapPropertyValue[name] = e.Value;
            return true;

        }

        /// <summary>
        /// Applies edits to the parameter rows, the data settings button, comments and
        /// OperationType, keeping the block's operands, mapPropertyValue and the symbol table in
        /// step. The loop visits one case per secondary operand: case 0 handles row 1 (control
        /// register) and case 1 handles row 2 (operation status). When
        /// GlobalFunctions.IsValueChangedFromDialog is set, both cases read values already sitting
        /// in the operand slots. Otherwise, only the case matching the typed TagName_ row acts.
        /// </summary>
        private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            string name = e.Property.Name;
            int id = 0;

            FBZRN fbBlockZRN = (FBZRN)FunctionBlock;

            string[] instArr = name.Split('_');
            if (instArr.Length > 1 && instArr[1] != string.Empty)
            {
                id = Convert.ToInt32(instArr[1]);
            }

            // Worked case: "DataSettings" parses to id 0 and becomes 1 here, so case 0 reads
            // operand 0 and writes TagName_1. Case 1 then raises id to 2 and reads operand 1 for
            // TagName_2.
            if (e.Property.Name.StartsWith("DataSettings"))
            {
                id++;
            }

            EnumDataTypes enumDataType = EnumDataTypes.NoDataType;
            bool isValid = true;
            if (e.Property.Name.StartsWith("DataSettings") || e.Property.Name.StartsWith("TagName_"))
            {
                for (int index = 0; index < fbBlockZRN.ListOfSecondryOperands.Count; index++)
                {
                    List<int> allowedList = null;
                    switch (index)
                    {
                        case 0:
                            allowedList = null;
                            if (GlobalFunctions.IsValueChangedFromDialog)
                            {
                                // Any rejection by ValidateOperands returns false at once, leaving
                                // later rows and the stored value untouched.
                                if (HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), enumDataType, true, fbBlockZRN.GetOperandStruct(id - 1).AllocationNumber, id + 1, false, -1, ref allowedList) == false)
                                {
                                    return false;
                                }

                                fbBlockZRN.ControlRegister = fbBlockZRN.GetOperandStruct(id - 1).AllocationNumber;

                                mapPropertyValue["TagName_" + id.ToString()] = fbBlockZRN.ControlRegister;
                                mapPropertyValue["DeviceAddress_" + id.ToString()] = fbBlockZRN.ControlRegister;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(id, isTagSymbol);
                                // After the control register is copied, its Comment_ control may
                                // be made editable again when the address is a non-empty,
                                // non-constant operand.
                                CheckDeviceAddressForConstantTypeForDialogControlRegister();
                            }
                            else if (e.Property.Name == "TagName_" + 1.ToString())
                            {
                                if (HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), enumDataType, true, e.Value.ToString(), (id + 1), false, -1, ref allowedList) == false)
                                {
                                    return false;
                                }

                                fbBlockZRN.SetOperandStructValue(id - 1, e.Value.ToString());

                                mapPropertyValue["TagName_" + id.ToString()] = e.Value;
                                mapPropertyValue["DeviceAddress_" + id.ToString()] = e.Value;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(id, isTagSymbol);
                            }
                            break;
                        case 1:
                            allowedList = null;
                            if (GlobalFunctions.IsValueChangedFromDialog)
                            {
                                // Raising id here leaves id at 2 after a dialog pass, and the
                                // comment and tag-name block below uses that value.
                                id = id + 1;
                                fbBlockZRN.OperationStatus = fbBlockZRN.GetOperandStruct(id - 1).AllocationNumber;

                                mapPropertyValue["TagName_" + id.ToString()] = fbBlockZRN.OperationStatus;
                                mapPropertyValue["DeviceAddress_" + id.ToString()] = fbBlockZRN.OperationStatus;
                                isTagSymbol = true;
                                UpdateTagNameChangeFlag(id, isTagSymbol);
                                CheckDeviceAddressForConstantTypeForDialogOperationStatus();
                            }
                            else if (e.Property.Name == "TagName_" + 2.ToString())
                            {
                                if (HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), enumDataType, true, e.Value.ToString(), (id + 1), false, -1, ref allowedList) == false)
                                {
                                    return false;
                                }

                                //testing for least digit allocation
                                if (id > 1)
                                {
                                    if (e.Value.ToString().Length > 0)
                                    {
                                        // The operation status value, as
                                        // GlobalFunctions.GetAllocationNumberValue reads it, must
                                        // be a multiple of 10; for example, 120 passes while 125
                                        // fails with error 16.
                                        if (CheckForPulsPwmLeastDigitAllocationForOperationStatus(e.Value.ToString()) == false)
                                        {
                                            HelperFunctions.ShowError(16, string.Empty, string.Empty);
                                            return false;
                                        }
                                    }
                                }
                                fbBlockZRN.SetOperandStructValue(id - 1, e.Value.ToString());

                                mapPropertyValue["TagName_" + id.ToString()] = e.Value;
                                mapPropertyValue["DeviceAddress_" + id.ToString()] = e.Value;
                                // This path passes on whatever isTagSymbol currently holds rather
                                // than setting it first.
                                UpdateTagNameChangeFlag(id, isTagSymbol);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }


            if (e.Property.Name.StartsWith("DataSettings"))
            {
                // After a dialog edit, the drop-down text is re-read from the block's
                // OutputNumber.
                if (GlobalFunctions.IsValueChangedFromDialog)
                {
                    int selectionIndex = fbBlockZRN.OutputNumber;
                    mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult[selectionIndex];
                }
            }

            // This branch tests the currentPropertyName field, not the event's property name, and
            // needs a row id above 0.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (id > 0)
                {
                    new List<string>();
                    mapPropertyValue[currentPropertyName] = e.Value;

                    string strPropertyValue = mapPropertyValue["Comment_" + id.ToString()].ToString();
                    isTagSymbol = true;
                    string comment = string.Empty;

                    UpdateTagNameChangeFlag(id, isTagSymbol);

                    string allocationNumber = fbBlockZRN.GetOperandStruct(id - 1).AllocationNumber;

                    if (isTagSymbol == false)
                    {
                        tagManager.AddNewSymbol(-1, allocationNumber, string.Empty, allocationNumber, true, (byte)2, EnumOperandFieldType.CONTACT);
                    }
                    symbolTable.CheckAndAdd(allocationNumber);
                    ISymbol symbol = symbolTable.GetSymbolFromTagName(allocationNumber);
                    comment = mapPropertyValue["Comment_" + id.ToString()].ToString();//Take comment from the property grid since its the only place where comment will be passed 1st time.
                    // A tag-name edit on a COIL symbol takes that symbol's own comment, and any
                    // edit that is not a comment edit clears it.
                    if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.COIL && currentPropertyName.StartsWith("TagName_"))
                    {
                        comment = symbol.GetComment();
                    }
                    else if (currentPropertyName.StartsWith("Comment_") == false)
                    {
                        comment = string.Empty;
                    }

                    // The symbol is added or updated, marked used and given the comment whenever
                    // there is a comment or a symbol already exists. The chosen comment is then
                    // written back to the grid.
                    if (string.IsNullOrEmpty(comment) == false || symbol != null)
                    {
                        ISymbol newSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, (allocationNumber), (allocationNumber), comment);
                        if (newSymbol != null)
                        {
                            newSymbol.GetSymbolId();
                            newSymbol.SetIsUsed(true);
                            newSymbol.SetComment(comment);
                        }
                    }

                    if (currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolTable.CheckAndAdd(allocationNumber);
                    }

                    mapPropertyValue["Comment_" + id.ToString()] = comment;
                }
            }
            if (e.Property.Name == "OperationType")
            {
                // IndexOf gives the position of the chosen text, or -1 if the text is not in the
                // list.
                fbBlockZRN.OutputNumber = propertyInfo.ListOfRepeatResult.IndexOf(e.Value.ToString());

                // Changing the operation type resets the first five communication data entries to
                // fixed values and pushes them with SetCommunicationData. Once the list is
                // non-empty, these writes need at least five entries.
                if (fbBlockZRN.CommunicationData.Count > 0)
                {
                    fbBlockZRN.CommunicationData[0] = "0";
                    fbBlockZRN.CommunicationData[1] = "100";
                    fbBlockZRN.CommunicationData[2] = "0";
                    fbBlockZRN.CommunicationData[3] = "100";
                    //CR-53106
                    fbBlockZRN.CommunicationData[4] = string.Empty;
                    fbBlockZRN.SetCommunicationData();
                }
            }

            mapPropertyValue[name] = e.Value;
            // The block's secondary operands are appended to symbolRefSource on each call, and
            // GetSymbolRef is invoked only when something is attached to it.
            symbolRefSource.AddRange(fbBlockZRN.ListOfSecondryOperands);
            if (GetSymbolRef != null)
            {
                GetSymbolRef(symbolRefSource, commandID, enumDataType);
            }
            return isValid;
        }

        /// <summary>
        /// Makes the Comment_ controls of row 1 editable when operand 0 holds a non-empty,
        /// non-constant address; it never sets anything read-only. The address test does not depend
        /// on the control, so it is repeated for every control of every row.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogControlRegister()
        {
            FBZRN fbBlockZRN = (FBZRN)FunctionBlock;

            // CR 52866
            foreach (var item in mapColControls)
            {
                foreach (System.Windows.Forms.Control control in item.Value)
                {
                    if (!GlobalFunctions.GetOperandType(fbBlockZRN.GetOperandStruct(0).AllocationNumber.ToString()).Equals(EnumOperandTypes.Constant) && !string.IsNullOrEmpty(fbBlockZRN.GetOperandStruct(0).AllocationNumber.ToString()) && item.Key == (int)1)
                    {
                        if (control.Name.Contains("Comment_"))
                        {
                            SetPropertiesReadOnly(false, new string[] { control.Name });
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Does the same for row 2 and operand 1, and is called after the operation status is taken
        /// from the dialog.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeForDialogOperationStatus()
        {
            FBZRN fbBlockZRN = (FBZRN)FunctionBlock;

            // CR 52866
            foreach (var item in mapColControls)
            {
                foreach (System.Windows.Forms.Control control in item.Value)
                {
                    if (!GlobalFunctions.GetOperandType(fbBlockZRN.GetOperandStruct(1).AllocationNumber.ToString()).Equals(EnumOperandTypes.Constant) && !string.IsNullOrEmpty(fbBlockZRN.GetOperandStruct(1).AllocationNumber.ToString()) && item.Key == (int)2)
                    {
                        if (control.Name.Contains("Comment_"))
                        {
                            SetPropertiesReadOnly(false, new string[] { control.Name });
                        }
                    }
                }
            }

        }
        #endregion


        #region IPropertySheet Members

        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // To ensure that the .LDR file is not being used to load FBD project. This will ensure that the Symbol lookup will happen from the symbol editor
            ConfigurationManager.UseLDRFile = false;

            // Checks run in this order and the first failure returns false.
            // HandlePropertyValueChanged then applies invert flags; its result is not checked,
            // since it always returns true.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                // An early return leaves GlobalFunctions.IsValueChangedFromDialog as it was; only
                // a full pass clears it.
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

            //for not showing additional comment dialog after pressing operand dialog.
            GlobalFunctions.IsValueChangedFromDialog = false;

            return true;
        }

        private bool CheckForPulsPwmLeastDigitAllocationForOperationStatus(string allocationNumber)
        {
            int remainder;
            // The check passes only when the value divided by 10 leaves a remainder of zero.
            int result = Math.DivRem(GlobalFunctions.GetAllocationNumberValue(allocationNumber), 10, out remainder);
            if (remainder != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Screens input edits. Input 0 must pass UpdatedAndValidatedInputOutput and not be a
        /// Status_Clock operand. Other inputs may be empty or must have an operand type that
        /// IsFunctionBlocksConnectionSuported allows. Any accepted input then goes through
        /// UpdatedAndValidatedInputOutput, whose failure also rejects it, and edits to other
        /// properties pass unchanged.
        /// </summary>
        private bool IsConnectorAllowedForFunctionBlock(PropertySpecEventArgs e)
        {
            string name = e.Property.Name;
            int id = 0;
            string[] instArr = name.Split('_');
            if (instArr.Length > 1 && instArr[1] != string.Empty)
            {
                id = Convert.ToInt32(instArr[1]);
            }

            if (name.StartsWith(Input))
            {
                string strIOValue = e.Value.ToString();
                bool retVal = false;

                if (id == 0)
                {
                    EnumOperandTypes IOType = GlobalFunctions.GetOperandType(strIOValue);
                    if (UpdatedAndValidatedInputOutput(e) && IOType !=EnumOperandTypes.Status_Clock)
                    {
                        mapPropertyValue[e.Property.Name] = strIOValue;
                        retVal = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError(1, strIOValue, instructionName);
                        retVal = false;
                    }
                }
                else if (strIOValue == string.Empty || IsFunctionBlocksConnectionSuported(e, strIOValue))
                {
                    retVal = true;
                }
                if (retVal)
                {
                    if (UpdatedAndValidatedInputOutput(e) == false)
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
        /// Input 1 accepts input relays, internal relays and Status_ON, while input 2 accepts only
        /// input relays and internal relays. A refused type shows error 1 with the value and
        /// instruction name. Any other input id, and any non-input property, is accepted.
        /// </summary>
        private bool IsFunctionBlocksConnectionSuported(PropertySpecEventArgs e, string allocationNumber)
        {
            EnumOperandTypes enumType = GlobalFunctions.GetOperandType(allocationNumber);
            string name = e.Property.Name;
            int id = 0;

            string[] instArr = name.Split('_');
            if (instArr.Length > 1 && instArr[1] != string.Empty)
            {
                id = Convert.ToInt32(instArr[1]);
            }

            if (name.StartsWith(Input))
            {
                switch (id)
                {
                    case 1:
                        if (enumType == EnumOperandTypes.InputRelay || enumType == EnumOperandTypes.InternalRelay
                            || enumType == EnumOperandTypes.Status_ON)
                        {
                            return true;
                        }
                        else
                        {
                            HelperFunctions.ShowError(1, allocationNumber, instructionName);
                            return false;
                        }
                    case 2:
                        if (enumType == EnumOperandTypes.InputRelay || enumType == EnumOperandTypes.InternalRelay)
                        {
                            return true;
                        }
                        else
                        {
                            HelperFunctions.ShowError(1, allocationNumber, instructionName);
                            return false;
                        }
                    default:
                        break;
                }
            }

            return true;
        }

        #endregion
    }

}

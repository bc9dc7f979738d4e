/*
 * Builds and maintains the property sheet for the yearly and weekly timer blocks: per-input tag
 * and inversion properties, a Data Register Settings check box, a first data register row (device
 * address, tag name, comment), a Pulse Output check box and a Data Settings text box with a
 * button. SetPropertyDefValuesAndControls loads values from the input connectors, the secondary
 * operands and the block's ITimerConfigurationData. UpdateFunctionBlockProperties applies an edit
 * in a fixed order: basic settings, input connection check, parameter data, then the raw value
 * store. The Data Register check box drives DisableProperties, which toggles Input_1 and TagName_1
 * and clears the first data register when unchecked. Row controls are kept in mapColControls keyed
 * from 1, which CheckDeviceAddressForConstantTypeOfFirstDR reads to reopen the comment.
 */
using GlobalPropertySheetManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals;
using CommonInterfaces;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.DialogManager;
using FBD.CommonEnumerations;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks.WeekYearTimer
{
    /// <summary>
    /// Yearly and Weekly Timer class
    /// </summary>
    public class YearlyWeeklyPropertySheetBase : SpecialFunctionBlockPropertySheet
    {
        /// <summary>
        /// Constructor Yearly and Weekly Timer Class
        /// </summary>
        /// <param name="element">The Element</param>
        /// <param name="tagManagerProvider">The Tag Manager provider</param>
        /// <param name="symbolTable">The Symbol Table</param>
        public YearlyWeeklyPropertySheetBase(FBCommonInterfaces.IFunctionBlock element,
           ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            noOfEditableOperands = 1;
        }

        /// <summary>
        /// Sets the property count.
        /// </summary>
        public override void SetPropertyCount()
        {
            // Fixed at 16 whatever the number of inputs or secondary operands.
            totalProperties = 16;
        }

        /// <summary>
        /// Creates the properties.
        /// </summary>
        public override void CreateProperties()
        {
            string strNextCategory = string.Empty;
            string strNextParentProperty = string.Empty;
            // Custom rows are numbered from 1, matching the TagName_1, DeviceAddress_1 and
            // Comment_1 keys used when loading and updating values.
            int startIndex = 1;               //Create Custom Property for Device Operand Setting
            // categoryParameters is set before any parameter property is added, since both check
            // boxes, the first data register row and Data Settings all use it as their category.
            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");
            AddInstTypeProperty();
            CreateBasicSettingProperties();
            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");

            //Adding Input's Input Inverted operand controls
            for (int iCount = 0; iCount < FunctionBlock.Inputs; iCount++)
            {
                // Captions come from mapCategory keyed by zero-based input index, so
                // InitPropertySheetGroupDisplayData must have run first; only inputs 0 and 1 have
                // captions there.
                mapCategory.TryGetValue(iCount, out strNextCategory);
                FBDExpandedProperty parentProperties = new FBDExpandedProperty(propertyInfo);

                strNextParentProperty = PropertySheetConstants.Input + iCount.ToString();
                parentProperties.AddParentProperty(AddTagNameAsParentProperty(strNextParentProperty,
                    strNextCategory, parentProperties, typeof(TextBoxControl),
                    catetgoryDeviceSetting, new bool[] { }));

                strNextParentProperty = PropertySheetConstants.InputInverted + iCount.ToString();
                parentProperties.AddChildProperty(AddInputInvertProperty(strNextParentProperty,
                                                   strNextCategory));
            }

            // The output-invert helper is reused here to add a bool check box; DataRegisterSetting
            // is the name UpdatedParameterData switches on and SetPropertyDefValuesAndControls
            // loads.
            AddOutPutInvertProperty("DataRegisterSetting", categoryParameters,
              "DATA_REGISTER_SETTINGS_01", "Data Register Settings", typeof(bool));

            strNextCategory = XMLResourceManager.Default.GetMLString("FIRST_DATA_REGISTER_0", "First Data Register");
            // Creates the first data register row with TagName_ names numbered from startIndex.
            CreateCustomProperties(strNextCategory, "TagName_", startIndex, categoryParameters);

            AddOutPutInvertProperty("PulseOutput", categoryParameters,
              "PULSE_OUTPUT_1", "Pulse Output", typeof(bool));

            //Data settings property.
            FBDExpandedProperty customParentProperty = new FBDExpandedProperty(propertyInfo);
            // DataSettings has no underscore, so UpdatedParameterData parses index 0 for it and
            // then adds 1 to reach the first row.
            strNextParentProperty = "DataSettings";
            string strCatName = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings");
            customParentProperty.AddParentProperty(AddTagNameAsParentProperty(strNextParentProperty,
                strCatName, customParentProperty, typeof(FBDPropertySheetManager.Control.FBDTextBoxWithButton),
                categoryParameters, new bool[] { }));
        }

        /// <summary>
        /// Creates the list of instruction drop down items.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // Only the block's own symbol is listed, so the sheet offers no other instruction to
            // switch to; any other command type adds nothing.
            FBType blockType = (FBType)commandID;
            if (blockType == FBType.YEARTIMER || blockType == FBType.WEEKTIMER)
            {
                propertyInfo.Instrutions.Add(FunctionBlock.BlockSymbol,
                                             (int)((IFBEntity)FunctionBlock).FunctionBlockType);
            }
        }

        /// <summary>
        /// Inits the property sheet group display data.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            string strKey, strValue;
            int startIndex = 1;
            for (startIndex = 1; startIndex <= FunctionBlock.Inputs; startIndex++)
            {
                // Only inputs 1 and 2 get captions: input 1 is stored under key 0 as the execution
                // input and input 2 under key 1 as the initialization input; a further input gets
                // none.
                switch (startIndex)
                {
                    case 1:
                        // The format text has no placeholder, so the key is the literal
                        // EXECUTION_INPUT_0 and the same text serves as the fallback caption.
                        strKey = String.Format("EXECUTION_INPUT_0", startIndex.ToString());
                        strValue = String.Format("EXECUTION_INPUT_0", startIndex.ToString());
                        mapCategory.Add(startIndex - 1, XMLResourceManager.Default.GetMLString(strKey, strValue));
                        break;
                    case 2:
                        strKey = String.Format("INITIALIZATION_INPUT_0", startIndex.ToString());
                        strValue = String.Format("INITIALIZATION_INPUT_0", startIndex.ToString());
                        mapCategory.Add(startIndex - 1, XMLResourceManager.Default.GetMLString(strKey, strValue));
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the property def values and controls.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            FBType blockType = (FBType)commandID;
            string strKey;
            string allocationNum = string.Empty;
            ITimerConfigurationData timerConfigDataObj = null;
            // DataSettings always starts empty; it is not loaded from the configuration.
            mapPropertyValue["DataSettings"] = string.Empty;

            // With no configuration object, timerConfigDataObj stays null and both check boxes
            // below default to unchecked.
            if (functionBlock.IElementConfiguration != null)
            {
                timerConfigDataObj = (ITimerConfigurationData)functionBlock.IElementConfiguration;
            }
            SetDefualtValuesOfBasicSettingProperties();

            string allocationNumber = string.Empty;
            for (int iCount = 0; iCount < FunctionBlock.Inputs; iCount++)
            {
                //Input_
                strKey = PropertySheetConstants.Input + iCount.ToString();
                allocationNumber = GetBlockNumberForInput(iCount);
                mapPropertyValue[strKey] = allocationNumber;

                //InputInverted_
                strKey = PropertySheetConstants.InputInverted + iCount.ToString();
                mapPropertyValue[strKey] = FunctionBlock.InputConnectors[iCount].IsInverted ? true : false;
            }

            int iResCount = 0;
            List<System.Windows.Forms.Control> listOfControls = new List<System.Windows.Forms.Control>();
            // Each secondary operand becomes one row numbered from 1, so operand 0 gives
            // DeviceAddress_1, TagName_1 and Comment_1.
            for (int iCount = 0; iCount < FunctionBlock.ListOfSecondryOperands.Count; iCount++)
            {
                OperandStruct operand = FunctionBlock.GetOperandStruct(iCount);
                listOfControls = new List<System.Windows.Forms.Control>();
                iResCount++;
                strKey = "DeviceAddress_" + iResCount.ToString();
                string tagName = operand.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(strKey, tagName, listOfControls);

                // The tag name is looked up from the address just stored under DeviceAddress_n; if
                // none is found, the allocation number is shown instead.
                tagName = symbolTable.GetTagName(mapPropertyValue[strKey].ToString());
                strKey = "TagName_" + iResCount.ToString();
                tagName = tagName == string.Empty ? tagName = operand.AllocationNumber : tagName;
                CreateTextBoxControlAndSetPropertyValue(strKey, tagName, listOfControls);

                // The comment is looked up by the value just stored under TagName_n, which is the
                // address itself when no tag exists.
                string cmt = symbolTable.GetComment(mapPropertyValue[strKey].ToString());
                strKey = "Comment_" + iResCount.ToString();
                CreateTextBoxControlAndSetPropertyValue(strKey, cmt, listOfControls);
                // Each row has its own control list. Both check boxes join the last row's list.
                // Dictionary.Add throws on a repeated row number.
                mapColControls.Add(iResCount, listOfControls);
            }
            // With no secondary operands, listOfControls is still the empty list made at its
            // declaration, so the check boxes are not placed in mapColControls.
            CreateCheckBoxkControlAndSetPropertyValue("DataRegisterSetting",
                     timerConfigDataObj != null ? timerConfigDataObj.IsDataRegisterCheck : false,
                     listOfControls);

            CreateCheckBoxkControlAndSetPropertyValue("PulseOutput",
                      timerConfigDataObj != null ? timerConfigDataObj.IsPulseOutChecked : false,
                      listOfControls);

            // Data Register unchecked, or no configuration at all, makes Input_1 and TagName_1
            // read-only and clears the first data register; both branches request a refresh of all
            // properties.
            if (timerConfigDataObj != null && timerConfigDataObj.IsDataRegisterCheck)
            {
                DisableProperties(false);
                CanRefresAllProerties = true;
            }
            else
            {
                DisableProperties(true);

                CanRefresAllProerties = true;
            }
        }

        /// <summary>
        /// Handles the property value changed.
        /// </summary>
        /// <param name="e">The <see cref="WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs"/> instance containing the event data.</param>
        public override void HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            string strPropName = e.Property.Name;
            int index = 0;
            string[] propNameSplit = strPropName.Split(new Char[] { '_' });
            // Index parsing as elsewhere: the number after the first underscore, or 0 when there
            // is none.
            if ((propNameSplit.Length > 1) && (propNameSplit[1] != string.Empty))
            {
                index = Convert.ToInt32(propNameSplit[1]);
            }
            if (strPropName.StartsWith(PropertySheetConstants.InputInverted))
            {
                SetInputInvertForBlock(index, Convert.ToBoolean(e.Value));
                mapPropertyValue[strPropName] = (bool)e.Value;
            }
            else if (strPropName.StartsWith(PropertySheetConstants.Input))
            {
                mapPropertyValue[strPropName] = e.Value;
            }
            // Every property name, matched above or not, ends with its raw value stored here, so
            // the stores in the branches are replaced by the same value.
            mapPropertyValue[strPropName] = e.Value;
        }

        /// <summary>
        /// Updateds the property of Paramater Category
        /// Timer Button
        /// </summary>
        /// <param name="e">The <see cref="WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs"/> instance containing the event data.</param>
        /// <returns>true or false</returns>
        bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            // Switched off before operand validation runs; UpdateFunctionBlockProperties clears it
            // too before calling this method.
            ConfigurationManager.UseLDRFile = false;
            string strPropName = e.Property.Name;
            int index = 0;
            bool isSucess = true;
            // Cast assumes the block is a YearlyWeeklyProgramerBase; its operands are addressed
            // below with zero-based indexes.
            YearlyWeeklyProgramerBase funBlock = (YearlyWeeklyProgramerBase)functionBlock;
            string[] propNameSplit = strPropName.Split(new Char[] { '_' });
            if ((propNameSplit.Length > 1) && (propNameSplit[1] != string.Empty))
            {
                index = Convert.ToInt32(propNameSplit[1]);
            }

            EnumDataTypes dataTypeOfOperand = EnumDataTypes.NoDataType;
            List<int> validatedSymbolRefs = null;
            // DataSettings carries no number, so its index 0 becomes 1, the first data register
            // row.
            if (e.Property.Name.StartsWith("DataSettings"))
            {
                index = index + 1;
            }
            if (e.Property.Name.StartsWith("DataSettings") || e.Property.Name.StartsWith("TagName_"))
            {
                // Only TagName_1 is validated and written, and DataSettings passes the outer test
                // but not this one. For TagName_1 the index is 1, validation gets position 2, and
                // the value goes into operand 0 and under both TagName_1 and DeviceAddress_1.
                if (e.Property.Name == "TagName_" + 1.ToString())
                {
                    if (!HelperFunctions.ValidateOperands(instructionName,
                        commandID.ToString(), dataTypeOfOperand, true, e.Value.ToString(), index + 1, false, -1, ref validatedSymbolRefs))
                    {
                        // A refused operand stops here, before check boxes or symbols are touched;
                        // this is the only path that returns false.
                        return false;
                    }
                    else
                    {
                        funBlock.SetOperandStructValue(index - 1, e.Value.ToString());
                        mapPropertyValue["TagName_" + index.ToString()] = e.Value;
                        mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;
                        isTagSymbol = true;
                        UpdateTagNameChangeFlag(index, isTagSymbol);
                        // A valid, non-constant, non-empty address reopens Comment_1 for editing.
                        CheckDeviceAddressForConstantTypeOfFirstDR();
                    }
                }
            }

            switch (e.Property.Name)
            {
                // Checking Data Register makes Input_1 and TagName_1 editable; unchecking makes
                // them read-only and clears the first data register address.
                case "DataRegisterSetting":
                    ((ITimerConfigurationData)functionBlock.IElementConfiguration).IsDataRegisterCheck =
                        Convert.ToBoolean(e.Value);
                    DisableProperties(!Convert.ToBoolean(e.Value));
                    CanRefresAllProerties = true;
                    break;

                // Only the configuration flag changes; no property is enabled or disabled.
                case "PulseOutput":
                    ((ITimerConfigurationData)functionBlock.IElementConfiguration).IsPulseOutChecked =
                        Convert.ToBoolean(e.Value);
                    break;
            }

            #region For Tag And Comments
            // Tests the currentPropertyName field rather than e.Property.Name, though index was
            // parsed from the latter; rows are numbered from 1, so index 0 skips this block.
            if ((currentPropertyName.StartsWith("Comment_")) ||
                (currentPropertyName.StartsWith("TagName_")))
            {
                if (index > 0)
                {
                    List<string> commentAddressConcat = new List<string>();

                    mapPropertyValue[currentPropertyName] = e.Value;

                    string newComment = mapPropertyValue["Comment_" + index.ToString()].ToString();

                    isTagSymbol = true;
                    string newTagName = string.Empty;
                    UpdateTagNameChangeFlag(index, isTagSymbol);
                    // Row n maps to secondary operand n - 1, so row 1 uses operand 0's address.
                    string strAddress = funBlock.GetOperandStruct(index - 1).AllocationNumber;
                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, strAddress,
                                              string.Empty,
                                              strAddress,
                                              true, 2,//size=2
                                              EnumOperandFieldType.BIT);
                    }
                    // The address is registered before the symbol is looked up by that same
                    // address as a tag name.
                    symbolTable.CheckAndAdd(strAddress);
                    
                    //Need to Generate new Tag and Comments
                    ISymbol symbol = symbolTable.GetSymbolFromTagName(strAddress);
                    // newTagName is the comment to write, taken from the current Comment_n value
                    // by default.
                    newTagName = mapPropertyValue["Comment_" + index.ToString()].ToString();

                    // Editing a TagName_ takes the comment from an INPUT symbol and clears it for
                    // any other symbol or none, while editing a Comment_ keeps the typed text.
                    // Example: typing "Start" into Comment_1 keeps "Start"; changing TagName_1 for
                    // a non-INPUT address sets Comment_1 to empty.
                    if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.INPUT
                        && currentPropertyName.StartsWith("TagName_"))
                    {
                        newTagName = symbol.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        newTagName = string.Empty;
                    }

                    // A symbol is created or updated when there is a comment to write or a symbol
                    // already exists for the address; the address serves as both tag name and
                    // address.
                    if (!(string.IsNullOrEmpty(newTagName)) || (symbol != null))
                    {
                        ISymbol newSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable,
                           strAddress, strAddress, newTagName);
                        
                    if (newSymbol != null)
                        {
                            newSymbol.GetSymbolId();
                            newSymbol.SetIsUsed(true);
                            newSymbol.SetComment(newTagName);
                        }
                    }

                    if (currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolTable.CheckAndAdd(strAddress);
                    }
                    // The comment written back here is what the sheet shows for the row.
                    mapPropertyValue["Comment_" + index.ToString()] = newTagName;
                }
            }
            #endregion

            // Stored last, so the raw value replaces anything the steps above wrote under the
            // edited name.
            mapPropertyValue[strPropName] = e.Value;

            // The block's secondary operands are appended to symbolRefSource and handed to the
            // GetSymbolRef callback only when one is attached.
            symbolRefSource.AddRange(funBlock.ListOfSecondryOperands);
            if (GetSymbolRef != null)
            {
                GetSymbolRef(symbolRefSource, commandID, dataTypeOfOperand);
            }
            return isSucess;
        }

        /// <summary>
        /// Updates the function block properties.
        /// </summary>
        /// <param name="e">The <see cref="WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs"/> instance containing the event data.</param>
        /// <returns>true or false</returns>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // Each step below returns false to reject the edit, and the later steps do not run.
            ConfigurationManager.UseLDRFile = false;

            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            // Input connections are checked before parameter data, so a refused input never
            // reaches the symbol updates.
            if (!IsConnectorAllowedForFunctionBlock(e))
            {
                return false;
            }

            if (!UpdatedParameterData(e))
            {
                return false;
            }
            // Runs only after every check has passed, and stores the raw value under the edited
            // name.
            this.HandlePropertyValueChanged(e);
            // Cleared only on success; a rejected edit returns before this line.
            GlobalFunctions.IsValueChangedFromDialog = false;
            return true;
        }

        /// <summary>
        /// Makes the comment of the first data register editable when its device address is set and is not a constant.
        /// </summary>
        public void CheckDeviceAddressForConstantTypeOfFirstDR()
        {
            YearlyWeeklyProgramerBase funBlock = (YearlyWeeklyProgramerBase)functionBlock;

            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> data in mapColControls)
            {

                foreach (System.Windows.Forms.Control ctrl in data.Value)
                {
                    // A comment control is made editable only in row 1, and only while operand 0
                    // holds a non-empty, non-constant address; nothing here sets a control
                    // read-only. Example: after DisableProperties(true) empties operand 0,
                    // Comment_1 is left as it was.
                    if (GlobalFunctions.GetOperandType(funBlock.GetOperandStruct(0).AllocationNumber.ToString()) != EnumOperandTypes.Constant &&
                        !(string.IsNullOrEmpty(funBlock.GetOperandStruct(0).AllocationNumber.ToString())) && data.Key == 1 &&
                        ctrl.Name.Contains("Comment_"))
                    {
                        SetPropertiesReadOnly(false, new string[] { ctrl.Name });
                    }
                }
            }
        }

        /// <summary>
        /// Disables the properties.
        /// </summary>
        /// <param name="ReadOnly">if set to <c>true</c> [read only].</param>
        private void DisableProperties(bool ReadOnly)
        {
            // Input_1 is the second input, captioned as the initialization input; it and TagName_1
            // both follow the Data Register check box.
            SetExpandedPropertyReadOnly(ReadOnly, true, new string[] { "Input_1" });
            SetExpandedPropertyReadOnly(ReadOnly, false, new string[] { "TagName_1" });

            if (ReadOnly)
            {
                // When made read-only, the first data register address is cleared; the block is
                // cast to FBWeeklyTimer for WEEKTIMER and to FBYearlyTimer for any other type.
                if (((IFBEntity)FunctionBlock).FunctionBlockType == FBType.WEEKTIMER)
                {
                    FBWeeklyTimer funBlock = (FBWeeklyTimer)FunctionBlock;
                    if (funBlock.ListOfSecondryOperands.Count > 0)
                    {
                        funBlock.ListOfSecondryOperands[0].AllocationNumber = string.Empty;
                    }
                }
                else
                {
                    FBYearlyTimer funBlock = (FBYearlyTimer)FunctionBlock;
                    if (funBlock.ListOfSecondryOperands.Count > 0)
                    {
                        funBlock.ListOfSecondryOperands[0].AllocationNumber = string.Empty;
                    }
                }
            }

            // Runs after the clear, so in the read-only case operand 0 is empty and Comment_1 is
            // not reopened.
            CheckDeviceAddressForConstantTypeOfFirstDR();
        }

        /// <summary>
        /// Determines whether the connector given by the changed property is allowed for the function block.
        /// </summary>
        /// <param name="e">The <see cref="WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs"/> instance containing the event data.</param>
        /// <returns>
        ///   <c>true</c> if the connector is allowed; otherwise, <c>false</c>.
        /// </returns>
        private bool IsConnectorAllowedForFunctionBlock(PropertySpecEventArgs e)
        {
            string strPropName = e.Property.Name;
            int index = 0;
            string[] propNameSplit = strPropName.Split(new Char[] { '_' });
            if ((propNameSplit.Length > 1) && (propNameSplit[1] != string.Empty))
            {
                index = Convert.ToInt32(propNameSplit[1]);
            }
            // Only names starting with the Input constant are checked here; every other property
            // returns true.
            if (strPropName.StartsWith(PropertySheetConstants.Input))
            {
                string strOpStruct = e.Value.ToString();
                bool isConnected = false;

                // Inputs 0 and 2 must pass UpdatedAndValidatedInputOutput and must not be image
                // operands; any other index, including 1, accepts an empty value or one that
                // IsFunctionBlocksConnectionSuported allows.
                if ((index == 0) || (index == 2))
                {
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandType(strOpStruct);
                    if (UpdatedAndValidatedInputOutput(e) && operandType != EnumOperandTypes.Image)
                    {
                        mapPropertyValue[e.Property.Name] = strOpStruct;
                        isConnected = true;
                    }
                    else
                    {
                        HelperFunctions.ShowError((int)FBDError.FBD_VALIDATION_INVALID_OPERAND, strOpStruct, instructionName);
                        isConnected = false;
                    }
                }
                else if (strOpStruct == string.Empty || IsFunctionBlocksConnectionSuported(e, strOpStruct))
                {
                    isConnected = true;
                }

                // Every accepted value is then passed to UpdatedAndValidatedInputOutput, so for
                // inputs 0 and 2 it runs again after the check above.
                if (isConnected)
                {
                    if (!UpdatedAndValidatedInputOutput(e))
                    {
                        return false;
                    }
                }
                else
                {
                    // A refused value returns false; for index 0 or 2 the error was shown above,
                    // and for index 1 by IsFunctionBlocksConnectionSuported.
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Determines whether the allocation number may be connected to the input given by the changed property.
        /// </summary>
        /// <param name="e">The <see cref="WindLDR.GlobalPropertySheetManager.PropertySpecEventArgs"/> instance containing the event data.</param>
        /// <param name="allocationNumber">The allocation number.</param>
        /// <returns>
        ///   <c>true</c> if the connection is supported; otherwise, <c>false</c>.
        /// </returns>
        private bool IsFunctionBlocksConnectionSuported(PropertySpecEventArgs e, string allocationNumber)
        {
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);
            string strPropName = e.Property.Name;
            int index = 0;
            string[] propNameSplit = strPropName.Split(new Char[] { '_' });
            if ((propNameSplit.Length > 1) && (propNameSplit[1] != string.Empty))
            {
                index = Convert.ToInt32(propNameSplit[1]);
            }

            if (strPropName.StartsWith(PropertySheetConstants.Input))
            {
                // Only input 1 is restricted: internal relays, data registers and special data
                // registers are accepted, and any other operand type shows the invalid-operand
                // error and returns false. Example: Input_1 set to a data register address returns
                // true.
                if (index == 1)//Input for timer
                {
                    switch (operandType)
                    {
                        case EnumOperandTypes.InternalRelay:
                        case EnumOperandTypes.DataRegister:
                        case EnumOperandTypes.SpecialDataRegister:
                            {
                                return true;
                            }
                    }

                    HelperFunctions.ShowError((int)FBDError.FBD_VALIDATION_INVALID_OPERAND,
                        allocationNumber, instructionName);
                    return false;
                }
            }

            // Input indexes other than 1, and names not starting with the Input constant, are
            // accepted here.
            return true;
        }
    }
}

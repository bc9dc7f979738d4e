using CommonInterfaces;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.PropertyClasses;
using FBDPropertySheetManager.PropertyClassess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using static FBDPropertySheetManager.PropertyClassess.FBDPropertySheetBase;

namespace FBDPropertySheetManager.PropertyClasses.SpecialFunctionBlocks
{
    /// <summary>
    /// Class AdvancedRAMPPropertySheet gives the properties of function block ARAMP in the property sheet.
    /// </summary>
    public class AdvancedRAMPPropertySheet : FBDPropertySheetBase
    {

        /// <summary>
        /// Parameterised constructor to initializes intance of the AdvancedRAMPPropertySheet class
        /// </summary>
        /// <param name="element"></param>
        /// <param name="tagManagerProvider"></param>
        /// <param name="symbolTable"></param>
        public AdvancedRAMPPropertySheet(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
            // Only one operand on this block can be edited from the sheet.
            noOfEditableOperands = 1;
        }

        #region Virtual Methods


        /// <summary>
        /// ovrridden method to set the total number of the properties for Advanced Ramp function block
        /// </summary>
        public override void SetPropertyCount()
        {
            // The sheet holds twenty-three properties in total.
            totalProperties = 23;
        }

        /// <summary>
        /// Method to set the display information of the property sheet grid
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            //holds the resource key of the category
            string resourceKey;

            //holds the default text of the category
            string defaultText;

            // Only inputs 1 to 3 get a category. Any further input is skipped by continue, so
            // CreateProperties gets a null category for it.
            for (int index = 1; index <= FunctionBlock.Inputs; index++)
            {
                switch (index)
                {
                    case 1:
                        resourceKey = "EXECUTION_INPUT_0";
                        defaultText = "EXECUTION_INPUT_0";
                        break;

                    case 2:
                        resourceKey = "INITIALIZATION_INPUT_0";
                        defaultText = "INITIALIZATION_INPUT_0";
                        break;

                    case 3:
                        resourceKey = "IDS_INTERRUPT_INPUT";
                        defaultText = "IDS_INTERRUPT_INPUT";
                        break;

                    default:
                        continue;
                }

                mapCategory.Add(index - 1, XMLResourceManager.Default.GetMLString(resourceKey, defaultText));
            }
        }

        /// <summary>
        /// Overrided method to Update the properties for Advanced ramp function block.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool UpdateFunctionBlockProperties(PropertySpecEventArgs e)
        {
            // The order is basic settings, then connector rules, then parameter data. The display
            // map is updated only once all three pass.
            if (!UpdateAndValidateOperandStructureForBasicSettings(e))
            {
                return false;
            }

            if (!IsConnectorAllowedForFunctionBlock(e))
                return false;

            if (!UpdatedParameterData(e))
                return false;

            // HandlePropertyValueChanged does no validation of its own, so it runs last.
            HandlePropertyValueChanged(e);

            return true;
        }

        /// <summary>
        /// This method will handle the property value change of the FB Advanced Ramp property grid and will
        /// inform the property grid view with the changes
        /// </summary>
        /// <param name="e"></param>
        public override void HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            //holds the property name
            string propertyName = e.Property.Name;

            //Holds the input connector index.
            int index = 0;

            #region split the command into array

            //holds the input connector index
            string[] str = propertyName.Split('_');

            // check for the connector index
            if (str.Length > 1 && str[1] != string.Empty)
            {
                index = Convert.ToInt32(str[1]);
            }

            #endregion

            #region  Handle the property changed event

            if (propertyName.StartsWith(InputInverted))
            {
                SetInputInvertForBlock(index, (bool)e.Value);
            }
            else if (propertyName.StartsWith(OutPutInverted))
            {
                SetOutPutInvertForBlock(index, (bool)e.Value);
            }

            // Every edited value is stored, including properties that no branch above handles.
            mapPropertyValue[propertyName] = e.Value;

            #endregion

        }

        private bool UpdatedParameterData(PropertySpecEventArgs e)
        {
            //holds the property name
            string propertyName = e.Property.Name;

            //Holds the input connector index.
            int index = 0;

            //Get the current function block.
            FBPulseBase currentFB = (FBPulseBase)FunctionBlock;

            #region split the command into array

            //holds the input connector index
            string[] str = propertyName.Split('_');

           
            // check for the connector index
            if (str.Length > 1 && str[1] != string.Empty)
            {
                index = Convert.ToInt32(str[1]);
            }

            #endregion

            //holds the data type used for validation
            EnumDataTypes dataType = EnumDataTypes.NoDataType;

            //holds the return value
            bool returnValue = true;

            #region  Tagname

            // The test uses the currentPropertyName field, but the index comes from
            // e.Property.Name. TagName_1 to TagName_3 map to secondary operands 0 to 2 and are
            // validated as operand position index + 1.
            if (currentPropertyName.StartsWith("TagName_") && index > 0)
            {
                int errornum = -1;
                List<int> outputList = null;
                if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true,
                        e.Value.ToString(), index + 1, false, errornum, ref outputList))
                {
                    return false;
                }

                // The operation status register must end with the digit 0
                if (index > 2 && e.Value.ToString().Length > 0 &&
                    !CheckForPulsPwmLeastDigitAllocationForOperationStatus(e.Value.ToString()))
                {
                    HelperFunctions.ShowError(16, string.Empty, string.Empty);
                    return false;
                }

                // The address is written to the operand and to both the TagName and DeviceAddress
                // entries, so that they stay in step.
                currentFB.SetOperandStructValue(index - 1, e.Value.ToString());
                mapPropertyValue["TagName_" + index.ToString()] = e.Value;
                mapPropertyValue["DeviceAddress_" + index.ToString()] = e.Value;
                isTagSymbol = true;
                UpdateTagNameChangeFlag(index, isTagSymbol);
            }

            #endregion

            #region  Comment

            // This also runs for a TagName edit that got past the block above, so the comment is
            // refreshed from the symbol table after a tag change.
            if (currentPropertyName.StartsWith("Comment_") || currentPropertyName.StartsWith("TagName_"))
            {
                if (index > 0)
                {
                    mapPropertyValue[currentPropertyName] = e.Value;
                    isTagSymbol = true;

                    //holds the comment
                    string comment = string.Empty;
                    UpdateTagNameChangeFlag(index, isTagSymbol);

                    //holds the allocation number of the register
                    string allocationNumber = currentFB.GetOperandStruct(index - 1).AllocationNumber;
                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, allocationNumber, string.Empty, allocationNumber, true, 2,
                            EnumOperandFieldType.Operand);
                    }

                    symbolTable.CheckAndAdd(allocationNumber);
                    ISymbol symbol = symbolTable.GetSymbolFromTagName(allocationNumber);
                    comment = mapPropertyValue["Comment_" + index.ToString()].ToString();
                    // For a tag edit, the comment is taken from the symbol when it is a tag name.
                    // For a comment edit, the typed text is kept. Any other case clears it.
                    if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.TagName &&
                        currentPropertyName.StartsWith("TagName_"))
                    {
                        comment = symbol.GetComment();
                    }
                    else if (!currentPropertyName.StartsWith("Comment_"))
                    {
                        comment = string.Empty;
                    }

                    // A symbol is created or updated only when there is a comment to store or a
                    // symbol already exists.
                    if (!string.IsNullOrEmpty(comment) || symbol != null)
                    {
                        ISymbol newSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, allocationNumber, allocationNumber, comment);
                        if (newSymbol != null)
                        {
                            newSymbol.SetIsUsed(true);
                            newSymbol.SetComment(comment);
                        }
                    }

                    if (currentPropertyName.StartsWith("TagName_"))
                    {
                        symbolTable.CheckAndAdd(allocationNumber);
                    }

                    mapPropertyValue["Comment_" + index.ToString()] = comment;
                }
            }

            #endregion

            if (e.Property.Name == "OperationType")
            {
                // OutputNumber is the position of the chosen text in ListOfRepeatResult, so 0
                // means port 1. Text not found in the list gives -1.
                currentFB.OutputNumber = propertyInfo.ListOfRepeatResult.IndexOf(e.Value.ToString());
            }

            //Handling autostop if user changes in RAMP-T1 ?
            UpdateTampTableSettingList(currentFB);

            mapPropertyValue[propertyName] = e.Value;

            //After change then the property, add all the block one by one.
            symbolRefSource.AddRange(currentFB.ListOfSecondryOperands);
            if (GetSymbolRef != null)
            {
                GetSymbolRef(symbolRefSource, commandID, dataType);
            }

            return returnValue;

        }

        /// <summary>
        /// This method will update the RAMP-T1 List if any parameter is changed.
        /// </summary>
        /// <param name="currentFB"></param>
        private void UpdateTampTableSettingList(IFunctionBlock currentFB)
        {
            // Get all exist table list
            SortedList<int, RampTableSetting> existRampTableSettingList = ((FBARAMP)currentFB).ARAMPConfigurationData.GetRampTableSettingList();
            // The table is rebuilt with keys 1 to NoOfSteps. For example, with NoOfSteps = 3 and
            // existing keys 1, 2 and 5, entries 1 and 2 are kept, 3 gets a new default, and 5 is
            // dropped.
            SortedList<int, RampTableSetting> newRampTableSettingList = new SortedList<int, RampTableSetting>();

            // In case of exist list is not match the number of steps, Update exist list.
            for (int stepCnt = ((FBARAMP)currentFB).ARAMPConfigurationData.NoOfSteps, counter = 1; counter <= stepCnt; counter++)
            {
                if (existRampTableSettingList.ContainsKey(counter))
                {
                    RampTableSetting existInstruction;
                    existRampTableSettingList.TryGetValue(counter, out existInstruction);
                    newRampTableSettingList.Add(counter, existInstruction);
                }
                else
                {
                    RampTableSetting rampTableSetting = new RampTableSetting();
                    newRampTableSettingList.Add(counter, rampTableSetting);
                }
            }

            // Update list which has all updated data. (if Exist list is not match the steps number)
            ((FBARAMP)currentFB).ARAMPConfigurationData.SetRampTableSettingList(newRampTableSettingList);
        }

        /// <summary>
        /// Checks whether the least digit of the allocation number of the operation status is 0
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        private bool CheckForPulsPwmLeastDigitAllocationForOperationStatus(string allocationNumber)
        {
            //holds the least digit
            int leastDigit;
            // Only the last decimal digit is checked. An allocation value of 120 passes and 123
            // fails.
            Math.DivRem(GlobalFunctions.GetAllocationNumberValue(allocationNumber), 10, out leastDigit);
            return leastDigit == 0;
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // For ARAMP only the block symbol and type are offered in the instruction drop-down.
            if (commandID == (int)FBType.ARAMP)
            {
                //To display only instruction name-Operand-tag name
                propertyInfo.Instrutions.Add(FunctionBlock.BlockSymbol, (int)FunctionBlock.FunctionBlockType);
            }
           
        }

        /// <summary>
        /// Overridden method to create the property objects for function block Advanced Ramp
        /// </summary>
        public override void CreateProperties()
        {
            //holds the property name
            string propertyName = string.Empty;

            //holds the category name
            string category = string.Empty;

            //holds the serial number
            int serialNumber = 1;

            // commandID is taken to be an FBType value. The register properties below are built
            // only for ARAMP.
            FBType fbType = (FBType)commandID;

            categoryBasicSetting = XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting");

            // Instruction Type property 
            AddInstTypeProperty();

            AddProperty("OperationType", "PULSE_OUTPUT_02", "Pulse Output Port Number", typeof(RepeatResultDropDown));

            /// Add input opearnd and inverted property
            CreateBasicSettingProperties();

            catetgoryDeviceSetting = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            for (int inputCounter = 0; inputCounter < FunctionBlock.Inputs; inputCounter++)
            {
                mapCategory.TryGetValue(inputCounter, out category);
                FBDExpandedProperty fbdExpandablePropertyObj = new FBDExpandedProperty(propertyInfo);
                propertyName = Input + inputCounter.ToString();
                fbdExpandablePropertyObj.AddParentProperty(AddTagNameAsParentProperty(propertyName, category,
                                fbdExpandablePropertyObj, typeof(TextBoxControl), catetgoryDeviceSetting));

                //Add input inverted property
                propertyName = InputInverted + inputCounter.ToString();
                fbdExpandablePropertyObj.AddChildProperty(AddInputInvertProperty(propertyName, category));
            }


            /// Add "Output Settings" title property
            category = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");

            //Inverted property
            AddOutPutInvertProperty(OutPutInverted, category, "INVERTED_0", "Inverted", typeof(bool));

            categoryParameters = XMLResourceManager.Default.GetMLString("PARAMETERS_01", "Parameters");

            string categoryHeaderControlReg = XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01", "Control Register");
            string categoryHeaderMonitorReg = XMLResourceManager.Default.GetMLString("MONITOR_REGISTER_01", "Monitor Register");
            string categoryHeaderOpStatus = XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01", "Operation Status");
            // Serial numbers 1, 2 and 3 give TagName_1 for the control register, TagName_2 for the
            // monitor register and TagName_3 for operation status. UpdatedParameterData depends on
            // this order.
            if (fbType == FBType.ARAMP)
            {

                // control Register property
                category = categoryHeaderControlReg;
                CreateCustomProperties(category, "TagName_", serialNumber, categoryParameters);
                serialNumber++;

                //Monitor Register property
                category = categoryHeaderMonitorReg;
                CreateCustomProperties(category, "TagName_", serialNumber, categoryParameters);
                serialNumber++;

                //Operation Status Property
                category = categoryHeaderOpStatus;
                CreateCustomProperties(category, "TagName_", serialNumber, categoryParameters);
                serialNumber++;
                //Operation Status Property ends 
            }
            FBDExpandedProperty fbdExpandablePropertyObj1 = new FBDExpandedProperty(propertyInfo);
            //Tag and token property
            propertyName = "DataSettings";
            string sDataSetting = XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01", "Data Settings");
            fbdExpandablePropertyObj1.AddParentProperty(AddTagNameAsParentProperty(propertyName, sDataSetting,
                                     fbdExpandablePropertyObj1, typeof(FBDTextBoxWithButton), categoryParameters));
        }

        /// <summary>
        /// Overridden method to create the properties of the AdvancedRAMPPropertySheet.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {

            SetDefualtValuesOfBasicSettingProperties();

            // The list is cleared first so that calling this again does not duplicate the port
            // entries.
            propertyInfo.ListOfRepeatResult.Clear();
            ComboBox repeatresultList = new ComboBox();
            // Set the editable values for Pulse output port number
            string firstPortOperand = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber("Q0014");
            string secondPortOperand = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber("Q0015");
            // Each port is stored by its ToString text, and UpdatedParameterData matches that same
            // text with IndexOf.
            repeatresultList.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("1", "1 (" + firstPortOperand + ")"));
            repeatresultList.Items.Add(new DevComponents.DotNetBar.ComboBoxItem("2", "2 (" + secondPortOperand + ")"));
            foreach (object Item in repeatresultList.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(Item.ToString());
            }
                // Port 1 is the default until the value saved on the block replaces it below.
                mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult.First();
            string allocationNumber = string.Empty;
            /// Set the values of the input operand, tagname and inverted properties
            string propertyName;
            for (int inputCounter = 0; inputCounter < FunctionBlock.Inputs; inputCounter++)
            {
                propertyName = Input + inputCounter.ToString();
                allocationNumber = GetBlockNumberForInput(inputCounter);
                mapPropertyValue[propertyName] = allocationNumber;
                propertyName = InputInverted + inputCounter.ToString();
                mapPropertyValue[propertyName] = FunctionBlock.InputConnectors[inputCounter].IsInverted ? true : false;
            }

            // Curretly the functionblock is having only one output
            mapPropertyValue[OutPut] = GetBlockNumberForOutPut(0);
            mapPropertyValue[OutPutInverted] = FunctionBlock.OutputConnectors[0].IsInverted ? true : false;
            FBPulseBase currentFB = (FBPulseBase)FunctionBlock;
            // OutputNumber must be 0 or 1 here. Any other value throws
            // ArgumentOutOfRangeException.
            mapPropertyValue["OperationType"] = propertyInfo.ListOfRepeatResult[currentFB.OutputNumber];

            /// Add Operand, Tagname, Comment property values into the mapPropertyValue.
            int operandIndex = 0;
            string tempInstructionName = string.Empty;
            for (int counter2 = 0; counter2 < currentFB.ListOfSecondryOperands.Count; counter2++)
            {
                List<System.Windows.Forms.Control> dataSettingsColumn = new List<System.Windows.Forms.Control>();
                OperandStruct tempOperand = currentFB.GetOperandStruct(counter2);
                // operandIndex is counter2 + 1, so the property suffixes and mapColControls keys
                // start at 1, to match TagName_1 to TagName_3.
                operandIndex++;

                // Register name property
                propertyName = "DeviceAddress_" + operandIndex.ToString();
                allocationNumber = tempOperand.AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(propertyName, allocationNumber, dataSettingsColumn);

                // Tagname property

                string sTagName =
                    symbolTable.GetTagName(mapPropertyValue[propertyName].ToString());
                propertyName = "TagName_" + operandIndex.ToString();
                // When an address has no tag name, the address itself is shown as the tag.
                sTagName = (sTagName == string.Empty) ? allocationNumber : sTagName;
                CreateTextBoxControlAndSetPropertyValue(propertyName, sTagName, dataSettingsColumn);

                // Comment proeprty
                string sComment =
                    symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + operandIndex.ToString();
                CreateTextBoxControlAndSetPropertyValue(propertyName, sComment, dataSettingsColumn);

                mapColControls.Add(operandIndex, dataSettingsColumn);
            }
        }

        /// <summary>
        /// determine whether the connector is allowed or not for the functin block Advanced Ramp
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool IsConnectorAllowedForFunctionBlock(PropertySpecEventArgs e)
        {
            //holds the property name
            string propertyName = e.Property.Name;

            //Holds the input connector index.
            int index = 0;

            #region split the command into array

            //holds the input connector index
            string[] str = propertyName.Split('_');

            // check for the connector index
            if (str.Length > 1 && str[1] != string.Empty)
            {
                index = Convert.ToInt32(str[1]);
            }
            #endregion

            //check for the conditions 
            if (propertyName.StartsWith(Input))
            {
                //convert the property value to string
                string allocationNumber = e.Value.ToString();

                bool returnValue = false;

                // holds the index
                if (index == 0)
                {

                    //Validate the operand.
                    EnumOperandTypes tempOperandType = GlobalFunctions.GetOperandType(allocationNumber);

                    //if the operand type is constant only then the FB connection is supported.
                    if (UpdatedAndValidatedInputOutput(e) && tempOperandType != EnumOperandTypes.Constant)
                    {
                        mapPropertyValue[e.Property.Name] = allocationNumber;
                        returnValue = true;
                    }
                    else
                    {

                        //Show the error message.
                        HelperFunctions.ShowError(1, allocationNumber, instructionName);
                        returnValue = false;
                    }
                }
                else if ((allocationNumber == string.Empty) || IsFunctionBlocksConnectionSuported(e, allocationNumber))
                {
                    returnValue = true;
                }
                if (returnValue)
                {
                    // Input 0 goes through UpdatedAndValidatedInputOutput a second time here, and
                    // the other inputs get it for the first time.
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
        /// Checks for the function block
        /// </summary>
        /// <param name="e"></param>
        /// <param name="allocationNumber"></param>
        private bool IsFunctionBlocksConnectionSuported(PropertySpecEventArgs e,
            string allocationNumber)
        {

            ////Find out the type of the operand.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(allocationNumber);

            //holds the property name
            string propertyName = e.Property.Name;

            //Holds the input connector index.
            int index = 0;

            #region split the command into array

            //holds the input connector index
            string[] str = propertyName.Split('_');

            // check for the connector index
            if (str.Length > 1 && str[1] != string.Empty)
            {
                index = Convert.ToInt32(str[1]);
            }

            #endregion

            //if the property is input connector
            
            if (propertyName.StartsWith(Input))
            {
                // Input 1 accepts Word, DoubleWord or LocalVariable_Memory, and input 2 accepts
                // only Word or DoubleWord. Every other index is allowed.
                switch (index)
                {
                    //check for the index value 1
                    case 1:
                        switch (operandType)
                        {
                            case EnumOperandTypes.Word:
                            case EnumOperandTypes.DoubleWord:
                            case EnumOperandTypes.LocalVariable_Memory:
                                return true;
                            default:
                                HelperFunctions.ShowError(1, allocationNumber, instructionName);
                                return false;

                        }

                    //check for the index value 2
                    case 2:
                        if (operandType == EnumOperandTypes.Word ||
                            operandType == EnumOperandTypes.DoubleWord)
                        {
                            return true;
                        }
                        HelperFunctions.ShowError(1, allocationNumber, instructionName);
                        return false;
                }

            }

            // Properties that are not inputs, and input indexes with no rule, are always allowed.
            return true;
        }

        #endregion Virtual Methods

    }
}

/*
 * Builds and applies the property sheet for a timer-style rung element with three editable operand
 * columns and two checkboxes, DRSettings and PulseOutput. CreateProperties defines the grid rows,
 * SetPropertyDefValuesAndControls fills them from the rung element's operands, symbol table and
 * timer configuration, and UpdateAddRungElement validates the user's entries and writes them back
 * as symbols and symbol references. Columns 0 and 1 map to operands 1 and 2, while column 2 maps
 * to operand 4; operand 3 is never edited directly. The checkbox handlers and
 * HandleInstructionNameChanged change the ITimerConfigurationData flags and lock or clear the
 * first two tag names to match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using PropertySheetManager.Control;
using WindLDR.ConfigurationManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.RungManagement;
using System.Collections;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.Globals;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using CommonInterfaces;
using WindLDR.Globals.Structures;
using WindLDR.DataClasses.Online;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using CommonClasses.DataClasses;


namespace PropertySheetManager.PropertyClassess.FourInput
{
    internal class TimerInstructionPropertySheet : FourInputPropertySheet
    {
        /// <summary>
        /// Allocation number written to operand 3 when HandleInstructionNameChanged creates a fresh
        /// configuration.
        /// </summary>
        private const string One = "1";
        /// <summary>
        /// Holds the symbol id of the last non-null symbol returned in the second loop of
        /// UpdateAddRungElement, so after three columns it reflects the highest column that
        /// produced a symbol.
        /// </summary>
        int symbolIdS1;
        bool s1IsSymbol;
        #region Constructor
        public TimerInstructionPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable)
        {
        }
        #endregion 
        #region virtual members

        //here we create the textboxes and datagrid to hold the data related to the properties..
        public override void CreateProperties()
        {
            // Fixes the two categories so basic settings are shown before device settings.
            SetCategoryDisplayOrder(2, new List<string>() { categoryBasicSetting, catetgoryDeviceSetting });
            AddInstTypeProperty();
            AddProperty("DataSettings", "DATA_SETTINGS_01", "Data Settings", typeof(LDRTextBoxWithButton), new bool[] { false, true });
            this.propertyInfo.Properties.Add(AddProperty("DRSettings", typeof(Boolean), catetgoryDeviceSetting, "DATA_REGISTER_SETTINGS_01"));

            // One expandable group per operand column; an index with no entry or an empty name in
            // mapCategory gets no tag, address or comment rows.
            for (int i = 0; i < 3; i++)
            {
                string categoryName = string.Empty;
                string propertyName;
                mapCategory.TryGetValue(i, out categoryName);

                if (!String.IsNullOrEmpty(categoryName))
                {
                    LDRExpandedProperty parentExpandedProperty = new LDRExpandedProperty(propertyInfo);
                    propertyName = String.Concat("TagName_", i.ToString());
                    // The tag name row is the parent, and the device address and comment rows
                    // below it are its children, so they expand and collapse with it.
                    GridProperty parentProperty = AddTagNameAsParentProperty(propertyName, categoryName, parentExpandedProperty, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting, true);
                    parentExpandedProperty.AddParentProperty(parentProperty);

                    propertyName = String.Concat("DeviceAddress_", i.ToString());
                    parentExpandedProperty.AddChildProperty(AddDeviceAddressProperty(propertyName, categoryName));
                    propertyName = String.Concat("Comment_", i.ToString());
                    parentExpandedProperty.AddChildProperty(AddCommentProperty(propertyName, categoryName));
                }
            }

            this.propertyInfo.Properties.Add(AddProperty("PulseOutput", typeof(Boolean), catetgoryDeviceSetting, "PULSE_OUTPUT_01"));
        }

        //we set the property values to the control and also add the configuration data information into map..
        public override void SetPropertyDefValuesAndControls()
        {
            string propertyName;
            string allocationNumber = string.Empty;
            ITimerConfigurationData config = null;
            mapPropertyValue["DataSettings"] = String.Empty;
            if (rungElement.RungElementConfiguration != null)
            {
                config = rungElement.RungElementConfiguration as ITimerConfigurationData;
            }
            List<System.Windows.Forms.Control> controlList = new List<System.Windows.Forms.Control>();

            // Each pass builds a fresh control list for one column and stores it in mapColControls
            // under the column index, which the other methods use to find controls by column.
            for (int i = 0; i < 3; i++)
            {
                {
                    controlList = new List<System.Windows.Forms.Control>();
                    propertyName = String.Concat("DeviceAddress_", i.ToString());
                    // Column 2 reads operand 4 (2 + 2) and skips operand 3; columns 0 and 1 read
                    // operands 1 and 2.
                    if (i == 2)
                    {
                        allocationNumber = RungElement.GetOperand(i + 2).AllocationNumber;
                        // An allocation number longer than one character that starts with "U" is
                        // shown as an empty device address.
                        if (allocationNumber.Length > 1 && allocationNumber.Substring(0, 1).Equals("U"))
                            allocationNumber = string.Empty;
                    }
                    else
                    {
                        allocationNumber = RungElement.GetOperand(i + 1).AllocationNumber;
                        if (allocationNumber.Length > 1 && allocationNumber.Substring(0, 1).Equals("U"))
                            allocationNumber = string.Empty;
                    }

                    CreateTextBoxControlAndSetPropertyValue(propertyName, allocationNumber, controlList);
                    string tagName = string.Empty;
                    if (i == 2)
                    {
                        // The tag name lookup uses the raw allocation number, so a "U" address can
                        // still resolve to a tag even though its address box stays blank.
                        tagName = SymbolTable.GetTagName(RungElement.GetOperand(i + 2).AllocationNumber);
                    }
                    else
                    {
                        tagName = SymbolTable.GetTagName(RungElement.GetOperand(i + 1).AllocationNumber);
                    }
                    propertyName = String.Concat("TagName_", i.ToString());
                    // With no registered tag, the tag name box falls back to the (possibly
                    // cleared) allocation number, so "D0" with no symbol shows "D0" in both boxes.
                    tagName = tagName == string.Empty ? allocationNumber : tagName;
                    CreateTextBoxControlAndSetPropertyValue(propertyName, tagName, controlList);

                    // An empty tag name in columns 0 or 1 is editable only when the configuration
                    // has the data register flag set; with no timer configuration it is always
                    // read-only.
                    if (i != 2 && tagName.Equals(string.Empty))
                    {
                        if (config != null)
                        {
                            SetPropertyAsReadOnly(!config.IsDataRegisterCheck, propertyName);
                        }
                        else
                            SetPropertyAsReadOnly(true, propertyName);
                    }
                    // The comment is looked up by the value mapped to the tag name property, not
                    // by the local tagName variable.
                    string comment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                    propertyName = String.Concat("Comment_", i.ToString());

                    CreateTextBoxControlAndSetPropertyValue(propertyName, comment, controlList);
                    // The list is stored before the checkboxes are created, and because it is the
                    // same List instance, the two checkboxes added below end up in column 2's
                    // list; HandleInstructionNameChanged relies on this when it looks there.
                    mapColControls.Add(i, controlList);
                }
            }

            // Both checkboxes default to unchecked when the element has no timer configuration.
            CreateCheckBoxkControlAndSetPropertyValue("DRSettings", config ==null?false:config.IsDataRegisterCheck, controlList);
            CreateCheckBoxkControlAndSetPropertyValue("PulseOutput", (config == null ? false : config.IsPulseOutChecked), controlList);
        }

        //We update the parameters based on the users input..
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            EnumDataTypes enumType = EnumDataTypes.NoDataType;

            string[] tagOperand = new string[3];
            string[] deviceAddressBuffer = new string[3];


            if (symbolTable == null)
                throw new System.NullReferenceException();

            // The instruction name is the first entry for the command, cut at its first '(' (for
            // example "NAME(x)" becomes "NAME"), and is passed to operand validation.
            ArrayList commandList = ((IConfigurationManager)ConfigurationManager.Instance).GetInstructionName((int)commandID);
            string inst = string.Empty;
            if (commandList.Count > 0)
            {
                inst = commandList[0].ToString();
                inst = inst.Substring(0, inst.IndexOf('('));
            }

            // First pass: validate every column and return false at the first failure, before any
            // symbol is added or any reference is removed.
            for (int i = 0; i < 3; i++)
            {
                TextBoxX tagNameControl = (TextBoxX)GetControlForName(i, String.Concat("TagName_", i.ToString()));
                TextBoxX deviceAddressControl = (TextBoxX)GetControlForName(i, String.Concat("DeviceAddress_", i.ToString()));

                tagOperand[i] = tagNameControl.Text;
                deviceAddressBuffer[i] = deviceAddressControl.Text;

                // A blank tag name adds a blank operand entry to symbolRefSource and skips
                // validation for that column.
                if (String.IsNullOrEmpty(tagNameControl.Text))
                {
                    LDRPropertySheetBase.AddBlankOperandProperty(ref symbolRefSource);
                    continue;
                }
                //Validation for tag name----------------------------
                if(!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { tagNameControl }))
                    return false;

                {
                    TagOperand operand = null;
                    // Get the TagOperand
                    string deviceAddress = deviceAddressControl.Text;
                    // Operand index mapping matches SetPropertyDefValuesAndControls: column 2 uses
                    // operand 4, the others operand i + 1.
                    if (i == 2)
                    {
                        operand = HelperFunctions.GetTagOperand((int)commandID, enumType, symbolTable, i + 2, deviceAddress, false, -1, tagNameControl);
                    }
                    else
                    {
                        operand = HelperFunctions.GetTagOperand((int)commandID, enumType, symbolTable, i + 1, deviceAddress, false, -1, tagNameControl);
                    }

                    // Validating the tagoperand
                    if (propertyNumber == i)
                    {
                        if (!HelperFunctions.ValidateOperands(inst, ((int)commandID).ToString(), enumType,
                          new TagOperand[]{ 
                                                        operand }))
                        {
                            return false;
                        }
                    }
                    // Only column 0 gets a range check, and only when its device address is
                    // non-empty and not a multi-character "U" address.
                    if (i == 0)
                    {
                        int count = rungElement.GetNumberOfOcupiedOperands(1, symbolTable);
                        if (!String.IsNullOrEmpty(deviceAddressBuffer[0]))
                            if (deviceAddressBuffer[0].Length <= 1 || !deviceAddressBuffer[0].Substring(0, 1).Equals("U"))
                            {
                                MonitorOperand tagOperand1 = new MonitorOperand(deviceAddressBuffer[0]);
                                // The count of occupied operands is reduced by one before the
                                // range check; for example, 3 occupied operands are checked as 2.
                                count = count - 1;
                                if (!tagOperand1.IsValidOperandRange(default(EnumDataTypes), count))
                                {
                                    // On an out-of-range address the error is shown and the tag
                                    // name text is selected so the user can correct it at once.
                                    HelperFunctions.ShowError((int)EnumAddOperataionResult.INVALID_ALLOCATION_NUMBER, deviceAddressBuffer[0], string.Empty);
                                    tagNameControl.Focus();
                                    tagNameControl.SelectAll();
                                    return false;
                                }
                            }
                    }
                }
            }
            // Earlier symbol references are released and the list emptied, so the second pass can
            // rebuild symbolRefSource from scratch in operand order.
            HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);

            symbolRefSource.Clear();
            //Validation for Tag Name when comment has symbol name  --------------------------
            List<string> arrayListTagNames = new List<string>(noOfEditableOperands);
            // When the edited property is a comment, numSelected is its column, for example
            // "Comment_1" gives 1; otherwise it stays -1.
            int numSelected = -1;
            if (currentPropertyName.Contains("Comment_"))
                numSelected = Int32.Parse(currentPropertyName.Substring("Comment_".Length));
            for (int i = 0; i < 3; i++)
            {

                TextBoxX tagNameControl = (TextBoxX)GetControlForName(i, String.Concat("TagName_", i.ToString()));
                TextBoxX deviceAddressControl = (TextBoxX)GetControlForName(i, String.Concat("DeviceAddress_", i.ToString()));
                TextBoxX commentControl = (TextBoxX)GetControlForName(i, String.Concat("Comment_", i.ToString()));

                // If a tag name repeats one from an earlier column after a comment edit, columns
                // after the edited one reload the comment from the symbol, and the sheet is
                // flagged for a comment refresh.
                if (numSelected != -1 && arrayListTagNames.Contains(tagNameControl.Text))
                {
                    if (i > numSelected)
                    {
                        ISymbol symbol = symbolTable.GetSymbolFromTagName(tagNameControl.Text);
                        if (symbol != null)
                            commentControl.Text = symbol.GetComment();
                    }
                    canUpdatePropertySheetForComment = true;
                }
                arrayListTagNames.Add(tagNameControl.Text);


                // Adding data to symbol table
                ISymbol tSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagNameControl.Text, deviceAddressControl.Text,
                    commentControl.Text);
                // A resolved symbol is marked used and its comment replaces the stored comment
                // value, so the sheet shows the symbol table's comment.
                if (tSymbol != null)
                {
                    symbolIdS1 = tSymbol.GetSymbolId();
                    tSymbol.SetIsUsed(true);

                    mapPropertyValue[String.Concat("Comment_", i.ToString())] = tSymbol.GetComment();
                }

                if (GetSymbolRef != null)
                {
                    OperandStruct os = new OperandStruct();
                    // The rebuilt list starts with an empty entry for operand 0, and column 2
                    // first adds operand 3 as a WORD with its current allocation number, giving
                    // the order empty, tag 0, tag 1, operand 3, tag 2 for operands 0 to 4.
                    if (i == 0)
                    {
                        HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                    }
                    if (i == 2)
                    {
                        symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.eWORD, false, RungElement.GetOperand(i + 1).AllocationNumber));

                        // Each column's reference is stored as a SYMBOL entry holding the
                        // allocation number the symbol table gives for its tag name.
                        os.AllocationNumber = symbolTable.GetAllocationNumber(tagNameControl.Text);
                        os.EnumOperandFieldType = EnumOperandFieldType.SYMBOL;
                    }
                    else
                    {
                        os.AllocationNumber = symbolTable.GetAllocationNumber(tagNameControl.Text);
                        os.EnumOperandFieldType = EnumOperandFieldType.SYMBOL;
                    }
                    symbolRefSource.Add(os);
                }
            }
            if (GetSymbolRef != null)
            {
                // The rebuilt references are passed on with the command id and the element's
                // current configuration.
                GetSymbolRefConfigurationInstruction(symbolRefSource, commandID, RungElement.RungElementConfiguration);
            }
            return true;
        }

        public void SetPropertyAsReadOnly(bool isReadOnly, string propertyName)
        {
            // Locks or unlocks the grid row with the given name.
            propertyInfo.Properties.GetPropertyForName(propertyName).ProReadOnly = isReadOnly;
        }

        public override void UpdateTimerInstructionOperands(string propertyName, object isChecked)
        {
            // The checkbox state arrives as an object and is converted to a Boolean before use.
            Boolean value = Convert.ToBoolean(isChecked);
            ITimerConfigurationData config = null;
            // Nothing changes when the element has no configuration at all.
            if (rungElement.RungElementConfiguration != null)
            {
                config = rungElement.RungElementConfiguration as ITimerConfigurationData;
                // Turning the data register option on or off locks or unlocks the tag names of
                // columns 0 and 1 and clears their tag name, device address and comment text, so
                // stale operands are not kept.
                if (propertyName.Equals("DRSettings"))
                {
                    if (config != null)
                    {
                        (rungElement.RungElementConfiguration as ITimerConfigurationData).IsDataRegisterCheck = value;
                    }
                    SetPropertyAsReadOnly(!value, "TagName_0");
                    SetPropertyAsReadOnly(!value, "TagName_1");

                    SetTagNameAndDeviceAddressAndCommentControlText(0, string.Empty);
                    SetTagNameAndDeviceAddressAndCommentControlText(1, string.Empty);
                }
                else if (propertyName.Equals("PulseOutput"))
                {
                    (rungElement.RungElementConfiguration as ITimerConfigurationData).IsPulseOutChecked = value;
                }
            }
        }

        public override void HandleInstructionNameChanged(string selectedDataType)
        {
            // Selecting the type that is already current does nothing.
            if (selectedDataType.Equals(mapPropertyValue["Type"]))
                return;
            // For the WeeklyTiming command the configuration is replaced by a
            // YearlyTimerConfiguration holding one YearParameters entry.
            if ((int)commandID == (int)EnumPropertyInstructions.WeeklyTiming)
            {
                RungElement.RungElementConfiguration = new YearlyTimerConfiguration();
                                List<YearParameters> yearParameters = new List<YearParameters>();
                yearParameters.Add(new YearParameters());
                (RungElement.RungElementConfiguration as YearlyTimerConfiguration).SetParameterList(yearParameters);
                // Operand 3 is reset to the allocation number "1" together with the new
                // configuration.
                RungElement.GetOperand(3).AllocationNumber = One;
            }
            else if ((int)commandID == (int)EnumPropertyInstructions.DateTiming)
            {
                RungElement.RungElementConfiguration = new WeeklyTimerConfiguration();
                (RungElement.RungElementConfiguration as WeeklyTimerConfiguration).WeekParameterList.Add(new WeeklyParameter());
                RungElement.GetOperand(3).AllocationNumber = One;
            }

            // The checkboxes live in column 2's control list, as placed by
            // SetPropertyDefValuesAndControls, so both are looked up there.
            List<System.Windows.Forms.Control> controlList = null;
            mapColControls.TryGetValue(2, out controlList);
            System.Windows.Forms.Control checkBoxCntrl = GetControlForName("DRSettings", controlList);
            // Each checkbox is unchecked both on screen and in mapPropertyValue so the two stay in
            // step.
            if (checkBoxCntrl != null)
            {
                ((CheckBoxX)checkBoxCntrl).Checked = false;
                mapPropertyValue["DRSettings"] = false;
            }
            checkBoxCntrl = GetControlForName("PulseOutput", controlList);
            if (checkBoxCntrl != null)
            {
                ((CheckBoxX)checkBoxCntrl).Checked = false;
                mapPropertyValue["PulseOutput"] = false;
            }

            // Applies the unchecked data register state, which locks and clears the tag names of
            // columns 0 and 1 and clears the flag on the new configuration.
            UpdateTimerInstructionOperands("DRSettings", false);

        }
        #endregion 
    }
}

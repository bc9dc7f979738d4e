/*
 * Builds and keeps up to date the property grid for rung instructions with up to four operands,
 * choosing operand categories, instruction alternatives, data-type options and repeat-count
 * options from commandID and the current PLC type. InitPropertySheetGroupDisplayData fills
 * mapCategory, and CreateProperties turns each category it finds into a tag-name parent property
 * with device-address, repeat and comment children. SetPropertyDefValuesAndControls loads the
 * operands of the rung element and the symbol table into mapPropertyValue and into per-operand
 * control lists held in mapColControls. HandlePropertyValueChanged rebuilds the DataType property
 * and the repeat-count state as the user edits. UpdateAddRungElement validates the operands,
 * registers their symbols and passes the rebuilt operand list to GetSymbolRef. The order matters:
 * CreateProperties reads mapCategory, and UpdateAddRungElement fetches the controls created per
 * operand index in SetPropertyDefValuesAndControls.
 */
namespace PropertySheetManager.PropertyClassess
{
    #region Using directives
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using WindLDR.GlobalPropertySheetManager;
    using WindLDR.GlobalPropertySheetManager.GirdProperties;
    using WindLDR.GlobalPropertySheetManager.Controls;
    using WindLDR.DialogManager;
    using WindLDR.Globals;
    using WindLDR.Globals.ToolBoxEnums;
    using WindLDR.GlobalPropertySheetManager.Interfaces;
    using WindLDR.ConfigurationManagement;
    using WindLDR.Globals.Enums;

    using DevComponents.DotNetBar.Controls;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Structures;
    using WindLDR.TagManager;
    using PropertySheetManager.Control;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.CommonClasses;
    using WindLDR.CommonInterfaces.TagManager;

    #endregion Using directives

    #region FourInputPropertySheet Class     
    /// <summary>
    /// Class to Provide Property Sheets for FourInput instructions
    /// </summary>
    public class FourInputPropertySheet : LDRPropertySheetBase, IPropertySheet
    {
        #region Variables

        /// <summary>
        /// Cached checked states of RepeatCountCheck_0 and RepeatCountCheck_2, refreshed from
        /// mapPropertyValue in EnableDisableRepeatCountCheck; RepeatCountText is editable whenever
        /// either of them is true.
        /// </summary>
        bool firstRepeatCount = false;
        bool thirdRepeatCount = false;

        /// <summary>
        /// Used for the three date-option strings, so the same localized text is produced when the
        /// list is filled in MapControlProperties and when the selected text is compared back in
        /// UpdateAddRungElement; a mismatch there would map every selection to "2".
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #endregion Variables

        /// <summary>
        /// Constructor
        /// </summary>
        public FourInputPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable, 4)
        {
        }

        #region Overrided Methods

        /// <summary>
        /// InitPropertySheetGroupDisplayData
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            // Keys are operand indexes starting at 0, and each value is a localized label with an
            // English fallback. CreateProperties creates an operand row only for an index that has
            // a non-empty category here, so the number of entries added decides how many operands
            // the sheet shows.
            switch (commandID)
            {
                case (int)ToolBoxItems.SHIFTREG_1201:
                case (int)ToolBoxItems.SHIFTREG_1202:
                    {
                        // When the operands after the first are hidden for this PLC, only two
                        // categories are added, and "Bits" moves from index 3 to index 1.
                        // UpdateAddRungElement reduces noOfEditableOperands to 2 on the same PLC
                        // types, so that it handles only these two rows.
                        if (!ValidateForShiftInstruction(1))
                        {
                            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                            mapCategory.Add(2, XMLResourceManager.Default.GetMLString("N_B_0", "N_B"));
                            mapCategory.Add(3, XMLResourceManager.Default.GetMLString("BITS_0", "Bits"));
                        }
                        else
                        {
                            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("BITS_0", "Bits"));
                        }
                        break;
                    }
                // These four commands use a layout with three sources and one destination (S1, S2,
                // S3, D1) instead of the default two sources and two destinations.
                case (int)ToolBoxItems.VARI_PRINT:
                case (int)ToolBoxItems.RCMP:
                case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_DATE:
                case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_TIME:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                        mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
                        mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                        break;
                    }
                // SPIN1294 has one source followed by three destinations.
                case (int)ToolBoxItems.SPIN1294:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                        mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
                        mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D3_0", "D3"));
                        break;
                    }
                // Only three categories are added here, so index 3 has no category and
                // CreateProperties skips it. This goes with the smaller totalProperties that
                // SetPropertyCount sets for the same two commands.
                case (int)ToolBoxItems.D2LOG:
                case (int)ToolBoxItems.D4LOG:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_FIRST_DR_01", "S1(First DR)"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_INITIALIZATION_INPUT_01", "S2 (Initialization Input)"));
                        mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_OUTPUT_01", "D1(Output)"));
                        break;
                    }
                // Any commandID not listed above, including the HMI, FORMAT_NUMBER_STD and
                // bit-logic commands, gets the S1, S2, D1, D2 layout.
                default:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                        mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                        mapCategory.Add(3, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
                    }
                    break;
            }
        }

        /// <summary>
        /// D2LOG and D4LOG get 21 - 8 = 13 properties, and every other command gets 21.
        /// </summary>
        public override void SetPropertyCount()
        {
            int type = commandID;
            switch (type)
            {
                case (int)ToolBoxItems.D2LOG:
                case (int)ToolBoxItems.D4LOG:
                    totalProperties = 21 - 8;
                    break;
                default:
                    totalProperties = 21;
                    break;
            }
        }

        /// <summary>
        /// CreateListOfInstructionDropDownItems
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // Fills the instruction drop-down with the commands the user can switch to from the
            // current one. Every list set here includes the current commandID itself.
            switch (commandID)
            {
                case (int)ToolBoxItems.CMP_TO_HMI:
                case (int)ToolBoxItems.CMP_FROM_HMI:
                    {
                        // On any PLC type other than SelfConfigPLC, the CMP and MOV HMI variants
                        // are all interchangeable. On SelfConfigPLC, only the two directions of
                        // the current family are offered.
                        if (GlobalFunctions.PLCType != EnumPLCTypes.SelfConfigPLC)
                        {
                            SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.CMP_TO_HMI, 
                                                                    (int)ToolBoxItems.CMP_FROM_HMI, 
                                                                    (int)ToolBoxItems.MOV_TO_HMI,
                                                                    (int)ToolBoxItems.MOV_FROM_HMI });
                        }
                        else
                        {
                            SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.CMP_TO_HMI, 
                                                                    (int)ToolBoxItems.CMP_FROM_HMI });
                        }
                    }
                    break;
                case (int)ToolBoxItems.MOV_TO_HMI:
                case (int)ToolBoxItems.MOV_FROM_HMI:
                    {
                        // Same rule as the CMP family. For example, MOV_TO_HMI on SelfConfigPLC
                        // offers only MOV_TO_HMI and MOV_FROM_HMI, while on another PLC type it
                        // offers all four HMI commands.
                        if (GlobalFunctions.PLCType != EnumPLCTypes.SelfConfigPLC)
                        {
                            SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.CMP_TO_HMI, 
                                                                    (int)ToolBoxItems.CMP_FROM_HMI,
                                                                    (int)ToolBoxItems.MOV_TO_HMI,
                                                                    (int)ToolBoxItems.MOV_FROM_HMI });
                        }
                        else
                        {
                            SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.MOV_TO_HMI, 
                                                                    (int)ToolBoxItems.MOV_FROM_HMI });
                        }
                    }
                    break;
                case (int)ToolBoxItems.FORMAT_NUMBER_STD:
                    {
                        SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.FORMAT_NUMBER_STD });
                    }
                    break;
                case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_DATE:
                    {
                        SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.FORMAT_NUMBER_SPEC_DATE });
                    }
                    break;
                // Any of the four bit-logic commands offers all four, always in the order XORB,
                // XNRB, ORB, ANDB, whichever one is current.
                case (int)ToolBoxItems.ANDB:
                case (int)ToolBoxItems.ORB:
                case (int)ToolBoxItems.XNRB:
                case (int)ToolBoxItems.XORB:
                    {
                        SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.XORB, (int)ToolBoxItems.XNRB, (int)ToolBoxItems.ORB, (int)ToolBoxItems.ANDB });
                        break;
                    }
                case (int)ToolBoxItems.VARI_PRINT:
                    {
                        SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.VARI_PRINT });
                    }
                    break;
                case (int)ToolBoxItems.SPIN1294:
                    {
                        SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.SPIN1294 });
                        break;
                    }
                case (int)ToolBoxItems.SHIFTREG_1201:
                case (int)ToolBoxItems.SHIFTREG_1202:
                    {
                        SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.SHIFTREG_1201,
                                                                (int)ToolBoxItems.SHIFTREG_1202 });
                        break;
                    }
                case (int)ToolBoxItems.RCMP:
                    {
                        SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.RCMP });
                        break;
                    }
                case (int)ToolBoxItems.D2LOG:
                case (int)ToolBoxItems.D4LOG:
                    {
                        SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.D2LOG, (int)ToolBoxItems.D4LOG });
                        break;
                    }
                case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_TIME:
                    {
                        SetDropDownInstructionItems(new int[] { (int)ToolBoxItems.FORMAT_NUMBER_SPEC_TIME });
                        break;
                    }
                // Commands that are not listed get no SetDropDownInstructionItems call from this
                // method.
                default:
                    {
                        break;
                    }
            }
        }

        public override void CreateProperties()
        {
            // Basic settings come first in the grid and device settings second; the
            // instruction-type property is added before every other property.
            base.SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });

            base.AddInstTypeProperty();

            // FORMAT_NUMBER_SPEC_TIME always gets the DataType property, whatever
            // CanAddDataTypeProperty returns, and its value starts as NoDataType.
            // MapControlProperties later replaces the list with ON and OFF and sets the value from
            // operand 0.
            if (commandID == (int)ToolBoxItems.FORMAT_NUMBER_SPEC_TIME)
            {
                base.AddProperty("DataType", "DATATYPE_1", "Data Type", typeof(DataTypeDropDownList));
                mapPropertyValue["DataType"] = EnumDataTypes.NoDataType;
            }
            else if (CanAddDataTypeProperty())
            {
                base.AddProperty("DataType", "DATATYPE_1", "Data Type", typeof(DataTypeDropDownList));
            }

            // The OperationType property for the two FORMAT_NUMBER commands is added before the
            // operand rows, so it appears above them.
            CreateCustomProperties();

            for (int index = 0; index < noOfEditableOperands; index++)
            {
                string propCategory = string.Empty;
                // When an index has no category, TryGetValue leaves propCategory null, and the
                // IsNullOrEmpty check skips that operand completely. With D2LOG, for example,
                // index 3 is skipped.
                mapCategory.TryGetValue(index, out propCategory);
                if (!string.IsNullOrEmpty(propCategory))
                {
                    LDRExpandedProperty parentTypeProperties = new LDRExpandedProperty(propertyInfo);
                    // The operand index is appended to every per-operand property name.
                    // SetPropertyDefValuesAndControls, HandlePropertyValueChanged and
                    // UpdateAddRungElement build the same TagName_n, DeviceAddress_n, Comment_n
                    // and RepeatCountCheck_n names, so a rename must change all of them together.
                    string parentPropertyName = "TagName_" + index.ToString();

                    GridProperty parentProperty = null;
                    // A hidden shift operand gets a plain TextBoxControl and no children. Every
                    // other operand gets a text box with a button, plus device-address, optional
                    // repeat and comment children.
                    if (this.ValidateForShiftInstruction(index))
                    {
                        parentProperty = AddTagNameAsParentProperty(parentPropertyName, propCategory, parentTypeProperties, typeof(TextBoxControl), catetgoryDeviceSetting);
                    }
                    else
                    {
                        parentProperty = AddTagNameAsParentProperty(parentPropertyName, propCategory, parentTypeProperties, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                    }
                    // The parent is registered before the children, so each child row hangs under
                    // this operand's tag name in the grid.
                    parentTypeProperties.AddParentProperty(parentProperty);

                    if (!this.ValidateForShiftInstruction(index))
                    {
                        string propName = "DeviceAddress_" + index.ToString();
                        parentTypeProperties.AddChildProperty(base.AddDeviceAddressProperty(propName, propCategory));

                        // Only operands 0 and 2 can carry a repeat check box.
                        // EnableDisableRepeatCountCheck and UpdateAddRungElement read only
                        // RepeatCountCheck_0 and RepeatCountCheck_2.
                        if (index == 0 || index == 2)
                        {
                            if (this.CanAddRepeatCountProperty())
                            {
                                propName = "RepeatCountCheck_" + index.ToString();
                                parentTypeProperties.AddChildProperty(base.AddRepeatCountCheckBoxProperty(propName, propCategory));
                            }
                        }
                        propName = "Comment_" + index.ToString();
                        parentTypeProperties.AddChildProperty(base.AddCommentProperty(propName, propCategory));
                    }
                }
            }

            // A single repeat-count text box is added after the operand loop, and operands 0 and 2
            // share it.
            if (this.CanAddRepeatCountProperty())
            {
                base.AddRepeatCountTextBoxProperty("NUMOFREPEAT_0", "NumOfRepeat");
            }
        }

        /// <summary>
        /// Checks whether the operand of a shift instruction is hidden in the
        /// Property Sheet for the current PLC
        /// </summary>
        /// <param name="index"></param>
        private bool ValidateForShiftInstruction(int index)
        {
            // True only for the two shift-register commands, at a non-zero index, on SelfConfigPLC
            // or on a PLC type accepted by IsFC4ABook or IsFC4ABrick. Index 0 is never hidden. For
            // example, SHIFTREG_1201 on SelfConfigPLC gives false for index 0 and true for indexes
            // 1 to 3, while on any other PLC type every index gives false.
            return (((int)ToolBoxItems.SHIFTREG_1201 == commandID || (int)ToolBoxItems.SHIFTREG_1202 == commandID) &&
                (index != 0 &&
                ((GlobalFunctions.PLCType == EnumPLCTypes.SelfConfigPLC) ||
                    (GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType)) ||
                    (GlobalFunctions.IsFC4ABrick(GlobalFunctions.PLCType)))));
        }

        /// <summary>
        /// Adds the OperationType drop-down only for FORMAT_NUMBER_STD and FORMAT_NUMBER_SPEC_DATE,
        /// with a different label for each; every other command gets no extra property here. The
        /// values for the drop-down are filled later by MapControlProperties.
        /// </summary>
        private void CreateCustomProperties()
        {
            #region Code
            int type = commandID;
            switch (type)
            {
                case (int)ToolBoxItems.FORMAT_NUMBER_STD:
                    base.AddProperty("OperationType", "IDS_FORMAT_NUMBER_01", "Format Number", typeof(RepeatResultDropDown));
                    break;
                case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_DATE:
                    base.AddProperty("OperationType", "IDS_SPECIAL_DATE", "Special Date", typeof(RepeatResultDropDown));
                    break;
            }
            #endregion Code
        }

        /// <summary>
        /// SetPropertyDefValuesAndControls
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            #region Code

            string name;
            string strAllocationNumber;

            //Add Data Type property
            if (CanAddDataTypeProperty())
            {
                // The data-type items are loaded before MapControlProperties runs, because that
                // method can clear and replace the data-type list for FORMAT_NUMBER_SPEC_TIME.
                AddAndSelectDataTypeItem();
            }

            //map property names
            MapControlProperties();
            //for getting textbox content

            for (int index = 0; index < noOfEditableOperands; index++)
            {
                // Each operand gets a fresh list holding its device-address, tag-name, comment and
                // repeat controls, in that order, and the list is stored under the operand index
                // in mapColControls.
                List<Control> controlList = new List<Control>();
                //create device address double click editor control

                name = "DeviceAddress_" + index.ToString();
                // Property index n reads rung operand n + 1. Operand 0 supplies the OperationType
                // or DataType value in MapControlProperties, and operand 5 supplies the
                // repeat-count tag.
                strAllocationNumber = this.RungElement.GetOperand(index + 1).AllocationNumber;

                // An allocation number longer than one character that starts with "U" is not shown
                // as a device address. The symbol-table lookup below still uses the original
                // value, so the tag name can still appear. For example, "U12" with no registered
                // tag leaves both the device address and the tag name empty.
                if (strAllocationNumber.Length > 1 && strAllocationNumber.Substring(0, 1).Equals("U"))
                {
                    strAllocationNumber = string.Empty;
                }
                base.CreateTextBoxControlAndSetPropertyValue(name, strAllocationNumber, controlList);

                //create dev tag address double click editor control
                string tagName = symbolTable.GetTagName(this.RungElement.GetOperand(index + 1).AllocationNumber);
                name = "TagName_" + index.ToString();
                // With no registered tag name, the (possibly cleared) device address is shown in
                // the tag-name box instead.
                tagName = tagName == string.Empty ? strAllocationNumber : tagName;
                base.CreateTextBoxControlAndSetPropertyValue(name, tagName, controlList);

                //create device comment double click editor control
                string strComment = symbolTable.GetComment(mapPropertyValue[name].ToString());
                // The comment was just looked up using the tag-name value stored under TagName_n,
                // so name may be reassigned only after that lookup.
                name = "Comment_" + index.ToString();
                base.CreateTextBoxControlAndSetPropertyValue(name, strComment, controlList);

                // The repeat box starts checked only when the operand carries a repeat flag, is
                // not an integer constant, and repeat counts are allowed for this command and PLC.
                // RepeatCountText then becomes editable.
                bool isRepeatOperand = false;
                if (this.RungElement.GetOperand(index + 1).RepeatFlag &&
                    this.RungElement.GetOperand(index + 1).EnumOperandFieldType != EnumOperandFieldType.INTEGERVALUE &&
                    this.CanAddRepeatCountProperty())
                {
                    isRepeatOperand = true;
                    base.SetPropertiesReadOnly(false, "RepeatCountText");
                }

                //create repeat count check box control
                name = "RepeatCountCheck_" + index.ToString();
                // A check-box control is created for every operand, including those that have no
                // RepeatCountCheck property. This keeps every control list the same shape, and
                // UpdateAddRungElement replaces a missing check box with an unchecked one.
                base.CreateCheckBoxkControlAndSetPropertyValue(name, isRepeatOperand, controlList);
                mapColControls.Add(index, controlList);
            }

            // For the MOV HMI commands, the contents of TagName_0 decide whether the rest of the
            // properties are enabled.
            if (commandID == (int)ToolBoxItems.MOV_FROM_HMI || commandID == (int)ToolBoxItems.MOV_TO_HMI)
            {
                string propertyName = "TagName_0";
                EnableDisableCompleteProperty(propertyName, mapPropertyValue[propertyName].ToString());
            }
            // RepeatCountText shows the tag name registered for rung operand 5, which holds the
            // shared repeat count.
            mapPropertyValue["RepeatCountText"] = symbolTable.GetTagName(this.RungElement.GetOperand(5).AllocationNumber);
            #endregion Code
        }

        /// <summary>
        /// MapControlProperties
        /// </summary>
        private void MapControlProperties()
        {
            #region code
            // The ComboBox is only a temporary holder of items; the string forms are what end up
            // in ListOfRepeatResult. For FORMAT_NUMBER_STD the options are "0" to "9", and the
            // current value is operand 0's allocation number taken as it is.
            if (commandID == (int)ToolBoxItems.FORMAT_NUMBER_STD)
            {
                propertyInfo.ListOfRepeatResult.Clear();

                ComboBox control = new ComboBox();

                for (int i = 0; i < 10; i++)
                {
                    control.Items.Add(i);
                }

                foreach (object item in control.Items)
                {
                    propertyInfo.ListOfRepeatResult.Add(item.ToString());
                }
                mapPropertyValue["OperationType"] = GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0));
            }
            else if (commandID == (int)ToolBoxItems.FORMAT_NUMBER_SPEC_DATE)
            {
                propertyInfo.ListOfRepeatResult.Clear();

                ComboBox control = new ComboBox();
                // For FORMAT_NUMBER_SPEC_DATE, operand 0 holds a numeric index into these three
                // localized strings; for example, "1" selects the second one. A value that is not
                // numeric makes Convert.ToInt32 throw, and a value above 2 makes the Items indexer
                // throw. UpdateAddRungElement maps the selected text back to "0", "1" or "2".
                control.Items.Add(xmlResourceManager.GetMLString("IDS_WKTIM_0"));
                control.Items.Add(xmlResourceManager.GetMLString("IDS_WKTIM_1"));
                control.Items.Add(xmlResourceManager.GetMLString("IDS_WKTIM_2"));

                foreach (object item in control.Items)
                {
                    propertyInfo.ListOfRepeatResult.Add(item.ToString());
                }

                mapPropertyValue["OperationType"] = control.Items[Convert.ToInt32(GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0)))];
            }
            else if (commandID == (int)ToolBoxItems.FORMAT_NUMBER_SPEC_TIME)
            {
                // For FORMAT_NUMBER_SPEC_TIME, the DataType list is replaced with ON and OFF, and
                // the stored value is operand 0's raw allocation number, not an EnumDataTypes
                // value. UpdateAddRungElement writes it back as a constant operand.
                propertyInfo.ListOfDataTypes.Clear();
                ComboBox control = new ComboBox();
                control.Items.Add("ON");
                control.Items.Add("OFF");

                foreach (object item in control.Items)
                {
                    propertyInfo.ListOfDataTypes.Add(item.ToString());
                }
                mapPropertyValue["DataType"] = GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0));
            }
            #endregion code
        }

        /// <summary>
        /// To handle property value changed event in the result property sheet
        /// </summary>
        /// <param name="e"></param>
        public override void HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
             // DataType is removed on every change and re-added only by the cases below. For any
             // command without a case (bit logic, SPIN1294, the other FORMAT_NUMBER commands,
             // D2LOG and D4LOG), the property stays removed after the first edit.
             propertyInfo.Properties.Remove("DataType");
            switch (commandID)
            {
                case (int)ToolBoxItems.MOV_TO_HMI:
                case (int)ToolBoxItems.MOV_FROM_HMI:
                    {
                        // The MOV HMI commands get no DataType property, but the whole sheet is
                        // refreshed because their other properties can be enabled or disabled by
                        // TagName_0.
                        CanRefresAllProerties = true;
                    }
                    break;
                case (int)ToolBoxItems.CMP_TO_HMI:
                case (int)ToolBoxItems.CMP_FROM_HMI:
                    {
                        // The CMP HMI commands always get DataType back, with its items rebuilt
                        // and reselected for the current state.
                        base.AddProperty("DataType", "DATATYPE_1", "Data Type:", typeof(DataTypeDropDownList));
                        AddAndSelectDataTypeItem();
                        CanRefresAllProerties = true;
                    }
                    break;
                case (int)ToolBoxItems.VARI_PRINT:
                case (int)ToolBoxItems.RCMP:
                    {
                        // VARI_PRINT and RCMP get DataType back only when CanAddDataTypeProperty
                        // allows it. Otherwise the property stays removed and no full refresh is
                        // requested.
                        if (CanAddDataTypeProperty())
                        {
                            base.AddProperty("DataType", "DATATYPE_1", "Data Type:", typeof(DataTypeDropDownList));
                            AddAndSelectDataTypeItem();
                            CanRefresAllProerties = true;
                        }
                        break;
                    }
                case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_TIME:
                    {
                        // FORMAT_NUMBER_SPEC_TIME re-adds DataType and calls MapControlProperties
                        // to refill the ON/OFF list and reset the value from operand 0.
                        base.AddProperty("DataType", "DATATYPE_1", "Data Type:", typeof(DataTypeDropDownList));
                        MapControlProperties();
                        break;
                    }
                case (int)ToolBoxItems.SHIFTREG_1201:
                case (int)ToolBoxItems.SHIFTREG_1202:
                    {
                        if (this.CanAddDataTypeProperty())
                        {
                            base.AddProperty("DataType", "DATATYPE_1", "Data Type:", typeof(DataTypeDropDownList));
                            AddAndSelectDataTypeItem();
                            CanRefresAllProerties = true;
                        }
                        break;
                    }
            }

            // The new check-box value is stored before EnableDisableRepeatCountCheck runs, because
            // that method reads both repeat states from mapPropertyValue rather than from the
            // event.
            if (this.CanAddRepeatCountProperty())
            {
                if (e.Property.Name.StartsWith("RepeatCountCheck_"))
                {
                    mapPropertyValue[e.Property.Name] = e.Value;
                    Convert.ToBoolean(e.Value);
                    EnableDisableRepeatCountCheck(e.Property.Name, Convert.ToBoolean(e.Value));
                }
            }
        }

        /// <summary>
        /// Enable Text Box when repeat check box is true
        /// </summary>
        /// <param name="propertyName"></param>
        public override void EnableDisableRepeatCountCheck(string propertyName, bool cValue)
        {
            //if the device value is empty make the repeat count check value to false
            if (string.IsNullOrEmpty(mapPropertyValue["DeviceAddress_" + PropertyNumber.ToString()].ToString()))
            {
                // The operand is chosen by PropertyNumber. When that operand has an empty device
                // address, its repeat box text and stored value are forced to false, so a repeat
                // cannot stay enabled without a device.
                SetRepeatCountCheckControlText(PropertyNumber, false.ToString());
                mapPropertyValue["RepeatCountCheck_" + PropertyNumber.ToString()] = false;
            }

            // Convert.ToBoolean turns a null stored value into false. For example,
            // RepeatCountCheck_0 false and RepeatCountCheck_2 true makes RepeatCountText editable,
            // and both false makes it read-only.
            firstRepeatCount = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
            thirdRepeatCount = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]);

            if (firstRepeatCount || thirdRepeatCount)
            {
                SetPropertiesReadOnly(false, "RepeatCountText");
            }
            else
            {
                SetPropertiesReadOnly(true, "RepeatCountText");
            }
            // A full refresh is requested so that the grid redraws the changed read-only state of
            // RepeatCountText.
            CanRefresAllProerties = true;
        }

        /// <summary>
        /// Update the Add Rung element with the property values
        /// Also adds the symbols entered into symbol table
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            #region code

            // Every exception thrown inside the try is shown in an error box and turned into a
            // false return, just like a failed validation. Callers therefore only see true or
            // false.
            try
            {
                EnumDataTypes dataType = EnumDataTypes.NoDataType;

                EnumOperandTypes symbolOrAllocationType;

                // An instruction that is not valid for the current PLC is rejected before any
                // symbol references are touched.
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string errorMessage = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string strError = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    System.Windows.Forms.MessageBox.Show(errorMessage, strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                dataType = EnumDataTypes.NoDataType;

                switch (commandID)
                {
                    case (int)ToolBoxItems.CMP_TO_HMI:
                    case (int)ToolBoxItems.CMP_FROM_HMI:
                        {
                            // For CMP_FROM_HMI with WORD_0_TO_1, the data-type items are rebuilt
                            // and reselected before the value is read. They are rebuilt again on
                            // PLC types other than SelfConfigPLC and the two types tested in
                            // ValidateForShiftInstruction. If DataType is still empty, the first
                            // list entry is used both for the map and for dataType.
                            if ((EnumDataTypes.WORD_0_TO_1 == HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString())
                                && commandID == (int)ToolBoxItems.CMP_FROM_HMI))
                            {
                                AddAndSelectDataTypeItem();
                            }
                            dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            if (GlobalFunctions.PLCType != EnumPLCTypes.SelfConfigPLC && !GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType) && !GlobalFunctions.IsFC4ABrick(GlobalFunctions.PLCType))
                            {
                                AddAndSelectDataTypeItem();
                            }
                            if (string.IsNullOrEmpty(mapPropertyValue["DataType"].ToString()))
                            {
                                mapPropertyValue["DataType"] = this.propertyInfo.ListOfDataTypes[0].ToString();
                                dataType = HelperFunctions.GetDataType(this.propertyInfo.ListOfDataTypes[0].ToString());
                            }
                        }
                        break;
                    case (int)ToolBoxItems.MOV_TO_HMI:
                    case (int)ToolBoxItems.MOV_FROM_HMI:
                    case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_DATE:
                    case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_TIME:
                    case (int)ToolBoxItems.ANDB:
                    case (int)ToolBoxItems.ORB:
                    case (int)ToolBoxItems.XNRB:
                    case (int)ToolBoxItems.XORB:
                    case (int)ToolBoxItems.SPIN1294:
                        {
                            // These commands carry no data type, so operand resolution and
                            // validation below run with NoDataType.
                            dataType = EnumDataTypes.NoDataType;
                        }
                        break;
                    case (int)ToolBoxItems.FORMAT_NUMBER_STD:
                        {
                            // FORMAT_NUMBER_STD always validates its operands as BIN_STATUS_WORD,
                            // without reading the DataType property.
                            dataType = EnumDataTypes.BIN_STATUS_WORD;
                        }
                        break;
                    case (int)ToolBoxItems.SHIFTREG_1201:
                    case (int)ToolBoxItems.SHIFTREG_1202:
                        {
                            // On PLC types that hide the extra shift operands, an empty DataType
                            // defaults to the first list entry. On other PLC types, dataType stays
                            // NoDataType.
                            if (this.ValidateForShiftInstruction(1))
                            {
                                if (string.IsNullOrEmpty(mapPropertyValue["DataType"].ToString()))
                                {
                                    mapPropertyValue["DataType"] = base.PropertyInfo.ListOfDataTypes[0];
                                }
                                dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            }
                            // On IsFC5A and IsFT1A PLC types, N_B (DeviceAddress_2) must not be
                            // smaller than Bits (DeviceAddress_3). The check runs only when both
                            // are filled in, DeviceAddress_2 is not a valid allocation number and
                            // both are integer constants. For example, N_B "8" with Bits "16"
                            // fails, while "16" with "16" passes.
                            if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                            {
                                if (!string.IsNullOrEmpty(mapPropertyValue["DeviceAddress_2"].ToString()))
                                {
                                    if (!string.IsNullOrEmpty(mapPropertyValue["DeviceAddress_3"].ToString()))
                                    {
                                        if (!GlobalFunctions.IsValidAllocationNumber(mapPropertyValue["DeviceAddress_2"].ToString()))
                                        {
                                            string strAllocationNumberB = mapPropertyValue["DeviceAddress_3"].ToString();
                                            string strAllocationNumberD = mapPropertyValue["DeviceAddress_2"].ToString();
                                            EnumOperandTypes operandTypeB = GlobalFunctions.GetOperandType(strAllocationNumberB);
                                            EnumOperandTypes operandTypeD = GlobalFunctions.GetOperandType(strAllocationNumberD);
                                            if ((EnumOperandTypes.INTEGERVALUE == operandTypeD) && (EnumOperandTypes.INTEGERVALUE == operandTypeB))
                                            {
                                                int deviceAddressValue = Convert.ToInt32(mapPropertyValue["DeviceAddress_2"].ToString());
                                                int thirdAddresValue = Convert.ToInt32(mapPropertyValue["DeviceAddress_3"].ToString());
                                                if (deviceAddressValue < thirdAddresValue)
                                                {
                                                    string strErrorMessage = xmlResourceManager.GetMLString("Range_Validation", "N_B has to be bigger than or equal to Bits");
                                                    string strError = xmlResourceManager.GetMLString("IDS_Error", "Error");
                                                    System.Windows.Forms.MessageBox.Show(strErrorMessage, strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    return false;
                                                   
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        break;
                    default:
                        {
                            // VARI_PRINT, RCMP, D2LOG, D4LOG and any other unlisted command take
                            // their data type from the DataType property.
                            dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        }
                        break;
                }

                // The struct first carries the optional leading option operand. It is then
                // replaced for each operand by FillOperand, and replaced again for the repeat
                // count.
                OperandStruct fourInputStruct = new OperandStruct();
                // The old symbol references are removed from the symbol table and the list is
                // restarted for commandID. Operands are then appended in index order, so the list
                // order must match the operand order that GetSymbolRef receives.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                symbolRefSource.Clear();
                HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);

                // When repeat counts are not allowed, these stay as new unchecked boxes, so the
                // repeat-count operand is never appended for such commands.
                CheckBoxX repeatCount = new CheckBoxX();

                CheckBoxX repeatCount1 = new CheckBoxX();

                if (CanAddRepeatCountProperty())
                {
                    repeatCount = (CheckBoxX)GetControlForName(0, "RepeatCountCheck_0");
                    repeatCount1 = (CheckBoxX)GetControlForName(2, "RepeatCountCheck_2");

                    //if PLC changes to configuring plc, the repeat count will get disabled and will be set to false
                    //but the mapped repeat count check value will hold the previous value
                    repeatCount.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
                    repeatCount1.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]);
                }

                // paramCount is added to the operand index to give the parameter number used in
                // validation. FORMAT_NUMBER_STD sets it to 2, so index 0 is validated as parameter
                // 2; every other command validates index 0 as parameter 1.
                int paramCount = 1;
                switch (commandID)
                {
                    case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_TIME:
                        // The ON or OFF text is registered as a constant symbol and becomes the
                        // leading option operand.
                        tagManager.AddNewSymbol(-1, mapPropertyValue["DataType"].ToString(), string.Empty, mapPropertyValue["DataType"].ToString(), false, 1, EnumOperandFieldType.Constant);
                        fourInputStruct.EnumOperandFieldType = EnumOperandFieldType.Constant;
                        fourInputStruct.AllocationNumber = mapPropertyValue["DataType"].ToString();

                        symbolRefSource.Add(fourInputStruct);
                        break;
                    // This reverses the mapping in MapControlProperties: the first localized text
                    // gives "0", the second gives "1", and any other text gives "2".
                    case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_DATE:
                        fourInputStruct.EnumOperandFieldType = EnumOperandFieldType.Constant;
                        tagManager.AddNewSymbol(-1, mapPropertyValue["OperationType"].ToString(), string.Empty, mapPropertyValue["OperationType"].ToString(), false, 1, fourInputStruct.EnumOperandFieldType);
                        if (xmlResourceManager.GetMLString("IDS_WKTIM_0").Equals(mapPropertyValue["OperationType"]))
                        {
                            fourInputStruct.AllocationNumber = "0";
                        }
                        else if (xmlResourceManager.GetMLString("IDS_WKTIM_1").Equals(mapPropertyValue["OperationType"]))
                        {
                            fourInputStruct.AllocationNumber = "1";
                        }
                        else
                        {
                            fourInputStruct.AllocationNumber = "2";
                        }
                        symbolRefSource.Add(fourInputStruct);
                        break;
                    // The digit chosen for OperationType becomes an integer-value leading operand.
                    case (int)ToolBoxItems.FORMAT_NUMBER_STD:
                        fourInputStruct.EnumOperandFieldType = EnumOperandFieldType.INTEGERVALUE;
                        tagManager.AddNewSymbol(-1, mapPropertyValue["OperationType"].ToString(), string.Empty, mapPropertyValue["OperationType"].ToString(), false, 1, fourInputStruct.EnumOperandFieldType);
                        fourInputStruct.AllocationNumber = mapPropertyValue["OperationType"].ToString();
                        symbolRefSource.Add(fourInputStruct);
                        paramCount = 2;
                        break;
                    case (int)ToolBoxItems.SHIFTREG_1201:
                    case (int)ToolBoxItems.SHIFTREG_1202:
                        // On these PLC types only S1 and Bits are editable, so the operand loop
                        // stops after two operands. The field keeps this value for later calls.
                        if (GlobalFunctions.PLCType == EnumPLCTypes.SelfConfigPLC ||
                            GlobalFunctions.IsFC4ABrick(GlobalFunctions.PLCType) ||
                            GlobalFunctions.IsFC4ABook(GlobalFunctions.PLCType))
                        {
                            noOfEditableOperands = 2;
                        }
                        break;
                }

                // Holds the tag names already handled, so that a repeated name can be detected
                // while a comment is being edited.
                List<string> tagNameList = new List<string>(noOfEditableOperands);
                // Stays -1 unless the property being edited is a comment; for example, "Comment_1"
                // gives 1. A suffix that is not numeric makes int.Parse throw, which the outer
                // catch reports.
                int copiedText = -1;
                if (currentPropertyName.Contains("Comment_"))
                {
                    copiedText = int.Parse(currentPropertyName.Substring("Comment_".Length));
                }
                List<int> dependentOperandList = null;
                //The following loop to get the tag name and device address text box controls.
                //Call the global validation method with the control values.
                //repopulate the controls values if the controls values modified in the global validation method.
                //Add the symbols into symbol table and update the symbol reference on allocation number change.
                for (int index1 = 0; index1 < noOfEditableOperands; index1++)
                {
                    //get the edit controls
                    TextBoxX nameControl = (TextBoxX)GetControlForName(index1, "TagName_" + index1.ToString());
                    TextBoxX deviceControl = (TextBoxX)GetControlForName(index1, "DeviceAddress_" + index1.ToString());
                    TextBoxX commentControl = (TextBoxX)GetControlForName(index1, "Comment_" + index1.ToString());
                    CheckBoxX repeatCheckControl = (CheckBoxX)GetControlForName(index1, "RepeatCountCheck_" + index1.ToString());
                    if (repeatCheckControl == null)
                    {
                        repeatCheckControl = new CheckBoxX();
                    }
                    // The typed comment is saved before txtTagNameTextChanged and put back
                    // afterwards, so it survives whatever that call does to the comment box.
                    string comment = commentControl.Text;
                    this.txtTagNameTextChanged(index1);
                    commentControl.Text = comment;
                    // An operand with an empty tag name gets a blank placeholder entry and no
                    // validation or symbol registration, which keeps the list positions aligned.
                    if (string.IsNullOrEmpty(nameControl.Text))
                    {
                        AddBlankOperandProperty(ref symbolRefSource);
                        continue;
                    }

                    // While a comment is being edited, an operand after the edited one that
                    // repeats an earlier tag name takes its comment from the symbol table. For
                    // example, editing Comment_1 when operand 3 uses the same name as operand 0
                    // refreshes operand 3's comment. Any repeated name requests a comment refresh.
                    if (copiedText != -1)
                    {
                        //validation for copied inst validation
                        if (tagNameList.Contains(nameControl.Text))
                        {
                            if (index1 > copiedText)//index 2(3) and 3(4) has to be updated only
                            {
                                ISymbol symbol = this.symbolTable.GetSymbolFromTagName(nameControl.Text);
                                comment = commentControl.Text = symbol.GetComment();                                
                            }
                            base.canUpdatePropertySheetForComment = true;
                        }
                    }
                    tagNameList.Add(nameControl.Text);
                    //validation for devices already in use and maintained in the Symbol List.
                    if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { nameControl }))
                    {
                        return false;
                    }

                    string allocationNumber = deviceControl.Text;

                    // Resolves the tag name for this operand position and data type.
                    // result.AllocationNumber is later compared with the device address the user
                    // typed.
                    TagOperand result = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, index1 + 1, allocationNumber, false, -1, nameControl);

                    symbolOrAllocationType = GlobalFunctions.GetOperandType(allocationNumber);

                    // For timer and counter allocations that do not start with "U", the
                    // configuration gives the timer or counter type valid for this parameter. When
                    // the allocation already has that type, it is rebuilt as prefix plus numeric
                    // value, and the resolved values are stored in the map.
                    if (symbolOrAllocationType == EnumOperandTypes.COUNTERVALUE || symbolOrAllocationType == EnumOperandTypes.TIMERVALUE)
                    {
                        //For N_B Allocation number,validation skip for counter and timer Tags(except U type)
                        if (allocationNumber.Length <= 1 || (allocationNumber.Substring(0, 1) != "U"))
                        {
                            EnumOperandTypes enumOperandType = ((IConfigurationManager)ConfigurationManager.Instance).GetValidTimerCounterType(commandID.ToString(), (index1 + 1).ToString(), dataType, symbolOrAllocationType);
                            if (GlobalFunctions.GetTimerCounterType(allocationNumber) == enumOperandType)
                            {
                                string strPrefix = GlobalFunctions.GetOperandTypePrefix(enumOperandType);
                                int intValue = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                                allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(strPrefix + intValue.ToString());

                                mapPropertyValue["DeviceAddress_" + index1.ToString()] = result.AllocationNumber;
                                mapPropertyValue["TagName_" + index1.ToString()] = nameControl.Text;
                            }
                        }
                    }

                    // When the resolved allocation differs from the typed one, the resolved value
                    // is stored. The comment is taken from the symbol registered under it, and the
                    // sheet is marked for a comment refresh.
                    if (!allocationNumber.Equals(result.AllocationNumber))
                    {
                        mapPropertyValue["DeviceAddress_" + index1.ToString()] = result.AllocationNumber;

                        //if the tag is already registered for a tagname, add comment from there
                        ISymbol symbol = this.symbolTable.GetSymbolFromTagName(result.AllocationNumber);
                        comment = commentControl.Text = symbol.GetComment();
                        base.canUpdatePropertySheetForComment = true;
                    }
                    HelperFunctions.FormatConstantValue(isTagSymbol, nameControl, deviceControl, dataType);

                    // -1 means no repeat count. The count is read only when repeat counts are
                    // allowed and RepeatCountText is not empty; a value that is not numeric makes
                    // Convert.ToInt32 throw into the outer catch.
                    int count = -1;

                    if (CanAddRepeatCountProperty())
                    {
                        //check the symbol table , it is already there , then return the allocation number for the value
                        if (!string.IsNullOrEmpty(mapPropertyValue["RepeatCountText"].ToString()))
                        {
                            count = Convert.ToInt32(mapPropertyValue["RepeatCountText"]);
                        }
                    }

                    //it will be 0 or 100 , if user has entered in the constant format
                    if (count.Equals(0) || count.Equals(100))
                    {
                        // ValidateRepeatResult reports the rejected count, and the update stops
                        // without registering this operand.
                        ValidateRepeatResult(3);
                        return false;
                    }

                    // FORMAT_NUMBER_SPEC_DATE validates every operand with the WKTIM validator.
                    // Other commands validate only the operand whose index equals propertyNumber,
                    // using the resolved allocation; for example, propertyNumber 2 validates only
                    // index 2, and the other operands are just registered. Operands reported back
                    // in dependentOperandList are then validated as well.
                    if (commandID == (int)ToolBoxItems.FORMAT_NUMBER_SPEC_DATE)
                    {
                        if (!HelperFunctions.ValidateOperandsForWKTIM(instructionName, commandID.ToString(), dataType, true, allocationNumber, (index1 + paramCount), repeatCheckControl.Checked, count))
                        {
                            return false;
                        }
                    }
                    else if (propertyNumber == index1)
                    {
                        if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataType, true, result.AllocationNumber, (index1 + paramCount), repeatCheckControl.Checked, count, ref dependentOperandList))
                        {
                            return false;
                        }

                        //if this is a copy paste snd PLC is changed due to which symbols are 
                        //also changed in the property sheet
                        //run the validation for those symbols too if the property number matches index
                        if (dependentOperandList != null && !ValidateDependentOperand(instructionName, dataType,
                            index1, count, dependentOperandList))
                        {
                            return false;
                        }
                    }

                    // If Instruction to be changed then we have to check corresponding coil based on given type.
                    switch (commandID)
                    {
                        case (int)ToolBoxItems.CMP_TO_HMI:
                        case (int)ToolBoxItems.CMP_FROM_HMI:

                            // For the CMP HMI commands, unless the tag's symbol-table allocation
                            // starts with "U", the allocation is rebuilt with the prefix of the
                            // operand type valid for this parameter. Integer and float constants,
                            // and a valid type of CUSTOMVALUE, are left unchanged. An empty or
                            // one-character allocation also takes the rebuild path.
                            string strSymbolSource = symbolTable.GetAllocationNumber(nameControl.Text);
                            if (strSymbolSource.Length <= 1 || (strSymbolSource.Substring(0, 1) != "U"))
                            {
                                EnumOperandTypes enumOperandType = ((IConfigurationManager)ConfigurationManager.Instance).
                                GetValidTimerCounterType(commandID.ToString(), ((index1 + 1)).ToString(), dataType, symbolOrAllocationType);
                                if (EnumOperandTypes.INTEGERVALUE != symbolOrAllocationType && EnumOperandTypes.FLOATVALUE != symbolOrAllocationType && EnumOperandTypes.CUSTOMVALUE != enumOperandType)
                                {
                                    allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GlobalFunctions.GetOperandTypePrefix(
                                        enumOperandType) + GlobalFunctions.GetAllocationNumberValue(allocationNumber).ToString());
                                }
                            }
                            break;
                    }
                    // symbol to be added

                    if (allocationNumber.Equals(string.Empty))
                    {
                        allocationNumber = symbolTable.GetAllocationNumber(nameControl.Text.Trim());
                    }

                    // A numeric entry is registered as an integer-value symbol. A tag symbol is
                    // added or looked up, marked as used, and given the current comment.
                    if (!isTagSymbol)
                    {
                        tagManager.AddNewSymbol(-1, nameControl.Text, string.Empty, allocationNumber, true, 2, EnumOperandFieldType.INTEGERVALUE);
                    }
                    else
                    {
                        ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, nameControl.Text, result.AllocationNumber, comment);
                        if (symbol != null)
                        {
                            int symbolId = symbol.GetSymbolId();
                            symbol.SetIsUsed(true);
                            symbol.SetComment(comment);
                        }
                    }
                    // The operand kind follows isTagSymbol, and integer operands write the
                    // resolved allocation back to the map. An allocation starting with "U" is
                    // forced to SYMBOL even when it was entered as a number.
                    if (GetSymbolRef != null)
                    {
                        fourInputStruct = FillOperand(!this.isTagSymbol, repeatCheckControl.Checked);
                        fourInputStruct.EnumOperandFieldType = this.isTagSymbol ? EnumOperandFieldType.SYMBOL : EnumOperandFieldType.INTEGERVALUE;
                        if (fourInputStruct.EnumOperandFieldType == EnumOperandFieldType.INTEGERVALUE)
                        {
                            mapPropertyValue["DeviceAddress_" + index1.ToString()] = result.AllocationNumber;
                        }
                        if (allocationNumber.Length > 1 && allocationNumber.Substring(0, 1) == "U")
                        {
                            fourInputStruct.EnumOperandFieldType = EnumOperandFieldType.SYMBOL;
                        }

                        fourInputStruct.AllocationNumber = allocationNumber;
                        symbolRefSource.Add(fourInputStruct);
                    }
                }
                // When either repeat box is checked, the RepeatCountText tag is registered and
                // appended as an Operand_TYPE entry after every operand entry.
                if (repeatCount1.Checked || repeatCount.Checked)
                {
                    string repeatCountTagName = mapPropertyValue["RepeatCountText"].ToString();
                    fourInputStruct = new OperandStruct();
                    tagManager.AddNewSymbol(-1, repeatCountTagName, string.Empty, repeatCountTagName, true, 2, EnumOperandFieldType.Operand_TYPE);
                    fourInputStruct.EnumOperandFieldType = EnumOperandFieldType.Operand_TYPE;
                    fourInputStruct.AllocationNumber = repeatCountTagName;
                    symbolRefSource.Add(fourInputStruct);
                }

                // The finished operand list, the commandID and the resolved data type are handed
                // on to rebuild the rung element's symbol references.
                GetSymbolRef(symbolRefSource, commandID, dataType);
            }
            catch (Exception ex)
            {
                string strError = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                System.Windows.Forms.MessageBox.Show(ex.Message, strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
            #endregion code
        }

        /// <summary>
        /// refresh the property sheet if the double click editor is selected or this entity has inputs to be enabled
        /// </summary>
        /// <returns></returns>
        public override bool CanRefreshPropertySheetForComment()
        {
            // The flag is set in UpdateAddRungElement whenever a comment was pulled from the
            // symbol table, so the caller knows the comment cells need redrawing.
            return canUpdatePropertySheetForComment;
        }

        #region Inherited Methods

        /// <summary>
        /// This method is defined to fill operand structure to save in symbol table to connect rung with double click editor
        /// </summary>
        /// <param name="a_isNumeric">tells either entry is a numeric</param>
        /// <returns></returns>
        private OperandStruct FillOperand(bool a_isNumeric, bool RepeatFlag)
        {
            // Sets only the repeat flag and the operand kind (INTEGERVALUE for numeric, SYMBOL
            // otherwise). The allocation number is left empty for the caller to fill.
            OperandStruct operand = new OperandStruct();
            if (RepeatFlag)
            {
                operand.RepeatFlag = true;
            }
            if (a_isNumeric)
            {
                operand.EnumOperandFieldType = EnumOperandFieldType.INTEGERVALUE;
            }
            else
            {
                operand.EnumOperandFieldType = EnumOperandFieldType.SYMBOL;
            }
            return operand;
        }

        #endregion Inherited Methods

        /// <summary>
        /// Returns true by default. It returns false for every listed command, and for MOV_TO_HMI
        /// or MOV_FROM_HMI on SelfConfigPLC, where it also sets CanRefresAllProerties as a side
        /// effect of each call. CMP_TO_HMI, CMP_FROM_HMI, D2LOG, D4LOG and the MOV HMI commands on
        /// other PLC types get true.
        /// </summary>
        public bool CanAddRepeatCountProperty()
        {
            bool addProperty = true;
            switch (commandID)
            {
                case (int)ToolBoxItems.MOV_TO_HMI:
                case (int)ToolBoxItems.MOV_FROM_HMI:
                    {
                        if (GlobalFunctions.PLCType == EnumPLCTypes.SelfConfigPLC)
                        {
                            CanRefresAllProerties = true;
                            addProperty = false;
                        }
                    }
                    break;
                case (int)ToolBoxItems.RCMP:
                case (int)ToolBoxItems.FORMAT_NUMBER_STD:
                case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_DATE:
                case (int)ToolBoxItems.FORMAT_NUMBER_SPEC_TIME:

                case (int)ToolBoxItems.SHIFTREG_1201:
                case (int)ToolBoxItems.SHIFTREG_1202:
                case (int)ToolBoxItems.VARI_PRINT:
                case (int)ToolBoxItems.ORB:
                case (int)ToolBoxItems.ANDB:
                case (int)ToolBoxItems.XNRB:
                case (int)ToolBoxItems.XORB:
                case (int)ToolBoxItems.SPIN1294:
                    addProperty = false;
                    break;
                default:
                    break;
            }
            return addProperty;
        }
        #endregion Overrided Methods
    }
    #endregion FourInputPropertySheet Class
}

/*
 * Builds the property grid for ladder instructions that take three editable operands, and turns
 * the edited grid back into operand structures for the rung. InitPropertySheetGroupDisplayData
 * supplies the group labels and CreateProperties lays out one parent tag-name property per
 * operand, with device-address, optional repeat-check and comment children.
 * SetPropertyDefValuesAndControls then loads the rung element into those properties. Operand 0
 * carries a per-command setting, operands 1 to 3 the editable operands, and operand 4 an optional
 * repeat count. Edits live in mapPropertyValue under names such as "TagName_1", which
 * HandlePropertyValueChanged keeps consistent. UpdateAddRungElement validates them, rebuilds
 * symbolRefSource in operand order and passes it to GetSymbolRef.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using DevComponents.DotNetBar.Controls;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using PropertySheetManager.Control;
using WindLDR.ConfigurationManagement;


namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Most methods here branch on commandID. Supporting another instruction usually means adding
    /// cases to the drop-down, data-type, repeat and update switches together.
    /// </summary>
    public class ThreeInputPropertySheet : LDRPropertySheetBase, IPropertySheet
    {
        /// <summary>
        /// These three hold the repeat-check states of operands 0, 1 and 2 as last read by
        /// EnableDisableRepeatCountCheck. They are refreshed from mapPropertyValue on every call
        /// and are read nowhere else.
        /// </summary>
        private bool firstRepeatCount;
        private bool secondRepeatCount;
        private bool thirdRepeatCount;
        /// <summary>
        /// Holds the same default instance that other lines reach through
        /// XMLResourceManager.Default, so both spellings look up the same localized strings.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #region Constructor

        /// <summary>
        /// The fields used by the methods below, such as commandID, mapPropertyValue and
        /// propertyInfo, are not declared in this class and come from LDRPropertySheetBase.
        /// </summary>
        public ThreeInputPropertySheet(IRungElement element, ITagProvider tagManagerProvider,
            ISymbolTable symbolTable, ILadder ladder)
            : base(element, tagManagerProvider, symbolTable, ladder, 3)
        {
        }

        #endregion Constructor

        #region Public override methods

        /// <summary>
        /// Fills mapCategory with one localized label per operand index from 0 to 2.
        /// CreateProperties reads these labels by index as the group text of each operand, so the
        /// order here is the on-screen operand order.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            switch (commandID)
            {
                // Table read and table write share one layout: one source followed by two
                // destinations.
                case (int)InstructionCommand.ThreeInputTableRead:
                case (int)InstructionCommand.ThreeInputTableWrite:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
                    break;
                // The two conversions use the same three labels and differ only in whether N_W or
                // S1 comes first.
                case (int)InstructionCommand.BCDToBIN:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("N_W_0", "N_W"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;
                case (int)InstructionCommand.BINToBCD:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("N_W_0", "N_W"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;
                // Binary search labels its operands I, Q and D1 rather than sources and a
                // destination.
                case (int)InstructionCommand.BinarySearch:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("I_0", "I"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("Q_0", "Q"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;
                // Any command not listed, for example ADD or SHL, gets the two-source,
                // one-destination layout.
                default:
                    mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                    mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;
            }
        }

        /// <summary>
        /// With 3 editable operands this gives 3 + 3 * 5 = 18 properties; with 2 operands it gives
        /// 13.
        /// </summary>
        public override void SetPropertyCount()
        {
            // Each Parent property will have five child properties
            totalProperties = 3 + (noOfEditableOperands * 5);
        }

        /// <summary>
        /// Limits the instruction-type drop-down to the commands the current one may be swapped
        /// with, grouped by family. For example, a MUL sheet offers ADD, SUB, MUL, DIV, Modulo and
        /// Time. A commandID that matches no case leaves SetDropDownInstructionItems uncalled.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch (commandID)
            {
                // The BCD and binary conversions can only be swapped with each other.
                case (int)InstructionCommand.BCDToBIN:
                case (int)InstructionCommand.BINToBCD:
                    SetDropDownInstructionItems(new int[]
                            {
                                (int)InstructionCommand.BCDToBIN,(int)InstructionCommand.BINToBCD
                            });
                    break;
                // This is the arithmetic family. The same six commands are grouped together again
                // in UpdateAddRungElement, MapOperandsToPropertySheet and
                // CanAddRepeatResultProperty.
                case CursorTypes.ADD:
                case CursorTypes.SUB:
                case CursorTypes.MUL:
                case CursorTypes.DIV:
                case (int)InstructionCommand.Modulo:
                case (int)InstructionCommand.Time:
                    SetDropDownInstructionItems(new int[]
                            {   CursorTypes.ADD,
                                CursorTypes.SUB,
                                CursorTypes.MUL,
                                CursorTypes.DIV,
                                (int)InstructionCommand.Modulo,
                                (int)InstructionCommand.Time
                            });
                    break;
                // AND, OR, NAND and NOR are interchangeable. XOR is kept alone below because it
                // has its own operation-type property.
                case (int)InstructionCommand.AND:
                case (int)InstructionCommand.OR:
                case (int)InstructionCommand.NAND:
                case (int)InstructionCommand.NOR:
                    SetDropDownInstructionItems(new int[]
                            {
                                (int)InstructionCommand.AND,(int)InstructionCommand.NAND,
                                (int)InstructionCommand.NOR,(int)InstructionCommand.OR
                            });
                    break;
                case (int)InstructionCommand.XOR:
                    SetDropDownInstructionItems(new int[]
                            {
                                (int)InstructionCommand.XOR
                            });
                    break;
                // The word-wise logic commands form their own swappable group.
                case CursorTypes.ANDW:
                case CursorTypes.ORW:
                case CursorTypes.XORW:
                    SetDropDownInstructionItems(new int[]
                            {
                                CursorTypes.ANDW,CursorTypes.ORW,
                                CursorTypes.XORW
                            });
                    break;
                // A single-entry list locks the drop-down to the current command.
                case CursorTypes.NEG:
                    {
                        SetDropDownInstructionItems(new int[]
                            {
                                CursorTypes.NEG
                            });
                        break;
                    }
                case (int)InstructionCommand.SignBIN:
                    {
                        SetDropDownInstructionItems(new int[] { (int)InstructionCommand.SignBIN });
                        break;
                    }
                // Shift and rotate share one list. UpdateAddRungElement gives the rotations the
                // chosen data type and the shifts a fixed Integer type.
                case (int)InstructionCommand.SHL:
                case (int)InstructionCommand.SHR:
                case (int)InstructionCommand.ROL:
                case (int)InstructionCommand.ROR:
                    SetDropDownInstructionItems(new int[]
                            {
                                (int)InstructionCommand.SHL,(int)InstructionCommand.SHR,
                                (int)InstructionCommand.ROL,(int)InstructionCommand.ROR
                            });
                    break;
                case (int)InstructionCommand.BinarySearch:
                    SetDropDownInstructionItems(new int[]
                            {
                                (int)InstructionCommand.BinarySearch
                            });
                    break;
                // Decrement and increment can be swapped with each other.
                case CursorTypes.DEC:
                case CursorTypes.INC:
                    SetDropDownInstructionItems(new int[]
                            {
                                CursorTypes.DEC,CursorTypes.INC
                            });
                    break;
                // Table read and table write each stay fixed, unlike the paired conversions above.
                case (int)InstructionCommand.ThreeInputTableRead:
                    SetDropDownInstructionItems(new int[] { (int)InstructionCommand.ThreeInputTableRead });
                    break;
                case (int)InstructionCommand.ThreeInputTableWrite:
                    SetDropDownInstructionItems(new int[] { (int)InstructionCommand.ThreeInputTableWrite });
                    break;
                case (int)InstructionCommand.EQ_2:
                    SetDropDownInstructionItems(new int[] { (int)InstructionCommand.EQ_2 });
                    break;
                case (int)InstructionCommand.Output:
                    SetDropDownInstructionItems(new int[] { (int)InstructionCommand.Output });
                    break;
                case CursorTypes.ATAN:
                    SetDropDownInstructionItems(new int[]
                            {
                                CursorTypes.ATAN
                            });
                    break;
                // Counter2 and Timer2 may be swapped. Both store a mode choice under the DataType
                // key.
                case (int)InstructionCommand.Counter2:
                case (int)InstructionCommand.Timer2:
                    SetDropDownInstructionItems(new int[]
                            { (int)InstructionCommand.Counter2,
                              (int)InstructionCommand.Timer2
                            });
                    break;
            }
        }

        /// <summary>
        /// Builds the grid in a fixed order: instruction type, data type, command-specific extras,
        /// one group per operand, then a shared repeat-count box. Property names carry the operand
        /// index as a suffix, such as "Comment_2". Every later method looks properties up by these
        /// exact strings.
        /// </summary>
        public override void CreateProperties()
        {
            // The basic-setting category is listed before the device-setting category.
            SetCategoryDisplayOrder(2, new List<string>() { categoryBasicSetting, catetgoryDeviceSetting });
            AddInstTypeProperty();
            //add data type property
            if (CanAddDataTypeProperty() && commandID != (int)InstructionCommand.XOR)
            {
                // XOR is excluded here because CreateCustomProperties adds its DataType property
                // conditionally. This keeps a single property under that name.
                AddProperty("DataType", "DATATYPE_0", "Data Type", typeof(DataTypeDropDownList));
            }
            // Add Custom Properties for the instruction
            CreateCustomProperties();
            // Builds one expanded group per editable operand. For index 1 the names are TagName_1,
            // DeviceAddress_1, RepeatCountCheck_1 and Comment_1.
            for (int index = 0; index < noOfEditableOperands; index++)
            {
                string propertyName;
                string categoryName = String.Empty;
                // TryGetValue leaves categoryName null when mapCategory has no entry for this
                // index.
                mapCategory.TryGetValue(index, out categoryName);
                // Each operand gets its own expanded property: the tag name is the parent row and
                // the other properties are its children.
                LDRExpandedProperty expandedProperty = new LDRExpandedProperty(propertyInfo);
                //Add the DeviceName/TagName property
                propertyName = "TagName_" + index;
                GridProperty gridProperty = AddTagNameAsParentProperty(propertyName, categoryName, expandedProperty,
                    typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                expandedProperty.AddParentProperty(gridProperty);

                //Add the DeviceAddress Property
                propertyName = "DeviceAddress_" + index;
                // The device-address child shares the operand's group label.
                expandedProperty.AddChildProperty(AddDeviceAddressProperty(propertyName, categoryName));

                //Add the RepeatCountProperty check box
                if (CanAddRepeatCountProperty())
                {
                    propertyName = "RepeatCountCheck_" + index;
                    // The repeat check exists only for commands that CanAddRepeatCountProperty
                    // allows. Code elsewhere that works with RepeatCountCheck_ controls tests the
                    // same condition first.
                    expandedProperty.AddChildProperty(AddRepeatCountCheckBoxProperty(propertyName, categoryName));
                }
                //Add the Comment property
                propertyName = "Comment_" + index;
                // The comment child is added last, after the optional repeat check.
                expandedProperty.AddChildProperty(AddCommentProperty(propertyName, categoryName));
            }
            if (CanAddRepeatCountProperty())
            {
                // One repeat-count box serves all three operands. Its value becomes the operand
                // that follows the three editable ones whenever any repeat check is set.
                AddRepeatCountTextBoxProperty("NUMOFREPEAT_0", "NumOfRepeat");
            }
        }

        /// <summary>
        /// Adds properties that only some commands have. XOR's operation type, Output's output
        /// choice and BinarySearch's digits group are all stored in rung operand 0, which
        /// MapControlProperties reads back.
        /// </summary>
        private void CreateCustomProperties()
        {
            switch (commandID)
            {
                case (int)InstructionCommand.XOR:
                    AddProperty("OperationType", "OPERATION_TYPE_0", "Operation Type", typeof(RepeatResultDropDown));
                    // On the one PLC named here, XOR gets no data-type property.
                    if ("OpenNet" != GlobalFunctions.CurrentPLC)
                    {
                        AddProperty("DataType", "DATATYPE_0", "Data Type:", typeof(DataTypeDropDownList));
                    }
                    break;
                case (int)InstructionCommand.BinarySearch:
                    {
                        // Digits is a parent property whose value is the first three characters of
                        // operand 0's allocation number; its Value child holds the remainder.
                        // Operand 0 must have at least three characters, or Substring throws.
                        string propertyName = "Digits";
                        string displayText = XMLResourceManager.Default.GetMLString("DIGITS_0", "Digits");
                        string strvalue = XMLResourceManager.Default.GetMLString("Value_1", "Value");
                        LDRExpandedProperty expandedProperty = new LDRExpandedProperty(propertyInfo);
                        propertyName = "Digits";
                        expandedProperty.ExpandedPropertyValue = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Substring(0, 3);
                        GridProperty gridProperty = AddTagNameAsParentProperty(propertyName, displayText, expandedProperty,
                            typeof(RepeatResultDropDown), categoryBasicSetting);
                        expandedProperty.AddParentProperty(gridProperty);
                        //Adding DevicePropetry name
                        propertyName = "Value";
                        // The Value child is filed under the literal category "Digits", not under
                        // a localized label.
                        expandedProperty.AddChildProperty(AddValueTextBoxProperty(propertyName, "Digits"));
                    }
                    break;
                case (int)InstructionCommand.Output:
                    {
                        // Output reuses the OperationType key, so the Output and XOR branches of
                        // MapOperandsToPropertySheet read the same map entry.
                        AddProperty("OperationType", "OUTPUT_0", "Output", typeof(RepeatResultDropDown));
                        break;
                    }
                case (int)InstructionCommand.Timer2:
                case (int)InstructionCommand.Counter2:
                    // The mode is stored under the DataType key. CanAddDataTypeProperty returns
                    // false for these commands, so this is the only DataType property they get.
                    AddProperty("DataType", "MODE_0", "Mode", typeof(DataTypeDropDownList));
                    break;
            }
        }

        /// <summary>
        /// Loads the rung's current operands into the grid. Grid indexes 0 to 2 map to rung
        /// operands 1 to 3. Operand 4, when present, is the repeat count. The controls created for
        /// each operand row are registered in mapColControls under that row's index.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string propertyName;
            String deviceValue = string.Empty;

            // This mirrors the condition in CreateProperties, so a data type is selected only when
            // that property exists. XOR selects its data type inside MapControlProperties instead.
            if (CanAddDataTypeProperty() && commandID != (int)InstructionCommand.XOR)
            {
                AddAndSelectDataTypeItem();
            }

            // Runs before the operand loop, so the operation-type, digits or mode entries are set
            // up first.
            MapControlProperties();

            for (int index = 0; index < noOfEditableOperands; index++)
            {
                // Gathers the controls of one operand row. UpdateAddRungElement and
                // MapOperandsToPropertySheet later fetch them with GetControlForName using the
                // same index.
                List<System.Windows.Forms.Control> columnControlCollection = new List<System.Windows.Forms.Control>();
                //fill deviceaddress
                propertyName = "DeviceAddress_" + index;
                // The + 1 skips operand 0: grid index 0 reads rung operand 1, and so on.
                deviceValue = RungElement.GetOperand(index + 1).AllocationNumber;
                // Addresses longer than one character that start with "U" are shown with an empty
                // device address; a bare "U" is kept. For example, "U5" with no registered tag
                // shows both the address and tag-name boxes empty.
                if ((deviceValue.Length > 1))
                {
                    if (deviceValue.Substring(0, 1).Equals("U"))
                    {
                        deviceValue = string.Empty;
                    }
                }
                CreateTextBoxControlAndSetPropertyValue(propertyName, deviceValue, columnControlCollection);

                //Fill tagname
                string tagNameValue = SymbolTable.GetTagName(RungElement.GetOperand(index + 1).AllocationNumber);
                propertyName = "TagName_" + index;
                // An operand with no registered tag name shows its device address, possibly just
                // cleared, in the tag-name box.
                tagNameValue = tagNameValue == string.Empty ? deviceValue : tagNameValue;
                CreateTextBoxControlAndSetPropertyValue(propertyName, tagNameValue, columnControlCollection);

                //fill comment
                string commentValue = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                propertyName = "Comment_" + index;
                CreateTextBoxControlAndSetPropertyValue(propertyName, commentValue, columnControlCollection);

                //fill RepeatCount check property
                bool isChecked = false;
                // Only non-constant operands with the repeat flag start checked. Any such operand
                // also unlocks the shared repeat-count box.
                if (RungElement.GetOperand(index + 1).RepeatFlag && (RungElement.GetOperand(index + 1).EnumOperandFieldType != EnumOperandFieldType.Constant))
                {
                    isChecked = true;
                    SetPropertiesReadOnly(false, new String[] { "RepeatCountText" });
                }
                propertyName = "RepeatCountCheck_" + index;
                CreateCheckBoxkControlAndSetPropertyValue(propertyName, isChecked, columnControlCollection);

                mapColControls.Add(index, columnControlCollection);
            }

            // A five-operand rung carries the repeat count in operand 4. Otherwise RepeatCountText
            // keeps whatever value it already had.
            if (RungElement.GetOperandList().Count == 5)
            {
                mapPropertyValue["RepeatCountText"] = RungElement.GetOperand(4).AllocationNumber;
            }

            // The AND/OR result-repeat choice applies only to the arithmetic family, and only on
            // the PLC families tested next.
            if (CanAddRepeatResultProperty())
            {
                if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    FillRepeatResult();
                }
            }
        }

        /// <summary>
        /// Prepares the option list and current value of operand 0 for XOR, BinarySearch, Output,
        /// Timer2 and Counter2; other commands pass through unchanged. A throwaway ComboBox only
        /// gathers the option strings, which are then copied into propertyInfo's lists.
        /// </summary>
        private void MapControlProperties()
        {
            switch (commandID)
            {
                case (int)InstructionCommand.XOR:
                    {
                        // Clearing first means loading the sheet again does not append duplicate
                        // options.
                        propertyInfo.ListOfRepeatResult.Clear();
                        ComboBox comboBox = new ComboBox();
                        comboBox.Items.Add("ADD");
                        comboBox.Items.Add("XOR");
                        foreach (object item in comboBox.Items)
                        {
                            propertyInfo.ListOfRepeatResult.Add(item.ToString());
                        }
                        // XOR's "ADD" or "XOR" choice is read directly from operand 0.
                        // UpdateAddRungElement compares it with the literal "ADD".
                        mapPropertyValue["OperationType"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                        if ("OpenNet" != GlobalFunctions.CurrentPLC)
                        {
                            AddAndSelectDataTypeItem();
                        }
                        break;
                    }
                case (int)InstructionCommand.BinarySearch:
                    {
                        propertyInfo.ListOfRepeatResult.Clear();
                        ComboBox comboBox = new ComboBox();
                        comboBox.Items.Add(xmlResourceManager.GetMLString("IDS_BCD"));
                        comboBox.Items.Add(xmlResourceManager.GetMLString("IDS_BIN"));
                        foreach (object item in comboBox.Items)
                        {
                            propertyInfo.ListOfRepeatResult.Add(item.ToString());
                        }
                        // Operand 0 is split at character 3: a value such as "ABC12" gives Digits
                        // "ABC" and Value "12". MapOperandsToPropertySheet later rebuilds the
                        // operand from a localized prefix plus Value.
                        mapPropertyValue["Digits"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Substring(0, 3);
                        mapPropertyValue["Value"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Substring(3);
                        break;
                    }
                case (int)InstructionCommand.Output:
                    {
                        propertyInfo.ListOfRepeatResult.Clear();
                        ComboBox comboBox = new ComboBox();
                        comboBox.Items.Add(xmlResourceManager.GetMLString("1"));
                        comboBox.Items.Add(xmlResourceManager.GetMLString("2"));
                        // A third output choice is offered only on the two PLC names tested here.
                        if (("FC5A-D12X1E" == GlobalFunctions.CurrentPLC) || ("FC5A-D32X3" == GlobalFunctions.CurrentPLC))
                        {
                            comboBox.Items.Add(xmlResourceManager.GetMLString("3"));
                        }
                        foreach (object item in comboBox.Items)
                        {
                            propertyInfo.ListOfRepeatResult.Add(item.ToString());
                        }
                        mapPropertyValue["OperationType"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                        break;
                    }
                case (int)InstructionCommand.Timer2:
                case (int)InstructionCommand.Counter2:
                    // The mode options go into ListOfDataTypes because the mode is shown through
                    // the DataType drop-down.
                    propertyInfo.ListOfRepeatResult.Clear();
                    ComboBox comboboxValue = new ComboBox();
                    comboboxValue.Items.Add(xmlResourceManager.GetMLString("IDS_MODE0"));
                    comboboxValue.Items.Add(xmlResourceManager.GetMLString("IDS_MODE1"));
                    foreach (object item in comboboxValue.Items)
                    {
                        propertyInfo.ListOfDataTypes.Add((item).ToString());
                    }
                    // Operand 0's allocation number is parsed as an integer and used as an index
                    // into the two mode strings: "0" picks the first and "1" the second. Any other
                    // text makes Convert or the indexer throw. MapOperandsToPropertySheet writes
                    // the last character of the chosen mode back into this operand.
                    mapPropertyValue["DataType"] = comboboxValue.Items[Convert.ToInt32(RungElement.GetOperand(0).AllocationNumber)];
                    break;
            }
        }

        /// <summary>
        /// Only repeat-check changes have an effect here. For the arithmetic family on the listed
        /// PLC families, ResultRepeat is added when a source (index 0 or 1) is repeated and the
        /// destination (index 2) is not. Otherwise it is removed. For example, checking S1 with D1
        /// unchecked adds it with AND selected; checking D1 afterwards removes it.
        /// </summary>
        public override void HandlePropertyValueChanged(PropertySpecEventArgs e)
        {
            if (e.Property.Name.StartsWith("RepeatCountCheck_"))
            {
                // The new state is stored before the test below, which reads all three check keys
                // from the map.
                mapPropertyValue[e.Property.Name] = e.Value;
                // This updates the lock on the shared repeat-count box. The call near the end of
                // the method repeats it when repeat counts are supported.
                EnableDisableRepeatCountCheck(e.Property.Name, Convert.ToBoolean(e.Value.ToString()));
                if (CanAddRepeatResultProperty())
                {
                    if ((Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]) || Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]))
                        && !Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]))
                    {
                        // The Contains test keeps a second ResultRepeat from being added while
                        // several checks change in turn. A new one starts at AND.
                        if (!(propertyInfo.Properties.Contains("ResultRepeat"))
                            && (GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType)
                            || (GlobalFunctions.IsFC5ABook(GlobalFunctions.PLCType))
                            || (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))))
                        {
                            AddResultRepeatProperty();
                            mapPropertyValue["ResultRepeat"] = XMLResourceManager.Default.GetMLString("IDS_AND");
                        }
                    }
                    else
                    {
                        // Contains guards the removal, so it runs only when the property exists.
                        if (propertyInfo.Properties.Contains("ResultRepeat"))
                        {
                            propertyInfo.Properties.Remove("ResultRepeat");
                        }
                    }
                }
            }
            // The second call reads the same map entries as the first, since the map was updated
            // above.
            if (CanAddRepeatCountProperty() == true)
            {
                if (e.Property.Name.StartsWith("RepeatCountCheck_"))
                {
                    EnableDisableRepeatCountCheck(e.Property.Name, Convert.ToBoolean(e.Value));
                }
            }
        }

        /// <summary>
        /// When the device address of the row at PropertyNumber is empty, that row's repeat check
        /// is turned off both on screen and in the map. The shared repeat-count box is then
        /// editable if any of the three checks is set, and read-only if none is.
        /// </summary>
        public override void EnableDisableRepeatCountCheck(String propertyName, bool cValue)
        {
            if ((mapPropertyValue["DeviceAddress_" + PropertyNumber].ToString() == "")
                || (String.IsNullOrEmpty(mapPropertyValue["DeviceAddress_" + PropertyNumber].ToString())))
            {
                SetRepeatCountCheckControlText(PropertyNumber, "False");
                mapPropertyValue["RepeatCountCheck_" + PropertyNumber] = false;
            }
            // Convert.ToBoolean returns false for a null entry, so an unset check counts as
            // unchecked.
            firstRepeatCount = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
            secondRepeatCount = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]);
            thirdRepeatCount = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]);

            if (firstRepeatCount || secondRepeatCount || thirdRepeatCount)
            {
                SetPropertiesReadOnly(false, new string[] { "RepeatCountText" });
            }
            else
            {
                SetPropertiesReadOnly(true, new string[] { "RepeatCountText" });
            }
            // Raises the inherited refresh flag after the read-only state has been recalculated.
            CanRefresAllProerties = true;
        }

        /// <summary>
        /// Validates the grid and converts it into operand structures for the rung. The order is:
        /// PLC support, data type per command, operand 0 via MapOperandsToPropertySheet, the S1
        /// &lt; S2 check for EQ_2, each operand in turn, and the repeat-count operand last. This
        /// keeps symbolRefSource in rung operand order. Any rejected input shows a message and
        /// returns false; any exception is shown and also returns false.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            // hasError is passed to MapOperandsToPropertySheet, whose BinarySearch branch runs
            // only when it is false.
            bool hasError = false;
            try
            {
                // An instruction that the selected PLC does not support is refused before anything
                // is changed.
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string strMessage = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string strCaption = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // NoDataType remains for commands that have no data-type property, and for
                // BinarySearch.
                EnumDataTypes dataType = EnumDataTypes.NoDataType;
                switch (commandID)
                {
                    case CursorTypes.ADD:
                    case CursorTypes.SUB:
                    case CursorTypes.MUL:
                    case CursorTypes.DIV:
                    case (int)InstructionCommand.Modulo:
                    case (int)InstructionCommand.Time:
                        // An empty selection falls back to the first available data type, which is
                        // also written back into the map.
                        if (string.IsNullOrEmpty(mapPropertyValue["DataType"].ToString()))
                        {
                            mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes[0].ToString();
                            dataType = HelperFunctions.GetDataType(propertyInfo.ListOfDataTypes[0].ToString());
                        }
                        else
                        {
                            dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        }
                        break;
                    case (int)InstructionCommand.XOR:
                        // On the PLC type tested here, XOR always uses Integer. Elsewhere, the
                        // "ADD" operation keeps the chosen type, while "XOR" resets the type to
                        // the first list entry. That reset reads index 0 only after
                        // AddAndSelectDataTypeItem has rebuilt the list.
                        if (GlobalFunctions.PLCType != EnumPLCTypes.OpenNet)
                        {
                            if (mapPropertyValue["OperationType"].ToString().Equals("ADD"))
                            {
                                dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                                AddAndSelectDataTypeItem();
                            }
                            else
                            {
                                AddAndSelectDataTypeItem();
                                mapPropertyValue["DataType"] = propertyInfo.ListOfDataTypes[0].ToString();
                                dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            }
                        }
                        else
                        {
                            dataType = EnumDataTypes.Integer;
                        }
                        break;
                    case CursorTypes.NEG:
                    case (int)InstructionCommand.SignBIN:
                    case (int)InstructionCommand.Output:
                    case (int)InstructionCommand.Timer2:
                    case (int)InstructionCommand.Counter2:
                    case (int)InstructionCommand.ThreeInputTableRead:
                    case (int)InstructionCommand.ThreeInputTableWrite:
                        dataType = EnumDataTypes.NoDataType;
                        break;
                    case (int)InstructionCommand.SHL:
                    case (int)InstructionCommand.SHR:
                    case (int)InstructionCommand.ROL:
                    case (int)InstructionCommand.ROR:
                        // Rotations use the selected data type and shifts always use Integer. Both
                        // refresh the data-type list afterwards.
                        if (commandID == (int)InstructionCommand.ROL || commandID == (int)InstructionCommand.ROR)
                        {
                            dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        }
                        else
                        {
                            dataType = EnumDataTypes.Integer;
                        }
                        AddAndSelectDataTypeItem();
                        break;
                    case (int)InstructionCommand.BCDToBIN:
                    case (int)InstructionCommand.BINToBCD:
                        // BCDToBIN is pinned to Word: the list shrinks to that single entry, and
                        // both the map and dataType follow it. BINToBCD keeps the selected type.
                        if (commandID == (int)InstructionCommand.BCDToBIN)
                        {
                            propertyInfo.ListOfDataTypes.Clear();
                            propertyInfo.ListOfDataTypes.Add(xmlResourceManager.GetMLString("IDS_Word"));
                            mapPropertyValue["DataType"] = xmlResourceManager.GetMLString("IDS_Word");
                            dataType = HelperFunctions.GetDataType(xmlResourceManager.GetMLString("IDS_Word"));
                        }
                        else
                        {
                            dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            AddAndSelectDataTypeItem();
                        }
                        break;
                    case (int)InstructionCommand.BinarySearch:
                        {
                            // BinarySearch is validated by Value's length and the Digits choice.
                            // For one character, a letter or sign passes without a range check,
                            // and 1 to 4 is accepted for either choice. 5 passes only for BCD; 0
                            // and 6 to 9 show the range message of the current choice. Any other
                            // length, including empty, is refused. For example, "5" with BIN shows
                            // "between 1 and 4".
                            string messageText = string.Empty;
                            string bcdName = EnumOperandFieldType.BCD.ToString();
                            if (mapPropertyValue["Value"].ToString().Length == 1)
                            {
                                if (!System.Text.RegularExpressions.Regex.IsMatch(mapPropertyValue["Value"].ToString(), @"(^(\+?\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)")
                                    || string.IsNullOrEmpty(mapPropertyValue["Value"].ToString()))
                                {
                                    break;
                                }
                                int digits = Convert.ToInt16(mapPropertyValue["Value"]);
                                if ((digits < 1 || digits > 5) && mapPropertyValue["Digits"].ToString() == bcdName)
                                {
                                    messageText = ShowErrorMSGForBCD(messageText);
                                    return false;
                                }
                                if ((digits >= 1 && digits <= 4) || mapPropertyValue["Digits"].ToString() == bcdName)
                                {
                                    break;
                                }
                                messageText = ShowErrorMSGForBIn(messageText);
                                return false;
                            }
                            if (mapPropertyValue["Digits"].ToString() != bcdName)
                            {
                                messageText = ShowErrorMSGForBIn(messageText);
                                return false;
                            }
                            messageText = ShowErrorMSGForBCD(messageText);
                            return false;
                        }
                    // Any other command, for example AND or INC, takes its data type from the
                    // DataType selection.
                    default:
                        dataType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                        break;
                }

                WindLDR.Globals.Structures.OperandStruct a_OperandStruct = new WindLDR.Globals.Structures.OperandStruct();
                DevComponents.DotNetBar.Controls.CheckBoxX chkSource1Repeat, chkSource2Repeat, chkDestinationRepeat;
                // Rebuilds symbolRefSource with its leading entries and operand 0. The three
                // repeat boxes returned here are read only after the operand loop.
                MapOperandsToPropertySheet(hasError, out a_OperandStruct, out chkSource1Repeat, out chkSource2Repeat, out chkDestinationRepeat);

                // For EQ_2 with two literal sources, S1 must be smaller than S2.
                if (commandID == (int)InstructionCommand.EQ_2 &&
                    mapPropertyValue["TagName_1"] != null && mapPropertyValue["TagName_0"] != null)
                {
                    int source1Value = 0, source2Value = 0;
                    string source1 = mapPropertyValue["TagName_0"].ToString();
                    string source2 = mapPropertyValue["TagName_1"].ToString();
                    //Checking whether the value is a tagname or hexvalue
                    bool isSource1Tagname = System.Text.RegularExpressions.Regex.IsMatch(source1, @"(^(\+?\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)")
                        || GlobalFunctions.IsWindLDRHexString(source1);
                    bool isSource2Tagname = System.Text.RegularExpressions.Regex.IsMatch(source2, @"(^(\+?\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)")
                        || GlobalFunctions.IsWindLDRHexString(source2);

                    // The isSource1Tagname and isSource2Tagname values are true for decimal
                    // literals, hex literals or blank text. A tag name in either source skips the
                    // comparison.
                    if (isSource1Tagname && isSource2Tagname)
                    {
                        if (GlobalFunctions.IsWindLDRHexString(source1))
                        {
                            // Substring(1) drops the leading character before the hex conversion.
                            source1Value = GlobalFunctions.HexToInt(source1.Substring(1));
                        }
                        else
                        {
                            // TryParse leaves 0 for blank or unparseable text, so a blank source
                            // compares as 0.
                            Int32.TryParse(source1, out source1Value);
                        }
                        if (GlobalFunctions.IsWindLDRHexString(source2))
                        {
                            source2Value = GlobalFunctions.HexToInt(source2.Substring(1));
                        }
                        else
                        {
                            Int32.TryParse(source2, out source2Value);
                        }
                        // S1 "10" with S2 "5" gives 10 >= 5 and the error, while "3" and "7" pass.
                        // Two blanks give 0 >= 0 but pass, because the inner test needs at least
                        // one non-empty source.
                        if (source1Value >= source2Value)
                        {
                            if (!source2.Equals(string.Empty) || !source1.Equals((string.Empty)))
                            {
                                String message = xmlResourceManager.GetMLString("IDS_S1_S2_Comparison", "S1 value must be smaller than S2 value.");
                                String caption = xmlResourceManager.GetMLString("IDS_Error", "Error");
                                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }

                // Collects the tag names seen so far in this pass, to detect one tag used by
                // several operands.
                List<String> tagNameValues = new List<String>(noOfEditableOperands);
                int commentPropertyNumber = -1;
                // When the edit that triggered this update was a comment, this holds its operand
                // index; "Comment_1" gives 1. Otherwise it stays -1.
                if (currentPropertyName.Contains("Comment_"))
                {
                    commentPropertyNumber = Int32.Parse(currentPropertyName.Substring("Comment_".Length));
                }

                List<int> operandListToAppend = null;
                // For each operand: resolve the tag and address, validate them, register the
                // symbol and append an operand entry. Each pass may write back DeviceAddress_,
                // TagName_ and Comment_ values.
                for (int index = 0; index < noOfEditableOperands; index++)
                {
                    TextBoxX tagNameText = (TextBoxX)GetControlForName(index, "TagName_" + index);
                    TextBoxX deviceAddressText = (TextBoxX)GetControlForName(index, "DeviceAddress_" + index);
                    TextBoxX commentText = (TextBoxX)GetControlForName(index, "Comment_" + index);
                    // Commands without repeat checks get a fresh unchecked box, so Checked reads
                    // false for them.
                    CheckBoxX chkSourceRepeat = (CheckBoxX)(GetControlForName(index, "RepeatCountCheck_" + index) ?? new CheckBoxX());

                    String commentValue = commentText.Text;
                    txtTagNameTextChanged(index);//hack: called to force showing new comment when browsed tag is retained
                    commentText.Text = commentValue;//The comment can be changed inside txtTagNameTextChanged, so sets again

                    // An empty tag name yields a blank operand entry, so later operands keep their
                    // positions in symbolRefSource.
                    if (String.IsNullOrEmpty(tagNameText.Text))
                    {
                        AddBlankOperandProperty(ref symbolRefSource);
                    }
                    else
                    {
                        if (commentPropertyNumber != -1)
                        {
                            // A tag repeated after the edited comment's operand takes its comment
                            // from the symbol table, so one tag does not show two comments. The
                            // raised flag is what CanRefreshPropertySheetForComment returns.
                            if (tagNameValues.Contains(tagNameText.Text))
                            {
                                if (index > commentPropertyNumber)
                                {
                                    ISymbol symbol = symbolTable.GetSymbolFromTagName(tagNameText.Text);
                                    commentValue = commentText.Text = symbol.GetComment();
                                }
                                canUpdatePropertySheetForComment = true;
                            }
                        }
                        tagNameValues.Add(tagNameText.Text);

                        if (HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { tagNameText }) == false)
                        {
                            return false;
                        }
                        string deviceValue = deviceAddressText.Text;
                        // destinationTag is the resolved operand for rung position index + 1. Its
                        // AllocationNumber is the address that the typed device value is compared
                        // with below.
                        TagOperand destinationTag = HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable, index + 1, deviceValue, false, -1, tagNameText);
                        EnumOperandTypes operandType = GlobalFunctions.GetOperandType(deviceValue);
                        // For timer and counter-value operands not starting with "U", the
                        // configuration gives the valid timer/counter type for this command and
                        // position. If the typed address already has that type, deviceValue is
                        // rebuilt from that type's prefix plus its number.
                        if (operandType == EnumOperandTypes.CV || operandType == EnumOperandTypes.Timer)
                        {
                            if ((deviceValue.Length <= 1) || (deviceValue.Substring(0, 1) != "U"))
                            {
                                EnumOperandTypes validType = ((IConfigurationManager)ConfigurationManager.Instance).GetValidTimerCounterType(
                                    ((Int32)(this.commandID)).ToString(), (index + 1).ToString(), dataType, operandType);
                                if (GlobalFunctions.GetTimerCounterType(deviceValue) == validType)
                                {
                                    string prefixAddress = GlobalFunctions.GetOperandTypePrefix(validType);
                                    Int32 value = GlobalFunctions.GetAllocationNumberValue(deviceValue);
                                    deviceValue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(prefixAddress + value);
                                    mapPropertyValue["DeviceAddress_" + index] = destinationTag.AllocationNumber;
                                    mapPropertyValue["TagName_" + index] = tagNameText.Text;
                                }
                            }
                        }
                        // A typed address that differs from the resolved one is replaced in both
                        // the tag-name and address entries, and the comment is reloaded from the
                        // resolved symbol. After the rebuild above, the two may already match and
                        // skip this.
                        if (!deviceValue.Equals(destinationTag.AllocationNumber))
                        {
                            mapPropertyValue["DeviceAddress_" + index] = destinationTag.AllocationNumber;
                            mapPropertyValue["TagName_" + index] = destinationTag.AllocationNumber;
                            ISymbol symbol = symbolTable.GetSymbolFromTagName(destinationTag.AllocationNumber);
                            commentValue = commentText.Text = symbol.GetComment();
                            canUpdatePropertySheetForComment = true;
                        }
                        // For Output, when destinationTag's operand number is 3 and the tag box
                        // holds a literal address, the allocation value must end in 0. Otherwise
                        // error 16 is shown and the tag text is focused and selected.
                        if (commandID.Equals((int)InstructionCommand.Output))
                        {
                            Int32 objValue = destinationTag.OperandNumber;
                            if (objValue.Equals(3) && GlobalFunctions.IsValidAllocationNumber(tagNameText.Text))
                            {
                                if (!CheckForPulsRampPwmLeastDigitAllocationForD1(destinationTag))
                                {
                                    HelperFunctions.ShowError(16, String.Empty, String.Empty);
                                    tagNameText.Focus();
                                    tagNameText.SelectAll();
                                    return false;
                                }
                            }
                        }
                        // For the conversions, addresses not starting with "U" are re-prefixed to
                        // the configured valid type. This is skipped when the operand type is
                        // TCDCV or TC, or the valid type is TCS.
                        if (commandID == (int)InstructionCommand.BCDToBIN ||
                            commandID == (int)InstructionCommand.BINToBCD)
                        {
                            String operandAllocationNo = symbolTable.GetAllocationNumber(tagNameText.Text);
                            if (operandAllocationNo.Length > 1 && operandAllocationNo.Substring(0, 1) == "U")
                            {
                                //for temporary relays nothing to do
                            }
                            else
                            {
                                EnumOperandTypes validType = ((IConfigurationManager)ConfigurationManager.Instance).GetValidTimerCounterType(
                                 ((Int32)(this.commandID)).ToString(), (index + 1).ToString(), dataType, operandType);
                                if (EnumOperandTypes.TCDCV != operandType && EnumOperandTypes.TC != operandType &&
                                    EnumOperandTypes.TCS != validType)
                                {
                                    deviceValue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat
                                            (GlobalFunctions.GetOperandTypePrefix(validType)
                                            + GlobalFunctions.GetAllocationNumberValue(deviceValue));
                                }
                            }
                        }
                        // BINToBCD's first operand is always formatted as an Integer constant. XOR
                        // with the Double data type is not formatted. Every other operand uses
                        // dataType.
                        if (commandID == (int)InstructionCommand.BINToBCD && index == 0)
                        {
                            HelperFunctions.FormatConstantValue(isTagSymbol, tagNameText, deviceAddressText, EnumDataTypes.Integer);
                        }
                        else if (!(commandID == (int)InstructionCommand.XOR && dataType == EnumDataTypes.Double))
                        {
                            HelperFunctions.FormatConstantValue(isTagSymbol, tagNameText, deviceAddressText, dataType);
                        }

                        // -1 means no repeat count, either because the command has none or because
                        // the box is empty. Non-numeric text makes Convert.ToInt32 throw, which
                        // the catch reports.
                        int repeatCount = -1;
                        if (CanAddRepeatCountProperty())
                        {
                            if (!string.IsNullOrEmpty(mapPropertyValue["RepeatCountText"].ToString()))
                            {
                                repeatCount = Convert.ToInt32(mapPropertyValue["RepeatCountText"]);
                            }
                        }
                        //Check for Repeat Type Validation
                        if (repeatCount.Equals(0) || repeatCount.Equals(100))
                        {
                            // Repeat counts of 0 and 100 are refused through
                            // ValidateRepeatResult(3) before this operand is added.
                            ValidateRepeatResult(3);
                            return false;
                        }
                        //Validate Operands whether it is valid for the current PLC
                        if (propertyNumber == index)
                        {
                            // Only the operand whose index equals propertyNumber is checked
                            // against the PLC here. If ValidateOperands returns a non-null
                            // operandListToAppend, ValidateDependentOperand checks those operands
                            // as well.
                            if (HelperFunctions.ValidateOperands(this.instructionName, commandID.ToString(), dataType, true
                           , destinationTag.AllocationNumber, index + 1, chkSourceRepeat.Checked, repeatCount, ref operandListToAppend) == false)
                            {
                                return false;
                            }

                            if ((operandListToAppend != null) && (!ValidateDependentOperand(instructionName, dataType, index, repeatCount, operandListToAppend)))
                            {
                                return false;
                            }
                        }
                        //End of Validate Operands whether it is valid for the current PLC

                        if (deviceValue.Equals(String.Empty))
                        {
                            // A missing address is looked up from the trimmed tag name.
                            deviceValue = symbolTable.GetAllocationNumber(tagNameText.Text.Trim());
                        }
                        //fill the opennet fields
                        if (!isTagSymbol)
                        {
                            // Literal values (isTagSymbol false) are registered with the tag
                            // manager as constant symbols at the resolved address. Named tags are
                            // created if needed, marked used and given the current comment.
                            tagManager.AddNewSymbol(-1, tagNameText.Text, String.Empty, destinationTag.AllocationNumber, true, 2, EnumOperandFieldType.Constant);
                        }
                        else
                        {
                            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagNameText.Text, destinationTag.AllocationNumber, commentValue);
                            if (symbol != null)
                            {
                                Int32 tagId = symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                                symbol.SetComment(commentValue);
                            }
                        }
                        //Fill details for opennet
                        //*************************************
                        if (GetSymbolRef != null)
                        {
                            // Entries are appended only when a GetSymbolRef handler is set;
                            // without one, the pass still validates and registers symbols.
                            // Constants also write their address back to DeviceAddress_. Any
                            // address over one character that starts with "U" becomes non-constant
                            // even when typed as a literal.
                            a_OperandStruct = FillOperand(!isTagSymbol, chkSourceRepeat.Checked);
                            a_OperandStruct.EnumOperandFieldType = isTagSymbol ? EnumOperandFieldType.NonConstant : EnumOperandFieldType.Constant;
                            if (a_OperandStruct.EnumOperandFieldType == EnumOperandFieldType.Constant)
                            {
                                mapPropertyValue["DeviceAddress_" + index] = deviceValue;
                            }
                            if ((deviceValue.Length > 1) && (deviceValue.Substring(0, 1) == "U"))
                            {
                                a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.NonConstant;
                            }
                            // The entry stores deviceValue, which can differ from
                            // destinationTag.AllocationNumber after the timer/counter or
                            // conversion re-prefixing above.
                            a_OperandStruct.AllocationNumber = deviceValue;
                            symbolRefSource.Add(a_OperandStruct);
                        }
                        //*************************************
                        //End of Fill details for opennet
                    }
                }

                // If any repeat box is checked, one repeat-field operand holding RepeatCountText
                // is appended after the three operands. This matches the fifth rung operand that
                // SetPropertyDefValuesAndControls reads back.
                if (chkDestinationRepeat.Checked || chkSource2Repeat.Checked || chkSource1Repeat.Checked)
                {
                    String address = mapPropertyValue["RepeatCountText"].ToString();
                    a_OperandStruct = new WindLDR.Globals.Structures.OperandStruct();
                    tagManager.AddNewSymbol(-1, address, String.Empty, address, true, 2, EnumOperandFieldType.RepeatField);
                    a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.RepeatField;
                    a_OperandStruct.AllocationNumber = address;
                    symbolRefSource.Add(a_OperandStruct);
                }
                if (GetSymbolRef != null)
                {
                    // Hands the finished list, the command and the resolved data type to the
                    // handler.
                    GetSymbolRef(symbolRefSource, commandID, dataType);
                }
            }
            catch (Exception e)
            {
                // Any exception above, such as a failed number conversion, is shown as its message
                // and reported as failure.
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns true when the allocation number's value is a multiple of 10. For example, 20
        /// passes, and 23 fails with remainder 3.
        /// </summary>
        private bool CheckForPulsRampPwmLeastDigitAllocationForD1(TagOperand destinationTag)
        {
            Int32 remainder;
            Math.DivRem(GlobalFunctions.GetAllocationNumberValue(destinationTag.AllocationNumber), 10, out remainder);
            if (remainder == 0)
                return true;
            return false;
        }

        #endregion

        /// <summary>
        /// Reports whether the last UpdateAddRungElement changed a comment shown in the grid.
        /// </summary>
        public override bool CanRefreshPropertySheetForComment()
        {
            return canUpdatePropertySheetForComment;
        }

        #region Private methods

        /// <summary>
        /// Resets symbolRefSource for a new pass. References from the previous pass are removed
        /// from the symbol table before the list is cleared. It then appends operand 0 for commands
        /// that have one, and returns the three repeat boxes synced from mapPropertyValue.
        /// </summary>
        private void MapOperandsToPropertySheet(bool hasError, out WindLDR.Globals.Structures.OperandStruct a_OperandStruct,
            out CheckBoxX chkSource1Repeat, out CheckBoxX chkSource2Repeat, out CheckBoxX chkDestinationRepeat)
        {
            a_OperandStruct = new WindLDR.Globals.Structures.OperandStruct();
            HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
            //fill opennet details
            //***********************
            symbolRefSource.Clear();
            // Seeds the list with the command's leading empty entries before operand 0 is
            // appended.
            HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
            // The defaults are fresh unchecked boxes, so callers can read Checked for commands
            // that have no repeat controls.
            chkSource1Repeat = new CheckBoxX();
            chkSource2Repeat = new CheckBoxX();
            chkDestinationRepeat = new CheckBoxX();
            //*******
            if (CanAddRepeatCountProperty())
            {
                // The grid controls are fetched by operand index and name. Their Checked state is
                // then overwritten from the map, which holds the latest edits.
                chkSource1Repeat = (CheckBoxX)GetControlForName(0, "RepeatCountCheck_0");
                chkSource2Repeat = (CheckBoxX)GetControlForName(1, "RepeatCountCheck_1");
                chkDestinationRepeat = (CheckBoxX)GetControlForName(2, "RepeatCountCheck_2");
                //*******
                chkSource1Repeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
                chkSource2Repeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]);
                chkDestinationRepeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]);
            }
            switch (commandID)
            {
                case CursorTypes.ADD:
                case CursorTypes.SUB:
                case CursorTypes.MUL:
                case CursorTypes.DIV:
                case (int)InstructionCommand.Modulo:
                case (int)InstructionCommand.Time:
                    // On the listed PLC families, a repeated source with an unrepeated destination
                    // turns operand 0 into a ResultRepeatAND or ResultRepeatOR entry named by the
                    // ResultRepeat text. In every other case an empty entry keeps operand 0's
                    // position.
                    if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        if (chkSource1Repeat.Checked || chkSource2Repeat.Checked)
                        {
                            if (!chkDestinationRepeat.Checked)
                            {
                                // ResultRepeat is set in the map by HandlePropertyValueChanged and
                                // FillRepeatResult.
                                string strResult = mapPropertyValue["ResultRepeat"].ToString();
                                if (strResult == XMLResourceManager.Default.GetMLString("IDS_AND"))
                                {
                                    a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.ResultRepeatAND;
                                }
                                else if (strResult == XMLResourceManager.Default.GetMLString("IDS_OR"))
                                {
                                    a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.ResultRepeatOR;
                                }
                                // If the text matches neither localized choice, the field type
                                // keeps its default value.
                                tagManager.AddNewSymbol(-1, strResult, String.Empty, strResult, false, 1, a_OperandStruct.EnumOperandFieldType);
                                a_OperandStruct.AllocationNumber = strResult;
                                symbolRefSource.Add(a_OperandStruct);
                                break;
                            }
                        }
                    }
                    symbolRefSource.Add(new WindLDR.Globals.Structures.OperandStruct());
                    break;
                case (int)InstructionCommand.XOR:
                    // XOR's operand 0 is the operation text, "ADD" or "XOR", registered as a
                    // symbol under its own name.
                    tagManager.AddNewSymbol(-1, mapPropertyValue["OperationType"].ToString(), String.Empty,
                        mapPropertyValue["OperationType"].ToString(), false, 1, a_OperandStruct.EnumOperandFieldType);
                    a_OperandStruct.AllocationNumber = mapPropertyValue["OperationType"].ToString();
                    symbolRefSource.Add(a_OperandStruct);
                    break;
                case (int)InstructionCommand.Timer2:
                case (int)InstructionCommand.Counter2:
                    tagManager.AddNewSymbol(-1, mapPropertyValue["DataType"].ToString(), String.Empty, mapPropertyValue["DataType"].ToString(), false, 1, EnumOperandFieldType.EmptyOperand);
                    // Only the last character of the mode text is stored; MapControlProperties
                    // later parses it back into a list index.
                    a_OperandStruct.AllocationNumber = mapPropertyValue["DataType"].ToString().Substring(mapPropertyValue["DataType"].ToString().Length - 1);
                    symbolRefSource.Add(a_OperandStruct);
                    break;
                case (int)InstructionCommand.BinarySearch:
                    {
                        if (!hasError)
                        {
                            // BinarySearch's operand 0 joins the localized BCD or BIN prefix with
                            // Value, and its field type follows the Digits choice.
                            string strDigits = mapPropertyValue["Digits"].ToString() == EnumOperandFieldType.BCD.ToString() ? xmlResourceManager.GetMLString("IDS_BCD") : xmlResourceManager.GetMLString("IDS_BIN");
                            strDigits += mapPropertyValue["Value"].ToString();
                            a_OperandStruct.EnumOperandFieldType = mapPropertyValue["Digits"].ToString() == EnumOperandFieldType.BCD.ToString() ? EnumOperandFieldType.BCD : EnumOperandFieldType.BinaryData;
                            tagManager.AddNewSymbol(-1, strDigits, String.Empty,
                                strDigits, true, 1, mapPropertyValue["Digits"].ToString() == EnumOperandFieldType.BCD.ToString() ? EnumOperandFieldType.BCD : EnumOperandFieldType.BinaryData);
                            a_OperandStruct.AllocationNumber = strDigits;
                            symbolRefSource.Add(a_OperandStruct);
                        }
                        break;
                    }
                case (int)InstructionCommand.Output:
                    {
                        // Output stores the chosen output-number text as operand 0, the same way
                        // as XOR's operation type.
                        tagManager.AddNewSymbol(-1, mapPropertyValue["OperationType"].ToString(), String.Empty,
                            mapPropertyValue["OperationType"].ToString(), false, 1, a_OperandStruct.EnumOperandFieldType);
                        a_OperandStruct.AllocationNumber = mapPropertyValue["OperationType"].ToString();
                        symbolRefSource.Add(a_OperandStruct);
                    }
                    break;
            }
        }

        /// <summary>
        /// Filling Repeat Result for AND and OR
        /// </summary>
        private void FillRepeatResult()
        {
            // Offers AND and then OR. The current choice is the tag name registered for operand
            // 0's allocation number, falling back to entry 0 (AND) when there is none.
            propertyInfo.ListOfRepeatResult.Clear();
            propertyInfo.ListOfRepeatResult.Add(XMLResourceManager.Default.GetMLString("IDS_AND"));
            propertyInfo.ListOfRepeatResult.Add(XMLResourceManager.Default.GetMLString("IDS_OR"));
            String tagName = symbolTable.GetTagName(GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)));
            if (!string.IsNullOrEmpty(tagName))
            {
                mapPropertyValue["ResultRepeat"] = tagName;
            }
            else
            {
                mapPropertyValue["ResultRepeat"] = propertyInfo.ListOfRepeatResult[0];
            }
            bool _source1RepeatChecked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
            bool _source2RepeatChecked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]);
            bool _destinationRepeatChecked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_2"]);
            // The property is added under the same rule as in HandlePropertyValueChanged: a source
            // is repeated and the destination is not.
            if ((_source1RepeatChecked || _source2RepeatChecked) && !_destinationRepeatChecked)
            {
                AddResultRepeatProperty();
            }
        }

        /// <summary>
        /// Builds a fresh operand entry: literal values become Constant and others NonConstant, and
        /// RepeatFlag is set only when requested. UpdateAddRungElement then adjusts the field type
        /// from isTagSymbol and the "U" prefix.
        /// </summary>
        private WindLDR.Globals.Structures.OperandStruct FillOperand(bool a_isNumeric, bool RepeatFlag)
        {
            WindLDR.Globals.Structures.OperandStruct a_OperandStruct = new WindLDR.Globals.Structures.OperandStruct();
            if (RepeatFlag)
            {
                a_OperandStruct.RepeatFlag = true;
            }
            if (a_isNumeric)
            {
                a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.Constant;
            }
            else
            {
                a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.NonConstant;
            }
            return a_OperandStruct;
        }

        private string ShowErrorMSGForBIn(string messageText)
        {
            // The incoming messageText is replaced without being read. The shared range message is
            // formatted with 1 and 4, shown, and returned.
            messageText = xmlResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}");
            messageText = string.Format(messageText, 1, 4);
            string messageCaption = xmlResourceManager.GetMLString("IDS_Error", "Error");
            MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return messageText;
        }

        private string ShowErrorMSGForBCD(string messageText)
        {
            // Same as ShowErrorMSGForBIn except that the upper bound is 5, giving "between 1 and
            // 5" with the fallback text.
            messageText = xmlResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}");
            messageText = string.Format(messageText, 1, 5);
            string messageCaption = xmlResourceManager.GetMLString("IDS_Error", "Error");
            MessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return messageText;
        }

        

        /// <summary>
        /// Returns false for commands with no chosen data type. CreateProperties and
        /// SetPropertyDefValuesAndControls additionally exclude XOR. Timer2 and Counter2 show a
        /// Mode drop-down under the DataType key instead.
        /// </summary>
        public bool CanAddDataTypeProperty()
        {
            switch (commandID)
            {
                case CursorTypes.NEG:
                case (int)InstructionCommand.SignBIN:
                case (int)InstructionCommand.BinarySearch:
                case (int)InstructionCommand.Output:
                case (int)InstructionCommand.Timer2:
                case (int)InstructionCommand.Counter2:
                case (int)InstructionCommand.ThreeInputTableRead:
                case (int)InstructionCommand.ThreeInputTableWrite:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Commands not listed, such as the arithmetic family and AND, OR, NAND, NOR, ANDW, ORW and
        /// XORW, get per-operand repeat checks and the shared repeat-count box.
        /// </summary>
        public bool CanAddRepeatCountProperty()
        {
            switch (commandID)
            {
                case (int)InstructionCommand.BCDToBIN:
                case (int)InstructionCommand.BINToBCD:
                case (int)InstructionCommand.XOR:
                case CursorTypes.NEG:
                case (int)InstructionCommand.SignBIN:
                case (int)InstructionCommand.SHL:
                case (int)InstructionCommand.SHR:
                case (int)InstructionCommand.ROL:
                case (int)InstructionCommand.ROR:
                case (int)InstructionCommand.BinarySearch:
                case CursorTypes.DEC:
                case CursorTypes.INC:
                case (int)InstructionCommand.Output:
                case CursorTypes.ATAN:
                case (int)InstructionCommand.EQ_2:
                case (int)InstructionCommand.Timer2:
                case (int)InstructionCommand.Counter2:
                case (int)InstructionCommand.ThreeInputTableRead:
                case (int)InstructionCommand.ThreeInputTableWrite:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true only for ADD, SUB, MUL, DIV, Modulo and Time. These are the commands that
        /// may get the AND/OR result-repeat choice when a source is repeated but the destination is
        /// not.
        /// </summary>
        public bool CanAddRepeatResultProperty()
        {
            switch (commandID)
            {
                case CursorTypes.ADD:
                case CursorTypes.SUB:
                case CursorTypes.MUL:
                case CursorTypes.DIV:
                case (int)InstructionCommand.Modulo:
                case (int)InstructionCommand.Time:
                    return true;
            }
            return false;
        }
        #endregion Private methods
    }
}

/*
 * Builds the property grid for ladder instructions that take two operands, choosing rows, labels,
 * drop-down contents and default selections by switching on the numeric commandID inherited from
 * LDRPropertySheetBase. InitPropertySheetGroupDisplayData fills mapCategory with the two operand
 * labels, and CreateProperties later reads those labels while adding the Type, optional
 * data-type/output/convert rows, the per-operand tag rows and the repeat-count row.
 * AddAndSelectDataTypeItem fills propertyInfo lists and writes the chosen values into
 * mapPropertyValue, which every later handler reads back by string key. HandleDataTypeChanged can
 * change commandID itself by swapping a timer or counter for its partner instruction, so any
 * switch evaluated afterwards follows the new ID.
 */
#region NameSpaces

using PropertySheetManager.Control;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using WindLDR.ConfigurationManagement;

using TagManager = WindLDR.CommonInterfaces.TagManager;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using DevComponents.DotNetBar.Controls;
#endregion

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Sheet for two-operand instructions; nearly every member branches on commandID, so adding an
    /// instruction usually means adding its ID to several switches here (labels, property count,
    /// drop-down family, data-type lists and the Is... predicates) so that they stay consistent.
    /// </summary>
    public class TwoInputPropertySheet : LDRPropertySheetBase
    {
        private const int ON_DELAY = 0;
        private const int OFF_DELAY = 1;
        private const int COUNTER_WORD = 0;
        private const int COUTNER_DOUBLE = 1;
        private const int CONST_ZERO = 0;
        private const int CONST_ONE = 1;
        private const int CONST_TWO = 2;
        /// <summary>
        /// Holds the data-type text last applied; HandleDataTypeChanged compares the incoming value
        /// against it to ignore a reselection of the same entry, and AddAndSelectDataTypeItem seeds
        /// it with the current instruction's default.
        /// </summary>
        string selectedItem = string.Empty;
        /// <summary>
        /// Localized labels read once when the sheet is constructed; the same strings are both
        /// added to the drop-down lists and stored as the selected value, so comparisons against
        /// selectedItem only match these exact texts.
        /// </summary>
        string onDelay = XMLResourceManager.Default.GetMLString("IDS_ON_DELAY");
        string offDelay = XMLResourceManager.Default.GetMLString("IDS_OFF_DELAY");
        string dataWord = XMLResourceManager.Default.GetMLString("IDS_Word");
        string dataDouble = XMLResourceManager.Default.GetMLString("IDS_Double");
        string dataFloat = XMLResourceManager.Default.GetMLString("IDS_Float");
        
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Set to 1 or 2 by MapOperandsToPropertySheet, which uses 2 only when the 1217 constant
        /// operand has been added ahead of the others.
        /// </summary>
        int incrementCount = 1;

        /// <summary>
        /// Used both as the property names passed to AddProperty and as keys into mapPropertyValue,
        /// so the two uses must keep the same text.
        /// </summary>
        private const string ConvertTo = "ConvertTo";
        private const string ConvertFrom = "ConvertFrom";

        #region Constructor
        /// <summary>
        /// Passes the rung element, tag provider and symbol table, along with the value 2, straight
        /// to LDRPropertySheetBase; all state used here lives in the base or in the fields above.
        /// </summary>
        public TwoInputPropertySheet(IRungElement element,ITagProvider tagManagerProvider,ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable, 2)
        {
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Puts the labels for operand rows 0 and 1 into mapCategory; CreateProperties looks them
        /// up by operand index, so an ID that reaches the default branch leaves the map without
        /// labels for its rows.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            switch (commandID)
            {
                case 1013:
                case 1014:
                case 1015:
                case 1016:
                case 1278:
                case 1279:
                case 1280:
                case 1281:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_TIMER_PRESET_CHAR_T", "T"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_PRESET", "Preset"));
                        break;
                    }
                case 1017:
                case 1018:
                case 1019:
                case 1282:
                case 1283:
                case 1284:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_COUNTER_CHAR_C", "C"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_PRESET", "Preset"));
                        break;
                    }
                case 1011:
                case 1012:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_SHIFT_REGISTER_CHAR_R", "R"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_PRESET", "Preset"));
                        break;
                    }
                // For 1207 the second label depends on ValidateForBCDLSInstruction(1): on
                // EnumPLCTypes.NBRICK it is the digits label, matching the plain text box that
                // CreateProperties adds for that row, otherwise it is S2.
                case 1207:
                    {
                        if (!ValidateForBCDLSInstruction(CONST_ONE))
                        {
                            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                        }
                        else
                        {
                            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("IDS_DIGITS_LOWER", "digits"));
                        }
                        break;
                    }
                case 1194:
                case 1226:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("Q_0", "Q"));
                        break;
                    }
                case 1097:
                case 1169:
                case 1170:
                case 1192:
                case 1209:
                case 1210:
                case 1215:
                case 1216:
                case 1217:
                case 1218:
                case 1241:
                case 1242:
                case 1243:
                case 1253:
                case 1254:
                case 1255:
                case 1256:
                case 1257:
                case 1258:
                case 1259:
                case 1260:
                case 1261:
                case 1262:
                case 1263:
                case 1264:
                case 1277:
                case 1295:
                case 1296:
                case 1301:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                        break;
                    }
                case 1219:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D2_0", "D2"));
                        break;
                    }
                case 1020:
                case 1021:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_COUNTER_PRESET_CHAR_C", "C"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_COMPARISON", "P"));
                        break;
                    }
                case 1022:
                case 1023:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("D_0", "D"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_COMPARISON", "P"));
                        break;
                    }
                case 1024:
                case 1025:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("IDS_TIMER_PRESET_CHAR_T", "T"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("PROMPT_COMPARISON", "P"));
                        break;
                    }
                case 1230:
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                    {
                        mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                        mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets totalProperties per instruction; 10 is used for every ID not listed, e.g. 1219
        /// gives 10 and 1253 gives 12.
        /// </summary>
        public override void SetPropertyCount()
        {
            switch (commandID)
            {
                case 1097:
                case 1169:
                case 1170:
                case 1226:
                case 1277:
                    totalProperties = 11;
                    break;
                case 1217:
                    totalProperties = 8;
                    break;
                case 1218:
                    totalProperties = 7;
                    break;
                case 1253:
                    totalProperties = 12;
                    break;
                default:
                    totalProperties = 10;
                    break;
            }
        }

        /// <summary>
        /// Fills the Type drop-down with the instructions the user may switch between; each ID maps
        /// to its whole family, so choosing 1015 offers 1013 to 1016, while IDs such as 1226 or
        /// 1301 offer only themselves.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch (commandID)
            {
                case 1013:
                case 1014:
                case 1015:
                case 1016:
                    {
                        SetDropDownInstructionItems(new int[] { 1013, 1014, 1015, 1016 });
                        break;
                    }
                case 1017:
                case 1018:
                case 1019:
                    {
                        SetDropDownInstructionItems(new int[] { 1017, 1018, 1019 });
                        break;
                    }
                case 1011:
                case 1012:
                    {
                        SetDropDownInstructionItems(new int[] { 1011, 1012 });
                        break;
                    }
                case 1226:
                    {
                        SetDropDownInstructionItems(new int[] { 1226 });
                        break;
                    }
                case 1020:
                case 1021:
                    {
                        SetDropDownInstructionItems(new int[] { 1020, 1021 });
                        break;
                    }
                case 1022:
                case 1023:
                    {
                        SetDropDownInstructionItems(new int[] { 1022, 1023 });
                        break;
                    }
                case 1024:
                case 1025:
                    {
                        SetDropDownInstructionItems(new int[] { 1024, 1025 });
                        break;
                    }
                case 1169:
                case 1170:
                    {
                        SetDropDownInstructionItems(new int[] { 1169, 1170 });
                        break;
                    }
                case 1209:
                case 1210:
                case 1215:
                case 1216:
                    {
                        // The list order here differs from the case labels; the array order is
                        // what the drop-down receives.
                        SetDropDownInstructionItems(new int[] { 1209, 1210, 1216, 1215 });
                        break;
                    }
                case 1219:
                    {
                        SetDropDownInstructionItems(new int[] { 1219 });
                        break;
                    }
                case 1207:
                    {
                        SetDropDownInstructionItems(new int[] { 1207 });
                        break;
                    }
                case 1192:
                    {
                        SetDropDownInstructionItems(new int[] { 1192 });
                        break;
                    }
                case 1217:
                case 1218:
                    {
                        SetDropDownInstructionItems(new int[] { 1217, 1218 });
                        break;
                    }
                case 1097:
                    {
                        SetDropDownInstructionItems(new int[] { 1097 });
                        break;
                    }
                case 1301:
                    {
                        SetDropDownInstructionItems(new int[] { 1301 });
                        break;
                    }
                case 1278:
                case 1279:
                case 1280:
                case 1281:
                    {
                        SetDropDownInstructionItems(new int[] { 1278, 1279, 1280, 1281 });
                        break;
                    }
                case 1282:
                case 1283:
                case 1284:
                    {
                        SetDropDownInstructionItems(new int[] { 1282, 1283, 1284 });
                        break;
                    }
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                    {
                        SetDropDownInstructionItems(new int[] { 1285, 1286, 1287, 1288, 1289, 1290 });
                        break;
                    }
                case 1254:
                case 1255:
                    {
                        SetDropDownInstructionItems(new int[] { 1255, 1254 });
                        break;
                    }
                case 1256:
                case 1257:
                case 1258:
                case 1259:
                case 1260:
                case 1261:
                    {
                        SetDropDownInstructionItems(new int[] { 1256, 1257, 1258, 1259, 1260, 1261 });
                        break;
                    }
                case 1262:
                case 1263:
                case 1264:
                    {
                        SetDropDownInstructionItems(new int[] { 1262, 1263, 1264 });
                        break;
                    }
                case 1241:
                case 1242:
                case 1243:
                    {
                        SetDropDownInstructionItems(new int[] { 1241, 1242, 1243 });
                        break;
                    }
                case 1230:
                    {
                        SetDropDownInstructionItems(new int[] { 1230 });
                        break;
                    }
                case 1277:
                    {
                        SetDropDownInstructionItems(new int[] { 1277 });
                        break;
                    }
                case 1253:
                    {
                        SetDropDownInstructionItems(new int[] { 1253 });
                        break;
                    }
                case 1295:
                case 1296:
                    {
                        SetDropDownInstructionItems(new int[] { 1295, 1296 });
                        break;
                    }
                default:
                    break;
                    
            }
        }

        /// <summary>
        /// Adds rows in a fixed order: Type, then instruction-specific rows (Digits for 1226, Bits
        /// for 1217, Delay Setting, Data Type, Output, Convert From/To for 1253), then one
        /// expandable tag row per editable operand, then the phase and repeat-count rows; the
        /// category order has to be set before any row is added.
        /// </summary>
        public override void CreateProperties()
        {
            SetCategoryDisplayOrder(3,
                                    new List<string>() { categoryBasicSetting, catetgoryDeviceSetting, categoryPhase }
                                    );

            AddProperty("Type", "TYPE_0", "Type",
                           typeof(InstructionDropDownList));
            string propertyNameWithIndex;
            // For 1226 an extra Digits row is built whose value is the first three characters of
            // operand 0's allocation text, with a child Value row; MapOperandsToPropertySheet
            // later joins Digits and Value back into one allocation string.
            if (commandID == 1226)
            {
                LDRExpandedProperty _ExpandedPropertyForColumn = new LDRExpandedProperty(propertyInfo);
                propertyNameWithIndex = "Digits";
                _ExpandedPropertyForColumn.ExpandedPropertyValue = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(CONST_ZERO)).Substring(0,3);

                GridProperty _ExpandedParentProperty = AddTagNameAsParentProperty(propertyNameWithIndex,
                                                                                  xmlResourceManager.GetMLString("DIGITS_0", "Digits"),
                                                                                    _ExpandedPropertyForColumn,
                                                                                    typeof(RepeatResultDropDown),
                                                                                    categoryBasicSetting
                                                                                  );

                _ExpandedPropertyForColumn.AddParentProperty(_ExpandedParentProperty);

                propertyNameWithIndex = "Value";
                _ExpandedPropertyForColumn.AddChildProperty(AddValueTextBoxProperty(propertyNameWithIndex, "Digits"));
            }
            // The Bits row for 1217 is added here and removed and added again by
            // HandlePropertyValueChanged on each edit.
            if (commandID == 1217)
            {
                AddProperty("IntegerInput", "BITS_0", "Bits", typeof(TextBoxControl));
            }
            // The Delay Setting and Data Type rows share the "DataType" key, so both read and
            // write the same mapPropertyValue entry; the predicates are arranged so that no
            // instruction gets both rows.
            if (IsInstructionsWithDelaySettings())
            {
                AddProperty("DataType", "DELAY_SETTING_0", "Delay Setting",
                       typeof(DataTypeDropDownList));
            }
            if (IsInstructionWithDataType())
            {
                AddProperty("DataType", "DATATYPE_1", "Data Type",
                       typeof(DataTypeDropDownList));
            }
            if (IsInstructionsWithOutput())
            {
                AddProperty("OperationType", "OUTPUT_0", "Output",
                       typeof(RepeatResultDropDown));
            }
            if (commandID == 1253)
            {
                AddProperty(TwoInputPropertySheet.ConvertFrom, "CONVERT_FROM_01", "Convert From",
                    typeof(DataTypeDropDownList));
                AddProperty(TwoInputPropertySheet.ConvertTo, "CONVERT_TO_01", "Convert To",
                    typeof(RepeatResultDropDown));
            }
            // One parent tag row per editable operand, named TagName_0, TagName_1 and so on; the
            // index also picks the label from mapCategory and is the suffix of the child row
            // names.
            for (int _i = 0; _i < noOfEditableOperands; _i++)
            {
                string _itemLabel = string.Empty;
                mapCategory.TryGetValue(_i, out _itemLabel);
                LDRExpandedProperty _ExpandedProperty = new LDRExpandedProperty(propertyInfo);
                propertyNameWithIndex = "TagName_" + _i.ToString();
                GridProperty _ExpandedParentProperty;
                // On EnumPLCTypes.NBRICK the second operand of 1207 is a plain text box rather
                // than a tag box with a browse button, because that row holds a digit count
                // instead of a device.
                if (commandID == 1207 && _i == CONST_ONE && GlobalFunctions.PLCType == EnumPLCTypes.NBRICK)
                {
                    _ExpandedParentProperty = AddTagNameAsParentProperty(propertyNameWithIndex,
                                                                            _itemLabel, _ExpandedProperty,
                                                                            typeof(TextBoxControl),
                                                                            catetgoryDeviceSetting);
                }
                else
                {
                    _ExpandedParentProperty = AddTagNameAsParentProperty(propertyNameWithIndex,
                                                                             _itemLabel, _ExpandedProperty,
                                                                             typeof(LDRTextBoxWithButton),
                                                                             catetgoryDeviceSetting);
                }
                _ExpandedProperty.AddParentProperty(_ExpandedParentProperty);

                // The same NBRICK 1207 second operand gets no device-address, repeat or comment
                // children; every other operand gets DeviceAddress_i, optionally
                // RepeatCountCheck_i, and Comment_i.
                if (!ValidateForBCDLSInstruction(_i))
                {

                    propertyNameWithIndex = "DeviceAddress_" + _i.ToString();
                    _ExpandedProperty.AddChildProperty(AddDeviceAddressProperty(propertyNameWithIndex, _itemLabel));

                    if (IsInstructionWithRepeatCount())
                    {
                        propertyNameWithIndex = "RepeatCountCheck_" + _i.ToString();
                        _ExpandedProperty.AddChildProperty(AddRepeatCountCheckBoxProperty(propertyNameWithIndex, _itemLabel));
                    }
                    propertyNameWithIndex = "Comment_" + _i.ToString();
                    _ExpandedProperty.AddChildProperty(AddCommentProperty(propertyNameWithIndex, _itemLabel));
                }
            }
            // LAT and DAT drop-downs are only added for 1226 and go into the phase category.
            if (commandID == 1226)
            {
                AddNewProperty("LAT", "LAT_0", "LAT", typeof(DataTypeDropDownList), categoryPhase);
                AddNewProperty("DAT", "DAT_0", "DAT", typeof(DataTypeDropDownList), categoryPhase);
            }

            // The repeat-count text row is added once after all operands, for the same ID set that
            // received RepeatCountCheck_ children in the loop above.
            if (IsInstructionWithRepeatCount())
            {
                AddRepeatCountTextBoxProperty("NUMOFREPEAT_0", "NumOfRepeat");
            }
        }

        /// <summary>
        /// Returns the allocation text of operand 1 for the listed IDs and the value
        /// GlobalFunctions derives from operand 0 for every other ID.
        /// </summary>
        private string GetAllocationNumber()
        {
            string allocation = string.Empty;
            switch (commandID)
            {
                case 1017:
                case 1124:
                case 1125:
                case 1190:
                case 1191:
                case 1198:
                case 1200:
                case 1203:
                case 1204:
                case 1205:
                case 1206:
                case 1228:
                case 1229:
                case 1233:
                case 1249:
                    {
                        allocation = RungElement.GetOperand(CONST_ONE).AllocationNumber;
                        break;
                    }
                default:
                    {
                        allocation = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(CONST_ZERO));
                        break;
                    }
            }
            return allocation;
        }

        /// <summary>
        /// Runs when the Data Type or Delay Setting value changes; for the timer and counter
        /// families it swaps to the partner family (for example 1013 to 1016 become 1278 to 1281),
        /// and for 1169/1170 it keeps the same family; any other ID returns without changes.
        /// </summary>
        public override void HandleDataTypeChanged(string propertyValue)
        {
			IConfigurationManager configurationManager = ConfigurationManager.Instance;
            int[] InstructionItems = null;
            switch (commandID)
            {
                case 1013:
                case 1014:
                case 1015:
                case 1016:
                    {
                        // Reselecting the value already in selectedItem returns early, which stops
                        // a second toggle from flipping the instruction back.
                        if (selectedItem == propertyValue)
                            return;

                        InstructionItems = new int[] { 1278, 1279, 1280, 1281 };
                        break;
                    }
                case 1278:
                case 1279:
                case 1280:
                case 1281:
                    {
                        if (selectedItem == propertyValue)
                            return;

                        InstructionItems = new int[] { 1013, 1014, 1015, 1016 };
                        break;
                    }
                case 1017:
                case 1018:
                case 1019:
                    {
                        if (selectedItem == propertyValue)
                            return;

                        InstructionItems = new int[] { 1282, 1283, 1284 };
                        break;
                    }
                case 1282:
                case 1283:
                case 1284:
                    {
                        if (selectedItem == propertyValue)
                            return;

                        InstructionItems = new int[] { 1017, 1018, 1019 };
                        break;
                    }
                case 1169:
                case 1170:
                    {
                        if (selectedItem == propertyValue)
                            return;

                        InstructionItems = new int[] { 1169, 1170 };
                        break;
                    }
                default:
                    return;
            }
            
            // The Type drop-down is reloaded with the new family before the loop looks for the
            // matching instruction within it.
            SetDropDownInstructionItems(InstructionItems);
           
            // Worked example: commandID 1014 gives the list 1278 to 1281, and
            // ToggleTimerCounter(1014) is 1279, so Type becomes the first name from
            // GetInstructionName(1279) and commandID becomes 1279; for 1280 and 1281 the toggle of
            // the new ID (1015, 1016) is not in the list, so no further item matches.
            foreach (int item in InstructionItems)
            {
                ArrayList arrlist = configurationManager.GetInstructionName(item);
                // An item is only applied when the configuration returns at least one name for it;
                // otherwise Type and commandID stay as they were.
                if ((arrlist.Count > 0) && (item == ToggleTimerCounter(commandID)))
                {
                    mapPropertyValue["Type"] = arrlist[0].ToString();
                    commandID = item;
                }
            }
            // Recorded last, so the next call compares against the value just applied.
            selectedItem = propertyValue;
        }

        /// <summary>
        /// Shows an error box saying digits must be between 1 and 4, using the localized format
        /// text and title, and returns the formatted message.
        /// </summary>
        private string ShowErrorMSGForBIn(string messageText)
        {
            messageText = xmlResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}");
            int min = 1;
            int max = 4;
            messageText = string.Format(messageText, min, max);
            string title = xmlResourceManager.GetMLString("IDS_Error", "Error");
            MessageBox.Show(messageText, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return messageText;
        }

        /// <summary>
        /// Same message box as ShowErrorMSGForBIn with the upper bound 5 instead of 4.
        /// </summary>
        private string ShowErrorMSGForBCD(string messageText)
        {
            messageText = xmlResourceManager.GetMLString("IDS_OPERANDERROR_252", "Digits is out of range: Enter a value between {0} and {1}");
            int min = 1;
            int max = 5;
            messageText = string.Format(messageText, min, max);
            string title = xmlResourceManager.GetMLString("IDS_Error", "Error");
            MessageBox.Show(messageText, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return messageText;
        }

        /// <summary>
        /// Returns true when the numeric allocation value of the tag ends in decimal digit 0; for
        /// example 120 gives remainder 0 and true, 125 gives 5 and false.
        /// </summary>
        private bool CheckForPulsRampPwmLeastDigitAllocationForD1(TagOperand destinationTag)
        {
            int digit;
            Math.DivRem(GlobalFunctions.GetAllocationNumberValue(destinationTag.AllocationNumber), 10, out digit);
            return (digit == 0);
        }

        /// <summary>
        /// Returns the base flag canUpdatePropertySheetForComment unchanged.
        /// </summary>
        public override bool CanRefreshPropertySheetForComment()
        {
            return canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// True only for instruction 1207, an operand index other than 0, and PLC type
        /// EnumPLCTypes.NBRICK; CreateProperties and InitPropertySheetGroupDisplayData use it to
        /// treat that operand as a digits field.
        /// </summary>
        private bool ValidateForBCDLSInstruction(int index)
        {
            if ((1207 == commandID) && (index != 0) &&
                (GlobalFunctions.PLCType == EnumPLCTypes.NBRICK))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The Data Type row is filled when the sheet opens as a change of Type fills it.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            // The current instruction name is passed as the selected value, but
            // HandleInstructionNameChanged only branches on commandID.
            HandleInstructionNameChanged(instructionName);
        }

        /// <summary>
        /// Refills the data-type list only for 1169, 1170, 1192, 1209, 1210, 1215 and 1216; every
        /// other ID leaves the lists as they are.
        /// </summary>
        public override void HandleInstructionNameChanged(string selectedDataType)
        {            
            switch (commandID)
            {
                case 1169:
                case 1170:
                case 1192:
                case 1209:
                case 1210:
                case 1215:
                case 1216:
                    {
                        AddAndSelectDataTypeItem();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Gets the Data Type for the Counter, Timer InstructionName from the Device Name
        /// </summary>
        public override void AddAndSelectDataTypeItem()
        {
            // Clearing first means that every path below rebuilds ListOfDataTypes from scratch,
            // and an ID not handled by the first switch returns with the list empty.
            propertyInfo.ListOfDataTypes.Clear();
            bool showItem = false;
            EnumDataTypes selectedDataType = EnumDataTypes.NoDataType;

            // The first switch only picks the default text in selectedItem (and whether the delay
            // pair is shown); the second switch fills the lists and writes mapPropertyValue. For
            // 1097 and 1241 to 1243 the default is the allocation text of operand 0.
            switch (commandID)
            {
                case 1013:
                case 1014:
                case 1015:
                case 1016:
                    {
                        showItem = true;
                        selectedItem = onDelay;
                        break;
                    }
                case 1278:
                case 1279:
                case 1280:
                case 1281:
                    {
                        showItem = true;
                        selectedItem = offDelay;
                        break;
                    }
                case 1017:
                case 1018:
                case 1019:
                case 1169:
                case 1170:
                case 1192:
                case 1209:
                case 1210:
                case 1215:
                case 1216:
                case 1219:
                case 1277:
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                    {
                        selectedItem = dataWord;
                        break;
                    }
                case 1207:
                case 1282:
                case 1283:
                case 1284:
                    {
                        selectedItem = dataDouble;
                        break;
                    }
                case 1254:
                case 1255:
                case 1256:
                case 1257:
                case 1258:
                case 1259:
                case 1260:
                case 1261:
                case 1262:
                case 1263:
                case 1264:
                    {
                        selectedItem = dataFloat;
                        break;
                    }
                case 1097:
                case 1241:
                case 1242:
                case 1243:
                    {
                        selectedItem = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(CONST_ZERO));
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
            // Only the timer families set showItem, so only they get the On/Off Delay pair with
            // their own default selected.
            if (showItem)
            {
                propertyInfo.ListOfDataTypes.Add(onDelay);
                propertyInfo.ListOfDataTypes.Add(offDelay);
                mapPropertyValue["DataType"] = selectedItem;
            }

            // The counter families get Word and Double, 1215/1216 only Word, and the float group
            // only Float; each writes selectedItem as the current "DataType".
            switch (commandID)
            {
                case 1017:
                case 1018:
                case 1019:
                case 1282:
                case 1283:
                case 1284:
                    {
                        propertyInfo.ListOfDataTypes.Add(dataWord);
                        propertyInfo.ListOfDataTypes.Add(dataDouble);
                       
                        mapPropertyValue["DataType"] = selectedItem;
                        break;
                    }
                case 1215:
                case 1216:
                    {
                        propertyInfo.ListOfDataTypes.Add(dataWord);
                        mapPropertyValue["DataType"] = selectedItem;
                        break;
                    }
                case 1254:
                case 1255:
                case 1256:
                case 1257:
                case 1258:
                case 1259:
                case 1260:
                case 1261:
                case 1262:
                case 1263:
                case 1264:
                    {
                        propertyInfo.ListOfDataTypes.Add(dataFloat);
                        mapPropertyValue["DataType"] = selectedItem;
                        break;
                    }
                case 1097:
                case 1169:
                case 1170:
                case 1192:
                case 1209:
                case 1210:
                case 1219:
                case 1277:
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                    {
                        // A temporary ComboBox lets HelperFunctions.FillDataTypes produce the list
                        // for this commandID, and its items are copied into ListOfDataTypes as
                        // text.
                        ComboBox dataTypeCB = new ComboBox();
                        HelperFunctions.FillDataTypes(dataTypeCB, commandID);

                        foreach (object dataTypeItem in dataTypeCB.Items)
                        {
                            propertyInfo.ListOfDataTypes.Add(dataTypeItem.ToString());
                        }
                        selectedDataType = HelperFunctions.GetDataType(RungElement.GetDataTypeSymbol());
                        EnumDataTypes dataType = GetSelectedDataType(selectedDataType, dataTypeCB);
                        // GetSelectedDataType checks the rung's data-type symbol against the
                        // filled items; if it returns a different type the selection is left blank
                        // rather than showing a type this instruction does not list.
                        if (selectedDataType != dataType)
                        {
                            mapPropertyValue["DataType"] = string.Empty;
                            break;
                        }
                        else
                        {
                            mapPropertyValue["DataType"] = HelperFunctions.SelectDataType(dataType);
                        }
                        break;
                    }
                case 1241:
                case 1242:
                case 1243:
                    {
                        // Output choices for 1241 to 1243 are filled only when the PLC type is
                        // neither IsFC4ABrick nor IsFC5ABrick and the current PLC is not the one
                        // named in the check; in those cases ListOfRepeatResult and OperationType
                        // are left untouched.
                        if (!GlobalFunctions.IsFC4ABrick(GlobalFunctions.PLCType)
                            && !GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType)
                            && GlobalFunctions.CurrentPLC != "OpenNet")
                        {
                            propertyInfo.ListOfRepeatResult.Clear();
                            ComboBox repeateResultCB = new ComboBox();
                            HelperFunctions.FillOutputs(repeateResultCB, commandID, true);
                            foreach (object outputItem in repeateResultCB.Items)
                            {
                                propertyInfo.ListOfRepeatResult.Add(outputItem.ToString());
                            }
                            // Operand 0's allocation text is parsed as a 1-based index into the
                            // outputs, e.g. "2" selects Items[1]; an index beyond the item count
                            // leaves OperationType blank.
                            int operandIndex = System.Int32.Parse(RungElement.GetOperand(CONST_ZERO).AllocationNumber);
                            if (operandIndex <= repeateResultCB.Items.Count)
                            {
                                mapPropertyValue["OperationType"] = repeateResultCB.Items[operandIndex - 1].ToString();
                            }
                            else
                            {
                                mapPropertyValue["OperationType"] = string.Empty;
                            }
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Fills both drop-downs of instruction 1253 from the first and last characters of operand
        /// 0's allocation text; the Convert To list goes into ListOfRepeatResult because that row
        /// was created as a RepeatResultDropDown.
        /// </summary>
        public void AddAndSelectDataTypeForCVDT()
        {
            string operand = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(CONST_ZERO));
            propertyInfo.ListOfDataTypes.Clear();
            ComboBox dataTypeCB = new ComboBox();
            HelperFunctions.FillDataTypes(dataTypeCB, commandID);

            foreach (object dataTypeItem in dataTypeCB.Items)
            {
                propertyInfo.ListOfDataTypes.Add(dataTypeItem.ToString());
            }
            // The first character picks the source type through GetDataType; for an allocation
            // text beginning with 'I' and ending with 'L', From resolves to Integer and To to
            // Long.
            EnumDataTypes selectedDataType = GetDataType(operand[CONST_ZERO]);
            EnumDataTypes dataType = GetSelectedDataType(selectedDataType, dataTypeCB);
            if (selectedDataType != dataType)
            {
                mapPropertyValue[ConvertFrom] = string.Empty;
            }
            else
            {
                mapPropertyValue[ConvertFrom] = HelperFunctions.SelectDataType(dataType);
            }

            // The combo box is cleared before the second fill so that the Convert To list is not
            // the Convert From items doubled.
            propertyInfo.ListOfRepeatResult.Clear();
            dataTypeCB.Items.Clear();
            HelperFunctions.FillDataTypes(dataTypeCB, commandID);

            foreach (object dataTypeItem in dataTypeCB.Items)
            {
                propertyInfo.ListOfRepeatResult.Add(dataTypeItem.ToString());
            }
            // A last character outside W, I, D, L and F maps to NoDataType, and in that case the
            // GetSelectedDataType comparison decides whether ConvertTo is left blank.
            selectedDataType = GetDataType(operand[operand.Length - 1]);
            dataType = GetSelectedDataType(selectedDataType, dataTypeCB);
            if (selectedDataType != dataType)
            {
                mapPropertyValue[ConvertTo] = string.Empty;
            }
            else
            {
                mapPropertyValue[ConvertTo] = HelperFunctions.SelectDataType(dataType);
            }
        }
        /// <summary>
        /// Called on every grid edit: it rebuilds the 1217 Bits row, handles repeat-count
        /// checkboxes, and checks Digits-category entries.
        /// </summary>
        public override void HandlePropertyValueChanged(PropertySpecEventArgs e)
        { 
            // The Bits row is removed for every instruction and only added back for 1217, so it is
            // shown only for that ID after any edit.
            propertyInfo.Properties.Remove("IntegerInput");

            switch (commandID)
            {
                case 1218:
                    {
                        base.CanRefresAllProerties = true;
                        break;
                    }
                // The Bits value is reset from operand 0's allocation, and CanRefresAllProerties
                // asks the base to redraw all rows so that the re-added row appears.
                case 1217:
                    {
                        AddProperty("IntegerInput", "BITS_0", "Bits", typeof(TextBoxControl));
                        mapPropertyValue["IntegerInput"] = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(CONST_ZERO));
                        base.CanRefresAllProerties = true;
                        break;
                    }

            }
            // Only RepeatCountCheck_ rows of instructions that have a repeat count are stored and
            // passed on; the stored value is then read by EnableDisableRepeatCountCheck.
            if (IsInstructionWithRepeatCount() && e.Property.Name.StartsWith("RepeatCountCheck_"))
            {
                mapPropertyValue[e.Property.Name] = e.Value;
                EnableDisableRepeatCountCheck(e.Property.Name, Convert.ToBoolean(e.Value));
            }

            // In the Digits category a value that parses as a double is kept as its text; anything
            // else is replaced by the stored "Value" entry, which undoes the edit.
            if (e.Property.Category == "Digits")     
            {
                string value = e.Value.ToString();
                double result=0;
                if (double.TryParse(value, out result))
                {
                    e.Value = value;
                }
                else
                {
                    e.Value = mapPropertyValue["Value"];
                }
            }
        }

        /// <summary>
        /// Needs mapPropertyValue to hold DeviceAddress_ for the current PropertyNumber and both
        /// RepeatCountCheck_0 and RepeatCountCheck_1; the propertyName argument is not read.
        /// </summary>
        public override void EnableDisableRepeatCountCheck(string propertyName, bool cValue)
        {
            // A repeat checkbox cannot stay checked for an operand without a device address, so
            // both the control text and the stored value are forced to false.
            if (string.IsNullOrEmpty(mapPropertyValue["DeviceAddress_" + this.PropertyNumber.ToString()].ToString()))
            {
                SetRepeatCountCheckControlText(this.PropertyNumber, "False");
                mapPropertyValue["RepeatCountCheck_" + this.PropertyNumber.ToString()] = false;
            }

            // The repeat-count text stays editable while at least one operand's repeat is checked,
            // and becomes read-only once both are cleared.
            bool isChecked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
            bool isChecked2 = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]);
            if (isChecked || isChecked2)
            {
                SetPropertiesReadOnly(false, "RepeatCountText");
            }
            else
            {
                SetPropertiesReadOnly(true, "RepeatCountText");

            }
            this.CanRefresAllProerties = true;
        }
        #endregion



        #region private methods

        /// <summary>
        /// Maps each timer or counter ID to its partner in the other family and back, e.g. 1013 to
        /// 1278 and 1278 to 1013; any other ID is returned unchanged, which HandleDataTypeChanged
        /// relies on for 1169/1170.
        /// </summary>
        private int ToggleTimerCounter(int timerCounter)
        {
            switch (timerCounter)
            {
                case 1014:
                    return 1279;
                case 1013:
                    return 1278;
                case 1015:
                    return 1280;
                case 1016:
                    return 1281;
                case 1279:
                    return 1014;
                case 1278:
                    return 1013;
                case 1280:
                    return 1015;
                case 1281:
                    return 1016;
                case 1017:
                    return 1282;
                case 1018:
                    return 1283;
                case 1019:
                    return 1284;
                case 1282:
                    return 1017;
                case 1283:
                    return 1018;
                case 1284:
                    return 1019;
                default:
                    return timerCounter;
            }
        }

        /// <summary>
        /// True only for the eight timer IDs, and only when the current PLC is not the one named in
        /// the check and the PLC type is not FC4A; CreateProperties adds the Delay Setting row
        /// based on this.
        /// </summary>
        private bool IsInstructionsWithDelaySettings()
        {
            if (GlobalFunctions.CurrentPLC != "OpenNet")
            {
                if (!GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
                {
                    if (1013 == commandID ||
                        1014 == commandID ||
                        1015 == commandID ||
                        1016 == commandID ||
                        1278 == commandID ||
                        1279 == commandID ||
                        1280 == commandID ||
                        1281 == commandID)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The IDs listed here get RepeatCountCheck_ children and the repeat-count row, and they
        /// are the only ones for which HandlePropertyValueChanged and MapOperandsToPropertySheet
        /// treat repeat checkboxes.
        /// </summary>
        private bool IsInstructionWithRepeatCount()
        {
            switch (commandID)
            {
                case 1097:
                case 1169:
                case 1170:
                case 1253:
                case 1277: 
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// The first group gets a Data Type row only when the PLC is not the one named in the check
        /// and not FC4A; the second switch applies on any PLC, with 1207 limited to
        /// EnumPLCTypes.NBRICK.
        /// </summary>
        private bool IsInstructionWithDataType()
        {
            if (GlobalFunctions.CurrentPLC != "OpenNet")
            {
                if (!GlobalFunctions.IsFC4A(GlobalFunctions.PLCType))
                {
                    switch (commandID)
                    {
                        case 1017:
                        case 1018:
                        case 1019:
                        case 1097:
                        case 1254:
                        case 1255:
                        case 1256:
                        case 1257:
                        case 1258:
                        case 1259:
                        case 1260:
                        case 1261:
                        case 1262:
                        case 1263:
                        case 1264:
                        case 1277:
                        case 1282:
                        case 1283:
                        case 1284:
                        case 1285:
                        case 1286:
                        case 1287:
                        case 1288:
                        case 1289:
                        case 1290:
                            {
                                return true;
                            }
                    }
                }
            }
            // Reached either because the PLC condition failed or because the ID was not in the
            // first group.
            switch (commandID)
            {
                case 1169:
                case 1170:
                case 1192:
                case 1209:
                case 1210:
                case 1215:
                case 1216:
                case 1219:
                    {
                        return true;
                    }
                case 1207:
                    {
                        if (GlobalFunctions.PLCType == EnumPLCTypes.NBRICK)
                        {
                            return true;
                        }
                        break;
                    }
            }
            return false;
        }

        /// <summary>
        /// True only for 1241, 1242 and 1243, which are the IDs whose Output row
        /// AddAndSelectDataTypeItem fills.
        /// </summary>
        private bool IsInstructionsWithOutput()
        {
            switch (commandID)
            {
                case 1241:
                case 1242:
                case 1243:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// True for the counter families and for 1285 to 1290; the two lists match the cases here
        /// and nothing else.
        /// </summary>
        private bool IsCounterAndLCInstruction()
        {
            switch (commandID)
            {
                case 1017:
                case 1018:
                case 1019:
                case 1282:
                case 1283:
                case 1284:
                case 1285:
                case 1286:
                case 1287:
                case 1288:
                case 1289:
                case 1290:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// This method is used to get the operands before opening the PSH
        /// </summary>
        private void MapOperandsToPropertySheet(bool hasError, out OperandStruct a_OperandStruct, 
            out CheckBoxX chkSource1Repeat, out CheckBoxX chkSource2Repeat)
        {
            // Previous symbol references of this sheet are dropped from the symbol table before
            // symbolRefSource is cleared and given a fresh empty operand struct for this
            // commandID.
            a_OperandStruct = new OperandStruct();
            HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
            symbolRefSource.Clear();
            HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
            chkSource1Repeat = new CheckBoxX();
            chkSource2Repeat = new CheckBoxX();

            // The checkbox controls are fetched from the grid and set from the stored values; for
            // other instructions they stay as the new unattached controls created above.
            if (IsInstructionWithRepeatCount())
            {
                chkSource1Repeat =
                    (CheckBoxX)GetControlForName(CONST_ZERO, "RepeatCountCheck_0");
                chkSource2Repeat =
                    (CheckBoxX)GetControlForName(CONST_ONE, "RepeatCountCheck_1");
                
                chkSource1Repeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_0"]);
                chkSource2Repeat.Checked = Convert.ToBoolean(mapPropertyValue["RepeatCountCheck_1"]);
            }


            // For 1226 the operand is the Digits text followed by the Value text, e.g. Digits
            // "ABC" and Value "5" give "ABC5"; it is registered with the tag manager and appended
            // to symbolRefSource.
            if (commandID == 1226 && !hasError)
            {
                string generatedDigit = mapPropertyValue["Digits"].ToString();
                generatedDigit += mapPropertyValue["Value"].ToString();

                // The field type is File only when the Digits text equals the name of
                // EnumOperandFieldType.File, otherwise Special; the same test is repeated for
                // AddNewSymbol.
                a_OperandStruct.EnumOperandFieldType = mapPropertyValue["Digits"].ToString() == EnumOperandFieldType.File.ToString() ?
                                                        EnumOperandFieldType.File : EnumOperandFieldType.Special;

                tagManager.AddNewSymbol(-1, generatedDigit, string.Empty, generatedDigit, true, 1,
                                        mapPropertyValue["Digits"].ToString() == EnumOperandFieldType.File.ToString() ?
                                        EnumOperandFieldType.File : EnumOperandFieldType.Special);

                a_OperandStruct.AllocationNumber = generatedDigit;
                symbolRefSource.Add(a_OperandStruct);
            }

            // For 1217 the Bits value is registered as a constant operand and added first, which
            // is why incrementCount becomes 2 for it and 1 for every other instruction.
            if (commandID == 1217)
            {
                a_OperandStruct.EnumOperandFieldType = EnumOperandFieldType.Constant;

                tagManager.AddNewSymbol(-1, mapPropertyValue["IntegerInput"].ToString(), 
                    string.Empty, mapPropertyValue["IntegerInput"].ToString(), false, 1,
                    a_OperandStruct.EnumOperandFieldType);

               
                a_OperandStruct.AllocationNumber = mapPropertyValue["IntegerInput"].ToString();
                symbolRefSource.Add(a_OperandStruct);
                incrementCount = CONST_TWO;
            }
            else
            {
                incrementCount = CONST_ONE;
            }


            // 1218 gets an extra empty-field operand holding "1" at the end of symbolRefSource.
            if (commandID == 1218)
            {
                symbolRefSource.Add(new OperandStruct(EnumOperandFieldType.EmptyField, false, "1"));
                
            }
        }

        /// <summary>
        /// Builds a blank operand whose type is Constant for numeric input and NUMBER otherwise;
        /// RepeatFlag is only assigned when true, so a false flag keeps the struct's default.
        /// </summary>
        private OperandStruct FillOperand(bool a_isNumeric, bool RepeatFlag)
        {
            OperandStruct operandStruct = new OperandStruct();
            if (RepeatFlag)
                operandStruct.RepeatFlag = RepeatFlag;

            if (a_isNumeric)
            {
                operandStruct.EnumOperandFieldType = EnumOperandFieldType.Constant;
            }
            else
            {
                operandStruct.EnumOperandFieldType = EnumOperandFieldType.NUMBER;
            }
            return operandStruct;
        }

        /// <summary>
        /// Gets the Datatype object based on the datatype entered (D, W, F, I, L).
        /// </summary>
        /// <param name="chData">Data type entered.</param>
        /// <returns> Datatype object.</returns>
        private EnumDataTypes GetDataType(char chData)
        {
            // Any character other than W, I, D, L or F, including lower case, yields NoDataType.
            EnumDataTypes Command = EnumDataTypes.NoDataType;
            switch (chData)
            {
                case 'W':
                    Command = EnumDataTypes.HEXW;
                    break;
                case 'I':
                    Command = EnumDataTypes.Integer;
                    break;
                case 'D':
                    Command = EnumDataTypes.Double;
                    break;
                case 'L':
                    Command = EnumDataTypes.Long;
                    break;
                case 'F':
                    Command = EnumDataTypes.Float;
                    break;
                default:
                    break;
            }
            return Command;
        }
        #endregion

    }
}

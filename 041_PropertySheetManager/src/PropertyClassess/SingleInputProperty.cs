/*
 * Builds the property grid for single-operand ladder instructions and writes the user's choices
 * back as operands, choosing category labels, property counts, drop-down instruction lists and
 * grid rows from commandID and the current PLC type. InitPropertySheetGroupDisplayData and
 * SetPropertyCount fill mapCategory and totalProperties, which CreateProperties then reads for
 * labels and loop bounds. SetPropertyDefValuesAndControls loads current operand values into
 * mapPropertyValue and mapColControls, and UpdateAddRungElement reads those back.
 * UpdateAddRungElement follows one of three paths: an HSCRF/FRQRF group number, an EI/DI interrupt
 * bit mask, or a tag/device operand with optional data type and bit count. Each path validates the
 * input, registers symbols and passes an ordered operand list to GetSymbolRef.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using PropertySheetManager.Control;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using DialogManager.ValidateInstruction;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.ConfigurationManagement;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using XMLResourceManager = WindLDR.Globals.ResourceManagement.XMLResourceManager;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager.Controls;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Single Input Property Sheet
    /// </summary>
    public class SingleInputProperty : LDRPropertySheetBase
    {
        /// <summary>
        /// Category count passed to the base constructor.
        /// </summary>
        private const int SINGLE_INPUT_INST_CATEGORIES = 1;
        /// <summary>
        /// Key under which the per-instruction settings label is stored in mapCategory;
        /// CreateProperties reads the same key (0) when it builds the parent tag row.
        /// </summary>
        private const int SETTING_CATEGORY = 0;
        /// <summary>
        /// Passed to SetCategoryDisplayOrder together with the two category names that follow it.
        /// </summary>
        private const int COMMON_CATEGORIES = 2;

        /// <summary>
        /// Command IDs compared with commandID throughout this class; an ID not listed here falls
        /// into the default branches, which give four properties and no drop-down list.
        /// </summary>
        private const int CMD_OUT = 1005;
        private const int CMD_OUTB = 1006;
        private const int CMD_PD = 1007;
        private const int CMD_NPD = 1008;
        private const int CMD_IS = 1009;
        private const int CMD_ISN = 1010;
        private const int CMD_NFF = 1124;
        private const int CMD_FBCD = 1125;
        private const int CMD_ADIFF = 1190;
        private const int CMD_SUBFF = 1191;
        private const int CMD_ADIFFU = 1198;
        private const int CMD_SDEC = 1200;
        private const int CMD_ASR = 1203;
        private const int CMD_ASL = 1204;
        private const int CMD_ROL_FT1A = 1205;
        private const int CMD_ROR_FT1A = 1206;
        private const int CMD_INTERRUPT_INPUT = 1228;
        private const int CMD_INTERRUPT_INPUT_FT1AS = 1229;
        private const int CMD_ULTEMPRD = 1231;
        private const int CMD_FDIVQ = 1233;
        private const int CMD_EI = 1234;
        private const int CMD_DI = 1235;
        private const int CMD_DDEC = 1249;
        private const int CMD_HSCRF = 1250;
        private const int CMD_FRQRF = 1275;

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleInputProperty" /> class.
        /// To create the Single Input property sheet object
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="tagManagerProvider">The tag manager provider.</param>
        /// <param name="symbolTable">The symbol table.</param>
        public SingleInputProperty(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable, SINGLE_INPUT_INST_CATEGORIES)
        {
        }

        /// <summary>
        /// Initialize the category group display values
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            // Every instruction for which IsParentRequired is true gets a label here. Other
            // instructions leave mapCategory without key 0, and CreateProperties then uses the
            // Device label instead.
            switch (commandID)
            {
                case CMD_NFF:
                case CMD_FBCD:
                case CMD_ASR:
                case CMD_ASL:
                case CMD_ROL_FT1A:
                case CMD_ROR_FT1A:
                case CMD_INTERRUPT_INPUT:
                case CMD_INTERRUPT_INPUT_FT1AS:
                case CMD_FDIVQ:
                    // The first argument is the resource key and the second is the text passed
                    // with it.
                    mapCategory.Add(SETTING_CATEGORY, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    break;

                case CMD_SDEC:
                case CMD_DDEC:
                    mapCategory.Add(SETTING_CATEGORY, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;

                case CMD_ADIFF:
                case CMD_SUBFF:
                case CMD_ADIFFU:
                    mapCategory.Add(SETTING_CATEGORY, XMLResourceManager.Default.GetMLString("SD_0", "S/D"));
                    break;
            }
        }

        /// <summary>
        /// Set the total number of properties available.
        /// </summary>
        public override void SetPropertyCount()
        {
            // totalProperties sets the EI/DI loop bounds in CreateProperties and
            // SetPropertyDefValuesAndControls, which run i up to totalProperties - 1. For example,
            // 8 gives inputs I2 to I7, and 6 gives I2 to I5.
            switch (commandID)
            {
                case CMD_HSCRF:
                case CMD_FRQRF:
                    totalProperties = 2;
                    break;

                case CMD_ADIFF:
                case CMD_SUBFF:
                case CMD_ADIFFU:
                case CMD_ASR:
                case CMD_ASL:
                case CMD_ROL_FT1A:
                case CMD_ROR_FT1A:
                case CMD_EI:
                case CMD_DI:
                    // The checks run in order, so a PLC type that satisfies the first one gets 8
                    // even if it also counts as a display type.
                    if (IsFT1AController_ExceptFT1A_12())
                    {
                        totalProperties = 8;
                    }
                    else if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    {
                        totalProperties = 7;
                    }
                    else
                    {
                        totalProperties = 6;
                    }
                    break;

                case CMD_NFF:
                case CMD_FBCD:
                    totalProperties = 6;
                    break;

                case CMD_SDEC:
                case CMD_INTERRUPT_INPUT:
                case CMD_INTERRUPT_INPUT_FT1AS:
                case CMD_FDIVQ:
                case CMD_DDEC:
                    totalProperties = 5;
                    break;

                default:
                    totalProperties = 4;
                    break;
            }
        }

        /// <summary>
        /// override this function to set the drop down list items for this property.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            // Each group lists the sibling instructions that the instruction type selector offers
            // for switching. A commandID outside these cases gets no drop-down items.
            switch (commandID)
            {
                case CMD_OUT:
                case CMD_OUTB:
                    SetDropDownInstructionItems(new[] { CMD_OUT, CMD_OUTB });
                    break;

                case CMD_PD:
                case CMD_NPD:
                case CMD_IS:
                case CMD_ISN:
                    SetDropDownInstructionItems(new[] { CMD_PD, CMD_NPD, CMD_IS, CMD_ISN });
                    break;

                case CMD_NFF:
                case CMD_FBCD:
                    SetDropDownInstructionItems(new[] { CMD_NFF, CMD_FBCD });
                    break;

                case CMD_ADIFF:
                case CMD_SUBFF:
                case CMD_ADIFFU:
                    // Exact equality with EnumPLCTypes.FT1A, so every other PLC type is offered
                    // only ADIFF and SUBFF.
                    if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A)
                    {
                        SetDropDownInstructionItems(new[]
                        {
                            CMD_ADIFF,
                            CMD_SUBFF,
                            CMD_ADIFFU
                        });
                    }
                    else
                    {
                        SetDropDownInstructionItems(new[] { CMD_ADIFF, CMD_SUBFF });
                    }
                    break;

                case CMD_FDIVQ:
                    SetDropDownInstructionItems(new[] { CMD_FDIVQ });
                    break;

                case CMD_ULTEMPRD:
                    SetDropDownInstructionItems(new[] { CMD_ULTEMPRD });
                    break;

                case CMD_INTERRUPT_INPUT:
                case CMD_INTERRUPT_INPUT_FT1AS:
                    SetDropDownInstructionItems(new[] { CMD_INTERRUPT_INPUT, CMD_INTERRUPT_INPUT_FT1AS });
                    break;

                case CMD_DDEC:
                    SetDropDownInstructionItems(new[] { CMD_DDEC });
                    break;

                case CMD_ASR:
                case CMD_ASL:
                case CMD_ROL_FT1A:
                case CMD_ROR_FT1A:
                    // Only EnumPLCTypes.FT1A exactly adds the two rotate instructions; the list
                    // order puts ASL before ASR.
                    if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A)
                    {
                        SetDropDownInstructionItems(new[]
                        {
                            CMD_ASL,
                            CMD_ASR,
                            CMD_ROL_FT1A,
                            CMD_ROR_FT1A
                        });
                    }
                    else
                    {
                        SetDropDownInstructionItems(new[] { CMD_ASL, CMD_ASR });
                    }
                    break;

                case CMD_HSCRF:
                case CMD_FRQRF:
                    // This branch uses GlobalFunctions.IsFT1A rather than the exact equality used
                    // above. When IsFT1A is true, FRQRF is dropped from the list.
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        SetDropDownInstructionItems(new[] { CMD_HSCRF });
                    }
                    else
                    {
                        SetDropDownInstructionItems(new[] { CMD_HSCRF, CMD_FRQRF });
                    }
                    break;

                case CMD_EI:
                case CMD_DI:
                    SetDropDownInstructionItems(new[] { CMD_EI, CMD_DI });
                    break;

                case CMD_SDEC:
                    SetDropDownInstructionItems(new[] { CMD_SDEC });
                    break;
            }
        }

        /// <summary>
        /// This function will add a new property and its value to be displayed in the property sheet
        /// </summary>
        public override void CreateProperties()
        {
            string propertyName;

            // Default order for the grid; the HSCRF/FRQRF branch below replaces it with the device
            // setting category.
            SetCategoryDisplayOrder(COMMON_CATEGORIES,
                new List<string>
                {
                    categoryBasicSetting,
                    categoryInterrupt
                });

            AddInstTypeProperty();

            // A data type selector and a number format selector are never both added; the number
            // format appears only when CanAddDataTypeProperty is false.
            if (CanAddDataTypeProperty())
            {
                AddProperty("DataType", "DATATYPE_1", "Data Type", typeof(DataTypeDropDownList));
            }
            else if (IsNumberFormat())
            {
                AddProperty("FormatNumber", "IDS_FORMAT_NUMBER_01", "Format Number",
                    typeof(RepeatResultDropDown));
            }

            // HSCRF/FRQRF have a single S1 drop-down whose group items are filled later by
            // AddAndSelectGroupItem.
            if (IsHSCRFandFRQRFInstruction())
            {
                SetCategoryDisplayOrder(COMMON_CATEGORIES,
                    new List<string>
                    {
                        categoryBasicSetting,
                        catetgoryDeviceSetting
                    });
                propertyInfo.Properties.Add(AddProperty("S1",
                    catetgoryDeviceSetting, "S1_0",
                    "S1", typeof(RepeatResultDropDown)));
            }
            else if (IsEIandDIInstruction())
            {
                // On FT1A types the property name keeps the loop index, but the label key is taken
                // from the table below. For example, i = 3 creates "INTERRUPT INPUT I3_0" labelled
                // by key "INTERRUPT_INPUT I2_0_FT1A". The property names must match the keys read
                // in SetPropertyDefValuesAndControls and UpdateAddRungElement.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    // Display types start at I3, so no I2 property exists for them;
                    // UpdateAddRungElement's display branch never reads I2 either.
                    for (var i = GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType) ? 3 : 2; i <= totalProperties - 1; i++)
                    {
                        propertyName = "INTERRUPT INPUT I" + i + "_0";
                        var intName = string.Empty;
                        switch (i)
                        {
                            // Index 2 always uses the fixed key "INTERRUPT_INPUT I0_0_FT1A".
                            case 2:
                                intName = "INTERRUPT_INPUT I0_0_FT1A";
                                propertyInfo.Properties.Add(AddProperty(propertyName, typeof(bool), categoryInterrupt, intName));
                                break;

                            case 3:
                                intName = "INTERRUPT_INPUT I" + (i - 1) + "_0_FT1A";
                                propertyInfo.Properties.Add(AddProperty(propertyName, typeof(bool), categoryInterrupt, intName));
                                break;

                            case 4:
                                intName = "INTERRUPT_INPUT I" + (i - 1) + "_0_FT1A";
                                propertyInfo.Properties.Add(AddProperty(propertyName, typeof(bool), categoryInterrupt, intName));
                                break;

                            // Only FT1A_X12 shifts the label index down by one and uses the
                            // _DISPLAY key; for example, i = 5 gives "INTERRUPT_INPUT
                            // I4_0_FT1A_DISPLAY".
                            case 5:
                                if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_X12))
                                {
                                    intName =
                                        "INTERRUPT_INPUT I" + (i - 1) + "_0_FT1A_DISPLAY";
                                }
                                else
                                {
                                    intName = "INTERRUPT_INPUT I" + i + "_0_FT1A";
                                }
                                propertyInfo.Properties.Add(AddProperty(propertyName, typeof(bool), categoryInterrupt, intName));
                                break;

                            case 6:
                                if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_X12))
                                {
                                    intName =
                                        "INTERRUPT_INPUT I" + (i - 1) + "_0_FT1A_DISPLAY";
                                }
                                else
                                {
                                    intName = "INTERRUPT_INPUT I" + i + "_0_FT1A";
                                }
                                propertyInfo.Properties.Add(AddProperty(propertyName, typeof(bool), categoryInterrupt, intName));
                                break;

                            // For FT1A_X12 the index is shifted as in cases 5 and 6 but keeps the
                            // plain _FT1A suffix.
                            case 7:

                                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FT1A_X12))
                                    {
                                        intName =
                                            "INTERRUPT_INPUT I" + (i - 1) + "_0_FT1A";
                                    }
                                    else
                                    {
                                        intName = "INTERRUPT_INPUT I" + i + "_0_FT1A";
                                    }
                                propertyInfo.Properties.Add(AddProperty(propertyName, typeof(bool), categoryInterrupt, intName));
                                break;
                        }
                    }
                }
                else
                {
                    // On other PLC types the property name and label key use the same index. With
                    // totalProperties = 6 this creates I2 to I5.
                    for (var i = 2; i <= totalProperties - 1; i++)
                    {
                        propertyName = "INTERRUPT INPUT I" + i + "_0";
                        propertyInfo.Properties.Add(AddProperty(propertyName, typeof(bool), categoryInterrupt,
                            "INTERRUPT_INPUT I" + i + "_0"));
                    }
                }

                // The timer interrupt row is always added after the input rows for EI/DI, and its
                // key holds bit 4 of the mask.
                propertyName = "TIMER INTERRUPT_0";
                propertyInfo.Properties.Add(AddProperty(propertyName, typeof(bool), categoryInterrupt,
                    "TIMER_0"));
            }
            else
            {
                // There is a single operand row, so every name ends in _0. UpdateAddRungElement
                // looks up TagName_0, DeviceAddress_0 and Comment_0 by those exact names.
                var i = 0;
                if (IsParentRequired())
                {
                    string label;
                    // Reads the label stored under SETTING_CATEGORY; label stays null if no entry
                    // exists.
                    mapCategory.TryGetValue(i, out label);
                    var finalExpProperty = new LDRExpandedProperty(propertyInfo);
                    propertyName = "TagName_" + i;
                    // The tag name is the expandable parent, with the device address and comment
                    // added as its children.
                    var tagNameProperty = AddTagNameAsParentProperty(propertyName, label, finalExpProperty,typeof(LDRTextBoxWithButton),
                        catetgoryDeviceSetting);
                    finalExpProperty.AddParentProperty(tagNameProperty);
                    propertyName = "DeviceAddress_" + i;
                    finalExpProperty.AddChildProperty(AddDeviceAddressProperty(propertyName, label));

                    propertyName = "Comment_" + i;
                    finalExpProperty.AddChildProperty(AddCommentProperty(propertyName, label));
                }
                else
                {
                    var finalExpProperty = new LDRExpandedProperty(propertyInfo);
                    propertyName = "TagName_" + i;
                    var tagNameProperty = AddTagNameAsParentProperty(propertyName, Device, finalExpProperty,
                        typeof(LDRTextBoxWithButton),
                        catetgoryDeviceSetting);
                    finalExpProperty.AddParentProperty(tagNameProperty);
                    propertyName = "DeviceAddress_" + i;
                    finalExpProperty.AddChildProperty(AddDeviceAddressProperty(propertyName, Device));

                    propertyName = "Comment_" + i;
                    // Only CMD_ULTEMPRD passes true as the third argument of AddCommentProperty.
                    if (commandID == CMD_ULTEMPRD)
                    {
                        finalExpProperty.AddChildProperty(AddCommentProperty(propertyName, Device, true));
                    }
                    else
                    {
                        finalExpProperty.AddChildProperty(AddCommentProperty(propertyName, Device));
                    }
                }
            }

            // The bit count row is added only for the four shift/rotate instructions.
            if(CanAddBitNumbers())
            {
                AddBitCountTextBoxProperty();
            }
        }


        /// <summary>
        /// Set the properties default values
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string propertyName;
            var strAllocNum = string.Empty;

            // Both checks run independently here, while CreateProperties adds only one of the two
            // selectors.
            if (CanAddDataTypeProperty())
            {
                AddAndSelectDataTypeItem();
            }
            if (IsNumberFormat())
            {
                AddAndSelectNumberFormat();
            }
            if (IsHSCRFandFRQRFInstruction())
            {
                AddAndSelectGroupItem();
            }
            else if (IsEIandDIInstruction())
            {
                var allocationNumber = 0;
                // The mask is stored in decimal. int.Parse reads it, Convert.ToString(...,2)
                // produces its binary digits, and Convert.ToInt32 reads those digits back as a
                // decimal number: "5" becomes "101" and then 101. An empty value leaves 0, so
                // every box is unchecked. A mask of 1024 or more has 11 binary digits, which
                // overflows Int32 and throws.
                if (!RungElement.GetOperand(1).AllocationNumber.Equals(string.Empty))
                {
                    allocationNumber = Convert.ToInt32(Convert.ToString(int.Parse(RungElement.GetOperand(1).AllocationNumber),2));
                }

                var arrayData = new bool[allocationNumber.ToString("00000").Length];
                // ToString("00000") pads to at least five digits, for example 101 becomes "00101".
                // Reversing puts the least significant bit at index 0: [T,F,T,F,F].
                arrayData = GetBoolArrayOfBinaryData(allocationNumber.ToString("00000"));
                Array.Reverse(arrayData);
                // Index i - 2 maps I2 to bit 0 and I5 to bit 3. Display types start at I3, so bit
                // 0 is not shown for them.
                for (var i = GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType) ? 3 : 2; i <= 5; i++)
                {
                    mapPropertyValue["INTERRUPT INPUT I" + i + "_0"] = arrayData[i - 2];
                }

                // Bit 4 of the mask is the timer interrupt, matching the << 4 in
                // UpdateAddRungElement.
                mapPropertyValue["TIMER INTERRUPT_0"] = arrayData[4];

                // Seven-digit padding guarantees bits 5 and 6 exist. Index i - 1 maps I6 to bit 5
                // and I7 to bit 6; with totalProperties = 7 only I6 is filled.
                if (IsFT1AController_ExceptFT1A_12() || GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                {
                    var allocationNumberFt1A = new bool[allocationNumber.ToString("0000000").Length];
                    allocationNumberFt1A = GetBoolArrayOfBinaryData(allocationNumber.ToString("0000000"));
                    Array.Reverse(allocationNumberFt1A);
                    for (var i = 6; i <= totalProperties - 1; i++)
                    {
                        mapPropertyValue["INTERRUPT INPUT I" + i + "_0"] = allocationNumberFt1A[i - 1];
                    }
                }
            }
            else
            {
                // Each row's three text box controls are gathered in listOfControls and stored in
                // mapColControls under the row index.
                for (var i = 0; i < noOfEditableOperands; i++)
                {
                    var listOfControls = new List<System.Windows.Forms.Control>();
                    propertyName = "DeviceAddress_" + i;
                    strAllocNum = GetAllocationNumber();

                    if( (strAllocNum.Length > 1) && (strAllocNum.Substring(0 , 1).Equals("U"))){
                        strAllocNum = String.Empty;
                    }
                    CreateTextBoxControlAndSetPropertyValue(propertyName, strAllocNum, listOfControls);

                    // strAllocNum is used as default value of TI tag name. 
                    var strTIName = SymbolTable.GetTagName(GetAllocationNumber());

                    propertyName = "TagName_" + i;
                    strTIName = strTIName == string.Empty ? strAllocNum : strTIName;
                    CreateTextBoxControlAndSetPropertyValue(propertyName, strTIName, listOfControls);

                    // Reads back the tag name that the previous call just stored under TagName_i
                    // and loads that tag's comment.
                    var tagComment = symbolTable.GetComment(mapPropertyValue[propertyName].ToString());
                    propertyName = "Comment_" + i;
                    CreateTextBoxControlAndSetPropertyValue(propertyName, tagComment, listOfControls);

                    mapColControls.Add(i, listOfControls);
                }

                if(CanAddBitNumbers()){
                    //Set the Bits. Single instruction with parent expanded.
                    mapPropertyValue["bits"] = RungElement.GetOperand(2).AllocationNumber;
                }
            }
        }

        /// <summary>
        /// Gets the allocation number.
        /// </summary>
        /// <returns></returns>
        private string GetAllocationNumber()
        {
            // The 14 instructions for which IsParentRequired is true keep their device operand at
            // index 1 and read it directly. All others go through
            // GlobalFunctions.GetAllocationNumberFromOperand on operand 0.
            var allocationNumber = string.Empty;
            switch (commandID)
            {
                case CMD_NFF:
                case CMD_FBCD:
                case CMD_ADIFF:
                case CMD_SUBFF:
                case CMD_ADIFFU:
                case CMD_SDEC:
                case CMD_ASR:
                case CMD_ASL:
                case CMD_ROL_FT1A:
                case CMD_ROR_FT1A:
                case CMD_INTERRUPT_INPUT:
                case CMD_INTERRUPT_INPUT_FT1AS:
                case CMD_FDIVQ:
                case CMD_DDEC:
                    allocationNumber = RungElement.GetOperand(1).AllocationNumber;
                    break;

                default:
                    allocationNumber = GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0));
                    break;
            }

            // Addresses longer than one character that start with "U" are returned empty, so they
            // are not shown as device addresses; a lone "U" is kept.
            if (allocationNumber.Length > 1 && allocationNumber.Substring(0, 1).Equals("U"))
            {
                allocationNumber = string.Empty;
            }
            return allocationNumber;
        }

        /// <summary>
        /// Update the Rung Element with the property values
        /// </summary>
        /// <param name="propertyNumber">The property number.</param>
        /// <returns>
        /// A result indicating whether the add rung element is successful or not?
        /// </returns>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            ISymbol newSymbol;

            try
            {
                // The operand list is rebuilt on every call. The order of the Add calls below sets
                // the operand positions that GetSymbolRef receives.
                symbolRefSource.Clear();
                var operandStruct = new OperandStruct();
                if (IsHSCRFandFRQRFInstruction())
                {
                    // A blank group selection is committed as group 1. GetSelectedGroupItem
                    // returns blank for numbers it does not offer, so those also become group 1
                    // here.
                    if (mapPropertyValue["S1"].ToString() == string.Empty)
                    {
                        mapPropertyValue["S1"] = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group") + " 1";
                    }
                    // Passing the text length as the 1-based position returns the last character,
                    // for example "Group 3" gives "3". Only single-digit groups can be read this
                    // way.
                    var strTemp = GetSingleCharacterFromString(mapPropertyValue["S1"].ToString(),
                        mapPropertyValue["S1"].ToString().Length);
                    var allocationNumber = 0;
                    // A digit not allowed for the current PLC type, or a non-digit, leaves
                    // allocationNumber at 0.
                    switch (strTemp)
                    {
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                            allocationNumber = Convert.ToInt32(strTemp);
                            break;

                        case "5":
                            if (IsFT1AController_ExceptFT1A_12() ||
                                GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                            {
                                allocationNumber = Convert.ToInt32(strTemp);
                            }
                            break;

                        case "6":
                            if (IsFT1AController_ExceptFT1A_12())
                            {
                                allocationNumber = Convert.ToInt32(strTemp);
                            }
                            break;
                    }
                    // The group number is registered in the symbol table selected by
                    // symbolTableId, even when it is 0.
                    tagManager.GetSymbolTable(symbolTableId).CheckAndAdd(allocationNumber.ToString());

                    if (GetSymbolRef != null)
                    {
                        // commandID is rewritten from the Type property so that a switch between
                        // HSCRF and FRQRF in the drop-down is sent as the new instruction. This
                        // happens only when GetSymbolRef is set.
                        if (mapPropertyValue["Type"].ToString().Contains("HSCRF"))
                        {
                            commandID = CMD_HSCRF;
                        }
                        else
                        {
                            commandID = CMD_FRQRF;
                        }
                        // The only operand is the group number as a device address.
                        operandStruct = new OperandStruct(EnumOperandFieldType.DeviceAddress, false,
                            allocationNumber.ToString());
                        symbolRefSource.Add(operandStruct);
                        GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.NoDataType);
                    }
                }
                else if(IsEIandDIInstruction())
                {
                     // Bit layout: I2 is bit 0, I3 bit 1, I4 bit 2, I5 bit 3, timer bit 4, I6 bit
                     // 5 and I7 bit 6. For example, I2, I4 and the timer checked give 1 + 4 + 16 =
                     // 21. Convert.ToInt32 turns each bool into 1 or 0.
                     var i = 0;
                    if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    {
                        // Display types have no I2 property, so bit 0 stays clear. This matches
                        // SetPropertyDefValuesAndControls, which does not read bit 0 for them.
                        i = Convert.ToInt32(mapPropertyValue["INTERRUPT INPUT I3_0"]) << 1 |
                            Convert.ToInt32(mapPropertyValue["INTERRUPT INPUT I4_0"]) << 2 |
                            Convert.ToInt32(mapPropertyValue["INTERRUPT INPUT I5_0"]) << 3 |
                            Convert.ToInt32(mapPropertyValue["TIMER INTERRUPT_0"]) << 4;
                    }
                    else
                    {
                        i = Convert.ToInt32(mapPropertyValue["INTERRUPT INPUT I2_0"]) |
                            Convert.ToInt32(mapPropertyValue["INTERRUPT INPUT I3_0"]) << 1 |
                            Convert.ToInt32(mapPropertyValue["INTERRUPT INPUT I4_0"]) << 2 |
                            Convert.ToInt32(mapPropertyValue["INTERRUPT INPUT I5_0"]) << 3 |
                            Convert.ToInt32(mapPropertyValue["TIMER INTERRUPT_0"]) << 4;
                    }

                    if (IsFT1AController_ExceptFT1A_12())
                    {
                        // The shifted bits do not overlap the lower five, so adding them gives the
                        // same result as OR.
                        i = i + (Convert.ToInt32(mapPropertyValue["INTERRUPT INPUT I6_0"]) << 5) +
                        (Convert.ToInt32(mapPropertyValue["INTERRUPT INPUT I7_0"]) << 6);
                    }
                    else if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    {
                        i = i + (Convert.ToInt32(mapPropertyValue["INTERRUPT INPUT I6_0"]) << 5);
                    }

                    // The mask is registered before the zero check, so a zero mask is also added
                    // to the table.
                    symbolTable.CheckAndAdd(i.ToString());

                    // A mask with no bits set is refused with an error box, and false is returned
                    // without calling GetSymbolRef.
                    if (i > 0)
                    {
                        if (GetSymbolRef != null)
                        {
                            // An empty placeholder operand goes first, followed by the mask as a
                            // device address operand.
                            HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                            var operandStruct3 = new OperandStruct(EnumOperandFieldType.DeviceAddress, false,
                                i.ToString());
                            symbolRefSource.Add(operandStruct3);
                            GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.NoDataType);
                        }
                    }
                    else
                    {
                        MessageBox.Show(
                            XMLResourceManager.Default.GetMLString("IDS_ValterenFASMessage_007",
                                "No interrupt mask"), XMLResourceManager.Default.GetMLString("IDS_Error", "Error"),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                else
                {
                    // Only row 0 exists. If a control is not a TextBoxX the cast throws, and the
                    // catch below shows the message and returns false.
                    var propIndex = 0;
                    var deviceControl = (TextBoxX) GetControlForName(propIndex, "TagName_" + propIndex);
                    var deviceAdrControl = (TextBoxX) GetControlForName(propIndex, "DeviceAddress_" + propIndex);
                    var commentControl = (TextBoxX) GetControlForName(propIndex, "Comment_" + propIndex);
                    var dataTypeOfOperand = EnumDataTypes.NoDataType;
                    var comment = commentControl.Text;
                    // The ADIFF and shift/rotate families take their data type from the DataType
                    // property, and NFF/FBCD always use Bit. Every other instruction keeps
                    // NoDataType.
                    switch (commandID)
                    {
                        case CMD_ADIFF:
                        case CMD_SUBFF:
                        case CMD_ADIFFU:
                            dataTypeOfOperand = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            break;
                        case CMD_ASR:
                        case CMD_ASL:
                        case CMD_ROL_FT1A:
                        case CMD_ROR_FT1A:
                            dataTypeOfOperand = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
                            break;
                        case CMD_NFF:
                        case CMD_FBCD:
                            dataTypeOfOperand = EnumDataTypes.Bit;
                            break;
                    }
                    // This branch handles NFF, FBCD, ADIFF, SUBFF and ADIFFU.
                    if (IsSingleInputWithDataType())
                    {
                        if (IsNumberFormat())
                        {
                            // A blank format number is committed as "0".
                            if (mapPropertyValue["FormatNumber"].ToString().Equals(String.Empty))
                            {
                                mapPropertyValue["FormatNumber"] = "0";
                            }
                        }

                        // Validation runs before any symbol is changed, so a rejected operand
                        // leaves the symbol table untouched.
                        if (
                            !InstructionValidator.ValidateSingleInputOperand(deviceControl, dataTypeOfOperand,
                                deviceAdrControl.Text, symbolTable, commandID))
                        {
                            return false;
                        }

                        var operadAddress = deviceAdrControl.Text;
                        var tagOperand2 = HelperFunctions.GetTagOperand(commandID, dataTypeOfOperand, symbolTable,
                            propIndex + 1, operadAddress, false, -1, deviceControl);
                        var operandType2 = GlobalFunctions.GetOperandType(operadAddress);
                        // For a timer or counter address that is not U-prefixed, the configured
                        // valid type for operand position propIndex + 2 is fetched. If the address
                        // has a different type, it is rebuilt with the valid prefix and the same
                        // allocation value. The result is written into both text boxes and into
                        // mapPropertyValue.
                        if (operandType2 == EnumOperandTypes.Timer || operandType2 == EnumOperandTypes.Counter)
                        {
                            if (operadAddress.Length <= 1 ||
                                !operadAddress.Substring(0, 1)
                                    .Equals("U"))
                            {
                                var validTimerCounterType =
                                    ((IConfigurationManager)ConfigurationManager.Instance).GetValidTimerCounterType(commandID.ToString(),
                                        (propIndex + 2).ToString(), dataTypeOfOperand, operandType2);

                                if (GlobalFunctions.GetTimerCounterType(operadAddress) != validTimerCounterType)
                                {
                                    var timerCounterType =
                                        GlobalFunctions.GetOperandTypePrefix(validTimerCounterType);
                                    var allocationValue =
                                        GlobalFunctions.GetAllocationNumberValue(operadAddress);
                                    operadAddress =
                                        GlobalFunctions.ConvertStringIntoAllocationNumberFormat(timerCounterType +
                                                                                                allocationValue);
                                    //set new generated value in required object
                                    var tagOperand3 = tagOperand2;
                                    string convertedAddress;
                                    deviceControl.Text = convertedAddress = deviceAdrControl.Text = operadAddress;
                                    tagOperand3.AllocationNumber = convertedAddress;
                                    mapPropertyValue["DeviceAddress_" + propIndex] = tagOperand2.AllocationNumber;
                                    mapPropertyValue["TagName_" + propIndex] = deviceControl.Text;
                                }
                            }
                        }

                        // The references from the previous operands are removed before the new
                        // symbol is added.
                        HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);

                        // CheckAndAddNewSymbol can return null. Only a returned symbol is marked
                        // as used, and NFF/FBCD only add their format number operand when one is
                        // returned.
                        newSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, deviceControl.Text,
                            deviceAdrControl.Text, comment);
                        if (newSymbol != null)
                        {
                            newSymbol.SetIsUsed(true);
                        }

                        if (GetSymbolRef != null)
                        {
                            // For NFF/FBCD the operand order is format number and then device. The
                            // format number is also registered under the new symbol's ID. Other
                            // instructions send an empty placeholder before the device operand.
                            if (IsNumberFormat())
                            {
                                if (newSymbol != null)
                                {
                                    var formatNumberOperand = new OperandStruct(EnumOperandFieldType.DeviceAddress, false,
                                        mapPropertyValue["FormatNumber"].ToString());
                                    symbolRefSource.Add(formatNumberOperand);
                                    tagManager.AddNewSymbol(newSymbol.GetSymbolId(),
                                        mapPropertyValue["FormatNumber"].ToString(), string.Empty,
                                        mapPropertyValue["FormatNumber"].ToString(), true, (byte) 2,
                                        EnumOperandFieldType.DeviceAddress);
                                }
                            }
                            else
                            {
                                HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                            }

                            //add operand for dev address
                            var deviceOperand = new OperandStruct();
                            // The field type follows isTagSymbol. With a blank address the
                            // allocation number is resolved from the tag name and the type is
                            // forced to TagName.
                            deviceOperand.EnumOperandFieldType = !isTagSymbol
                                ? EnumOperandFieldType.DeviceAddress
                                : EnumOperandFieldType.TagName;
                            if (deviceAdrControl.Text.Trim().Equals(string.Empty))
                            {
                                deviceOperand.AllocationNumber = symbolTable.GetAllocationNumber(deviceControl.Text.Trim());
                                deviceOperand.EnumOperandFieldType = EnumOperandFieldType.TagName;
                            }
                            else
                            {
                                deviceOperand.AllocationNumber = deviceAdrControl.Text.Trim();
                            }
                            symbolRefSource.Add(deviceOperand);
                            GetSymbolRef(symbolRefSource, commandID, dataTypeOfOperand);
                        }
                    }
                    else if (IsSingleInputInstruction())
                    {
                        // The thrown exception is caught below and reported as a message box with
                        // a false result.
                        if (symbolTable == null)
                        {
                            throw new NullReferenceException();
                        }

                        if (
                            !InstructionValidator.ValidateSingleInputOperand(deviceControl,
                                EnumDataTypes.NoDataType, deviceAdrControl.Text, symbolTable, commandID))
                        {
                            return false;
                        }

                        HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                        // A plain address is registered with the address as both its name and its
                        // allocation number in the current table. A tag is registered through
                        // CheckAndAddNewSymbol with its comment.
                        if (!isTagSymbol)
                        {
                            tagManager.AddNewSymbol(symbolTable.SymbolTableID, deviceAdrControl.Text.ToString(), string.Empty,
                                deviceAdrControl.Text.ToString(), true, (byte) 2,
                                EnumOperandFieldType.DeviceAddress);
                        }
                        else
                        {
                            newSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, deviceControl.Text,
                                deviceAdrControl.Text, comment);
                            if (newSymbol != null)
                            {
                                newSymbol.GetSymbolId();
                                newSymbol.SetIsUsed(true);
                            }
                        }

                        if (GetSymbolRef != null)
                        {
                            //to send unused operand empty for symboltable
                            HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                            //add operand for dev address
                            var deviceOperand = new OperandStruct();
                            deviceOperand.EnumOperandFieldType = !isTagSymbol
                                ? EnumOperandFieldType.DeviceAddress
                                : EnumOperandFieldType.TagName;
                            if (deviceAdrControl.Text.Trim().Equals(string.Empty))
                            {
                                deviceOperand.AllocationNumber = symbolTable.GetAllocationNumber(deviceControl.Text.Trim());
                                deviceOperand.EnumOperandFieldType = EnumOperandFieldType.TagName;
                            }
                            else
                            {
                                deviceOperand.AllocationNumber = deviceAdrControl.Text.Trim();
                            }

                            symbolRefSource.Add(deviceOperand);
                            GetSymbolRef(symbolRefSource, commandID, EnumDataTypes.NoDataType);
                        }
                    }
                    else
                    {
                        // Of the command IDs declared here, only ASR, ASL, ROL_FT1A and ROR_FT1A
                        // reach this branch. The blank-operand and unregistered-tag checks run
                        // only when a tag name was entered.
                        if (!string.IsNullOrEmpty(deviceControl.Text))
                        {
                            if (!HelperFunctions.CheckForBlankOperand(new[] {deviceControl}))
                            {
                                return false;
                            }
                            if (
                                !HelperFunctions.CheckforUnregisteredTags(symbolTable, new[] {deviceControl})
                                )
                            {
                                return false;
                            }
                        }

                        //To validate BITS value accoring to the Data Type
                        if((commandID == CMD_ASR || commandID == CMD_ASL ||
                            commandID == CMD_ROL_FT1A || commandID == CMD_ROR_FT1A) &&
                            mapPropertyValue["bits"].ToString().Length > 0)
                        {
                            // A temporary TextBoxX carries the bit count text because TagOperand
                            // takes a control argument.
                            var tempOperand = new TextBoxX();
                            tempOperand.Text = mapPropertyValue["bits"].ToString();
                            int temp = 0;
                            if (!int.TryParse(tempOperand.Text, out temp))
                            {
                                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"), XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }

                            var operand1 = HelperFunctions.GetTagOperand(commandID, dataTypeOfOperand, symbolTable, 1,
                                deviceAdrControl.Text, false, 0, deviceAdrControl);
                            var operand2 = new TagOperand(2, tempOperand.Text, false, 0, tempOperand);
                            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataTypeOfOperand, new[] { operand1, operand2 }))
                            {
                                return false;
                            }
                        }

                        var operadAddress2 = deviceAdrControl.Text;
                        var tagOperand11 = HelperFunctions.GetTagOperand(commandID, dataTypeOfOperand, symbolTable,
                            propIndex + 1, operadAddress2, false, -1, deviceControl);

                        TagOperand operand2_copy = null;
                        // CanAddBitNumbers is true for exactly these four instructions. The pair
                        // is validated again, this time with the operand built from the tag
                        // control and no bits control, so an empty bit count is also checked here.
                        if (CanAddBitNumbers())
                        {
                            operand2_copy = new TagOperand(2, mapPropertyValue["bits"].ToString(), false, 0, null);
                            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(),
                                                                    dataTypeOfOperand, new[] { tagOperand11, operand2_copy }))
                            {
                                return false;
                            }
                        }
                        
                        // propIndex is always 0, so the old references are always removed and the
                        // placeholder is always added.
                        if (propIndex == 0)
                        {
                            HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);
                        }

                        // A blank address is resolved from the tag name before the symbol is
                        // registered and sent.
                        if (operadAddress2.Equals(string.Empty))
                        {
                            operadAddress2 = symbolTable.GetAllocationNumber(deviceControl.Text.Trim());
                        }
                        // A plain address is registered with -1 as the table ID and the tag text
                        // as its name. A tag goes through CheckAndAddNewSymbol and has its comment
                        // set.
                        if (!isTagSymbol)
                        {
                            tagManager.AddNewSymbol(-1, deviceControl.Text, string.Empty,
                                operadAddress2, true, (byte) 2,
                                EnumOperandFieldType.DeviceAddress);
                        }
                        else
                        {
                            newSymbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, deviceControl.Text,
                                operadAddress2, comment);
                            if (newSymbol != null)
                            {
                                newSymbol.GetSymbolId();
                                newSymbol.SetIsUsed(true);
                                newSymbol.SetComment(comment);
                            }
                        }

                        if (GetSymbolRef != null)
                        {
                            if (propIndex == 0)
                            {
                                HelperFunctions.AddEmptyOperandStruct(ref symbolRefSource, commandID);
                            }

                            //To send unused operand "Empty" for symboltable for ASL/ASR and ROL_FT1A/ROR_FT1A only.
                            if (commandID == CMD_ASR || commandID == CMD_ASL ||
                                (commandID == CMD_ROR_FT1A || commandID == CMD_ROL_FT1A) &&
                                GlobalFunctions.PLCType == EnumPLCTypes.FT1A)
                            {
                                symbolRefSource.Add(new OperandStruct());
                            }

                            var symbolOperand = new OperandStruct();
                            symbolOperand.EnumOperandFieldType = isTagSymbol
                                ? EnumOperandFieldType.TagName
                                : EnumOperandFieldType.DeviceAddress;
                            // A U-prefixed address is sent as a tag name, whatever isTagSymbol
                            // says.
                            if ((operadAddress2.Length > 1) &&
                                operadAddress2.Substring(0, 1) == "U")
                            {
                                symbolOperand.EnumOperandFieldType = EnumOperandFieldType.TagName;
                            }
                            symbolOperand.AllocationNumber = operadAddress2;
                            symbolRefSource.Add(symbolOperand);

                            if (CanAddBitNumbers())
                            {
                                symbolOperand = new OperandStruct();
                                symbolOperand.EnumOperandFieldType = EnumOperandFieldType.DeviceAddress;

                                //if command id ASL/ASR, send Bits number is allocation number.
                                if (commandID == CMD_ASR || commandID == CMD_ASL ||
                                (commandID == CMD_ROR_FT1A || commandID == CMD_ROL_FT1A) &&
                                GlobalFunctions.PLCType == EnumPLCTypes.FT1A)
                                {
                                    // The bit count is registered as a symbol whose name and
                                    // address are both the bit count text.
                                    tagManager.AddNewSymbol(symbolTableId, mapPropertyValue["bits"].ToString().Trim(), string.Empty, mapPropertyValue["bits"].ToString(),
                                        true, (byte)2, EnumOperandFieldType.DeviceAddress);
                                    symbolOperand.AllocationNumber = mapPropertyValue["bits"].ToString();
                                    symbolRefSource.Add(symbolOperand);
                                }
                            }

                            GetSymbolRef(symbolRefSource, commandID, dataTypeOfOperand);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// override this funciton to handle InstructionName property changed action
        /// </summary>
        /// <param name="selectedDataType">Type of the selected data.</param>
        public override void HandleInstructionNameChanged(string selectedDataType)
        {
            // These two families share data-type-dependent drop-downs, so the data type list is
            // rebuilt when the user switches among their instructions.
            if (commandID == CMD_ADIFF || commandID == CMD_SUBFF || commandID == CMD_ADIFFU ||
                commandID == CMD_ASR || commandID == CMD_ASL ||
                commandID == CMD_ROL_FT1A || commandID == CMD_ROR_FT1A)
            {
                AddAndSelectDataTypeItem();
            }
        }

        /// <summary>
        /// Handles actions, when Data Type changed
        /// </summary>
        /// <param name="propertyValue">Property Value</param>
        public override void HandleDataTypeChanged(string propertyValue)
        {
            // Only NFF, FBCD, ADIFF, SUBFF and ADIFFU copy the chosen data type onto the rung
            // element here; the shift/rotate family does not.
            if (IsSingleInputWithDataType())
            {
                RungElement.DataType = HelperFunctions.GetDataType(propertyValue);
            }
        }

        /// <summary>
        /// To check whether the command id is valid for bit numbers attribute.
        /// </summary>
        /// <returns></returns>
        bool CanAddBitNumbers()
        {
            // True for exactly ASR, ASL, ROL_FT1A and ROR_FT1A, which have a bits operand at index
            // 2.
            if (CMD_ASR == commandID ||
                 CMD_ASL == commandID ||
                 CMD_ROL_FT1A == commandID ||
                 CMD_ROR_FT1A == commandID)
             {
                          return true;
            }
            return false;
        }
        #region Create properties Functions

        /// <summary>
        /// To Add And Select Group Item for HSCRF/FRQRFInstruction
        /// </summary>
        private void AddAndSelectGroupItem()
        {
            // The list is cleared first so that repeated calls do not duplicate the group items.
            propertyInfo.ListOfRepeatResult.Clear();
            var xmlMLStringGroup = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group");
            // Four groups by default, six for the types in IsFT1AController_ExceptFT1A_12 and five
            // for display types. These match the digits UpdateAddRungElement accepts.
            var totalGroup = 4;
            if (IsFT1AController_ExceptFT1A_12())
            {
                totalGroup = 6;
            }
            else if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
            {
                totalGroup = 5;
            }
            for (var i = 1; i <= totalGroup; i++)
            {
                propertyInfo.ListOfRepeatResult.Add(xmlMLStringGroup + " " + i);
            }

            // A blank operand 0 is set to "1" on the rung element itself, and group 1 is selected.
            if (GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)).Equals(string.Empty))
            {
                RungElement.GetOperand(0).AllocationNumber = "1";
                mapPropertyValue["S1"] = xmlMLStringGroup + " 1";
            }
            else
            {
                mapPropertyValue["S1"] =
                    GetSelectedGroupItem(
                        GlobalFunctions.GetAllocationNumberFromOperand(RungElement.GetOperand(0)));
            }
        }
        /// <summary>
        /// Maps an allocation number to its group item text. "1" to "4" always map, "5" and "6" map
        /// only on the PLC types offering them, and anything else returns an empty string.
        /// </summary>
        public string GetSelectedGroupItem(string allocationNumber)
        {
            var selectedItem = string.Empty;
            var xmlMLStringGroup = XMLResourceManager.Default.GetMLString("IDS_GROUP", "Group") + " ";
            switch (allocationNumber)
            {
                case "1":
                case "2":
                case "3":
                case "4":
                    selectedItem = xmlMLStringGroup + allocationNumber;
                    break;

                case "5":
                    if (IsFT1AController_ExceptFT1A_12() || GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    {
                        selectedItem = xmlMLStringGroup + allocationNumber;
                    }
                    break;

                case "6":
                    if (IsFT1AController_ExceptFT1A_12())
                    {
                        selectedItem = xmlMLStringGroup + allocationNumber;
                    }
                    break;
            }
            return selectedItem;
        }
        /// <summary>
        /// To Add Bits Count
        /// </summary>
        public void AddBitCountTextBoxProperty()
        {
            // The bit count row is a text box in the device setting category under the "bits" key;
            // SetPropertyDefValuesAndControls and UpdateAddRungElement read and write that same
            // key.
            propertyInfo.Properties.Add(AddProperty("bits", catetgoryDeviceSetting, "BITS_0", "Bits", typeof(TextBoxControl)));
        }

        #endregion Create properties Functions

        /// <summary>
        /// Check Whether the Instruction is singleInput instruction or not
        /// </summary>
        /// <returns>True, if singleInsturction ELSE false</returns>
        public bool IsSingleInputInstruction()
        {
            // These instructions are committed through the plain tag/address branch of
            // UpdateAddRungElement, with no data type.
            switch (commandID)
            {
                case CMD_OUT:
                case CMD_OUTB:
                case CMD_PD:
                case CMD_NPD:
                case CMD_IS:
                case CMD_ISN:
                case CMD_SDEC:
                case CMD_INTERRUPT_INPUT:
                case CMD_INTERRUPT_INPUT_FT1AS:
                case CMD_ULTEMPRD:
                case CMD_FDIVQ:
                case CMD_DDEC:
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Check Whether the Instruction is singleInput instruction with data type or not
        /// </summary>
        /// <returns>True, if singleInsturction with data type ELSE false</returns>
        public bool IsSingleInputWithDataType()
        {
            // These instructions are committed with a data type and validated through
            // InstructionValidator.ValidateSingleInputOperand.
            switch (commandID)
            {
                case CMD_NFF:
                case CMD_FBCD:
                case CMD_ADIFF:
                case CMD_SUBFF:
                case CMD_ADIFFU:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// To check whether the PLC type is FT1A supported.
        /// </summary>
        /// <returns></returns>
        public bool IsFT1AController_ExceptFT1A_12()
        {
            // True only for FT1A_14_T, FT1A_X24 and FT1A_X40. These are the types that get six
            // groups, eight EI/DI properties and inputs I6 and I7.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_14_T ||
                GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24 ||
                GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check Whether the Instruction is HSCRF/FRQRF
        /// </summary>
        /// <returns>True, if Instruction is HSCRF/FRQRF ELSE false</returns>
        public bool IsHSCRFandFRQRFInstruction()
        {
            // Selects the group-number path in CreateProperties, SetPropertyDefValuesAndControls
            // and UpdateAddRungElement.
            switch (commandID)
            {
                case CMD_HSCRF:
                case CMD_FRQRF:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Check Whether the Instruction is EI/DI
        /// </summary>
        /// <returns>True, if Instruction is EI/DI ELSE false</returns>
        public bool IsEIandDIInstruction()
        {
            // Selects the interrupt mask path in CreateProperties, SetPropertyDefValuesAndControls
            // and UpdateAddRungElement.
            switch (commandID)
            {
                case CMD_EI:
                case CMD_DI:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// To get Single Character From String
        /// </summary>
        /// <param name="text">Given Text</param>
        /// <param name="position">Position</param>
        /// <returns>returns text</returns>
        public string GetSingleCharacterFromString(string text, int position)
        {
            // position is 1-based. Empty text, or a position beyond the text's length, returns an
            // empty string.
            if (!text.Equals(string.Empty) && position <= text.Length)
            {
                return text[position - 1].ToString(CultureInfo.InvariantCulture);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns Bool Array for given binary string.
        /// True for 1 else False, if zero.
        /// </summary>
        /// <param name="binaryData"></param>
        /// <returns></returns>
        public bool[] GetBoolArrayOfBinaryData(string binaryData)
        {
            // Index 0 is the leftmost, most significant digit, which is why callers reverse the
            // result. Any character other than '0' counts as true.
            var arrayData = new bool[binaryData.Length];
            for (var i = 0; i < binaryData.Length; i++)
            {
                if (binaryData[i] != '0')
                {
                    arrayData[i] = true;
                }
            }
            return arrayData;
        }

        /// <summary>
        /// Check Whether the Instruction is NFF or FBCD
        /// </summary>
        /// <returns>True, if Instruction is NFF or FBCD ELSE false</returns>
        public bool IsNumberFormat()
        {
            // NFF and FBCD add a format number operand instead of a data type selector.
            switch (commandID)
            {
                case CMD_NFF:
                case CMD_FBCD:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The same 14 instructions that read their operand from index 1 in GetAllocationNumber and
        /// get a settings label in InitPropertySheetGroupDisplayData. For them the parent tag row
        /// is labelled from mapCategory instead of Device.
        /// </summary>
        public bool IsParentRequired()
        {
            switch (commandID)
            {
                case CMD_NFF:
                case CMD_FBCD:
                case CMD_ADIFF:
                case CMD_SUBFF:
                case CMD_ADIFFU:
                case CMD_SDEC:
                case CMD_ASR:
                case CMD_ASL:
                case CMD_ROL_FT1A:
                case CMD_ROR_FT1A:
                case CMD_INTERRUPT_INPUT:
                case CMD_INTERRUPT_INPUT_FT1AS:
                case CMD_FDIVQ:
                case CMD_DDEC:
                    return true;
            }
            return false;
        }
    }
}

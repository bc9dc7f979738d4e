/*
 * Builds and commits the property sheet for a family of communication ladder instructions,
 * choosing rows and rules by commandID. Commands 1224, 1225, 1299 and 1300 carry a Port No row and
 * two destinations. Command 1267 carries two destinations, the second optional, and command 1194
 * carries one destination plus LAT and DAT drop-downs. InitPropertySheetGroupDisplayData fills
 * mapCategory, which CreateProperties reads, and SetPropertyDefValuesAndControls loads the rung
 * element's operands into mapPropertyValue and fills mapColControls. UpdateAddRungElement reads
 * those controls back, validates them, registers symbols and rebuilds symbolRefSource for
 * GetSymbolRefMacroInstruct, while CalculateMacroD2 derives the second destination from the first
 * and the size of communicationDataList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DialogManager.ValidateInstruction;
using PropertySheetManager.Control;
using PropertySheetManager.GirdProperties;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.TagManager;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Every override branches on commandID, so adding a command means extending each switch here,
    /// or it falls to the default counts and gets no categories or drop-down items.
    /// </summary>
    internal class CommunicationInstruction : LDRPropertySheetBase
    {
        /// <summary>
        /// These two constants serve both as the mapPropertyValue keys and as the display names of
        /// the command-1194 phase rows, so renaming one changes both.
        /// </summary>
        private const string DAT = "DAT";
        private const string LAT = "LAT";
        /// <summary>
        /// These are the letters that encode Low and High in the command-1194 MISCELLANEOUSDATA
        /// operand, which UpdateAddRungElement writes and AddandSelectForLATandDAT reads back.
        /// </summary>
        private const char L = 'L';
        private const char H = 'H';

        /// <summary>
        /// These are the symbol ids of the two destinations, handed to ValidateMacroOperand before
        /// this commit updates them, so they carry values from an earlier commit or from
        /// CalculateMacroD2, which sets the second to -1 when the first address is cleared.
        /// </summary>
        private int symbolDestinationId1;
        private int symbolDestinationId2;
        /// <summary>
        /// These flags are passed to ValidateMacroOperand. Both start true, and CreateProperties
        /// clears isD2Symbol for every command without a Port No row.
        /// </summary>
        private bool isD1Symbol;
        private bool isD2Symbol;

        /// <summary>
        /// The constructor sets both symbol flags before CreateProperties can clear the second one.
        /// </summary>
        public CommunicationInstruction(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder)
            : base(element, tagManagerProvider, symbolTable, ladder, 2)
        {
            this.isD1Symbol = this.isD2Symbol = true;
            // Command 1194 has a single destination, so the destination loops in CreateProperties
            // and SetPropertyDefValuesAndControls run once instead of twice.
            if (this.commandID == 1194)
            {
                this.noOfEditableOperands = 1;
            }
        }

        /// <summary>
        /// Maps operand slots to localized captions: key 0 is S1 and keys 1 and 2 are the
        /// destinations. CreateProperties looks up key alocationKey + 1 for each destination, so
        /// command 1194 needs only keys 0 and 1. Any unlisted command adds nothing, and TryGetValue
        /// then leaves the category null.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            switch (commandID)
            {
                case 1224:
                case 1225:
                case 1299:
                case 1300:
                    this.mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    this.mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    this.mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D2_0", "D2"));

                    break;
                case 1194:
                    this.mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    this.mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    break;
                case 1267:
                    this.mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
                    this.mapCategory.Add(1, XMLResourceManager.Default.GetMLString("D1_0", "D1"));
                    this.mapCategory.Add(2, XMLResourceManager.Default.GetMLString("D2_0", "D2"));

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The port list is rebuilt through the base helper when the newly picked instruction has a
        /// port row. Other commands leave ListOfRepeatResult alone, because for 1194 it holds the
        /// LAT choices.
        /// </summary>
        public override void HandleInstructionNameChanged(string propertyValue)
        {
            if (this.IsPortNumber())
            {
                this.propertyInfo.ListOfRepeatResult = base.AddAndSelectComPortItem(this.propertyInfo.ListOfRepeatResult);
            }
        }

        /// <summary>
        /// Row counts are 9 for 1194 and 11 for 1267. Every other command gets 12, including the
        /// four port commands.
        /// </summary>
        public override void SetPropertyCount()
        {
            switch (commandID)
            {
                case 1194:
                    totalProperties = 9;
                    break;
                case 1267:
                    totalProperties = 11;
                    break;
                default:
                    totalProperties = 12;
                    break;
            }
        }

        /// <summary>
        /// Limits which instructions the name drop-down offers for switching. The four port
        /// commands can switch among all four only when the PLC type is undefined or an FT1A type;
        /// otherwise the choice is limited to 1224 and 1225. Commands 1194 and 1267 offer only
        /// themselves.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch (this.commandID)
            {
                case 1224:
                case 1225:
                case 1299:
                case 1300:
                    if ((GlobalFunctions.PLCType == EnumPLCTypes.Undefined) || GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        this.SetDropDownInstructionItems(new int[] { 1224, 1225, 1299, 1300 });
                    }
                    else
                    {
                        this.SetDropDownInstructionItems(new int[] { 1224, 1225 });
                    }
                    break;
                case 1194:
                    SetDropDownInstructionItems(new int[] { 1194 });
                    break;
                case 1267:
                    this.SetDropDownInstructionItems(new int[] { 1267 });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rows are added in this order: instruction type, Port No for port commands, S1, then a
        /// tag-name parent with address and comment children for each destination, and finally LAT
        /// and DAT for 1194.
        /// </summary>
        public override void CreateProperties()
        {
            this.SetCategoryDisplayOrder(3, new List<string> { categoryBasicSetting, catetgoryDeviceSetting, categoryPhase });
            this.AddInstTypeProperty();

            if (this.IsPortNumber())
            {
                this.AddProperty("PortNo", "PORT_NO_3", "Port No", typeof(RepeatResultDropDown));
            }
            else
            {
                // Without a port row the validator is told that the second destination is not a
                // symbol. For 1194 no second set of boxes is built at all, since the loop below
                // runs once.
                this.isD2Symbol = false;
            }

            int alocationKey = 0;
            string category = string.Empty;

            this.mapCategory.TryGetValue(alocationKey, out category);
            // S1 is bound to the CommunicationSource key, which SetPropertyDefValuesAndControls
            // fills from operand 1 and UpdateAddRungElement registers as a NUMBER symbol.
            this.AddNewProperty("CommunicationSource", "S1_0", "S1", typeof(LDRTextBoxWithButton), this.GetDisplayNameForCategory(catetgoryDeviceSetting), false, true);

            // The index suffixes every key, so the rows are TagName_0, DeviceAddress_0 and
            // Comment_0, plus the same keys with _1 when there are two destinations.
            // UpdateAddRungElement and CalculateMacroD2 address rows by exactly these strings, so
            // the key format must not change.
            for (; alocationKey < this.noOfEditableOperands; alocationKey++)
            {
                // Category key alocationKey + 1 skips slot 0, which belongs to S1. An unmapped
                // slot yields a null category.
                this.mapCategory.TryGetValue(alocationKey + 1, out category);
                LDRExpandedProperty parentProp = new LDRExpandedProperty(this.propertyInfo);
                string key = "TagName_" + alocationKey.ToString();

                GridProperty gridProp = null;
                // Only the second destination of command 1267 passes the extra true argument to
                // the tag-name builder. The comment builder below gets the same treatment.
                if (commandID == 1267 && alocationKey == 1)
                {
                    gridProp = this.AddTagNameAsParentProperty(key, category, parentProp, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting, true);
                }
                else
                {
                    gridProp = this.AddTagNameAsParentProperty(key, category, parentProp, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                }
                // The tag name becomes the parent row, and the address and comment are attached as
                // its children.
                parentProp.AddParentProperty(gridProp);

                key = "DeviceAddress_" + alocationKey.ToString();
                parentProp.AddChildProperty(this.AddDeviceAddressProperty(key, category));

                key = "Comment_" + alocationKey.ToString();
                if (commandID == 1267 && alocationKey == 1)
                {
                    parentProp.AddChildProperty(this.AddCommentProperty(key, category,true));
                }
                else
                {
                    parentProp.AddChildProperty(this.AddCommentProperty(key, category));
                }
            }

            // The LAT and DAT rows are appended to propertyInfo.Properties here. Their choices and
            // selections come later from AddandSelectForLATandDAT.
            if (this.commandID == 1194)
            {
                this.propertyInfo.Properties.Add(this.AddProperty(CommunicationInstruction.LAT, categoryPhase, "LAT_0", CommunicationInstruction.LAT, typeof(RepeatResultDropDown)));
                this.propertyInfo.Properties.Add(this.AddProperty(CommunicationInstruction.DAT, categoryPhase, "DAT_0", CommunicationInstruction.DAT, typeof(DataTypeDropDownList)));
            }
        }

        /// <summary>
        /// Loads the rung element into the sheet. Operand 0 gives the Port No text, operand 1 gives
        /// S1, and operands 2 and 3 give the destinations. The element's data items fill
        /// communicationDataList, and one list of three controls per destination goes into
        /// mapColControls, which UpdateAddRungElement reads back later.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string key;
            string operandValue = string.Empty;

            // The port list must be filled first, because the branches below fall back to its
            // first entry and then check membership against it.
            if (this.IsPortNumber())
            {
                this.propertyInfo.ListOfRepeatResult = base.AddAndSelectComPortItem(this.propertyInfo.ListOfRepeatResult);
            }

            string value = string.Empty;
            switch (this.commandID)
            {
                case 1224:
                case 1225:
                    // The Port No text is the localized port word, a space, and the last character
                    // of operand 0's allocation number. An operand ending in 2 gives the port word
                    // followed by " 2". Without an allocation number the first list entry is used,
                    // and any text the list doesn't contain is cleared.
                    value = XMLResourceManager.Default.GetMLString("IDS_PORT");
                    if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0))))
                    {
                        mapPropertyValue["PortNo"] = value + " " + GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0)).Substring(GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0)).Length - 1);
                    }
                    else
                    {
                        mapPropertyValue["PortNo"] = this.propertyInfo.ListOfRepeatResult[0].ToString();
                    }
                    if (!this.propertyInfo.ListOfRepeatResult.Contains(mapPropertyValue["PortNo"].ToString()))
                    {
                        mapPropertyValue["PortNo"] = string.Empty;
                    }
                    break;
                case 1299:
                case 1300:
                    // This tag of the port operand supplies, through its first character, the
                    // caption prefix chosen below.
                    var tagName = this.symbolTable.GetTagName(GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0)));
                    
                    // On FT1A types, a tag starting with 'S' or 'C' clears Port No but leaves
                    // value empty. The shared assignment below then writes a space and the last
                    // character, which survives only if the list contains it. Any other tag takes
                    // the Connection caption.
                    if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                    {
                        if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0))))
                        {
                            if(tagName[0] == 'S' || tagName[0] == 'C')
                            {
                                mapPropertyValue["PortNo"] = string.Empty;
                            }
                            else
                            {
                                value = XMLResourceManager.Default.GetMLString("CONNECTION_0", "Connection");
                            }
                        }                      
                    }
                    else if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
                    {
                        if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0))))
                        {
                            if (tagName[0] == 'S')
                            {
                                value = XMLResourceManager.Default.GetMLString("SERVER_CONNECTION_0", "Server");
                            }
                            else if (tagName[0] == 'C')
                            {
                                value = XMLResourceManager.Default.GetMLString("CLIENT_CONNECTION_0", "Client");
                            }
                        }
                        else
                        { 
                            value = XMLResourceManager.Default.GetMLString("SERVER_CONNECTION_0", "Server");
                        }
                        
                    }
                    // This is the same rule as for 1224 and 1225: caption, a space and the last
                    // character, else the first list entry. The result is then kept only if the
                    // list contains it.
                    if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0))))
                    {
                        mapPropertyValue["PortNo"] = value + " " + GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0)).Substring(this.RungElement.GetOperand(0).AllocationNumber.Length - 1);
                    }
                    else
                    {
                        mapPropertyValue["PortNo"] = this.propertyInfo.ListOfRepeatResult[0].ToString();
                    }
                    if (!propertyInfo.ListOfRepeatResult.Contains((mapPropertyValue["PortNo"].ToString())))
                    {
                        mapPropertyValue["PortNo"] = string.Empty;
                    }
                    break;
            }

            // Operand 1 holds the S1 value.
            this.mapPropertyValue["CommunicationSource"] = this.RungElement.GetOperand(1).AllocationNumber;

            // The items are copied into an array one slot larger than the count, and the extra
            // slot is set to empty. Null items are skipped, so communicationDataList ends with the
            // non-null items followed by one empty entry; three items give four entries.
            int totalContainer = this.RungElement.GetCommunicationDataItemsInContainer();
            int i = 0;
            string[] saveData = new string[totalContainer + 1];
            for (i = 0; i < totalContainer; i++)
            {
                saveData[i] = RungElement.GetCommunicationData(i);
            }
            saveData[i] = string.Empty;

            // The list is cleared first, so loading the sheet again does not append to earlier
            // data.
            propertyInfo.communicationDataList.Clear();
            if (saveData != null && saveData.Length != 0 )
            {
                i = 0;
                for (; saveData.Length > i; i++)
                {
                    if (saveData[i] != null)
                        propertyInfo.communicationDataList.Add(saveData[i]);
                }
            }
            for (i = 0; i < this.noOfEditableOperands; i++)
            {
                List<System.Windows.Forms.Control> listOfControls = new List<System.Windows.Forms.Control>();
                key = "DeviceAddress_" + i.ToString();
                // The destinations sit at operands 2 and 3. An address longer than one character
                // that starts with U is shown as empty. When the symbol table has no tag for the
                // raw address, the tag-name box falls back to the address text.
                operandValue = RungElement.GetOperand(i + 2).AllocationNumber;
                if (operandValue.Length > 1 && operandValue.Substring(0, 1).Equals("U"))
                {
                    operandValue = string.Empty;
                }
                this.CreateTextBoxControlAndSetPropertyValue(key, operandValue, listOfControls);
                string tagDevAdd = this.SymbolTable.GetTagName(this.RungElement.GetOperand(i+ 2).AllocationNumber);
                key = "TagName_" + i.ToString();
                tagDevAdd = tagDevAdd == string.Empty ? operandValue : tagDevAdd;
                this.CreateTextBoxControlAndSetPropertyValue(key, tagDevAdd, listOfControls);
                // The comment is looked up with the TagName_ entry of mapPropertyValue, so this
                // step must follow the creation of the TagName_ control.
                string comment = this.symbolTable.GetComment(this.mapPropertyValue[key].ToString());
                key = "Comment_" + i.ToString();
                this.CreateTextBoxControlAndSetPropertyValue(key, comment, listOfControls);

                // The control list is stored under the destination index, which is how
                // GetControlForName finds the boxes again.
                this.mapColControls.Add(i, listOfControls);
            }

            // For 1194, the LAT and DAT choices and selections are rebuilt from operand 3.
            if (this.commandID == 1194)
            {
                this.AddandSelectForLATandDAT();
            }

        }

        /// <summary>
        /// Commits the edited values. Both destination box sets are read, the operands are checked
        /// with ValidateMacroOperand (or ValidateCDISPOperand for 1194) and then with the
        /// instruction-count check, symbols are found or added, and symbolRefSource is rebuilt and
        /// passed with args to GetSymbolRefMacroInstruct. Any failed check returns false, and so
        /// does any exception, after its message is shown.
        /// </summary>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            try
            {
                ISymbolTable symbolTable = tagManager.GetSymbolTable(this.symbolTableId);
                XMLResourceManager resourceManager = XMLResourceManager.Default;
                ILadder ladder = ((LDRPropertyGridItem)this.propertyInfo).LadderObject;
                IPlc plc = ladder.GetPlc();
                string[] args = null;

                int offsetAllocationKey = 0;
                // The controls are fetched by destination index and key from what
                // SetPropertyDefValuesAndControls stored. Each is cast to TextBoxX, so a control
                // of another type throws into the catch.
                var txtBoxTagname1 = (TextBoxX)this.GetControlForName(offsetAllocationKey, "TagName_" + offsetAllocationKey.ToString());
                var txtBoxAddress1 = (TextBoxX)this.GetControlForName(offsetAllocationKey, "DeviceAddress_" + offsetAllocationKey.ToString());
                var txtBoxComment1 = (TextBoxX)this.GetControlForName(offsetAllocationKey, "Comment_" + offsetAllocationKey.ToString());

                offsetAllocationKey++;
                var txtBoxTagname2 = (TextBoxX)this.GetControlForName(offsetAllocationKey, "TagName_" + offsetAllocationKey.ToString());
                var txtBoxAddress2 = (TextBoxX)this.GetControlForName(offsetAllocationKey, "DeviceAddress_" + offsetAllocationKey.ToString());
                var txtBoxComment2 = (TextBoxX)this.GetControlForName(offsetAllocationKey, "Comment_" + offsetAllocationKey.ToString());

                // For 1267, an empty first tag name clears all three second-destination boxes and
                // their map values, so the second operand is dropped together with the first.
                if(string.IsNullOrEmpty(txtBoxTagname1.Text) && commandID == 1267)
                {
                    txtBoxTagname2.Text = string.Empty;
                    txtBoxAddress2.Text = string.Empty;
                    txtBoxComment2.Text = string.Empty;
                    this.mapPropertyValue["TagName_1"] = string.Empty;
                    this.mapPropertyValue["DeviceAddress_1"] = string.Empty;
                    this.mapPropertyValue["Comment_1"] = string.Empty;
                }

                // args starts null and is passed by ref to the validator. Whatever it holds
                // afterwards is forwarded unchanged to GetSymbolRefMacroInstruct.
                if (commandID != 1194)
                {
                    if (!InstructionValidator.ValidateMacroOperand(this.GetListBoxForListItems(), txtBoxTagname1, (txtBoxAddress1).Text, (txtBoxComment1).Text, isD1Symbol, symbolDestinationId1,
                       txtBoxTagname2, (txtBoxAddress2).Text, (txtBoxComment2).Text, isD2Symbol, symbolDestinationId2, this.instructionName, commandID, plc,
                       this.symbolRefSource, ref args, symbolTable, true))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!InstructionValidator.ValidateCDISPOperand(this.GetListBoxForListItems(), txtBoxTagname1, (txtBoxAddress1).Text,
                       this.instructionName, commandID, ref args, symbolTable))
                    {
                        return false;
                    }
                }

                // The instruction count is checked only after the operands are valid, and before
                // any symbol is added.
                if (!HelperFunctions.CheckInstructionCount(this.instructionName, commandID, ladder, false))
                {
                    return false;
                }

                if (commandID == 1194)
                {
                    // Existing references from symbolRefSource are removed before the first
                    // destination's symbol is found or added. Its id and comment are then taken
                    // from the symbol.
                    HelperFunctions.RemoveSymbolReferences(symbolTable, this.symbolRefSource);
                    var symbolOne = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtBoxTagname1.Text, txtBoxAddress1.Text, txtBoxComment1.Text);
                    if (symbolOne != null)
                    {
                        this.symbolDestinationId1 = symbolOne.GetSymbolId();
                        symbolOne.SetIsUsed(true);
                        symbolOne.SetComment(txtBoxComment1.Text);
                    }

                    // For 1194, symbolRefSource is rebuilt as four entries: an empty
                    // OperandStruct, the byte count of communicationDataList as a NUMBER, the
                    // destination as a DEVICE, and the LAT/DAT code as MISCELLANEOUSDATA.
                    if (GetSymbolRefMacroInstruct != null)
                    {
                       symbolRefSource.Clear();

                        symbolRefSource.Add(new OperandStruct());

                        OperandStruct operandSrc;

                        // The byte count is added to the symbol table as a symbol whose tag and
                        // allocation number are both its text, the same way as the code further
                        // down.
                        var lenthValue = GlobalFunctions.GetNumberOfBytes(propertyInfo.communicationDataList.ToArray(), commandID).ToString();

                        symbolTable.Add(lenthValue,string.Empty,lenthValue);
                        operandSrc = new OperandStruct();
                        operandSrc.EnumOperandFieldType = EnumOperandFieldType.NUMBER;
                        operandSrc.AllocationNumber = lenthValue;
                        symbolRefSource.Add(operandSrc);

                        operandSrc = new OperandStruct();
                        operandSrc.EnumOperandFieldType = EnumOperandFieldType.DEVICE;
                        // With a blank address box, the allocation number is looked up from the
                        // trimmed tag name. Otherwise the trimmed address is used.
                        if (txtBoxAddress1.Text.Trim().Equals(string.Empty))
                        {
                            operandSrc.AllocationNumber = symbolTable.GetAllocationNumber(txtBoxTagname1.Text.Trim());
                        }
                        else
                        {
                            operandSrc.AllocationNumber = txtBoxAddress1.Text.Trim();
                        }
                        symbolRefSource.Add(operandSrc);
                         
                       
                        string communicationDataType;
                        var dTmp = resourceManager.GetMLString("HIGH_0", "High");
                        var lTmp = resourceManager.GetMLString("LOW_0", "Low");
                        // The code is the LAT letter left-aligned in five characters, followed by
                        // the DAT letter, so High for LAT and Low for DAT gives "H    L". Both
                        // selections are compared with the High caption, so any other value counts
                        // as Low. AddandSelectForLATandDAT reads back the first and last
                        // characters.
                        if (this.mapPropertyValue[CommunicationInstruction.LAT] == dTmp)
                        {
                            communicationDataType = H.ToString();
                        }
                        else
                        {
                            communicationDataType = L.ToString();
                        }
                        if (this.mapPropertyValue[CommunicationInstruction.DAT] == dTmp)
                        {
                            communicationDataType = string.Format("{0,-5}{1}", communicationDataType, H);
                        }
                        else
                        {
                            communicationDataType = string.Format("{0,-5}{1}", communicationDataType, L);
                        }

                        symbolTable.Add(communicationDataType, string.Empty, communicationDataType);
                        operandSrc = new OperandStruct();
                        operandSrc.AllocationNumber = communicationDataType;
                        operandSrc.EnumOperandFieldType = EnumOperandFieldType.MISCELLANEOUSDATA;
                        symbolRefSource.Add(operandSrc);

                        this.GetSymbolRefMacroInstruct(this.symbolRefSource, commandID, args);
                    }
                }
                else
                {
                    // The remaining commands follow the same order: references are removed, then
                    // the first destination's symbol is found or added, but its comment is not set
                    // here.
                    HelperFunctions.RemoveSymbolReferences(symbolTable, this.symbolRefSource);
                    var symbolOne = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtBoxTagname1.Text, txtBoxAddress1.Text, txtBoxComment1.Text);
                    if (symbolOne != null)
                    {
                        this.symbolDestinationId1 = symbolOne.GetSymbolId();
                        symbolOne.SetIsUsed(true);
                    }

                    ISymbol symbolTwo = null;

                    // For 1267, the second symbol is created only when a tag name is given, and it
                    // is passed a null comment. The symbol's own comment is then copied into
                    // Comment_1.
                    if (commandID != 1267)
                        symbolTwo = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtBoxTagname2.Text, (txtBoxAddress2).Text,(txtBoxComment2).Text);
                    else
                    {
                        if (!string.IsNullOrEmpty(txtBoxTagname2.Text))
                        {
                            symbolTwo = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtBoxTagname2.Text, (txtBoxAddress2).Text, null);
                            this.mapPropertyValue["Comment_1"] = symbolTwo.GetComment();
                        }
                    }

                    if (symbolTwo != null)
                    {
                        this.symbolDestinationId2 = symbolTwo.GetSymbolId();
                        symbolTwo.SetIsUsed(true);
                    }

                    OperandStruct operandSrc = new OperandStruct();
                    // symbolRefSource is replaced with a new list and filled in a fixed order: the
                    // port operand, S1 as a NUMBER, then the first and second destinations as
                    // DEVICE entries. Command 1267 matches no case below, so its first entry is a
                    // default OperandStruct.
                    this.symbolRefSource = new List<OperandStruct>();
                    this.symbolRefSource.Clear();

                    Regex rg;
                    string conVal;
                    switch (commandID)
                    {
                        case 1224:
                        case 1225:

                            // The first run of digits in the Port No text becomes the port number,
                            // so "Port 2" yields 2. With no digits, operand 0's allocation number
                            // is used, and a failed parse leaves 0. An empty text is replaced by
                            // the first list entry only after the number has been taken.
                            rg = new Regex(@"([0-9]+)");
                            conVal = rg.Match(this.mapPropertyValue["PortNo"].ToString()).Value;
                            if (conVal.Equals(string.Empty))
                            {
                                conVal = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0));
                            }

                            int value = 0;
                            int.TryParse(conVal, out value);
                            string portValue = this.mapPropertyValue["PortNo"].ToString();
                            if (string.IsNullOrEmpty(portValue))
                            {
                                portValue = base.PropertyInfo.ListOfRepeatResult[0].ToString();
                                mapPropertyValue["PortNo"] = portValue;
                            }
                            operandSrc.EnumOperandFieldType = EnumOperandFieldType.NUMBER;
                            tagManager.AddNewSymbol(symbolTableId, value.ToString(), string.Empty, value.ToString(), true, 1, EnumOperandFieldType.NUMBER);

                            operandSrc.AllocationNumber = value.ToString();
                            break;
                        case 1299:
                        case 1300:
                            string value1 = string.Empty;
                            string tempValue = this.mapPropertyValue["PortNo"].ToString();

                            // The operand is S or C plus the last character of the Port No text,
                            // chosen by whether the text contains the Server or Client caption. A
                            // Server caption ending in 3 gives S3, and any other text gives just
                            // the last character. An empty text takes the first list entry and is
                            // written back.
                            if (string.IsNullOrEmpty(tempValue))
                            {
                                tempValue = base.PropertyInfo.ListOfRepeatResult[0].ToString();
                            }
                            this.mapPropertyValue["PortNo"] = tempValue;

                            if (tempValue.Contains(resourceManager.GetMLString("SERVER_CONNECTION_0", "Server")))
                            {
                                value1 = "S" + tempValue[tempValue.Length - 1].ToString();
                            }
                            else if (tempValue.Contains(resourceManager.GetMLString("CLIENT_CONNECTION_0", "Client")))
                            {
                                value1 = "C" + tempValue[tempValue.Length - 1].ToString();
                            }
                            else
                            {
                                value1 = tempValue[tempValue.Length - 1].ToString();
                            }

                            operandSrc.EnumOperandFieldType = EnumOperandFieldType.PORT;
                            tagManager.AddNewSymbol(symbolTableId, value1, string.Empty, value1, true, 1, EnumOperandFieldType.PORT);

                            operandSrc.AllocationNumber = value1;
                            break;
                    }

                    this.symbolRefSource.Add(operandSrc);

                    operandSrc = new OperandStruct();

                    // S1 is registered as a NUMBER symbol whose tag and allocation number are both
                    // its text.
                    tagManager.AddNewSymbol(symbolTableId, this.mapPropertyValue["CommunicationSource"].ToString(), string.Empty, this.mapPropertyValue["CommunicationSource"].ToString(), true, 1, EnumOperandFieldType.NUMBER);
                    operandSrc.EnumOperandFieldType = EnumOperandFieldType.NUMBER;
                    operandSrc.AllocationNumber = this.mapPropertyValue["CommunicationSource"].ToString();
                    this.symbolRefSource.Add(operandSrc);

                    operandSrc = new OperandStruct();
                    operandSrc.EnumOperandFieldType = EnumOperandFieldType.DEVICE;
                    // As for 1194, a blank address box resolves the tag name through the symbol
                    // table. Here a non-blank address is used untrimmed.
                    if (txtBoxAddress1.Text.Trim().Equals(string.Empty))
                    {
                        operandSrc.AllocationNumber = symbolTable.GetAllocationNumber(txtBoxTagname1.Text.Trim());
                    }
                    else
                    {
                        operandSrc.AllocationNumber = txtBoxAddress1.Text;
                    }
                    this.symbolRefSource.Add(operandSrc);

                    operandSrc = new OperandStruct();
                    operandSrc.EnumOperandFieldType = EnumOperandFieldType.DEVICE;
                    if (txtBoxAddress2.Text.Trim().Equals(string.Empty))
                    {
                        operandSrc.AllocationNumber = symbolTable.GetAllocationNumber(txtBoxTagname2.Text.Trim());
                    }
                    else
                    {
                        operandSrc.AllocationNumber = txtBoxAddress2.Text;
                    }
                    this.symbolRefSource.Add(operandSrc);

                    if (GetSymbolRefMacroInstruct != null)
                    {

                        // For the port commands, a non-empty second address is compared against
                        // operand 3 of every element in the uncommented rungs whose coil type is
                        // 1090, 1091, 1355 or 1356.
                        if (commandID == 1225 ||
                            commandID == 1224 ||
                            commandID == 1300 ||
                            commandID == 1299)
                        {

                            string tagName = txtBoxAddress2.Text;
                            if (!tagName.Equals(string.Empty))
                            {
                                int row = 0;
                                for (; row < ladder.RungList.Count; row++)
                                {
                                    if (!ladder.GetRung(row).IsRungCommented())
                                    {
                                        for (int col = 0, colCount = ladder.GetRung(row).RungElementList.Count; col < colCount; col++)
                                        {
                                            IRungElement rungElement = ladder.GetRung(row).GetRungElement(col);

                                            if (rungElement.GetCoilType() == 1090 || rungElement.GetCoilType() == 1091
                                                || rungElement.GetCoilType() == 1355 || rungElement.GetCoilType() == 1356)
                                            {
                                                string operand = rungElement.GetOperand(3).AllocationNumber;

                                                if (!string.IsNullOrEmpty(operand))
                                                {
                                                    this.tagManager.GetSymbolTable(symbolTableId).GetTagName(operand);
                                                    //When Tag is configured with device, Registers from both has to be compared.
                                                    string alc_no = this.tagManager.GetSymbolTable(symbolTableId).Find(tagName).GetAllocationNumber();
                                                    if (!string.IsNullOrEmpty(alc_no))
                                                    {
                                                        // Convert.ToUInt32 throws on a negative value. That
                                                        // exception is caught by the outer handler, which
                                                        // shows its message, and the method returns
                                                        // false.
                                                        UInt32 alcCOMNo = Convert.ToUInt32(GlobalFunctions.GetAllocationNumberValue(alc_no));
                                                        operand = rungElement.GetOperand(3).AllocationNumber;
                                                        UInt32 alocationNo = Convert.ToUInt32(GlobalFunctions.GetAllocationNumberValue(operand));
                                                        // count becomes positive when the two register
                                                        // numbers are equal or differ by one in either
                                                        // direction. A typed register 101 against an operand
                                                        // of 100 matches through alcCOMNo == alocationNo +
                                                        // 1.
                                                        int count = 0;
                                                        if (alcCOMNo == alocationNo)
                                                            count++;
                                                        if (alcCOMNo == alocationNo + 1)
                                                            count++;
                                                        if (alcCOMNo + 1 == alocationNo)
                                                            count++;

                                                        if (count >= 1)
                                                        {
                                                            Point current_pos = this.currentStartPositionInProgram;
                                                            // A match is ignored only when it is this
                                                            // instruction itself, that is, the same rung and the
                                                            // same start position. Otherwise the cursor moves to
                                                            // this instruction, an error box is shown, the
                                                            // second tag box is focused and selected, and false
                                                            // is returned before the macro callback.
                                                            if(ladder.CurrentRungIndex != row || (ladder.CurrentRungIndex == row && rungElement.StartPosition != current_pos))
                                                            {
                                                                ladder.SetCurrentStartPostion(this.currentStartPositionInProgram);

                                                                string errormessage = resourceManager.GetMLString("IDS_OPERANDERROR_259", "Status data registers for user communication instructions are duplicated.");
                                                                string errorTitle = resourceManager.GetMLString("IDS_Error", "Error");
                                                                MessageBox.Show(errormessage, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                ((TextBoxBase)txtBoxTagname2).Focus();
                                                                ((TextBoxBase)txtBoxTagname2).SelectAll();
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        // This is reached when no clash is found, and always for 1267, which skips
                        // the scan.
                        this.GetSymbolRefMacroInstruct(this.symbolRefSource, commandID, args);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception here, including failed casts and conversions, shows only its
                // message and returns false. Symbols added earlier in the method remain in the
                // table.
                MessageBox.Show(e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Derives the second destination as the last register of a block that starts at
        /// DeviceAddress_0 and holds the communication data at two bytes per register, rounded up:
        /// start + ceil(bytes / 2) - 1. D0100 with 5 bytes gives 100 + 2 + 1 - 1 = 102, which
        /// becomes D0102.
        /// </summary>
        public override void CalculateMacroD2()
        {
            int noOfByte = GlobalFunctions.GetNumberOfBytes(base.PropertyInfo.communicationDataList.ToArray(), this.commandID);

            // A byte count of zero or less leaves every value untouched.
            if (noOfByte <= 0)
            {
                return;
            }
            string tagName = "0";
            XMLResourceManager resourceMgr = XMLResourceManager.Default;

            // An address of one character or less counts as cleared. It wipes both destinations
            // and resets symbolDestinationId2 to -1.
            if (mapPropertyValue["DeviceAddress_0"].ToString().Length > 1)
            {
                int i = GlobalFunctions.GetAllocationNumberValue(mapPropertyValue["DeviceAddress_0"].ToString()) + noOfByte / 2 + noOfByte % 2 - 1;
                // The number is padded to four digits before the D is added, so 102 becomes D0102.
                tagName = i.ToString("0000");
                tagName = tagName.Insert(0, "D");
                // An address outside the current PLC's range returns without touching the second
                // destination. The validator receives tagName by ref, so it can rewrite it before
                // the lookup.
                if (TagValidator.Instance.ValidateAllocationNumberByPLCRange(GlobalFunctions.CurrentPLC, ref tagName) != (int)EnumTagValidationError.SUCCESS)
                {
                    return;
                }
                string tag_name = this.tagManager.GetSymbolTable(this.SymbolTableId).GetTagName(tagName);
                ISymbol sym = null;
                // If the derived address already has a tag, the second destination takes that
                // symbol's address, name, comment and id. Otherwise both name and address become
                // the derived text, and Comment_1 keeps its previous value.
                if (!tag_name.Equals(string.Empty))
                {
                    sym = this.tagManager.GetSymbolTable(this.symbolTableId).GetSymbol(tag_name);
                }
                if (sym != null)
                {
                    mapPropertyValue["DeviceAddress_1"] = sym.GetAllocationNumber();
                    mapPropertyValue["TagName_1"] = sym.GetTagName();
                    mapPropertyValue["Comment_1"] = sym.GetComment();
                    this.symbolDestinationId2 = sym.GetSymbolId();
                }
                else
                {
                    mapPropertyValue["TagName_1"] = tagName.ToString();
                    mapPropertyValue["DeviceAddress_1"] = tagName.ToString();
                }
            }
            else
            {
                mapPropertyValue["DeviceAddress_0"] = string.Empty;
                mapPropertyValue["TagName_0"] = string.Empty;
                mapPropertyValue["Comment_0"] = string.Empty;
                mapPropertyValue["DeviceAddress_1"] = string.Empty;
                mapPropertyValue["TagName_1"] = string.Empty;
                mapPropertyValue["Comment_1"] = string.Empty;
                this.symbolDestinationId2 = -1;
            }

        }

        /// <summary>
        /// For port commands this reads operand 1, which holds S1; every other command reads
        /// operand 0.
        /// </summary>
        private string GetAllocationNumber()
        {
            string operand1 = string.Empty;

            switch (commandID)
            {
                case 1224:
                case 1225:
                case 1299:
                case 1300:
                    operand1 = GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(1));
                    break;
                default:
                    operand1 = GlobalFunctions.GetAllocationNumberFromOperand(this.RungElement.GetOperand(0));
                    break;
            }

            return operand1;
        }

        /// <summary>
        /// True exactly for the four commands with a Port No row: 1224, 1225, 1299 and 1300.
        /// </summary>
        private bool IsPortNumber()
        {
            switch (this.commandID)
            {
                case 1224:
                case 1225:
                case 1299:
                case 1300:
                    return true;
            }
            return false;
        }


        /// <summary>
        /// ListOfRepeatResult is the list the port row uses; command 1194 has no port row, so the
        /// list is reused for LAT. Both lists get Low and then High. LAT follows the first
        /// character of operand 3 and DAT the last, with 'L' or an empty operand meaning Low, so "H
        /// L" selects High and Low.
        /// </summary>
        private void AddandSelectForLATandDAT()
        {
            this.propertyInfo.ListOfRepeatResult.Clear();
            string operand = this.RungElement.GetOperand(3).AllocationNumber;
            string low = XMLResourceManager.Default.GetMLString("LOW_0", "Low");
            string high = XMLResourceManager.Default.GetMLString("HIGH_0", "High");

            this.propertyInfo.ListOfRepeatResult.Add(low);
            this.propertyInfo.ListOfRepeatResult.Add(high);

            if (string.IsNullOrEmpty(operand) || operand[0] == CommunicationInstruction.L)
            {
                this.mapPropertyValue[CommunicationInstruction.LAT] = low;
            }
            else
            {
                this.mapPropertyValue[CommunicationInstruction.LAT] = high;
            }

            this.propertyInfo.ListOfDataTypes.Clear();
            this.propertyInfo.ListOfDataTypes.Add(low);
            this.propertyInfo.ListOfDataTypes.Add(high);

            if (string.IsNullOrEmpty(operand) || operand[operand.Length - 1] == CommunicationInstruction.L)
            {
                this.mapPropertyValue[CommunicationInstruction.DAT] = low;
            }
            else
            {
                this.mapPropertyValue[CommunicationInstruction.DAT] = high;
            }
        }

        /// <summary>
        /// Copies communicationDataList, including its trailing empty entry, into a new ListBox for
        /// the validators. Each call builds a separate box.
        /// </summary>
        private ListBox GetListBoxForListItems()
        {
            ListBox listBox1 = new ListBox();
            foreach (string str in propertyInfo.communicationDataList)
            {
                listBox1.Items.Add(str);
            }
            return listBox1;
        }
    }

}

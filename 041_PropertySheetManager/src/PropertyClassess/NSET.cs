/*
 * Builds and applies the property sheet for the D_NSET and BLK_NSET instructions, which take a
 * variable number of source operands. Each editable operand gets a row of tag name, device address
 * and comment, and there is one NumOfSource field. Row i maps to rung operand i + 1. For D_NSET,
 * sources occupy operands 1 to Count - 2 and the destination, shown as the last row under "D1", is
 * operand Count - 1; BLK_NSET appends its sources after operand 0. CreateProperties must run
 * before SetPropertyDefValuesAndControls because it sets noOfSourceOperands. UpdateAddRungElement
 * validates the rows, rebuilds the symbol reference list and trims empty trailing sources, while
 * the two update-structure methods grow or shrink the operand list and refresh the sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.TagManager;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// N Set instruction property sheet
    /// </summary>
    class NSET : LDRPropertySheetBase
    {
        /// <summary>
        /// Bounds on the number of sources. The constructor sets both, and maxLimit caps
        /// noOfEditableOperands through NoOfEditableSource.
        /// </summary>
        public struct SourceLimit
        {
            public int minLimit;
            public int maxLimit;
        };

        /// <summary>
        /// Number of source rows. CreateProperties sets it to noOfEditableOperands - 1; the two
        /// update-structure methods recompute it from the operand list and then replace it with the
        /// requested count.
        /// </summary>
        int noOfSourceOperands;
        SourceLimit sourceLimit;

        /// <summary>
        /// Initializes the instance of NSET
        /// </summary>
        /// <param name="element">Rung element </param>
        /// <param name="tagManagerProvider">tagmanager</param>
        /// <param name="symbolTable">Symboltable instanace</param>
        public NSET(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable) :
            base(element, tagManagerProvider, symbolTable, 3)
        {
            // The maximum depends on PLC type and command: MICRO gives 200 for D_NSET and 50
            // otherwise, and any other PLC gives 255 for D_NSET and 20 otherwise.
            sourceLimit.minLimit = 1;

            if (GlobalFunctions.PLCType == EnumPLCTypes.MICRO)
            {
                if (commandID == (int)EnumFasInstructions.D_NSET)
                {
                    sourceLimit.maxLimit = 200;
                }
                else
                {
                    sourceLimit.maxLimit = 50;
                }
            }
            else
            {
                if (commandID == (int)EnumFasInstructions.D_NSET)
                {
                    sourceLimit.maxLimit = 255;
                }
                else
                {
                    sourceLimit.maxLimit = 20;
                }
            }
            // Must follow the limit assignment above, because NoOfEditableSource reads
            // sourceLimit.maxLimit.
            noOfEditableOperands = NoOfEditableSource();
        }


        /// <summary>
        /// Sets display names for property sheet category rows
        /// </summary> 
        public override void InitPropertySheetGroupDisplayData()
        {
            int commandId = commandID;
            switch(commandId)
            { 
            // D_NSET maps category 0 to "D1" for the destination and keys 1 to Count to "S1"
            // through "S{Count}"; with 4 operands that gives D1 and S1 to S4. CreateProperties
            // only looks up the first noOfEditableOperands keys.
            case (int)EnumFasInstructions.D_NSET:
                mapCategory.Add(0, "D1");
                for(int index = 1; index <= RungElement.GetOperandList().Count; index++)
                {
                    mapCategory.Add(index, "S" + index.ToString());
                }
                break;
            // BLK_NSET has no destination category, so keys 0 to Count map to "S1" through
            // "S{Count+1}". Both branches add Count + 1 entries.
            case (int)EnumFasInstructions.BLK_NSET:
                for (int index = 0; index <= RungElement.GetOperandList().Count; index++)
                {
                    mapCategory.Add(index, "S" + (index + 1).ToString());
                }
                break;

            }
        }

        /// <summary>
        /// Sets  Property count
        /// </summary>
        public override void SetPropertyCount()
        {
            int commandId = commandID;
            if (commandId == (int)EnumFasInstructions.D_NSET || commandId == (int)EnumFasInstructions.BLK_NSET)
            {
                // Three rows (tag, address, comment) for each operand after the first, plus two.
                // For example, 5 operands give 4 * 3 + 2 = 14.
                totalProperties = (RungElement.GetOperandList().Count - 1) * 3 + 2;           
            }
        }

        /// <summary>
        ///   Creates Drop Down Items
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            switch (commandID)
            {
                case (int)EnumFasInstructions.D_NSET:
                    // Each command lists only itself, so this sheet cannot switch an element
                    // between D_NSET and BLK_NSET.
                    SetDropDownInstructionItems(new int[] { (int)EnumFasInstructions.D_NSET });
                    break;
                case (int)EnumFasInstructions.BLK_NSET:
                    SetDropDownInstructionItems(new int[] { (int)EnumFasInstructions.BLK_NSET });
                    break;
            }
        }

        /// <summary>
        /// Create dynamic property and add to propertysheet 
        /// </summary>
        public override void CreateProperties()
        {
            SetCategoryDisplayOrder(2, new List<string> { categoryBasicSetting, catetgoryDeviceSetting });

            AddInstTypeProperty();

            if(CanAddDataTypeProperty())
            {
                AddProperty("DataType", "DATATYPE_1", "Data Type", typeof(DataTypeDropDownList), false, false, false, false, false);
            }

            // operandIndex starts at the last editable row, which for D_NSET is the destination;
            // noOfSourceOperands excludes that row.
            int operandIndex = noOfEditableOperands - 1;
            noOfSourceOperands = noOfEditableOperands - 1;

            if (commandID == (int)EnumFasInstructions.D_NSET)
            {
                string categoryName = string.Empty;
                mapCategory.TryGetValue(0, out categoryName);
                // The destination row is an expanded property: the tag name is the parent, with
                // device address and comment as children, all keyed by the last row index.
                LDRExpandedProperty destination = new LDRExpandedProperty(propertyInfo);
                string propertyName = "TagName_" + operandIndex.ToString();
                GridProperty parentProperty = AddTagNameAsParentProperty(propertyName, categoryName, catetgoryDeviceSetting, destination, false, false, false, false, false);
                destination.AddParentProperty(parentProperty);

                propertyName = "DeviceAddress_" + operandIndex.ToString();
                destination.AddChildProperty(AddDeviceAddressProperty(propertyName, categoryName));

                propertyName = "Comment_" + operandIndex.ToString();
                destination.AddChildProperty(AddCommentProperty(propertyName, categoryName));

                // D_NSET sources then start at mapCategory key 1 ("S1") while their property keys
                // start at 0; BLK_NSET starts both at 0.
                operandIndex = 1;
            }
            else
                operandIndex = 0;

            // NumOfSource sits in the device-setting category for D_NSET and in the basic category
            // for BLK_NSET.
            propertyInfo.Properties.Add(AddProperty("NumOfSource", commandID == (int)EnumFasInstructions.D_NSET ? catetgoryDeviceSetting : categoryBasicSetting, "NUM_OF_SOURCE_01", "Num Of Sources", typeof(TextBoxControl), false, false, false, false, false));

            int categoryIndex;
            for (; operandIndex < noOfEditableOperands; operandIndex++)
            {
                string categoryName = string.Empty;
                mapCategory.TryGetValue(operandIndex, out categoryName);
                // categoryIndex is the property key index. For D_NSET, operandIndex 1 gives
                // TagName_0 under "S1"; for BLK_NSET, operandIndex 0 gives TagName_0 under "S1".
                if (commandID == (int)EnumFasInstructions.D_NSET)
                {
                    categoryIndex = operandIndex - 1;
                }
                else
                {
                    categoryIndex = operandIndex;
                }
                LDRExpandedProperty sourceProperty = new LDRExpandedProperty(propertyInfo);
                string propertyName = "TagName_" + categoryIndex.ToString();
                GridProperty parentProperty = AddTagNameAsParentProperty(propertyName, categoryName, catetgoryDeviceSetting, sourceProperty, false, false, false, false, false);
                sourceProperty.AddParentProperty(parentProperty);

                propertyName = "DeviceAddress_" + categoryIndex.ToString();
                sourceProperty.AddChildProperty(AddDeviceAddressProperty(propertyName, categoryName));

                propertyName = "Comment_" + categoryIndex.ToString();
                sourceProperty.AddChildProperty(AddCommentProperty(propertyName, categoryName ));
            }
        }

        /// <summary>
        /// Can add Data Type Property  
        /// </summary>
        public override bool CanAddDataTypeProperty()
        {
            // Only D_NSET gets a data type row.
            if(commandID == (int)EnumFasInstructions.D_NSET)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets default value on the property and addeds control of property in propety sheet.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            //Load Default Datatype here, so that the symbol configuration with datatype is available during load of property sheet.
            AddAndSelectDataTypeItem();

            String strAllocNum1 = string.Empty;
            String strOperandValue = string.Empty;
            String strTagName = string.Empty;
            String strComment = string.Empty;
            int index = 0;
            // Fills rows 0 to noOfEditableOperands - 2, each from rung operand index + 1, and
            // stores their controls in mapColControls keyed by row.
            for (; index < noOfEditableOperands - 1; index++)
            {
                List<System.Windows.Forms.Control> ControlList = new List<System.Windows.Forms.Control>();
                strAllocNum1 = "DeviceAddress_" + index.ToString();
                strOperandValue = RungElement.GetOperand(index + 1).AllocationNumber;
                // An allocation number longer than one character that begins with "U" is shown as
                // an empty device address. The tag lookup below still uses the stored allocation
                // number.
                if (strOperandValue.Length > 1 && strOperandValue.Substring(0, 1).Equals("U"))
                {
                    strOperandValue = string.Empty;
                }
                CreateTextBoxControlAndSetPropertyValue(strAllocNum1, strOperandValue, ControlList);

                strTagName = symbolTable.GetTagName(RungElement.GetOperand(index+1).AllocationNumber);
                strAllocNum1 = "TagName_" + index.ToString();
                // When no tag name is registered for the allocation number, the tag box shows the
                // device address text instead.
                strTagName = strTagName == string.Empty ? strOperandValue : strTagName;
                CreateTextBoxControlAndSetPropertyValue(strAllocNum1, strTagName, ControlList);

                // The comment is looked up by the tag name stored in mapPropertyValue for this
                // row, not by the allocation number.
                strComment = symbolTable.GetComment(mapPropertyValue[strAllocNum1].ToString());
                strAllocNum1 = "Comment_" + index.ToString();
                CreateTextBoxControlAndSetPropertyValue(strAllocNum1, strComment, ControlList);

                mapColControls.Add(index, ControlList);
            }

            //create control for NumOfSrc
            var objList = new List<System.Windows.Forms.Control>();
            // For D_NSET, row noOfEditableOperands - 1 is the destination, read from operand
            // noOfSourceOperands + 1. noOfSourceOperands comes from CreateProperties, so that
            // method must have run first. The NumOfSource control shares this row.
            if (commandID == (int)EnumFasInstructions.D_NSET)
            {
                strAllocNum1 = "DeviceAddress_" + index.ToString();
                strOperandValue = RungElement.GetOperand(noOfSourceOperands+1).AllocationNumber;
                CreateTextBoxControlAndSetPropertyValue(strAllocNum1, strOperandValue, objList);

                strTagName = symbolTable.GetTagName(RungElement.GetOperand(noOfSourceOperands+1).AllocationNumber);
                strAllocNum1 = "TagName_" + noOfSourceOperands.ToString();
                strTagName = strTagName == string.Empty ? strOperandValue : strTagName;
                CreateTextBoxControlAndSetPropertyValue(strAllocNum1, strTagName, objList);

                strComment = symbolTable.GetComment(mapPropertyValue[strAllocNum1].ToString());
                strAllocNum1 = "Comment_" + index.ToString();
                CreateTextBoxControlAndSetPropertyValue(strAllocNum1, strComment, objList);

                // D_NSET shows noOfSourceOperands, which excludes the destination.
                CreateTextBoxControlAndSetPropertyValue("NumOfSource", noOfSourceOperands.ToString(), objList);
                mapColControls.Add(index, objList);
            }
            else
            {
                // BLK_NSET shows noOfSourceOperands + 1, which equals noOfEditableOperands, and
                // its last row holds only this control.
                CreateTextBoxControlAndSetPropertyValue("NumOfSource", (noOfSourceOperands + 1).ToString(), objList);
                mapColControls.Add(index, objList);
            }
        }

        /// <summary>
        /// Updation of the property done when any changission in the property made by the user.
        /// once validation is done property are updated accordingly 
        /// </summary>
        /// <param name="propertyNumber">property number that has to be updated</param>
        /// <returns>flag to determine if the validation/updation is done accordingly</returns>
        public override bool UpdateAddRungElement(int propertyNumber)
        {
            int status = 1;
            // The selected data type drives formatting, operand resolution and the range check for
            // every row.
            EnumDataTypes cmmType = HelperFunctions.GetDataType(mapPropertyValue["DataType"].ToString());
            int tempProperty;
            string[] allnumber;
            // tempProperty becomes NumOfSource - 1, and allnumber holds the digit runs of the
            // edited property name.
            GetCurrentPropertyNumber(out tempProperty, out allnumber);

            // Example: editing "TagName_3" gives allnumber ["3"] and 3 + 2 = 5; a name without
            // digits, such as "NumOfSource", gives 0.
            int tempPropertyNumber = allnumber.Count() != 0 ? Convert.ToInt32(allnumber[0]) + 2 : 0; //number of filled source operand(S1, S2, S3...)

            // Deletion path: the edited value is empty, it belongs to row noOfEditableOperands - 2
            // (the last source row for D_NSET), and there are more than two editable rows.
            // Example: 5 editable rows with "TagName_3" cleared.
            if (string.IsNullOrEmpty(mapPropertyValue[currentPropertyName].ToString()) && noOfEditableOperands != 2 && noOfEditableOperands == tempPropertyNumber)
            {
                List<OperandStruct> operandList = rungElement.GetOperandList();
                if (noOfEditableOperands > 2)
                {
                    // Removes the operand of the cleared row (row 3 maps to operand 4) and asks
                    // for one source fewer than NumOfSource.
                    UpdateOperandStructureWhenDeleted(tempProperty.ToString(), Convert.ToInt32(allnumber[0]) + 1);
                    tempProperty--;

                    // Then walks back over earlier rows while their operands are empty, removing
                    // each one and shrinking noOfEditableOperands, but never going below three
                    // operands.
                    while (operandList.Count > 3 && string.IsNullOrEmpty(operandList[Convert.ToInt32(allnumber[0])].AllocationNumber))
                    {
                        UpdateOperandStructureWhenDeleted(tempProperty.ToString(), Convert.ToInt32(allnumber[0]));
                        noOfEditableOperands = noOfEditableOperands - 1;
                        allnumber[0] = (Convert.ToInt32(allnumber[0]) - 1).ToString();
                        tempProperty--;
                    }
                }
            }
            else
            {
                List<OperandStruct> operandList = rungElement.GetOperandList();

                // The first pass validates and resolves each row. Any false return here stops
                // before the second pass registers symbols.
                for (int index = 0; index < noOfEditableOperands; index++)
                {
                    TextBoxX tagName = (TextBoxX)GetControlForName(index, "TagName_" + index.ToString());
                    TextBoxX deviceAddress = (TextBoxX)GetControlForName(index, "DeviceAddress_" + index.ToString());

                    // Rows that have neither control are skipped.
                    if (tagName == null && deviceAddress == null)
                    {
                        continue;
                    }

                    // An empty tag name marks an unused operand; it is recorded as a blank entry
                    // without validation.
                    if (string.IsNullOrEmpty(tagName.Text))
                    {
                        LDRPropertySheetBase.AddBlankOperandProperty(ref symbolRefSource);
                        continue;
                    }

                    if (HelperFunctions.CheckforUnregisteredTags(symbolTable, tagName) == false)
                        return false;

                    HelperFunctions.FormatConstantValue(isTagSymbol, tagName, deviceAddress, cmmType);
                    // The address is read after FormatConstantValue, so validation works on
                    // whatever text that call leaves in the box.
                    var allocationNumber = deviceAddress.Text;

                    // For D_NSET, the last row is the destination and is resolved with status 2;
                    // sources use 1.
                    if ((commandID != (int)EnumFasInstructions.BLK_NSET) && (index == noOfEditableOperands - 1))
                    {
                        status = 2;
                    }

                    TagOperand tempOperand;
                    if (index == 0)
                    {
                        tempOperand = HelperFunctions.GetTagOperand(commandID, cmmType, symbolTable, status, allocationNumber, false, -1, tagName);
                    }
                    else
                    {
                        tempOperand = HelperFunctions.GetTagOperand(commandID, cmmType, symbolTable, status, allocationNumber, false, -1, tagName);
                    }

                    // When resolution changes the address, the resolved value and the tag text are
                    // written back to the property map.
                    if (!allocationNumber.Equals(tempOperand.AllocationNumber))
                    {
                        mapPropertyValue["DeviceAddress_" + index.ToString()] = tempOperand.AllocationNumber;
                        mapPropertyValue["TagName_" + index.ToString()] = tagName.Text;
                    }

                    if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), cmmType, tempOperand))
                    {
                        return false;
                    }

                    // Range check on the last row. Unless the tag's allocation number is a
                    // "U"-prefixed value longer than one character, the tag is checked with
                    // NumOfSource as the count; for D_NSET this row is the destination.
                    if (index == noOfEditableOperands - 1)
                    {
                        TagValidator tagValidator = TagValidator.Instance;
                        var allocNumber = symbolTable.GetAllocationNumber(tagName.Text);
                        if (allocNumber.Length <= 1 || allocNumber.Substring(0, 1).Equals("U") == false)
                        {
                            if (false == tagValidator.OperandRangeCheck(tagName.Text, cmmType, uint.Parse(mapPropertyValue["NumOfSource"].ToString())))
                            {
                                HelperFunctions.ShowError((int)AddressErrorCode.OUT_OF_RANGE, tagName.Text);
                                return false;
                            }
                        }
                    }
                }

                // Reset because the first pass may have left status at 2.
                status = 1;
                if (GetSymbolRef != null)
                {
                    OperandStruct symbol = new OperandStruct();
                    // Rebuilt with a leading empty entry, so row i lands at position i + 1,
                    // matching the rung operand layout.
                    symbolRefSource.Clear();
                    symbolRefSource.Add(symbol);
                    var TagNameList = new List<string>(noOfEditableOperands);

                    // When a comment was edited, its row index is parsed from the "Comment_N" name
                    // ("Comment_2" gives 2); otherwise it stays -1.
                    var targetIndexForComment = -1;
                    if (currentPropertyName.Contains("Comment_"))
                    {
                        var arrayAccessor = "Comment_";
                        var targetIndex = currentPropertyName.Substring(arrayAccessor.Length);
                        targetIndexForComment = int.Parse(targetIndex);
                    }

                    for (int index = 0; index < noOfEditableOperands; index++)
                    {
                        TextBoxX tagName = (TextBoxX)GetControlForName(index, "TagName_" + index.ToString());
                        TextBoxX deviceAddress = (TextBoxX)GetControlForName(index, "DeviceAddress_" + index.ToString());
                        TextBoxX comment = (TextBoxX)GetControlForName(index, "Comment_" + index.ToString());

                        if (tagName == null)
                        {
                            continue;
                        }

                        if (string.IsNullOrEmpty(tagName.Text))
                        {
                            LDRPropertySheetBase.AddBlankOperandProperty(ref symbolRefSource);
                            continue;
                        }

                        ISymbol symbol1 = null;
                        // If the edited tag name already appeared on an earlier row, rows after
                        // the edited comment take their comment from the symbol table. Every row
                        // with that tag then shows the same text, and the sheet is flagged for
                        // refresh.
                        if (targetIndexForComment != -1 && TagNameList.Contains(tagName.Text))
                        {
                            if (index > targetIndexForComment)
                            {
                                symbol1 = symbolTable.GetSymbolFromTagName(tagName.Text);
                                comment.Text = symbol1.GetComment();
                            }
                            canUpdatePropertySheetForComment = true;
                        }

                        // An empty address box falls back to the allocation number registered for
                        // the tag.
                        var tmpDeviceAddress = deviceAddress.Text;
                        if (tmpDeviceAddress == string.Empty)
                        {
                            tmpDeviceAddress = symbolTable.GetAllocationNumber(tagName.Text);
                        }

                        // Rows not handled by the comment case above get their symbol looked up or
                        // created from the tag and address text.
                        if (symbol1 == null)
                        {
                            symbol1 = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagName.Text, deviceAddress.Text, null);
                        }
                        if ((commandID != (int)EnumFasInstructions.BLK_NSET) && (index == noOfEditableOperands - 1))
                        {
                            status = 2;
                        }
                        var temp = HelperFunctions.GetTagOperand(commandID, cmmType, symbolTable, status, tmpDeviceAddress, false, -1, tagName);
                        // If the address resolves differently, the map is updated and the comment
                        // box takes the comment of the symbol found under the resolved allocation
                        // number.
                        if (!tmpDeviceAddress.Equals(temp.AllocationNumber))
                        {
                            mapPropertyValue["DeviceAddress_" + index.ToString()] = temp.AllocationNumber;
                            mapPropertyValue["TagName_" + index.ToString()] = tagName.Text;

                            var symbol2 = symbolTable.GetSymbolFromTagName(temp.AllocationNumber);
                            comment.Text = symbol2.GetComment();
                            canUpdatePropertySheetForComment = true;
                        }

                        TagNameList.Add(tagName.Text);
                        // Constants are registered with the tag manager by their own text. Symbols
                        // are re-added with the resolved address and the row's comment, then
                        // marked used.
                        if (symbol1.GetSymbolType() == EnumOperandFieldType.Constant)
                        {
                            tagManager.AddNewSymbol(symbolTableId, tagName.Text, string.Empty, tagName.Text, true, 2, EnumOperandFieldType.Constant);
                        }
                        else if (symbol1.GetSymbolType() == EnumOperandFieldType.SYMBOL)
                        {
                            symbol1 = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagName.Text, temp.AllocationNumber, comment.Text);

                            if (symbol1 != null)
                            {
                                symbol1.SetIsUsed(true);
                            }
                        }

                        // Makes a constant or symbol entry for the resolved allocation number; for
                        // constants, the address map entry shows the tag text instead.
                        symbol = FillOperand(temp.AllocationNumber, symbol1.GetSymbolType() == EnumOperandFieldType.Constant);
                        
                        if (symbol.EnumOperandFieldType == EnumOperandFieldType.Constant)
                        {
                            mapPropertyValue["DeviceAddress_" + index.ToString()] = tagName.Text; 
                        }

                        if (!string.IsNullOrEmpty(tagName.Text))
                        {
                            symbolRefSource.Add(symbol); 
                        }
                    }

                    // Hands on the complete list, placeholder first and then one entry per filled
                    // or blank row, together with the command and data type.
                    GetSymbolRef.Invoke(symbolRefSource, commandID, cmmType);
                }

                //if S1 and all sourceoperands are disabled every other operands should be deleted.
                if (string.IsNullOrEmpty(mapPropertyValue[currentPropertyName].ToString()) && string.IsNullOrEmpty(operandList[noOfEditableOperands - 1].AllocationNumber) && noOfEditableOperands > 2)
                {
                    // Runs when the edited value is empty, the operand at noOfEditableOperands - 1
                    // is empty and more than two rows remain. It removes the operand after the
                    // edited row's index and blanks its reference entry, then removes empty
                    // operands at Count - 2 until one is filled or only three operands remain.
                    UpdateOperandStructureWhenDeleted(tempProperty.ToString(), Convert.ToInt32(allnumber[0]) + 1);
                    symbolRefSource[Convert.ToInt32(allnumber[0]) + 1].AllocationNumber = "";
                    tempProperty--;
                    // For D_NSET, Count - 2 is the last source operand, the one just before the
                    // destination.
                    var temp2 = operandList.Count - 2;
                    while (operandList.Count > 3 && string.IsNullOrEmpty(operandList[temp2].AllocationNumber))
                    {
                        UpdateOperandStructureWhenDeleted(tempProperty.ToString(), temp2);
                        noOfEditableOperands = noOfEditableOperands - 1;
                        symbolRefSource[temp2].AllocationNumber = "";
                        temp2 = operandList.Count - 2;
                        tempProperty--;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Retrieves the index of current operand that is clicked on the property sheet 
        /// </summary>
        /// <param name="str">currently clicked operand index on the property sheet </param>
        private void GetCurrentPropertyNumber(out int str, out string[] words)
        {
            // str is NumOfSource minus one; for example, 4 gives 3.
            str = Convert.ToInt32(mapPropertyValue["NumOfSource"]) - 1;
            // Splitting on every non-digit leaves empty strings between separators, which are then
            // removed, so "DeviceAddress_12" yields ["12"].
            words = Regex.Split(currentPropertyName, @"[^\d]");
            List<string> wordsList = words.ToList();
            wordsList.RemoveAll(p => string.IsNullOrEmpty(p));
            words = wordsList.ToArray();
        }

        /// <summary>
        /// Applies a new source count. When shrinking, it removes only one operand: the one at
        /// OperandNumber for D_NSET, or the last operand for BLK_NSET, so callers lower the count
        /// by one per call.
        /// </summary>
        private void UpdateOperandStructureWhenDeleted(String currentValue, int OperandNumber)
        {
            List<OperandStruct> operands = rungElement.GetOperandList();

            int newNumOfSource = int.Parse(currentValue);

            // Current source count from the layout: D_NSET excludes operand 0 and the destination,
            // BLK_NSET only operand 0. For example, 6 operands give 4 or 5.
            if (commandID == (int)EnumFasInstructions.D_NSET)
            {
                noOfSourceOperands = operands.Count - 2;
            }
            else
            {
                noOfSourceOperands = operands.Count - 1;
            }

            OperandStruct operand = null;

            if (newNumOfSource > noOfSourceOperands)
            {
                // Growing inserts empty operands; for D_NSET each one goes in at
                // noOfSourceOperands + 1, just before the destination, which stays last.
                for (int index = noOfSourceOperands; index < newNumOfSource; index++)
                {
                    operand = new OperandStruct();
                    if (commandID == (int)EnumFasInstructions.D_NSET)
                    {
                        operands.Insert(noOfSourceOperands + 1, operand);
                    }
                    else
                    {
                        operands.Add(operand);
                    }
                }
            }
            else if (newNumOfSource < noOfSourceOperands)
            {
                operand = operands[OperandNumber];

                ISymbol symbol = symbolTable.Find(operand.AllocationNumber);

                // Only symbol-type entries are released; constants are left alone.
                if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.SYMBOL)
                {
                    symbol.SetIsUsed(false);
                }

                if (commandID == (int)EnumFasInstructions.D_NSET)
                {
                    operands.RemoveAt(OperandNumber);
                }
                else
                {
                    operands.RemoveAt(operands.Count - 1);
                }
            }

            // The full operand list is passed on with Integer for D_NSET and AUTO_SELECT for
            // BLK_NSET. The sheet is refreshed before the new count is stored.
            if (commandID == (int)EnumFasInstructions.D_NSET)
            {
                GetSymbolRef.Invoke(operands, commandID, EnumDataTypes.Integer);
            }
            else
            {
                GetSymbolRef.Invoke(operands, commandID, EnumDataTypes.AUTO_SELECT);
            }

            DelRefreshPropertySheet.Invoke();
            noOfSourceOperands = newNumOfSource;
        }

        /// <summary>
        /// Works like UpdateOperandStructureWhenDeleted, except that shrinking removes every source
        /// above the new count, from the highest down.
        /// </summary>
        public override void UpdateOperandStructure(String currentValue)
        {
            List<OperandStruct> operands = rungElement.GetOperandList();

            // int.Parse throws on text that is not an integer.
            int newNumOfSource = int.Parse(currentValue);

            if (commandID == (int)EnumFasInstructions.D_NSET)
            {
                noOfSourceOperands = operands.Count - 2;
            }
            else
            {
                noOfSourceOperands = operands.Count - 1;
            }

            OperandStruct operand = null;

            if (newNumOfSource > noOfSourceOperands)
            {
                for (int index = noOfSourceOperands; index < newNumOfSource; index++)
                {
                    operand = new OperandStruct();
                    if (commandID == (int)EnumFasInstructions.D_NSET)
                    {
                        operands.Insert(noOfSourceOperands + 1, operand);
                    }
                    else
                    {
                        operands.Add(operand);
                    }
                }
            }
            else if (newNumOfSource < noOfSourceOperands)
            {
                // Example for D_NSET with 6 operands (4 sources, destination at 5) and a new count
                // of 2: index 4 removes operands[4] and index 3 removes operands[3]. That leaves
                // operand 0, two sources and the destination.
                for (int index = noOfSourceOperands; index > newNumOfSource; index--)
                {
                    operand = operands[index];

                    ISymbol symbol = symbolTable.Find(operand.AllocationNumber);

                    if (symbol != null && symbol.GetSymbolType() == EnumOperandFieldType.SYMBOL)
                    {
                        symbol.SetIsUsed(false);
                    }

                    if (commandID == (int)EnumFasInstructions.D_NSET)
                    {
                        operands.RemoveAt(index);
                    }
                    else
                    {
                        // BLK_NSET sources end the list, so removing the last element each step
                        // removes the same entry as operands[index].
                        operands.RemoveAt(operands.Count - 1);
                    }
                }
            }

            if (commandID == (int)EnumFasInstructions.D_NSET)
            {
                GetSymbolRef.Invoke(operands, commandID, EnumDataTypes.Integer);
            }
            else
            {
                GetSymbolRef.Invoke(operands, commandID, EnumDataTypes.AUTO_SELECT);
            }

            DelRefreshPropertySheet.Invoke();
            noOfSourceOperands = newNumOfSource;
        }

        public override bool CanRefreshPropertySheetForComment()
        {
            // UpdateAddRungElement sets this flag when a row's comment box is filled from the
            // symbol table.
            return canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// Wraps an allocation number as a Constant operand when a_isNumeric is true, otherwise as
        /// a SYMBOL operand.
        /// </summary>
        private OperandStruct FillOperand(string allocationNumber, bool a_isNumeric)
        {
            OperandStruct temp = new OperandStruct();
            if (a_isNumeric == true)
            {
                temp.EnumOperandFieldType = EnumOperandFieldType.Constant;
            }
            else
            {
                temp.EnumOperandFieldType = EnumOperandFieldType.SYMBOL;
            }
            temp.AllocationNumber = allocationNumber;
            return temp;
        }

        public int NoOfEditableSource()
        {
            // D_NSET counts the destination as an editable row, so its cap is maxLimit + 1. Both
            // branches stay at or below one less than the operand count. Example: MICRO D_NSET
            // with 300 operands gives min(299, 201) = 201; BLK_NSET on another PLC with 30
            // operands gives min(29, 20) = 20.
            if (commandID == (int)EnumFasInstructions.D_NSET)
            {
                return Math.Min(rungElement.GetOperandList().Count - 1, sourceLimit.maxLimit + 1);
            }
            else
            {
                return Math.Min(rungElement.GetOperandList().Count - 1, sourceLimit.maxLimit);
            }
        }
    }
}

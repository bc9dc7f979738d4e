/*
 * Builds and maintains the property-sheet page for an instruction whose operands are one source
 * followed by one X/Y pair per point. InitPropertySheetGroupDisplayData sets the point limit from
 * the PLC type and derives the editable point count and the category map. SetPropertyCount and
 * CreateProperties read both, so Init must run before them. Property ids carry an operand index: 0
 * is the source, and point i uses 2i+1 for X and 2i+2 for Y. SetPropertyDefValuesAndControls fills
 * controls from the rung element and the symbol table, UpdateAddRungElement validates the edits
 * and hands rebuilt operand references to GetSymbolRef, and UpdateOperandStructure resizes the
 * operand list by two entries per point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.ConfigurationManagement;
using System.ComponentModel.Design;
using DevComponents.DotNetBar.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;

namespace PropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Holds the point limit and the current point count as its own state; operand counts,
    /// categories, values and control maps are inherited from LDRPropertySheetBase.
    /// </summary>
    public class XYFSIstruction : LDRPropertySheetBase
    {
        /// <summary>
        /// Bounds on the number of points; maxLimit caps the editable count here and in
        /// NoOfEditableSource.
        /// </summary>
        public struct SourceLimit
        {
            public int minLimit;
            public int maxLimit;
        }   

        /// <summary>
        /// Point count the operand list currently reflects; CreateProperties seeds it, and
        /// UpdateOperandStructure compares new counts with it and then stores the new count.
        /// </summary>
        private int noOfSourceOperands;
        /// <summary>
        /// Stays all zero until InitPropertySheetGroupDisplayData fills it, so maxLimit reads 0
        /// before that call.
        /// </summary>
        SourceLimit sourceLimit;

        public XYFSIstruction(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable, 3)
        {
        }

        public override void InitPropertySheetGroupDisplayData()
        {
            sourceLimit.minLimit = 1;
            // FC4A and FC5A brick models allow 5 points, and every other PLC type allows 32.
            if (GlobalFunctions.IsFC4A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC5ABrick(GlobalFunctions.PLCType))
            {
                sourceLimit.maxLimit = 5;
            }
            else
            {
                sourceLimit.maxLimit = 32;
            }
            // Subtracts two operands, halves the rest with integer division, then caps the result
            // at the limit. For example, 12 operands give 5 points, and 40 operands give 19, which
            // is capped to 5 on FC4A.
            noOfEditableOperands = Math.Min(sourceLimit.maxLimit, (rungElement.GetNoOfOperands() - 2)/2);
            // Category key 0 is the source group; keys 1 to n name the point groups P0 to P(n-1),
            // which are the keys CreateProperties looks up.
            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                mapCategory.Add(i+1, "P" + i.ToString());
            }
        }

        public override void SetPropertyCount()
        {
            // Six plus seven per point; for example, 4 points give 34.
            totalProperties = 6 + (noOfEditableOperands * 7);
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            // The instruction drop-down offers only XFER.
            SetDropDownInstructionItems(new int[]{(int)CommandConstants.XFER});
        }

        public override void CreateProperties()
        {
            List<string> listCategoryDisplayOrder = new List<string> { categoryBasicSetting, catetgoryDeviceSetting};
            SetCategoryDisplayOrder(2, listCategoryDisplayOrder);

            XMLResourceManager XMLResource = XMLResourceManager.Default;
            string propertyId;
            string tagName = XMLResource.GetMLString(LDRConstants.TAG_NAME_0, LDRConstants.TAG_NAME_STR);
            string address = XMLResource.GetMLString(LDRConstants.ADDRESS_0, LDRConstants.ADDRESS_STR);
            string comment = XMLResource.GetMLString(LDRConstants.COMMENT_0, LDRConstants.COMMENT_STR);
            // A single space goes between the operand label and each display-name part, giving
            // names such as "X0 " followed by the tag-name text.
            string propDisplayName = LDRConstants.BLANK_SPACE;

            AddProperty(LDRConstants.TYPE, LDRConstants.TYPE_0, LDRConstants.TYPE_STR, typeof(InstructionDropDownList));
            AddProperty(LDRConstants.DATA_TYPE, "DATATYPE_1", LDRConstants.DATA_TYPE_STR, typeof(DataTypeDropDownList));

	        string currentCategory = string.Empty;
            // Starts the point count from the value Init derived; UpdateOperandStructure later
            // changes it.
            noOfSourceOperands = noOfEditableOperands;
            int sourceCount = 0;
            mapCategory.TryGetValue(sourceCount, out currentCategory);
            //Source
	        {
                // The source has a tag-name parent with its device address as a child and no
                // comment property; its ids use index 0.
                LDRExpandedProperty parentProp = new LDRExpandedProperty(propertyInfo);
                propertyId = LDRConstants.TAG_NAME + LDRConstants.UNDERSCORE + sourceCount.ToString();
		        GridProperty sourceParentProp = AddTagNameAsParentProperty(propertyId, currentCategory, parentProp,
			        typeof(Control.LDRTextBoxWithButton), catetgoryDeviceSetting);
                parentProp.AddParentProperty(sourceParentProp);
                propertyId = LDRConstants.DEVICE_ADDRESS + LDRConstants.UNDERSCORE + sourceCount.ToString();
                parentProp.AddChildProperty(AddDeviceAddressProperty(propertyId, currentCategory));
                // The point-count property is added directly to the property list, not under the
                // source parent.
                propertyInfo.Properties.Add(AddProperty(LDRConstants.NUM_OF_SOURCE, catetgoryDeviceSetting, "NUM_OF_POINT_01", LDRConstants.NUM_POINTS, typeof(TextBoxControl)));
	        }

            for (int i = 0; i < noOfSourceOperands; i++)
            {
                mapCategory.TryGetValue(i + 1, out currentCategory);
                // sourceCount is incremented before X and again before Y, so point i's X uses
                // index 2i+1 and its Y uses 2i+2. For example, point 0 uses 1 and 2, and point 3
                // uses 7 and 8. The other methods rely on this same numbering.
                sourceCount++;

                //Point Operand
                LDRExpandedProperty parentProp = new LDRExpandedProperty(propertyInfo);
                // Point parent ids use the point number i, not the operand index.
                GridProperty pointParentProp = AddPointAsParentProperty(LDRConstants.POINT + LDRConstants.UNDERSCORE + i.ToString(), currentCategory, parentProp,
                    typeof(TextBoxControl), catetgoryDeviceSetting);
                parentProp.AddParentProperty(pointParentProp);
                string operandNo = "X" + i.ToString();
                propertyId = LDRConstants.TAG_NAME + LDRConstants.UNDERSCORE + sourceCount.ToString();
                parentProp.AddChildProperty(AddProperty(propertyId, currentCategory, operandNo + propDisplayName + tagName, operandNo + propDisplayName + tagName, GetTextBoxEditorType()));
                propertyId = LDRConstants.DEVICE_ADDRESS + LDRConstants.UNDERSCORE + sourceCount.ToString();
                parentProp.AddChildProperty(AddProperty(propertyId, currentCategory, operandNo + propDisplayName + address, operandNo + propDisplayName + address, typeof(TextBoxControl), true));
                propertyId = LDRConstants.COMMENT + LDRConstants.UNDERSCORE + sourceCount.ToString();
                parentProp.AddChildProperty(AddProperty(propertyId, currentCategory, operandNo + propDisplayName + comment, operandNo + propDisplayName + comment, typeof(MultilineStringEditor)));
                string operandNo1 = "Y" + i.ToString();
                sourceCount++;
                propertyId = LDRConstants.TAG_NAME + LDRConstants.UNDERSCORE + sourceCount.ToString();
                parentProp.AddChildProperty(AddProperty(propertyId, currentCategory, operandNo1 + propDisplayName + tagName, operandNo1 + propDisplayName + tagName, GetTextBoxEditorType()));
                propertyId = LDRConstants.DEVICE_ADDRESS + LDRConstants.UNDERSCORE + sourceCount.ToString();
                parentProp.AddChildProperty(AddProperty(propertyId, currentCategory, operandNo1 + propDisplayName + address, operandNo1 + propDisplayName + address, typeof(TextBoxControl), true));
                propertyId = LDRConstants.COMMENT + LDRConstants.UNDERSCORE + sourceCount.ToString();
                parentProp.AddChildProperty(AddProperty(propertyId, currentCategory, operandNo1 + propDisplayName + comment, operandNo1 + propDisplayName + comment, typeof(MultilineStringEditor)));
            }
        }

        /// <summary>
        /// Builds one control list per operand index from the rung element's operand list and
        /// stores it in mapColControls under that index; the final point header and the point-count
        /// control are added to the last list.
        /// </summary>
        public override void SetPropertyDefValuesAndControls()
        {
            string propertyId;
            string deviceAddress = string.Empty;

            AddAndSelectDataTypeItem();

            int noOfOperands = 0;
            int pointSource = 0;
            List<OperandStruct> listOperands = RungElement.GetOperandList();
            List<System.Windows.Forms.Control> lstControl = null;

            for (; noOfOperands < listOperands.Count; noOfOperands++)
            {
                lstControl = new List<System.Windows.Forms.Control>();

                //Device Address
                propertyId = LDRConstants.DEVICE_ADDRESS + LDRConstants.UNDERSCORE + noOfOperands.ToString();
                // List position i is read through GetOperand(i + 1), so the two numberings differ
                // by one.
                deviceAddress = RungElement.GetOperand(noOfOperands + 1).AllocationNumber;
                //Symbol
                if (deviceAddress.Length > 1 && deviceAddress.Substring(0, 1).Equals("U"))
                {
                    // Addresses that start with U and are longer than one character are shown
                    // blank.
                    deviceAddress = string.Empty;
                }

                CreateTextBoxControlAndSetPropertyValue(propertyId, deviceAddress, lstControl);

                // Tag name for operand at i
                string tag = SymbolTable.GetTagName(RungElement.GetOperand(noOfOperands + 1).AllocationNumber);
                propertyId = LDRConstants.TAG_NAME + LDRConstants.UNDERSCORE + noOfOperands.ToString();
                // Without a tag name the field falls back to the device address, which is already
                // blank for U addresses, so such an operand shows empty.
                tag = tag == string.Empty ? deviceAddress : tag;
                CreateTextBoxControlAndSetPropertyValue(propertyId, tag, lstControl);

                // Comment for operand at i
                string comment = symbolTable.GetComment(mapPropertyValue[propertyId].ToString());
                // The comment was looked up above while propertyId still held the tag-name id; the
                // id switches to the comment id only after that lookup.
                propertyId = LDRConstants.COMMENT + LDRConstants.UNDERSCORE + noOfOperands.ToString();
                // Operand 0 is the source, which has no comment property.
                if (noOfOperands != 0)
                {
                    CreateTextBoxControlAndSetPropertyValue(propertyId, comment, lstControl);
                }

                // Every second operand also gets a point header control, taking point ids in turn
                // from 0.
                if (noOfOperands != 0 && (noOfOperands % 2) == 0)
                {
                    // For example, index 2 gets POINT_0 and index 4 gets POINT_1, while odd
                    // indexes get no header.
                    propertyId = LDRConstants.POINT + LDRConstants.UNDERSCORE + pointSource.ToString();
                    CreateTextBoxControlAndSetPropertyValue(propertyId, string.Empty, lstControl);
                    pointSource++;
                }
                mapColControls.Add(noOfOperands, lstControl);
            }

            // After the loop, one more header, numbered after the last, goes into the last
            // operand's list; for example, 5 operands give POINT_0 at 2, POINT_1 at 4 and POINT_2
            // here.
            propertyId = LDRConstants.POINT + LDRConstants.UNDERSCORE + pointSource.ToString();
            CreateTextBoxControlAndSetPropertyValue(propertyId, string.Empty, lstControl);

            CreateTextBoxControlAndSetPropertyValue(LDRConstants.NUM_OF_SOURCE, noOfSourceOperands.ToString(), lstControl);
            // The same list object is stored again under a key equal to the operand count, so keys
            // Count-1 and Count share it.
            mapColControls.Add(noOfOperands, lstControl);
        }

        public override bool UpdateAddRungElement(int propertyNumber)
        {
            int noOfOperands = 0;
            // Index 0 controls belong to the source.
            TextBoxX txtTagName = (TextBoxX)GetControlForName(noOfOperands, LDRConstants.TAG_NAME + LDRConstants.UNDERSCORE + noOfOperands.ToString());
            TextBoxX txtDeviceAdress = (TextBoxX)GetControlForName(noOfOperands, LDRConstants.DEVICE_ADDRESS + LDRConstants.UNDERSCORE + noOfOperands.ToString());
            ArrayList operandsInformation = ((IConfigurationManager)ConfigurationManager.Instance).GetInstructionName(commandID);
            string syntax = string.Empty;
            if (operandsInformation.Count > 0)
            {
                syntax = operandsInformation[0].ToString();
                // The syntax is the first instruction entry's text before its first '('; with no
                // entries it stays empty.
                syntax = syntax.Substring(0, syntax.IndexOf('('));
            }
            // An empty source records a blank operand in symbolRefSource; otherwise the tag must
            // be registered, or the method returns false.
            if (txtTagName.Text.Equals(string.Empty))
            {
                AddBlankOperandProperty(ref symbolRefSource);
            }
            else
            {
                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtTagName }))
                {
                    return false;
                }
            }
            // The data type comes from the DATA_TYPE property value and is used for every operand
            // below.
            EnumDataTypes eDataType = HelperFunctions.GetDataType(mapPropertyValue[LDRConstants.DATA_TYPE].ToString());
            //Trim the White space if custom is choosen
            txtTagName.Text = txtTagName.Text.Trim();
            HelperFunctions.FormatConstantValue(false, txtTagName,
                txtDeviceAdress, eDataType);

            // The source is built with operand id 1 and its tag text box, while X and Y below use
            // ids 2 and 3 with no text box.
            TagOperand tagSource = HelperFunctions.GetTagOperand(commandID, eDataType, symbolTable, 1, txtDeviceAdress.Text, false, -1, txtTagName);
            if (!HelperFunctions.ValidateOperands(syntax, commandID.ToString(), eDataType, new TagOperand[] { tagSource }))
            {
                return false;
            }            

            int opeId        = 2;
            int noOfOperand = 1;
            string alternateTagName = string.Empty;
            // Indexes 1 to 2n cover every X and Y operand; for example, 3 points give indexes 1 to
            // 6.
            int totalNoOfOperands = noOfEditableOperands * 2 + 1;

            for (; noOfOperand < totalNoOfOperands; noOfOperand++)
	        {
                TextBoxX txtTagNameSource = (TextBoxX)GetControlForName(noOfOperand, LDRConstants.TAG_NAME + LDRConstants.UNDERSCORE + noOfOperand.ToString());
                //Trim the White space if custom is choosen
                txtTagNameSource.Text = txtTagNameSource.Text.Trim();
                txtDeviceAdress = (TextBoxX)GetControlForName(noOfOperand, LDRConstants.DEVICE_ADDRESS + LDRConstants.UNDERSCORE + noOfOperand.ToString());

                // The trimmed tag text is written back to the value map before any check, so it is
                // kept even when validation later returns false.
                mapPropertyValue[LDRConstants.TAG_NAME + LDRConstants.UNDERSCORE + noOfOperand.ToString()] = txtTagNameSource.Text; 

                ISymbol symbolSource = symbolTable.Find(txtTagNameSource.Text);
                // Even indexes are Y operands with id 3 and odd indexes are X operands with id 2,
                // matching the 2i+1 / 2i+2 layout.
                if (noOfOperand % 2 == 0)
                {
                    opeId = 3;
                }
                else 
                {
                    opeId = 2;
                }
      
                //Symbol
                if (!string.IsNullOrEmpty(txtTagNameSource.Text))
                {
                    if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, new TextBox[] { txtTagNameSource }))
                    {
                        return false;
                    }
                    //Format Constant Value
                    HelperFunctions.FormatConstantValue(false, txtTagNameSource,
                        txtDeviceAdress, eDataType);
                    //Calculate tag properties
                    TagOperand source = HelperFunctions.GetTagOperand(commandID, eDataType, symbolTable, opeId, txtDeviceAdress.Text,
                        false, -1, null);

                    // With no allocation number, the name of the symbol found by the tag text is
                    // used instead.
                    if (string.IsNullOrEmpty(source.AllocationNumber))
                    {
                        alternateTagName = symbolSource.GetTagName();
                    }
                    else
                    {
                        alternateTagName = source.AllocationNumber;
                    }

                    HelperFunctions.CheckAndAddNewSymbol(symbolTable, alternateTagName, source.AllocationNumber, null).GetTagName();
                    // A U allocation is cleared before validation, as it is when controls are
                    // filled.
                    if (source.AllocationNumber.Length > 1 && source.AllocationNumber.Substring(0, 1).Equals("U"))
                    {
                        source.AllocationNumber = string.Empty;
                    }
                    if (!HelperFunctions.ValidateOperands(syntax, commandID.ToString(), eDataType, new TagOperand[] { source }))
                    {
                        return false;
                        }
                    }
                }

                // Called with the current symbolRefSource, before that list is cleared and rebuilt
                // below.
                HelperFunctions.RemoveSymbolReferences(symbolTable, symbolRefSource);

                List<string> tagNames = new List<string>(noOfEditableOperands);
                int commentTxtIndex = -1;
                // When the property being edited is a comment, its operand index is parsed from
                // the id suffix; for example, COMMENT_3 gives 3, and any other property leaves -1.
                if (currentPropertyName.Contains(LDRConstants.COMMENT + LDRConstants.UNDERSCORE))
                {
                    commentTxtIndex = int.Parse(currentPropertyName.Substring((LDRConstants.COMMENT + LDRConstants.UNDERSCORE).Length));
                }
                // The list is rebuilt only when a GetSymbolRef handler is set; once validation has
                // passed, true is returned either way.
                if (GetSymbolRef != null)
                {
                    OperandStruct tempData = new OperandStruct();
                    symbolRefSource.Clear();
                    // The list starts with one empty entry ahead of the entries for indexes 0 to
                    // 2n.
                    symbolRefSource.Add(tempData);
                    noOfOperand = 0;
                    for (; noOfOperand < totalNoOfOperands; noOfOperand++)
                    {
                        TextBoxX sourceTagName = (TextBoxX)GetControlForName(noOfOperand, LDRConstants.TAG_NAME + LDRConstants.UNDERSCORE + noOfOperand.ToString());
                        TextBoxX sourceDeviceAdress = (TextBoxX)GetControlForName(noOfOperand, LDRConstants.DEVICE_ADDRESS + LDRConstants.UNDERSCORE + noOfOperand.ToString());
                        TextBoxX sourceCommentText = (TextBoxX)GetControlForName(noOfOperand, LDRConstants.COMMENT + LDRConstants.UNDERSCORE + noOfOperand.ToString());

                        // Operand 0 has no comment control, so a new unattached text box is used
                        // and its empty text is read below.
                        if(sourceCommentText == null)
                            sourceCommentText = new TextBoxX();

                        // The comment text is saved before txtTagNameTextChanged and written back
                        // after it, so the typed comment survives whatever that call puts in the
                        // box.
                        string commentTest = sourceCommentText.Text;
                        txtTagNameTextChanged(noOfOperand);

                        sourceCommentText.Text = commentTest;

                        if (sourceTagName.Text.Equals(string.Empty))
                        {
                            AddBlankOperandProperty(ref symbolRefSource);
                        }
                        else
                        {
                            // During a comment edit, an operand whose tag repeats an earlier one
                            // takes the comment stored on that symbol, but only if it comes after
                            // the edited operand. For example, with COMMENT_3 edited and the same
                            // tag at indexes 1, 3 and 5, only index 5 is reloaded.
                            if (commentTxtIndex != -1)
                            {
                                if (tagNames.Contains(sourceTagName.Text))
                                {
                                    if (noOfOperand > commentTxtIndex)
                                    {
                                        ISymbol duplicateSymbol = symbolTable.GetSymbolFromTagName(sourceTagName.Text);
                                        commentTest = sourceCommentText.Text = duplicateSymbol.GetComment();
                                    }
                                    // Any repeated tag during a comment edit sets the flag that
                                    // CanRefreshPropertySheetForComment reports.
                                    canUpdatePropertySheetForComment = true;
                                }
                            }

                            // Tags are recorded after the check, so a tag's first occurrence never
                            // counts as a repeat.
                            tagNames.Add(sourceTagName.Text);

                            string tagName = sourceTagName.Text;
                            tempData = new OperandStruct();
                            ISymbol symbol;
                            if (sourceCommentText != null)
                            {
                                symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagName, tagName, sourceCommentText.Text);
                            }
                            else
                            {
                                symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, tagName, tagName, null);
                            }
                            // Each entry takes its allocation number and type from the symbol
                            // table, and the symbol is marked as used.
                            tempData.AllocationNumber = symbol.GetAllocationNumber();
                            tempData.EnumOperandFieldType = symbol.GetSymbolType();
                            symbol.SetIsUsed(true);
                            symbolRefSource.Add(tempData);
                        }
                    }
                    // Passes the rebuilt list, including its leading empty entry, together with
                    // the command and the data type.
                    GetSymbolRef(symbolRefSource, commandID, eDataType);
                }
                return true;
            }

        /// <summary>
        /// Resizes the rung element's operand list to a new point count at two entries per point,
        /// then reports the list and refreshes the sheet.
        /// </summary>
        public override void UpdateOperandStructure(string currentValue)
        {
            List<OperandStruct> listOperands = rungElement.GetOperandList();
            // currentValue must parse as an integer, or int.Parse throws.
            int intCurrentValue = int.Parse(currentValue);
            // The stored count is first raised to what the operand list implies, so the comparison
            // uses at least (operands - 2) / 2.
            noOfSourceOperands = Math.Max(noOfSourceOperands, (rungElement.GetNoOfOperands() - 2)/2);
            OperandStruct operandStruct = null;

            if (intCurrentValue > noOfSourceOperands)
            {
                // Growing adds two empty operands per new point; for example, going from 3 to 5
                // adds four.
                for (int i = noOfSourceOperands; i < intCurrentValue; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        operandStruct = new OperandStruct();
                        listOperands.Add(operandStruct);
                    }
                }
            }
            else if (intCurrentValue < noOfSourceOperands)
            {
                // Shrinking removes two entries per point from the end; for example, going from 5
                // to 2 removes six. A removed entry whose symbol is a PointSource is marked unused
                // first.
                for (int i = noOfSourceOperands; i > intCurrentValue; i--)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        // The last entry is checked and then removed from the end.
                        operandStruct = listOperands[listOperands.Count - 1];
                        ISymbol symbol = symbolTable.Find(operandStruct.AllocationNumber);
                        if ((symbol != null) && (symbol.GetSymbolType() == EnumOperandFieldType.PointSource))
                        {
                            symbol.SetIsUsed(false);
                        }
                        listOperands.RemoveAt(listOperands.Count - 1);
                    }
                }
            }
            // Reported with the Integer data type, whatever data type is selected.
            GetSymbolRef(listOperands, commandID, EnumDataTypes.Integer);
            DelRefreshPropertySheet();

            // Stored only after the refresh call, so the refresh runs while noOfSourceOperands
            // still holds the old count.
            noOfSourceOperands = intCurrentValue;
        }

        public override bool CanRefreshPropertySheetForComment()
        {
            // The flag is set by UpdateAddRungElement, and nothing in this class clears it.
            return canUpdatePropertySheetForComment;
        }

        public int NoOfEditableSource()
        {
            // Returns one less than the operand list count, capped at maxLimit, or at maxLimit + 1
            // for XFERBLOCK. For example, with a limit of 5 and 12 entries, XFERBLOCK gives 6 and
            // other commands give 5.
            if (commandID == (int)CommandConstants.XFERBLOCK)
            {
                return ((int)Math.Min(rungElement.GetOperandList().Count - 1, sourceLimit.maxLimit + 1));
            }
            return ((int)Math.Min(rungElement.GetOperandList().Count - 1, sourceLimit.maxLimit));
        }
    }
}

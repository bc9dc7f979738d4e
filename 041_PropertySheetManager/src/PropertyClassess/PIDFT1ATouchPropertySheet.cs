/*
 * Builds and applies the property grid for one ladder instruction element: an instruction-type
 * row, an operation-type row, and one expandable tag-name row per editable operand, each with
 * device-address and comment children. Operand 0 of the element is never shown, so grid index i
 * always maps to operand i + 1. SetPropertyDefValuesAndControls fills the controls from the
 * element's operands and the symbol table and stores each index's controls in mapColControls.
 * UpdateAddRungElement later fetches those controls by index and name, validates each row,
 * registers symbols, writes the addresses back into the element and symbolRefSource, and then
 * passes the list to GetSymbolRef.
 */
using System;
using System.Collections.Generic;
using WindLDR.GlobalPropertySheetManager.Interfaces;
using DevComponents.DotNetBar.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;
using PropertySheetManager.Control;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace PropertySheetManager.PropertyClassess
{
    using Control = System.Windows.Forms.Control;

    public class PIDFT1ATouchPropertySheet : LDRPropertySheetBase, IPropertySheet
    {
        #region Data Members

        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        #endregion Data Members

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="element"></param>
		/// <param name="tagManagerProvider"></param>
		/// <param name="symbolTable"></param>
		/// <param name="ladder"></param>

        public PIDFT1ATouchPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable, ILadder ladder)
            : base(element, tagManagerProvider, symbolTable, ladder, 0)
        {
            // The element's first operand is left out of editing, so for an element with 5
            // operands this gives 4 editable rows, indices 0 to 3, bound to operands 1 to 4.
            int noOfDisplayOperands = RungElement.GetNoOfOperands();

            noOfEditableOperands = noOfDisplayOperands - 1;
        }

        #region ILDRPropertyManager Members
        /// <summary>
        /// Keys 0 to 3 supply the label of each tag-name row; CreateProperties looks up key i for
        /// row i, and an index without an entry gets no row at all.
        /// </summary>
        public override void InitPropertySheetGroupDisplayData()
        {
            //Category
            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("S1_0", "S1"));
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("S2_0", "S2"));
            mapCategory.Add(2, XMLResourceManager.Default.GetMLString("S3_0", "S3"));
            mapCategory.Add(3, XMLResourceManager.Default.GetMLString("S4_0", "S4"));
        }

        /// <summary>
        /// Only instruction code 1403 is offered in the instruction drop-down.
        /// </summary>
        public override void CreateListOfInstructionDropDownItems()
        {
            int[] instructionCodes = { 1403 };
            SetDropDownInstructionItems(instructionCodes);
        }

        public override void SetPropertyCount()
        {
            // The count is fixed and does not follow noOfEditableOperands.
            totalProperties = 18;
        }

        public override void CreateProperties()
        {
            SetCategoryDisplayOrder(2, new List<string>
            {
              categoryBasicSetting,
              catetgoryDeviceSetting
            });

            AddInstTypeProperty();
            AddProperty("OperationType", "BASIC_SETTINGS", "Settings", typeof(LDRTextBoxWithButton), false, true);
            

           
            // If there are more than four editable operands, indices 4 and above find no category
            // label and are skipped, so their controls are never created.
            for(int i = 0; i < noOfEditableOperands; i++)
            {
                string szMapCategoryvalue = string.Empty;
                mapCategory.TryGetValue(i, out szMapCategoryvalue);

                if (!string.IsNullOrEmpty(szMapCategoryvalue))
                {
                    LDRExpandedProperty ExpProp = new LDRExpandedProperty(propertyInfo);
                    String prop_name = "TagName_" + i.ToString();
                    GridProperty tagNameProperty = AddTagNameAsParentProperty(prop_name,szMapCategoryvalue, ExpProp, typeof(LDRTextBoxWithButton), catetgoryDeviceSetting);
                    // Row 3 shows its tag name read-only but still gets editable device-address
                    // and comment children.
                    if (i == 3)
                    {
                        tagNameProperty.ProReadOnly = true;
                        ExpProp.AddParentProperty(tagNameProperty);
                    }
                    else
                    {
                        ExpProp.AddParentProperty(tagNameProperty);
                    }
                    
                    prop_name = "DeviceAddress_" + i.ToString();
                   ExpProp.AddChildProperty(AddDeviceAddressProperty(prop_name, catetgoryDeviceSetting));
                    prop_name = "Comment_" + i.ToString();
                    ExpProp.AddChildProperty(AddCommentProperty(prop_name, catetgoryDeviceSetting));
                }

               
            }
        }

        public override void SetPropertyDefValuesAndControls()
        {
            string ctrlName;
            string addr = String.Empty;
           for (int indx = 0; indx < noOfEditableOperands; indx++)
           {
                mapPropertyValue["OperationType"] = string.Empty;
           }
            
            for (int indx = 0; indx < noOfEditableOperands; indx++)
            {
                List<Control> lstCntNumRadCount = new List<Control>();
                // 1. for device address property  control
                ctrlName = "DeviceAddress_" + indx.ToString();
                // The address of operand indx + 1 is blanked when it starts with "U" and is longer
                // than one character, so "U12" shows as empty, while a bare "U" is kept.
                addr = RungElement.GetOperand(indx + 1).AllocationNumber;

                if (addr.Length > 1 && addr.Substring(0, 1).Equals("U"))
                {
                    addr = string.Empty;
                }

                CreateTextBoxControlAndSetPropertyValue(ctrlName, addr, lstCntNumRadCount);

                // 2. for tag name property Control
                string symbol = SymbolTable.GetTagName(RungElement.GetOperand(indx + 1).AllocationNumber);
                ctrlName = "TagName_" + indx.ToString();
                // With no symbol for the address, the tag-name box shows the address itself, which
                // may already have been blanked above.
                symbol = (symbol == string.Empty) ? addr : symbol;
                CreateTextBoxControlAndSetPropertyValue(ctrlName, symbol, lstCntNumRadCount);

                // 3. for comment property control
                string prescanCom = symbolTable.GetComment(mapPropertyValue[ctrlName].ToString());
                ctrlName = "Comment_" + indx.ToString();
                CreateTextBoxControlAndSetPropertyValue(ctrlName, prescanCom, lstCntNumRadCount);

                mapColControls.Add(indx, lstCntNumRadCount);
            }          
        }

        public override bool CanRefreshPropertySheetForComment()
        {
            return canUpdatePropertySheetForComment;
        }

        public override bool UpdateAddRungElement(int propertyNumber)
        {
            EnumDataTypes dataTypeForComparison = EnumDataTypes.INVALID_POINT_TYPE;
            try
            {
                // This check runs before anything is changed; on failure an error box is shown and
                // nothing is written.
                if (!HelperFunctions.IsInstructionValidForPLC(commandID))
                {
                    string message = XMLResourceManager.Default.GetMLString("INVALID_INSTRUCTION_MESSAGE_0", "Instruction is invalid for this PLC");
                    string error = XMLResourceManager.Default.GetMLString("IDS_Error", "Error");
                    MessageBox.Show(message, error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                dataTypeForComparison = EnumDataTypes.INVALID_POINT_TYPE;

                symbolRefSource = RungElement.GetOperandList();

                // The element gets a new settings object only when it has none, so existing
                // settings are kept.
                if (RungElement.RungElementConfiguration == null)
                {
                    RungElement.RungElementConfiguration = new PIDTouchSettings();
                }

                PIDTouchSettings PID = (PIDTouchSettings)RungElement.RungElementConfiguration;

                List<string> destinationTags = new List<string>(this.noOfEditableOperands);

                if (currentPropertyName.Contains("Comment_"))
                {
                    int commenIndex = int.Parse(currentPropertyName.Substring("Comment_".Length));
                }

                // Each row is handled in order. A return false from a later row leaves the
                // addresses already written for earlier rows in place.
                for (int loopCounter = 0; loopCounter < this.noOfEditableOperands; loopCounter++)
                {                        
                    TextBoxX txtTag = null;
                    TextBoxX txtAddr = null;
                    txtTag = (TextBoxX)GetControlForName(loopCounter, "TagName_" + loopCounter.ToString());
                    txtAddr = (TextBoxX)GetControlForName(loopCounter, "DeviceAddress_" + loopCounter.ToString());
                    Control txtComment = (Control)GetControlForName(loopCounter, "Comment_" + loopCounter.ToString());
                    string commentText = txtComment.Text;
                    // The comment text is captured before txtTagNameTextChanged runs and is put
                    // back right after, so any change that call makes to the comment box is
                    // undone.
                    txtTagNameTextChanged(loopCounter);
                    txtComment.Text = commentText;
                    // An empty tag name clears the operand's address in both the element and
                    // symbolRefSource, and the row skips registration and validation.
                    if (string.IsNullOrEmpty(txtTag.Text))
                    {
                        RungElement.GetOperand(loopCounter + 1).AllocationNumber = txtTag.Text;
                        symbolRefSource[loopCounter + 1].AllocationNumber = txtTag.Text;
                        continue;
                    }

                    if(!HelperFunctions.CheckforUnregisteredTags(symbolTable, txtTag))
                    {
                        return false;
                    }

                    // A tag name whose symbol check fails ends the whole update with false.
                    string addr = txtAddr.Text;
                    //Check whether the Operands are valid before adding it to RungElement
                    TagOperand operand = HelperFunctions.GetTagOperand(commandID, dataTypeForComparison, symbolTable, loopCounter + 1, addr, false, -1, txtTag);
                    if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), dataTypeForComparison, operand))
                    {
                        return false;
                    }

                    // When no device address was typed, the address is resolved from the symbol
                    // table using the trimmed tag name.
                    if (addr.Equals(string.Empty))
                    {
                        addr = symbolTable.GetAllocationNumber(txtTag.Text.Trim());
                    }
                 
                    // When isTagSymbol is false, the tag is added through tagManager with the
                    // validated operand's allocation number. Otherwise an existing or new symbol
                    // is obtained and marked used with the row's comment.
                    if (isTagSymbol == false)
                       {
                           tagManager.AddNewSymbol(-1, txtTag.Text, string.Empty, operand.AllocationNumber,
                                                   true, (byte)2, EnumOperandFieldType.Numeric);
                       }
                       else
                       {
                            ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(symbolTable, txtTag.Text, operand.AllocationNumber, commentText);
                            if (symbol != null)
                            {
                                symbol.GetSymbolId();
                                symbol.SetIsUsed(true);
                                symbol.SetComment(commentText);
                            }
                       }
                    // Addresses are written back only when a GetSymbolRef handler is attached.
                    // With no handler, the element's operands are left unchanged except for the
                    // rows with empty tag names.
                    if (GetSymbolRef != null)
                    {
                        RungElement.GetOperand(loopCounter + 1).AllocationNumber = addr;
                        symbolRefSource[loopCounter + 1].AllocationNumber = addr;
                    }
                }

                // The handler receives the full operand list once, after every row has passed.
                if (GetSymbolRef != null)
                {
                    GetSymbolRef(symbolRefSource, commandID, dataTypeForComparison);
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
        /// Re Sets OperandStruct
        /// </summary>
        /// <param name="a_isNumeric"></param>
        /// <param name="RepeatFlag"></param>
        private OperandStruct FillOperand(bool a_isNumeric, bool RepeatFlag)
        {
            OperandStruct outOperand = new OperandStruct();

            if (RepeatFlag)
            {
                outOperand.RepeatFlag = RepeatFlag;
            }

            if (a_isNumeric == true)
            {
                outOperand.EnumOperandFieldType = EnumOperandFieldType.Numeric;
            }
            else //Defalut 
            {
                outOperand.EnumOperandFieldType = EnumOperandFieldType.Default;
            }


            return outOperand;
        }

        /// <summary>
        /// For word-data addresses, the result is true only when the numeric part of the allocation
        /// number divides by 10, for example 120 gives true and 125 gives false. Any other operand
        /// type always gives true.
        /// </summary>
        private bool CheckForLeastDigitAllocationForD2(TagOperand destinationTag)
        {
            int remainder;
            bool result = true;
            if (GlobalFunctions.GetOperandType(destinationTag.AllocationNumber) == EnumOperandTypes.WORD_DATA)
            {
                Math.DivRem(GlobalFunctions.GetAllocationNumberValue(destinationTag.AllocationNumber), 10, out remainder);
                {
                    if (remainder != 0)
                        result = false;
                }

            }

            return result;
        }

        #endregion

        #region ILPropertyManager Members

        /// <summary>
        /// A repeat-count property is never added for this sheet.
        /// </summary>
        public bool CanAddRepeatCountProperty()
        {
            return false;
        }
        #endregion

    }
}

/*
 * Opens the selection dialog that fits the instruction behind a property-grid row when its
 * ellipsis button is clicked, and stores the chosen value in the inherited allocationNumber
 * member. ShowInfoSelectionDialog finds the LDRPropertyGridItem from the descriptor context and
 * may first derive allocationNumber from the current value. It then picks a dialog from the cursor
 * ID of the rung element's coil type and from the property name. The helper dialogs read
 * allocationNumber to preselect an entry and overwrite it with the result, and the tag editor
 * reports back through the ShowSymbol callback. Special instructions are passed to the grid item's
 * DelUpdateSpecialInstructionRung delegate instead of a local dialog.
 */
#region USING_DIRECTIVES

using System;
using System.ComponentModel;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using WindLDR.Globals.Functions;
using WindLDR.DialogManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using PropertySheetManager.PropertyClassess;
using PropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;

#endregion USING_DIRECTIVES

namespace PropertySheetManager.Control
{
    /// <summary>
    /// LDRTextBoxWithButton class derived from TextBoxWithButton and inherits the properties and attributes 
    /// </summary>
    public class LDRTextBoxWithButton : WindLDR.GlobalPropertySheetManager.Controls.TextBoxWithButton
    {
        /// <summary>
        /// Prefix that marks tag-name properties. The StartsWith checks below send any property
        /// named "TagName..." (for example "TagName_0") to the tag editor and send every other
        /// property to the special instruction path.
        /// </summary>
        protected const string TagName = "TagName";

        /// <summary>
        /// Target of UpdateSpecialInstructionRung below. The dialog helpers do not use this field;
        /// they call the delegate held by the grid item instead.
        /// </summary>
        public PropertySheetBase.delUpdateSpecialInstructionRung DelUpdateSpecialInstructionRung;

        /// <summary>
        /// Called When user clicks on ellipsis button to select the Tag
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        public override void ShowInfoSelectionDialog(ITypeDescriptorContext context, object value)
        {
            // The clicked row is either an ExpandedProperty child, whose owning grid item is
            // reached through PropertyInfo, or the grid item itself.
            LDRPropertyGridItem comboPropertyItem = null;
            if (context.Instance is ExpandedProperty)
                comboPropertyItem = (LDRPropertyGridItem)((ExpandedProperty)context.Instance).PropertyInfo;
            else if (context.Instance is PropertyGridItem)
                comboPropertyItem = (LDRPropertyGridItem)context.Instance;

            // The culture-invariant form of the value is the key used for the symbol table lookup
            // on the next line.
            var convertedAllocationNo = GlobalFunctions.ConvertToCultureInvariantString(value.ToString());
            // A value is only reinterpreted when it is not a symbol-type operand and is not
            // already a symbol table entry, so existing symbols keep the allocationNumber they
            // already have.
            if (GlobalFunctions.GetOperandType(value.ToString()) != EnumOperandTypes.RST_SYMBOL && comboPropertyItem.SymbolTable.Find(convertedAllocationNo) == null) 
            {
                // An empty current value starts the dialogs from allocation "0".
                if (value.Equals(string.Empty))
                    allocationNumber = "0";
                else
                {
                    // A non-empty value here is expected to be an LDRExpandedProperty, and the
                    // number is read from the operand-number property that matches the name of its
                    // first child.
                    LDRExpandedProperty expandedProperty = (LDRExpandedProperty)value;
                    allocationNumber = ((LDRExpandedProperty)value).GetAllocationNumber(GlobalFunctions.GetOperandNumberPropertyName(expandedProperty.ListOfChildProperties[0].Name));
                }
            }


            // The coil type is mapped to a cursor ID, and the case that matches it decides which
            // dialog opens; IDs with no case open the tag editor.
            switch (GlobalFunctions.GetCursorIDFromCoilType(comboPropertyItem.RungElement.GetCoilType()))
            {
                    //If user clicks on the select button it will open the ping instruction dialog
                case CursorTypes.PING:
                    {
                        // Ping uses the remote host list only for the TagName_0 property, and only
                        // when allocationNumber is a bit or symbol operand.
                        ShowPingInstructionDialog(context, value, comboPropertyItem);
                        break;
                    }
                    //If user clicks on the select button it will open the email instruction dialog
                case (int)EnumCursorType.MAIL:
                    {
                        // Mail follows the same TagName_0 rule as ping, but with the email editor.
                        ShowEmailInstructionDialog(context, value, comboPropertyItem);
                        break;
                    }
                case (int)EnumCursorType.YIComment:
                case (int)EnumCursorType.YOComment:
                case (int)EnumCursorType.ROUTE:
                case (int)EnumCursorType.BRACKET_TO_STEP5_RUNG_Temp:
                case (int)EnumCursorType.YICoil:
                case (int)EnumCursorType.YOCoil:
                    {
                        // Communication-type instructions keep their source data in a separate
                        // dialog keyed by the "CommunicationSource" property name; all their other
                        // properties are tag names.
                        if (context.PropertyDescriptor.Name.Equals("CommunicationSource"))
                            ShowCommunicationInstructionDialogBox(comboPropertyItem);
                        else
                            ShowTagEditorDialog(comboPropertyItem);
                        break;
                    }
                case (int)EnumCursorType.MAX_MIN:
                case (int)EnumCursorType.BCD:
                case (int)EnumCursorType.INV:
                case CursorTypes.POW:
                case (int)EnumCursorType.CBRSWC:
                case (int)EnumCursorType.CBRSET:
                case (int)EnumCursorType.CBSCH:
                case (int)EnumCursorType.CBWSWC:
                case (int)EnumCursorType.CBWSET:
                case (int)EnumCursorType.CBWCH:
                    // The allocation number is cleared before the special dialog opens, so a value
                    // derived above does not carry into the delegate call.
                    if (!context.PropertyDescriptor.Name.StartsWith(TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(comboPropertyItem);
                    }
                    else
                    {
                        ShowTagEditorDialog(comboPropertyItem);
                    }
                    break;
                case (int)EnumCursorType.WDT:
                case (int)EnumCursorType.EIO:
                    if (!context.PropertyDescriptor.Name.StartsWith(TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(comboPropertyItem);
                    }
                    else
                    {
                        ShowTagEditorDialog(comboPropertyItem);
                    }
                    break;
                case (int)EnumCursorType.DTML_5:
                case (int)EnumCursorType.UDCNT1:
                    if (!context.PropertyDescriptor.Name.StartsWith(TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(comboPropertyItem);
                    }
                    else if (!((LDRExpandedProperty)value).ListOfChildProperties[0].ProReadOnly)
                    {
                        ShowTagEditorDialog(comboPropertyItem);
                    }
                    break;
                case (int)EnumCursorType.HiSpeedFrequencyMeasurement:
                case (int)EnumCursorType.HiSpeedWhenComperision:
                    // These high-speed instructions never use the special dialog; they open the
                    // tag editor only when the first child operand can be edited.
                    if (!((LDRExpandedProperty)value).ListOfChildProperties[0].ProReadOnly)
                        ShowTagEditorDialog(comboPropertyItem);
                    break;
                case CursorTypes.ARAMP:
                    if (!context.PropertyDescriptor.Name.StartsWith(TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(comboPropertyItem);
                    }
                    else
                        ShowTagEditorDialog(comboPropertyItem);
                    break;
                   case CursorTypes.PID:
                    if (!context.PropertyDescriptor.Name.StartsWith(TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(comboPropertyItem);
                    }
                    else
                        ShowTagEditorDialog(comboPropertyItem);
                    break;
                    // MSG always opens the special dialog; the property name only decides whether
                    // allocationNumber is cleared first.
                    case CursorTypes.MSG:
                    if (!context.PropertyDescriptor.Name.StartsWith(TagName))
                    {
                        allocationNumber = string.Empty;
                        ShowSpecialInstructionDialog(comboPropertyItem);
                    }
                    else
                    {
                        ShowSpecialInstructionDialog(comboPropertyItem);
                    }
                    break;
                case (int)EnumCursorType.PMML:
                    // Only the TagName_0 property can open the special dialog. For example, an
                    // empty allocationNumber or one whose operand type is RST_SYMBOL opens that
                    // dialog, and any other value falls through to the tag editor.
                    if (context.PropertyDescriptor.Name.StartsWith("TagName_0"))
                    {
                        if (string.IsNullOrEmpty(allocationNumber))
                        {
                            ShowSpecialInstructionDialog(comboPropertyItem);
                            // This break leaves the switch, so the tag editor below is skipped.
                            break;
                        }
                        var allocatedBit = GlobalFunctions.GetOperandType(allocationNumber);
                        if (allocatedBit != EnumOperandTypes.Constant && allocatedBit == EnumOperandTypes.RST_SYMBOL)
                        {
                            ShowSpecialInstructionDialog(comboPropertyItem);
                            break;
                        }
                    }
                    ShowTagEditorDialog(comboPropertyItem);
                    break;
                default:
                    ShowTagEditorDialog(comboPropertyItem);
                    break;
            }
        }

        /// <summary>
        /// Show Special instruction dialog box
        /// </summary>
        /// <param name="propertySheetObj">Selected item</param>
        private void ShowSpecialInstructionDialog(LDRPropertyGridItem propertySheetObj)
        {
            // The same coil-type-to-cursor mapping as the caller is used to choose the extra tap
            // argument passed to the delegate.
            int coilnaveID = GlobalFunctions.GetCursorIDFromCoilType(propertySheetObj.RungElement.GetCoilType());
            switch (coilnaveID)
            {
                case (int)EnumCursorType.MAX_MIN:
                case (int)EnumCursorType.BCD:
                case (int)EnumCursorType.INV:
                case CursorTypes.POW:
                    // These arithmetic and conversion instructions pass TAP_PLUS_2 as the setting
                    // tap, while the group below passes TAP_PLUS_1.
                    propertySheetObj.DelUpdateSpecialInstructionRung((int)CursorType.SPECIAL_INSTRUCTION_PIECE, (int)SpecialInstructionPiece.TAP_PLUS_2);
                    break;
                case (int)EnumCursorType.WDT:
                case (int)EnumCursorType.EIO:
                case (int)EnumCursorType.DTML_5:
                case (int)EnumCursorType.UDCNT1:
                case CursorTypes.ARAMP:
                    propertySheetObj.DelUpdateSpecialInstructionRung((int)CursorType.SPECIAL_INSTRUCTION_PIECE, (int)SpecialInstructionPiece.TAP_PLUS_1);
                    break;
                case (int)EnumCursorType.PMML:
                    // PMML uses the "etc" piece cursor and reads the delegate's integer result as
                    // the selected allocation number.
                    string result = propertySheetObj.DelUpdateSpecialInstructionRung(((int) CursorType.SPECIAL_INSTRUCTION_ETC_PIECE)).ToString();
                    // Only a positive result replaces allocationNumber. For example, a result of 3
                    // stores "3", while 0 keeps the previous value.
                    if (Convert.ToInt32(result) > 0)
                    {
                        allocationNumber = result;
                        return;
                    }
                    break;
                default:
                    propertySheetObj.DelUpdateSpecialInstructionRung((int)CursorType.SPECIAL_INSTRUCTION_PIECE);
                    break;
            }
        }

        /// <summary>
        /// Forwards a bare cursor ID with no setting tap to this control's own delegate field,
        /// which must be assigned before the call.
        /// </summary>
        public void UpdateSpecialInstructionRung(int cursorID)
        {
            DelUpdateSpecialInstructionRung(cursorID);
        }

        /// <summary>
        /// This function will opens up the tagEditorDialog box.
        /// </summary>
        /// <param name="propertySheetObj">LDR Property Grid items</param>
        private void ShowTagEditorDialog(LDRPropertyGridItem propertySheetObj)
        {
            // The editor works on the grid item's tag provider and the ID of its active symbol
            // table.
            TagNameEditor tagNameEditorDialog = new TagNameEditor(propertySheetObj.TagManager, propertySheetObj.SymbolTable.SymbolTableID);
            // The selectedTag callback is how a chosen symbol reaches ShowSymbol while the modal
            // dialog is open.
            tagNameEditorDialog.selectedTag = new SelectedTag(ShowSymbol);
            tagNameEditorDialog.ShowDialog();
            // The dialog is disposed as soon as it closes, because the result has already arrived
            // through the callback.
            tagNameEditorDialog.Dispose();
        }

        /// <summary>
        /// This function will opens up the Email instruction box.
        /// </summary>
        /// <param name="propertySheetObj">LDR Property Grid items</param>
        private void ShowEmailInstructionDialog(ITypeDescriptorContext context, object value, LDRPropertyGridItem propertySheetObj)
        {
            // Any property other than TagName_0 goes to the tag editor.
            if (context.PropertyDescriptor.Name == "TagName_0")
            {
                var emailEditorDialog = new EmailEditorDialog(propertySheetObj.LadderObject, 0);
                // The operand type is taken from the current allocationNumber, which may hold the
                // "0" or derived value set in ShowInfoSelectionDialog.
                var allocatedBit = GlobalFunctions.GetOperandType(allocationNumber);
                if (allocatedBit == EnumOperandTypes.BIT_TYPE ||
                    allocatedBit == EnumOperandTypes.RST_SYMBOL)
                {
                    // A non-empty number is parsed as an unsigned 16-bit index and used to
                    // preselect the editor entry.
                    if (!string.IsNullOrEmpty(allocationNumber))
                        emailEditorDialog.SelectEmailEditButton = Convert.ToUInt16(allocationNumber);
                    if (emailEditorDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The number is replaced only when the dialog returns OK and reports a
                        // selection above zero.
                        allocationNumber = emailEditorDialog.SelectedEmailEditorNumber > 0
                            ? emailEditorDialog.SelectedEmailEditorNumber.ToString()
                            : allocationNumber;
                    }
                }
                else
                    ShowTagEditorDialog(propertySheetObj);
            }
            else
                ShowTagEditorDialog(propertySheetObj);
        }

        /// <summary>
        /// This function will open the Remote hosr list dialog box.
        /// </summary>
        /// <param name="propertySheetObj">Ping property object </param>
        private void ShowPingInstructionDialog(ITypeDescriptorContext context, object value, LDRPropertyGridItem propertySheetObj)
        {
            // Mirrors the email path, except that the remote host list result is read without
            // checking the dialog result.
            if (context.PropertyDescriptor.Name == "TagName_0")
            {
                var remoteHostListDialog = new RemoteHostListDialog((CommonInterfaces.IProgramEditor)propertySheetObj.LadderObject);
                var allocatedBit = GlobalFunctions.GetOperandType(allocationNumber);
                if (allocatedBit == EnumOperandTypes.BIT_TYPE ||
                    allocatedBit == EnumOperandTypes.RST_SYMBOL)
                {
                    // The current allocation number is parsed as an unsigned 16-bit value and
                    // preselects a row in the host list.
                    if (!string.IsNullOrEmpty(allocationNumber))
                        remoteHostListDialog.SelectedRow = Convert.ToUInt16(allocationNumber);
                    remoteHostListDialog.ShowDialog();
                    // A host number of zero or less keeps the previous allocationNumber.
                    allocationNumber = remoteHostListDialog.SelectedRemoteHostNumber > 0
                        ? remoteHostListDialog.SelectedRemoteHostNumber.ToString()
                        : allocationNumber;
                }
                else
                    ShowTagEditorDialog(propertySheetObj);
            }
            else
                ShowTagEditorDialog(propertySheetObj);
        }
        /// <summary>
        /// This function will invokes the communication dialog box
        /// </summary>
        /// <param name="propertySheetObj"></param>
        private void ShowCommunicationInstructionDialogBox(LDRPropertyGridItem propertySheetObj)
        {
            propertySheetObj.RungElement.GetOperandList();
                // The list box exists only so the Source dialog has one, and it is disposed
                // together with the dialog at the end.
                ListBox lstSymbols = new ListBox();
            // The dialog is keyed to the element's cursor type, tag provider and symbol table ID.
            var source = new DialogManager.Source(lstSymbols, propertySheetObj.RungElement.GetCursorType(), propertySheetObj.TagManager, propertySheetObj.SymbolTable.SymbolTableID);
            // Operand 1 holds the byte count as text, and an empty value means zero bytes.
            if (propertySheetObj.RungElement.GetOperand(1).AllocationNumber.Equals(string.Empty))
                source.numberOfbytes = 0;
            else
                source.numberOfbytes = int.Parse(propertySheetObj.RungElement.GetOperand(1).AllocationNumber);
            // Loads the item's current list of communication symbols into the dialog.
            source.LoadSymbol(propertySheetObj.communicationDataList);
            source.StartPosition = FormStartPosition.CenterScreen;
            source.Text = propertySheetObj.RungElement.GetInstructionName();
            // On OK the byte count is written back to operand 1, and the grid item's communication
            // list is replaced in full by the dialog's selections.
            if (DialogResult.OK == source.ShowDialog())
            {
                propertySheetObj.RungElement.GetOperand(1).AllocationNumber = source.numberOfbytes.ToString();
                propertySheetObj.communicationDataList.Clear();
                foreach (var items in source.listOfSelectedString)
                {
                    propertySheetObj.communicationDataList.Add(items);

                }
            }
            // allocationNumber is refreshed from operand 1 even when the dialog is cancelled, so
            // it then shows the unchanged byte count.
            allocationNumber = propertySheetObj.RungElement.GetOperand(1).AllocationNumber;
            source.Dispose();
            lstSymbols.Dispose();
        }

    

    /// <summary>
    /// This function will get the Selected Symbol reference
    /// for Global Symbol.
    /// </summary>
    /// <param name="symbol">Selected symbol reference</param>
    /// <param name="symbolID">Active symbol table ID</param>
    private void ShowSymbol(ISymbol symbol, int symbolID)
        {
            // A null symbol means nothing was chosen, so the previous allocationNumber stays.
            if (symbol == null)
                return;
            allocationNumber = symbol.GetAllocationNumber();
        }
    }
}

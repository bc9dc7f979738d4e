/*
 * Handles the button click on a function block's property grid row. EditValue works out which
 * operand the row refers to and stores its allocation number. ShowInfoSelectionDialog replaces
 * that number from the row value, but only when the value is not a special operand and is not a
 * symbol in the table. ShowSpecialInstructionDialog then uses the block type and property name to
 * open either the tag editor or the block's data settings through DelUpdateSpecialInstructionRung.
 * The inherited fields allocationNumber, propertyName and internalPropertyName carry state between
 * these steps, and the tag editor's ShowSymbol callback can overwrite allocationNumber before
 * EditValue returns it.
 */
using System;
using System.ComponentModel;
using FBD.CommonEnumerations;
using WindLDR.DialogManager;
using FBDPropertySheetManager.GridProperties;
using FBDPropertySheetManager.PropertyClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using FBCommonInterfaces;

namespace FBDPropertySheetManager.Control
{

    /// <summary>
    /// This class overrides the in place editor of the property grid.
    /// Depending on the function block and the selected property it shows
    /// either the tag editor dialog or the settings dialog of the block.
    /// </summary>
    public class FBDTextBoxWithButton : TextBoxWithButton
    {
        #region Fields
        /// <summary>
        /// This prameter reference the method which need  to calculate 
        /// the max no of rungs in the program based on the special functional 
        /// blocks present....
        /// </summary>
        public WindLDR.GlobalPropertySheetManager.PropertyClassess.PropertySheetBase.delUpdateSpecialInstructionRung
            DelUpdateSpecialInstructionRung;
        #endregion Fields
        #region Methods
        /// <summary>
        /// This is the edit function which will be evokled when some
        /// click action happens for this fucntion block
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {

            //// If the passed value is null,blank it out to avoid error
            if (value == null)
                value = string.Empty;

            //// The value will be zero in most of the cases. To make sure that, the value will be proper,
            //// check whether the row which is selected have same allocation number
            allocationNumber = value.ToString();
            // internalPropertyName keeps the parent property's internal name. For SCRPT,
            // GENERIC_COMPARE, EMAIL, EMAIL_CUSTOM and GENERIC_ACTION blocks,
            // ShowSpecialInstructionDialog compares it with "DataSettings", while the other block
            // types compare the display name.
            internalPropertyName = ((ExpandedProperty)value).ParentProperty.Name.ToString();

            if (value.Equals((ExpandedProperty)value))
            {
                bool skipValidation = false;
                // Input rows of blocks other than ISFUNCTION and ISSET take their value from the
                // wire that feeds the input, not from the row itself.
                if (context.ToString().Contains("Input"))
                {
                    if (((FBDPropertyGridItem)context.Instance).FunctionBlock.FunctionBlockType !=
                        FBType.ISFUNCTION)
                    {
                        if (((FBDPropertyGridItem)context.Instance).FunctionBlock.FunctionBlockType != FBType.ISSET)
                        {
                            // The operand number is the second token of the parent name, split at
                            // space, comma or underscore. For example, "Input_3" gives 3, which
                            // becomes connector index 2, and "Input_0" gives -1, which is clamped
                            // to 0.
                            short propertyOperandNumber = Convert.ToInt16(((ExpandedProperty)value).ParentProperty.Name.ToString().Split(new char[] { ' ', ',', '_' })[1]);
                            propertyOperandNumber = (short)(propertyOperandNumber - 1);
                            if (propertyOperandNumber < 0)
                            {
                                propertyOperandNumber = (short)0;
                            }
                            // When a wire is connected, the operand allocation number of the first
                            // wire's source block becomes the new value; an unconnected input
                            // yields an empty string.
                            if ((((FBDPropertyGridItem)context.Instance).FunctionBlock.InputConnectors[propertyOperandNumber].ConnectedWireList.Count) > 0)
                            {
                                value = ((FBDPropertyGridItem)context.Instance).FunctionBlock.InputConnectors[propertyOperandNumber].ConnectedWireList[0].SourceConnector.FunctionBlock.OperandStructure.AllocationNumber;
                            }
                            else
                            {
                                value = "";
                            }
                            // The Block and TagName lookups below are skipped for these input
                            // rows, so allocationNumber keeps the text taken from the row value at
                            // the start of the method.
                            skipValidation = true;
                        }
                    }
                }
                if (!skipValidation)
                {
                    // A Block row takes the allocation number of the block's own operand
                    // structure, and allocationNumber follows it.
                    if (((ExpandedProperty)value).ParentProperty.Name.ToString().Contains("Block"))
                    {
                        value = ((FBDPropertyGridItem)context.Instance).FunctionBlock.OperandStructure.AllocationNumber;
                        allocationNumber = value.ToString();
                    }
                    else if (((ExpandedProperty)value).ParentProperty.Name.ToString().Contains("TagName"))
                    {
                        int value1 = 0;
                        // The number returned for a TagName row is reduced by 1 before it indexes
                        // the operand structures, so a returned 2 reads operand 1.
                        value1 = GlobalFunctions.GetOperandNumberPropertyName(((ExpandedProperty)value).ParentProperty.Name);
                        allocationNumber = ((FBDPropertyGridItem)context.Instance).FunctionBlock.GetOperandStruct(value1 - 1).AllocationNumber;
                    }
                }
            }
            // The display name is recorded before the dialog step because
            // ShowSpecialInstructionDialog reads propertyName to choose between data settings and
            // the tag editor.
            propertyName = context.PropertyDescriptor.DisplayName;
            ShowInfoSelectionDialog(context, value);
            // The value returned is allocationNumber as it stands after the dialog step, so a tag
            // picked in the tag editor is what the grid receives.
            return allocationNumber;
        }
        /// <summary>
        /// Resolves the allocation number of the selected property
        /// and shows the dialog that belongs to the function block.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        public override void ShowInfoSelectionDialog(System.ComponentModel.ITypeDescriptorContext context, object value)
        {
            // The grid item is found either through an expanded property's PropertyInfo or
            // directly from the context instance; for any other instance type, sheetObj stays
            // null.
            FBDPropertyGridItem sheetObj = null;
            if (context.Instance is ExpandedProperty)
            {
                sheetObj = (FBDPropertyGridItem)(object)((ExpandedProperty)context.Instance).PropertyInfo;
            }
            else if (context.Instance is PropertyGridItem)
            {
                sheetObj = (FBDPropertyGridItem)context.Instance;

            }

            // Get the property name
            propertyName = context.PropertyDescriptor.DisplayName;
            //// Convert the passed value into string
            string propertyValue = GlobalFunctions.ConvertToCultureInvariantString(value.ToString());
            // The row value replaces allocationNumber only when it is not a special operand and
            // its culture-invariant text is not already a symbol in the table; otherwise the
            // number set in EditValue is kept.
            if ((GlobalFunctions.GetOperandType(value.ToString()) != EnumOperandTypes.SpecialType)
                && (sheetObj.SymbolTable.Find(propertyValue) == null))
            {
                //// If the value is empty, give it the allocation number of blank data type.
                //// There can be only one blank data type
                if (value.Equals(string.Empty))
                {
                    allocationNumber = "0";
                }
                else if (!(value is ExpandedProperty))
                {
                    // A plain value, such as a wire source's allocation number passed on from
                    // EditValue, is used as its own text.
                    allocationNumber = value.ToString();
                }
                else if (((ExpandedProperty)value).ParentProperty.Name.ToString().Contains("TagName"))
                {
                    int value1 = 0;
                    value1 = GlobalFunctions.GetOperandNumberPropertyName(((ExpandedProperty)value).ParentProperty.Name);
                    // TagName rows ask the expanded property for the allocation number, passing
                    // the operand number and the "TagName_" prefix.
                    allocationNumber = ((FBDExpandedProperty)value).GetAllocationNumber(value1, "TagName_");
                }

                else if (((ExpandedProperty)value).ParentProperty.Name.ToString().Contains("Input"))
                {
                    // propertyName is replaced here by the internal parent name, so for Input rows
                    // the display-name comparisons in ShowSpecialInstructionDialog see this name
                    // instead.
                    propertyName = ((ExpandedProperty)value).ParentProperty.Name;
                    string[] propertyNameParts = propertyName.Split('_');
                    // A name without an underscore part leaves allocationNumber unchanged.
                    if (propertyNameParts.Length > 1)
                    {
                        // Input names count from 0 in the sheets (Input_0 is operand 0), so the
                        // index is used without subtracting 1.
                        short opNumber = Convert.ToInt16(propertyNameParts[1]);
                        allocationNumber = ((FBDPropertyGridItem)context.Instance).FunctionBlock.GetOperandStruct(opNumber).AllocationNumber;
                    }
                }
                else
                {
                    // Any other expanded property takes its operand number from the name of its
                    // first child property.
                    FBDExpandedProperty expandedProperty = (FBDExpandedProperty)value;
                    allocationNumber = ((FBDExpandedProperty)value).GetAllocationNumber(GlobalFunctions.GetOperandNumberPropertyName(expandedProperty.ListOfChildProperties[0].Name));
                }

            }
            // The dialog step runs on every path, including when the allocation number was not
            // changed above.
            ShowSpecialInstructionDialog(sheetObj, value);
        }
        #region ---------------------------Methods--------------------------
        /// <summary>
        /// This the function used for showing the tag dialog depending upon the 
        /// function block type selected..
        /// </summary>
        /// <param name="propertySheetObj"></param>
        private void ShowTagEditorDialog(FBDPropertyGridItem propertySheetObj)
        {
            TagNameEditor tagEditorDlg;
            // The editor is bound to the item's tag provider and symbol table, and its selection
            // callback is ShowSymbol, which writes into allocationNumber.
            tagEditorDlg = new TagNameEditor(propertySheetObj.TagManager, propertySheetObj.SymbolTable.SymbolTableID);
            tagEditorDlg.selectedTag = new SelectedTag(ShowSymbol);
            ((FBDPropertyGridItem)propertySheetObj).IsUpdateFromDialogBox = false;
            // IsUpdateFromDialogBox, set to true by ShowSpecialInstructionDialog, is cleared just
            // before the editor opens, so only the data settings paths leave it true.
            tagEditorDlg.ShowDialog();
        }

        private void ShowSymbol(WindLDR.CommonInterfaces.TagManager.ISymbol symbol, int symbolID)
        {
            // Closing the editor without a symbol leaves allocationNumber as it was.
            if (symbol == null)
            {
                return;
            }
            allocationNumber = symbol.GetAllocationNumber();
        }

        private void ShowSpecialInstructionDialog(FBDPropertyGridItem propertySheetObj, object value)
        {
            IFunctionBlock selectedFunctionBlock = propertySheetObj.FunctionBlock;
            var resourceInstance = XMLResourceManager.Default;

            FBType fbType = selectedFunctionBlock.FunctionBlockType;
            // The flag is set before branching; only paths that reach ShowTagEditorDialog clear it
            // again.
            propertySheetObj.IsUpdateFromDialogBox = true;
            switch (fbType)
            {
                // Blocks of these eight types always open the tag editor, whatever property was
                // clicked.
                case FBType.ISFUNCTION:
                case FBType.ISSET:
                case FBType.ISLATCH:
                case FBType.ISRESET:
                case FBType.ISOUTPUT:
                case FBType.ISINPUT:
                case FBType.ISPID:
                case FBType.HOST:
                    ShowTagEditorDialog(propertySheetObj);
                    break;
                case FBType.ISSTOPWATCH:
                    {
                        
                            // For stopwatch blocks, the data settings row is recognised by its
                            // localized display name, and only the property name is trimmed. The
                            // settings call receives the same arguments as in every other settings
                            // case.
                            if (propertyName.Trim() == resourceInstance.GetMLString("DATA_SETTINGS_01", "Data Settings"))
                            {
                                propertySheetObj.DelUpdateSpecialInstructionRung(2024, new int[] { 1 });
                            }
                            else
                            {
                                ShowTagEditorDialog(propertySheetObj);
                            }
                            
                    }
                    break;
                case FBType.ISIMPORTLOG:
                case FBType.ISIMPORTARCHIVE:
                    {
                        
                        
                            // Like the other cases, this name is compared after trimming.
                            if (propertyName.Trim() == resourceInstance.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings").Trim())
                            {
                                // Import log and import archive blocks trim both the property name
                                // and the localized text before comparing them.
                                propertySheetObj.DelUpdateSpecialInstructionRung(2024, new int[] { 1 });
                            }
                            else
                            {
                                ShowTagEditorDialog(propertySheetObj);
                            }
                        
                    }
                    break;
                case FBType.DLOG:
                case FBType.DTrace:
                    {
                        // DLOG and DTrace blocks use the same resource key as the import blocks,
                        // and both sides are trimmed.
                        string msg = resourceInstance.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings");
                        if (propertyName.Trim() == msg.Trim())
                        {
                            propertySheetObj.DelUpdateSpecialInstructionRung(2024, new int[] { 1 });
                        }
                        else
                        {
                            ShowTagEditorDialog(propertySheetObj);
                        }
                    
                    }
                    break;
                case FBType.SCRPT:
                case FBType.GENERIC_COMPARE:
                    // These blocks match on the internal name "DataSettings" instead of a
                    // localized display string.
                    if (internalPropertyName.Equals("DataSettings"))
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, new int[] { 1 });

                    }
                    else
                    {
                        ShowTagEditorDialog(propertySheetObj);
                    }
                    break;
                case FBType.SCRIPT_START:
                    {
                        string msg = resourceInstance.GetMLString("IDS_SCRIPTID0", "Script ID");
                        // Only the property name is trimmed before it is compared with the Script
                        // ID text.
                        if (propertyName.Trim() == msg)
                        {
                            // The settings call is made only when operand 0 is empty or a special
                            // operand; a Script ID already bound to a normal operand opens the tag
                            // editor instead.
                            if ((GlobalFunctions.GetOperandType(selectedFunctionBlock.GetOperandStruct(0).AllocationNumber)) == EnumOperandTypes.SpecialType ||
                                selectedFunctionBlock.GetOperandStruct((short)0).AllocationNumber.Equals(string.Empty))
                            {
                               
                                propertySheetObj.DelUpdateSpecialInstructionRung(2024, new int[] { 1 }).ToString();

                                // After the settings call, allocationNumber is reread from operand
                                // 0, so EditValue returns whatever the call left there.
                                allocationNumber = selectedFunctionBlock.GetOperandStruct(0).AllocationNumber;                                
                            }
                            else
                            {
                                ShowTagEditorDialog(propertySheetObj);
                            }
                        }
                        else
                        {
                            ShowTagEditorDialog(propertySheetObj);
                        }
                    }
                    break;
                case FBType.EMAIL:
                case FBType.EMAIL_CUSTOM:
                    // Email blocks use the same internal-name check as the script and compare
                    // blocks.
                    if (internalPropertyName.Equals("DataSettings"))
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, new int[] { 1 });

                    }
                    else
                    {
                        ShowTagEditorDialog(propertySheetObj);
                    }
                    break;
                case FBType.GENERIC_ACTION:
                    // Generic action blocks also choose data settings by the internal name.
                    if (internalPropertyName.Equals("DataSettings"))
                    {
                        propertySheetObj.DelUpdateSpecialInstructionRung(2024, new int[] { 1 });

                    }
                    else
                    {
                        ShowTagEditorDialog(propertySheetObj);
                    }
                    break;
                // Any block type not listed above opens the tag editor.
                default:
                    ShowTagEditorDialog(propertySheetObj);
                    break;
            }
        }
        # endregion
        #endregion Methods
    }
}

/*
 * Builds and maintains the property grid for one function block in a function block diagram, and
 * keeps the grid, the block, the symbol table and the diagram in step. The constructor stores the
 * block, tag provider and symbol table, connects the grid item's callbacks to this sheet and
 * initializes the property data. The Add and Create methods put rows into propertyInfo, and
 * SetDefualtValuesOfBasicSettingProperties fills each row's text box controls into mapColControls.
 * An edit reaches propertyInfo_SetValue, which normalizes the value, turns tag names into device
 * addresses, updates the row controls and mapPropertyValue, and hands the result to
 * UpdateFunctionBlockProperties. On failure it restores the earlier values; on success it raises
 * OnDrawingEntityUpdation with a clone of the block taken before the edit. Property names are a
 * prefix plus a row index, such as "DeviceAddress_0", and that index links a grid row to its
 * controls.
 */
using FBCommonInterfaces;
using FBConfigurationManagement;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.SpecialFunctionBlocks;
using FBDPropertySheetManager.Control;
using FBDPropertySheetManager.GridProperties;
using FBDPropertySheetManager.PropertyClasses;
using GlobalPropertySheetManager.Control.HelperClassess;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.GlobalPropertySheetManager.Control.HelperClassess;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.GlobalPropertySheetManager.PropertyClassess;
using WindLDR.TagManager;
using DevComponents.DotNetBar.Controls;

namespace FBDPropertySheetManager.PropertyClassess
{
    /// <summary>
    /// Adds to PropertySheetBase the edited function block, its tag provider and symbol table, and
    /// the prefix-plus-index naming scheme that ties grid rows, row controls and mapPropertyValue
    /// entries together.
    /// </summary>
    public class FBDPropertySheetBase : PropertySheetBase
    {
        #region FBD Property Constants
        /// <summary>
        /// Each prefix ends in its only underscore, because propertyInfo_SetValue splits the
        /// property name on '_' and reads the row index from the second piece, e.g. BlockNumber + 2
        /// = "BlockNumber_2", which gives index 2.
        /// </summary>
        protected const string BlockNumber = "BlockNumber_";
        protected const string Input = "Input_";
        protected const string OutPut = "Output_";
        /// <summary>
        /// The inverted prefixes also begin with "Input" or "OutPut", so propertyInfo_SetValue
        /// tests them before its "Input"/"Output" branch; otherwise an inversion row would be
        /// parsed as an operand.
        /// </summary>
        protected const string InputInverted = "InputInverted_";
        protected const string OutPutInverted = "OutPutInverted_";

        #endregion

        #region Global Variables
        /// <summary>
        /// The block whose properties this sheet shows; every read and write of operands,
        /// connectors and inversion flags goes through this field.
        /// </summary>
        protected IFunctionBlock functionBlock;
        /// <summary>
        /// Tag provider that UpdateAndValidateOperandStructureForBasicSettings uses to register a
        /// new symbol when the entered tag is not a symbol.
        /// </summary>
        protected ITagProvider tagManager;
        /// <summary>
        /// Resolves tag names to allocation numbers and comments in both directions; nearly every
        /// lookup in this sheet depends on it.
        /// </summary>
        protected ISymbolTable symbolTable;
        /// <summary>
        /// Localized category labels for the input and output groups, resolved once in the
        /// constructor.
        /// </summary>
        protected string categoryInputSet;
        protected string categoryOutPutSet;
        protected const string varResetValue = "resetValue";
        protected string varPresetValue;
        protected string varFolderName;
        /// <summary>
        /// Localized display labels for logging rows, with English defaults when no resource text
        /// is found.
        /// </summary>
        protected string varExecutionStatus;
        protected string varDataSettings;

        /// <summary>
        /// Row prefix for parameter rows, following the same prefix-plus-index pattern as the
        /// constants above.
        /// </summary>
        protected const string Parameters = "Parameters_";
        /// <summary>
        /// Label used for the block number row and as the fallback display name when a caller
        /// passes none.
        /// </summary>
        protected string displayBlockNumber;



        /// <summary>
        /// Localized mode labels, looked up without a default text.
        /// </summary>
        protected string OperationModeRESET;
        protected string OperationModeSET;
        #endregion

        #region Standard Api's implementation

        /// <summary>
        /// Raised at the end of every propertyInfo_SetValue pass that gets past its early returns,
        /// whether the edit was applied or reverted.
        /// </summary>
        public override event System.EventHandler AfterPropertyUpdationCompleted;

        /// <summary>
        /// Raised only after UpdateFunctionBlockProperties accepts an edit that did not come from a
        /// dialog box, and it carries the block as it was before the edit.
        /// </summary>
        public override event System.EventHandler OnDrawingEntityUpdation;

        /// <summary>
        /// Localized labels are resolved first, then the block fields are set: commandID takes the
        /// block's numeric type and instructionName takes its symbol, and both are used by later
        /// checks. A grid item is then created for the same block and its three callbacks are sent
        /// to this sheet's handlers. InitializePropertyData runs last, once the callbacks are in
        /// place.
        /// </summary>
        public FBDPropertySheetBase(IFunctionBlock element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
        {
            tagManager = new TagProvider();
            categoryInputSet = XMLResourceManager.Default.GetMLString("INPUT_SETTINGS_0", "Input Settings");
            categoryOutPutSet = XMLResourceManager.Default.GetMLString("OUTPUT_SETTINGS_0", "Output Settings");
            varPresetValue = "presetValue";
            varFolderName = XMLResourceManager.Default.GetMLString("FBD_LOGGING_FOLDERNAME_0", "Folder Name");
            varExecutionStatus = XMLResourceManager.Default.GetMLString("FBD_LOGGING_EXECUTIONSTATUS_0", "Execution Status");
            varDataSettings = XMLResourceManager.Default.GetMLString("FBD_LOGGING_DATASETTINGS_0", "Data Settings");

            displayBlockNumber = XMLResourceManager.Default.GetMLString("BLOCK_NUMBER_0", "Block Number");

            OperationModeRESET = XMLResourceManager.Default.GetMLString("ALT_RESET_PRE_INPUT");
            OperationModeSET = XMLResourceManager.Default.GetMLString("ALT_SET_PRE_INPUT");
            functionBlock = element;
            this.tagManager = tagManagerProvider;
            this.symbolTable = symbolTable;
            this.symbolRefSource = new List<OperandStruct>();
            // Numeric FBType of the block; GetAllocationNumber switches on it and
            // CheckDeviceAddressForConstantType compares it to a fixed ID.
            commandID = (int)element.FunctionBlockType;
            this.instructionName = element.BlockSymbol;
            // The Type entry propertyInfo_SetValue reads; a sheet with a type list sets its own.
            mapPropertyValue["Type"] = this.instructionName;
            FBDPropertyGridItem property = null;
            // The grid item reports a type change to HandleFBTypeChange, a refresh request to
            // RefreshPropertySheet and a special-rung update to UpdateSpecialInstructionRung; the
            // first two simply pass the call on to this sheet's own delegates.
            property = new FBDPropertyGridItem(element, tagManager, symbolTable);
            property.DelUpdateSpecialInstructionRung += new PropertyGridItem.delUpdateSpecialInstructionRung(UpdateSpecialInstructionRung);
            property.DelRefreshPropertySheet += new PropertyGridItem.delRefreshPropertySheet(RefreshPropertySheet);
            property.DelHandleFBTypeChange += new PropertyGridItem.delHandleFBTypeChange(HandleFBTypeChange);
            RegisterPropertyValueChangeEvent(property);
            InitializePropertyData();
        }

        /// <summary>
        /// The event is invoked with no null check, so a handler must already be subscribed when
        /// this is called.
        /// </summary>
        public override void RaiseAfterProeprtyUpdationCompleteEvent(object sender, PropertySpecEventArgs e)
        {
            AfterPropertyUpdationCompleted(this, e);
        }
        #endregion



        public FBCommonInterfaces.IFunctionBlock FunctionBlock
        {
            set { functionBlock = value; }
            get { return functionBlock; }
        }

        /// <summary>
        /// The diagram that UpdateAndValidateOperandStructureForBasicSettings searches for a block
        /// named by the edited value and checks for wire loops; it must be set before that method
        /// runs.
        /// </summary>
        public FBCommonInterfaces.ICircuitDiagram CircuitDiagram { set; get; }





        #region Common methods

        /// <summary>
        /// Builds row 0 in the basic setting category: a parent "BlockNumber_0" row with an
        /// FBDTextBoxWithButton editor and the children "DeviceAddress_0" and "Comment_0". It also
        /// records the row's label on the block as the display name of its address property.
        /// </summary>
        public void CreateBasicSettingProperties()
        {
            string internalPropertyName;
            int index = 0;
            string displayName = displayBlockNumber;
            functionBlock.BlockAddressDisplayPropertyName = displayName;
            // The expanded-property object is also passed as the parent row's value, so the parent
            // row's type is FBDExpandedProperty and the row can expand to show its children.
            FBDExpandedProperty parentProperty = new FBDExpandedProperty(propertyInfo);
            internalPropertyName = BlockNumber + index.ToString();
            parentProperty.AddParentProperty(AddTagNameAsParentProperty(internalPropertyName, displayName, parentProperty, typeof(FBDTextBoxWithButton), this.categoryBasicSetting));
            internalPropertyName = "DeviceAddress_" + index.ToString();
            parentProperty.AddChildProperty(AddDeviceAddressProperty(internalPropertyName, displayName));
            internalPropertyName = "Comment_" + index.ToString();
            parentProperty.AddChildProperty(AddCommentProperty(internalPropertyName, displayName));
        }

        /// <summary>
        /// Forwards the grid item's refresh request to whoever set this sheet's delegate; nothing
        /// happens when none is set.
        /// </summary>
        private void RefreshPropertySheet()
        {
            if (DelRefreshPropertySheet != null)
            {
                DelRefreshPropertySheet();
            }
        }

        /// <summary>
        /// Forwards a type change chosen in the grid item, together with its sender, to this
        /// sheet's delegate if one is set.
        /// </summary>
        private void HandleFBTypeChange(FBType fbtype, object sender)
        {
            if (DelHandleFBTypeChange != null)
            {
                DelHandleFBTypeChange(fbtype, sender);
            }
        }

        /// <summary>
        /// A general form of CreateBasicSettingProperties. The parent row is named prefix + index
        /// and the children always use "DeviceAddress_" and "Comment_" with the same index, e.g.
        /// ("Input", "Input_", 2, category) creates "Input_2", "DeviceAddress_2" and "Comment_2".
        /// An empty display name falls back to the block number label.
        /// </summary>
        public void CreateCustomProperties(string displayName, string internalPropertyName, int index, string displayCategorySetting)
        {
            if (string.IsNullOrEmpty(displayName))
            {
                displayName = displayBlockNumber;
            }
            // The block's address display name changes only for the row-0 block number in the
            // basic setting category, and the category must equal the localized label for the test
            // to match.
            if (displayCategorySetting.Equals(XMLResourceManager.Default.GetMLString("BASIC_SETTING_0", "Basic Setting")) && internalPropertyName.StartsWith(BlockNumber) && index == 0)
            {
                functionBlock.BlockAddressDisplayPropertyName = displayName;
            }
            FBDExpandedProperty parentProperty = new FBDExpandedProperty(propertyInfo);
            internalPropertyName = internalPropertyName + index.ToString();
            parentProperty.AddParentProperty(AddTagNameAsParentProperty(internalPropertyName, displayName, parentProperty, typeof(FBDTextBoxWithButton), displayCategorySetting));
            internalPropertyName = "DeviceAddress_" + index.ToString();
            parentProperty.AddChildProperty(AddDeviceAddressProperty(internalPropertyName, displayName));
            internalPropertyName = "Comment_" + index.ToString();
            parentProperty.AddChildProperty(AddCommentProperty(internalPropertyName, displayName));
        }

        /// <summary>
        /// Rebuilds the control list for each editable row, 0 to noOfEditableOperands - 1. Each row
        /// gets a device address, then a block number, which is the tag name registered for that
        /// address or the address itself when no tag exists, then a comment looked up by that block
        /// number. The three controls are stored under the row index, in that order.
        /// </summary>
        public void SetDefualtValuesOfBasicSettingProperties()
        {
            string internalPropertyName;
            string allocationNumber = string.Empty;


            // Cleared first so that each call builds the map from row 0 and does not add to
            // entries left from an earlier call.
            mapColControls.Clear();

            //Create and set block number value
            for (int i = 0; i < noOfEditableOperands; i++)
            {
                List<System.Windows.Forms.Control> gridRowcontrols = new List<System.Windows.Forms.Control>();
                internalPropertyName = "DeviceAddress_" + i.ToString();
                // Rows after the first use the matching secondary operand while one exists, and
                // all other rows use the block's own address. For example, with three editable
                // rows and two secondary operands, row 1 reads ListOfSecondryOperands[1], while
                // rows 0 and 2 use GetAllocationNumber().
                allocationNumber = (i > 0 && i < functionBlock.ListOfSecondryOperands.Count) ? functionBlock.ListOfSecondryOperands[i].AllocationNumber : GetAllocationNumber();
                CreateTextBoxControlAndSetPropertyValue(internalPropertyName, allocationNumber, gridRowcontrols);
                // The tag lookup reads the device-address value back from mapPropertyValue after
                // the control has been created with it.
                string blockNumberValue = symbolTable.GetTagName(this.mapPropertyValue[internalPropertyName].ToString());
                internalPropertyName = BlockNumber + i.ToString();
                blockNumberValue = blockNumberValue == string.Empty ? allocationNumber : blockNumberValue;
                CreateTextBoxControlAndSetPropertyValue(internalPropertyName, blockNumberValue, gridRowcontrols);
                // The comment is looked up by the block-number value, which can be a tag name or
                // the bare address when no tag was found.
                string comment = symbolTable.GetComment(this.mapPropertyValue[internalPropertyName].ToString());
                internalPropertyName = "Comment_" + i.ToString();
                CreateTextBoxControlAndSetPropertyValue(internalPropertyName, comment, gridRowcontrols);
                this.mapColControls.Add(i, gridRowcontrols);
            }
        }
        
        /// <summary>
        /// Updates an existing row's controls after a block-number edit. The address control shows
        /// the symbol table's allocation number for the entered text, or the text itself when the
        /// lookup returns an empty string. The block-number control shows the entered text, and the
        /// comment comes from the symbol table. Nothing happens when the row index has no entry in
        /// mapColControls.
        /// </summary>
        public void SetBlokNameAndDeviceAddressAndCommentProperty(int index,string tagName)
        {
            List<System.Windows.Forms.Control> gridRowcontrols = null;
            this.mapColControls.TryGetValue(index, out gridRowcontrols);
            if(gridRowcontrols != null)
            {
                string  alloctionNumber = GetAllocationNumber(tagName);
                string value = alloctionNumber == string.Empty ? tagName : alloctionNumber;
                System.Windows.Forms.Control control = GetControlForName("DeviceAddress_" + index.ToString(), gridRowcontrols);
                if (control != null)
                {
                    control.Text = value;
                }
                control = GetControlForName(BlockNumber + index.ToString(), gridRowcontrols);
                if (control != null)
                {
                    control.Text = tagName;
                    // The device-address value is stored only when the block-number control
                    // exists, and the comment is stored only together with its control.
                    mapPropertyValue["DeviceAddress_" + index.ToString()] = value;
                }
                control = GetControlForName("Comment_" + index.ToString(), gridRowcontrols);
                if(control != null)
                {
                    control.Text = GetComment(tagName);
                    mapPropertyValue["Comment_" + index.ToString()] = GetComment(tagName);
                }

            }
        }


        /// <summary>
        /// Adds a string row with the given editor, labelled from the resource key mltKey with
        /// defValue as its fallback. The order attribute takes the next propertyIndex, so rows
        /// appear in the order they were added.
        /// </summary>
        public void AddOutPutProperty(string propertyName, string category, string mltKey, string defValue, System.Type editor)
        {
            // Post-increment: the first call uses the current propertyIndex and leaves it one
            // higher for the next row.
            OrderedDisplayNameAttribute totalPropertyOrder = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, mltKey, defValue);
            System.Attribute[] myAttributes = new System.Attribute[0];
            myAttributes = new System.Attribute[] { totalPropertyOrder, System.ComponentModel.ReadOnlyAttribute.No };
            GridProperty prop = null;
            prop = new GridProperty(propertyName, typeof(string), category, "", null, editor, typeof(string));
            prop.Attributes = myAttributes;
            propertyInfo.Properties.Add(prop);
        }

        /// <summary>
        /// Like AddOutPutProperty, but the row takes the given value type, such as bool for an
        /// inversion flag, and has no editor.
        /// </summary>
        public void AddOutPutInvertProperty(string propertyName, string category, string mltKey, string defValue, System.Type type)
        {
            OrderedDisplayNameAttribute totalPropertyOrder = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, mltKey, defValue);
            Attribute[] myAttributes = new Attribute[] { totalPropertyOrder, ReadOnlyAttribute.No };
            GridProperty prop = new GridProperty(propertyName, type, category);
            prop.Attributes = myAttributes;
            propertyInfo.Properties.Add(prop);
        }

        /// <summary>
        /// The display text serves as both the resource key and its default, so untranslated text
        /// shows as given.
        /// </summary>
        public void AddPropertyToCategory(string propertyName, string category, string displayValue, System.Type editor)
        {
            OrderedDisplayNameAttribute totalPropertyOrder = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, displayValue, displayValue);
            System.Attribute[] myAttributes = new System.Attribute[0];
            myAttributes = new System.Attribute[] { totalPropertyOrder, System.ComponentModel.ReadOnlyAttribute.No };
            GridProperty prop = null;
            prop = new GridProperty(propertyName, typeof(string), category, "", null, editor, typeof(string));
            prop.Attributes = myAttributes;
            propertyInfo.Properties.Add(prop);
        }

        /// <summary>
        /// Creates an expandable parent row whose type is the runtime type of obj and whose
        /// converter is FBDExpandedPropertyConverter. Only the length of canAdd is checked, so
        /// passing any value, even false, makes the row read-only. For example,
        /// AddTagNameAsParentProperty(name, label, parent, editor, category, false) gives a
        /// read-only row.
        /// </summary>
        public GridProperty AddTagNameAsParentProperty(string propertyName, string displayName, object obj, System.Type editor, string category, params bool[] canAdd)
        {
            OrderedDisplayNameAttribute totalPropertyOrder = new OrderedDisplayNameAttribute(propertyIndex++, totalProperties, "", displayName);
            System.Attribute[] myAttributes = new System.Attribute[0];
            if (canAdd.Length != 0)
            {
                myAttributes = new System.Attribute[] { totalPropertyOrder, System.ComponentModel.ReadOnlyAttribute.Yes };
            }
            else
            {
                myAttributes = new Attribute[] { totalPropertyOrder, System.ComponentModel.ReadOnlyAttribute.No };
            }
            // The category label is passed through GetDisplayNameForCategory before it is used as
            // the grid category.
            GridProperty prop = new GridProperty(propertyName, obj.GetType(), GetDisplayNameForCategory(category), "", obj, editor, typeof(FBDExpandedPropertyConverter));
            prop.Attributes = myAttributes;
            propertyInfo.Properties.Add(prop);
            return prop;
        }

        /// <summary>
        /// The display name serves as both resource key and default, the editor is TextBoxControl,
        /// and the row is added to propertyInfo here.
        /// </summary>
        public void AddIntegerValueProperty(string propertyName, string category, string displayName)
        {
            propertyInfo.Properties.Add(base.AddProperty(propertyName, category, displayName, displayName, typeof(TextBoxControl)));
        }

        /// <summary>
        /// The property found by name is passed straight to Remove.
        /// </summary>
        public void RemoveIntegerValueProperty(string propertyName)
        {
            propertyInfo.Properties.Remove(propertyInfo.Properties.GetPropertyForName(propertyName));
        }

        /// <summary>
        /// Returns a block-number row with a TextBoxControl editor; unlike AddIntegerValueProperty,
        /// the row is not added to propertyInfo.Properties here.
        /// </summary>
        public GridProperty AddInputBlockProperty(string propertyName, string category)
        {
            return AddProperty(propertyName, category, "BLOCK_NUMBER_0", "Block Number", typeof(TextBoxControl));
        }

        /// <summary>
        /// Looks the chosen name up in the drop-down type list and passes the mapped FBType to
        /// propertyInfo.DelHandleFBTypeChange. An empty list or a name that is not in it returns
        /// without any change.
        /// </summary>
        public override void SetCurrentInstructionIDandName(string instructionName)

        {
            // A listed type other than the block's own has the block replaced by one of that type.
            if (propertyInfo.Instrutions.Count == 0)
            {

                return;
            }
            if (!PropertyInfo.Instrutions.ContainsKey(instructionName))
            {
                return;
            }
            // Choosing the block's current type does nothing, so selecting the same entry again
            // does not rebuild the block.
            if (propertyInfo.Instrutions[instructionName] != (int)functionBlock.FunctionBlockType)
            {
                propertyInfo.DelHandleFBTypeChange((FBType)propertyInfo.Instrutions[instructionName], this);
            }
        }
        /// <summary>
        /// Returns a bool row labelled by the "INVERTED_0" resource key; the caller decides where
        /// it goes.
        /// </summary>
        public GridProperty AddInputInvertProperty(string propertyName, string category)
        {
            return base.AddProperty(propertyName, typeof(bool), category, "INVERTED_0");
        }

        /// <summary>
        /// All branches of the switch read functionBlock.OperandStructure.AllocationNumber, so the
        /// result is the block's own address whatever its type.
        /// </summary>
        private string GetAllocationNumber()
        {
            string allocationNumber = string.Empty;

            switch ((FBType)commandID)
            {
                case FBType.FBD_SHIFTRIGHT:
                case FBType.FBD_SHIFTLEFT:
                case FBType.FBD_SHIFTROTATERIGHT:
                case FBType.FBD_SHIFTROTATELEFT:
                case FBType.FBD_BITSHIFT:
                    allocationNumber = functionBlock.OperandStructure.AllocationNumber;
                    break;
                case FBType.FBD_TOGGLE_CONTACT:
                    {
                        allocationNumber = functionBlock.OperandStructure.AllocationNumber;
                        break;
                    }
                default:
                    {
                        allocationNumber = functionBlock.OperandStructure.AllocationNumber;
                        break;
                    }
            }
            return allocationNumber;
        }

        /// <summary>
        /// The editor type that the base sheet uses for tag-name text boxes on this sheet.
        /// </summary>
        public override System.Type GetTextBoxEditorType()
        {
            return typeof(FBDTextBoxWithButton);
        }

        /// <summary>
        /// Tag normalization is left to HelperFunctions, which uses this sheet's symbol table.
        /// </summary>
        public override string ProcessTagName(string value)
        {
            return HelperFunctions.ProcessTagName(symbolTable, value);
        }


        /// <summary>
        /// Returns the address registered for a tag; SetBlokNameAndDeviceAddressAndCommentProperty
        /// treats an empty result as "use the typed text".
        /// </summary>
        public override string GetAllocationNumber(string tagName)
        {
            return symbolTable.GetAllocationNumber(tagName);
        }

        public override string GetComment(string tagName)
        {
            return symbolTable.GetComment(tagName);
        }

        public override string GetInstructionName()
        {
            return string.Empty;
        }

        /// <summary>
        /// The result becomes isTagSymbol in txtBlockNumberTextChanged.
        /// UpdateAndValidateOperandStructureForBasicSettings later uses that flag to choose between
        /// updating an existing symbol and registering a new one.
        /// </summary>
        public override bool HandleTagNameTextChangeEvent(TextBoxX tagText, TextBoxX deviceAddress, TextBoxX comment)
        {
            return HelperFunctions.HandleTagNameTextChangeEvent(symbolTable, tagText, deviceAddress, comment);
        }

        /// <summary>
        /// Goes through each row's controls in list order. Once the row's device-address control is
        /// empty or holds a constant, any later Comment, Repeat or RepeatCountCheck control in that
        /// row becomes read-only. Other controls that are not address controls become editable.
        /// SetDefualtValuesOfBasicSettingProperties puts the address control first in each row, so
        /// the flag is set before the comment is reached.
        /// </summary>
        public override void CheckDeviceAddressForConstantType()
        {
      
            foreach (KeyValuePair<int, List<System.Windows.Forms.Control>> entry in this.mapColControls)
            {
                // The flag is reset for each row, so a constant in one row does not lock another
                // row's comment.
                bool isConstantValue = false;
                foreach (System.Windows.Forms.Control control in entry.Value)
                {
                    if (control.Name.Contains("DeviceAddress_"))
                    {
                        if (GlobalFunctions.GetOperandType(control.Text) == EnumOperandTypes.Constant || string.IsNullOrEmpty(control.Text))
                        {
                            isConstantValue = true;
                            // The address control itself is skipped, so it never changes its own
                            // read-only state here.
                            continue;
                        }
                    }
                    if ((control.Name.Contains("Comment_")||control.Name.Contains("Repeate")|| control.Name.Contains("RepeatCountCheck_")) && isConstantValue)
                    {
                        this.SetPropertiesReadOnly(true, control.Name);
                    }
                    else if (!control.Name.Contains("DeviceAddress_"))
                    {
                        // For the block whose command ID is 1267, row 1's controls other than the
                        // address keep the read-only state they already have.
                        if (commandID == 1267)
                        {
                            if (entry.Key.Equals(1))
                            {
                                continue;
                            }
                        }

                        this.SetPropertiesReadOnly(false, control.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the row's tag, address and comment text boxes and recomputes isTagSymbol only when
        /// all three exist; otherwise the earlier flag value is kept. The row's change flag is
        /// updated in both cases.
        /// </summary>
        public override void txtBlockNumberTextChanged(int index)
        {
           
            TextBoxX tagText = (TextBoxX)this.GetControlForName(index, BlockNumber + index.ToString());
            TextBoxX deviceAddress = (TextBoxX)this.GetControlForName(index, "DeviceAddress_" + index.ToString());
            TextBoxX comment = (TextBoxX)this.GetControlForName(index, "Comment_" + index.ToString());
            if(tagText != null && deviceAddress != null && comment != null)
            {
                this.isTagSymbol = HandleTagNameTextChangeEvent(tagText, deviceAddress, comment);
            }
            UpdateTagNameChangeFlag(index,this.isTagSymbol);
        }

        /// <summary>
        /// Call back method for dynamic properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void propertyInfo_SetValue(object sender, PropertySpecEventArgs e)

        {


            // While a message box window is open, nothing is stored, validated or raised for the
            // edit.
            if (!GlobalFunctions.IsMessageBoxWindowOpen)
            {

                string oldValue = string.Empty;
                // The old value is taken from mapPropertyValue before anything changes; a missing
                // or empty stored value counts as an empty string.
                if (mapPropertyValue[e.Property.Name] != null && !string.IsNullOrEmpty(mapPropertyValue[e.Property.Name].ToString()))
                {
                    oldValue = mapPropertyValue[e.Property.Name].ToString();
                }
                // A null or empty edit is stored as an empty string at once, and e.Value cannot be
                // null for the rest of the method.
                if (e.Value == null || e.Value.ToString() == string.Empty)
                {
                    mapPropertyValue[e.Property.Name] = string.Empty;
                    e.Value = string.Empty;
                }
                // OldValue is set before SetDeviceAddressForTagName may replace e.Value with an
                // address, so it keeps the stored text. The used-address update near the end
                // depends on this.
                e.OldValue = oldValue;
                // From here on, a tag name typed into a tag, block number or input row has already
                // been replaced by its registered address.
                SetDeviceAddressForTagName(e);
                currentPropertyName = e.Property.Name;

                string strDeviceAddress = string.Empty;
                string strComment = string.Empty;
                int itemIndex = 0;
                // Needs a "Type" entry in mapPropertyValue, which the constructor always sets.
                string currentType = mapPropertyValue["Type"].ToString();
                this.canUpdatePropertySheetForComment = false;
                ConfigurationManager.UseLDRFile=false;
                // The block is cloned before any change, also before a Type row replaces it with a
                // block of the new type and moves its wires, so that OnDrawingEntityUpdation
                // receives its state as it was before this edit.
                IFBEntity fbentity = functionBlock.DeepClone();
                // A Type edit can replace the block through SetCurrentInstructionIDandName before
                // the PLC check. currentType and instructionName then take the new name.
                if (currentPropertyName == "Type")
                {
                    SetCurrentInstructionIDandName(e.Value.ToString());
                    currentType = e.Value.ToString();
                    this.instructionName = e.Value.ToString();
                }

                // An instruction that the PLC does not support stops the edit here, without
                // restoring the map and without raising either event.
                if(!this.CheckInstructionValidForPLC(currentType))
                {
                    return;
                }

                // An entry that is not a valid drop-down item restores the stored value and ends
                // the edit without raising events.
                if (!checkForValidDropDownItem(e.Value.ToString()))
                {
                    mapPropertyValue[e.Property.Name] = oldValue;
                    return;
                }

                switch (currentPropertyName)
                {

                    // Shift blocks store both Type and DataType and look up the instruction by the
                    // two strings joined, e.g. Type "A" with DataType "B" looks up "AB". Timers
                    // and counters store only Type and look it up alone; their DataType edit
                    // changes nothing here.
                    case "Type":
                    case "DataType":
                        FBType fbtype = functionBlock.FunctionBlockType;
                        switch (fbtype)
                        {
                            case FBType.FBD_SHIFTRIGHT:
                            case FBType.FBD_SHIFTLEFT:
                            case FBType.FBD_SHIFTROTATERIGHT:
                            case FBType.FBD_SHIFTROTATELEFT:
                                {

                                    switch (currentPropertyName)
                                    {
                                        case "Type":
                                            mapPropertyValue["Type"] = e.Value.ToString();

                                            break;
                                        case "DataType":
                                            mapPropertyValue["DataType"] = e.Value.ToString();

                                            break;
                                        default:
                                            break;
                                    }

                                    if (currentPropertyName.Equals("Type") || currentPropertyName.Equals("DataType"))
                                    {
                                        SetCurrentInstructionIDandNameFromCombineValue(mapPropertyValue["Type"].ToString() + mapPropertyValue["DataType"].ToString());
                                    }
                                }
                                break;


                            case FBType.FBD_DOWNTIMER:
                            case FBType.FBD_OFFDELAY:
                            case FBType.FBD_ONDELAY:
                            case FBType.FBD_UPTIMER:
                            case FBType.FBD_TIMER_DATATYPE:
                            case FBType.FBD_TIMER_USERADD:
                            case FBType.FBD_COUNTER_USERADD:
                            case FBType.FBD_COUNTER:
                                switch (currentPropertyName)
                                {
                                    case "Type":
                                        mapPropertyValue["Type"] = e.Value.ToString();
                                        break;
                                    case "DataType":
                                        break;
                                    default:
                                        break;
                                }


                                if (currentPropertyName.Equals("Type"))
                                {
                                    SetCurrentInstructionIDandNameFromCombineValue(mapPropertyValue["Type"].ToString());
                                }

                                break;

                            default:
                                break;
                        }
                        break;
                    default:
                        // The row index is the text after the first underscore: "Comment_3" gives
                        // 3, and a name with no underscore or an empty suffix gives 0. A suffix
                        // that is not a number makes Convert.ToInt32 throw.
                        string[] arrSplit = currentPropertyName.Split('_');

                        if (arrSplit.Length > 1 && arrSplit[1] != string.Empty)
                        {
                            itemIndex = Convert.ToInt32(arrSplit[1]);
                        }
                        else
                        {
                            itemIndex = 0;
                        }

                        // A tag-row entry that is an integer constant is rewritten in canonical
                        // form, e.g. "007" becomes "7". The row's current address and comment are
                        // saved so that a rejected edit can be restored.
                        if (currentPropertyName.StartsWith("TagName_"))
                        {

                            long value = 0;
                            if (GlobalFunctions.GetOperandType(e.Value.ToString()) == EnumOperandTypes.Constant
                                && long.TryParse(e.Value.ToString(), out value))
                            {
                                e.Value = value.ToString();
                            }

                            strDeviceAddress = mapPropertyValue["DeviceAddress_" + itemIndex.ToString()].ToString();
                            strComment = mapPropertyValue["Comment_" + itemIndex.ToString()].ToString();

                            string value1 = e.Value.ToString();
                            if (value1.Length > 20)
                            {
                                // Value greater than 20 char is not allowed,hence we cut either alpha/numeric char at end of string
                                if (Regex.IsMatch(e.Value.ToString(), @"(^(\+?\-? *[0-9]+)([,0-9 ]*)([0-9 ])*$)|(^ *$)"))
                                {
                                    e.Value = value1.Substring(0, 20);
                                }
                                else
                                {
                                    // Keeps the first character and removes the zeros that follow
                                    // it. For example, "D" followed by 21 zeros and "12" (24
                                    // characters) becomes "D12". The loop walks a character array
                                    // taken before trimming starts, so shortening compareChar
                                    // inside the loop does not disturb it.
                                    string startChar = e.Value.ToString();
                                    startChar = startChar.Substring(0, 1);
                                    string compareChar = e.Value.ToString();
                                    compareChar = compareChar.Substring(1);
                                    foreach (char lastChar in compareChar.ToCharArray())
                                    {
                                        if (lastChar != '0')
                                        {
                                            break;
                                        }

                                        compareChar = compareChar.Substring(1);
                                    }
                                    value1 = startChar + compareChar;
                                    // If zero-stripping brought the value to 20 characters or
                                    // fewer, e.Value takes the shortened form as it is.
                                    if (value1.Length > 20)
                                    {
                                        e.Value = value1.Substring(0, 20);
                                    }
                                    else
                                    {
                                        e.Value = value1;
                                    }
                                }
                            }
                            // Puts the final text into the row's controls and then runs the
                            // tag-change handling for that row.
                            SetTagNameAndDeviceAddressAndCommentControlText(itemIndex, e.Value.ToString());
                            this.txtTagNameTextChanged(itemIndex);
                            
                        }

                        // The address and comment of a block-number row are saved for a possible
                        // revert. The value is normalized again, and the row's controls,
                        // mapPropertyValue and tag flag are brought up to date.
                        if (e.Property.Name.StartsWith(BlockNumber))
                        {
                            strDeviceAddress = mapPropertyValue["DeviceAddress_" + itemIndex.ToString()].ToString();
                            strComment = mapPropertyValue["Comment_" + itemIndex.ToString()].ToString();
                            e.Value = ProcessTagName(e.Value.ToString());
                            SetBlokNameAndDeviceAddressAndCommentProperty(itemIndex, e.Value.ToString());
                            this.txtBlockNumberTextChanged(itemIndex);
                        }
                        else if (e.Property.Name.StartsWith(InputInverted) || e.Property.Name.StartsWith(OutPutInverted))
                        {

                        }
                        else if (e.Property.Name.StartsWith("Output") || e.Property.Name.StartsWith(Input) || e.Property.Name.StartsWith("Input"))
                        {
                            // Input and output rows only get the same integer-constant
                            // normalization; they are validated later, in
                            // UpdatedAndValidatedInputOutput.
                            long value = 0;
                            if (GlobalFunctions.GetOperandType(e.Value.ToString()) == EnumOperandTypes.Constant
                                && long.TryParse(e.Value.ToString(), out value))
                            {
                                e.Value = value.ToString();
                            }
                        }
                        else if (currentPropertyName.StartsWith("Comment_"))
                        {
                            // The comment is limited to 255 UTF-8 bytes by dropping its last
                            // character until it fits. For example, 100 three-byte characters (300
                            // bytes) lose 15 characters and end as 85 characters, 255 bytes.
                            string commentValue = e.Value.ToString();
                            byte[] sb = null;

                            sb = Encoding.UTF8.GetBytes(commentValue);
                            if (sb.Length > 255)
                            {
                                while (sb.Length > 255)
                                {
                                    commentValue = commentValue.Remove(commentValue.Length - 1, 1);
                                    sb = Encoding.UTF8.GetBytes(commentValue);
                                }
                                e.Value = commentValue;
                            }

                            SetCommentControlText(itemIndex, e.Value.ToString());
                            mapPropertyValue[currentPropertyName] = e.Value;
                            // Setting isTagSymbol makes
                            // UpdateAndValidateOperandStructureForBasicSettings update the
                            // existing symbol with this comment instead of registering a plain new
                            // one.
                            this.isTagSymbol = true;
                            UpdateTagNameChangeFlag(itemIndex, this.isTagSymbol);
                        }
                        else if (currentPropertyName.Equals("DataRegisterSetting") || currentPropertyName.Equals("PulseOutput"))
                        {
                            // Timer setting rows go straight to UpdateTimerInstructionOperands
                            // with the edited value.
                            UpdateTimerInstructionOperands(currentPropertyName, e.Value);
                        }
                        break;
                }

                // Comparison blocks keep their controls' read-only states as they are; all other
                // blocks have them recomputed from the current addresses.
                if (!(FunctionBlock is ComparisonFB))
                {
                    CheckDeviceAddressForConstantType();
                }
                // UpdateFunctionBlockProperties decides whether the edit is applied. When it is
                // not, tag and block-number rows get back their old text, address and comment in
                // both mapPropertyValue and the controls. Comment rows get back their text only,
                // and other rows get back their value.
                if (!UpdateFunctionBlockProperties(e))
                {
                    //revert the previous valid value
                    if (currentPropertyName.StartsWith(BlockNumber))
                    {
                        mapPropertyValue[BlockNumber + itemIndex.ToString()] = oldValue;
                        mapPropertyValue["DeviceAddress_" + itemIndex.ToString()] = strDeviceAddress;
                        mapPropertyValue["Comment_" + itemIndex.ToString()] = strComment;
                        SetTagNameAndDeviceAddressAndCommentControlText(itemIndex, oldValue);
                    }
                    else if (currentPropertyName.StartsWith("TagName_"))
                    {
                        mapPropertyValue["TagName_" + itemIndex.ToString()] = oldValue;
                        mapPropertyValue["DeviceAddress_" + itemIndex.ToString()] = strDeviceAddress;
                        mapPropertyValue["Comment_" + itemIndex.ToString()] = strComment;
                        SetTagNameAndDeviceAddressAndCommentControlText(itemIndex, oldValue);
                    }
                    else if (currentPropertyName.StartsWith("Comment_"))
                    {
                        SetCommentControlText(itemIndex, oldValue);
                        mapPropertyValue[e.Property.Name] = oldValue;
                    }
                    else
                    {
                        // e.Value is reset as well, so the AfterPropertyUpdationCompleted
                        // subscribers see the old value.
                        mapPropertyValue[e.Property.Name] = oldValue;
                        e.Value = oldValue;
                    }

                }
                else
                {
                    // The sender must be an FBDPropertyGridItem, because the cast throws for any
                    // other object.
                    FBDPropertyGridItem item = (FBDPropertyGridItem)sender;
                    // An update made from a dialog box does not raise OnDrawingEntityUpdation. The
                    // flag is cleared afterwards, so the next grid edit raises it again.
                    if (!item.IsUpdateFromDialogBox)
                    {
                        OnDrawingEntityUpdation(fbentity, e);
                    }
                    if (e.Property.Name.StartsWith(BlockNumber))
                    {
                        // The block's record of used addresses drops the address of the old block
                        // number and adds the address of the new one.
                        functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.OldValue.ToString()), false);
                        functionBlock.UpdateDeviceAddressUsedInformation(symbolTable.GetAllocationNumber(e.Value.ToString()), true);
                    }
                    item.IsUpdateFromDialogBox = false;
                }

                // When a full refresh is requested, DelRefreshPropertySheet is called without a
                // null check, so it must be set at that point.
                if (canRefresAllProerties)
                {
                    DelRefreshPropertySheet();
                }

                // Raised after both an applied edit and a reverted one.
                AfterPropertyUpdationCompleted(this, e);
            }
        }

        /// <summary>
        /// Tag, block-number and Input_ rows get their text normalized, and a name registered in
        /// the symbol table is replaced by its address; unregistered text keeps its normalized
        /// form. On constant and IP-address constant blocks, every row's value is normalized, but
        /// only Input_ rows are swapped for an address. Inversion rows are left unchanged.
        /// </summary>
        private void SetDeviceAddressForTagName(PropertySpecEventArgs e)
        {
            if (!e.Property.Name.StartsWith(InputInverted) && !e.Property.Name.StartsWith(OutPutInverted))
            {
                string allocationNumber = string.Empty;
                if (e.Property.Name.StartsWith("TagName_") || e.Property.Name.StartsWith(BlockNumber) || e.Property.Name.StartsWith(Input))
                {
                  
                    e.Value = ProcessTagName(e.Value.ToString());
                    allocationNumber = symbolTable.GetAllocationNumber(e.Value.ToString());
                    if (!string.IsNullOrEmpty(allocationNumber))
                    {
                        e.Value = allocationNumber;
                    }
                }
                if (functionBlock.FunctionBlockType == FBType.FBD_IP_ADDRESS_CONSTANT || functionBlock.FunctionBlockType == FBType.FBD_CONSTANT || functionBlock.FunctionBlockType == FBType.FBD_IP_ADDRESS_CONSTANT_EXT)
                {
                    e.Value = ProcessTagName(e.Value.ToString());
                    allocationNumber = symbolTable.GetAllocationNumber(e.Value.ToString());
                    if (e.Property.Name.StartsWith(Input) && !string.IsNullOrEmpty(allocationNumber))
                    {
                        e.Value = allocationNumber;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the drop-down type list with the configured name of each given FBType, mapped
        /// to its numeric type. SetCurrentInstructionIDandName later maps a chosen name back to an
        /// FBType through this list.
        /// </summary>
        public virtual void SetDropDownFunctionBlockItems(params FBType[] functionBlocks)
        {
            propertyInfo.Instrutions.Clear();
            FBConfigurationDataHandler configurationHandler = FBConfigurationDataHandler.Instance;
            foreach (FBType fb in functionBlocks)
            {
                IFunctionBlockInfo functionInfo = configurationHandler.GetInstructionInfo(fb);
                propertyInfo.Instrutions.Add(functionInfo.FunctionBlockName, (int)functionInfo.FunctionBlockType);
            }
        }

        /// <summary>
        /// For each named property, builds a new attribute array of the same length in which any
        /// ReadOnlyAttribute is replaced by Yes or No, and mirrors the choice into ProReadOnly. A
        /// property with no ReadOnlyAttribute gets neither. With setChildReadOnly, the same is done
        /// for each child of the property's expanded value.
        /// </summary>
        public void SetExpandedPropertyReadOnly(bool readOnly, bool setChildReadOnly, params string[] readOnlyPropertyNames)
        {
            foreach (string updateDevicePropertyName in readOnlyPropertyNames)
            {
                // Every name must match an existing property; the result is used without a null
                // check.
                GridProperty prop = propertyInfo.Properties.GetPropertyForName(updateDevicePropertyName);
                Attribute[] attributes = new Attribute[prop.Attributes.Length];
                int i = 0;
                foreach (Attribute attribute in prop.Attributes)
                {
                    if (attribute is ReadOnlyAttribute)
                    {
                        if (readOnly)
                        {
                            attributes.SetValue(ReadOnlyAttribute.Yes, i++);
                            prop.ProReadOnly = true;
                        }
                        else
                        {
                            attributes.SetValue(ReadOnlyAttribute.No, i++);
                            prop.ProReadOnly = false;
                        }
                    }
                    else
                    {
                        attributes.SetValue(attribute, i++);
                    }
                }
                prop.Attributes = attributes;
                if (setChildReadOnly)
                {
                    // The cast requires the property's DefaultValue to be an ExpandedProperty
                    // whenever setChildReadOnly is true.
                    foreach (GridProperty childProp in ((ExpandedProperty)prop.DefaultValue).ListOfChildProperties)
                    {
                        Attribute[] ChildAttributes = new Attribute[childProp.Attributes.Length];
                        int j = 0;
                        foreach (Attribute attribute in childProp.Attributes)
                        {
                            if (attribute is ReadOnlyAttribute)
                            {
                                if (readOnly)
                                {

                                    ChildAttributes.SetValue(ReadOnlyAttribute.Yes, j++);
                                    childProp.ProReadOnly = true;
                                }
                                else
                                {
                                    ChildAttributes.SetValue(ReadOnlyAttribute.No, j++);
                                    childProp.ProReadOnly = false;
                                }
                            }
                            else
                            {
                                ChildAttributes.SetValue(attribute, j++);
                            }
                        }
                        childProp.Attributes = ChildAttributes;

                    }

                }

            }
        }

        /// <summary>
        /// Returns the address of the block at the far end of the first wire on the given output.
        /// It returns empty when the output has no wire or the wire ends at no block. The index
        /// must be a valid output position.
        /// </summary>
        protected string GetBlockNumberForOutPut(int outPutNumber)
        {
            IFBConnector con = functionBlock.OutputConnectors[outPutNumber];
            if (con.ConnectedWireList.Count > 0)
            {
                IFunctionBlock fb = con.ConnectedWireList[0].EndConnector.FunctionBlock;
                if (fb != null)
                {
                    return fb.OperandStructure.AllocationNumber;
                }
                else
                {
                    return string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the address of the block that drives the given input through its first wire.
        /// When that wire comes from a socket, the socket's SourceFB is used, so the result is the
        /// real source block's address rather than the socket's.
        /// </summary>
        protected string GetBlockNumberForInput(int inputNumber)
        {
            IFBConnector con = functionBlock.InputConnectors[inputNumber];
            if (con.ConnectedWireList.Count > 0)
            {
                IFunctionBlock fb = null; 
                if(((IFBEntity)(con.ConnectedWireList[0].SourceConnector.FunctionBlock)).FunctionBlockType == FBType.SOCKET)
                {
                    fb = ((PlugSocketEntity)((IFBEntity)(con.ConnectedWireList[0].SourceConnector.FunctionBlock))).SourceFB;
                }
                else
                {
                    fb = con.ConnectedWireList[0].SourceConnector.FunctionBlock;
                }
                if (fb != null)
                {
                    return fb.OperandStructure.AllocationNumber;
                }
                else
                {
                    return string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets the inversion flag directly on the connector at that index; the index must be in
        /// range.
        /// </summary>
        protected void SetInputInvertForBlock(int number, bool inverted)
        {
            this.functionBlock.InputConnectors[number].IsInverted = inverted;
        }

        protected void SetOutPutInvertForBlock(int number, bool inverted)
        {
            this.functionBlock.OutputConnectors[number].IsInverted = inverted;
        }

        /// <summary>
        /// Validates first: tag text, operand, wire loop and address use. Any failure returns false
        /// before symbols or operands change. Only then does it remove the old symbol references
        /// for row 0, register or update the symbol, write the operand structure, store the row
        /// values and rename the wired plugs and sockets. The row index comes from iindex.
        /// </summary>
        protected bool UpdateAndValidateOperandStructureForBasicSettings(PropertySpecEventArgs e)
        {
            EnumDataTypes datatye = this.FunctionBlock.DataType;
            int itemIndex = 0;
            if (iindex != 0)
            {
                itemIndex = this.iindex;
            }
            // The tag control is the row's TagName_ control or, when there is none, its
            // BlockNumber_ control. The comment and address controls are used without null checks,
            // so they must exist for the row.
            TextBoxX tagName = (TextBoxX)this.GetControlForName(itemIndex, "TagName_" + itemIndex.ToString());
            if (tagName == null)
            {
                tagName = (TextBoxX)this.GetControlForName(itemIndex, BlockNumber + itemIndex.ToString());
            }
            TextBoxX deviceAddress = (TextBoxX)this.GetControlForName(itemIndex, "DeviceAddress_" + itemIndex.ToString());

            TextBoxX commentCtrl = (TextBoxX)this.GetControlForName(itemIndex, "Comment_" + itemIndex.ToString());
            string comment = commentCtrl.Text;
            // Blank and unregistered-tag checks run only when some tag text was entered; an empty
            // tag goes straight to operand validation.
            if (!string.IsNullOrEmpty(tagName.Text))
            {
                if (!HelperFunctions.CheckForBlankOperand(tagName))
                {
                    return false;
                }
                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, tagName))
                {
                    return false;
                }
            }

            string allocationNumber = deviceAddress.Text;
            // Operand numbers are 1-based, so row 0 is validated as operand 1.
            TagOperand tagOperand = HelperFunctions.GetTagOperand(this.commandID, datatye, symbolTable, itemIndex + 1, allocationNumber, false, -1, tagName);
            if (!HelperFunctions.ValidateOperands(this.instructionName, this.commandID.ToString(), datatye, tagOperand))
            {
                return false;
            }

            // Refuses the edit when the block named by the new value is already wired to this
            // block in a way that CircuitDiagram reports as a loop.
            IFunctionBlock fb = this.CircuitDiagram.GetFunctionBlock(e.Value.ToString());
            if (this.functionBlock != null && fb != null && CircuitDiagram.IsWireRecursionCreated(fb, functionBlock))
            {
                return false;
            }
            // e.Value and e.OldValue are compared by value here.
            if (e.Property.Name.StartsWith(BlockNumber) && !object.Equals(e.Value, e.OldValue) && IsBasicOperandInUsed(symbolTable.GetAllocationNumber(e.Value.ToString())))
            {
                return false;
            }
            // Row 0 is the primary operand, so its earlier symbol references are removed before
            // new ones are added.
            if (itemIndex == 0)
            {
                HelperFunctions.RemoveSymbolReferences(this.symbolTable, symbolRefSource);
            }

            // A blank address falls back to the address registered for the trimmed tag text.
            if (allocationNumber.Equals(string.Empty))
            {
                allocationNumber = symbolTable.GetAllocationNumber(tagName.Text.Trim());
            }
            // A plain (non-symbol) entry is registered through the tag provider with an empty
            // comment, while a symbol entry is fetched or created, marked as used and given the
            // row's comment.
            if (!this.isTagSymbol)
            {
                tagManager.AddNewSymbol(-1, tagName.Text, string.Empty, allocationNumber, true, (byte)EnumOperandTypes.AnalogInput, EnumOperandFieldType.BOOL);
            }
            else
            {
                ISymbol symbol = HelperFunctions.CheckAndAddNewSymbol(this.symbolTable, tagName.Text, allocationNumber, comment);
                if(symbol != null)
                {
                    symbol.GetSymbolId();
                    symbol.SetIsUsed(true);
                    symbol.SetComment(comment);
                }
            }


            // Operand structures are written only when GetSymbolRef is set. Row 0 resets the
            // reference list to this one operand and makes it the block's primary operand. A later
            // row replaces its entry in ListOfSecondryOperands, but only when that list is not
            // empty.
            if (this.GetSymbolRef != null)
            {
                OperandStruct operandStruct = new OperandStruct();
                if (itemIndex == 0)
                {
                    this.symbolRefSource.Clear();
                    this.AddSymbolReference(ref operandStruct, allocationNumber);
                    this.symbolRefSource.Add(operandStruct);
                    this.functionBlock.OperandStructure = operandStruct;
                }
                else
                {
                    if (this.functionBlock.ListOfSecondryOperands.Count != 0)
                    {

                        this.AddSymbolReference(ref operandStruct, allocationNumber);
                        this.symbolRefSource.Add(operandStruct);
                        // iindex must be a valid position in ListOfSecondryOperands; it is not
                        // range-checked here.
                        this.functionBlock.ListOfSecondryOperands[iindex] = operandStruct;
                        if (iindex == 0)
                        {
                            this.functionBlock.OperandStructure = operandStruct;
                        }
                        this.functionBlock.SetOperandStructValue(iindex, this.functionBlock.ListOfSecondryOperands[iindex].AllocationNumber);
                    }
                }
                // These keys use PropertyNumber as the row index, not itemIndex, and store the
                // text shown in the controls.
                mapPropertyValue[BlockNumber + this.PropertyNumber.ToString()] = tagName.Text;
                mapPropertyValue["DeviceAddress_" + this.PropertyNumber.ToString()] = deviceAddress.Text;
                mapPropertyValue["Comment_" + this.PropertyNumber.ToString()] = commentCtrl.Text;
            }

            // Plugs and sockets are renamed even when GetSymbolRef is not set, using the address
            // resolved above.
            this.UpdatePlugSoceketInfo(allocationNumber);

            return true;
        }

        /// <summary>
        /// Keeps the sockets and plugs wired to this block named after its device address: a
        /// socket feeding one of its inputs is "S" + address + connector number, and a plug fed
        /// by one of its outputs is "P" + address + connector number followed by its socket's name.
        /// </summary>
        private void UpdatePlugSoceketInfo(string allocationNumber)
        {
            foreach (IFBConnector inputConnector in functionBlock.InputConnectors)
            {
                foreach (IWire wire in inputConnector.ConnectedWireList)
                {
                    PlugSocketEntity socket = wire.SourceConnector.FunctionBlock as PlugSocketEntity;
                    if (socket != null && socket.FunctionBlockType == FBType.SOCKET)
                    {
                        OperandStruct socketOperand = new OperandStruct();
                        // For example, with the address "M10" and a socket whose connector number
                        // is 1, the socket's operand becomes "SM101".
                        socketOperand.AllocationNumber = "S" + allocationNumber + socket.ConnectorNumber;
                        socket.OperandStructure = socketOperand;
                    }
                }
            }
            foreach (IFBConnector outputConnector in functionBlock.OutputConnectors)
            {
                foreach (IWire wire in outputConnector.ConnectedWireList)
                {
                    PlugSocketEntity plug = wire.EndConnector.FunctionBlock as PlugSocketEntity;
                    if (plug != null && plug.FunctionBlockType == FBType.PLUG)
                    {
                        OperandStruct plugOperand = new OperandStruct();
                        // A plug with no partner gets no suffix, so with "M10" and connector 2 its
                        // name is "PM102".
                        plugOperand.AllocationNumber = "P" + allocationNumber + plug.ConnectorNumber
                            + (plug.PartnerFB == null ? string.Empty : plug.PartnerFB.OperandStructure.AllocationNumber);
                        plug.OperandStructure = plugOperand;
                    }
                }
            }
        }

        /// <summary>
        /// True when the address is one of the consecutive addresses that
        /// GetConsectiveDeviceAddressList returns for the block's own starting address.
        /// </summary>
        private bool IsDeviceAddressUsedBySelf(string deviceAddress)
        {
            if (functionBlock.GetConsectiveDeviceAddressList(functionBlock.OperandStructure.AllocationNumber).Contains(deviceAddress))
            {
                return true;
            }
            return false;
        }

        private bool IsBasicOperandInUsed(string deviceAddress)
        {
            bool isInUsed = false;
            if (IsDeviceAddressUsedBySelf(deviceAddress))
            {
                return false;
            }
            return isInUsed;
        }

        /// <summary>
        /// The field type is U_SYMBOL when the row is a tag symbol, or when the address is longer
        /// than one character and starts with "U"; otherwise it is BOOL. For example, "U1" is
        /// always U_SYMBOL, while a lone "U" follows isTagSymbol.
        /// </summary>
        private void AddSymbolReference(ref OperandStruct operandStruct, string allocationnumber)
        {
            string operandString = allocationnumber;
            operandStruct.EnumOperandFieldType = this.isTagSymbol ? EnumOperandFieldType.U_SYMBOL : EnumOperandFieldType.BOOL;
            // next two lines are added to identify U symbol
            if (operandString.Length > 1 && operandString.Substring(0, 1) == "U")
            {
                operandStruct.EnumOperandFieldType = EnumOperandFieldType.U_SYMBOL;
            }
            operandStruct.AllocationNumber = operandString;

        }

        /// <summary>
        /// Only Input_ and Output rows are checked, and every other row passes. The value is
        /// resolved to an address: the registered address for a tag, otherwise the text itself. An
        /// empty address passes. The address must also pass operand, blank and unregistered checks,
        /// must differ from the block's own address and must be in range for the block's data type.
        /// mapPropertyValue is written only when all of these pass.
        /// </summary>
        protected bool UpdatedAndValidatedInputOutput(PropertySpecEventArgs e)
        {
            bool isValid = false;
            // A text box carries the address because the HelperFunctions checks below take a
            // control, not a string.
            System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
            if (e.Property.Name.StartsWith(Input) ||
                e.Property.Name.StartsWith("Output"))
            {
                string allocationNumber = this.symbolTable.GetAllocationNumber(e.Value.ToString());
                if (string.IsNullOrEmpty(allocationNumber))
                {
                    allocationNumber = e.Value.ToString();
                }
                textBox.Text = allocationNumber;
                if (allocationNumber.Equals(string.Empty))
                {
                    return true;
                }

                // This local hides the field of the same name. From here on, the bare name is the
                // temporary validation block, and this.functionBlock is the edited block.
                IFunctionBlock functionBlock = null;
                if (GlobalFunctions.IsValidAllocationNumber(allocationNumber))
                {
                    EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromAllocationNumber(allocationNumber);
                    if (allocationNumber.Length != 0 && operandType != EnumOperandTypes.Undefined)
                    {
                        // Only input, output, internal relay, analog input, counter and special
                        // addresses are validated as operands. Other valid address types skip to
                        // the blank and unregistered checks.
                        if (operandType == EnumOperandTypes.SpecialType || operandType == EnumOperandTypes.OutputRelay || operandType == EnumOperandTypes.AnalogInput || operandType == EnumOperandTypes.InternalRelay || operandType == EnumOperandTypes.InputRelay || operandType == EnumOperandTypes.Counter)
                        {
                            FBType fBType;
                            switch (operandType)
                            {
                                case EnumOperandTypes.InputRelay:
                                    fBType = FBType.INPUT;
                                    break;
                                case EnumOperandTypes.OutputRelay:
                                    fBType = FBType.OUTPUT;
                                    break;
                                case EnumOperandTypes.AnalogInput:
                                    fBType = FBType.ANALOGINPUT;
                                    break;
                                case EnumOperandTypes.InternalRelay:
                                    fBType = FBType.InternalRelay;
                                    break;
                                case EnumOperandTypes.Counter:
                                    fBType = FBType.SPIR;
                                    break;
                                case EnumOperandTypes.SpecialType:
                                    fBType = FBType.SFRT;
                                    break;
                                default:
                                    fBType = FBType.NONE;
                                    break;
                            }
                            // A block of the type that matches the address is created at the
                            // origin and used here only for ValidateOperands, with operand number
                            // 1 and no data type.
                            functionBlock = FBDDataClasses.FBProvider.Instance.GetFBFunctionBlock(fBType, new System.Drawing.Point(0, 0));
                            functionBlock.BlockNumber = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
                            TagOperand tagOperand = new TagOperand();
                            tagOperand.AllocationNumber = allocationNumber;
                            tagOperand.OperandNumber = 1;
                            if (!HelperFunctions.ValidateOperands(functionBlock.FunctionBlockName, ((int)functionBlock.FunctionBlockType).ToString(), EnumDataTypes.NoDataType, false, tagOperand))
                            {
                                return false;
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(allocationNumber))
                {
                    if (!HelperFunctions.CheckForBlankOperand(textBox))
                    {
                        return false;
                    }
                    if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, textBox))
                    {
                        return false;
                    }
                }
                // An input or output that names the block's own address is rejected.
                if (this.functionBlock.GetDeviceAddress().Equals(allocationNumber))
                {
                    isValid = false;
                }
                else if (TagValidator.Instance.ValidatedInputDeviceAddressRange(allocationNumber, this.functionBlock.DataType))
                {
                    this.mapPropertyValue[e.Property.Name] = e.Value;
                    isValid = true;
                }
            }
            else
            {
                isValid = true;
            }
            return isValid;
        }


        /// <summary>
        /// Creates only the parent row, with a TextBoxControl editor. It has no device address or
        /// comment children and does not change the block's address display name, unlike
        /// CreateCustomProperties.
        /// </summary>
        public void CreateCustomPropertiesForQuantity(string displayName, string internalPropertyName, int index, string displayCategorySetting)
        {
            if (string.IsNullOrEmpty(displayName))
            {
                displayName = displayBlockNumber;
            }
            FBDExpandedProperty parentProperty = new FBDExpandedProperty(propertyInfo);
            internalPropertyName = internalPropertyName + index.ToString();
            parentProperty.AddParentProperty(AddTagNameAsParentProperty(internalPropertyName, displayName, parentProperty, typeof(TextBoxControl), displayCategorySetting));
        }

        #endregion
    }
}

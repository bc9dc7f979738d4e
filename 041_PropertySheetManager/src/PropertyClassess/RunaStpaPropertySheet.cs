using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using WindLDR.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;
using WindLDR.GlobalPropertySheetManager.GirdProperties;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.GlobalPropertySheetManager.Controls;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.DialogManager;
using WindLDR.Globals.Functions;
using CommonInterfaces;

namespace PropertySheetManager.PropertyClassess
{ 
    /// <summary>
    /// Represents PropertySheet For RUN, SRN, STP, SPN
    /// </summary>
    class RunaStpaPropertySheet : LDRPropertySheetBase
    {
        bool s1IsSymbol;
        bool d1IsSymbol;
        /// <summary>
        /// These two constants are not used by any code in this class.
        /// </summary>
        const int NUM_EX_MODULE_BRICK = 4;
        const int NUM_EX_MODULE_BOOK = 7;
        const string TagProperty = "TagName_0";

        /// <summary>
        /// Enum OperandType
        /// variabe which defines indices for operand structure
        /// </summary>
        enum OperandType
        {
            /// <summary>
            /// These values are the positions in the operand structure used by SetOperand.
            /// </summary>
            OPE_READ_WRITE = 0,
            OPE_PLC_DATA = 1,
            OPE_STATUS = 2,
            OPE_MODULE_NUM = 3,
            OPE_DATA_ADD = 4,
            OPE_BYTE = 5
        };

        /// <summary>
        /// Initializes RUN STP PropertySheet
        /// </summary>
        /// <param name="element">object of refering rung element</param>
        /// <param name="tagManagerProvider">TagManager reference</param>
        /// <param name="symbolTable">Symboltable reference</param>
        public RunaStpaPropertySheet(IRungElement element, ITagProvider tagManagerProvider, ISymbolTable symbolTable)
            : base(element, tagManagerProvider, symbolTable, 2)
        {
        }

        /// <summary>
        /// Sets display names for property sheet category rows
        /// </summary> 
        public override void InitPropertySheetGroupDisplayData()
        {
            mapCategory.Add(0, XMLResourceManager.Default.GetMLString("DATA_0", "Data"));
            mapCategory.Add(1, XMLResourceManager.Default.GetMLString("STATUS_0", "Status"));
        }

        /// <summary>
        /// Sets property count
        /// </summary>
        public override void SetPropertyCount()
        {
            // The count is fixed at 14 properties, whatever the operand list holds.
            totalProperties = 14;
        }

        public override void CreateListOfInstructionDropDownItems()
        {
            int commandId = commandID;
            switch (commandId)
            {
                case CursorTypes.RUNA:
                case CursorTypes.STPA:
                    // RUN_NEW and STP_NEW share one sheet, so the user can switch between them in
                    // the drop-down.
                    SetDropDownInstructionItems(new int[] { CursorTypes.RUNA, CursorTypes.STPA });
                    break;
            }
        }

        /// <summary>
        /// Set flags to update the tag and component name
        /// </summary>
        /// <param name="index">index  of the cell</param>
        /// <param name="isTagSymbol">flag stating if new symbol or device name is used</param>
        public override void UpdateTagNameChangeFlag(int index, bool isTagSymbol)
        {
            // Both flags are cleared first, so only the operand edited last is marked as a symbol.
            InitializeIsSysbolValues(false);
            switch (index)
            {
                case 0:
                    s1IsSymbol = isTagSymbol;
                    break;
                case 1:
                    d1IsSymbol = isTagSymbol;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns weather the comment is updated successfully or not
        /// </summary>
        /// <returns>weather property comment is updated successfully or not</returns>
        public override bool CanRefreshPropertySheetForComment()
        {
            return canUpdatePropertySheetForComment;
        }

        /// <summary>
        /// Enables or disables repeat count check depending on the value passed weather to validate or not
        /// </summary>
        /// <param name="propertyName">property name to be set </param>
        /// <param name="cValue">value of property to be set</param>
        public override void EnableDisableRepeatCountCheck(string propertyName, bool cValue)
        {
            bool enabled = cValue;
            // The repeat count box stays editable if the stored check value or the new value is
            // true.
            if ((bool)mapPropertyValue["RepeatCountCheck_0"] || enabled)
            {
                SetPropertiesReadOnly(false, new string[] { "RepeatCountText" });
            }
            else
            {
                SetPropertiesReadOnly(true, new string[] { "RepeatCountText" });
            }
            // All properties are refreshed so the grid shows the new read-only state.
            base.CanRefresAllProerties = true;
        }

        //  Reinita boolean value
        private void InitializeIsSysbolValues(bool value)
        {
            s1IsSymbol = value;
            d1IsSymbol = value;
        }

        private NumericUpDown ConvertTextBoxToNumbericUpDownControl(TextBoxX numericUpDown, int minValue, int maxValue)
        {
            NumericUpDown tempNumericUpDown = new NumericUpDown();
            tempNumericUpDown.Minimum = minValue;
            tempNumericUpDown.Maximum = maxValue;
            if (!string.IsNullOrEmpty(numericUpDown.Text))
            {
                // decimal.Parse throws on text that is not a number. A value outside
                // Minimum..Maximum makes NumericUpDown throw.
                tempNumericUpDown.Value = decimal.Parse(numericUpDown.Text);
            }
            return tempNumericUpDown;
        }

        /// <summary>
        /// Set the data (current value) for indicated operand
        /// </summary>
        /// <param name="a_iOperandNumber">Operand index number</param>
        /// <param name="a_iValue">Value to be stored</param>
        private void SetOperand(int a_iOperandNumber, OperandStruct a_iValue)
        {
            if (symbolRefSource == null)
            {
                return;
            }
            else if (symbolRefSource.Count <= 0 || a_iOperandNumber >= symbolRefSource.Count)
            {
                symbolRefSource.Add(a_iValue);
            }
            else
            {
                symbolRefSource[a_iOperandNumber] = a_iValue;
            }
        }
    }
}

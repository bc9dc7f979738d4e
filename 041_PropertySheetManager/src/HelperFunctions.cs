using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Operand, tag and data type helpers that the instruction property sheets (ladder and FBD)
    /// share: they read what was typed, check it against the symbol table and the tag validator,
    /// show the validator's error and register the symbols an instruction uses.
    /// </summary>
    public static class HelperFunctions
    {
        #region Delegates

        public delegate IProgram CurrentProgramDelegate();

        /// <summary>
        /// Set by the main form; hands back the program of the active document.
        /// </summary>
        public static CurrentProgramDelegate currentProgramDelegate;

        #endregion

        #region Errors

        /// <summary>
        /// Shows the message for an error code that the tag validator, or a sheet's own check,
        /// returned. The allocation number and instruction name are added when given.
        /// </summary>
        public static void ShowError(int errorCode, string allocationNumber, string instructionName = "")
        {
            XMLResourceManager resource = XMLResourceManager.Default;
            string message;
            switch (errorCode)
            {
                case 1:
                    message = resource.GetMLString("IDS_InvalidOperand", "Invalid operand.");
                    break;
                case 2:
                    message = resource.GetMLString("IDS_OperandDataTypeMismatch", "The operand data type does not match its dependent operand.");
                    break;
                case 3:
                    message = resource.GetMLString("IDS_OperandOutOfRange", "The operand is out of range.");
                    break;
                case 4:
                    message = resource.GetMLString("IDS_OperandNotOctal", "The bit number of this operand must be 0 to 7.");
                    break;
                case 10:
                    message = resource.GetMLString("IDS_ExtraDataRegisterDisabled", "Extra data registers are not enabled.");
                    break;
                case 12:
                    message = resource.GetMLString("IDS_OperandNotAllowed", "This operand cannot be used with this instruction.");
                    break;
                case 14:
                    message = resource.GetMLString("IDS_DuplicateTagName", "The tag name is already given to another operand.");
                    break;
                case 15:
                    message = resource.GetMLString("IDS_InvalidPreset", "The preset value does not match the timer or counter.");
                    break;
                case 16:
                    message = resource.GetMLString("IDS_LeastDigitNotZero", "The last digit of the destination address must be 0.");
                    break;
                case 18:
                    message = resource.GetMLString("IDS_SourceTypeMismatch", "Both sources must be of the same device type.");
                    break;
                case 19:
                    message = resource.GetMLString("IDS_InvalidSourceSum", "The sources exceed the allowed range.");
                    break;
                case 22:
                    message = resource.GetMLString("IDS_InvalidFolderName", "The folder name contains characters that are not allowed.");
                    break;
                case 23:
                    message = resource.GetMLString("IDS_DataTypeNotAllowed", "This data type cannot be used for this operand.");
                    break;
                default:
                    message = resource.GetMLString("IDS_InvalidData", "Invalid Data");
                    break;
            }
            if (!string.IsNullOrEmpty(allocationNumber))
            {
                message = allocationNumber + ": " + message;
            }
            if (!string.IsNullOrEmpty(instructionName))
            {
                message = instructionName + " - " + message;
            }
            MessageBox.Show(message, resource.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #endregion

        #region Operand validation

        /// <summary>
        /// Builds the operand to validate. With no device address typed, the address is taken
        /// from the symbol the tag name names.
        /// </summary>
        public static TagOperand GetTagOperand(int commandID, EnumDataTypes dataType, ISymbolTable symbolTable, int operandNumber,
            string allocationNumber, bool isRepeatChecked, int repeatCount, TextBox tagNameTextBox)
        {
            string operand = (allocationNumber ?? string.Empty).Trim();
            if (operand.Length == 0 && tagNameTextBox != null && symbolTable != null)
            {
                operand = symbolTable.GetAllocationNumber(tagNameTextBox.Text.Trim()) ?? string.Empty;
            }
            return new TagOperand(operandNumber, operand, isRepeatChecked, repeatCount, tagNameTextBox);
        }

        public static bool ValidateOperands(string instructionName, string instructionID, EnumDataTypes dataType, params TagOperand[] operands)
        {
            return ValidateOperands(instructionName, instructionID, dataType, true, operands);
        }

        /// <summary>
        /// Validates each operand for the instruction; the first that fails is reported (when
        /// showError is set), its tag box selected, and false returned.
        /// </summary>
        public static bool ValidateOperands(string instructionName, string instructionID, EnumDataTypes dataType, bool showError, params TagOperand[] operands)
        {
            TagValidator validator = TagValidator.Instance;
            foreach (TagOperand operand in operands)
            {
                int result = validator.ValidateOperand(instructionID, operand.AllocationNumber, operand.OperandNumber, dataType,
                    operand.IsRepeatChecked, operand.RepeatCount);
                if (result != 0)
                {
                    if (showError)
                    {
                        ShowError(result, operand.AllocationNumber, instructionName);
                        if (operand.TagNameTextBox != null)
                        {
                            operand.TagNameTextBox.Focus();
                            operand.TagNameTextBox.SelectAll();
                        }
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates one operand; when it is valid, dependentOperands gets the (1-based) operand
        /// numbers that depend on it, or null when none do.
        /// </summary>
        public static bool ValidateOperands(string instructionName, string instructionID, EnumDataTypes dataType, bool showError,
            string allocationNumber, int operandNumber, bool isRepeatChecked, int repeatCount, ref List<int> dependentOperands)
        {
            if (!ValidateOperands(instructionName, instructionID, dataType, showError,
                new TagOperand(operandNumber, allocationNumber, isRepeatChecked, repeatCount)))
            {
                return false;
            }
            dependentOperands = ConfigurationManager.Instance.GetDependentOperand(instructionID, operandNumber.ToString(), dataType);
            return true;
        }

        /// <summary>
        /// The weekly timer's operands have no dependent operands: only the operand itself is
        /// validated.
        /// </summary>
        public static bool ValidateOperandsForWKTIM(string instructionName, string instructionID, EnumDataTypes dataType, bool showError,
            string allocationNumber, int operandNumber, bool isRepeatChecked, int repeatCount)
        {
            return ValidateOperands(instructionName, instructionID, dataType, showError,
                new TagOperand(operandNumber, allocationNumber, isRepeatChecked, repeatCount));
        }

        /// <summary>
        /// A repeat count is a whole number from 1 to 99.
        /// </summary>
        public static bool IsValidRepeatCount(string repeatCount)
        {
            int count;
            if (!int.TryParse(repeatCount, out count) || count < 1 || count > 99)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_InvalidData", "Invalid Data"),
                    XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Timers and counters take a preset as their second operand.
        /// </summary>
        public static bool DoesInstructionSupportPreset(string instructionID)
        {
            int id;
            if (!int.TryParse(instructionID, out id))
            {
                return false;
            }
            switch (id)
            {
                case CursorTypes.TML:
                case CursorTypes.TIM:
                case CursorTypes.TMH:
                case CursorTypes.TMS:
                case CursorTypes.TMLO:
                case CursorTypes.TIMO:
                case CursorTypes.TMHO:
                case CursorTypes.TMSO:
                case CursorTypes.CNT:
                case CursorTypes.CDP:
                case CursorTypes.CUD:
                case CursorTypes.CNTD:
                case CursorTypes.CDPD:
                case CursorTypes.CUDD:
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        #region Instructions

        public static bool IsInstructionValidForPLC(int cursorID)
        {
            return ConfigurationManager.Instance.ValidateCoil(GlobalFunctions.CurrentPLC, GlobalFunctions.GetCoilTypeFromCursorID(cursorID));
        }

        /// <summary>
        /// Checks the instruction against the largest number of it that the PLC allows (0 means
        /// no limit). isNewInstruction counts the edited instruction, which is not in the ladder
        /// yet, as one more.
        /// </summary>
        public static bool CheckInstructionCount(string instructionName, int cursorID, ILadder ladder, bool isNewInstruction)
        {
            int coilType = GlobalFunctions.GetCoilTypeFromCursorID(cursorID);
            int maxQuantity = ConfigurationManager.Instance.GetMaxQuantity(coilType);
            if (maxQuantity <= 0 || ladder == null)
            {
                return true;
            }
            int count = ladder.GetInstructionCountOnLadderDiagram(coilType) + (isNewInstruction ? 1 : 0);
            if (count > maxQuantity)
            {
                MessageBox.Show(instructionName + ": " + string.Format(XMLResourceManager.Default.GetMLString("IDS_MaxInstructionCount",
                    "The program can hold at most {0} of this instruction."), maxQuantity),
                    XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lists the outputs 1 to the instruction's number of outputs.
        /// </summary>
        public static void FillOutputs(ComboBox comboBox, int cursorID, bool clearItems)
        {
            if (clearItems)
            {
                comboBox.Items.Clear();
            }
            int outputs = ConfigurationManager.Instance.GetNoOfOutputs(GlobalFunctions.GetCoilTypeFromCursorID(cursorID));
            for (int output = 1; output <= outputs; output++)
            {
                comboBox.Items.Add(output.ToString());
            }
        }

        /// <summary>
        /// Lists the instruction's ports as "Port n"; the connection instructions (1299, 1300)
        /// list server and client connections, or plain connections on FT1A.
        /// </summary>
        public static void FillCommPorts(ComboBox comboBox, int cursorID)
        {
            XMLResourceManager resource = XMLResourceManager.Default;
            comboBox.Items.Clear();
            int ports = ConfigurationManager.Instance.GetNoOfCommPorts(GlobalFunctions.GetCoilTypeFromCursorID(cursorID));
            for (int port = 1; port <= ports; port++)
            {
                if (cursorID != 1299 && cursorID != 1300)
                {
                    comboBox.Items.Add(resource.GetMLString("IDS_PORT") + " " + port);
                }
                else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    comboBox.Items.Add(resource.GetMLString("CONNECTION_0", "Connection") + " " + port);
                }
                else
                {
                    comboBox.Items.Add(resource.GetMLString("SERVER_CONNECTION_0", "Server") + " " + port);
                    comboBox.Items.Add(resource.GetMLString("CLIENT_CONNECTION_0", "Client") + " " + port);
                }
            }
        }

        public static string GetPLCChangeMessageText(string plcName, FT1AProgramType programType)
        {
            XMLResourceManager resource = XMLResourceManager.Default;
            string message = string.Format(resource.GetMLString("PLC_CHANGE_MESSAGE_0", "Change the PLC type to {0}?"), plcName);
            if (programType != GlobalFunctions.ProgramType)
            {
                message += Environment.NewLine + string.Format(resource.GetMLString("PROGRAM_TYPE_CHANGE_MESSAGE_0",
                    "The program is changed to {0}."), programType);
            }
            return message;
        }

        #endregion

        #region Data types

        /// <summary>
        /// The data types that have a name in the data type lists.
        /// </summary>
        static readonly EnumDataTypes[] ListedDataTypes = { EnumDataTypes.Word, EnumDataTypes.Integer, EnumDataTypes.Double,
            EnumDataTypes.Long, EnumDataTypes.Float, EnumDataTypes.Decimal, EnumDataTypes.Bit };

        /// <summary>
        /// The name a data type has in the data type lists.
        /// </summary>
        public static string SelectDataType(EnumDataTypes dataType)
        {
            return Array.IndexOf(ListedDataTypes, dataType) >= 0 ? XMLResourceManager.Default.GetMLString("IDS_" + dataType) : string.Empty;
        }

        /// <summary>
        /// Reads a data type from its list name or from its symbol such as "(W)".
        /// </summary>
        public static EnumDataTypes GetDataType(string dataType)
        {
            if (string.IsNullOrEmpty(dataType))
            {
                return EnumDataTypes.NoDataType;
            }
            foreach (EnumDataTypes type in ListedDataTypes)
            {
                if (dataType == SelectDataType(type))
                {
                    return type;
                }
            }
            return GlobalFunctions.GetDataTypeSymbol(dataType);
        }

        public static void AddDataType(ComboBox comboBox, EnumDataTypes dataType)
        {
            comboBox.Items.Add(SelectDataType(dataType));
        }

        /// <summary>
        /// Lists the data types the current PLC allows for the instruction.
        /// </summary>
        public static void FillDataTypes(ComboBox comboBox, int cursorID)
        {
            comboBox.Items.Clear();
            List<EnumDataTypes> dataTypes = ConfigurationManager.Instance.GetDataTypes(GlobalFunctions.CurrentPLC, GlobalFunctions.GetCoilTypeFromCursorID(cursorID));
            if (dataTypes == null)
            {
                return;
            }
            foreach (EnumDataTypes dataType in dataTypes)
            {
                if (SelectDataType(dataType).Length > 0)
                {
                    AddDataType(comboBox, dataType);
                }
            }
        }

        /// <summary>
        /// A constant typed as the operand is written back in its plain form: a whole number for
        /// the integer types ("+0010" becomes "10"), a decimal number for Float.
        /// </summary>
        public static void FormatConstantValue(bool isTagSymbol, TextBox tagName, TextBox deviceAddress, EnumDataTypes dataType)
        {
            string text = deviceAddress.Text.Trim();
            if (isTagSymbol || GlobalFunctions.GetOperandType(text) != EnumOperandTypes.Constant || text.StartsWith("$"))
            {
                return;
            }
            string formatted = text;
            if (dataType == EnumDataTypes.Float)
            {
                double value;
                if (double.TryParse(text, out value))
                {
                    formatted = value.ToString();
                }
            }
            else
            {
                long value;
                if (long.TryParse(text, out value))
                {
                    formatted = value.ToString();
                }
            }
            deviceAddress.Text = formatted;
            tagName.Text = formatted;
        }

        #endregion

        #region Tags and symbols

        /// <summary>
        /// What was typed for an operand: a device address is written in its standard form
        /// ("d10" becomes "D0010"); a tag name or constant is returned as typed.
        /// </summary>
        public static string ProcessTagName(ISymbolTable symbolTable, string value)
        {
            string text = (value ?? string.Empty).Trim();
            if (text.Length == 0 || (symbolTable != null && symbolTable.GetSymbolFromTagName(text) != null))
            {
                return text;
            }
            string allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(text);
            return GlobalFunctions.IsValidAllocationNumber(allocationNumber) ? allocationNumber : text;
        }

        /// <summary>
        /// Fills the device address and comment for the tag name typed. Returns true when the text
        /// is a tag name rather than a device address or constant.
        /// </summary>
        public static bool HandleTagNameTextChangeEvent(ISymbolTable symbolTable, TextBox tagText, TextBox deviceAddress, TextBox comment,
            string allocationNumber = null)
        {
            string text = tagText.Text.Trim();
            if (text.Length == 0)
            {
                deviceAddress.Text = string.Empty;
                comment.Text = string.Empty;
                return false;
            }
            ISymbol symbol = symbolTable.GetSymbolFromTagName(text);
            if (symbol != null && symbol.GetAllocationNumber() != text)
            {
                deviceAddress.Text = allocationNumber ?? symbol.GetAllocationNumber();
                comment.Text = symbol.GetComment();
                return true;
            }
            string address = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(text);
            if (GlobalFunctions.IsValidAllocationNumber(address) || GlobalFunctions.GetOperandType(text) == EnumOperandTypes.Constant)
            {
                deviceAddress.Text = allocationNumber ?? address;
                comment.Text = symbolTable.GetCommentUsingAllocationNumber(address) ?? string.Empty;
                return false;
            }
            deviceAddress.Text = allocationNumber ?? string.Empty;
            return true;
        }

        /// <summary>
        /// A tag name made of blanks only is refused.
        /// </summary>
        public static bool CheckForBlankOperand(params TextBox[] textBoxes)
        {
            foreach (TextBox textBox in textBoxes)
            {
                if (textBox.Text.Length > 0 && textBox.Text.Trim().Length == 0)
                {
                    ShowError(1, textBox.Text);
                    textBox.Focus();
                    textBox.SelectAll();
                    return false;
                }
            }
            return true;
        }

        public static bool CheckforUnregisteredTags(ISymbolTable symbolTable, string tagName)
        {
            return CheckforUnregisteredTags(symbolTable, new TextBox { Text = tagName });
        }

        /// <summary>
        /// A tag name that stands in the symbol table without a device (its allocation number is
        /// an unallocated "U" number) cannot be an operand.
        /// </summary>
        public static bool CheckforUnregisteredTags(ISymbolTable symbolTable, params TextBox[] textBoxes)
        {
            foreach (TextBox textBox in textBoxes)
            {
                string text = textBox.Text.Trim();
                if (text.Length == 0)
                {
                    continue;
                }
                ISymbol symbol = symbolTable.GetSymbolFromTagName(text);
                if (symbol != null && IsUnallocatedNumber(symbol.GetAllocationNumber()))
                {
                    MessageBox.Show(text + ": " + XMLResourceManager.Default.GetMLString("IDS_TagNotAllocated", "The tag name has no device address."),
                        XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    textBox.Focus();
                    textBox.SelectAll();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Finds or adds the symbol of an operand, gives it the tag name and comment typed and
        /// counts the instruction's reference to it (unless isReferenced is false). A tag name
        /// equal to its address is no name. Returns null when both are empty.
        /// </summary>
        public static ISymbol CheckAndAddNewSymbol(ISymbolTable symbolTable, string tagName, string allocationNumber, string comment,
            bool isReferenced = true)
        {
            tagName = (tagName ?? string.Empty).Trim();
            allocationNumber = (allocationNumber ?? string.Empty).Trim();
            if (tagName.Length == 0 && allocationNumber.Length == 0)
            {
                return null;
            }
            if (allocationNumber.Length == 0)
            {
                allocationNumber = symbolTable.GetAllocationNumber(tagName) ?? string.Empty;
            }
            string name = string.Equals(tagName, allocationNumber, StringComparison.OrdinalIgnoreCase) ? string.Empty : tagName;
            ISymbol symbol = (allocationNumber.Length > 0) ? symbolTable.GetSymbolFromAllocationNumber(allocationNumber) : null;
            if (symbol == null)
            {
                symbol = symbolTable.Add(name, comment ?? string.Empty, allocationNumber);
            }
            else
            {
                if (name.Length > 0 && symbol.GetTagName() != name)
                {
                    symbolTable.ChangeTagName(name, symbol.GetAllocationNumber());
                }
                if (comment != null && symbol.GetComment() != comment)
                {
                    symbol.SetComment(comment);
                }
            }
            if (symbol != null && isReferenced)
            {
                symbol.SetUsedCount(symbol.GetUsedCount() + 1);
            }
            return symbol;
        }

        /// <summary>
        /// Releases the symbols the instruction referred to before its operands change, and
        /// empties the list so that it is built anew.
        /// </summary>
        public static void RemoveSymbolReferences(ISymbolTable symbolTable, List<OperandStruct> symbolReferences)
        {
            foreach (OperandStruct operand in symbolReferences)
            {
                if (operand == null || string.IsNullOrEmpty(operand.AllocationNumber))
                {
                    continue;
                }
                ISymbol symbol = symbolTable.GetSymbolFromAllocationNumber(operand.AllocationNumber);
                if (symbol != null && symbol.GetUsedCount() > 0)
                {
                    symbol.SetUsedCount(symbol.GetUsedCount() - 1);
                }
            }
            symbolReferences.Clear();
        }

        /// <summary>
        /// The first entry of an instruction's symbol references stands for its instruction
        /// field, which refers to no symbol. A contact or coil (a single input element) has no
        /// such field: its operand 0 is its device. The arithmetic's sheet writes that field
        /// itself (its result repeat, AND or OR, or an empty one).
        /// </summary>
        public static void AddEmptyOperandStruct(ref List<OperandStruct> symbolReferences, int commandID)
        {
            if (commandID == CursorTypes.ADD || commandID == CursorTypes.SUB || commandID == CursorTypes.MUL || commandID == CursorTypes.DIV)
            {
                return;
            }
            if (!(WindLDR.DataClasses.Rung.NewRungElementFromCoilType(GlobalFunctions.GetCoilTypeFromCursorID(commandID), System.Drawing.Point.Empty, null)
                is WindLDR.DataClasses.Instructions.SingleInputElements.SingleInputElement))
            {
                symbolReferences.Add(new OperandStruct());
            }
        }

        #endregion

        #region Text boxes

        /// <summary>
        /// Delete or Backspace over the whole text empties the box at once.
        /// </summary>
        public static void HandleKeyDownForTextBox(TextBox textBox, KeyEventArgs e)
        {
            if (textBox.SelectionLength == textBox.Text.Length)
            {
                textBox.Text = string.Empty;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        #endregion

        private static bool IsUnallocatedNumber(string allocationNumber)
        {
            return !string.IsNullOrEmpty(allocationNumber) && allocationNumber.Length > 1 && allocationNumber[0] == 'U'
                && char.IsDigit(allocationNumber[1]);
        }
    }
}

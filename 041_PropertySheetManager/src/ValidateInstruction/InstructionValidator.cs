using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DialogManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace DialogManager.ValidateInstruction
{
    /// <summary>
    /// Operand checks an instruction's property sheet runs before it changes the instruction.
    /// </summary>
    public static class InstructionValidator
    {
        /// <summary>
        /// The operand of a single input instruction: the tag name typed must not be blank or a
        /// tag without a device, and the operand (from the address, else from the tag) must be
        /// valid for the instruction.
        /// </summary>
        public static bool ValidateSingleInputOperand(TextBox tagName, EnumDataTypes dataType, string deviceAddress,
            ISymbolTable symbolTable, int commandID)
        {
            if (!HelperFunctions.CheckForBlankOperand(tagName) || !HelperFunctions.CheckforUnregisteredTags(symbolTable, tagName))
            {
                return false;
            }
            TagOperand operand = HelperFunctions.GetTagOperand(commandID, dataType, symbolTable, 1, deviceAddress, false, -1, tagName);
            return HelperFunctions.ValidateOperands(string.Empty, commandID.ToString(), dataType, operand);
        }

        /// <summary>
        /// The destinations of a communication (macro) instruction: D1 must be typed and known, D2
        /// is checked only when typed; each must be valid as the instruction's operand 1 and 2.
        /// On success communicationData gets the data items of the list box, in order.
        /// </summary>
        public static bool ValidateMacroOperand(ListBox dataItems, TextBox tagName1, string deviceAddress1, string comment1, bool isD1Symbol,
            int symbolDestinationId1, TextBox tagName2, string deviceAddress2, string comment2, bool isD2Symbol, int symbolDestinationId2,
            string instructionName, int commandID, IPlc plc, List<OperandStruct> symbolReferences, ref string[] communicationData,
            ISymbolTable symbolTable, bool showError)
        {
            if (!HelperFunctions.CheckForBlankOperand(tagName1) || !HelperFunctions.CheckforUnregisteredTags(symbolTable, tagName1))
            {
                return false;
            }
            List<TagOperand> operands = new List<TagOperand>();
            operands.Add(HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable, 1, deviceAddress1, false, -1, tagName1));
            if (tagName2 != null && tagName2.Text.Trim().Length != 0)
            {
                if (!HelperFunctions.CheckforUnregisteredTags(symbolTable, tagName2))
                {
                    return false;
                }
                operands.Add(HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable, 2, deviceAddress2, false, -1, tagName2));
            }
            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), EnumDataTypes.NoDataType, showError, operands.ToArray()))
            {
                return false;
            }
            communicationData = GetDataItems(dataItems);
            return true;
        }

        /// <summary>
        /// The destination of CDISP: it must be typed, known and valid as operand 1; on success
        /// communicationData gets the data items of the list box, in order.
        /// </summary>
        public static bool ValidateCDISPOperand(ListBox dataItems, TextBox tagName, string deviceAddress, string instructionName,
            int commandID, ref string[] communicationData, ISymbolTable symbolTable)
        {
            if (!HelperFunctions.CheckForBlankOperand(tagName) || !HelperFunctions.CheckforUnregisteredTags(symbolTable, tagName))
            {
                return false;
            }
            TagOperand operand = HelperFunctions.GetTagOperand(commandID, EnumDataTypes.NoDataType, symbolTable, 1, deviceAddress, false, -1, tagName);
            if (!HelperFunctions.ValidateOperands(instructionName, commandID.ToString(), EnumDataTypes.NoDataType, operand))
            {
                return false;
            }
            communicationData = GetDataItems(dataItems);
            return true;
        }

        private static string[] GetDataItems(ListBox dataItems)
        {
            string[] items = new string[dataItems.Items.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = dataItems.Items[i].ToString();
            }
            return items;
        }
    }
}

using System.Windows.Forms;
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
    }
}

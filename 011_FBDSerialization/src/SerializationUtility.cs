/*
 * Resolves an operand name read from a file to an OperandStruct, passing the name to CheckAndAdd
 * before looking it up so that the lookup can find it.
 */
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;

namespace FBDSerialization
{
    public static class SerializationUtility
    {
        public static OperandStruct AddNewDeviceAddressToSymbolTable(ISymbolTable symbolTable, string operand)
        {
            symbolTable.CheckAndAdd(operand);
            ISymbol symbol = symbolTable.GetSymbol(operand);
            return new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
        }
    }
}

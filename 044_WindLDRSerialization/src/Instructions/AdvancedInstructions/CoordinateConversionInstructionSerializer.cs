/*
 * Serializer class with no members of its own, so every read and write comes unchanged from
 * AdvancedInstructionSerializer; AverageSerializer builds on it.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Instructions;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    class CoordinateConversionInstructionSerializer : AdvancedInstructionSerializer
    {
        public CoordinateConversionInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion){ }
    }
}

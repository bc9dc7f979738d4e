/*
 * Binds week table instructions to the advanced-instruction serializer with no overrides, so they
 * use its base layout.
 */
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class WeekTableSerializer : AdvancedInstructionSerializer
    {
        public WeekTableSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

    }
}

/*
 * Groups an MSGInstructionParametersType value with an int id and one byte field.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.Structures
{
    public struct MsgBytes
    {
        public MSGInstructionParametersType type;
        public int id;
        public byte plainTextBytes;
    }
}

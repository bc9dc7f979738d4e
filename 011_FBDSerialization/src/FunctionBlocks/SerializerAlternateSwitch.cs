/*
 * Stores an alternate switch block's operation mode as one unsigned 16-bit value, and the write
 * and read overrides must keep the same field order.
 */
using FBCommonInterfaces;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

namespace FBDSerialization.FunctionBlocks
{
    internal class SerializerAlternateSwitch : FunctionBlockSerializer
    {
        public SerializerAlternateSwitch(ISymbolTable symbolTable) : base(symbolTable)
        {

        }

        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block is null)
                return;
            var cntr = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.AlternateSwitch)block;
            // The cast to ushort keeps only the low 16 bits, so a mode outside 0 to 65535 comes
            // back changed after a round trip.
            buffer.Add((ushort)cntr.OperationMode);
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            var cntr = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.AlternateSwitch)block;
            // Reads back the single 16-bit value that the write override emits, with no range
            // check.
            int operationMode = reader.ReadUInt16();
            cntr.OperationMode = operationMode;

        }
    }
}

/*
 * Stores a truth table block's Binaryparameters bytes raw, with no length prefix, and reads back
 * exactly 16 bytes.
 */
using FBCommonInterfaces;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace FBDSerialization.FunctionBlocks
{
    internal class SerializerTruthTable : FunctionBlockSerializer
    {
        public SerializerTruthTable(ISymbolTable symbolTable) : base(symbolTable)
        {

        }

       
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block is null)
                return;
            var cntr = (FBDDataClasses.FunctionaBlocks.BasicBlocks.TruthTable)block;
            buffer.Add(cntr.Binaryparameters);
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            var cntr = (FBDDataClasses.FunctionaBlocks.BasicBlocks.TruthTable)block;
            // No length is stored, so the written array must be 16 bytes long, and an 8-byte array
            // would let this read take 8 bytes from the next field.
            byte[] temp = reader.ReadBytes(16);
            cntr.Binaryparameters = temp;
        }
    }
}

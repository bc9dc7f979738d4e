/*
 * Serializes a DTIM block as two 16-bit settings followed by three operand allocation strings,
 * each stored as a 32-bit UTF-8 byte count and then its bytes. The read override consumes fields
 * in exactly the order the write override emits them: time unit, operation mode, then operands 0,
 * 1 and 2. Changing the order on either side alone shifts every later field.
 */
using FBCommonInterfaces;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace FBDSerialization.FunctionBlocks
{
    internal class SerializerDTIM : FunctionBlockSerializer
    {
        public SerializerDTIM(ISymbolTable symbolTable) : base(symbolTable)
        {

        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            var Dtim = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTIM)block;

            Encoding enc = Encoding.UTF8;
            string temp = string.Empty;
            int j = 0;

            // The variable named length first holds the time unit and then the operation mode;
            // only the later reads are real byte counts.
            int length = reader.ReadUInt16();
            Dtim.TimeUnit = length;
            length = reader.ReadUInt16();
            Dtim.OperationMode = length;
            

            // Each operand is prefixed by an Int32 byte count, so an allocation such as "D0010" is
            // stored as the count 5 followed by five bytes.
            length = reader.ReadInt32();
            temp = enc.GetString(reader.ReadBytes(length));
            Dtim.SetOperandStructValue(j, temp);//First Operand
            j++;
            length = reader.ReadInt32();
            temp = enc.GetString(reader.ReadBytes(length));
            Dtim.SetOperandStructValue(j, temp);//Second Operand
            j++;
            length = reader.ReadInt32();
            temp = enc.GetString(reader.ReadBytes(length));
            Dtim.SetOperandStructValue(j, temp);//Third Operand
        }



        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block is null)
                return;
            var DTIM = (FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.FBDTIM)block;
            int index = 0;
            // Both settings are truncated to ushort, which matches the ReadUInt16 calls on the
            // read side.
            buffer.Add((ushort)DTIM.TimeUnit);
            buffer.Add((ushort)DTIM.OperationMode);

            // GetByteCount is written instead of string length, so multi-byte UTF-8 characters
            // give the byte total that ReadBytes on the read side needs.
            buffer.Add(Encoding.UTF8.GetByteCount(DTIM.GetOperandStruct(index).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(DTIM.GetOperandStruct(index).AllocationNumber));
            index++;
            buffer.Add(Encoding.UTF8.GetByteCount(DTIM.GetOperandStruct(index).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(DTIM.GetOperandStruct(index).AllocationNumber));
            index++;
            buffer.Add(Encoding.UTF8.GetByteCount(DTIM.GetOperandStruct(index).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(DTIM.GetOperandStruct(index).AllocationNumber));

        }
    }
}

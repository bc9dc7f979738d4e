using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBCommonInterfaces;
using System.IO;
using WindLDR.Globals;
using System.Text;

namespace FBDSerialization.SpecialFunctionBlocks
{
    /// <summary>
    /// Serializes a single-shot pulse block: time unit, operation mode and operand 0.
    /// </summary>
    internal class SerializerSingleShotPulse : FunctionBlockSerializer
    {
        /// <summary>
        /// Initializes an instance of the <see cref="SerializerSingleShotPulse"/> class.
        /// </summary>
        /// <param name="symbolTable">The symbol table.</param>
        public SerializerSingleShotPulse(WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }
        /// <summary>
        /// Writes the specific function block data.
        /// </summary>
        /// <param name="buffer">The buffer to write the data to.</param>
        /// <param name="block">The function block to be written.</param>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block == null)
                return;

            FBSPULS fbspuls = (FBSPULS)block;
            int i = 0;
            // Both values are cast to ushort, so values outside 0 to 65535 do not survive the
            // round trip.
            buffer.Add((ushort)fbspuls.TimeUnit);
            buffer.Add((ushort)fbspuls.OperationMode);
            buffer.Add(Encoding.UTF8.GetByteCount(fbspuls.GetOperandStruct(i).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(fbspuls.GetOperandStruct(i).AllocationNumber));
        }

        /// <summary>
        /// Reads the specific function block data.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <param name="block">The function block to be populated.</param>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            FBSPULS fbspuls = (FBSPULS)block;
            Encoding encoding = Encoding.UTF8;
            int index = 0;
            string value = string.Empty;

            // Read as two UInt16 values in the same order they were written, before the operand.
            int iValue = (int)reader.ReadUInt16();
            fbspuls.TimeUnit = iValue;
            iValue = (int)reader.ReadUInt16();
            fbspuls.OperationMode = iValue;
            iValue = reader.ReadInt32();
            // Unlike the timer blocks, this operand is not added to the symbol table.
            value = encoding.GetString(reader.ReadBytes(iValue));
            fbspuls.SetOperandStructValue(index, value);
        }
    }
}

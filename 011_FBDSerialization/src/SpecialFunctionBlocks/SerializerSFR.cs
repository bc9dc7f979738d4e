using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using System.Text;

namespace FBDSerialization.SpecialFunctionBlocks
{
    /// <summary>
    /// Serializes a shift register block as its first two operand addresses.
    /// </summary>
    internal class SerializerSFR : FunctionBlockSerializer
    {
        /// <summary>
        /// Initializes an instance of the <see cref="SerializerSFR"/> class.
        /// </summary>
        /// <param name="symbolTable">The symbol table.</param>
        public SerializerSFR(ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }

        #region IFBReadWriteSerializable Members

        /// <summary>
        /// Reads the specific function block data.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <param name="block">The function block to be populated.</param>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            FBSFR sfrTemp = (FBSFR)block;
            Encoding encoding = Encoding.UTF8;
            string value = string.Empty;
            int i = 0;
            // Each operand is an Int32 UTF-8 byte count followed by the bytes, in index order 0
            // then 1; a zero count gives an empty string.
            int length = reader.ReadInt32();
            value = encoding.GetString(reader.ReadBytes(length));
            // Unlike the timer blocks, these addresses are not added to the symbol table when
            // read.
            sfrTemp.SetOperandStructValue(i, value);
            i++;
            length = reader.ReadInt32();
            value = encoding.GetString(reader.ReadBytes(length));
            sfrTemp.SetOperandStructValue(i, value);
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

            FBSFR sfrTemp = (FBSFR)block;
            int i = 0;
            // The prefix is the UTF-8 byte count, which matches what the reader consumes even for
            // multi-byte characters.
            buffer.Add(Encoding.UTF8.GetByteCount(sfrTemp.GetOperandStruct(i).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(sfrTemp.GetOperandStruct(i).AllocationNumber));
            i++;
            buffer.Add(Encoding.UTF8.GetByteCount(sfrTemp.GetOperandStruct(i).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(sfrTemp.GetOperandStruct(i).AllocationNumber));
        }

        #endregion IFBReadWriteSerializable Members
    }
}

using System;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using FBCommonInterfaces;
using System.Text;

namespace FBDSerialization.SpecialFunctionBlocks
{
    /// <summary>
    /// Serializes a comparison block: the data type name, then the secondary operand list.
    /// </summary>
    public class SerializerSTTG : SerializerCompareFB
    {
        public SerializerSTTG(ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }
        #region IFBReadWriteSerializable Members

        /// <summary>
        /// Writes the specific function block data.
        /// </summary>
        /// <param name="buffer">The buffer to write the data to.</param>
        /// <param name="block">The function block to be written.</param>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            // The data type is stored by enum name, so renaming an EnumDataTypes member breaks
            // older files.
            buffer.Add(Encoding.UTF8.GetByteCount(block.DataType.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(block.DataType.ToString()));
            this.WriteSecondryOperandListData(buffer, block.ListOfSecondryOperands);
        }

        /// <summary>
        /// Reads the specific function block data.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <param name="block">The function block to be populated.</param>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            int length = reader.ReadInt32();
            string dataTypers = Encoding.UTF8.GetString(reader.ReadBytes(length));
            // Parsing ignores case, and Enum.Parse throws on a name that is not in EnumDataTypes.
            EnumDataTypes dataType = (EnumDataTypes)Enum.Parse(typeof(EnumDataTypes), dataTypers, true);
            block.DataType = dataType;

            block.ListOfSecondryOperands = this.ReadSecondryOperandStructList(reader);
        }

        #endregion IFBReadWriteSerializable Members
    }
}

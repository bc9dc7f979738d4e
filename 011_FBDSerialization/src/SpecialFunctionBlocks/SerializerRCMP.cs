/*
 * Serializes a range compare block as its data type name, written as an Int32 UTF-8 byte count
 * plus bytes, followed by the inherited secondary operand list. Reading reverses the same two
 * steps in the same order.
 */
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using System;
using System.IO;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using System.Text;

namespace FBDSerialization.SpecialFunctionBlocks
{
    public class SerializerRCMP : SerializerCompareFB
    {
        public SerializerRCMP(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            // The enum is stored by name rather than number, so reordering EnumDataTypes members
            // keeps old data readable while renaming one does not.
            buffer.Add(Encoding.UTF8.GetByteCount(block.DataType.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(block.DataType.ToString()));
            WriteSecondryOperandListData(buffer, block.ListOfSecondryOperands);
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            int length = reader.ReadInt32();
            byte[] temp = reader.ReadBytes(length);
            string dataTypeString = Encoding.UTF8.GetString(temp);
            // The parse ignores case and throws ArgumentException for a name that is not an
            // EnumDataTypes member, including an empty string.
            EnumDataTypes dataType = (EnumDataTypes)Enum.Parse(typeof(EnumDataTypes), dataTypeString, true);
            block.DataType = dataType;
            block.ListOfSecondryOperands = ReadSecondryOperandStructList(reader);
        }
    }
}

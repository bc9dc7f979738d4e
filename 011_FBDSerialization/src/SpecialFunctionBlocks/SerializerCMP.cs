/*
 * Serializes a compare block's operator string and data type name, each as an Int32 UTF-8 byte
 * count plus bytes, followed by the secondary operand list from the inherited
 * WriteSecondryOperandListData. The read override restores the operator and parses the data type
 * name back into EnumDataTypes. It then rebuilds the operand list with
 * ReadSecondryOperandStructList in the same order.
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
    public class SerializerCMP : SerializerCompareFB
    {
        public SerializerCMP(ISymbolTable symbolTable) : base(symbolTable)
        {

        }
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            string OperationMode = ((FBDDataClasses.SpecialFunctionBlocks.FBCMP)block).OperatorMode;
            buffer.Add(Encoding.UTF8.GetByteCount(OperationMode));
            buffer.Add(Encoding.UTF8.GetBytes(OperationMode));

            // The data type is stored by its enum name, so renaming an EnumDataTypes member makes
            // data written under the old name unreadable.
            buffer.Add(Encoding.UTF8.GetByteCount(block.DataType.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(block.DataType.ToString()));
            WriteSecondryOperandListData(buffer, block.ListOfSecondryOperands);
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            int length = reader.ReadInt32();
            // A zero-length operator is read back as "=", so an empty OperatorMode does not
            // survive a round trip, and no bytes are consumed in that case.
            if(length == 0)
            {
                ((FBDDataClasses.SpecialFunctionBlocks.FBCMP)block).OperatorMode = "=";
            }
            else
            {
                string OperationMode = ReadString(reader, length);
                ((FBDDataClasses.SpecialFunctionBlocks.FBCMP)block).OperatorMode = OperationMode;
            }

            length = reader.ReadInt32();
            byte[] temp = reader.ReadBytes(length);
            string dataTypeString = Encoding.UTF8.GetString(temp);
            // Parsing ignores case, and Enum.Parse throws ArgumentException when the stored name
            // is not an EnumDataTypes member.
            EnumDataTypes dataType = (EnumDataTypes)Enum.Parse(typeof(EnumDataTypes), dataTypeString, true);
            block.DataType = dataType;
            block.ListOfSecondryOperands = ReadSecondryOperandStructList(reader);
        }
    }
}

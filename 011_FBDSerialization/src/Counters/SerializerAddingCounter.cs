/*
 * Saves and restores the part of an adding counter block that is not shared by all blocks: the
 * first operand's allocation number and the block's data type name. Each value is written as an
 * int byte count followed by its UTF-8 bytes. ReadFunctionBlockSpecificData must take them back in
 * that same order.
 */
using System;
using System.Text;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;

namespace FBDSerialization.Counters
{
    public class SerializerAddingCounter : FunctionBlockSerializer
    {
        public SerializerAddingCounter(ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }

        /// <summary>
        /// Writes the adding counter specific data to the file, 
        /// used when saving an adding counter in a drawing.
        /// </summary>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, FBCommonInterfaces.IFunctionBlock block)
        {
            if (block == null)
                return;

            // The block must be an AddingCounter; any other type makes this cast throw
            // InvalidCastException.
            FBDDataClasses.Counters.AddingCounter adddingBlock = (FBDDataClasses.Counters.AddingCounter)block;
            buffer.Add(Encoding.UTF8.GetByteCount(adddingBlock.GetOperandStruct(0).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(adddingBlock.GetOperandStruct(0).AllocationNumber));

            // The enum is stored by its name: a type named Integer is written as the count 7
            // followed by 7 bytes.
            buffer.Add(Encoding.UTF8.GetByteCount(adddingBlock.DataType.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(adddingBlock.DataType.ToString()));
        }

        public override void ReadFunctionBlockSpecificData(BinaryReader reader, FBCommonInterfaces.IFunctionBlock block)
        {
            FBDDataClasses.Counters.AddingCounter countBlock = (FBDDataClasses.Counters.AddingCounter)block;

            string strType = string.Empty;
            Encoding enc = System.Text.Encoding.UTF8;

            byte[] destByte1 = new byte[200];
            int length2 = reader.ReadInt32();
            destByte1 = reader.ReadBytes(length2);
            string type1 = enc.GetString(destByte1);
            countBlock.SetOperandStructValue(0, type1);

            int length = reader.ReadInt32();
            strType = enc.GetString(reader.ReadBytes(length));


            // Parse ignores case, and it throws if the stored name no longer matches any
            // EnumDataTypes member.
            EnumDataTypes countDatatype = (EnumDataTypes)Enum.Parse(typeof(EnumDataTypes), strType, true);
            countBlock.DataType = countDatatype;
        }
    }
}

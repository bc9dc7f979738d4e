/*
 * Turns a list of secondary operands into bytes and back, and the write and read methods must
 * agree on the same layout: a UInt16 count, then one record per operand made of an Int32 UTF-8
 * byte count followed by the bytes. Writing resolves each operand through the symbol table, so the
 * stored text may be a tag name instead of an allocation number. Reading registers each non-empty
 * name in the symbol table, and that step builds the OperandStruct.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

namespace FBDSerialization.SpecialFunctionBlocks
{
    public class SerializerCompareFB : FunctionBlockSerializer
    {
        public SerializerCompareFB(ISymbolTable symbolTable) : base(symbolTable)
        {
        }

        protected void WriteSecondryOperandListData(DataBuffer buffer, List<OperandStruct> listOfSecondryOperand)
        {           
            // The count is cast to UInt16, which is what the reader reads back, so the list must
            // stay within 65535 entries to round-trip.
            buffer.Add((UInt16)listOfSecondryOperand.Count);
            foreach (OperandStruct tFus in listOfSecondryOperand)
            {
                string operand = tFus.AllocationNumber;
                ISymbol tag = symbolTable.Find(operand);
                // When no symbol matches, the raw AllocationNumber is written unchanged.
                if (tag != null)
                {
                    operand = tag.GetLanguageIndependentAllocationNumber();
                    // An independent allocation number longer than one character that starts with
                    // "U" is dropped, so the tag name is written instead; for example "U12" is
                    // replaced by the tag name, while a lone "U" is kept.
                    if (operand.Length > 1 && operand.Substring(0, 1).Equals("U"))
                    {
                        operand = string.Empty;
                    }

                    if (string.IsNullOrEmpty(operand))
                    {
                        operand = tag.GetLanguageIndependentTagName();
                    }
                }
                // The length is the UTF-8 byte count, not the character count, because the reader
                // uses it to size the read of the bytes that follow.
                buffer.Add(Encoding.UTF8.GetByteCount(operand));
                buffer.Add(Encoding.UTF8.GetBytes(operand));
            }
        }

        protected List<OperandStruct> ReadSecondryOperandStructList(BinaryReader binaryReader)
        {
            int secondryOperandsCount = binaryReader.ReadUInt16();

            if (secondryOperandsCount == 0)
            {
                // An empty list is returned for a zero count, just as the loop would leave it.
                return new List<OperandStruct>();
            }

            List<OperandStruct> operands = new List<OperandStruct>();
            for (int count = 0; count < secondryOperandsCount; count++)
            {
                OperandStruct operandStruct = null;
                int sizeOfString = binaryReader.ReadInt32();

                // A zero-length record gives a blank OperandStruct and does not touch the symbol
                // table.
                if (sizeOfString == 0)
                {
                    operandStruct = new OperandStruct();
                }
                else
                {
                    string deviceName = ReadString(binaryReader, sizeOfString);

                    // The OperandStruct comes from the symbol-table registration, so reading a
                    // name has the side effect of adding that device address to the table.
                    operandStruct = SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, deviceName);                   
                }
                operands.Add(operandStruct);
            }

            return operands;
        }
    }
}

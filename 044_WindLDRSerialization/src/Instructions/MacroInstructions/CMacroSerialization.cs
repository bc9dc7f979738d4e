/*
 * Serializes C macro elements as coil type, one start point, end point, an input map count of 1,
 * an operand count with its operands, a data type byte and a zero repeats byte. From ladder
 * version 5 on, two 16-bit values follow for the read/write mode and the starting type. Read keeps
 * the first operand as a C macro name symbol and passes the rest through shared validation. It
 * then uses the two 16-bit values to retype operands 2 and 0.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;
using CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.MacroInstructions
{
    public class CMacroSerialization : MacroInstructionSerializer
    {
        public CMacroSerialization(ISymbolTable symbolTable, int ladderFileVersion) 
            :
            base(symbolTable, ladderFileVersion)
        {
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                WritePoint(buffer, rungElement.GetStartPosition(0));
                WritePoint(buffer, rungElement.EndPosition);
                // Input map count, which Read skips.
                buffer.Add(1);
                WriteAllOperands(buffer, rungElement);
                buffer.Add(GetDataTypeSerializableValue(rungElement.DataType));
                buffer.Add((byte)0); // repeats byte
                if (LadderFileVersion >= 5)
                {
                    buffer.Add((ushort)rungElement.MacroReadWrite);
                    buffer.Add((ushort)rungElement.MacroStartingType);
                }
                return true;
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = GetNewRungElement(coilType);
            // Only a single start position is stored for this element.
            rungElement.StartPosition = ReadPoint(binaryReader);
            rungElement.EndPosition = ReadPoint(binaryReader);
            binaryReader.ReadInt32();/*inputMapCounter*/
            int operandCount = binaryReader.ReadInt32();/*operandCount*/
            int length = 0;
            string operand = null;
            ISymbol symbol = null;
            // The first operand is the macro name, kept as a C_Macro symbol. It is found by name
            // and type or created once, then marked used.
            if (0 < operandCount)
            {
                length = binaryReader.ReadInt32();
                if (length == 0)
                {
                    rungElement.SetOperand(0, new OperandStruct());
                }
                else
                {
                    operand = ReadString(binaryReader, length);
                    symbol = SymbolTable.Find(operand, EnumOperandFieldType.C_Macro, false);
                    if (symbol == null)
                    {
                        symbol = new Symbol(operand, string.Empty, operand, true);
                        symbol.SetSymbolType(EnumOperandFieldType.C_Macro);
                        SymbolTable.Add(symbol);
                    }
                    symbol.SetIsUsed(true);
                    rungElement.SetOperand(0, CreateOperandStruct(symbol));
                }
            }
            int index, indexValue;
            // indexValue advances in step with index, so operand slots keep their stream positions
            // even when an entry is empty.
            for (index = 1, indexValue = 1; index < operandCount; ++index)
            {
                length = binaryReader.ReadInt32();
                if (length == 0)
                {
                    rungElement.SetOperand(indexValue++, new OperandStruct());
                }
                else
                {
                    operand = ReadString(binaryReader, length);
                    symbol = ValidateAndAddSymbol(operand, SymbolTable);
                    rungElement.SetOperand(indexValue++, CreateOperandStruct(symbol));
                }
            }
            // The data type and repeats bytes are consumed to stay aligned with the layout Write
            // produces. Their values are not applied to the element.
            binaryReader.ReadByte();
            binaryReader.ReadByte();
            if (LadderFileVersion >= 5)
            {
                ushort instructionType;
                instructionType = binaryReader.ReadUInt16();
                rungElement.MacroReadWrite = instructionType;
                // A read/write value of 1 gives operand 2 the read/write option field type. Any
                // other value gives it send/receive.
                rungElement.GetOperand(2).EnumOperandFieldType = (instructionType == 1)
                                                                     ? EnumOperandFieldType.C_Macro_Read_Write_Option
                                                                     : EnumOperandFieldType.C_Macro_Send_Receive_Option;

                instructionType = binaryReader.ReadUInt16();
                rungElement.MacroStartingType = instructionType;
                // A starting type of 1 makes operand 0 a normal address option, and any other
                // value an index address option. This replaces the C_Macro field type given to it
                // above.
                rungElement.GetOperand(0).EnumOperandFieldType =
                    (instructionType == 1)
                        ? EnumOperandFieldType.C_Macro_addr_normal_option
                        : EnumOperandFieldType.C_Macro_addr_index_option;
            }
            return rungElement;
        }
    }
}

/*
 * Converts an advanced instruction element to and from its binary layout: coil type, one start
 * point per input position, end point, an input map count of 1, an operand count with its
 * operands, a data type byte and a repeat-flag byte. Write emits the coil type itself, but Read
 * receives a coil type the caller has already read. Nothing in the stream marks where one field
 * ends, so Read and Write must handle the fields in this same order.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    public class AdvancedInstructionSerializer: RungElementSerializer
    {
        public AdvancedInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            :
            base                            (symbolTable, ladderFileVersion)
        {
        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = GetNewRungElement(coilType);
            for (int index = 0; index < rungElement.GetNoOfInputPositions(); index++)
            {
                rungElement.SetStartPosition(index, ReadPoint(binaryReader));
            }

            rungElement.EndPosition = ReadPoint(binaryReader);
            binaryReader.ReadInt32(); //inputMapCount always 1
            ReadAllOperands(binaryReader, rungElement);
            rungElement.DataType            = GetDataTypeFromSerializableValue(binaryReader.ReadByte());
            byte repeats                    = binaryReader.ReadByte();

            for (int index = 0; index < rungElement.GetNoOfOperands(); index++)
            {
                // mask out the relevant bit 
                var repeatFlag = ((repeats & (1 << index)) != 0);
                // Bit i of the repeats byte holds the repeat flag numbered i + 1. For example,
                // repeats 0b101 sets flags 1 and 3.
                rungElement.SetRepeatFlag(index + 1, repeatFlag);
            }
            return rungElement;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            const int INPUT_MAP_COUNT = 1;

            buffer.Add(rungElement.GetCoilType());
            for (int index = 0; index < rungElement.GetNoOfInputPositions(); index++)
            {
                WritePoint(buffer, rungElement.GetStartPosition(index));
            }
            WritePoint(buffer, rungElement.EndPosition);
            buffer.Add(INPUT_MAP_COUNT);
            byte repeats        = 0;
            int  operandsInRung = rungElement.GetNoOfOperands();

            buffer.Add(operandsInRung);
            for (int index = 0; index < operandsInRung; index++)
            {
                WriteOperand(buffer, rungElement, index);
                if (rungElement.GetRepeatFlag(index))
                {
                    // Flag k goes to bit k - 1, the inverse of Read, so flag 1 lands in bit 0 and
                    // flag 8 in bit 7.
                    repeats |= (byte)(1 << (index-1));
                }
            }
            buffer.Add(GetDataTypeSerializableValue(rungElement.DataType));
            buffer.Add(repeats);
            return true;
        }
    }
}

/*
 * Serializes counter elements as coil type, one start point per input position, end point and
 * exactly two operands with no count prefix. Files at ladder version 100 or below are read with
 * three start positions and one-byte coordinates through the overridden ReadPoint. Write always
 * produces the newer layout, so a file read in the old layout is saved in the current one.
 */
using System.Drawing;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Serialization;
using WindLDR.Serialization.Instructions;
using DataBuffer = WindLDR.Globals.DataBuffer;

namespace WindLDR.Serialization.Instructions.TwoInputElements
{
    class CounterSerializer : TwoInputElementSerializer
    {
        public CounterSerializer                                (                                          ISymbolTable symbolTable,                                           int ladderFileVersion)
            :
            base                                                (                                          symbolTable,                                                        ladderFileVersion)
        {
        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = GetNewRungElement(coilType);
            int inputPositionCount = 0;
            if (LadderFileVersion <= 100)
            {
                // Old files hold three start points regardless of the element's current input
                // count.
                inputPositionCount = 3;
            }
            else
            {
                inputPositionCount = rungElement.GetNoOfInputPositions();
            }
            for (int index = 0; index < inputPositionCount; index++)
            {
                rungElement.SetStartPosition(index, ReadPoint(binaryReader));
            }
            rungElement.EndPosition = ReadPoint(binaryReader);
            // Two operands with no count prefix fill slots 0 and 1.
            for (int tempCount = 0, index = 0; tempCount < 2; tempCount++)
            {
                rungElement.SetOperand(index++, ReadOperand(binaryReader));
            }
            return rungElement;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            buffer.Add(rungElement.GetCoilType());
            for (int index = 0; index < rungElement.GetNoOfInputPositions(); ++index)
            {
                WritePoint(buffer, rungElement.GetStartPosition(index));
            }
            WritePoint(buffer, rungElement.EndPosition);
            for (int index = 0; index < 2; ++index)
            {
                WriteOperand(buffer, rungElement, index);
            }
            return true;
        }

        protected override Point ReadPoint(BinaryReader binaryReader)
        {
            // In the old layout each point takes two bytes instead of four. For example, three
            // start points and the end point span 8 bytes rather than 16.
            if (LadderFileVersion <= 100)
            {
                // Take care not to serailize or deserialize the negative values. The following code will fail if we attempt using signed attributes.
                byte bytestartX = binaryReader.ReadByte();
                int startY = binaryReader.ReadByte();
                return new Point(bytestartX,startY);
            }
            return base.ReadPoint(binaryReader);
        }
    }
}

using System;
using System.IO;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions
{
    public class MacroInstructionSerializer : RungElementSerializer
    {
        public MacroInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }

        /// <summary>
        /// After the coil type come the start and end points, an int, the operand count, the
        /// operands, two bytes, an int and the communication data. Every read must stay in this
        /// order.
        /// </summary>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement newRungElement = GetNewRungElement(coilType);
            newRungElement.StartPosition = this.ReadPoint(binaryReader);
            newRungElement.EndPosition = this.ReadPoint(binaryReader);

            // Read the Operands
            binaryReader.ReadInt32(); // Read the coil type again, it is not used
            // Operands are stored from index 0.
            int operandCount = binaryReader.ReadInt32();
            int operandNumber = 0;
            for (int i = 0; i < operandCount; ++i)
            {
                newRungElement.SetOperand(operandNumber++, ReadOperand(binaryReader));
            }

            // Read number of operands again select vs. self holding, Read the Repeat flag for the boolean ops and set them
            binaryReader.ReadByte(); // Read the # of Operands
            byte boolOpType = binaryReader.ReadByte();

            for (int i = 0; i < operandCount; ++i)
            {
                // Bit i of the byte sets the repeat flag of operand i + 1, so 0x05 sets flags 1
                // and 3. Operands past the eighth always get false.
                bool repeatFlag = ((boolOpType >> i) & 0x01) != 0 ? true : false;
                newRungElement.SetRepeatFlag( i + 1, repeatFlag); // Set the repeat flag, this overrides the initial setting
            }

            // This int is skipped so that the communication data is read from its own offset.
            binaryReader.ReadInt32();
            // Read communication data
            ReadCommunicationData(binaryReader, newRungElement);
            
            return newRungElement;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                this.WritePoint(buffer, rungElement.GetStartPosition(0));
                this.WritePoint(buffer, rungElement.EndPosition);

                // Write the Operands
                buffer.Add((int)1);
                WriteAllOperands(buffer, rungElement);
                buffer.Add(GetDataTypeSerializableValue(rungElement.DataType));

                // Write number of operands again select vs. self holding, write out the Repeat flags for all the operands
                // Bit i holds the repeat flag of operand i + 1, as Read takes it.
                byte repeats = 0;
                for (int i = 0; i < rungElement.GetNoOfOperands(); ++i)
                {
                    if (rungElement.GetRepeatFlag(i + 1))
                    {
                        repeats |= (byte)(1 << i);
                    }
                }
                buffer.Add(repeats);
                buffer.Add(1);

                // Write Communication data
                WriteCommunicationData(buffer, rungElement);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

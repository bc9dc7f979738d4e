/*
 * Writes a pulse instruction as its coil type, start and end points, a version of 1, the operands,
 * a data type byte, a zero repeat-flag byte, a refresh int of 1 and then communication data. Read
 * takes the coil type from its caller and consumes the same fields in the same order, expecting an
 * operand count before the operands.
 */
using System;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Instructions;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.Serialization.Instructions.AdvancedInstructions
{
    /// <summary>
    /// A serlization class for the FT1A PulseInstruction
    /// </summary>
    class FT1APulseInstructionSerlization : AdvancedInstructionSerializer
    {
        public FT1APulseInstructionSerlization(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion) { }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = this.GetNewRungElement(coilType);
            rungElement.StartPosition = this.ReadPoint(binaryReader);
            rungElement.EndPosition = this.ReadPoint(binaryReader);
            int coilVersion = binaryReader.ReadInt32();
            int totalOperandfields = binaryReader.ReadInt32();
            int operandIndex = 0, operandFieldIndex = 0;
            byte oldRepeatValues;
            for (; operandIndex < totalOperandfields; operandIndex++)
            {
                rungElement.SetOperand(operandFieldIndex++, this.ReadOperand(binaryReader));
            }
            // The data type byte is read to keep the stream aligned with the layout Write
            // produces, before the repeat-flag byte.
            byte dataType = binaryReader.ReadByte();
            oldRepeatValues = binaryReader.ReadByte();
            for (int i = 0; i < totalOperandfields; i++)
            {
                // Bit i of the flag byte marks repeat flag i+1, so 0x05 enables flags 1 and 3; the
                // byte cast turns the mask into 0 from i = 8 on, so later operands read as not
                // repeated.
                bool isRepeatEnable = (oldRepeatValues & ((byte)(1 << i))) != 0;
                rungElement.SetRepeatFlag(i + 1, isRepeatEnable);
            }
            // Consumes the refresh int so that ReadCommunicationData starts at the right offset.
            int repeatRefreshValue = binaryReader.ReadInt32();
            this.ReadCommunicationData(binaryReader, rungElement);
            return rungElement;
        }

        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            try
            {
                buffer.Add(rungElement.GetCoilType());
                this.WritePoint(buffer, rungElement.GetStartPosition(0));
                this.WritePoint(buffer, rungElement.EndPosition);
                buffer.Add((int)1);

                this.WriteAllOperands(buffer, rungElement);

                buffer.Add((byte)RungElementSerializer.GetDataTypeSerializableValue(rungElement.DataType));
                // The repeat-flag byte is written as 0, so every repeat flag reads back false for
                // elements saved here.
                buffer.Add((byte)0);
                buffer.Add((int)1);
                this.WriteCommunicationData(buffer, rungElement);
                return true;
            }
            catch (Exception e) { throw e; }
        }
    
    }
}

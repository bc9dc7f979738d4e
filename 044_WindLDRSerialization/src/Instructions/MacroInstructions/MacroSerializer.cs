using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions.MacroInstructions
{
    /// <summary>
    /// Class for serializing the Macro Instruction
    /// </summary>
    public class MacroSerializer : MacroInstructionSerializer
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="symbolTable">the symboltable for the tags used in the instruction for code mapping</param>
        public MacroSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Reads the binary data of an element
        /// </summary>
        /// <param name="coilType">The id of the instruction</param>
        /// <param name="binaryReader">the stream from where data is to be read</param>
        /// <returns>the instruction read</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            // The coil type was already read by the caller. The discarded target and the operand
            // count follow the two points.
            IRungElement element = GetNewRungElement(coilType);

            //read the start position
            element.StartPosition = ReadPoint(binaryReader);

            //read the end position
            element.EndPosition = ReadPoint(binaryReader);

            //read the target
            binaryReader.ReadInt32();

            //read the max operands
            int maxNoAssignableOperands = binaryReader.ReadInt32();

            // Bit i of this byte is the repeat flag of operand i, stored under the 1-based index i
            // + 1. With three operands, 0x05 sets flags 1 and 3 and clears 2. Operands past the
            // eighth always get false.
            byte flagAsByte;

            int outOperandId = 0;
            // The count comes from the stream. Zero skips this loop and the flag loop.
            for (int i = 0; i < maxNoAssignableOperands; i++)
            {
                element.SetOperand(outOperandId++, ReadOperand(binaryReader));
            }

            //read the reserved flag
            binaryReader.ReadByte();
            //read the repeat flags as byte
            flagAsByte = binaryReader.ReadByte();

            //assign the repeat flag for each operand
            for (int i = 0; i < maxNoAssignableOperands; i++)
            {
                //convert the flag read into boolean
                bool isRepeated = (flagAsByte & (1 << i)) != 0;

                //assign the flar to the operand
                element.SetRepeatFlag(i + 1, isRepeated);
            }

            //read the reserved flag
            binaryReader.ReadInt32();

            // Read other instruction's data
            ReadCommunicationData(binaryReader, element);
            
            // Communication data is read whatever the LadderFileVersion, unlike the box
            // serializers.
            return element;
        }
        #endregion

    }
}

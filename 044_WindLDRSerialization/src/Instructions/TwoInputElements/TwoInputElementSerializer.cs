using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
namespace WindLDR.Serialization.Instructions.TwoInputElements
{
    /// <summary>
    /// Class for serialising any instruction which is derived from TwoInputElement
    /// </summary>
    internal class TwoInputElementSerializer : RungElementSerializer
    {
        #region Constructors

        /// <summary>
        /// Parameterised Constructor
        /// </summary>
        /// <param name="symbolTable"></param>
        public TwoInputElementSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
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
            // The element is created first because the number of start points read next comes from
            // the element for this coil type, not from the stream. The caller has already consumed
            // the coil type that Write puts first.
            IRungElement element = GetNewRungElement(coilType);
            //read the start positions
            for (int i = 0; i < element.GetNoOfInputPositions(); i++)
            {
                element.SetStartPosition(i, ReadPoint(binaryReader));
            }

            //read the end position
            element.EndPosition = ReadPoint(binaryReader);

            // No operand count is stored in the stream. Exactly two operands always follow the end
            // point, matching the fixed loop in Write.
            int maxNoAssignableOperands = 2;
            int outOperandId = 0;
            for (int j = 0; j < maxNoAssignableOperands; j++)
            {
                element.SetOperand(outOperandId++, ReadOperand(binaryReader));
            }

            return element;
        }

        /// <summary>
        /// Write the element data as byte array
        /// </summary>
        /// <param name="rungElement">the instruction to be serialized</param>
        /// <param name="buffer">the memory stream in which the data is serialized</param>
        /// <returns>true for successful write</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            //write the instruction code
            buffer.Add(rungElement.GetCoilType());

            //write the start position
            for (int i = 0; i < rungElement.GetNoOfInputPositions(); i++)
            {
                // No point count is written, so Read only stays aligned if the same coil type
                // reports the same number of input positions when loading.
                WritePoint(buffer, rungElement.GetStartPosition(i));
            }

            //write the end position
            WritePoint(buffer, rungElement.EndPosition);

            for (int i = 0; i < 2; i++)
            {
                WriteOperand(buffer, rungElement, i);
            }

            return true;
        }
        #endregion
    }
}

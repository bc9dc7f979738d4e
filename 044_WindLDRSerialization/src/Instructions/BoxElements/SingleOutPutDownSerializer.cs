using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions.BoxElements
{
    /// <summary>
    /// Class for serialising the Single Out Put Down instruction
    /// </summary>
    public class SingleOutPutDownSerializer : BoxElementSerializer
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="symbolTable">the symbol table o the tags used in the instruction for code mapping</param>
        public SingleOutPutDownSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Serializes the element to be save in binary format
        /// </summary>
        /// <param name="rungElement">the element to be serialized</param>
        /// <param name="buffer">the serialization stream</param>
        /// <returns>true if serialising is successfull</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            //write the box elements data
            base.Write(rungElement, buffer);

            //write the output text property. true by default for this instruction
            buffer.Add(1);

            // Serialize other properties
            WriteCommunicationData(buffer, rungElement);
            // Always true, because nothing in this method reports a failure.
            return true;
        }

        /// <summary>
        /// Reads the binary data of an element
        /// </summary>
        /// <param name="coilType">The id of the instruction</param>
        /// <param name="binaryReader">the stream from where data is to be read</param>
        /// <returns>the instruction read</returns>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = base.Read(coilType, binaryReader);
            // Files before version 8 end after the box data. From version 8 on, an Int32 and the
            // communication data follow.
            if (LadderFileVersion >= 8)
            {
                // Read other instruction's data
                binaryReader.ReadInt32();
                // The Int32 skipped above is the output text value that Write always stores as 1.
                // It is discarded on load rather than restored.
                ReadCommunicationData(binaryReader, rungElement);
            }
            return rungElement;
        }
        #endregion
    }
}

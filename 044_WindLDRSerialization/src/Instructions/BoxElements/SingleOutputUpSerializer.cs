using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace WindLDR.Serialization.Instructions.BoxElements
{
    /// <summary>
    /// Class for serialising the Single Output Up Instruction
    /// </summary>
    public class SingleOutputUpSerializer : BoxElementSerializer
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="symbolTable">the symbol table for the tags used in the instruction for code mapping</param>
        public SingleOutputUpSerializer(ISymbolTable symbolTable, int ladderFileVersion) : base(symbolTable, ladderFileVersion)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Write the element data as byte array
        /// </summary>
        /// <param name="rungElement">the instruction to be serialized</param>
        /// <param name="buffer">the memory stream in which the data is serialized</param>
        /// <returns>true if write is successful, false otherwise</returns>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            // The box data must come before the flag and communication data, because Read consumes
            // the base part first.
            base.Write(rungElement, buffer);
            // This is the output text flag, always 1 for this instruction. Read skips it as an
            // Int32 and does not restore it.
            buffer.Add(1);

            // Serialize other properties
            WriteCommunicationData(buffer, rungElement);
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
            // Files below version 8 carry no flag or communication data, so nothing more is read
            // for them.
            if (LadderFileVersion >= 8)
            {
                // Read other instruction's data
                binaryReader.ReadInt32();
                ReadCommunicationData(binaryReader, rungElement);
            }
            return rungElement;
        }
        #endregion
    }
}

using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;

namespace FBDSerialization.SpecialFunctionBlocks
{
    /// <summary>
    /// Only operand 3 is stored, as an Int32.
    /// </summary>
    public class SerializerHighSpeedCounter : FunctionBlockSerializer
    {
        /// <summary>
        /// Initializes an instance of the <see cref="SerializerHighSpeedCounter"/> class.
        /// </summary>
        /// <param name="symbolTable">The symbol table.</param>
        public SerializerHighSpeedCounter(ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }

        /// <summary>
        /// Writes the specific function block data.
        /// </summary>
        /// <param name="buffer">The buffer to write the data to.</param>
        /// <param name="block">The function block to be written.</param>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            // int.Parse throws unless operand 3 is a decimal integer within Int32 range, so a
            // label or empty value cannot be saved.
            int iValue = int.Parse(block.GetOperandStruct(3).AllocationNumber);
            buffer.Add(iValue);
        }

        /// <summary>
        /// Reads the specific function block data.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <param name="block">The function block to be populated.</param>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            // The stored number is turned back into text, so formatting such as leading zeros is
            // not preserved.
            block.GetOperandStruct(3).AllocationNumber 
                                            = reader.ReadInt32().ToString();
        }
    }
}

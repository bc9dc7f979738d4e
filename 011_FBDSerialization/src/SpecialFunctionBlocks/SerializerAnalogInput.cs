using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
using FBCommonInterfaces;
using WindLDR.Globals;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using System.Text;

namespace FBDSerialization.SpecialFunctionBlocks
{
    /// <summary>
    /// Serializes the minimum and maximum of an analog input range as text.
    /// </summary>
    public class SerializerAnalogInput : FunctionBlockSerializer
    {
        public SerializerAnalogInput(ISymbolTable symbolTable)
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
            if (block == null)
                return;

            AnalogInput analogInput = (AnalogInput)block;
            // Both values are written as their ToString text with a UTF-8 byte-count prefix. They
            // are read back as strings, so the text form is what is kept.
            buffer.Add(Encoding.UTF8.GetByteCount(analogInput.MinValue.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(analogInput.MinValue.ToString()));

            buffer.Add(Encoding.UTF8.GetByteCount(analogInput.MaxValue.ToString()));
            buffer.Add(Encoding.UTF8.GetBytes(analogInput.MaxValue.ToString()));
        }

        /// <summary>
        /// Reads the specific function block data.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <param name="block">The function block to be populated.</param>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            AnalogInput analogTemp = (AnalogInput)block;
            Encoding encoding = Encoding.UTF8;
            string value = string.Empty;

            // Min comes first and max second; swapping the order would exchange the bounds.
            int length = reader.ReadInt32();
            value = encoding.GetString(reader.ReadBytes(length));
            analogTemp.MinValue = value;

            length = reader.ReadInt32();
            value = encoding.GetString(reader.ReadBytes(length));
            analogTemp.MaxValue = value;
        }
    }
}

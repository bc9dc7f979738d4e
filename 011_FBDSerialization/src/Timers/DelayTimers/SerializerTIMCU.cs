using FBCommonInterfaces;
using FBDDataClasses;
using FBDDataClasses.Timers.DelayTimers;
using System;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;

namespace FBDSerialization.Timers.DelayTimers
{
    /// <summary>
    /// The layout is a UInt16 time unit, then two UTF-8 strings with Int32 byte-count prefixes:
    /// operand 0 (DN) and operand 1 (set value). There is no operation mode field.
    /// </summary>
    public class SerializerTIMCU : FunctionBlockSerializer
    {
        #region Construtor

        /// <summary>
        /// Creates a TIMCU Serializer Object
        /// </summary>
        public SerializerTIMCU(ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Reads the data of a specific function block making use of the given
        /// stream and reader. return the instance of the block or the specified file function block type.
        /// </summary>
        /// <param name="reader">The reader used to read the stream.</param>
        /// <param name="block">The instance to store</param>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            FBTIMCU timeUp = (FBTIMCU)block;

            //Static Variables used for read conversions
            Encoding textConverter = Encoding.UTF8;

            // The UInt16 widens to int, so TimeUnit receives 0 to 65535.
            int data = reader.ReadUInt16();
            string value = string.Empty;
            int valueLength;

            timeUp.TimeUnit = data;
            int index = 0;

            //DN Operand
            valueLength = reader.ReadInt32();
            // A stream that ends early yields a shorter string rather than an error, and a
            // negative length throws.
            value = textConverter.GetString(reader.ReadBytes(valueLength));
            timeUp.SetOperandStructValue(index, value);
            index++;

            //Set Value Operand
            valueLength = reader.ReadInt32();
            value = textConverter.GetString(reader.ReadBytes(valueLength));
            timeUp.SetOperandStructValue(index, value);
        }

        /// <summary>
        /// Writes the data of a specific function block making use of the given
        /// stream and writer.
        /// </summary>
        /// <param name="buffer">Data buffer instance</param>
        /// <param name="block">Function Block</param>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            if (block == null)
                return;

            FBTIMCU timeUp = (FBTIMCU)block;

            // Only the time unit precedes the operands, and the reader reads it as one UInt16.
            buffer.Add((UInt16)timeUp.TimeUnit);
            int index = 0;

            //DN Operand
            string opstructString = timeUp.GetOperandStruct(index).AllocationNumber;
            // The count and the bytes come from the same string, so the prefix always equals the
            // number of bytes that follow.
            buffer.Add(Encoding.UTF8.GetByteCount(opstructString));
            buffer.Add(Encoding.UTF8.GetBytes(opstructString));
            index++;

            //Set Value Operand
            opstructString = timeUp.GetOperandStruct(index).AllocationNumber;
            buffer.Add(Encoding.UTF8.GetByteCount(opstructString));
            buffer.Add(Encoding.UTF8.GetBytes(opstructString));
        }
        #endregion
    }
}

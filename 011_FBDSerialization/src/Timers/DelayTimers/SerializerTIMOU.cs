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
    /// This is the serialization object of the FBTIMOU
    /// </summary>
    public class SerializerTIMOU : FunctionBlockSerializer
    {
        #region Construtor

        /// <summary>
        /// Creates a TIMOU Serializer Object
        /// </summary>
        public SerializerTIMOU(ISymbolTable symbolTable)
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
            // The cast throws InvalidCastException for any block that is not FBTIMOU.
            FBTIMOU TOU = (FBTIMOU)block;

            //Static Variables used for read conversions
            Encoding textConverter = Encoding.UTF8;

            // The UInt16 widens to int, so TimeUnit receives 0 to 65535.
            int data = reader.ReadUInt16();
            string value = string.Empty;
            int valueLength;

            TOU.TimeUnit = data;
            int index = 0;

            //DN Operand
            valueLength = reader.ReadInt32();
            // A stream that ends early yields a shorter string, and a negative length throws
            // ArgumentOutOfRangeException.
            value = textConverter.GetString(reader.ReadBytes(valueLength));
            TOU.SetOperandStructValue(index, value);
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

            FBTIMOU TOU = (FBTIMOU)block;
            // The layout is a UInt16 time unit, then one length-prefixed operand, matching the
            // read order.
            buffer.Add((UInt16)TOU.TimeUnit);

            int index = 0;

            //DN Operand
            string opstructString = TOU.GetOperandStruct(index).AllocationNumber;
            // The Int32 prefix counts UTF-8 bytes, and the reader uses it to know how many bytes
            // to take.
            buffer.Add(Encoding.UTF8.GetByteCount(opstructString));
            buffer.Add(Encoding.UTF8.GetBytes(opstructString));
        }

        #endregion
    }
}

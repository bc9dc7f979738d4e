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
    /// The layout is a UInt16 time unit, then one UTF-8 string for operand 0 (DN) with an Int32
    /// byte-count prefix. Only one operand is stored.
    /// </summary>
    public class SerializerTIMD : FunctionBlockSerializer
    {
        #region Construtor

        /// <summary>
        /// Creates a TIMD Serializer Object
        /// </summary>
        public SerializerTIMD(ISymbolTable symbolTable)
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
            FBTIMD timeDown = (FBTIMD)block;

            //Static Variables used for read conversions
            Encoding textConverter = Encoding.UTF8;

            // The UInt16 widens to int, so TimeUnit receives 0 to 65535.
            int data = reader.ReadUInt16();
            string value = string.Empty;
            int valueLength;

            timeDown.TimeUnit = data;
            int index = 0;

            //DN Operand
            valueLength = reader.ReadInt32();
            // Fewer bytes are returned without throwing if the stream ends early, and a negative
            // length throws.
            value = textConverter.GetString(reader.ReadBytes(valueLength));
            timeDown.SetOperandStructValue(index, value);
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

            FBTIMD timeDown = (FBTIMD)block;

            // Two bytes, read back with ReadUInt16 before the operand.
            buffer.Add((UInt16)timeDown.TimeUnit);

            int index = 0;

            //DN Operand
            string opstructString = timeDown.GetOperandStruct(index).AllocationNumber;
            // The prefix is the UTF-8 byte count of the same string that is written next.
            buffer.Add(Encoding.UTF8.GetByteCount(opstructString));
            buffer.Add(Encoding.UTF8.GetBytes(opstructString));
        }

        #endregion
    }
}

using System;
using System.Text;
using WindLDR.Globals;
using System.IO;

using FBD.CommonEnumerations;
using FBCommonInterfaces;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using WindLDR.CommonInterfaces.TagManager;


namespace FBDSerialization.Timers
{
    /// <summary>
    /// The layout is a UInt16 time unit, a UInt16 operation mode, then three UTF-8 strings for
    /// operands 0, 1 and 2 (OE, PV, SV). Each string has an Int32 byte-count prefix. Read and write
    /// must keep exactly this order.
    /// </summary>
    internal class SerializerRPULS : FunctionBlockSerializer
    {
        #region Construtor

        /// <summary>
        /// Creates a RPULS Serializer Object
        /// </summary>
        public SerializerRPULS(ISymbolTable symbolTable)
            : base(symbolTable)
        {
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Writes the data of a specific function block making use of the given
        /// stream and writer.
        /// </summary>
        /// <param name="buffer">Data buffer instance</param>
        /// <param name="block">Function Block</param>
        public override void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            // A null block adds no bytes at all, not even the fixed fields.
            if (block == null)
                return;

            // Operand slots are taken strictly in order 0, 1, 2, matching the read side.
            int index = 0;
            FBRPULS FBRPULS = (FBRPULS)block;

            // TimeUnit is written first, then OperationMode, two bytes each, in the order
            // ReadFunctionBlockSpecificData expects them.
            buffer.Add((UInt16)FBRPULS.TimeUnit);
            buffer.Add((UInt16)FBRPULS.OperationMode);
            //OE
            buffer.Add(Encoding.UTF8.GetByteCount(FBRPULS.GetOperandStruct(index).AllocationNumber));
            // The prefix counts UTF-8 bytes, not characters. For example, "é" counts as 2 bytes.
            // The reader takes the prefix with ReadInt32, so it must stay an int.
            buffer.Add(Encoding.UTF8.GetBytes(FBRPULS.GetOperandStruct(index).AllocationNumber));
            index++;

            //PV
            buffer.Add(Encoding.UTF8.GetByteCount(FBRPULS.GetOperandStruct(index).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(FBRPULS.GetOperandStruct(index).AllocationNumber));
            index++;

            //SV
            buffer.Add(Encoding.UTF8.GetByteCount(FBRPULS.GetOperandStruct(index).AllocationNumber));
            buffer.Add(Encoding.UTF8.GetBytes(FBRPULS.GetOperandStruct(index).AllocationNumber));    
        }

        /// <summary>
        /// Reads the data of a specific function block making use of the given
        /// stream and reader. return the instance of the block or the specified file function block type.
        /// </summary>
        /// <param name="reader">The reader used to read the stream.</param>
        /// <param name="block">The instance to store</param>
        public override void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {            
            // The cast throws InvalidCastException for any block that is not FBRPULS.
            FBRPULS FBRPULS = (FBRPULS)block;

            //Static Variables used for read conversions
            Encoding textConverter = Encoding.UTF8;

            //Dynamic Variables used for read conversions
            int index = 0;
            string value = string.Empty;
            int valueLength;

            UInt16 temp;

            // These two UInt16 reads must come before the operands, mirroring the writer.
            temp = reader.ReadUInt16();
            FBRPULS.TimeUnit = temp;

            temp = reader.ReadUInt16();
            FBRPULS.OperationMode = temp;

            //OE
            valueLength = reader.ReadInt32();
            // ReadBytes returns fewer bytes without throwing when the stream ends early, which
            // shortens the string. A negative length makes it throw ArgumentOutOfRangeException.
            value = textConverter.GetString(reader.ReadBytes(valueLength));
            // Slot 0 is OE, then index moves on to PV and SV in the writer's order.
            FBRPULS.SetOperandStructValue(index, value);
            index++;

            //PV
            valueLength = reader.ReadInt32();
            value = textConverter.GetString(reader.ReadBytes(valueLength));
            FBRPULS.SetOperandStructValue(index, value);
            index++;

            //SV
            valueLength = reader.ReadInt32();
            value = textConverter.GetString(reader.ReadBytes(valueLength));
            FBRPULS.SetOperandStructValue(index, value);           
        }
        #endregion
    }
}

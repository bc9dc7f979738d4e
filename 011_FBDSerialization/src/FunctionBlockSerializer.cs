/*
 * Base serializer for a single function block, which FBPSerialization obtains from the serializer
 * factory according to the block type. Serialize writes the block type, block number and position,
 * then, for each type except Scop and Dopes, the operand and the inversion flags of its
 * connectors, and finally any type-specific data added by a subclass override. Deserialize reads
 * the same fields in the same order except the type, which the caller has already read in order to
 * pick the serializer. Subclasses override the specific-data pair and use the string and data-type
 * helpers, which must stay symmetric between write and read.
 */
using System;
using System.IO;
using System.Text;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces;
using CommonInterfaces;
using FBDDataClasses.Wire;
using FBDDataClasses;
using FBD.CommonEnumerations;

namespace FBDSerialization
{
    /// <summary>
    /// This class implements methods to Serialize and Deserialize function blocks
    /// </summary>
    public class FunctionBlockSerializer: BlockSerializer
    {
        #region Fields
        /// <summary>
        /// This field is separate from the base class's private table; the one-argument constructor
        /// sets both to the same table, but the SymbolTable setter changes only this field, not the
        /// table that WriteOperand and ReadOperand use.
        /// </summary>
        protected ISymbolTable symbolTable;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves both symbol table fields null, so writing a non-null operand or reading a
        /// non-empty one would dereference a null table.
        /// </summary>
        public FunctionBlockSerializer()
        {
        }

        public FunctionBlockSerializer(ISymbolTable symbolTable)
            : base(symbolTable)
        {
            this.symbolTable = symbolTable;
        }
        #endregion

        #region Methods

        public void Serialize(IFunctionBlock block, DataBuffer buffer)
        {
            buffer.Add((ushort)block.FunctionBlockType);
            buffer.Add((ushort)block.BlockNumber);
            WritePoint(buffer, block.StartPosition);
            // Scop and Dopes blocks store no operand and no inversion flags; Deserialize skips the
            // same two fields for them, so both checks must name the same types.
            if (!block.FunctionBlockType.Equals(FBType.Scop) && !block.FunctionBlockType.Equals(FBType.Dopes))
            {
                WriteOperand(buffer, block.OperandStructure);
                WriteBlockInvertSelectionInfo(block, buffer);
            }

            // Runs for every type, including Scop and Dopes; the base version writes nothing.
            WriteFunctionBlockSpecificData(buffer, block);
        }

        private void WriteBlockInvertSelectionInfo(IFunctionBlock block, DataBuffer buffer)
        {
            FBType blockType = block.FunctionBlockType;

            // As there are many blocks where the IO mapping is based on the position of the IO,
            // we are adding a condition so that the selection will be saved only for blocks where
            // positions of the IO remains fixed.
            if (blockType == FBType.NOR || blockType == FBType.NAND || 
                blockType == FBType.OR || blockType == FBType.XOR || 
                blockType == FBType.AND || blockType == FBType.XNOR || 
                blockType == FBType.Loard || blockType == FBType.Lxorrd || 
                blockType == FBType.Landrd || blockType == FBType.Hlt ||
                blockType == FBType.Lnor || blockType == FBType.Lnand ||
                blockType == FBType.Lxor || blockType == FBType.Lxnor || blockType == FBType.Land ||
                blockType == FBType.Leq || blockType == FBType.Lgt || blockType == FBType.Lge ||
                blockType == FBType.Llt || blockType == FBType.Lle || blockType == FBType.Lne ||
                (blockType >= FBType.Usr401 && blockType <= FBType.Usr404) ||
                (blockType >= FBType.Brml && blockType <= FBType.Brml3))
            {
                // One ushort is written per connector, inputs first and then outputs, 1 for
                // inverted and 0 otherwise; a block with two inputs and one output adds three
                // values. The cast throws InvalidCastException if a connector is not an
                // InputConnector.
                foreach (IFBConnector inputConnector in block.InputConnectors)
                {
                    InputConnector input = (InputConnector)inputConnector;
                    if (input.IsInverted)
                    {
                        buffer.Add((ushort)1);
                    }
                    else
                    {
                        buffer.Add((ushort)0);
                    }
                }

                foreach (IFBConnector outputConnectors in block.OutputConnectors)
                {
                    OutputConnector output = (OutputConnector)outputConnectors;
                    if (output.IsInverted)
                    {
                        buffer.Add((ushort)1);
                    }
                    else
                    {
                        buffer.Add((ushort)0);
                    }
                } 
            }
        }


        /// <summary>
        /// Override to append type-specific fields after the common ones; the matching
        /// ReadFunctionBlockSpecificData override must read them back in the same order and size.
        /// </summary>
        public virtual void WriteFunctionBlockSpecificData(DataBuffer buffer, IFunctionBlock block)
        {
            
        }

        public IFBEntity Deserialize(int blockType, BinaryReader reader)
        {
            int blockNumber = reader.ReadUInt16();
            Point position = ReadPoint(reader);
            // The provider builds a block of the given type at the given position; when it returns
            // null, nothing more is read for this block and null is returned.
            IFunctionBlock fbBlock = FBProvider.Instance.GetFBFunctionBlock(blockType, position);
            if (fbBlock != null)
            {
                fbBlock.BlockNumber = blockNumber;
                if (!fbBlock.FunctionBlockType.Equals(FBType.Scop) && !fbBlock.FunctionBlockType.Equals(FBType.Dopes))
                {
                    fbBlock.OperandStructure = ReadOperand(reader);                    
                    // The connector counts come from the freshly built block, so they must match
                    // the counts the block had when it was saved, or the flags that are read will
                    // shift.
                    ReadBlockInvertSelectionInfo(fbBlock, reader);
                }
                
                ReadFunctionBlockSpecificData(reader, fbBlock);
            }
            return fbBlock;
        }

        private void ReadBlockInvertSelectionInfo(IFunctionBlock block, BinaryReader reader)
        {
            FBType blockType = block.FunctionBlockType;

            // As there are many blocks where the IO mapping is based on the position of the IO,
            // we are adding a condition so that the selection will be saved only for blocks where
            // positions of the IO remains fixed.
            if (blockType == FBType.NOR || blockType == FBType.NAND || 
                blockType == FBType.OR || blockType == FBType.XOR || 
                blockType == FBType.AND || blockType == FBType.XNOR || 
                blockType == FBType.Loard || blockType == FBType.Lxorrd || 
                blockType == FBType.Landrd || blockType == FBType.Hlt ||
                blockType == FBType.Lnor || blockType == FBType.Lnand || blockType == FBType.Lxor || 
                blockType == FBType.Lxnor || blockType == FBType.Land ||
                blockType == FBType.Leq || blockType == FBType.Lgt || blockType == FBType.Lge || 
                blockType == FBType.Llt || blockType == FBType.Lle || blockType == FBType.Lne ||
                (blockType >= FBType.Brml && blockType <= FBType.Brml3) ||
                (blockType >= FBType.Usr401 && blockType <= FBType.Usr404))
            {
                foreach (IFBConnector inputConnector in block.InputConnectors)
                {
                    InputConnector input = (InputConnector)inputConnector;
                    ushort isInverted = reader.ReadUInt16();
                    // Only a value of 1 sets the flag; any other value leaves the connector as the
                    // provider created it.
                    if (isInverted == 1)
                    {
                        input.IsInverted = true;
                    }                    
                }

                foreach (IFBConnector outputConnector in block.OutputConnectors)
                {
                    OutputConnector output = (OutputConnector)outputConnector;
                    ushort isInverted = reader.ReadUInt16();
                    if (isInverted == 1)
                    {
                        output.IsInverted = true;
                    }                    
                }
            }
        }

        public virtual void ReadFunctionBlockSpecificData(BinaryReader reader, IFunctionBlock block)
        {
            
        }

        /// <summary>
        /// Reads an int byte-length prefix and then that many UTF-8 bytes, which is the layout
        /// WriteDataToBuffer produces.
        /// </summary>
        protected string ReadString(BinaryReader reader)
        {
            int length = reader.ReadInt32();
            byte[] data = reader.ReadBytes(length);
            return Encoding.UTF8.GetString(data).ToString();
        }

        /// <summary>
        /// The prefix is the UTF-8 byte count, so "Grüß" writes 6 and then six bytes; ReadString
        /// reads it back.
        /// </summary>
        protected void WriteDataToBuffer(DataBuffer buffer, string str)
        {
            buffer.Add(Encoding.UTF8.GetByteCount(str));
            buffer.Add(Encoding.UTF8.GetBytes(str));
        }

        /// <summary>
        /// Does nothing by default; subclasses with configuration data override this together with
        /// ReadConfigurationData.
        /// </summary>
        protected virtual void WriteConfigurationData(DataBuffer buffer, IRungElementConfiguration rungConfigurationData)
        {
            
        }

        /// <summary>
        /// Returns null when a subclass has no configuration data to read.
        /// </summary>
        public virtual IRungElementConfiguration ReadConfigurationData(IFunctionBlock block, BinaryReader binaryReader)
        {
            return null;
        }

        /// <summary>
        /// Maps a data type to a fixed byte for the file, independent of the enum's own numbering;
        /// any type not listed also gives 0, so it loads back as NoDataType.
        /// </summary>
        protected static byte GetDataTypeSerializableValue(EnumDataTypes dataType)
        {
            switch (dataType)
            {
                case EnumDataTypes.NoDataType:
                    return 0;

                case EnumDataTypes.Word:
                    return 1;

                case EnumDataTypes.Integer:
                    return 2;

                case EnumDataTypes.Double:
                    return 3;

                case EnumDataTypes.Long:
                    return 4;

                case EnumDataTypes.Float:
                    return 5;

                case EnumDataTypes.Bit:
                    return 6;
            }
            return 0;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets/Sets SymbolTable.
        /// </summary>
        protected ISymbolTable SymbolTable
        {
            get { return symbolTable; }
            set { symbolTable = value; }
        }
        #endregion

        /// <summary>
        /// Inverse of GetDataTypeSerializableValue: 5 gives Float, and any byte above 6 gives
        /// NoDataType.
        /// </summary>
        protected static EnumDataTypes GetDataTypeFromSerializableValue(byte dataType)
        {
            switch (dataType)
            {
                case 0 :
                    return EnumDataTypes.NoDataType;

                case 1:
                    return EnumDataTypes.Word;

                case 2:
                    return EnumDataTypes.Integer;

                case 3:
                    return EnumDataTypes.Double;

                case 4:
                    return EnumDataTypes.Long;

                case 5:
                    return EnumDataTypes.Float;

                case 6:
                    return EnumDataTypes.Bit;
            }
            return EnumDataTypes.NoDataType;
        }
    }
}

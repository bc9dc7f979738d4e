/*
 * Base for the block and wire serializers: it writes and reads a position as an X, Y integer pair
 * and an operand as a length-prefixed UTF-8 name, and maps between a symbol's allocation number
 * and that name through the symbol table. Each Write method has a matching Read method that must
 * consume the same fields in the same order. The symbol table comes from the one-argument
 * constructor and is needed by any operand call that handles a non-null operand.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace FBDSerialization
{
    /// <summary>
    /// This class implements methods to Serialize and Deserialize function blocks
    /// </summary>
    abstract public class BlockSerializer
    {
        #region Fields
        private ISymbolTable symbolTable;
        /// <summary>
        /// Subclasses use this to choose which fields to read; WireSerializer reads wire path and
        /// displacement data only when it is at least 161, so the default of 160 skips them.
        /// </summary>
        private int fileVersion = 160;
        #endregion

        #region Constructors
        public BlockSerializer(ISymbolTable symbolTab)
        {
            symbolTable = symbolTab;
        }

        /// <summary>
        /// Leaves the symbol table null, which suits WireSerializer since it calls no operand
        /// methods; WriteOperand with a non-null operand, or ReadOperand with a non-zero length,
        /// would dereference that null table.
        /// </summary>
        public BlockSerializer()
        {

        }
        #endregion

        #region Methods

        protected void WritePoint(DataBuffer dataBuffer, Point point)
        {
            dataBuffer.Add(point.X);
            dataBuffer.Add(point.Y);
        }

        protected Point ReadPoint(BinaryReader binaryReader)
        {
            int xAxis = binaryReader.ReadInt32();
            int yAxis = binaryReader.ReadInt32();
            return new Point(xAxis, yAxis);
        }

        /// <summary>
        /// A null operand writes a zero length and no name bytes. ReadOperand always reads
        /// a length field first.
        /// </summary>
        protected void WriteOperand(DataBuffer buffer, OperandStruct operand)
        {
            if (operand == null)
            {
                buffer.Add(0);
                return;   
            }
            ISymbol symbol = symbolTable.Find(operand.AllocationNumber);
            string operandName = string.Empty;
            if (symbol != null)
            {
                operandName = symbol.GetLanguageIndependentAllocationNumber();
                // A name of two or more characters starting with "U" is dropped, as is an empty
                // one, and the tag name is written instead; a single "U" is kept.
                if (operandName.Length > 1)
                {
                    if (operandName.Substring(0, 1).Equals("U"))
                    {
                        operandName = string.Empty;
                    }
                }

                if (String.IsNullOrEmpty(operandName))
                {
                    operandName = symbol.GetLanguageIndependentTagName();
                }
            }
            // The prefix is the UTF-8 byte count, not the character count, so "é" writes 2 and
            // then two bytes; when no symbol is found the name stays empty and only a 0 is
            // written, which ReadOperand reads back as an empty operand.
            buffer.Add(Encoding.UTF8.GetByteCount(operandName));
            buffer.Add(Encoding.UTF8.GetBytes(operandName));           
        }

        protected virtual OperandStruct ReadOperand(BinaryReader binaryReader)
        {
            int symbolLength = binaryReader.ReadInt32();
            if (symbolLength == 0)
            {
                return new OperandStruct();
            }

            string symbolName = ReadString(binaryReader, symbolLength);
            return SerializationUtility.AddNewDeviceAddressToSymbolTable(symbolTable, symbolName);
         
        }

        protected static OperandStruct CreateOperandStruct(ISymbol symbol)
        {
            OperandStruct operand = new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
            return operand;
        }

        protected string ReadString(BinaryReader reader, int length)
        {
            return Encoding.UTF8.GetString(reader.ReadBytes(length));
        }
        #endregion

        #region FileVersion
        /// <summary>
        /// Gets/Sets the FileVersion
        /// </summary>
        public int FileVersion
        {
            get { return fileVersion; }
            set { fileVersion = value; }
        }
        #endregion
    }
}

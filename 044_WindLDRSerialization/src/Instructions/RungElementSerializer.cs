/*
 * Base serializer for rung elements, plus the shared helpers its subclasses combine into each
 * element's binary layout. Subclasses override Read and Write. Write emits the coil type itself,
 * while Read receives a coil type the caller has already taken from the stream. Points are two
 * unsigned 16-bit coordinates. Operands and communication items are a 32-bit byte length followed
 * by that many bytes, with 0 meaning empty, and data types are one byte. Operand text read from
 * the stream becomes a symbol in the shared table, created and added when missing, and each symbol
 * returned is marked used.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions
{
    public class RungElementSerializer
    {
        public RungElementSerializer(ISymbolTable symbolTable, int ladderFileVersion)
        {
            this.symbolTable       = symbolTable;
            this.ladderFileVersion = ladderFileVersion;
        }

        /// <summary>
        /// Leaves the symbol table null and the version 0. ReadOperand and WriteOperand dereference
        /// the table.
        /// </summary>
        public RungElementSerializer()
        {
        }

        public virtual bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            // By default nothing is written, yet success is reported.
            return true;
        }

        public virtual IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            // Returns no element unless a subclass overrides Read.
            return null;
        }

        public virtual IRungElementConfiguration ReadConfigurationData(int coilType, BinaryReader binaryReader)
        {
            return null;
        }

        /// <summary>
        /// Reads the point and returns a Point object read from the supplied reader.
        /// </summary>
        /// <param name="binaryReader">Reader from where to read the Point</param>
        /// <returns> Point object read from the reader </returns>
        protected virtual Point ReadPoint(BinaryReader binaryReader)
        {
            // Take care not to serailize or deserialize the negative values. The following code will fail if we attempt using signed attributes.
            ushort startX = binaryReader.ReadUInt16();
            // Both coordinates fall in 0..65535. A value written from a negative int comes back
            // positive, because WritePoint casts to ushort.
            int    startY = binaryReader.ReadUInt16();
            return new Point(startX, startY);
        }

        /// <summary>
        /// Reads all the operands belonging to the supplied rung element from the supplied reader
        /// </summary>
        /// <param name="binaryReader">Reader to read operands from</param>
        /// <param name="rungElement">Rung which will get the operands</param>
        protected virtual void ReadAllOperands(BinaryReader binaryReader, IRungElement rungElement)
        {
            // This is the count prefix written by WriteAllOperands. A count of zero or less reads
            // no operands.
            int count       = binaryReader.ReadInt32();
            int operCounter = 0;
            for (int operandCount = 0; operandCount < count; operandCount++)
            {
                rungElement.SetOperand(operCounter++, ReadOperand(binaryReader));
            }
        }

        /// <summary>
        /// Returns an operand struct read from the supplied reader
        /// </summary>
        /// <param name="binaryReader">Reader to read operand from</param>
        /// <returns> Filled opearnd struct object </returns>
        protected virtual OperandStruct ReadOperand(BinaryReader binaryReader)
        {
            var dataLength = binaryReader.ReadInt32();
            // Zero length means an empty operand slot, and no text follows.
            if (dataLength == 0) return new OperandStruct();

            var operand = ReadString(binaryReader, dataLength);
            return CreateOperandStruct(ValidateAndAddSymbol(operand, symbolTable));
        }

        protected static EnumDataTypes GetDataTypeFromSerializableValue(byte dataType)
        {
            // Codes 0 to 6 mirror GetDataTypeSerializableValue. Any other byte falls back to
            // NoDataType rather than failing.
            switch (dataType)
            {
                case 0:
                    return EnumDataTypes.NoDataType;
                case 1:
                    return EnumDataTypes.AnyNumber;
                case 2:
                    return EnumDataTypes.Float;
                case 3:
                    return EnumDataTypes.Double;
                case 4:
                    return EnumDataTypes.Word;
                case 5:
                    return EnumDataTypes.String;
                case 6:
                    return EnumDataTypes.Input1;
            }

            return EnumDataTypes.NoDataType;
        }

        /// <summary>
        ///     Either a numeric operand or a special operand like R,X,Y
        ///     If it is a numeric it is treated as constant. Special operands are wrapped as symbols and queried
        ///     whether it is already defined else added.
        /// </summary>
        protected ISymbol ValidateAndAddSymbol(string operand, ISymbolTable symbolTable)
        {
            ISymbol symbol = null;

            // Decimal numbers and WindLDR hex literals both count as constants.
            var isNumericValue = GlobalFunctions.IsNumericValue(operand) || GlobalFunctions.IsWindLDRHexString(operand);

            var isValidAllocationNumber = GlobalFunctions.IsValidAllocationNumber(operand);

            // Text that is neither a number nor an allocation number gets a second chance with its
            // decimal separator normalized. For example, under a culture whose separator is ",",
            // "1,5" becomes "1.5" and then tests numeric. The replaced text is what the later
            // lookups use, even when it is still not numeric.
            if (!isNumericValue && !isValidAllocationNumber)
            {
                var nonDefaultCommaDecimalSeperator = ",";

                var currentCultureinfoDecimalSeperator       = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                var invariantInfoNumberDecimalSeparatorValue = NumberFormatInfo.InvariantInfo.NumberDecimalSeparator;

                // The current culture's separator is tried first. A comma is tried only when that
                // separator is absent.
                if (operand.Contains(currentCultureinfoDecimalSeperator))
                {
                    operand        = operand.Replace(currentCultureinfoDecimalSeperator, invariantInfoNumberDecimalSeparatorValue);
                    isNumericValue = GlobalFunctions.IsNumericValue(operand);
                }
                else if (operand.Contains(nonDefaultCommaDecimalSeperator))
                {
                    operand        = operand.Replace(nonDefaultCommaDecimalSeperator, invariantInfoNumberDecimalSeparatorValue);
                    isNumericValue = GlobalFunctions.IsNumericValue(operand);
                }
            }

            if (isNumericValue)
            {
                // Numeric value or integer value
                // Literal value are not referenced anywhere. Therefore conveniently use the non language spcific address only
                symbol = symbolTable.Find(operand, EnumOperandFieldType.ConstantValue, false);
                // Constants are found by their text and field type, so one table entry serves
                // every occurrence.
                if (symbol == null)
                {
                    symbol = new Symbol(operand, string.Empty, operand, true);
                    symbol.SetSymbolType(EnumOperandFieldType.ConstantValue);
                    symbolTable.Add(symbol);
                }
            }
            else
            {
                if (isValidAllocationNumber)
                {
                    // Special operand
                    operand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand);
                    operand = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand);
                    symbol  = symbolTable.Find(operand, EnumOperandFieldType.AllocationNumberType, false);
                }
                else
                {
                    // Anything else is looked up as a tag name.
                    symbol = symbolTable.GetSymbolFromTagName(operand);
                }

                // A missing symbol, whether an address or a tag name, is created with
                // AllocationNumberType and added.
                if (symbol == null)
                {
                    symbol = new Symbol(operand, string.Empty, operand, true);
                    symbol.SetSymbolType(EnumOperandFieldType.AllocationNumberType);
                    symbolTable.Add(symbol);
                }
            }

            // Each returned symbol is marked used, including ones that already existed.
            symbol.SetIsUsed(true);
            return symbol;
        }

        protected static OperandStruct CreateOperandStruct(ISymbol symbol)
        {
            // The operand keeps only the symbol's field type and allocation number, not the symbol
            // itself.
            return new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
        }

        protected string ReadString(BinaryReader reader, int length)
        {
            return LadderSerialiser.ReadString(reader, length);
        }

        protected void ReadCommunicationData(BinaryReader binaryReader, IRungElement rungElement)
        {
            // Uses the same length-prefixed layout as WriteCommunicationData, and item i goes to
            // communication index i.
            int count       = binaryReader.ReadInt32();
            int operCounter = 0;

            for (int operandCount = 0; operandCount < count; operandCount++)
            {
                // operCounter holds each item's byte length here.
                operCounter = binaryReader.ReadInt32();
                var data = ReadString(binaryReader, operCounter);
                rungElement.SetCommunicationData(operandCount, data);
            }
        }

        protected IRungElement GetNewRungElement(int coilType)
        {
            // The element starts at (0,0). Each Read shown then overwrites its positions from the
            // stream.
            return Rung.NewRungElementFromCoilType(coilType, new Point(0, 0), symbolTable);
        }

        protected static byte GetDataTypeSerializableValue(EnumDataTypes dataType)
        {
            switch (dataType)
            {
                // Unlisted values write 0, so they read back as NoDataType.
                default:
                case EnumDataTypes.NoDataType:
                    return 0;
                case EnumDataTypes.AnyNumber:
                    return 1;
                case EnumDataTypes.Float:
                    return 2;
                case EnumDataTypes.Double:
                    return 3;
                case EnumDataTypes.Word:
                    return 4;
                case EnumDataTypes.String:
                    return 5;
                case EnumDataTypes.Input1:
                    return 6;
            }
        }

        protected void WritePoint(DataBuffer dataBuffer, Point point)
        {
            // Take care not to serailize or deserialize the negative values. 
            // The following code will fail if we attempt using signed attributes.
            dataBuffer.Add((ushort)point.X);
            // The cast keeps the low 16 bits, so -1 is written as 65535 and reads back as 65535.
            dataBuffer.Add((ushort)point.Y);
        }

        protected virtual void WriteAllOperands(DataBuffer buffer, IRungElement rungElement)
        {
            var count = rungElement.GetNoOfOperands();
            buffer.Add(count);
            for (int operandIndex = 0; operandIndex < count; operandIndex++)
            {
                WriteOperand(buffer, rungElement, operandIndex);
            }
        }

        protected void WriteOperand(DataBuffer buffer, IRungElement rungElement, int operandIndex)
        {
            if (rungElement == null) return;

            // The operand's allocation number is the key back into the symbol table.
            var symbol         = symbolTable.Find(rungElement.GetOperand(operandIndex).AllocationNumber);
            var operandsString = string.Empty;
            if (symbol != null)
            {
                operandsString = symbol.GetLanguageIndependentAllocationNumber();
                // A language-independent address of two or more characters starting with "U" is
                // dropped in favour of the tag name. A lone "U" is kept.
                if (operandsString.Length > 1 && operandsString.Substring(0, 1).Equals("U"))
                {
                    operandsString = string.Empty;
                }

                if (string.IsNullOrEmpty(operandsString))
                {
                    operandsString = symbol.GetLanguageIndependentTagName();
                }
            }
            else
            {
                // Without a symbol, the stored allocation number text is written as is.
                operandsString = rungElement.GetOperand(operandIndex).AllocationNumber;
            }

            // The length prefix is the UTF-8 byte count, not the character count. For example, "é"
            // is one character but is prefixed with 2.
            buffer.Add(Encoding.UTF8.GetByteCount(operandsString));
            buffer.Add(Encoding.UTF8.GetBytes(operandsString));
        }

        protected virtual void WriteCommunicationData(DataBuffer buffer, IRungElement rungElement)
        {
            var count = rungElement.GetCommunicationDataItemsInContainer();
            buffer.Add(count);
            for (int operandIndex = 0; operandIndex < count; operandIndex++)
            {
                // A null item is written as a zero-length entry.
                if (rungElement.GetCommunicationData(operandIndex) != null)
                {
                    buffer.Add(Encoding.UTF8.GetByteCount(rungElement.GetCommunicationData(operandIndex)));
                    buffer.Add(Encoding.UTF8.GetBytes(rungElement.GetCommunicationData(operandIndex)));
                }
                else
                {
                    buffer.Add(Encoding.UTF8.GetByteCount(string.Empty));
                    buffer.Add(Encoding.UTF8.GetBytes(string.Empty));
                }
            }
        }

        /// <summary>
        /// Writes nothing by default.
        /// </summary>
        protected virtual void WriteConfigurationData(DataBuffer buffer, IRungElementConfiguration rungConfigurationData)
        {
        }

        protected ISymbolTable SymbolTable
        {
            get { return symbolTable; }
            set { symbolTable = value; }
        }

        /// <summary>
        /// The ladder file version of the stream. Subclasses branch on it to read older layouts.
        /// </summary>
        protected int LadderFileVersion
        {
            get { return ladderFileVersion; }
            set { ladderFileVersion = value; }
        }

        
        private ISymbolTable symbolTable;
        private int          ladderFileVersion;
    }
}

/*
 * Serializes the operand list, data type and repeat flags of a logging block, which is read back
 * as FBDLOG when its type is DLOG and as FBDTRACE otherwise. The writer emits the operand count,
 * then each operand as length-prefixed UTF-8 text resolved through the symbol table, then a
 * data-type byte and a repeat-flag byte; the reader consumes them in that order. Operand 1 is read
 * back as the folder name. Operands past index 3 that are not constants carry an extra data-type
 * string, and operand 4 holding "0" ends the list on both sides.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using System;
using System.IO;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using System.Text;

namespace FBDSerialization.SpecialFunctionBlocks
{
    internal class SerializerLogging : FunctionBlockSerializer
    {
        /// <summary>
        /// Initializes an instance of the <see cref="SerializerLogging"/> class.
        /// </summary>
        /// <param name="symbolTable">The symbol table.</param>
        public SerializerLogging(ISymbolTable symbolTable)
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
            // Bitmask of repeat flags written after the data type; operand i sets bit i - 1, so
            // the single byte covers operands 1 to 8 and any higher bit is lost in the byte cast.
            byte noOfOperands = 0;
            int noOfOperandsCount = block.GetNoOfOperands();
            // The count goes out first as an Int32 so the reader knows how many operand entries to
            // expect, even though the loop below may break early at operand 4.
            buffer.Add(noOfOperandsCount);

            OperandStruct operand;
            string operandSettingType;
            for (int i = 0; i < noOfOperandsCount; i++)
            {
	            operand = block.GetOperand(i);
                operandSettingType = block.GetOperandFieldType(i).ToString();
                // Operand 4 equal to "0" is written as its bare text and ends the loop, so no
                // later operands and no repeat flag for operand 4 are written; the reader breaks
                // at the same index.
                if (i == 4 && operand.AllocationNumber.Equals("0"))
                {
		            buffer.Add(Encoding.UTF8.GetByteCount(operand.AllocationNumber));
                    buffer.Add(Encoding.UTF8.GetBytes(operand.AllocationNumber));
                    break;
                }
                else if (i > 3)
                {
		            // Past index 3, constants are written as plain text in the else branch, while
		            // every other operand also records its data type so the reader can rebuild an
		            // OperandSetting.
		            if (operand.EnumOperandFieldType != EnumOperandFieldType.CONSTANT_LABEL
				        && operand.EnumOperandFieldType != EnumOperandFieldType.ConstantType)
		            {
	                    // An empty allocation writes nothing at all for this operand; only the
	                    // local setting type changes to EmptyField.
	                    if (operand.AllocationNumber == "")
                            operandSettingType = EnumOperandSettingDataType.EmptyField.ToString();
                        else
                        {
                            // The operand must be an OperandSetting here, otherwise this cast
                            // throws InvalidCastException.
                            operandSettingType = ((OperandSetting)operand).OperandDataType.ToString();
                            // A symbol found in the table is written by its language-independent
                            // allocation number; if that is longer than one character and starts
                            // with "U", or is empty, the tag name is written instead. Without a
                            // symbol the raw allocation text is written.
                            ISymbol symbol = SymbolTable.Find(operand.AllocationNumber);
                            string allocation = string.Empty;
                            if (symbol != null)
                            {
                                allocation = symbol.GetLanguageIndependentAllocationNumber();
                                if (allocation.Length > 1 && allocation.Substring(0, 1).Equals("U"))
                                    allocation = string.Empty;

                                if (string.IsNullOrEmpty(allocation))
                                    allocation = symbol.GetLanguageIndependentTagName();
                            }
                            else
                                allocation = operand.AllocationNumber;

                            buffer.Add(Encoding.UTF8.GetByteCount(allocation));
                            buffer.Add(Encoding.UTF8.GetBytes(allocation));
                            // The data-type name follows the allocation as a second
                            // length-prefixed string.
                            buffer.Add(Encoding.UTF8.GetByteCount(operandSettingType));
                            buffer.Add(Encoding.UTF8.GetBytes(operandSettingType));
                        }
                    }
		            else
		            {
			            string allocation = string.Empty;
			            // Variable labels are written verbatim, with no symbol lookup; other
			            // constants use the same allocation-or-tag-name resolution as above.
			            if (operand.EnumOperandFieldType == EnumOperandFieldType.VARIABLE_LABEL)
				            allocation = operand.AllocationNumber;
			            else
			            {
	                        ISymbol symbol = SymbolTable.Find(operand.AllocationNumber);
                            if (symbol != null)
                            {
                                allocation = symbol.GetLanguageIndependentAllocationNumber();
                                if (allocation.Length > 1 && allocation.Substring(0, 1).Equals("U"))
                                    allocation = string.Empty;

                                if (string.IsNullOrEmpty(allocation))
                                    allocation = symbol.GetLanguageIndependentTagName();
                            }
                            else
                                allocation = operand.AllocationNumber;
			            }

                        buffer.Add(Encoding.UTF8.GetByteCount(allocation));
                        buffer.Add(Encoding.UTF8.GetBytes(allocation));
		            }
                }
                else
                {
                    string allocation = string.Empty;
                    // Operands 0 to 3 follow the same label and symbol resolution as the constants
                    // past index 3, with no data-type string.
                    if (operand.EnumOperandFieldType == EnumOperandFieldType.VARIABLE_LABEL)
                        allocation = operand.AllocationNumber;
                    else
                    {
                        ISymbol symbol = SymbolTable.Find(operand.AllocationNumber);
                        if (symbol != null)
                        {
                            allocation = symbol.GetLanguageIndependentAllocationNumber();
                            if (allocation.Length > 1 && allocation.Substring(0, 1).Equals("U"))
                                allocation = string.Empty;
                            if (string.IsNullOrEmpty(allocation))
                                allocation = symbol.GetLanguageIndependentTagName();
                        }
                        else
                            allocation = operand.AllocationNumber;
                    }
                    buffer.Add(Encoding.UTF8.GetByteCount(allocation));
                    buffer.Add(Encoding.UTF8.GetBytes(allocation));
                }

                // For i = 0 the shift count -1 is masked to 31, and 1 << 31 cast to byte is 0, so
                // operand 0 never sets a bit. Example: repeat flags on operands 1 and 3 give bits
                // 0 and 2, the byte 5.
                if (block.GetRepeatFlag(i))
                    noOfOperands |= (byte)(1 << (i-1));
            }

            // Data type then flag byte close the record; the reader takes them after its operand
            // loop in this same order.
            buffer.Add(GetDataTypeSerializableValue(block.DataType));
            buffer.Add(noOfOperands);
        }

        /// <summary>
        /// Reads the specific function block data.
        /// </summary>
        /// <param name="binaryReader">The binary reader.</param>
        /// <param name="block">The function block to be populated.</param>
        public override void ReadFunctionBlockSpecificData(BinaryReader binaryReader, IFunctionBlock block)
        {
            // Operand entry count written by the writer; the loop may still stop early at operand
            // 4.
            int ioOperands = binaryReader.ReadInt32();
            int strLen = 0;
            string operandSetting = string.Empty;

            OperandStruct op = null;
            FBDLOG fblog = null;
            FBDTRACE fbtrace = null;

            // Any block type other than DLOG is cast to FBDTRACE, which throws if the block is
            // neither type.
            if (block.FunctionBlockType == FBType.DLOG)
                fblog = (FBDLOG)block;
            else
                fbtrace = (FBDTRACE)block;

            for (int i = 0; i < ioOperands; i++)
            {
	            // Operand 1 is a length-prefixed string stored as a variable label and also copied
	            // into the block's FolderName; a zero length gives an empty name without reading
	            // any bytes.
	            if (i == 1)
	            {
		            int loggingStrLength = binaryReader.ReadInt32();
		            string loggingFileName = (loggingStrLength == 0) ? string.Empty : ReadString(binaryReader, loggingStrLength);
		            op = new OperandStruct(EnumOperandFieldType.VARIABLE_LABEL, false, loggingFileName);
                    if (fblog != null)
                        fblog.FolderName = op.AllocationNumber;
                    else
                        fbtrace.FolderName = op.AllocationNumber;
	            }
	            else
	            {
		            op = this.ReadOperand(binaryReader);
                }

                // Mirrors the writer: operand 4 equal to "0" is stored and reading stops, leaving
                // the data-type and flag bytes next in the stream.
                if (i == 4 && op.AllocationNumber.Equals("0"))
                {
                    block.SetOperand(i, op);
                    break;
                }
                else if (i > 3)
                {
                    if (op.EnumOperandFieldType != EnumOperandFieldType.ConstantType &&
                        op.EnumOperandFieldType != EnumOperandFieldType.CONSTANT_LABEL)
                    {
                        // An allocation of two or more characters is taken to be followed by a
                        // data-type string; the operand becomes a DEVICE OperandSetting with that
                        // logging data type and RepeatFlag true. Shorter allocations are stored as
                        // read.
                        if (op.AllocationNumber.Length >= 2)
                        {
                            strLen = binaryReader.ReadInt32();
                            operandSetting = (strLen == 0) ? string.Empty : ReadString(binaryReader, strLen);
                            OperandSetting operandSettingTemp = new OperandSetting();
                            operandSettingTemp.AllocationNumber = op.AllocationNumber;
                            operandSettingTemp.EnumOperandFieldType = EnumOperandFieldType.DEVICE;
                            operandSettingTemp.OperandDataType = GlobalFunctions.GetLoggingDataType(operandSetting);
                            operandSettingTemp.RepeatFlag = true;
                            block.SetOperand(i, operandSettingTemp);
                        }
                        else
                            block.SetOperand(i, op);
                    }
                    else
                        block.SetOperand(i, op);
                }
                else
	                block.SetOperand(i, op);
            }

            // The data-type byte follows the operands, matching the writer's order.
            if (fblog != null)
                fblog.DataType = FunctionBlockSerializer.GetDataTypeFromSerializableValue(binaryReader.ReadByte());
            else
                fbtrace.DataType = FunctionBlockSerializer.GetDataTypeFromSerializableValue(binaryReader.ReadByte());

	        byte noOfOperands = binaryReader.ReadByte();
            int operandCount = (fblog != null) ? fblog.GetNoOfOperands() : fbtrace.GetNoOfOperands();
	        // Bit i of the flag byte sets operand i + 1, the inverse of the writer's bit i - 1 for
	        // operand i. Example: byte 5 sets operands 1 and 3 true and all others false. The loop
	        // count comes from the block, not from the stream.
	        for (int i = 0; i < operandCount; i++)
	        {
		        bool repeatFlag = ((noOfOperands & (1 << i)) != 0);
		        if (fblog != null)
                    fblog.SetRepeatFlag(i + 1, repeatFlag);
                else
                    fbtrace.SetRepeatFlag(i + 1, repeatFlag);
	        }
        }
    }
}

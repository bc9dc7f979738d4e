/*
 * Converts a data-logging rung element to and from the ladder binary stream. Write lays out the
 * coil type, the start and end points, a version integer, an operand count, the operands, then a
 * data-type byte and a repeat-flag byte. Read consumes the same fields in the same order after the
 * caller has already read the coil type. Operand names are resolved through the shared SymbolTable
 * into language-independent allocation numbers or tag names. Both directions stop at the operand
 * at index 4 when its allocation number is "0", so the operands after it are neither written nor
 * read.
 */
using System;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Serialization.Instructions;
using WindLDR.Serialization.Instructions.AdvancedInstructions;
using WindLDR.Globals.Structures;

namespace Serialization.Instructions.AdvancedInstructions.Logging
{
    public class DataLogInstructionSerializer : AdvancedInstructionSerializer
    {
        public DataLogInstructionSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
            this.SymbolTable = symbolTable;
            this.LadderFileVersion = ladderFileVersion;
        }

        /// <summary>
        /// Reads fields in the order Write produces them: one point per input position, the end
        /// point, an integer that is read and not used, the operands, the data type and the repeat
        /// flags.
        /// </summary>
        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = this.GetNewRungElement(coilType);
            for (int i = 0; i < rungElement.GetNoOfInputPositions(); i++)
            {
                rungElement.SetStartPosition(i, ReadPoint(binaryReader));
            }
            rungElement.EndPosition = ReadPoint(binaryReader);                       

            // Write puts the constant 1 here; its value does not change how the rest of the record
            // is read.
            int loggingmode = binaryReader.ReadInt32();//reading rung element's version for future usage..
            #region Adding Wndr Box's Information to Structure

            ReadAllOperandWithDataType(binaryReader, rungElement);
            #endregion
            // Decoded through GetDataTypeFromSerializableValue, the inverse of the encoding Write
            // uses for this byte.
            rungElement.DataType = GetDataTypeFromSerializableValue(binaryReader.ReadByte());
            #region Setting the repeat flags
            byte repeatFlags = binaryReader.ReadByte();

            for (int i = 0; i < rungElement.GetNoOfOperands(); ++i)
            {
                // Bit i of the byte belongs to operand number i + 1, matching Write, which stores
                // operand i at bit i - 1. Example: repeatFlags 0x05 has bits 0 and 2 set, so
                // operands 1 and 3 are marked repeat and operands 2, 4 and onward are cleared.
                bool isRepeat = (repeatFlags & (1 << i)) != 0;
                rungElement.SetRepeatFlag(i + 1, isRepeat);
            }
            #endregion
            return rungElement;
        }

        /// <summary>
        /// Writes the layout that Read expects; the coil type goes first here because Read receives
        /// it as a parameter. It returns true whenever it finishes, and failures surface as
        /// exceptions.
        /// </summary>
        public override bool Write(IRungElement rungElement, DataBuffer buffer)
        {
            int coilType = 0;
            // Written as the integer that Read reads and then ignores.
            int ladderFileVersion = 1;
            byte repeatFlags = 0;

            coilType = rungElement.GetCoilType();
            string dataType;
            
            buffer.Add(coilType);

            for (int i = 0; i < rungElement.GetNoOfInputPositions(); i++)
            {
                WritePoint(buffer, rungElement.GetStartPosition(i));
            }
            WritePoint(buffer, rungElement.EndPosition);

            buffer.Add(ladderFileVersion);
           
            int noOfOperands = rungElement.GetNoOfOperands();
            buffer.Add(noOfOperands);

            OperandStruct operand;
            for (int i = 0; i < noOfOperands; i++)
            {               
                operand = rungElement.GetOperand(i);
                dataType = rungElement.GetOperandFieldType(i).ToString();

                // When the operand at index 4 holds "0", only its name is written and the loop
                // ends, so no later operands and no repeat bits for them are written;
                // ReadAllOperandWithDataType stops at the same index.
                if (i == 4)
                {
                    if (operand.AllocationNumber.Equals("0"))
                    {
                        buffer.Add(System.Text.Encoding.UTF8.GetByteCount(operand.AllocationNumber));
                        buffer.Add(System.Text.Encoding.UTF8.GetBytes(operand.AllocationNumber));
                        break;
                    }
                }
                
                // Operands past index 4 that are neither constants nor double words are written as
                // a name followed by a data-type name; Read turns that second string into the
                // logging data type of a word operand.
                if (i > 4 && operand.EnumOperandFieldType != EnumOperandFieldType.CONSTANT_OPERAND && operand.EnumOperandFieldType != EnumOperandFieldType.DOUBLE_WORD_OPERAND)
                {
                    // An empty allocation number writes an empty name and the NONE data type, so
                    // the reader finds the fields it expects.
                    if (operand.AllocationNumber == "")
                    {
                        dataType = EnumOperandSettingDataType.NONE.ToString();
                        buffer.Add(System.Text.Encoding.UTF8.GetByteCount(string.Empty));
                        buffer.Add(System.Text.Encoding.UTF8.GetBytes(string.Empty));
                        buffer.Add(System.Text.Encoding.UTF8.GetByteCount(dataType));
                        buffer.Add(System.Text.Encoding.UTF8.GetBytes(dataType));
                    }
                    else
                    {
                        // The cast expects an OperandSetting, the type ReadAllOperandWithDataType
                        // builds for operands in this branch.
                        dataType = ((OperandSetting)(operand)).OperandDataType.ToString();
                        ISymbol symbol = SymbolTable.Find(operand.AllocationNumber);
                        string languageIndependentAllNo = string.Empty;
                        // A resolved allocation number longer than one character that starts with
                        // "U" is dropped, as is an empty one, and the symbol's tag name is used
                        // instead; for example "U10" gives way to the tag name, while a bare "U"
                        // is kept. An operand with no matching symbol keeps its own allocation
                        // number.
                        if (symbol != null)
                        {
                            languageIndependentAllNo = symbol.GetLanguageIndependentAllocationNumber();

                            if ((languageIndependentAllNo.Length > 1) && (languageIndependentAllNo.Substring(0, 1).Equals("U")))
                            {
                                languageIndependentAllNo = string.Empty;
                            }
                            if (string.IsNullOrEmpty(languageIndependentAllNo))
                            {
                                languageIndependentAllNo = symbol.GetLanguageIndependentTagName();
                            }
                        }
                        else
                        {
                            languageIndependentAllNo = operand.AllocationNumber;
                        }

                        // Each string is written as its UTF-8 byte count followed by its bytes, so
                        // multi-byte characters are counted by byte, not by character.
                        buffer.Add(System.Text.Encoding.UTF8.GetByteCount(languageIndependentAllNo));
                        buffer.Add(System.Text.Encoding.UTF8.GetBytes(languageIndependentAllNo));
                        buffer.Add(System.Text.Encoding.UTF8.GetByteCount(dataType));
                        buffer.Add(System.Text.Encoding.UTF8.GetBytes(dataType));
                    }
                }
                else
                {
                    string languageIndependentAllNo = string.Empty;

                    // Target devices skip the symbol table and keep their allocation number
                    // unchanged; Read rebuilds the operand at index 1 as a target device from a
                    // length-prefixed string of this form.
                    if (operand.EnumOperandFieldType == EnumOperandFieldType.TARGET_DEVICE)
                    {
                        languageIndependentAllNo = operand.AllocationNumber;
                    }
                    else
                    {
                        // Same resolution as above: the allocation number, falling back to the tag
                        // name for "U"-prefixed or empty numbers, or the raw allocation number
                        // when no symbol matches.
                        ISymbol symbol = SymbolTable.Find(operand.AllocationNumber);
                        if (symbol != null)
                        {
                            languageIndependentAllNo = symbol.GetLanguageIndependentAllocationNumber();

                            if ((languageIndependentAllNo.Length > 1) && (languageIndependentAllNo.Substring(0, 1).Equals("U")))
                            {
                                languageIndependentAllNo = string.Empty;
                            }
                            if (string.IsNullOrEmpty(languageIndependentAllNo))
                            {

                                languageIndependentAllNo = symbol.GetLanguageIndependentTagName();
                            }
                        }
                        else
                        {
                            languageIndependentAllNo = operand.AllocationNumber;
                        }
                    }
                                        
                    buffer.Add(System.Text.Encoding.UTF8.GetByteCount(languageIndependentAllNo));
                    buffer.Add(System.Text.Encoding.UTF8.GetBytes(languageIndependentAllNo));                                    }

                // Operand i sets bit i - 1, so operand 1 lands in bit 0 and operand 8 in bit 7,
                // the last bit the byte can hold.
                if (rungElement.GetRepeatFlag(i))
                {
                    repeatFlags = (byte)(repeatFlags | (1 << (i - 1)));
                }

             }

            // The data type and the repeat flags close the record, in the order Read takes them.
            buffer.Add(GetDataTypeSerializableValue(rungElement.DataType));
            buffer.Add(repeatFlags);

            return true;
        }  


        /// <summary>
        /// Writes the operand count and then calls WriteOperand for each index.
        /// </summary>
        protected override void WriteAllOperands(DataBuffer buffer, IRungElement rungElement)
        {
            int noOfOperands = rungElement.GetNoOfOperands();

            buffer.Add(noOfOperands);

            for (int operandIndex = 0; operandIndex < noOfOperands; operandIndex++)            
            {
                WriteOperand(buffer, rungElement,operandIndex);
            }
        }

        /// <summary>
        /// Walks the element's operands and writes, for every one, its resolved name and then the
        /// name of its operand field type, both as UTF-8 byte count plus bytes; names resolve
        /// through the symbol table in the same way as in Write.
        /// </summary>
        protected void WriteOperand(DataBuffer buffer,IRungElement rungElement,int operandIndex)
        {
          
            {
                OperandStruct operand;
                for (int i = 0; i < rungElement.GetNoOfOperands(); i++)
                {
                    operand = rungElement.GetOperand(i);
                    ISymbol symbol = SymbolTable.Find(rungElement.GetOperand(i).AllocationNumber);
                    string languageIndependentAllNo = string.Empty;
                    if (symbol != null)
                    {
                        languageIndependentAllNo = symbol.GetLanguageIndependentAllocationNumber();


                        if ((languageIndependentAllNo.Length > 1) && (languageIndependentAllNo.Substring(0, 1).Equals("U")))
                        {
                            languageIndependentAllNo = string.Empty;
                        }
                        if (string.IsNullOrEmpty(languageIndependentAllNo))
                        {
                            languageIndependentAllNo = symbol.GetLanguageIndependentTagName();
                        }
                    }
                    else
                    {
                        languageIndependentAllNo = operand.AllocationNumber;
                    }


                    string dataType = rungElement.GetOperandFieldType(i).ToString();
                    buffer.Add(System.Text.Encoding.UTF8.GetByteCount(languageIndependentAllNo));
                    buffer.Add(System.Text.Encoding.UTF8.GetBytes(languageIndependentAllNo));

                    buffer.Add(System.Text.Encoding.UTF8.GetByteCount(dataType));
                    buffer.Add(System.Text.Encoding.UTF8.GetBytes(dataType));
                }
            }
        }

        /// <summary>
        /// Reads the operand count and then the operands one by one, choosing the reading rule by
        /// index: index 1 is a bare length-prefixed string turned into a target device, index 4
        /// holding "0" ends the read early, and later non-constant, non-double-word operands carry
        /// an extra string.
        /// </summary>
        protected virtual void ReadAllOperandWithDataType(BinaryReader binaryReader, IRungElement rungElement)
        {
            int noOfOperand = binaryReader.ReadInt32();
            OperandStruct operand;
            int count = 0;

            string dataType = string.Empty;
            string languageIndependentAllNo = string.Empty;

            for (int i = 0; i < noOfOperand; i++)
            {
                if (i == 1)
                {
                    int languageIndependentAllocationNumberLength = binaryReader.ReadInt32();
                    // A zero length yields an empty string without calling ReadString.
                    string languageIndependentAllocationNumber = (languageIndependentAllocationNumberLength == 0) ? string.Empty : ReadString(binaryReader, languageIndependentAllocationNumberLength);//Reading variable no./I/O device
                    operand = new OperandStruct(EnumOperandFieldType.TARGET_DEVICE, false, languageIndependentAllocationNumber);
                }
                else
                {
                    operand = ReadOperand(binaryReader);
                }

                // DataLog
                // Trigger Bit is No-Entry, then read only -No. of data points
                if (i == 4)
                {
                    // Stopping here mirrors Write, which writes nothing after this operand, so the
                    // stream is left at the data-type byte.
                    if (operand.AllocationNumber.Equals("0"))
                    {
                        rungElement.SetOperand(i, operand);
                        break;
                    }
                }

                if (i > 4 && operand.EnumOperandFieldType != EnumOperandFieldType.CONSTANT_OPERAND && operand.EnumOperandFieldType != EnumOperandFieldType.DOUBLE_WORD_OPERAND)
                { 
                    // The second string names the logging data type; the operand is rebuilt as a
                    // word operand with that type and its repeat flag set, keeping the allocation
                    // number read before it.
                    count = binaryReader.ReadInt32();
                    languageIndependentAllNo = (count == 0) ? string.Empty : ReadString(binaryReader, count);

                    OperandSetting newOperand = new OperandSetting();
                    newOperand.AllocationNumber = operand.AllocationNumber;
                    newOperand.EnumOperandFieldType = EnumOperandFieldType.WORD_OPERAND;

                    newOperand.OperandDataType = WindLDR.Globals.Functions.GlobalFunctions.GetLoggingDataType(languageIndependentAllNo);
                    newOperand.RepeatFlag = true;
                    rungElement.SetOperand(i, newOperand);
                 }
                else
                {
                    rungElement.SetOperand(i, operand);
                }
            }
        }
    }
}

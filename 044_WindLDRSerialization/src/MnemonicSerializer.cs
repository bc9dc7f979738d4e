/*
 * Converts a mnemonic list to and from a binary record stream, translating operands between symbol
 * names and allocation numbers on the way. For each mnemonic, Write appends to a DataBuffer the
 * command, a visibility flag, the operand data type name and the operand, each preceded by its
 * length. After those come the repeat byte, a 16-bit count of machine-code bytes, the machine code
 * and the location. The BinaryReader-based Read expects that order, but it skips the visibility
 * and data type fields unless both file versions are at least 143. While reading, any operand
 * missing from the symbol table is created as a symbol, typed and added to the table it is given,
 * so Read changes that table.
 */
using System;
using System.IO;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;

namespace WindLDR.Serialization
{
    public class MnemonicSerializer
    {
        #region SERIALIZATION

        /// <summary>
        /// Returns true on success. Any exception propagates to the caller, and whatever was
        /// already added stays in the buffer.
        /// </summary>
        public bool Write(DataBuffer buffer, IMnemonicList mnemonicList, ISymbolTable symbolTable)
        {
            try
            {
                int mnemonicCount = mnemonicList.GetMnemonicCount();
                // _visible is set again for every mnemonic, so its initial value never reaches the
                // buffer.
                string _visible = "1";
                buffer.Add(mnemonicCount);
                string operandSettingDataType = string.Empty;

                for (int index = 0; index < mnemonicCount; index++)
                {
                    IMnemonic mnemonic = mnemonicList.GetMnemonic(index);
                    string mnemonicCommand = mnemonic.MnemonicCommand;
                    // The command's length is its character count, whereas the operand below is
                    // prefixed with its UTF-8 byte count; Read passes each length to
                    // LadderSerialiser.ReadString.
                    buffer.Add(mnemonicCommand.Length);

                    if (mnemonic.IsMnemonicVisible == false)
                    {
                        _visible = "0";
                    }
                    else
                    {
                        _visible = "1";
                    }

                    buffer.Add(mnemonicCommand);
                    buffer.Add(_visible.Length);
                    buffer.Add(_visible);
                    // The enum's name, not its numeric value, is stored, and Read turns it back
                    // into a type through GlobalFunctions.GetOperandDataTypeForMnemonics.
                    operandSettingDataType = mnemonic.OperandSettingDataType.ToString();
                    buffer.Add(operandSettingDataType.Length);
                    buffer.Add(operandSettingDataType);
                    ISymbol symbol = symbolTable.GetSymbol(mnemonic.Operand);
                    // An operand that names a known symbol is stored as that symbol's
                    // language-independent allocation number, which Read converts back with
                    // ConvertToLanguageSpecificAllocationNumber. Operands not in the table,
                    // including empty ones, are written as they are.
                    string operand = symbol != null ? symbol.GetLanguageIndependentAllocationNumber() : mnemonic.Operand;
                    buffer.Add(System.Text.Encoding.UTF8.GetByteCount(operand));
                    buffer.Add(System.Text.Encoding.UTF8.GetBytes(operand));
                    buffer.Add(mnemonic.RepeatChar);
                    int numberOfBytes = mnemonic.MachineCodeBytes;
                    // Written as a ushort because Read takes this count with ReadUInt16 just
                    // before the machine code bytes.
                    buffer.Add((ushort)mnemonic.MachineCodeBytes);

                    for (int byteIndex = 0; byteIndex < numberOfBytes; byteIndex++)
                    {
                        buffer.Add(mnemonic.GetMachineCode(byteIndex));
                    }

                    // Read expects the location as a column and then a row, each a 32-bit integer.
                    buffer.Add(mnemonic.Location);
                }

                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        #region DESERIALIZATION

        /// <summary>
        /// Rebuilds the list in stream order. On any exception the list is dropped and the
        /// exception rethrown, but symbols already added to symbolTable before the failure stay
        /// there.
        /// </summary>
        public IMnemonicList Read(BinaryReader binaryReader, ISymbolTable symbolTable, int ladderFileVersion, int importingFileVersion)
        {
            IMnemonicList mnemonicList = null;

            try
            {
                int mnemonicCount = 0;
                string visibleIndication = string.Empty;
                mnemonicCount = binaryReader.ReadInt32();
                mnemonicList = new MnemonicList();
                // isTraceOrDLOG and forBlockEndCheckTraceDLOG mark the mnemonic directly after a
                // DLOG or TRACE. The starting value of 1 has no effect while the flag is false.
                bool isTraceOrDLOG = false;
                int forBlockEndCheckTraceDLOG = 1;

                for (int mnemonicRead = 0; mnemonicRead < mnemonicCount; mnemonicRead++)
                {
                    IMnemonic mnemonic = new Mnemonic();
                    int mnemonicLength = binaryReader.ReadInt32();
                    mnemonic.MnemonicCommand = LadderSerialiser.ReadString(binaryReader, mnemonicLength);

                    if (mnemonic.MnemonicCommand == "DLOG" || mnemonic.MnemonicCommand == "TRACE")
                    {
                        isTraceOrDLOG = true;
                        // Each DLOG/TRACE sets the expected index to the one just past itself.
                        forBlockEndCheckTraceDLOG = 1 + mnemonicRead;
                    }

                    int visibleIndicationLengthData = 0;
                    int operandSettingDataTypeLengthData = 0;
                    string operandSettingDataTypeData = string.Empty;

                    // Files below version 143 lack the visibility and data type fields. In that
                    // case operandSettingDataTypeData stays empty and the next read is the operand
                    // length.
                    if (ladderFileVersion >= 143 && importingFileVersion >= 143)
                    {
                        visibleIndicationLengthData = binaryReader.ReadInt32();
                        visibleIndication = LadderSerialiser.ReadString(binaryReader, visibleIndicationLengthData);

                        // Only "0" hides the mnemonic and any other text shows it; the data type
                        // check further down can still force it visible.
                        if (visibleIndication == "0")
                        {
                            mnemonic.IsMnemonicVisible = false;
                        }
                        else
                        {
                            mnemonic.IsMnemonicVisible = true;
                        }

                        operandSettingDataTypeLengthData = binaryReader.ReadInt32();
                        operandSettingDataTypeData = LadderSerialiser.ReadString(binaryReader, operandSettingDataTypeLengthData);
                    }

                    int operandLength = binaryReader.ReadInt32();
                    string operand = LadderSerialiser.ReadString(binaryReader, operandLength);

                    // An empty operand creates no symbol and leaves mnemonic.Operand unset.
                    if (!operand.Equals(string.Empty))
                    {
                        // Valid allocation numbers are first reformatted. Every non-empty operand
                        // then goes through the language-specific conversion, which undoes the
                        // language-independent form that Write stores.
                        if (GlobalFunctions.IsValidAllocationNumber(operand))
                        {
                            operand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand);
                        }

                        operand = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand);

                        ISymbol operandSymbol = symbolTable.GetSymbol(operand);

                        if (operandSymbol != null)
                        {
                            mnemonic.Operand = operand;
                            // This data type is replaced after the repeat byte is read, by
                            // whatever GetOperandDataTypeForMnemonics returns.
                            mnemonic.OperandSettingDataType = GlobalFunctions.GetOperandDataType(operandSettingDataTypeData);
                        }
                        else
                        {
                            // An unknown operand becomes a new symbol built from the operand text.
                            // Its type is set by the first test below that matches, and the symbol
                            // is then added to the table.
                            operandSymbol = new Symbol(operand, string.Empty, operand, true);

                            if (GlobalFunctions.IsNumericValue(operand) || GlobalFunctions.IsWindLDRHexString(operand))
                            {
                                operandSymbol.SetSymbolType(EnumOperandFieldType.NumericValue);
                            }
                            else if (GlobalFunctions.IsValidAllocationNumber(operand))
                            {
                                operandSymbol.SetSymbolType(EnumOperandFieldType.DEVICE);
                            }
                            else if (isTraceOrDLOG && forBlockEndCheckTraceDLOG == mnemonicRead)
                            {
                                operandSymbol.SetSymbolType(EnumOperandFieldType.StringValue);
                                isTraceOrDLOG = false;
                                forBlockEndCheckTraceDLOG = 1;
                            }
                            else
                            {
                                // The remaining names are matched literally and case-sensitively
                                // to function block operand types, and anything not listed falls
                                // back to NumericValue.
                                switch (operand)
                                {
                                    case "AND":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBAND);
                                        break;
                                    case "OR":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBOR);
                                        break;
                                    case "READ":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBChopperREAD);
                                        break;
                                    case "WRITE":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBChopperWRITE);
                                        break;
                                    case "XOR":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBXOR);
                                        break;
                                    case "ADD":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBADD);
                                        break;
                                    case "BCD":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBBCD);
                                        break;
                                    case "BIN":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBBin);
                                        break;
                                    case "LEVEL":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBLevel);
                                        break;
                                    case "SOT":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBStateTransition);
                                        break;
                                    // Each of these literal operands maps to the same FBFrom_TO
                                    // type.
                                    case "J2A1":
                                    case "K2C1":
                                    case "J8C1":
                                    case "K1A1":
                                    case "K4A1":
                                    case "J4CN1":
                                    case "J8AT1":
                                    case "L03A1":
                                    case "0-4095":
                                    case "L03AP1":
                                    case "0-50000":
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.FBFrom_TO);
                                        break;
                                    default:
                                        operandSymbol.SetSymbolType(EnumOperandFieldType.NumericValue);
                                        break;
                                }
                            }

                            symbolTable.Add(operandSymbol);
                            mnemonic.Operand = operand;
                        }
                    }

                    mnemonic.RepeatChar = binaryReader.ReadByte();
                    ushort machineCodeBytes = binaryReader.ReadUInt16();
                    // The count is kept as a short on the mnemonic, but the loop below counts
                    // against the unsigned value that was read.
                    mnemonic.MachineCodeBytes = (short)machineCodeBytes;
                    mnemonic.OperandSettingDataType = GlobalFunctions.GetOperandDataTypeForMnemonics(operandSettingDataTypeData);

                    // Any data type other than RadixWhetherReloadableONorOFF forces the mnemonic
                    // visible, so a stored "0" only hides mnemonics of that type.
                    if (mnemonic.OperandSettingDataType.Equals(EnumOperandSettingDataType.RadixWhetherReloadableONorOFF) == false)
                    {
                        mnemonic.IsMnemonicVisible = true;
                    }

                    for (int byteIndex = 0; byteIndex < machineCodeBytes; byteIndex++)
                    {
                        byte machineCodeByte = binaryReader.ReadByte();
                        mnemonic.SetMachineCode(byteIndex, machineCodeByte);
                    }

                    // The column and then the row, each a 32-bit integer, end the record.
                    int columnIndex = binaryReader.ReadInt32();
                    int rowIndex = binaryReader.ReadInt32();
                    mnemonic.Location = new System.Drawing.Point(columnIndex, rowIndex);
                    mnemonicList.AddMnemonic(mnemonic);
                }
            }
            catch (Exception e)
            {
                mnemonicList = null;
                throw e;
            }

            return mnemonicList;
        }

        public IMnemonicList Read(IPlc plc, DataBuffer codeFile)
        {
            return new MnemonicList();
        }

        #endregion
    }
}

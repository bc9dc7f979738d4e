/*
 * Turns compiler requests into virtual-machine output: each GenerateCode overload can append a
 * readable mnemonic, can append little-endian instruction and operand bytes to a binary buffer,
 * and for the CDWIN launcher also writes into a flat code table. Stack depth is tracked in static
 * counters that CalculateStackSize updates on each stack-aware overload, and these are shared by
 * every instance. Jump instructions leave 8-byte placeholders and record them in a label map, so
 * SortLable must run after all code is generated to patch them with label ordinals and clear the
 * map. Device operands are resolved through ScriptHandler into DEVICE_STRUCT bytes and also
 * recorded in static used-device and host read/write lists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using WindLDR.Globals;
using ScriptManager;
using ScriptManager.CommonClasses;
using ScriptManager.ScriptInterfaces;
using WindLDR.ScriptManager.Enums;
using WindLDR.ScriptManager.ScriptFormat;
using Data.Core;
using TCE;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// Holds one compilation's output buffers while sharing the stack counters and device lists
    /// with every other instance through static fields.
    /// </summary>
    public class CCode
    {
        /// <summary>
        /// Static, so every CCode instance reads and changes the same depth; Initialize resets it
        /// to 0 whenever an instance is constructed.
        /// </summary>
        private static short m_nStackSize = 0;
        /// <summary>
        /// Argument count set by SetNoofArgumentsOnStack; the next store-type instruction or
        /// UpdateStackForFunctionReturningNothing subtracts it as a whole and clears it.
        /// </summary>
        private static short m_nNoOfArgumentsOnStatck = 0;
        /// <summary>
        /// Each emitted byte or value takes one uint slot here, addressed by m_nCodeLength; only
        /// the CDWIN branches of GenerateCode write into it, and indexes must stay below 245760.
        /// </summary>
        private uint[] m_pbCodeTable = new uint[245760];
        /// <summary>
        /// Next free slot in m_pbCodeTable; overloads advance it by 1, 2, 4 or 5 slots depending on
        /// what they write.
        /// </summary>
        public int m_nCodeLength;
        /// <summary>
        /// Set from the isGenerateMnemonics argument; when false no IScriptMnemonic entries are
        /// produced by GenerateCode.
        /// </summary>
        private bool m_bGenASM;
        /// <summary>
        /// Gates writing to m_BinCodeBuf; it starts true and Initialize only ever sets it true.
        /// </summary>
        private bool m_bGenBin = true;
        /// <summary>
        /// Receives one entry per standard device operand; Initialize does not reset it, so entries
        /// accumulate across instances.
        /// </summary>
        public static List<UsedDeviceInfo> m_dwArrUsedDevicesInfo = new List<UsedDeviceInfo>();
        /// <summary>
        /// Binary output: every instruction starts with its two-byte code, low byte first, followed
        /// by data-type bytes and an operand whose layout depends on the overload and launcher.
        /// </summary>
        private List<byte> m_BinCodeBuf = new List<byte>();
        /// <summary>
        /// Keyed by label id; each Lable holds the buffer positions of its jump placeholders and
        /// the start index that SortLable orders by.
        /// </summary>
        private Dictionary<int, Lable> m_LableList = new Dictionary<int, Lable>();
        public eDeviceAddressFormat m_eDeviceAddressFormat;
        public static List<byte> ArrByteCode = new List<byte>();
        public eDataType m_eDataType;
        /// <summary>
        /// Host devices to read and write; AddReadWriteTable keeps at most one entry per Address,
        /// PortNo and DeviceID combination.
        /// </summary>
        public static List<DEVICE_STRUCT> DWArrHostReadDevicesAddress = new List<DEVICE_STRUCT>();
        public static List<DEVICE_STRUCT> DWArrHostWriteDevicesAddress = new List<DEVICE_STRUCT>();

        private int m_iMaxReadDeviceCount = 64;
        private int m_iMaxWriteDeviceCount = 64;
        /// <summary>
        /// Default value seen by Initialize, because both constructors call Initialize before they
        /// assign the launcher argument.
        /// </summary>
        private ScriptLauncher launcher = ScriptLauncher.TCE;
        /// <summary>
        /// Indexed by the integer value of the type returned by GetDataType, so only types whose
        /// value lies in 0 to 6 can be looked up.
        /// </summary>
        private byte[] arrbyDataType = { 2, 3, 10, 11, 1, 9, 13 };
        private List<IScriptMnemonic> scriptMnemonicList = new List<IScriptMnemonic>();
        /// <summary>
        /// Converts a displayed device address into its CDC form; when left null,
        /// OperandIsStandardWNVDevice records the address text unchanged.
        /// </summary>
        public delegate string GetCDCDeviceAddressHandler(string displayDeviceAddress, Document doc = null);
        public GetCDCDeviceAddressHandler GetCDCDeviceAddress;

        /// <summary>
        /// Initialize runs first and creates a fresh mnemonic list, which is then replaced by the
        /// caller's list when scriptCode supplies one.
        /// </summary>
        public CCode(eDataType a_eDataType, ScriptLauncher launcher, IScriptCode scriptCode, bool isGenerateMnemonics)
        {
            Initialize(a_eDataType, isGenerateMnemonics);
            this.launcher = launcher;
            // With a non-null list, mnemonics are appended directly to the list owned by
            // scriptCode, so the caller sees them without calling GetMnemonicList.
            if (scriptCode.ScriptMnemonicList == null)
            {
                scriptMnemonicList = new List<IScriptMnemonic>();
            }
            else
            {
                scriptMnemonicList = scriptCode.ScriptMnemonicList;
            }
        }

        /// <summary>
        /// Same as the other constructor, and also sets the device address format after Initialize
        /// has reset it to E_INVALID_ADDRESS_FORMAT.
        /// </summary>
        public CCode(eDataType a_eDataType, eDeviceAddressFormat a_eDeviceAddressFormat, ScriptLauncher launcher,IScriptCode scriptCode,bool isGegerateMnemonics)
        {
            Initialize(a_eDataType, isGegerateMnemonics);
            this.launcher = launcher;
            m_eDeviceAddressFormat = a_eDeviceAddressFormat;
            
            if (scriptCode.ScriptMnemonicList == null)
            {
                scriptMnemonicList = new List<IScriptMnemonic>();
            }
            else
            {
                scriptMnemonicList = scriptCode.ScriptMnemonicList;
            }
        }
        //to map lable id withthe lable position array of byte code
        public Dictionary<int, Lable> LableMap
        {
            set
            {
                m_LableList = value;
            }
            get
            {
                return m_LableList;
            }
        }

        public void InsertLabel(ref string str)
        {
        }

        /// <summary>
        /// Convert.ToUInt32 throws OverflowException for a negative value; place must also fall
        /// inside the 245760-slot table.
        /// </summary>
        public void SetAddress(int place,int value)
        {
            m_pbCodeTable[place] = Convert.ToUInt32(value);
        }

        /// <summary>
        /// The empty command and the ';' prefix on the operand set this entry apart from
        /// instruction mnemonics in the list.
        /// </summary>
        public void AddComment(string str)
        {
            IScriptMnemonic mnemonic = new ScriptMnemonic();
            mnemonic.MnemonicCommand = string.Empty;
            mnemonic.Operand = ";" + str;
            scriptMnemonicList.Add(mnemonic);
        }

        public List<IScriptMnemonic> GetMnemonicList()
        {
            return this.scriptMnemonicList;
        }

        /// <summary>
        /// Unlike the other instruction overloads, this one updates neither the stack count nor the
        /// binary buffer. On CDWIN it writes the code, then Param narrowed by Convert.ToByte (which
        /// throws for values outside 0 to 255) into the next slot, and advances 5 slots in total:
        /// Param 7 at length 10 fills slots 10 and 11 and leaves the length at 15.
        /// </summary>
        public void GenerateCode(byte code,int Param)
        {
           

            if (m_bGenASM)
            {
                string str = string.Empty;
                str = string.Format("{0}", Param);

                IScriptMnemonic mnemonic = new ScriptMnemonic();
                mnemonic.MnemonicCommand = CVirtualMachine.InstructionNames[code];
                mnemonic.Operand = str;
                scriptMnemonicList.Add(mnemonic);

            }
            if (launcher.Equals(ScriptLauncher.CDWIN))
            {
                m_pbCodeTable[m_nCodeLength] = code;
                m_nCodeLength += 1;
                m_pbCodeTable[m_nCodeLength] = Convert.ToByte(Param);
                m_nCodeLength += 4;
            }
        }

        /// <summary>
        /// Emits an instruction whose operand is a StackEntry constant. For the mnemonic, m_nType 1
        /// and 3 print the value with invariant culture and 2 and 4 print it rounded to a whole
        /// number. In the binary buffer the operand is always 8 bytes when written, laid out by the
        /// mapped data type; m_nType 1 adds no operand bytes in any layout.
        /// </summary>
        public void GenerateCode(byte code, ref StackEntry Param)
        {
            // Stack depth is updated before any output so it reflects this instruction even when
            // binary generation is off.
            CalculateStackSize(code);
            if (m_bGenASM)
            {
                string str = string.Empty;
                switch (Param.m_nType)
                {
                    case 1:
                        str = Param.m_Info.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case 3:
                        str = Param.m_Info.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case 2:
                    case 4:
                        str = string.Format("{0:f0}", Param.m_Info);
                        break;
                }
                IScriptMnemonic mnemonic = new ScriptMnemonic();
                mnemonic.MnemonicCommand = CVirtualMachine.InstructionNames[code];
                mnemonic.Operand = str;
                scriptMnemonicList.Add(mnemonic);
            }
            if (m_bGenBin)
            {
                uint dwBinaryCode = CVirtualMachine.InstructionCodes[code];

                m_BinCodeBuf.Add((byte)dwBinaryCode);
                m_BinCodeBuf.Add((byte)(dwBinaryCode >> 8));

                // Stays -1 for every launcher except CDWIN, and the operand switch below is keyed
                // on this value rather than on m_eDataType directly.
                eDataType dtype = (eDataType)(-1);
                
                if (launcher == ScriptLauncher.CDWIN)
                {
                    dtype = GetDataType(m_eDataType);
                    // The 0x80 flag marks this data-type byte as belonging to a constant operand;
                    // the plain type byte written by SetDataTypeIntoBuf and OperandIsDevice has no
                    // flag.
                    m_BinCodeBuf.Add((byte)(0x80 | arrbyDataType[(int)dtype]));
                }
                m_BinCodeBuf.Add((byte)0);

                switch (dtype)
                {
                    // Unsigned types write the value cast to UInt64 as 8 little-endian bytes; 300
                    // becomes 2C 01 00 00 00 00 00 00.
                    case eDataType.E_DT_BIN16_PLUS:
                    case eDataType.E_DT_BIN32_PLUS:
                        
                        switch (Param.m_nType)
                        {
                            case 2:
                            case 3:
                            case 4:
                                UInt64 dwBinData = (UInt64)Param.m_Info;
                                for (int j = 0; j < 8; ++j)
                                {
                                    m_BinCodeBuf.Add((byte)(dwBinData >> j * 8));
                                }
                                break;
                        }
                        break;
                    case eDataType.E_DT_BIN32_PLUSMINUS:
                    case eDataType.DT_DMD:
                        switch (Param.m_nType)
                        {
                            case 2:
                            case 3:
                            case 4:
                                // Negative values are written as a 4-byte two's-complement int
                                // followed by four zero bytes, so -1 becomes FF FF FF FF 00 00 00
                                // 00 rather than eight FF bytes.
                                if (Param.m_Info < 0)
                                {
                                    int dwBinData = (int)Param.m_Info;
                                    for (int i = 0; i < 4; ++i)
                                    {
                                        m_BinCodeBuf.Add((byte)(dwBinData >> i * 8));
                                    }

                                    for (int i = 0; i < 4; ++i)
                                    {
                                        m_BinCodeBuf.Add(0);
                                    }
                                }
                                else
                                {
                                    UInt64 dwBinData = (UInt64)Param.m_Info;
                                    for (int j = 0; j < 8; ++j)
                                    {
                                        m_BinCodeBuf.Add((byte)(dwBinData >> j * 8));
                                    }

                                }
                                break;
                        }
                        break;
                    case eDataType.E_DT_BIN16_PLUSMINUS:
                    case eDataType.DT_BOOL:
                        switch (Param.m_nType)
                        {
                            case 2:
                            case 3:
                            case 4:
                                // Negative 16-bit values keep only two bytes of the Int16 form and
                                // pad with six zeros; -2 becomes FE FF 00 00 00 00 00 00.
                                if (Param.m_Info < 0)
                                {
                                    Int16 nBinData = (Int16)Param.m_Info;
                                    for (int i = 0; i < 2; ++i)
                                    {
                                        m_BinCodeBuf.Add((byte)(nBinData >> i * 8));
                                    }

                                    for (int i = 0; i < 6; ++i)
                                    {
                                        m_BinCodeBuf.Add(0);
                                    }
                                }
                                else
                                {
                                    UInt64 nBinData = (UInt64)Param.m_Info;
                                    for (int j = 0; j < 8; ++j)
                                    {
                                        m_BinCodeBuf.Add((byte)(nBinData >> j * 8));
                                    }


                                }
                                break;
                        }
                        break;
                    // Only m_nType 2 and 3 are handled here; the value is narrowed to a 4-byte
                    // float and followed by the 4 bytes of 0.0f, giving 8 bytes like the integer
                    // layouts.
                    case eDataType.E_DT_FLOAT32:
                        switch (Param.m_nType)
                        {
                            case 2:
                            case 3:
                            byte[] pbBinData = new byte[8];
                            double[] pdBinData = new double[2];
                            pdBinData[0] = Param.m_Info;
                            pdBinData[1] = 0;
                            byte[] pbData;
                            pbData = BitConverter.GetBytes((float)pdBinData[0]);
                            for (int i = 0; i < 4; ++i)
                            {
                                pbBinData[i] = pbData[i];
                            }

                            pbData = BitConverter.GetBytes((float)pdBinData[1]);
                            for (int j = 4, k = 0; j < 8; ++j, ++k)
                            {
                                pbBinData[j] = pbData[k];
                            }

                            for (int i = 0; i < 8; ++i)
                            {
                                m_BinCodeBuf.Add(pbBinData[i]);
                            }
                            break;
                        }

                        break;
                    default:
                        break;
                }

            }
            // The code table gets the code, the m_nType, then each byte of
            // BitConverter.GetBytes(m_Info) in its own slot.
            if (launcher.Equals(ScriptLauncher.CDWIN))
            {
                m_pbCodeTable[m_nCodeLength] = code;
                m_nCodeLength += 1;
                m_pbCodeTable[m_nCodeLength] = Param.m_nType;
                m_nCodeLength += 1;

                byte[] Param_Data = BitConverter.GetBytes(Param.m_Info);
                Param_Data.CopyTo(m_pbCodeTable, m_nCodeLength);
                m_nCodeLength += Param_Data.Length;
            }
        }

        /// <summary>
        /// Neither stack accounting nor binary output happens here; CDWIN gets two slots, and the
        /// mnemonic shows param in hexadecimal, so 26 is listed as 1A.
        /// </summary>
        public void GenerateCode(byte code,byte param)
        {
           
            if (launcher.Equals(ScriptLauncher.CDWIN))
            {
                m_pbCodeTable[m_nCodeLength] = code;
                m_nCodeLength += 1;
                m_pbCodeTable[m_nCodeLength] = param;
                m_nCodeLength += 1;
            }
            if (m_bGenASM)
            {
                string str = string.Format("{0:X}", param);

                IScriptMnemonic mnemonic = new ScriptMnemonic();
                mnemonic.MnemonicCommand = CVirtualMachine.InstructionNames[code];
                mnemonic.Operand = str;
                scriptMnemonicList.Add(mnemonic);

            }
        }

        /// <summary>
        /// str serves both as the mnemonic operand and, for the four jump codes, as the numeric
        /// label id parsed by BranchingInstruction. Any other code only contributes its two
        /// instruction bytes to the binary buffer. On CDWIN the full uint Param goes into one slot
        /// and the length advances by 4.
        /// </summary>
        public void GenerateCode(byte code,UInt32 Param, ref string str)
        {
            CalculateStackSize(code);
            if (m_bGenASM)
            {
                IScriptMnemonic mnemonic = new ScriptMnemonic();
                mnemonic.MnemonicCommand = CVirtualMachine.InstructionNames[code];
                mnemonic.Operand = str;
                scriptMnemonicList.Add(mnemonic);
            }
            if (m_bGenBin)
            {
                uint dwBinaryCode = CVirtualMachine.InstructionCodes[code];

                m_BinCodeBuf.Add((byte)dwBinaryCode);
                m_BinCodeBuf.Add((byte)(dwBinaryCode >> 8));

                switch (code)
                {
                    //Some special instructions
                    case (byte)ByteCodes.JMP:
                    case (byte)ByteCodes.JMP_NE:
                    case (byte)ByteCodes.JMP_COMPARE_EQUAL:
                    case (byte)ByteCodes.JMP_COMPARE_NOT_EQUAL:
                        BranchingInstruction(code, ref str);
                        break;
                }
            }
            if (launcher.Equals(ScriptLauncher.CDWIN))
            {
                m_pbCodeTable[m_nCodeLength] = code;
                m_nCodeLength += 1;
                m_pbCodeTable[m_nCodeLength] = Param;
                m_nCodeLength += 4;
            }
            
        } 

        /// <summary>
        /// Operand-less instruction: the binary buffer gets the two code bytes plus the mapped
        /// data-type byte and a zero, four bytes in total, and the code table gets one slot.
        /// </summary>
        public void GenerateCode(byte code)
        {
            CalculateStackSize(code);
            if (m_bGenASM)
            {
                IScriptMnemonic mnemonic = new ScriptMnemonic();
                mnemonic.MnemonicCommand = CVirtualMachine.InstructionNames[code];
                mnemonic.Operand = string.Empty;
                scriptMnemonicList.Add(mnemonic);
            }
            if (m_bGenBin)
            {
                UInt32 dwBinaryCode = CVirtualMachine.InstructionCodes[code];

                m_BinCodeBuf.Add((byte)dwBinaryCode);
                m_BinCodeBuf.Add((byte)(dwBinaryCode >> 8));

               

                SetDataTypeIntoBuf();
            }
            if (launcher.Equals(ScriptLauncher.CDWIN))
            {
                m_pbCodeTable[m_nCodeLength] = code;
                m_nCodeLength += 1;
            }
            
        }


        /// <summary>
        /// The binary code word comes from wByteCode instead of the InstructionCodes lookup, while
        /// the mnemonic name still comes from code.
        /// </summary>
        public void GenerateCode(byte code, UInt16 wByteCode)
        {
            CalculateStackSize(code);
            if (m_bGenASM)
            {
                IScriptMnemonic mnemonic = new ScriptMnemonic();
                mnemonic.MnemonicCommand = CVirtualMachine.InstructionNames[code];
                mnemonic.Operand = string.Empty;
                scriptMnemonicList.Add(mnemonic);
            }
            if (m_bGenBin)
            {
                UInt16 dwBinaryCode = wByteCode;

                m_BinCodeBuf.Add((byte)dwBinaryCode);
                m_BinCodeBuf.Add((byte)(dwBinaryCode >> 8));

                SetDataTypeIntoBuf();
            }
            if (launcher.Equals(ScriptLauncher.CDWIN))
            {
                m_pbCodeTable[m_nCodeLength] = code;
                m_nCodeLength += 1;
            }

        } 

        /// <summary>
        /// Emits an instruction whose operand is a device or special operand named in
        /// a_deviceinfo.m_sDevice. Only the listed codes receive operand bytes through
        /// OperandIsDevice; other codes leave just the two instruction bytes. isOffSetArg1 is
        /// passed through so a device can be encoded without being added to the host read/write
        /// lists.
        /// </summary>
        public void GenerateCode(byte code, UInt32 Param, DeviceInfo a_deviceinfo, bool isOffSetArg1 = false)
        {
            CalculateStackSize(code);
            if (m_bGenASM)
            {
                IScriptMnemonic mnemonic = new ScriptMnemonic();
                mnemonic.MnemonicCommand = CVirtualMachine.InstructionNames[code];
                mnemonic.Operand = a_deviceinfo.m_sDevice;
                scriptMnemonicList.Add(mnemonic);
            }
            if (m_bGenBin)
            {
                UInt32 dwBinaryCode = CVirtualMachine.InstructionCodes[code];

                m_BinCodeBuf.Add((byte)dwBinaryCode);
                m_BinCodeBuf.Add((byte)(dwBinaryCode >> 8));

                switch (code)
                {
                    case (byte)ByteCodes.CONSTANT:
                    case (byte)ByteCodes.STORE:
                    case (byte)ByteCodes.COUNTER_INITIAL_VALUE:
                    case (byte)ByteCodes.COUNTER_INCREMENT:
                    case (byte)ByteCodes.AND_OR_XOR:
                    case (byte)ByteCodes.READ_BIT_FROM_STACK:
                    case (byte)ByteCodes.WRITE_BIT_TO_STACK:
                    case (byte)ByteCodes.MOVE_TO_ACCUMULATOR:
                    case (byte)ByteCodes.MOVE_FROM_ACCUMULATOR:
                    case (byte)ByteCodes.FORCE_ON:
                    case (byte)ByteCodes.CONSTANT_BOOL:
                    case (byte)ByteCodes.ADD_PLACE_HOLDER_FOR_STORE:
                    case (byte)ByteCodes.EXTRA2_CONSTRUCT:
                    case (byte)ByteCodes.ADD_PLACE_HOLDER_FOR_BCD_STORE:
                        OperandIsDevice(a_deviceinfo, isOffSetArg1);
                        break;
                }
            }

            if (launcher.Equals(ScriptLauncher.CDWIN))
            {
                m_pbCodeTable[m_nCodeLength] = code;
                m_nCodeLength += 1;
                // Convert.ToByte throws OverflowException when Param exceeds 255.
                m_pbCodeTable[m_nCodeLength] = Convert.ToByte(Param);
                m_nCodeLength += 4;
            }
        }

        public int GetCurCodePos()
        {
            return m_nCodeLength;
        }

        /// <summary>
        /// Returns the live array rather than a copy, so slots beyond GetCurCodePos hold no
        /// generated code.
        /// </summary>
        public UInt32[] GetCode()
        {
            return m_pbCodeTable;
        }

        /// <summary>
        /// Returns the live buffer, which SortLable still patches in place after generation.
        /// </summary>
        public List<byte> GetBinCode()
        {
            return m_BinCodeBuf;
        }

        public short GetCurrentStackSize()
        {
            return m_nStackSize;
        }

        /// <summary>
        /// Maps the generic script types onto the device-level types used for encoding: WORD to
        /// BIN16_PLUS, INTEGER to BIN16_PLUSMINUS, DOUBLE to BIN32_PLUS, LONG to BIN32_PLUSMINUS
        /// and FLOAT to FLOAT32; every other type, including BOOL and DMD, comes back unchanged.
        /// </summary>
        public eDataType GetDataType(eDataType dataType)
        {
            eDataType _dataType = dataType;
            switch (dataType)
            {
                case eDataType.E_DT_WORD:
                    _dataType = eDataType.E_DT_BIN16_PLUS;
                    break;
                case eDataType.E_DT_INTEGER:
                    _dataType = eDataType.E_DT_BIN16_PLUSMINUS;
                    break;
                case eDataType.E_DT_DOUBLE:
                    _dataType = eDataType.E_DT_BIN32_PLUS;
                    break;
                case eDataType.E_DT_LONG:
                    _dataType = eDataType.E_DT_BIN32_PLUSMINUS;
                    break;
                case eDataType.E_DT_FLOAT:
                    _dataType = eDataType.E_DT_FLOAT32;
                    break;
                case eDataType.DT_BOOL:
                    _dataType = eDataType.DT_BOOL;
                    break;
                case eDataType.DT_DMD:
                    _dataType = eDataType.DT_DMD;
                    break;
            }
            return _dataType;
            
        }

        /// <summary>
        /// Drops the pending arguments of a call whose result is not stored; with a depth of 5 and
        /// 3 pending arguments the depth becomes 2 and the pending count 0.
        /// </summary>
        public void UpdateStackForFunctionReturningNothing()
        {
            if (m_nNoOfArgumentsOnStatck != 0)
            {
                m_nStackSize -= m_nNoOfArgumentsOnStatck;
                m_nNoOfArgumentsOnStatck = 0;
            }
        }
        public void SetNoofArgumentsOnStack(short a_nNoofArguments)
        {
            m_nNoOfArgumentsOnStatck = a_nNoofArguments;
        }

        /// <summary>
        /// Returns true only when every character is 0-9, a-f or A-F; an empty string returns
        /// false. "1A" gives true and "1G" gives false.
        /// </summary>
        private bool IsHex(string sHexStr)
        {
            bool bRetVal = false;

            int cValue;

            for (int nCount = 0; nCount < sHexStr.Length; ++nCount)
            {
                cValue = Convert.ToInt32(sHexStr[nCount]);

                if ((cValue == 'a') || (cValue == 'A') || (cValue == 'b') || (cValue == 'B') ||
                    (cValue == 'c') || (cValue == 'C') || (cValue == 'd') || (cValue == 'D') ||
                    (cValue == 'e') || (cValue == 'E') || (cValue == 'f') || (cValue == 'F'))
                {
                    bRetVal = true;
                }
                else if ((cValue >= '0') && (cValue <= '9'))
                {
                    bRetVal = true;
                }
                else
                {
                    bRetVal = false;
                    break;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Spaces are skipped, but at least one digit must appear: " 42 " gives true, while "" or "
        /// " gives false and any other character gives false at once.
        /// </summary>
        public bool IsNumeric(string sNumericStr)
        {
            bool bRetVal = false;

            int cValue;

            for (int nCount = 0; nCount < sNumericStr.Length; ++nCount)
            {
                cValue = Convert.ToInt32(sNumericStr[nCount]);

                //Added for supporting blank spaces
                if (cValue != ' ')
                {
                    if ((cValue >= '0') && (cValue <= '9'))
                    {
                        bRetVal = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Walks from the last character to the first, weighting each digit by 16 raised to its
        /// distance from the right: "1F" is 15 + 1*16 = 31. Any character that is not a hex digit
        /// resets the total to 0 and stops, so "G1" returns 0 even though the digit to its right
        /// was valid.
        /// </summary>
        public double HexToDec(string sInputStr)
        {
            double dwRetVal = 0;

            byte cValue;

            string sTempStr = sInputStr;

            sTempStr = sTempStr.ToUpperInvariant();

            int nLen = sTempStr.Length;

            for (int nCount = (nLen - 1); nCount >= 0; --nCount)
            {
                cValue = Convert.ToByte(sTempStr[nCount]);

                if ((cValue >= '0') && (cValue <= '9'))
                {
                    cValue -= Convert.ToByte('0');
                }
                else if ((cValue >= 'A') && (cValue <= 'F'))
                {
                    cValue -= Convert.ToByte('A');
                    cValue += Convert.ToByte(0x0a);
                }
                else
                {
                    dwRetVal = 0;
                    break;
                }

                dwRetVal += cValue* Math.Pow(16, (nLen - (nCount + 1)));
            }

            return dwRetVal;
        }

        /// <summary>
        /// Assigns each label an ordinal by its start index and, on CDWIN, overwrites every
        /// recorded 8-byte placeholder with that ordinal in little-endian form. With labels
        /// starting at 40 and 10, the one at 10 gets 1 and the one at 40 gets 2. The map is cleared
        /// for every launcher, so this must run once, after all jumps are generated.
        /// </summary>
        public void SortLable()
        {
            List<Lable> lableList = new List<Lable>();

            // Running ordinal, starting at 1 for the label with the smallest start index.
            UInt64 Int64data = 1;
            Lable iter = null;

            foreach (KeyValuePair<int, Lable> iter1 in this.m_LableList)
            {
                iter = iter1.Value;
                lableList.Add(iter);
            }

            // Exchange sort on m_iStartIndexInByteArray; labels that were only referenced by
            // conditional jumps keep a start of 0 and therefore come first.
            for (int i = 0; i < lableList.Count - 1; i++)
            {
                for (int j = i + 1; j < lableList.Count; j++)
                {
                    if (lableList[j].m_iStartIndexInByteArray < lableList[i].m_iStartIndexInByteArray)
                    {
                        Lable temp = lableList[i];
                        lableList[i] = lableList[j];
                        lableList[j] = temp;

                    }
                }
            }

            //Update byte stream with lable position
            if (launcher == ScriptLauncher.CDWIN)
            {
                foreach (Lable myLableItr in lableList)
                {
                    int iConter = myLableItr.m_ArrByteCodeIndex.Count;
                    for (int i = 0; i < iConter; ++i)
                    {
                        // Each stored index is where BranchingInstruction wrote the placeholder,
                        // so the 8 bytes written here replace exactly those 8 bytes.
                        int iIndex = myLableItr.m_ArrByteCodeIndex[i];
                        for (int j = 0; j < 8; ++j)
                        {
                            m_BinCodeBuf[iIndex] = (byte)(Int64data >> (j * 8));
                            ++iIndex;
                        }
                    }
                    Int64data += 1;
                }
            }
            m_LableList.Clear();
        }

        /// <summary>
        /// Packs two decimal digits per byte, lowest pair first, into exactly four bytes: 1234
        /// becomes 34 12 00 00. Only eight decimal digits fit, so higher digits are dropped.
        /// </summary>
        private void BinaryToBCD(int dwBinData, ref List<byte> byteList)
        {
            byte byteVal = 0;
            for (int i = 0; i < 4; ++i)
            {
                byteVal = (byte)(dwBinData % 100);
                byteList.Add((byte)(((byteVal / 10) << 4) | (byteVal % 10)));
                dwBinData /= 100;
            }
        }

        /// <summary>
        /// Classifies the operand text as a literal ('@' prefix), TRUEFLAG (any case), RETURN
        /// (exact case), an empty literal, or a standard device, and appends the matching 8-byte
        /// encoding. On CDWIN two data-type bytes come first; on other launchers only literals
        /// produce bytes here.
        /// </summary>
        private void OperandIsDevice(DeviceInfo a_DeviceInfo,bool isOffSetArg1=false)
        {
            
            string sDeviceName = string.Empty;
            bool bLiteral = false;      //true is the operand is a literal
            bool bNull = false;
            bool bStandardWNVDevice = false;
            bool bTrueFlag = false;      //true if 'TRUEFLAG' is used as the operand 
            bool bIsHex = false;
            bool bIsNumeric = false;
            bool bReturn = false;

            int nValue = 0;

            //TYPE 
            if(launcher.Equals(ScriptLauncher.CDWIN))
            {
                sDeviceName = a_DeviceInfo.m_sDevice;

                if (launcher == ScriptLauncher.CDWIN)//Add Datatype
                {
                   
                    eDataType dt = GetDataType(m_eDataType);
                    m_BinCodeBuf.Add(arrbyDataType[(int)dt]);
                }
                else
                {
                    m_BinCodeBuf.Add(arrbyDataType[(int)m_eDataType]);
                }

                m_BinCodeBuf.Add((byte)0);
            }
            else
            {
                sDeviceName = a_DeviceInfo.m_sDevice;
            }
            //remove leading and trailing spaces
            sDeviceName = sDeviceName.Trim();

            string tempStr = sDeviceName;

            //Check if the operand is a literal
            if (tempStr.IndexOf('@') == 0)
            {
                tempStr = tempStr.Remove(tempStr.IndexOf('@'), 1);
                bLiteral = true;
            }
            else if (tempStr.ToUpperInvariant().CompareTo("TRUEFLAG") == 0)
            {
                bTrueFlag = true;
            }
            else if (tempStr.CompareTo("RETURN") == 0)
            {
                bReturn = true;
            }
            else
            {
                bStandardWNVDevice = true;
            }

            //Check if there is any reference of Formula or a constant mnemonic
            string sPreOperand = string.Empty;
            string sOperand = string.Empty;

            // Text up to the first space is split off and only the remainder is parsed as the
            // number.
            int pos = tempStr.IndexOf(' ');
            if (pos != -1)
            {
                sPreOperand = tempStr.Substring(0, pos);
                sOperand = tempStr.Substring(pos + 1);
            }
            else
            {
                sOperand = tempStr;
            }


            // A bare "@" has nothing to parse, so it is encoded as the null operand instead of a
            // literal.
            if (bLiteral)
            {
                if (string.IsNullOrEmpty(sOperand))
                {
                    bNull = true;
                    bLiteral = false;
                }
            }

            // The number ends at the first '-' for TCE and at the first '.' otherwise, so "D100.3"
            // is cut to "D100".
            if (launcher == ScriptLauncher.TCE)
                pos = sOperand.IndexOf('-');
            else
                pos = sOperand.IndexOf('.');

            if (pos != -1)
            {
                sOperand = sOperand.Substring(0, pos);
                sOperand = sOperand.Trim();
            }

            if (launcher == ScriptLauncher.TCE)
            {
                // TCE operands drop their first character before the numeric check, when there
                // is one.
                if (sOperand.Length > 0)
                    sOperand = sOperand.Substring(1);
                bIsNumeric = IsNumeric(sOperand);
            }
            else
            {
                // A string can pass both tests, so numeric is checked first below: "10" is read as
                // decimal 10, while "D100" fails the numeric test and is read as hexadecimal
                // 0xD100.
                bIsNumeric = IsNumeric(sOperand);
                bIsHex = IsHex(sOperand);
            }


            if (bIsNumeric == true)
            {
                nValue = Convert.ToInt32(sOperand);
            }
            else if (bIsHex == true)
            {
                nValue = Convert.ToInt32(HexToDec(sOperand));
            }

            //Special Mnemonics
            if (bLiteral == true)
            {
                if (launcher == ScriptLauncher.CDWIN)
                {
                    m_BinCodeBuf.Add(0xFF);
                    m_BinCodeBuf.Add(0);
                    m_BinCodeBuf.Add(0xFF);
                    m_BinCodeBuf.Add(0);
                }

                BinaryToBCD(nValue, ref m_BinCodeBuf);
                return;
            }
                                                        
            // Standard devices are encoded only on CDWIN; on other launchers control falls through
            // the remaining checks, all of which are false, and nothing is appended.
            switch (bStandardWNVDevice)
            {
                case true:
                    if (launcher == ScriptLauncher.CDWIN)
                    {
                        OperandIsStandardWNVDevice(a_DeviceInfo, isOffSetArg1);
                        return;
                    }
                    break;
            }

            switch (bTrueFlag)
            {
                case true:
                    if (launcher == ScriptLauncher.CDWIN)
                    {
                        m_BinCodeBuf.Add(0xFF);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0);
                        return;
                    }
                    break;
            }
            // The null operand and RETURN share the FF 00 FF 00 prefix and 0x80 last byte and
            // differ only in the fifth byte, 1 for null and 0 for RETURN.
            switch (bNull)
            {
                case true:
                    if (launcher == ScriptLauncher.CDWIN)
                    {
                        m_BinCodeBuf.Add(0xFF);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0xFF);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(1);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0x80);
                        return;
                    }
                    break;
            }
            switch (bReturn)
            {

                case true:
                    if (launcher == ScriptLauncher.CDWIN)
                    {
                        m_BinCodeBuf.Add(0xFF);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0xFF);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0x00);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0);
                        m_BinCodeBuf.Add(0x80);
                        
                        
                    }
                    break;
            }
        }

        /// <summary>
        /// Resolves the device text into a DEVICE_STRUCT and appends DeviceID, PortNo, Bit, a zero,
        /// then the bytes of Address, giving the same 8-byte operand size as the other layouts. The
        /// device is also recorded in m_dwArrUsedDevicesInfo under its CDC name when conversion
        /// succeeds, otherwise under its original text.
        /// </summary>
        private void OperandIsStandardWNVDevice(DeviceInfo deviceInfo,bool isOffSetArg1 = false)
        {
            //Get operand from a_DInfo and set bit position
            // Devices shall be of form of D, D.1, DK
            string sTmpOperand = deviceInfo.m_sDevice;
            // Default structure used when the text is empty or no GetDeviceStruct handler is set,
            // so the bytes written below come from its default fields.
            DEVICE_STRUCT deviceStructure = new DEVICE_STRUCT(true);

            if (!string.IsNullOrEmpty(sTmpOperand))
            {
                //After adding migration logic
                if (ScriptHandler.Instance.GetDeviceStruct != null)
                {
                    deviceStructure = ScriptHandler.Instance.GetDeviceStruct(sTmpOperand);
                }
            }
            
            UsedDeviceInfo _usedDeviceInfo = new UsedDeviceInfo();
            _usedDeviceInfo.m_bReadOrWriteDevice = deviceInfo.m_bReadWriteDevice;

            //Get doc object for active document for CDC migration 
            Document doc = TCE.TCEManager.Instance.DocMgr.activeEditorDocument;

            if (GetCDCDeviceAddress != null)
            {
                // Conversion to the CDC form is attempted only when the address validates; a
                // failed validation keeps the text as written.
                Boolean result = ScriptHandler.Instance.delegateValidateDeviceAddress(sTmpOperand, "ALL", out doc, false, false);

                if (result == true)
                {
                    //Changing the device address to CDC address
                    _usedDeviceInfo.m_sDeviceName = GetCDCDeviceAddress(sTmpOperand, doc);
                }
                else
                {
                    _usedDeviceInfo.m_sDeviceName = sTmpOperand;
                }
            }
            else
            {
                _usedDeviceInfo.m_sDeviceName = sTmpOperand;
            }
            // Counts of 0 or 1 are not copied, leaving the used-device entry at its default count.
            if (deviceInfo.m_uiDeviceCount > 1)
            {
                _usedDeviceInfo.m_uiDeviceCount = deviceInfo.m_uiDeviceCount;
            }
            m_dwArrUsedDevicesInfo.Add(_usedDeviceInfo);

            //Fill one byte devcevalue number value which is specified by the category
            m_BinCodeBuf.Add(deviceStructure.DeviceID);
            
            //Fill one byte port number value which is specified by the category
            m_BinCodeBuf.Add(deviceStructure.PortNo);

            //Fill one byte BIT number value which is specified by the category
            m_BinCodeBuf.Add(deviceStructure.Bit);

            m_BinCodeBuf.Add((byte)0);

            //Fill four byte address value which is specified by the category
            m_BinCodeBuf.AddRange(BitConverter.GetBytes(deviceStructure.Address));

            // Offset arguments are still encoded and listed as used, but are kept out of the host
            // read/write lists.
            if (!isOffSetArg1)
            {
                AddDeviceToReadWriteMap(deviceInfo, deviceStructure, _usedDeviceInfo.m_sDeviceName);
            }
        }

        /// <summary>
        /// Registers the device, plus any following devices its count covers, in the host read and
        /// write lists. Only DeviceID 1 to 111 or 128 to 239 qualify; other IDs are ignored.
        /// Registration is keyed by m_bReadWriteDevice: 0 writes (bit devices with ID 128 to 239
        /// are also read), 2 both reads and writes, and any other value reads only.
        /// </summary>
        private void AddDeviceToReadWriteMap(DeviceInfo deviceInfo, DEVICE_STRUCT deviceStructure, string deviceAddress)
        {
            if (((deviceStructure.DeviceID > 0) && (deviceStructure.DeviceID < 112)) || ((deviceStructure.DeviceID > 127) && (deviceStructure.DeviceID < 240)))
            {
                int iDeviceCount = (int)deviceInfo.m_uiDeviceCount;

                //determine the number of readble/writable devices
                if (iDeviceCount == 0)
                {
                    if (Check32BitDataType(m_eDataType) && (deviceStructure.DeviceID > 127)
                        && (deviceStructure.DeviceID < 240) && (deviceStructure.Bit == 255))
                    {
                        //Handling device counter for 32 bit and non-bit type and NVA,EINetA devices
                        iDeviceCount = 2;
                    }
                    else
                    {
                        iDeviceCount = 1;
                    }
                }

                // The handler returns the follow-on structures; inserting the resolved structure
                // at index 0 makes it the first one registered.
                List<DEVICE_STRUCT> lstDeviceStructures = ScriptHandler.Instance.GetIncrementedDeviceStructs(deviceAddress, deviceStructure, iDeviceCount, null);
                lstDeviceStructures.Insert(0, deviceStructure);

                foreach (DEVICE_STRUCT oDStruct in lstDeviceStructures)
                {

                    switch (deviceInfo.m_bReadWriteDevice)
                    {
                        case 0:
                            {
                                AddReadWriteTable(oDStruct, DWArrHostWriteDevicesAddress);
                                // The bit test uses the original structure's Bit while the ID test
                                // uses each incremented structure's DeviceID.
                                if ((deviceStructure.Bit != 255) && ((oDStruct.DeviceID > 127) && (oDStruct.DeviceID < 240)))
                                {
                                    AddReadWriteTable(oDStruct, DWArrHostReadDevicesAddress);
                                }
                            }
                            break;
                        case 2:
                            AddReadWriteTable(oDStruct, DWArrHostReadDevicesAddress);
                            AddReadWriteTable(oDStruct, DWArrHostWriteDevicesAddress);
                            break;
                        default:
                            AddReadWriteTable(oDStruct, DWArrHostReadDevicesAddress);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds only if no existing entry matches, so repeated references to one device produce a
        /// single entry.
        /// </summary>
        public void AddReadWriteTable(DEVICE_STRUCT deviceStruct, List<DEVICE_STRUCT> devicesStructList)
        {
            if (!devicesStructList.Exists(existingDevice => CheckSameDeviceCondition(deviceStruct, existingDevice)))
            {
                devicesStructList.Add(deviceStruct);
            }
        }

        /// <summary>
        /// Bit is not compared, so two bits of the same word address count as one device.
        /// </summary>
        public bool CheckSameDeviceCondition(DEVICE_STRUCT device, DEVICE_STRUCT comparedDevice)
        {
            return device.Address == comparedDevice.Address && device.PortNo == comparedDevice.PortNo && device.DeviceID == comparedDevice.DeviceID;
        }

        /// <summary>
        /// Writes an 8-byte placeholder holding the label id on CDWIN and records its position
        /// under that id for SortLable to patch. An unconditional JMP also sets the label's start
        /// index to its own placeholder position; a conditional jump that creates the label sets
        /// the start to 0. Example: JMP_NE to label 5 at buffer size 20 creates start 0 with
        /// references [20]; a later JMP to 5 at size 60 sets start 60 and references [20, 60].
        /// </summary>
        private void BranchingInstruction(byte code, ref string str)
        {
            int nByteCodeIndex = 0;

            if (launcher == ScriptLauncher.CDWIN)
                SetDataTypeIntoBuf();

            //get the location of the label in the 
            //byte array
            nByteCodeIndex += m_BinCodeBuf.Count;

            //parse the String to get the numebric value
            UInt64 iValue = 0;
            // UInt64.Parse throws FormatException when str is not an unsigned number, so callers
            // must pass the label id as plain digits.
            iValue = UInt64.Parse(str);

            //Add a place holder value.
            //Post processing needs to replace the value with the 
            //actual label loaction 
            if (launcher == ScriptLauncher.CDWIN)
            {
                for (int i = 0; i < 8; ++i)
                {
                    m_BinCodeBuf.Add((byte)(iValue >> i * 8));
                }
            }
            Lable lable = null;
            //Add the mapping of the label name to the label position in 
            //byte array
            if (m_LableList.ContainsKey((int)iValue) == false)
            {
                lable = new Lable();
                if ((byte)ByteCodes.JMP == code)
                {
                    lable.m_iStartIndexInByteArray = nByteCodeIndex;
                }
                else //if it is a forward reference
                {
                    lable.m_iStartIndexInByteArray = 0;
                }
                lable.m_ArrByteCodeIndex.Add(nByteCodeIndex);
                m_LableList[(int)iValue] = lable;
            }
            else
            {
                lable = m_LableList[(int)iValue];
                if ((byte)ByteCodes.JMP == code)
                {
                    lable.m_iStartIndexInByteArray = nByteCodeIndex;
                }
                lable.m_ArrByteCodeIndex.Add(nByteCodeIndex);
            }
            return;
        }

        /// <summary>
        /// Appends the unflagged type byte for the mapped data type followed by a zero byte.
        /// </summary>
        private void SetDataTypeIntoBuf()
        {
           eDataType dt = GetDataType(m_eDataType);
            m_BinCodeBuf.Add(arrbyDataType[(int)dt]);
            m_BinCodeBuf.Add((byte)0);
        }

        /// <summary>
        /// Tracks stack depth: pushes add 1, store-type instructions remove the pending argument
        /// count when one is set or else 1, binary operators and conditional jumps remove 1, and
        /// the rest leave it unchanged. CONSTANT, CONSTANT, ADD, STORE moves the depth 1, 2, 1, 0.
        /// Codes not listed here also leave the depth unchanged.
        /// </summary>
        private void CalculateStackSize(byte code)
        {
            switch (code)
            {
                case (byte)ByteCodes.CONSTANT:
                case (byte)ByteCodes.MOVE_TO_ACCUMULATOR:
                case (byte)ByteCodes.CONSTANT_BOOL:
                case (byte)ByteCodes.EXTRA2_CONSTRUCT:
                    ++m_nStackSize;
                    break;
                //delete stack entry
                case (byte)ByteCodes.STORE:
                case (byte)ByteCodes.MOVE_FROM_ACCUMULATOR:
                case (byte)ByteCodes.ADD_PLACE_HOLDER_FOR_STORE:
                case (byte)ByteCodes.ADD_PLACE_HOLDER_FOR_BCD_STORE:
                    if (m_nNoOfArgumentsOnStatck != 0)
                    {
                        m_nStackSize -= m_nNoOfArgumentsOnStatck;
                        m_nNoOfArgumentsOnStatck = 0;
                    }
                    else
                    {
                        --m_nStackSize;
                    }
                    break;
                case (byte)ByteCodes.ADD:                    
                case (byte)ByteCodes.SUB:
                case (byte)ByteCodes.MULTIPLY:
                case (byte)ByteCodes.DIVIDE:
                case (byte)ByteCodes.AND:
                case (byte)ByteCodes.OR:
                case (byte)ByteCodes.NOT:
                case (byte)ByteCodes.EQUAL:
                case (byte)ByteCodes.NOT_EQUAL:
                case (byte)ByteCodes.LESSER_THAN:
                case (byte)ByteCodes.GREATER_THAN:
                case (byte)ByteCodes.LESSER_THAN_EQUAL_TO:
                case (byte)ByteCodes.GREATER_THAN_EQUAL_TO:
                case (byte)ByteCodes.RET:
                case (byte)ByteCodes.RET_BOOL:
                case (byte)ByteCodes.EXTRA1_CONSTRUCT:
                case (byte)ByteCodes.JMP_BOOL_GROUPING:
                case (byte)ByteCodes.JMP_NAND:
                case (byte)ByteCodes.JMP_COMPARE_EQUAL:
                case (byte)ByteCodes.JMP_COMPARE_NOT_EQUAL:
                    --m_nStackSize;
                    break;
                case (byte)ByteCodes.NOP:
                case (byte)ByteCodes.SET_STACK_POINTER:
                case (byte)ByteCodes.DI:
                case (byte)ByteCodes.INTERRUPT:
                case (byte)ByteCodes.EI:
                case (byte)ByteCodes.JMP:
                case (byte)ByteCodes.JMP_C:
                case (byte)ByteCodes.JMP_NE:
                case (byte)ByteCodes.COUNTER_INITIAL_VALUE:
                case (byte)ByteCodes.COUNTER_INCREMENT:
                case (byte)ByteCodes.AND_OR_XOR:
                case (byte)ByteCodes.READ_BIT_FROM_STACK:
                case (byte)ByteCodes.WRITE_BIT_TO_STACK:
                    break;
            }
        }

        /// <summary>
        /// Tests the argument, not the field of the same name, and accepts both generic and
        /// device-level 32-bit types plus DMD, BCD and TME; any other type returns false.
        /// </summary>
        public bool Check32BitDataType(eDataType m_eDataType)
        {
            switch (m_eDataType)
            {                              
                case eDataType.DT_DMD:
                case eDataType.DT_BCD:
                case eDataType.DT_TME:
                    return true;
                default:
                    switch (m_eDataType)
                    {
                        case eDataType.E_DT_BIN32_PLUS:
                        case eDataType.E_DT_BIN32_PLUSMINUS:
                        case eDataType.E_DT_DOUBLE:
                        case eDataType.E_DT_FLOAT:
                        case eDataType.E_DT_FLOAT32:
                        case eDataType.E_DT_LONG:
                            return true;
                        default:
                            break;
                    }
                    break;
            }
            return false;
        }

        private int GetDeviceCount(eDataType a_eDataType)
        {
            int RetVal = 0;
            if ((a_eDataType == eDataType.E_DT_BIN16_PLUS) || (eDataType.DT_BOOL == a_eDataType) || (eDataType.E_DT_BIN16_PLUSMINUS == a_eDataType))
                RetVal = 1;
            else if ((eDataType.DT_DMD == a_eDataType) || (eDataType.E_DT_BIN32_PLUS == a_eDataType) || (eDataType.E_DT_BIN32_PLUSMINUS == a_eDataType) || (eDataType.E_DT_FLOAT32 == a_eDataType))
                RetVal = 2;
            return RetVal;
        }

        /// <summary>
        /// Resets the static stack counters, which affects every other live instance, but leaves
        /// the static device lists untouched. The device address format is reset to
        /// E_INVALID_ADDRESS_FORMAT, so the second constructor must assign it afterwards.
        /// </summary>
        private void Initialize(eDataType a_eDataType, bool isGenerateMnemonics)
        {
            m_nCodeLength = 0;
            m_nStackSize = 0;
            m_nNoOfArgumentsOnStatck = 0;
            scriptMnemonicList = new List<IScriptMnemonic>();
            m_eDataType = a_eDataType;
            m_bGenASM = isGenerateMnemonics;
            // Called before the constructors assign the launcher argument, so this sees the
            // field's initial TCE value.
            if (launcher.Equals(ScriptLauncher.CDWIN))
            {
                m_bGenBin = true;
            }
            m_eDeviceAddressFormat = eDeviceAddressFormat.E_INVALID_ADDRESS_FORMAT;
            ScriptFormatOptions scriptOptions = new ScriptFormatOptions();
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Common part of the controller models: the model type, its function area settings, the
    /// timer, counter and label tables of the code file, and the answers that do not depend on
    /// the model family. Each family overrides the code conversions and the code file layout.
    /// </summary>
    public class PLC : IPlc
    {
        protected EnumPLCTypes m_PLCType;

        protected ISymbolTable m_SymbolTable;

        protected IFunctionAreaSettings m_FunctionAreaSettings;

        /// <summary>
        /// Instruction table of the configuration data; each family loads it in its constructor.
        /// </summary>
        protected List<InstructionInfo> m_lstInstructionsInfo = new List<InstructionInfo>();

        protected BinaryCodeGenerator codeGeneratorFC5A;

        protected byte[] programHeader;

        protected List<byte> timerInformationData = new List<byte>();

        protected List<byte> counterInformationData = new List<byte>();

        protected List<byte> labelAdressInformationData = new List<byte>();

        protected List<byte> sumCheckData = new List<byte>();

        protected int nextSotNumber;

        private int restoreMacro;

        private string protectionPassword = string.Empty;

        private int connectedPLCVersion;

        /// <summary>
        /// The function area settings are made for the family of plcType.
        /// </summary>
        public PLC(EnumPLCTypes plcType)
        {
            m_PLCType = plcType;
            m_FunctionAreaSettings = CreateFunctionAreaSettings(plcType);
            // Sized from the start: a code file read (Open, Upload) fills them entry by entry.
            ClearTimerCounterInformation();
        }

        #region Model family

        private static IFunctionAreaSettings CreateFunctionAreaSettings(EnumPLCTypes plcType)
        {
            if (GlobalFunctions.IsFT1A(plcType))
                return new FAS_FT1A();
            if (GlobalFunctions.IsFC6ABook(plcType))
                return new FAS_FC6A_Book();
            if (GlobalFunctions.IsFC6A(plcType))
                return new FAS_FC6A_Brick();
            if (GlobalFunctions.IsFC5ABook(plcType))
                return new FAS_FC5A_Book();
            if (GlobalFunctions.IsFC5ABrick(plcType))
                return new FAS_FC5A_Brick();
            if (GlobalFunctions.IsFC4A(plcType))
                return new FAS_FC4A();
            return new FASOpenNET();
        }

        public static bool IsFc5aBook(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsFC5ABook(plcType);
        }

        public static bool IsFc5aBrick(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsFC5ABrick(plcType);
        }

        public static bool IsFc4a(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsFC4A(plcType);
        }

        public static bool IsFt1a(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsFT1A(plcType);
        }

        /// <summary>
        /// Number of communication ports of the model, as its function area settings count them.
        /// </summary>
        public static int GetPlcComPortCount(EnumPLCTypes plcType)
        {
            if (GlobalFunctions.IsFC6A(plcType))
                return 11;
            if (GlobalFunctions.IsFC5ABook(plcType))
                return 7;
            if (GlobalFunctions.IsFC5ABrick(plcType))
                return plcType == EnumPLCTypes.FC5A_C24R2 ? 5 : 2;
            if (GlobalFunctions.IsFT1A(plcType))
            {
                switch (plcType)
                {
                    case EnumPLCTypes.FT1A_X12:
                        return 0;
                    case EnumPLCTypes.FT1A_X24:
                        return 2;
                    default:
                        return 3;
                }
            }
            return 2;
        }

        /// <summary>
        /// Number of the first communication port of the model; port 0 is the built-in one,
        /// which the port settings do not count.
        /// </summary>
        public static int Get1stPortNumber(EnumPLCTypes plcType)
        {
            return 1;
        }

        public static int GetMaxSupportedSubroutines(EnumPLCTypes plcType)
        {
            return 256;
        }

        /// <summary>
        /// Recipes are kept by the FC6A models only.
        /// </summary>
        public static int GetMaxSupportedRecipes(EnumPLCTypes plcType)
        {
            return GlobalFunctions.IsFC6A(plcType) ? 50 : 0;
        }

        public virtual EnumPLCTypes GetPLCType()
        {
            return m_PLCType;
        }

        public bool IsFc5aBook()
        {
            return GlobalFunctions.IsFC5ABook(GetPLCType());
        }

        public bool IsFc5aBrick()
        {
            return GlobalFunctions.IsFC5ABrick(GetPLCType());
        }

        public bool IsFC6ABrick()
        {
            return GlobalFunctions.IsFC6ABrick(GetPLCType());
        }

        public bool IsFc6a()
        {
            return GlobalFunctions.IsFC6A(GetPLCType());
        }

        public bool IsFc4a()
        {
            return GlobalFunctions.IsFC4A(GetPLCType());
        }

        public bool IsFc3a()
        {
            return GlobalFunctions.IsOpenNet(GetPLCType());
        }

        public bool IsOpenNet()
        {
            return GlobalFunctions.IsOpenNet(GetPLCType());
        }

        public bool IsFT1A()
        {
            return GlobalFunctions.IsFT1A(GetPLCType());
        }

        public bool IsFT1AController()
        {
            return GlobalFunctions.IsFT1AController(GetPLCType());
        }

        public bool IsFT1ADisplay()
        {
            return GlobalFunctions.IsFT1ADisplay(GetPLCType());
        }

        public bool IsFc5a()
        {
            return GlobalFunctions.IsFC5A(GetPLCType());
        }

        public bool IsMicroSmart()
        {
            return GlobalFunctions.IsMicroSmart(GetPLCType());
        }

        public bool IsMicroSmartOrFT1A()
        {
            return IsMicroSmart() || IsFT1A();
        }

        public virtual string GetPlcTypeName(int plcTypeCode)
        {
            return GetPLCType().ToString();
        }

        #endregion

        #region Function area settings

        public IFunctionAreaSettings GetFunctionAreaSettings()
        {
            return m_FunctionAreaSettings;
        }

        public void SetFunctionAreaSettings(IFunctionAreaSettings functionAreaSettings)
        {
            m_FunctionAreaSettings = functionAreaSettings;
        }

        public void SetFunctionAreaSettings(byte[] functionAreaSettings)
        {
            m_FunctionAreaSettings.SetFunctionAreaByteArray(functionAreaSettings);
        }

        public virtual int GetFunctionAreaSettingsSize()
        {
            return m_FunctionAreaSettings.GetFunctionAreaByteArray().Length;
        }

        public void CheckFunctionAreaSettings(IProgramEditor program, ISymbolTable symbolTable)
        {
            m_FunctionAreaSettings.CheckFunctionAreaSettings(program, symbolTable);
        }

        /// <summary>
        /// The e-mail sizes are checked by the ladder compiler when it builds the e-mail codes;
        /// the models have nothing more to check.
        /// </summary>
        public virtual void CheckEmailSettings(ILadder ladder)
        {
        }

        public virtual bool IsKeyMatrixSupported()
        {
            return false;
        }

        public virtual bool IsD10000Enabled()
        {
            return false;
        }

        public virtual bool IsExDataRegisterSettings()
        {
            return false;
        }

        #endregion

        #region Instructions and operands

        public ISymbolTable SymbolTable
        {
            get { return m_SymbolTable; }
            set { m_SymbolTable = value; }
        }

        /// <summary>
        /// The entry of the instruction table whose operator name is the mnemonic's command, or
        /// null.
        /// </summary>
        protected InstructionInfo GetInstructionInfo(IMnemonic mnemonic)
        {
            string command = mnemonic.MnemonicCommand.Trim();
            return m_lstInstructionsInfo == null ? null : m_lstInstructionsInfo.Find(info => info.OperatorName == command);
        }

        public int GetInstructionIDFromMnemonic(IMnemonic mnemonic)
        {
            InstructionInfo instructionInfo = GetInstructionInfo(mnemonic);
            return instructionInfo == null ? -1 : instructionInfo.OperatorID;
        }

        public virtual int GetCoilTypeFromMnemonicCommand(string command)
        {
            InstructionInfo instructionInfo = m_lstInstructionsInfo == null ? null : m_lstInstructionsInfo.Find(info => info.OperatorName == command.Trim());
            return instructionInfo == null ? -1 : instructionInfo.OperatorID;
        }

        public long GetMonitorNumber(string operand)
        {
            return GlobalFunctions.GetMonitorNumber(operand);
        }

        /// <summary>
        /// Device symbol of an operand type code (its low nibble); constants have none ("\0").
        /// </summary>
        protected string GetOperandSymbolCharacter(int operandTypeCode)
        {
            switch (operandTypeCode & 0x0F)
            {
                case 0x00:
                    return "I";
                case 0x01:
                    return "Q";
                case 0x02:
                case 0x08:
                    return "M";
                case 0x03:
                    return "T";
                case 0x05:
                    return "C";
                case 0x09:
                    return "D";
                case 0x0A:
                    return "R";
                case 0x0B:
                    return "L";
                default:
                    return "\0";
            }
        }

        /// <summary>
        /// Whether the communication port is a Modbus master in the function area settings.
        /// </summary>
        protected bool IsModbusMaserUsed(int port, IFunctionAreaSettings functionAreaSettings)
        {
            Communication communication = functionAreaSettings.GetCommunicationPrt(port);
            return communication == Communication.ModbusRTUMaster || communication == Communication.ModbusTCPMaster;
        }

        /// <summary>
        /// Decodes one entry of a data communication instruction's command field at index into
        /// operand. A data register entry (bit 7 set, bits 0-6 its character count) takes two more
        /// bytes than the others, which offset is moved past; 0x1n is a constant character and
        /// 0x3n a skip of byte 1 characters; anything else is the BCC, whose kind bcc gives.
        /// Returns the characters the entry stands for.
        /// </summary>
        public int GetCommOperand(byte[] machineCode, int index, byte bcc, ref string operand, ref int offset)
        {
            if ((machineCode[index] & 0x80) != 0)
            {
                ushort value = (ushort)(machineCode[index + 2] << 8 | machineCode[index + 3]);
                char type = (machineCode[index + 1] & 0x30) == 0x00 ? 'A' : (machineCode[index + 1] & 0x30) == 0x10 ? 'B' : '-';
                int count = machineCode[index] & 0x7F;
                operand = string.Format("<D{0:d4} {1}{2} {3:d2}>", value, type, machineCode[index + 1] & 0x0F, count);
                offset += 2;
                return count;
            }
            if ((machineCode[index] & 0xF0) == 0x10)
            {
                operand = string.Format("'{0:X2}'", machineCode[index + 1]);
                return 1;
            }
            if ((machineCode[index] & 0xF0) == 0x30)
            {
                operand = string.Format("#SKIP {0:D2}#", machineCode[index + 1]);
                return machineCode[index + 1];
            }
            char calculation = (bcc & 0x01) != 0 ? 'A' : 'X';
            char conversion = (machineCode[index + 1] & 0xF0) == 0x00 ? 'A' : '-';
            operand = string.Format("[BCC {0}{1}{2} {3:d2}]", calculation, conversion, machineCode[index + 1] & 0x0F, bcc >> 1);
            return 2;
        }

        public virtual byte GetOperandTypeChunkCode(string operand)
        {
            return 0xFF;
        }

        public virtual string GetMnemonicOperand(byte[] operand, int index, ref int addSize, int opeCode2 = 0)
        {
            return string.Empty;
        }

        public ushort GetLastOperandNumberForKeepClear(EnumOperandTypes operandType)
        {
            PLCRange range = ConfigurationManager.Instance.GetOperandTagRange(GetPLCType(), operandType);
            return range == null ? (ushort)0 : (ushort)range.EndRange;
        }

        public int GetInstructionMaximumNumber(int coilType)
        {
            return ConfigurationManager.Instance.GetMaxQuantity(coilType);
        }

        public bool CheckForUnsupportedInstructions(int coilType)
        {
            return true;
        }

        public virtual IRungElement ConvertInstruction(IRungElement rungElement, ref string strMessage, ISymbolTable symbolTable)
        {
            return rungElement;
        }

        public virtual bool ConvertModbusMasterInstruction(IProgramEditor program)
        {
            return true;
        }

        public virtual bool ValidateCommunicationOperand(string programName, int programID, IRungElement rungElement, int rungIndex, ISymbolTable symbolTable, ref string errorMessage)
        {
            return true;
        }

        /// <summary>
        /// Validates one rung as the compiler does before it converts the rung: its instructions
        /// are checked against the earlier ones for duplicate operands and against the maximum
        /// quantities (ILadder.IsDuplicateOperand). What is found goes to the current message list;
        /// true when no error was found for the rung.
        /// </summary>
        public bool ValidateRung(string programName, int programID, ILadder ladder, int rungIndex, ISymbolTable symbolTable)
        {
            WindLDR.CommonInterfaces.IMessageList messageList = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();
            int errorCount = messageList.Count(WindLDR.CommonExceptions.Severity.Error);
            ladder.IsDuplicateOperand(programName, programID, rungIndex, symbolTable);
            return messageList.Count(WindLDR.CommonExceptions.Severity.Error) == errorCount;
        }

        public virtual string ValidateTXDRXD(int coilType, string communicationData)
        {
            return string.Empty;
        }

        public virtual bool IsPlcSystemVersionValid(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
        {
            return true;
        }

        public virtual int IsFirmwareSupportedByThisWindLDR(IProgramEditor programEditor)
        {
            return 0;
        }

        /// <summary>
        /// From the program's read protection: prohibited gives 2; protected by the protect code
        /// gives 1 and keeps the code in ProtectionPassword for the password dialog; else 0.
        /// </summary>
        public virtual int CheckProtectionMode(IProgramEditor programEditor)
        {
            IFunctionAreaSettings functionAreaSettings = programEditor.GetPlc().GetFunctionAreaSettings();
            switch (functionAreaSettings.GetReadProtectProgram())
            {
                case ProtectProgramMode.PROHIBITED:
                    return 2;
                case ProtectProgramMode.PasswordProtected:
                    ProtectionPassword = functionAreaSettings.GetUserProgramProtectCodeAsString();
                    return 1;
                default:
                    return 0;
            }
        }

        public virtual int GetNumberOfOperandTypesForBatchMonitor(EnumPLCTypes plcType)
        {
            return GetNumberOfOperandTypesForCommentEditor(plcType);
        }

        public virtual int GetNumberOfOperandTypesForCommentEditor(EnumPLCTypes plcType)
        {
            return 0;
        }

        public virtual EnumOperandTypes GetOperandTypeForCommentEditor(EnumPLCTypes plcType, int operandIndex)
        {
            return default(EnumOperandTypes);
        }

        public virtual EnumOperandTypes GetOperandTypeForBatchMonitor(EnumPLCTypes plcType, int operandIndex)
        {
            return GetOperandTypeForCommentEditor(plcType, operandIndex);
        }

        public virtual EnumOperandTypes GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(EnumPLCTypes plcType, int operandIndex)
        {
            return GetOperandTypeForBatchMonitor(plcType, operandIndex);
        }

        /// <summary>
        /// The operand types of the comment editor, in its order.
        /// </summary>
        public EnumOperandTypes[] GetOperandTypeForOperandDataEdit()
        {
            EnumPLCTypes plcType = GetPLCType();
            EnumOperandTypes[] operandTypes = new EnumOperandTypes[GetNumberOfOperandTypesForCommentEditor(plcType)];
            for (int i = 0; i < operandTypes.Length; i++)
            {
                operandTypes[i] = GetOperandTypeForCommentEditor(plcType, i);
            }
            return operandTypes;
        }

        #endregion

        #region Code file

        public virtual void ConvertMnemonicToMachineCode(IMnemonicList mnemonicList)
        {
        }

        public virtual void MachineCodeToMnemonics(byte[] machineCode, ILadder ladder, ISymbolTable symboltable)
        {
        }

        public virtual void GetExDataFromCodeFile(ILadder ladder, byte[] machineCode)
        {
        }

        public virtual long GetRungCommentCodeSize(IRung rung)
        {
            return 0;
        }

        public virtual long GetCodeFileSizeInBytes(int currentProgramSize)
        {
            return currentProgramSize;
        }

        public virtual void SetCodeFileSizeInBytes(long fileSize, ref byte[] codeFileBuffer)
        {
        }

        public virtual long GetMaximumCodeFileSizeInByte()
        {
            return 0;
        }

        public virtual long GetTotalCodeSize(long userProgramSize)
        {
            return userProgramSize + GetFunctionAreaSettingsSize();
        }

        public virtual int GetTimerInformationSize()
        {
            return 0;
        }

        public virtual int GetCounterInformationSize()
        {
            return 0;
        }

        public virtual int GetLabelAdressInformationSize()
        {
            return 0;
        }

        public virtual int GetOtherFBsInformationSize()
        {
            return 0;
        }

        /// <summary>
        /// The CRC word and the 16 block sums that follow it in the code file.
        /// </summary>
        public virtual int GetCheckSumSize()
        {
            return 18;
        }

        public virtual int GetCommentDownloadJumpCodeSize()
        {
            return 0;
        }

        public virtual int GetMaximumSizeForCommentDownload()
        {
            return 0;
        }

        public virtual void GetJumpCodesForCommentDownload(ArrayList binaryCodes)
        {
        }

        public virtual void SetLabelAddressTable(ILadder ladder, long codefileSize)
        {
        }

        public virtual void SetCrccOrSumcheckCode(ref byte[] codeFile1, ref byte[] codeFile2, long codeFileSizeInByte)
        {
        }

        public virtual bool ChangePlcTypeCode(ILadder ladder, ref byte[] codeFile1)
        {
            return false;
        }

        /// <summary>
        /// Index of the main program's END in the mnemonic list (the subroutines follow it), or
        /// the last index when there is none.
        /// </summary>
        public int GetProgramEndAddress(IMnemonicList mnemonicList, SortedList<int, string> subroutineInfoList)
        {
            for (int i = 0; i < mnemonicList.GetMnemonicCount(); i++)
            {
                if (mnemonicList.GetMnemonic(i).MnemonicCommand.Trim() == "END")
                {
                    return i;
                }
            }
            return mnemonicList.GetMnemonicCount() - 1;
        }

        /// <summary>
        /// Reflected CRC-16/CCITT (polynomial 0x8408, starting from 0) over the two buffers
        /// joined end to end; addresses past both read as 0xFF. endAddress is included.
        /// </summary>
        public virtual uint CalculateCRCC(uint startAddress, uint endAddress, ref byte[] codeFile1, ref byte[] codeFile2)
        {
            ushort crc = 0;
            for (uint address = startAddress; address <= endAddress; address++)
            {
                crc ^= ReadCodeByte(address, codeFile1, codeFile2);
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// XOR of the bytes from startAddress to endAddress over the two buffers joined end to
        /// end; addresses past both read as 0xFF.
        /// </summary>
        public virtual uint CalculateSumCheck(uint startAddress, uint endAddress, ref byte[] codeFile1, ref byte[] codeFile2)
        {
            uint sum = 0;
            for (uint address = startAddress; address <= endAddress; address++)
            {
                sum ^= ReadCodeByte(address, codeFile1, codeFile2);
            }
            return sum;
        }

        protected static byte ReadCodeByte(uint address, byte[] codeFile1, byte[] codeFile2)
        {
            if (address < codeFile1.Length)
                return codeFile1[address];
            if (codeFile2 != null && address - codeFile1.Length < codeFile2.Length)
                return codeFile2[address - codeFile1.Length];
            return 0xFF;
        }

        public virtual bool GetCRCandSumCheck(byte[] codeFileData, out byte[] CRC, out byte[] sumCheck)
        {
            CRC = null;
            sumCheck = null;
            return false;
        }

        public virtual int GetPLCSystemVersion(byte[] codefile)
        {
            return 0;
        }

        public virtual int GetSystemVersionFromCODVersionCode(byte versionCode)
        {
            return versionCode;
        }

        public virtual bool CanOnlineEdit(ref string errorMessage)
        {
            return false;
        }

        public virtual OnlineEditErrorCode IsCrcSumEqualToConnectedPLC(byte[] codefile, byte[] plcStatus)
        {
            return OnlineEditErrorCode.UnknownError;
        }

        public List<byte> TimerInformationData
        {
            get { return timerInformationData; }
            set { timerInformationData = value; }
        }

        public List<byte> CounterInformationData
        {
            get { return counterInformationData; }
            set { counterInformationData = value; }
        }

        public List<byte> LabelInformationData
        {
            get { return labelAdressInformationData; }
            set { labelAdressInformationData = value; }
        }

        public List<byte> SumCheckData
        {
            get { return sumCheckData; }
            set { sumCheckData = value; }
        }

        public byte[] ProgramHeader
        {
            get { return programHeader; }
            set { programHeader = value; }
        }

        /// <summary>
        /// The timer, counter and label address tables and the sum check bytes are written entry by
        /// entry, so they are kept at the sizes of the code file, all zero.
        /// </summary>
        public void ClearTimerCounterInformation()
        {
            timerInformationData = new List<byte>(new byte[GetTimerInformationSize()]);
            counterInformationData = new List<byte>(new byte[GetCounterInformationSize()]);
            labelAdressInformationData = new List<byte>(new byte[GetLabelAdressInformationSize()]);
            sumCheckData = new List<byte>(new byte[GetCheckSumSize()]);
            nextSotNumber = 0;
        }

        /// <summary>
        /// The week and year timer counts are taken afresh by each function area check, so
        /// nothing is kept here to clear.
        /// </summary>
        public void ClearWeekYearCount()
        {
        }

        public int NextSotNumber
        {
            get { return nextSotNumber; }
            set { nextSotNumber = value; }
        }

        public int RestoreMacro
        {
            get { return restoreMacro; }
            set { restoreMacro = value; }
        }

        public string ProtectionPassword
        {
            get { return protectionPassword; }
            set { protectionPassword = value; }
        }

        public int ConnectedPLCVersion
        {
            get { return connectedPLCVersion; }
            set { connectedPLCVersion = value; }
        }

        #endregion
    }
}

/*
 * Converts between this controller family's compiled code file and the editor's mnemonic lists, in
 * both directions. MachineCodeToMnemonics walks the program bytes: GetInstructionType classifies
 * each instruction, and MachineCodeLineToMnemonics decodes its operands into mnemonics, either
 * itself or through ObmelioToMnemonicFormatFunctions. ConvertMnemonicToMachineCode goes the other
 * way through ProcessOperand, which passes each instruction to the BinaryCodeGenerator built in
 * the constructor. The class also lays out the file header: area offsets, program size, firmware
 * byte, one CRC and 16 block checksums. It reads the expansion data register block that can follow
 * the program. Its remaining members answer version, firmware, online-edit, instruction-conversion
 * and operand-index questions. The instruction info list, the program header, the symbol table set
 * during decoding and the timer/counter information data are shared across these paths.
 */
using CommonInterfaces;
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.MessageHandler;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.PLCs
{
	/// <summary>
	/// Every code file here has the same layout: a 48-byte header, 512 bytes of timer information,
	/// 512 bytes of counter information, the function area, then the program. So the program starts
	/// at 1264 for a 192-byte function area and at 2752 for a 1680-byte one.
	/// </summary>
	public class PLCFC5ABook : PLC
	{
		/// <summary>
		/// Maps the second byte of an instruction whose first byte is zero (coilId) to an operator
		/// id. GetInstructionType scans it in order and takes the first match. Several bytes can
		/// share one id: 22 and 18 both give 1026, and 35 and 34 both give 1092.
		/// </summary>
		private PLCFC5ABook.InstructionCodes[] insCodes = new PLCFC5ABook.InstructionCodes[]
		{
			new PLCFC5ABook.InstructionCodes(240, 1038),
			new PLCFC5ABook.InstructionCodes(224, 1039),
			new PLCFC5ABook.InstructionCodes(208, 1040),
			new PLCFC5ABook.InstructionCodes(192, 1041),
			new PLCFC5ABook.InstructionCodes(176, 1042),
			new PLCFC5ABook.InstructionCodes(160, 1043),
			new PLCFC5ABook.InstructionCodes(144, 1003),
			new PLCFC5ABook.InstructionCodes(128, 1004),
			new PLCFC5ABook.InstructionCodes(112, 1007),
			new PLCFC5ABook.InstructionCodes(96, 1008),
			new PLCFC5ABook.InstructionCodes(80, 1012),
			new PLCFC5ABook.InstructionCodes(64, 1013),
			new PLCFC5ABook.InstructionCodes(63, 1044),
			new PLCFC5ABook.InstructionCodes(62, 1045),
			new PLCFC5ABook.InstructionCodes(61, 1046),
			new PLCFC5ABook.InstructionCodes(60, 1047),
			new PLCFC5ABook.InstructionCodes(59, 1048),
			new PLCFC5ABook.InstructionCodes(5, 1009),
			new PLCFC5ABook.InstructionCodes(4, 1010),
			new PLCFC5ABook.InstructionCodes(57, 1005),
			new PLCFC5ABook.InstructionCodes(56, 1006),
			new PLCFC5ABook.InstructionCodes(28, 1021),
			new PLCFC5ABook.InstructionCodes(29, 1020),
			new PLCFC5ABook.InstructionCodes(30, 1019),
			new PLCFC5ABook.InstructionCodes(31, 1022),
			new PLCFC5ABook.InstructionCodes(27, 1023),
			new PLCFC5ABook.InstructionCodes(26, 1033),
			new PLCFC5ABook.InstructionCodes(25, 1034),
			new PLCFC5ABook.InstructionCodes(22, 1026),
			new PLCFC5ABook.InstructionCodes(18, 1026),
			new PLCFC5ABook.InstructionCodes(21, 1027),
			new PLCFC5ABook.InstructionCodes(17, 1027),
			new PLCFC5ABook.InstructionCodes(24, 1094),
			new PLCFC5ABook.InstructionCodes(20, 1094),
			new PLCFC5ABook.InstructionCodes(23, 1095),
			new PLCFC5ABook.InstructionCodes(19, 1095),
			new PLCFC5ABook.InstructionCodes(35, 1092),
			new PLCFC5ABook.InstructionCodes(34, 1092),
			new PLCFC5ABook.InstructionCodes(33, 1093),
			new PLCFC5ABook.InstructionCodes(32, 1093),
			new PLCFC5ABook.InstructionCodes(3, 1024),
			new PLCFC5ABook.InstructionCodes(2, 1025),
			new PLCFC5ABook.InstructionCodes(1, 1014)
		};

		/// <summary>
		/// Threshold on an instruction's second byte in the CC/TC decode branch. At 21 or above,
		/// the preset is read as a raw word instead of being decoded as an operand.
		/// </summary>
		private const int SP_CNTGE_D = 21;

		private TagValidator tagValidate;

		/// <summary>
		/// Size of the fixed header. It is the first term of every area offset computed below, for
		/// example 48 + 512 + 512 = 1072 for the start of the function area.
		/// </summary>
		private const int CODE_HEADER_SIZE = 48;

		/// <summary>
		/// Header position of the first of the 16 block checksums. SetCrccOrSumcheckCode and
		/// IsCrcSumEqualToConnectedPLC use the same position as the literal 9.
		/// </summary>
		private const int CODE_ADR_PROG_SUM = 9;

		/// <summary>
		/// Header position of the two CRC bytes, written and read as literals 7 and 8 elsewhere in
		/// the class.
		/// </summary>
		private const int CODE_ADR_PROG_CRC = 7;

		/// <summary>
		/// Header position of the two-byte function-area offset that SetCodeFileSizeInBytes writes
		/// to bytes 2 and 3.
		/// </summary>
		private const int CODE_ADR_FUN_START_OFFSET = 2;

		/// <summary>
		/// Header position of the three-byte program offset that SetCodeFileSizeInBytes writes to
		/// bytes 4 to 6.
		/// </summary>
		private const int CODE_ADR_PROG_START_OFFSET = 4;

		/// <summary>
		/// Header position of the three-byte program size that SetCodeFileSizeInBytes writes to
		/// bytes 25 to 27.
		/// </summary>
		private const int CODE_ADR_PROG_SIZE = 25;

		/// <summary>
		/// Header byte that holds the hardware code, set from the PLC type in
		/// SetCodeFileSizeInBytes.
		/// </summary>
		private const int CODE_ADR_HARDWARE_CODE = 0;

		/// <summary>
		/// Header byte that holds the firmware version code. GetPLCSystemVersion and
		/// IsFirmwareSupportedByThisWindLDR read it.
		/// </summary>
		private const int CODE_ADR_FW_VERSION = 1;

		/// <summary>
		/// Hardware code values that SetCodeFileSizeInBytes writes to header byte 0, one for each
		/// of the three supported types.
		/// </summary>
		private const int HW_FC5A_D16R = 14;

		private const int HW_FC5A_D32 = 12;

		private const int HW_FC5A_D12 = 10;

		/// <summary>
		/// First of the three header bytes (28 to 30) that GetOffsetOfExDataRegisterSetting
		/// combines into the expansion block offset.
		/// </summary>
		private const int CODE_ADR_EXDR_START_OFFSET = 28;

		/// <summary>
		/// Highest firmware code accepted. IsFirmwareSupportedByThisWindLDR returns 1 for anything
		/// above 11.
		/// </summary>
		private const int FC5A_BOOK_SUPPORTED_FW_VER_CODE = 11;

		/// <summary>
		/// Mask for the top bit of a byte. The 1357 decode branch uses it to decide whether to mark
		/// the second operand with 'P'.
		/// </summary>
		private const byte EIGTH_BIT = 128;

		/// <summary>
		/// Source of every localized message and device prefix string, looked up by key through
		/// GetMLString.
		/// </summary>
		private XMLResourceManager resourceManager = XMLResourceManager.Default;

		/// <summary>
		/// Only the three types this class serves load the instruction table and create the binary
		/// coder. For any other type both stay as the base class left them.
		/// </summary>
		public PLCFC5ABook(EnumPLCTypes a_PLCType) : base(a_PLCType)
		{
			if (a_PLCType == EnumPLCTypes.FC5A_D16R || a_PLCType == EnumPLCTypes.FC5A_D32 || a_PLCType == EnumPLCTypes.FC5A_D12)
			{
				ConfigurationManager instance = ConfigurationManager.Instance;
				// A failure to load the instruction XML is reported through the message handler
				// with codes 1 and 1007, and construction then carries on. In that case the
				// instruction list keeps its earlier value.
				try
				{
					this.m_lstInstructionsInfo = instance.GetInstructionInfoList();
				}
				catch (XmlLoadException exception)
				{
					((WindLDR.CommonInterfaces.MessageHandler.IMessageHandler)new MessageHandler.MessageHandler()).ErrorHandler(1, 1007, exception);
				}
				// Every encode path (ProcessOperand) and the operand decoding in
				// GetMnemonicOperand go through this one coder instance.
				this.codeGeneratorFC5A = new BinaryCodeGenerator(new FC5ABookBinaryCodeGenerator());
			}
		}

		/// <summary>
		/// Decodes the program area of a code file into the ladder's mnemonic list. If the header
		/// records an expansion data register block, decoding stops before that block and the block
		/// is read last. The symbol table passed in here is the one every later decode step adds
		/// device names to.
		/// </summary>
		public override void MachineCodeToMnemonics(byte[] machineCode, ILadder ladder, ISymbolTable symboltable)
		{
			uint decodeEnd = (uint)machineCode.Length;
			this.m_SymbolTable = symboltable;
			this.tagValidate = TagValidator.Instance;
			// The header offset is measured from the start of the whole code file, but machineCode
			// holds only the program. The header, timer, counter and function-area sizes are
			// therefore subtracted. Example for a 192-byte function area: 5264 - 1264 = 4000 bytes
			// into machineCode.
			uint offsetOfExDataRegisterSetting = this.GetOffsetOfExDataRegisterSetting();
			if (this.programHeader != null && offsetOfExDataRegisterSetting != 0)
			{
				// A stored offset smaller than the subtracted total wraps around as an unsigned
				// value. It then fails the range test below and is treated as no block.
				offsetOfExDataRegisterSetting -= (uint)(PLCFC5ABook.CODE_HEADER_SIZE + this.GetTimerInformationSize() + this.GetCounterInformationSize() + this.GetFunctionAreaSettingsSize());
				// The block's first byte holds the range flags that GetExDataFromCodeFile tests. A
				// zero there means neither range is in use, so the block is ignored.
				if (offsetOfExDataRegisterSetting < (ulong)((long)((ulong)machineCode.Length)) && machineCode[(int)offsetOfExDataRegisterSetting] != 0)
				{
					decodeEnd = offsetOfExDataRegisterSetting;
				}
				else
				{
					// Clearing header bytes 28 to 30 makes later calls to
					// GetOffsetOfExDataRegisterSetting return 0, so the ignored block is not
					// looked for again.
					this.programHeader[28] = 0;
					this.programHeader[29] = 0;
					this.programHeader[30] = 0;
					offsetOfExDataRegisterSetting = 0;
				}
			}
			IMnemonicList mnemonicList = ((IProgram)ladder).MnemonicList;
			// programAddress and i start together at 0. Several decode branches read type bytes
			// through programAddress and depend on it staying equal to the byte index.
			int programAddress = 0;
			int i = 0;
			// The loop moves forward only through the ref index that MachineCodeLineToMnemonics
			// advances, so each decode branch must consume its instruction's bytes.
			while (i < (long)((ulong)decodeEnd))
			{
				// A null result means nothing to add to the mnemonic list: a comment block, an end
				// marker, or an unrecognized instruction.
				IMnemonicList mnemonicList2 = this.MachineCodeLineToMnemonics(ref programAddress, ref i, machineCode, ladder);
				if (mnemonicList2 != null)
				{
					for (int j = 0; j < mnemonicList2.GetMnemonicCount(); j++)
					{
						mnemonicList.AddMnemonic(mnemonicList2.GetMnemonic(j));
					}
					mnemonicList2 = null;
				}
			}
			// The block is read only when the offset survived the checks above. Otherwise the
			// ladder's expansion settings stay as they are.
			if (offsetOfExDataRegisterSetting != 0u)
			{
				this.GetExDataFromCodeFile(ladder, machineCode);
			}
		}

		/// <summary>
		/// Decodes the single instruction at index and advances index and programAddress past it.
		/// It returns the instruction mnemonic followed by one mnemonic per operand, or null when
		/// nothing is produced. Most branches copy the raw bytes into each mnemonic and set
		/// MachineCodeBytes, so the list can be re-encoded byte for byte.
		/// </summary>
		private IMnemonicList MachineCodeLineToMnemonics(ref int programAddress, ref int index, byte[] machineCode, ILadder ladder)
		{
			IMnemonic mnemonic = null;
			int operandBytes = 0;
			ushort instructionType = this.GetInstructionType(machineCode, index);
			// 65535 is what GetInstructionType returns when no table entry matches. The line is
			// dropped without moving index.
			if (instructionType == 65535)
			{
				return null;
			}
			// A comment block is stored in the ladder or symbol table rather than as a mnemonic.
			// programAddress is then pulled up to the new index, so the two stay equal.
			if (instructionType == 65534)
			{
				this.SetCommentToLadder(machineCode, ref index, ladder);
				programAddress = index;
				return null;
			}
			InstructionInfo instructionInformation = this.GetInstructionInformation(instructionType);
			if (instructionInformation == null)
			{
				return null;
			}
			IMnemonicList mnemonicList;
			mnemonicList = new MnemonicList();
			ushort operatorID = instructionInformation.OperatorID;
			// Operator ids are grouped by operand layout. Many branches re-fetch the
			// InstructionInfo by the type byte at offset 5, because several table entries share
			// one operator id and differ only in that byte.
			switch (operatorID)
			{
			case 1003:
			case 1004:
			case 1007:
			case 1008:
			case 1038:
			case 1039:
			case 1040:
			case 1041:
			case 1042:
			case 1043:
				// Load-type instructions: the helper reads the device operand with the symbol
				// table and reports its size through operandBytes.
				ObmelioToMnemonicFormatFunctions.LoadGroupImp(mnemonicList, instructionInformation, this.m_SymbolTable, ref programAddress, ref operandBytes, ref index, machineCode, this);
				break;
			case 1005:
			case 1006:
			case 1009:
			case 1010:
			case 1012:
			case 1013:
			case 1014:
			case 1044:
			case 1045:
			case 1046:
			case 1047:
			case 1048:
			case 1051:
			case 1133:
			case 1315:
				// These ids are decoded without the symbol table or an operand byte counter.
				ObmelioToMnemonicFormatFunctions.AndLoadGroupImp(mnemonicList, instructionInformation, ref programAddress, ref index, machineCode, this);
				break;
			case 1024:
			case 1025:
				ObmelioToMnemonicFormatFunctions.SFRGroupImp(mnemonicList, instructionInformation, this.m_SymbolTable, ref programAddress, ref index, machineCode, this);
				break;
			case 1019:
			case 1020:
			case 1021:
			case 1022:
			case 1023:
			case 1033:
			case 1034:
			case 1320:
			case 1321:
			case 1322:
			case 1323:
			case 1324:
			case 1325:
			case 1326:
			{
				// Timer and counter instructions share one layout. Bytes 4 and 5 hold the device
				// number, and the operand at offset 6 is the preset. Counter ids pick the counter
				// prefix, operand type and counter information area; all other ids take the timer
				// equivalents.
				string devicePrefix;
				byte[] informationData;
				EnumOperandTypes enumOperandTypes;
				ushort num3 = instructionInformation.OperatorID;
				if (num3 == 1023 || num3 == 1033 || num3 == 1034 || num3 == 1324 || num3 == 1325 || num3 == 1326)
				{
					devicePrefix = this.resourceManager.GetMLString("IDS_COUNTER_CHAR_C");
					enumOperandTypes = EnumOperandTypes.Counter;
					informationData = this.CounterInformationData.ToArray();
				}
				else
				{
					devicePrefix = this.resourceManager.GetMLString("IDS_TimerCharacter");
					enumOperandTypes = EnumOperandTypes.Timer;
					informationData = this.TimerInformationData.ToArray();
				}
				// The device number is also the index into the information area: word n sits at
				// byte n*2. Example: device 3 uses bytes 6 and 7.
				int deviceNumber = GlobalFunctions.MakeWord(machineCode[index + 4], machineCode[index + 5]);
				string deviceName = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(devicePrefix + deviceNumber.ToString());
				// CheckAndAdd registers the normalized name in the symbol table and returns the
				// name the mnemonic should use.
				deviceName = this.m_SymbolTable.CheckAndAdd(deviceName);
				Mnemonic mnemonic2 = new Mnemonic(new Point(programAddress, 0), instructionInformation.OperatorName, deviceName);
				for (int i = 0; i < (int)instructionInformation.MachineCodeSize; i++)
				{
					mnemonic2.SetMachineCode(i, machineCode[index + i]);
				}
				mnemonic2.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
				mnemonicList.AddMnemonic(mnemonic2);
				int operandDataType = 0;
				// Starts as the real code buffer. It is replaced by a word-swapped copy only in
				// the double-word case, so the raw byte copies below still see the original order.
				byte[] operandSource = machineCode;
				if ((num3 == 1324 || num3 == 1325 || num3 == 1326) && GlobalFunctions.MakeWord(machineCode[index + 6], machineCode[index + 7]) == 49153)
				{
					// The double-word counters' preset: a 32-bit constant, upper word first when the
					// function area says so (as ProcessTIMTypeInstructionOperand writes it).
					operandDataType = (int)EnumDataTypes.pDWORD;
					if (this.GetFunctionAreaSettings().IsEndianUpperWord)
					{
						operandSource = (byte[])machineCode.Clone();
						Array.Copy(machineCode, index + 10, operandSource, index + 8, 2);
						Array.Copy(machineCode, index + 8, operandSource, index + 10, 2);
					}
				}
				// Returns the operand text and adds the number of operand bytes it consumed to
				// operandBytes.
				string presetText = this.GetMnemonicOperand(operandSource, index + 6, ref operandBytes, operandDataType);
				// When the preset operand has the same type as the device itself, the actual value
				// is not in the instruction. It is taken from the timer or counter information
				// area that the encoder fills.
				if (GlobalFunctions.GetOperandType(presetText) == enumOperandTypes)
				{
					if (instructionInformation.OperatorID == 1324 || instructionInformation.OperatorID == 1325 || instructionInformation.OperatorID == 1326)
					{
						ushort lowWord = 0;
						ushort highWord = 0;
						// Bit 16 of function-area byte 87 selects which of the two stored words is
						// the low one. Example: device 2 with the bit set reads the low word from
						// bytes 4 and 5 and the high word from bytes 6 and 7.
						if ((this.GetFunctionAreaSettings().GetFunctionAreaByteArray()[87] & 16) > 0)
						{
							lowWord = GlobalFunctions.MakeWord(informationData[deviceNumber * 2], informationData[deviceNumber * 2 + 1]);
							highWord = GlobalFunctions.MakeWord(informationData[deviceNumber * 2 + 2], informationData[deviceNumber * 2 + 3]);
						}
						else
						{
							highWord = GlobalFunctions.MakeWord(informationData[deviceNumber * 2], informationData[deviceNumber * 2 + 1]);
							lowWord = GlobalFunctions.MakeWord(informationData[deviceNumber * 2 + 2], informationData[deviceNumber * 2 + 3]);
						}
						presetText = GlobalFunctions.MakeLong((int)lowWord, (int)highWord).ToString();
					}
					else
					{
						ushort presetValue = GlobalFunctions.MakeWord(informationData[deviceNumber * 2], informationData[deviceNumber * 2 + 1]);
						presetText = presetValue.ToString();
					}
					// operandBytes counts the bytes of the operand taken from the code. 4 fixed bytes are
					// added after this.
					operandBytes = 2;
				}
				else
				{
					// A real operand (register, constant and so on) is normalized to
					// allocation-number format before it is registered.
					presetText = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(presetText);
				}
				presetText = this.m_SymbolTable.CheckAndAdd(presetText);
				mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, presetText);
				// The resulting byte count is copied starting right after the instruction's own
				// MachineCodeSize bytes. index and programAddress then advance past both parts
				// together.
				operandBytes += 4;
				for (int j = 0; j < operandBytes; j++)
				{
					mnemonic.SetMachineCode(j, machineCode[index + (int)instructionInformation.MachineCodeSize + j]);
				}
				mnemonic.MachineCodeBytes = (short)operandBytes;
				mnemonicList.AddMnemonic(mnemonic);
				index += (int)instructionInformation.MachineCodeSize + operandBytes;
				programAddress += (int)instructionInformation.MachineCodeSize + operandBytes;
				break;
			}
			case 1026:
			case 1027:
			case 1094:
			case 1095:
			{
				// Same device layout as the timer branch: the device number is in bytes 4 and 5,
				// and the preset starts at offset 6. The prefix is a fixed string instead of a
				// localized one.
				string devicePrefix = string.Empty;
				ushort num6 = instructionInformation.OperatorID;
				if (num6 == 1026 || num6 == 1027)
				{
					devicePrefix = "CC";
				}
				else if (num6 == 1094 || num6 == 1095)
				{
					devicePrefix = "TC";
				}
				int deviceNumber = GlobalFunctions.MakeWord(machineCode[index + 4], machineCode[index + 5]);
				string deviceName = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(devicePrefix + deviceNumber.ToString());
				deviceName = this.m_SymbolTable.CheckAndAdd(deviceName);
				mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInformation.OperatorName, deviceName);
				for (int k = 0; k < (int)instructionInformation.MachineCodeSize; k++)
				{
					mnemonic.SetMachineCode(k, machineCode[index + k]);
				}
				mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
				mnemonicList.AddMnemonic(mnemonic);
				string presetText;
				// When the second instruction byte is at least SP_CNTGE_D, the two bytes at offset
				// 6 are a plain word constant; below that they are an operand. Either way 2 fixed
				// bytes are added after this.
				if (PLCFC5ABook.SP_CNTGE_D <= machineCode[index + 1])
				{
					ushort presetValue = GlobalFunctions.MakeWord(machineCode[index + 6], machineCode[index + 7]);
					presetText = presetValue.ToString();
					operandBytes = 2;
				}
				else
				{
					presetText = this.GetMnemonicOperand(machineCode, index + 6, ref operandBytes, 0);
				}
				presetText = this.m_SymbolTable.CheckAndAdd(presetText);
				mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, presetText);
				operandBytes += 2;
				mnemonic.MachineCodeBytes = (short)operandBytes;
				mnemonicList.AddMnemonic(mnemonic);
				index += (int)instructionInformation.MachineCodeSize + operandBytes;
				programAddress += (int)instructionInformation.MachineCodeSize + operandBytes;
				break;
			}
			case 1092:
			case 1093:
			{
				// Two-operand layout: the first operand starts at offset 4. The second follows it,
				// with its encoding chosen by bit 0 of the instruction's second byte.
				int operandSize = 0;
				string operandText = this.GetMnemonicOperand(machineCode, index + 4, ref operandSize, 0);
				operandSize += 4;
				operandText = this.m_SymbolTable.CheckAndAdd(operandText);
				mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInformation.OperatorName, operandText);
				for (int l = 0; l < operandSize; l++)
				{
					mnemonic.SetMachineCode(l, machineCode[index + l]);
				}
				mnemonic.MachineCodeBytes = (short)operandSize;
				mnemonicList.AddMnemonic(mnemonic);
				operandBytes += operandSize;
				// Only index moves here. programAddress still points at the instruction start,
				// which is why the next test can read its second byte through programAddress.
				index += operandSize;
				operandSize = 0;
				// Bit 0 set means the second operand is a literal word at the current index;
				// otherwise it is decoded as a normal operand. Both forms are followed by 2 extra
				// bytes.
				if ((machineCode[programAddress + 1] & 1) == 1)
				{
					ushort constantValue = GlobalFunctions.MakeWord(machineCode[index], machineCode[index + 1]);
					operandText = constantValue.ToString();
					operandSize = 2;
				}
				else
				{
					operandText = this.GetMnemonicOperand(machineCode, index, ref operandSize, 0);
				}
				operandSize += 2;
				operandText = this.m_SymbolTable.CheckAndAdd(operandText);
				mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, operandText);
				mnemonic.MachineCodeBytes = (short)operandSize;
				mnemonicList.AddMnemonic(mnemonic);
				index += operandSize;
				operandBytes += operandSize;
				// operandBytes has collected both operand sizes, so programAddress catches up with
				// index in one step.
				programAddress += operandBytes;
				break;
			}
			case 1052:
			case 1053:
			case 1319:
			case 1333:
			{
				// The type byte at offset 5 tells apart the table entries that share this operator
				// id. An unmatched type byte leaves index unchanged.
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.MovImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1054:
			case 1055:
			case 1273:
			case 1274:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.ImovImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1334:
			case 1335:
			case 1336:
			case 1337:
			case 1338:
			case 1339:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.CmpImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this, true);
				}
				break;
			}
			case 1062:
			case 1063:
			case 1064:
			case 1065:
			case 1066:
			case 1067:
			case 1068:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.CmpImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this, false);
				}
				break;
			}
			case 1071:
			case 1072:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.SftlImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1096:
			case 1101:
			case 1102:
			case 1103:
			case 1104:
			case 1105:
			case 1111:
			case 1112:
			case 1113:
			case 1114:
			case 1117:
			case 1118:
			case 1129:
			case 1130:
			case 1131:
			case 1271:
			case 1272:
			case 1276:
			case 1277:
			case 1278:
			case 1279:
			case 1280:
			case 1281:
			case 1282:
			case 1285:
			case 1286:
			case 1297:
			case 1298:
			case 1299:
			case 1300:
			case 1301:
			case 1302:
			case 1303:
			case 1304:
			case 1305:
			case 1306:
			case 1307:
			case 1308:
			case 1312:
			case 1313:
			case 1343:
			case 1347:
			case 1349:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.HtobImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1350:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.StohImp(mnemonicList, instructionInformation, ref programAddress, ref index, 5, machineCode, this);
				}
				break;
			}
			case 1351:
			case 1352:
				ObmelioToMnemonicFormatFunctions.PingImp(mnemonicList, instructionInformation, ref programAddress, ref index, 5, machineCode, this);
				break;
			case 1327:
			case 1328:
			case 1329:
			case 1330:
			case 1331:
			case 1332:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.HtobImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
					// This group uses the same decoder as the conversion instructions, then skips
					// 2 more bytes that the decoder does not consume.
					programAddress += 2;
					index += 2;
				}
				break;
			}
			case 1115:
			case 1116:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.AtobImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1310:
			{
				byte dataType = machineCode[programAddress + 5];
				// Only bit 64 of the type byte takes part in the lookup, so the other bits of that
				// byte do not change which entry is chosen.
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, (byte)(dataType & 64));
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.PidImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1137:
			{
				byte dataType = machineCode[programAddress + 5];
				// Only the high nibble of the type byte (mask 240) selects the table entry.
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, (byte)(dataType & 240));
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.AvrgImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1135:
			case 1136:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.CvxtyImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1078:
				ObmelioToMnemonicFormatFunctions.DispImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1079:
				ObmelioToMnemonicFormatFunctions.DgrdImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1090:
			case 1091:
			case 1355:
			case 1356:
				ObmelioToMnemonicFormatFunctions.TxdImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1132:
			case 1267:
				ObmelioToMnemonicFormatFunctions.LabelImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1120:
				ObmelioToMnemonicFormatFunctions.WktblImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1097:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.WktblImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1348:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.SumImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1268:
			case 1269:
			case 1270:
				ObmelioToMnemonicFormatFunctions.PulsImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1134:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.XyfsImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1283:
			case 1284:
				ObmelioToMnemonicFormatFunctions.EiImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1275:
				ObmelioToMnemonicFormatFunctions.EncoImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1287:
				ObmelioToMnemonicFormatFunctions.ZrnImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1288:
			case 1289:
			{
				byte dataType = machineCode[programAddress + 5];
				// Only bits 16 and 32 of the type byte (mask 48) select the table entry.
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, (byte)(dataType & 48));
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.RunaImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1296:
				ObmelioToMnemonicFormatFunctions.CvdtImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1309:
			case 1314:
				ObmelioToMnemonicFormatFunctions.HscrfImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1311:
			{
				// This id is told apart by the byte at offset 4 instead of the type byte at offset
				// 5.
				byte opeCode = machineCode[programAddress + 4];
				instructionInformation = this.GetInstructionInformationFromOpCode(instructionType, opeCode);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.DrbitImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1050:
			case 1261:
			case 1291:
			case 1292:
			case 1293:
			case 1294:
			{
				// Macro blocks: byte 10 is shown as an operand only for 1050. Every id in this
				// group consumes exactly MachineCodeSize bytes.
				if (instructionType == 1050)
				{
					string moduleMaskText = this.m_SymbolTable.CheckAndAdd(machineCode[index + 10].ToString());
					mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInformation.OperatorName, moduleMaskText);
				}
				else
				{
					mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInformation.OperatorName);
				}
				for (int m = 0; m < (int)instructionInformation.MachineCodeSize; m++)
				{
					mnemonic.SetMachineCode(m, machineCode[index + m]);
				}
				mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
				mnemonicList.AddMnemonic(mnemonic);
				index += (int)instructionInformation.MachineCodeSize;
				programAddress += (int)instructionInformation.MachineCodeSize;
				break;
			}
			case 1290:
			{
				// Byte 10 is a bit mask. Each set bit among the low 7 adds one extra byte after
				// the fixed part, giving one module code per byte starting at index + 11. Example:
				// mask 5 sets bits 0 and 2, so 2 extra bytes are read at index + 11 and index +
				// 12.
				int moduleMask = machineCode[index + 10];
				string moduleMaskText = this.m_SymbolTable.CheckAndAdd(moduleMask.ToString());
				mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInformation.OperatorName, moduleMaskText);
				for (int m = 0; m < (int)instructionInformation.MachineCodeSize; m++)
				{
					mnemonic.SetMachineCode(m, machineCode[index + m]);
				}
				int extraByteCount = 0;
				for (int m = 0; m < 7; m++)
				{
					if ((moduleMask & 1 << m) != 0)
					{
						extraByteCount++;
					}
				}
				// The instruction mnemonic's byte count includes the extra module bytes. This is
				// why each module operand below gets MachineCodeBytes 0.
				mnemonic.MachineCodeBytes = (short)(instructionInformation.MachineCodeSize + extraByteCount);
				mnemonicList.AddMnemonic(mnemonic);
				string moduleName = string.Empty;
				for (int m = 0; m < extraByteCount; m++)
				{
					switch (machineCode[index + m + 11])
					{
					case 1:
						moduleName = "L03A1";
						break;
					case 2:
						moduleName = "L03AP1";
						break;
					case 3:
						moduleName = "J2A1";
						break;
					case 4:
						moduleName = "J4CN1";
						break;
					case 5:
						moduleName = "J8C1";
						break;
					case 6:
						moduleName = "J8AT1";
						break;
					case 7:
						moduleName = "K1A1";
						break;
					case 8:
						moduleName = "K2C1";
						break;
					case 9:
						moduleName = "K4A1";
						break;
					}
					moduleName = this.m_SymbolTable.CheckAndAdd(moduleName);
					mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, moduleName);
					mnemonic.MachineCodeBytes = 0;
					mnemonicList.AddMnemonic(mnemonic);
				}
				index += (int)instructionInformation.MachineCodeSize + extraByteCount;
				programAddress += (int)instructionInformation.MachineCodeSize + extraByteCount;
				break;
			}
			case 1357:
			{
				// Byte 10 packs two fields: the top bit marks the next operand with 'P', and the
				// low 3 bits give the first operand, 0 to 7. Example: 0x85 gives operand "5" with
				// the 'P' mark.
				byte operandByte = machineCode[index + 10];
				char item = '\0';
				if ((operandByte & PLCFC5ABook.EIGTH_BIT) == PLCFC5ABook.EIGTH_BIT)
				{
					item = 'P';
				}
				string operandText = ((int)(operandByte & 7)).ToString();
				mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInformation.OperatorName, operandText);
				for (int num14 = 0; num14 < (int)instructionInformation.MachineCodeSize; num14++)
				{
					mnemonic.SetMachineCode(num14, machineCode[index + num14]);
				}
				mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
				mnemonicList.AddMnemonic(mnemonic);
				byte b2 = machineCode[index + 11];
				// The operands from byte 11 and the words at 12 to 13 and 14 to 15 get 0 bytes,
				// because the instruction mnemonic already counts the full MachineCodeSize.
				mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, b2.ToString(), item);
				mnemonic.MachineCodeBytes = 0;
				mnemonicList.AddMnemonic(mnemonic);
				ushort num15 = GlobalFunctions.MakeWord(machineCode[index + 12], machineCode[index + 13]);
				mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, num15.ToString());
				mnemonic.MachineCodeBytes = 0;
				mnemonicList.AddMnemonic(mnemonic);
				ushort num16 = GlobalFunctions.MakeWord(machineCode[index + 14], machineCode[index + 15]);
				mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, num16.ToString());
				mnemonic.MachineCodeBytes = 0;
				mnemonicList.AddMnemonic(mnemonic);
				index += (int)instructionInformation.MachineCodeSize;
				programAddress += (int)instructionInformation.MachineCodeSize;
				break;
			}
			case 1295:
			{
				mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInformation.OperatorName);
				for (int m = 0; m < (int)instructionInformation.MachineCodeSize; m++)
				{
					mnemonic.SetMachineCode(m, machineCode[index + m]);
				}
				// Bytes 10 and 11 hold a register offset counted from D0. The resulting register
				// name is stored as register data rather than as a separate operand.
				MonitorOperand monitorOperand = new MonitorOperand("D0");
				uint registerOffset = GlobalFunctions.MakeWord(machineCode[index + 10], machineCode[index + 11]);
				monitorOperand.IncrementOperand(registerOffset);
				mnemonic.SetRegisterData(GlobalFunctions.ConvertStringIntoAllocationNumberFormat(monitorOperand.OperandString));
				// Only when IsFc5a is true is the word at bytes 12 and 13 stored as a second
				// register data value.
				if (this.IsFc5a())
				{
					ushort secondRegisterData = GlobalFunctions.MakeWord(machineCode[index + 12], machineCode[index + 13]);
					mnemonic.SetRegisterData(secondRegisterData.ToString());
				}
				mnemonic.MachineCodeBytes = (short)instructionInformation.MachineCodeSize;
				mnemonicList.AddMnemonic(mnemonic);
				index += (int)instructionInformation.MachineCodeSize;
				programAddress += (int)instructionInformation.MachineCodeSize;
				break;
			}
			case 1316:
			{
				// Rebuilds the ladder's Modbus table from a run of blocks that starts at index.
				// Each block has a type byte, a word count in bytes 2 and 3, then that many words.
				// The table is cleared first, so earlier content is dropped even if no block is
				// read.
				Hashtable modbusInfo = ((IProgramEditor)ladder).GetModbusInfo();
				modbusInfo.Clear();
				try
				{
					int scanIndex = index;
					while (scanIndex < machineCode.Length)
					{
						int modbusKey = 0;
						bool isModbusBlock = false;
						byte blockType = machineCode[scanIndex];
						// Each accepted type byte maps to a table key from 2 to 10. Bytes 141 to
						// 144, and anything else, end the run.
						switch (blockType)
						{
						case 117:
							modbusKey = 2;
							isModbusBlock = true;
							break;
						case 136:
							modbusKey = 3;
							isModbusBlock = true;
							break;
						case 137:
							modbusKey = 4;
							isModbusBlock = true;
							break;
						case 138:
							modbusKey = 5;
							isModbusBlock = true;
							break;
						case 139:
							modbusKey = 6;
							isModbusBlock = true;
							break;
						case 140:
							modbusKey = 7;
							isModbusBlock = true;
							break;
						case 141:
						case 142:
						case 143:
						case 144:
							break;
						case 145:
							modbusKey = 8;
							isModbusBlock = true;
							break;
						case 146:
							modbusKey = 9;
							isModbusBlock = true;
							break;
						case 147:
							modbusKey = 10;
							isModbusBlock = true;
							break;
						}
						if (!isModbusBlock)
						{
							break;
						}
						// Example: a word count of 3 reads 6 data bytes at index + 4 and moves
						// index and programAddress forward by 3 * 2 + 4 = 10.
						int wordCount = GlobalFunctions.MakeWord(machineCode[index + 2], machineCode[index + 3]);
						System.Collections.Generic.List<ushort> modbusWords = new System.Collections.Generic.List<ushort>();
						if (modbusWords != null)
						{
							for (int n = 0; n < wordCount; n++)
							{
								modbusWords.Add(GlobalFunctions.MakeWord(machineCode[index + 4 + n * 2], machineCode[index + 4 + n * 2 + 1]));
							}
							// A block with a zero word count ends the scan without being stored.
							if (modbusWords.Count <= 0)
							{
								break;
							}
							// Hashtable.Add throws on a duplicate key. That exception, and any
							// read past the end of the buffer, lands in the empty catch, so the
							// blocks stored so far are kept.
							modbusInfo.Add(modbusKey, modbusWords);
							index += wordCount * 2 + 4;
							programAddress += wordCount * 2 + 4;
							scanIndex = index;
						}
					}
				}
				catch
				{
				}
				break;
			}
			case 1229:
				ObmelioToMnemonicFormatFunctions.KymtxImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1353:
				// These two helpers write their results into the ladder itself, so the list
				// returned for them can stay empty.
				ObmelioToMnemonicFormatFunctions.RemoteHostsImp(instructionInformation, ref programAddress, ref index, 4, machineCode, ladder);
				break;
			case 1354:
				ObmelioToMnemonicFormatFunctions.EmailContentsImp(instructionInformation, ref programAddress, ref index, 4, machineCode, ladder);
				break;
			case 1098:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.NrsImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1340:
				ObmelioToMnemonicFormatFunctions.FifofImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1341:
			case 1342:
				ObmelioToMnemonicFormatFunctions.FiexImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				break;
			case 1344:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.NDSRCImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			case 1345:
			case 1346:
			{
				byte dataType = machineCode[programAddress + 5];
				instructionInformation = this.GetInstructionInformationFromDataType(instructionType, dataType);
				if (instructionInformation != null)
				{
					ObmelioToMnemonicFormatFunctions.TADDImp(mnemonicList, instructionInformation, ref programAddress, ref index, 4, machineCode, this);
				}
				break;
			}
			// An id with no branch here returns null without moving index.
			default:
				return null;
			}
			return mnemonicList;
		}

		/// <summary>
		/// Works out the operator id of the instruction at i from its first bytes. A zero first
		/// byte means a coil-style encoding looked up in insCodes; any other first byte is matched
		/// against the first machine-code byte of the instruction info list. 65534 marks a comment
		/// block, and 65535 means nothing matched.
		/// </summary>
		private ushort GetInstructionType(byte[] pMachineCode, int i)
		{
			byte opcode = pMachineCode[i];
			if (opcode == 0)
			{
				opcode = pMachineCode[i + 1];
				for (int j = 0; this.insCodes[j].coilId != 0; j++)
				{
					if (this.insCodes[j].coilId == opcode)
					{
						// For timer and counter ids, the word at bytes 2 and 3 gives the block
						// length and fixes where a flag byte sits: length 4 puts it at offset 8,
						// length 5 at offset 10. Any other length leaves offset 0, which is the
						// zero first byte and so never equals 1.
						if (this.insCodes[j].instructionCode == 1019 || this.insCodes[j].instructionCode == 1020 || this.insCodes[j].instructionCode == 1021 || this.insCodes[j].instructionCode == 1022 || this.insCodes[j].instructionCode == 1033 || this.insCodes[j].instructionCode == 1023 || this.insCodes[j].instructionCode == 1034)
						{
							ushort lengthWord = GlobalFunctions.MakeWord(pMachineCode[i + 2], pMachineCode[i + 3]);
							int flagOffset = 0;
							if (lengthWord == 4)
							{
								flagOffset = 8;
							}
							else if (lengthWord == 5)
							{
								flagOffset = 10;
							}
							// A flag byte of 1 switches to the double-word variant of the same
							// instruction. Example: 1019 becomes 1321 and 1023 becomes 1324.
							if (pMachineCode[i + flagOffset] == 1)
							{
								switch (this.insCodes[j].instructionCode)
								{
								case 1019:
									return 1321;

								case 1020:
									return 1322;

								case 1021:
									return 1323;

								case 1022:
									return 1320;

								case 1033:
									return 1325;

								case 1034:
									return 1326;

								case 1023:
									return 1324;
								}
							}
						return (ushort)this.insCodes[j].instructionCode;
						}
						return (ushort)this.insCodes[j].instructionCode;
					}
				}
			}
			else
			{
				opcode = pMachineCode[i];
				byte b2 = pMachineCode[i + 4];
				byte typeByte = pMachineCode[i + 5];
				// The list is scanned until an entry with a null OperatorName. Unless a case below
				// says otherwise, the first entry whose first machine-code byte matches decides
				// the id.
				for (int k = 0; this.m_lstInstructionsInfo[k].OperatorName != null; k++)
				{
					if (this.m_lstInstructionsInfo[k].MachineCode[0] == opcode)
					{
						switch (this.m_lstInstructionsInfo[k].MachineCode[0])
						{
						case 33:
							// A 33 block with zero length bytes falls through to the table entry's
							// own id.
							if (pMachineCode[i + 2] != 0 || pMachineCode[i + 3] != 0)
							{
								ulong commentMarker = GlobalFunctions.MakeDoubleWord(pMachineCode[i + 4], pMachineCode[i + 5], pMachineCode[i + 6], pMachineCode[i + 7]);
								// A nonzero double word at bytes 4 to 7 marks a comment block,
								// which SetCommentToLadder later parses. A zero value marks a
								// macro, whose code is the word built from bytes 9 and 8.
								if (commentMarker != 0ul)
								{
									return 65534;
								}
								// Macro codes 0 to 8 each select one macro id. A higher code falls
								// through to the matching table entry's id.
								ushort macroCode = GlobalFunctions.MakeWord(pMachineCode[i + 9], pMachineCode[i + 8]);
								switch (macroCode)
								{
								case 0:
									return 1050;

								case 1:
									return 1261;

								case 2:
									return 1291;

								case 3:
									return 1292;

								case 4:
									return 1293;

								case 5:
									return 1294;

								case 6:
									return 1295;

								case 7:
									return 1290;

								case 8:
									return 1357;
								}
							}
							break;

						case 61:
							// For these two first bytes, a type byte of 16 or more selects the
							// alternate instruction id.
							if (16 <= typeByte)
							{
								return 1355;
							}
							return 1090;

						case 62:
							if (16 <= typeByte)
							{
								return 1356;
							}
							return 1091;

						case 88:
						case 124:
						case 129:
						case 131:
						case 135:
							// For these first bytes, one opcode covers several entries, so bytes 4
							// and 5 must also match. A mismatch moves on to the next table entry
							// instead of returning.
							if (b2 != this.m_lstInstructionsInfo[k].MachineCode[4] || typeByte != this.m_lstInstructionsInfo[k].MachineCode[5])
							{
								continue;
							}
							break;

						case 125:
							// Type byte values 0 to 2 pick among three ids. Other values fall
							// through to the table entry's id.
							switch (typeByte)
							{
							case 0:
								return 1340;

							case 1:
								return 1341;

							case 2:
								return 1342;
							}
							break;
						}
						ushort operatorID = this.m_lstInstructionsInfo[k].OperatorID;
						return operatorID;
					}
				}
			}
			return ushort.MaxValue;
		}

		/// <summary>
		/// Linear search that returns the first entry with the given operator id, or null. Entries
		/// that share an id are told apart by the two searches below.
		/// </summary>
		private InstructionInfo GetInstructionInformation(ushort wInstruction)
		{
			for (int i = 0; i < this.m_lstInstructionsInfo.Count; i++)
			{
				if (this.m_lstInstructionsInfo[i].OperatorID == wInstruction)
				{
					return this.m_lstInstructionsInfo[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Like GetInstructionInformation, but the entry's machine-code byte 5 must also equal
		/// dataType. Callers pass the code's type byte, sometimes masked first.
		/// </summary>
		private InstructionInfo GetInstructionInformationFromDataType(ushort wInstruction, byte dataType)
		{
			for (int i = 0; i < this.m_lstInstructionsInfo.Count; i++)
			{
				if (this.m_lstInstructionsInfo[i].OperatorID == wInstruction && this.m_lstInstructionsInfo[i].MachineCode[5] == dataType)
				{
					return this.m_lstInstructionsInfo[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Like GetInstructionInformation, but matches on machine-code byte 4 instead of byte 5.
		/// </summary>
		private InstructionInfo GetInstructionInformationFromOpCode(ushort wInstruction, byte opeCode)
		{
			for (int i = 0; i < this.m_lstInstructionsInfo.Count; i++)
			{
				if (this.m_lstInstructionsInfo[i].OperatorID == wInstruction)
				{
					if (this.m_lstInstructionsInfo[i].MachineCode[4] == opeCode)
					{
						return this.m_lstInstructionsInfo[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Consumes one comment block that starts with byte 33. The block has 2 bytes of opcode, a
		/// 2-byte length word, a 4-byte ASCII tag and then the data. programIndex ends length + 4
		/// bytes past the block start; example: length 10 moves it 14 bytes.
		/// </summary>
		private void SetCommentToLadder(byte[] machineCode, ref int programIndex, ILadder ladderProgram)
		{
			if (machineCode[programIndex] != 33)
			{
				return;
			}
			programIndex += 2;
			ushort blockLength = GlobalFunctions.MakeWord(machineCode[programIndex], machineCode[programIndex + 1]);
			// Adding 2 here and advancing programIndex by blockLength at the end together skip the
			// length word plus length bytes.
			blockLength += 2;
			// The 4 tag bytes follow the length word. They are compared as ASCII text to choose
			// how the block's data is used.
			byte[] tag = new byte[4];
			for (int i = 0; i < 4; i++)
			{
				tag[i] = machineCode[programIndex + i + 2];
			}
			if (Encoding.ASCII.GetString(tag).Equals("TALVINIA"))
			{
				if (this.m_SymbolTable.SymbolFile == null)
				{
					this.m_SymbolTable.SymbolFile = new System.Collections.Generic.List<byte>();
				}
				for (int j = 0; j < (int)(blockLength - 2); j++)
				{
					this.m_SymbolTable.SymbolFile.Add(machineCode[programIndex + j + 2]);
				}
			}
			else if (Encoding.ASCII.GetString(tag).Equals("IDED"))
			{
				// The data after the tag is blockLength - 6 bytes long, which is length - 4.
				// Example: length 10 gives 6 bytes. It is handed to the program editor as saved
				// comment-download data.
				System.Collections.Generic.List<byte> commentData = new System.Collections.Generic.List<byte>();
				for (int k = 0; k < (int)(blockLength - 6); k++)
				{
					byte item = machineCode[programIndex + 6 + k];
					commentData.Add(item);
				}
				((IProgramEditor)ladderProgram).SaveCommendDownloadData(commentData);
			}
			else
			{
				// The array is blockLength bytes long but only the first blockLength - 6 are
				// filled, so the decoded string ends in NUL characters.
				byte[] commentBytes = new byte[(int)blockLength];
				for (int l = 0; l < (int)(blockLength - 6); l++)
				{
					commentBytes[l] = machineCode[programIndex + 6 + l];
				}
				// The rung comment is keyed by the index just past the block, the same value
				// programIndex takes at the end of this method.
				string mlstring = Encoding.ASCII.GetString(commentBytes);
				if (!mlstring.Equals(string.Empty))
				{
					((IProgram)ladderProgram).AddRungComment((uint)((long)programIndex + (long)((ulong)blockLength)), mlstring);
				}
				commentBytes = null;
			}
			programIndex += (int)blockLength;
		}

		/// <summary>
		/// Reads the expansion data register block into a new settings object and assigns it to the
		/// ladder. Layout: a flag byte, two 8-byte range descriptors, then the register words of
		/// range 1 and then range 2. MachineCodeToMnemonics calls this only after it has confirmed
		/// a nonzero offset.
		/// </summary>
		public override void GetExDataFromCodeFile(ILadder ladder, byte[] machineCode)
		{
			ExpansionDataRegisterSettings expansionDataRegisterSettings = new ExpansionDataRegisterSettings();
			uint exDataOffset = (uint)machineCode.Length;
			uint offsetOfExDataRegisterSetting = this.GetOffsetOfExDataRegisterSetting();
			if (this.programHeader != null && offsetOfExDataRegisterSetting != 0u)
			{
				exDataOffset = offsetOfExDataRegisterSetting;
				exDataOffset -= (uint)(PLCFC5ABook.CODE_HEADER_SIZE + this.GetTimerInformationSize() + this.GetCounterInformationSize() + this.GetFunctionAreaSettingsSize());
			}
			uint offset = exDataOffset;
			// Bit 2 enables range 1 and bit 1 enables range 2. Example: 3 enables both.
			byte rangeFlags = machineCode[(int)(offset++)];
			if ((rangeFlags & 2) != 0)
			{
				expansionDataRegisterSettings.UsePresetRange1 = true;
			}
			if ((rangeFlags & 1) != 0)
			{
				expansionDataRegisterSettings.UsePresetRange2 = true;
			}
			if (expansionDataRegisterSettings.UsePresetRange1)
			{
				ushort wordValue = GlobalFunctions.MakeWord(machineCode[(int)(offset++)], machineCode[(int)(offset++)]);
				expansionDataRegisterSettings.DrNoRange1 = (short)wordValue;
				wordValue = GlobalFunctions.MakeWord(machineCode[(int)(offset++)], machineCode[(int)(offset++)]);
				// The stored quantity is a byte count, so it is halved to get the register count.
				// Example: 20 gives 10 registers.
				expansionDataRegisterSettings.QuantityRange1 = (short)(wordValue / 2);
				wordValue = GlobalFunctions.MakeWord(machineCode[(int)(offset++)], machineCode[(int)(offset++)]);
				// 65535 means no relay is assigned; any other value is the relay number.
				expansionDataRegisterSettings.UseInitializingRelayRange1 = (wordValue != 65535);
				if (expansionDataRegisterSettings.UseInitializingRelayRange1)
				{
					expansionDataRegisterSettings.InitializingRelayRange1 = (short)wordValue;
				}
				wordValue = GlobalFunctions.MakeWord(machineCode[(int)(offset++)], machineCode[(int)(offset++)]);
				expansionDataRegisterSettings.UseBackupRelayRange1 = (wordValue != 65535);
				if (expansionDataRegisterSettings.UseBackupRelayRange1)
				{
					expansionDataRegisterSettings.BackupRelayRange1 = (short)wordValue;
				}
			}
			else
			{
				// A disabled range still takes up its 8-byte descriptor, so it is skipped to keep
				// range 2 aligned.
				offset += 8u;
			}
			if (expansionDataRegisterSettings.UsePresetRange2)
			{
				ushort wordValue = GlobalFunctions.MakeWord(machineCode[(int)(offset++)], machineCode[(int)(offset++)]);
				expansionDataRegisterSettings.DrNoRange2 = (short)wordValue;
				wordValue = GlobalFunctions.MakeWord(machineCode[(int)(offset++)], machineCode[(int)(offset++)]);
				expansionDataRegisterSettings.QuantityRange2 = (short)(wordValue / 2);
				wordValue = GlobalFunctions.MakeWord(machineCode[(int)(offset++)], machineCode[(int)(offset++)]);
				expansionDataRegisterSettings.UseInitializingRelayRange2 = (wordValue != 65535);
				if (expansionDataRegisterSettings.UseInitializingRelayRange2)
				{
					expansionDataRegisterSettings.InitializingRelayRange2 = (short)wordValue;
				}
				wordValue = GlobalFunctions.MakeWord(machineCode[(int)(offset++)], machineCode[(int)(offset++)]);
				expansionDataRegisterSettings.UseBackupRelayRange2 = (wordValue != 65535);
				if (expansionDataRegisterSettings.UseBackupRelayRange2)
				{
					expansionDataRegisterSettings.BackupRelayRange2 = (short)wordValue;
				}
			}
			else
			{
				offset += 8u;
			}
			// The register values follow both descriptors in range order. Example: 10 registers in
			// range 1 consume 20 bytes before range 2's values start.
			if (expansionDataRegisterSettings.UsePresetRange1)
			{
				expansionDataRegisterSettings.InitializeExDataRegisterRange1(expansionDataRegisterSettings.QuantityRange1);
				for (short registerIndex = 0; registerIndex < expansionDataRegisterSettings.QuantityRange1; registerIndex += 1)
				{
					ushort wordValue = GlobalFunctions.MakeWord(machineCode[(int)(offset++)], machineCode[(int)(offset++)]);
					expansionDataRegisterSettings.ArrExDataRegistersRange1[(int)registerIndex] = wordValue;
					expansionDataRegisterSettings.ArrDisplayExDataRegistersRange1[(int)registerIndex] = 0;
				}
			}
			else if (expansionDataRegisterSettings.ArrExDataRegistersRange1.Length < (int)expansionDataRegisterSettings.QuantityRange1)
			{
				expansionDataRegisterSettings.InitializeExDataRegisterRange1(expansionDataRegisterSettings.QuantityRange1);
			}
			if (expansionDataRegisterSettings.UsePresetRange2)
			{
				expansionDataRegisterSettings.InitializeExDataRegisterRange2(expansionDataRegisterSettings.QuantityRange2);
				for (short registerIndex = 0; registerIndex < expansionDataRegisterSettings.QuantityRange2; registerIndex += 1)
				{
					ushort wordValue = GlobalFunctions.MakeWord(machineCode[(int)(offset++)], machineCode[(int)(offset++)]);
					expansionDataRegisterSettings.ArrExDataRegistersRange2[(int)registerIndex] = wordValue;
					expansionDataRegisterSettings.ArrDisplayExDataRegistersRange2[(int)registerIndex] = 0;
				}
			}
			else if (expansionDataRegisterSettings.ArrExDataRegistersRange2.Length < (int)expansionDataRegisterSettings.QuantityRange2)
			{
				expansionDataRegisterSettings.InitializeExDataRegisterRange2(expansionDataRegisterSettings.QuantityRange2);
			}
			((IProgramEditor)ladder).ExDataRegisterSettings = expansionDataRegisterSettings;
		}

		/// <summary>
		/// Builds the block offset from header bytes 28 to 30 with a zero fourth byte, so it never
		/// exceeds 24 bits. A result of 0 means no block.
		/// </summary>
		private uint GetOffsetOfExDataRegisterSetting()
		{
			return (uint)GlobalFunctions.MakeDoubleWord(0, this.programHeader[30], this.programHeader[29], this.programHeader[28]);
		}

		public void CheckFunctionAreaSettings(ILadder ladder, ISymbolTable a_SymbolTable)
		{
		}

		/// <summary>
		/// The code file is not padded, so its size equals the program size passed in.
		/// </summary>
		public override long GetCodeFileSizeInBytes(int currentProgramSize)
		{
			return (long)currentProgramSize;
		}

		/// <summary>
		/// Fills the header fields that depend on the layout. Example for a 192-byte function area:
		/// the function-area offset is 48 + 512 + 512 = 1072, and the program offset is 1072 + 192
		/// = 1264.
		/// </summary>
		public override void SetCodeFileSizeInBytes(long codeFileSizeInByte, ref byte[] codeFile)
		{
			if (this.m_PLCType == EnumPLCTypes.FC5A_D16R)
			{
				codeFile[0] = 14;
			}
			else if (this.m_PLCType == EnumPLCTypes.FC5A_D32)
			{
				codeFile[0] = 12;
			}
			else if (this.m_PLCType == EnumPLCTypes.FC5A_D12)
			{
				codeFile[0] = 10;
			}
			uint functionAreaOffset = (uint)(PLCFC5ABook.CODE_HEADER_SIZE + this.GetTimerInformationSize() + this.GetCounterInformationSize());
			codeFile[2] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(functionAreaOffset));
			codeFile[3] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(functionAreaOffset));
			// Only the low three bytes of the program offset are written (bytes 4 to 6), as for
			// the size below.
			uint programOffset = (uint)((long)functionAreaOffset + (long)this.GetFunctionAreaSettingsSize());
			codeFile[4] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(programOffset));
			codeFile[5] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(programOffset));
			codeFile[6] = GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD(programOffset));
			// The program size is the total minus all fixed areas. Example: a 5000-byte file with
			// a 192-byte function area gives 5000 - 1264 = 3736.
			long programSize = codeFileSizeInByte - (long)(this.GetTimerInformationSize() + this.GetCounterInformationSize() + PLCFC5ABook.CODE_HEADER_SIZE) - this.GetFunctionAreaSettingsSize();
			codeFile[25] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD((uint)programSize));
			codeFile[26] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD((uint)programSize));
			codeFile[27] = GlobalFunctions.LOWBYTE(GlobalFunctions.HIWORD((uint)programSize));
			// The firmware version byte is moved from offset functionAreaOffset + 92 (inside the function area)
			// into header byte 1, and its old place is cleared. This must run after the offsets
			// above are computed.
			codeFile[1] = codeFile[(int)functionAreaOffset + 92];
			codeFile[(int)functionAreaOffset + 92] = 0;
		}

		/// <summary>
		/// The D12 type has a 1680-byte function area and the other two have 192 bytes. This shifts
		/// every offset that follows it.
		/// </summary>
		public override int GetFunctionAreaSettingsSize()
		{
			int result;
			if (this.m_PLCType == EnumPLCTypes.FC5A_D12)
			{
				result = 1680;
			}
			else
			{
				result = 192;
			}
			return result;
		}

		/// <summary>
		/// Turns a type code into its model name string. Codes other than 21, 19 and 17 give an
		/// empty string.
		/// </summary>
		public override string GetPlcTypeName(int plcTypeCode)
		{
			string result;
			switch (plcTypeCode)
			{
			case 21:
				result = "FC5A-D16RX1";
				break;

			case 19:
				result = "FC5A-D32X3";
				break;

			case 17:
				result = "FC5A-D12X1E";
				break;

			default:
				result = string.Empty;
				break;
			}
			return result;
		}

		/// <summary>
		/// Encodes the list instruction by instruction. ProcessOperand returns how many operand
		/// mnemonics after the instruction it consumed, so the next instruction is that many plus
		/// one further on. Example: a return of 2 moves k by 3. A return of -1 gives i = 0 and
		/// stops the conversion.
		/// </summary>
		public override void ConvertMnemonicToMachineCode(IMnemonicList mnemonicList)
		{
			int i = 1;
			int j = mnemonicList.GetMnemonicCount();
			int k = 0;
			while (k < j)
			{
				i = this.ProcessOperand(mnemonicList, k) + 1;
				if (i < 1)
				{
					return;
				}
				k += i;
			}
		}

		/// <summary>
		/// The program limit is 127800 bytes for the D12 type with 128 KB enabled, and 62400 bytes
		/// otherwise. It is added to the fixed areas. Example: 1264 + 62400 = 63664 for a 192-byte
		/// function area.
		/// </summary>
		public override long GetMaximumCodeFileSizeInByte()
		{
			long headerAreasSize = (long)(this.GetTimerInformationSize() + this.GetCounterInformationSize() + PLCFC5ABook.CODE_HEADER_SIZE + this.GetFunctionAreaSettingsSize());
			IFunctionAreaSettings functionAreaSettings = this.GetFunctionAreaSettings();
			long result = headerAreasSize;
			if (this.m_PLCType == EnumPLCTypes.FC5A_D12 && functionAreaSettings.Is128kbEnabled)
			{
				result += 127800L;
			}
			else
			{
				result += 62400L;
			}
			return result;
		}

		public override int GetCommentDownloadJumpCodeSize()
		{
			return 4;
		}

		public override int GetMaximumSizeForCommentDownload()
		{
			// 62400 - 4 - 4 = 62392 bytes. The jump code and 4 more bytes are reserved out of the
			// 62400-byte program limit.
			return 62400 - this.GetCommentDownloadJumpCodeSize() - 4;
		}

		public override long GetTotalCodeSize(long userProgramSize)
		{
			return userProgramSize + (long)this.GetTimerInformationSize() + (long)this.GetCounterInformationSize() + (long)PLCFC5ABook.CODE_HEADER_SIZE + this.GetFunctionAreaSettingsSize();
		}

		/// <summary>
		/// Prepends the 4-byte header of a comment block: 33, 0, then the count's low byte and high
		/// byte. This matches what SetCommentToLadder reads back. Because of Insert(0, ...), the
		/// bytes go in reverse order. The count excludes these 4 bytes; example: 300 bytes give 33,
		/// 0, 44, 1.
		/// </summary>
		public override void GetJumpCodesForCommentDownload(ArrayList binaryCodes)
		{
			int count = binaryCodes.Count;
			binaryCodes.Insert(0, (byte)((count & 65280) >> 8));
			binaryCodes.Insert(0, (byte)(count & 255));
			binaryCodes.Insert(0, (byte)0);
			binaryCodes.Insert(0, (byte)33);
		}

		/// <summary>
		/// Encodes one instruction mnemonic and its operands. First it copies the table template
		/// bytes into the mnemonic, then the coder fills in the operand bytes. The return value is
		/// how many following mnemonics were consumed, or -1 to stop.
		/// </summary>
		private int ProcessOperand(IMnemonicList mnemonicList, int commandIndex)
		{
			IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
			InstructionInfo instructionInfo = this.GetInstructionInfo(mnemonic);
			short codeSize = 0;
			try
			{
				// A null lookup throws on this read, and the catch below turns it into -1. Any
				// exception thrown by the coder ends up the same way.
				codeSize = instructionInfo.MachineCodeSize;
				if (instructionInfo == null || string.Empty == instructionInfo.OperatorName)
				{
					return -1;
				}
				for (int i = 0; i < (int)codeSize; i++)
				{
					mnemonic.SetMachineCode(i, instructionInfo.MachineCode[i]);
				}
				mnemonic.MachineCodeBytes = codeSize;
				switch (instructionInfo.OperatorID)
				{
				case 1003:
				case 1004:
				case 1007:
				case 1008:
				case 1038:
				case 1039:
				case 1040:
				case 1041:
				case 1042:
				case 1043:
					return this.codeGeneratorFC5A.ProcessLODTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

				case 1005:
				case 1006:
				case 1009:
				case 1010:
				case 1014:
				case 1044:
				case 1045:
				case 1046:
				case 1047:
				case 1048:
				case 1051:
				case 1133:
				case 1315:
					// These instructions have no operand mnemonics, so the template bytes copied
					// above are complete.
					return 0;

				case 1012:
				case 1013:
					// SOT numbering runs through the whole conversion: nextSotNumber is passed by
					// ref and the coder advances it.
					return this.codeGeneratorFC5A.ProcessSOTTypeInstructionOperand(mnemonicList, commandIndex, ref this.nextSotNumber);

				case 1019:
				case 1020:
				case 1021:
				case 1022:
				case 1023:
				case 1033:
				case 1034:
				case 1320:
				case 1321:
				case 1322:
				case 1323:
				case 1324:
				case 1325:
				case 1326:
				{
					// The coder writes presets into the timer and counter information areas and
					// uses this word order for 32-bit values. The decoder reads those values back
					// in MachineCodeLineToMnemonics.
					bool isEndianUpperWord = this.GetFunctionAreaSettings().IsEndianUpperWord;
					return this.codeGeneratorFC5A.ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID, ref this.timerInformationData, ref this.counterInformationData, isEndianUpperWord);
				}
				case 1024:
				case 1025:
				case 1026:
				case 1027:
				case 1094:
				case 1095:
					return this.codeGeneratorFC5A.ProcessCCTypeInstructionOperand(mnemonicList, commandIndex);

				case 1092:
				case 1093:
					return this.codeGeneratorFC5A.ProcessDCTypeInstructionOperand(mnemonicList, commandIndex);

				case 1052:
				case 1053:
				case 1319:
				case 1333:
					return this.codeGeneratorFC5A.ProcessMOVTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

				case 1054:
				case 1055:
				case 1099:
				case 1100:
				case 1273:
				case 1274:
					return this.codeGeneratorFC5A.ProcessIMOVTypeInstructionOperand(mnemonicList, commandIndex);

				case 1102:
					return this.codeGeneratorFC5A.ProcessICMPTypeInstructionOperand(mnemonicList, commandIndex);

				case 1062:
				case 1063:
				case 1064:
				case 1065:
				case 1066:
				case 1067:
				case 1068:
				case 1334:
				case 1335:
				case 1336:
				case 1337:
				case 1338:
				case 1339:
					return this.codeGeneratorFC5A.ProcessCMPTypeInstructionOperand(mnemonicList, commandIndex);

				case 1312:
				case 1313:
					return this.codeGeneratorFC5A.ProcessSFTLTypeInstructionOperand(mnemonicList, commandIndex);

				case 1071:
				case 1072:
					return this.codeGeneratorFC5A.ProcessROTLTypeInstructionOperand(mnemonicList, commandIndex);

				case 1101:
				case 1105:
				case 1111:
				case 1112:
				case 1117:
				case 1118:
				case 1131:
				case 1297:
				case 1298:
				case 1299:
				case 1300:
				case 1301:
				case 1302:
				case 1303:
				case 1304:
				case 1305:
				case 1306:
				case 1307:
				case 1349:
					return this.codeGeneratorFC5A.ProcessHexToBCDTypeInstructionOperand(mnemonicList, commandIndex);

				case 1097:
					return this.codeGeneratorFC5A.ProcessNDataSetTypeInstructionOperand(mnemonicList, commandIndex);

				case 1286:
					return this.codeGeneratorFC5A.ProcessBCDLSTypeInstructionOperand(mnemonicList, commandIndex);

				case 1096:
				case 1098:
				case 1113:
				case 1114:
				case 1115:
				case 1116:
				case 1135:
				case 1136:
				case 1272:
				case 1277:
				case 1308:
				case 1343:
					return this.codeGeneratorFC5A.ProcessHexToASCIITypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

				case 1296:
					return this.codeGeneratorFC5A.ProcessCVDTTypeInstructionOperand(mnemonicList, commandIndex);

				case 1078:
					return this.codeGeneratorFC5A.ProcessDISPTypeInstructionOperand(mnemonicList, commandIndex, this.m_SymbolTable);

				case 1079:
					return this.codeGeneratorFC5A.ProcessDGRDTypeInstructionOperand(mnemonicList, commandIndex);

				case 1132:
					return this.codeGeneratorFC5A.ProcessLabelTypeInstructionOperand(mnemonicList, commandIndex);

				case 1103:
				case 1104:
				case 1129:
				case 1130:
				case 1278:
				case 1285:
					return this.codeGeneratorFC5A.ProcessLJMPTypeInstructionOperand(mnemonicList, commandIndex);

				case 1348:
					return this.codeGeneratorFC5A.ProcessSumTypeInstructionOprand(mnemonicList, commandIndex);

				case 1090:
				case 1091:
				case 1355:
				case 1356:
					return this.codeGeneratorFC5A.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

				case 1275:
				case 1276:
					return this.codeGeneratorFC5A.ProcessENCOTypeInstructionOperand(mnemonicList, commandIndex);

				case 1271:
					return this.codeGeneratorFC5A.ProcessIOREFTypeInstructionOperand(mnemonicList, commandIndex);

				case 1120:
					return this.codeGeneratorFC5A.ProcessWKTBLTypeInstructionOperand(mnemonicList, commandIndex);

				case 1279:
				case 1280:
				case 1281:
				case 1282:
					return this.codeGeneratorFC5A.ProcessDTIMTypeInstructionOperand(mnemonicList, commandIndex);

				case 1267:
					return this.codeGeneratorFC5A.ProcessWKTIMTypeInstructionOperand(mnemonicList, commandIndex);

				case 1268:
				case 1269:
				case 1270:
					return this.codeGeneratorFC5A.ProcessPulsTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

				case 1283:
				case 1284:
					return this.codeGeneratorFC5A.ProcessEITypeInstructionOperand(mnemonicList, commandIndex);

				case 1287:
					return this.codeGeneratorFC5A.ProcessZRNTypeInstructionOperand(mnemonicList, commandIndex);

				case 1288:
				case 1289:
					return this.codeGeneratorFC5A.ProcessRUNATypeInstructionOperand(mnemonicList, commandIndex, this.m_SymbolTable);

				case 1310:
					return this.codeGeneratorFC5A.ProcessPIDTypeInstructionOperand(mnemonicList, commandIndex);

				case 1137:
					return this.codeGeneratorFC5A.ProcessAVRGTypeInstructionOperand(mnemonicList, commandIndex);

				case 1134:
					return this.codeGeneratorFC5A.ProcessXYFSTypeInstructionOperand(mnemonicList, commandIndex);

				case 1309:
				case 1314:
					return this.codeGeneratorFC5A.ProcessHSCRFTypeInstructionOperand(mnemonicList, commandIndex);

				case 1050:
				case 1261:
				case 1290:
				case 1291:
				case 1292:
				case 1293:
				case 1294:
				case 1295:
					// Macro encoding depends on IsFc5a, just as the 1295 decode branch reads a
					// second register word only when IsFc5a is true.
					return this.codeGeneratorFC5A.ProcessMACROTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID, this.IsFc5a());

				case 1327:
				case 1328:
				case 1329:
				case 1330:
				case 1331:
				case 1332:
					return this.codeGeneratorFC5A.ProcessLCTypeInstructionOperand(mnemonicList, commandIndex);

				case 1340:
					return this.codeGeneratorFC5A.ProcessFIFOFTypeInstructionOperand(mnemonicList, commandIndex);

				case 1347:
					return this.codeGeneratorFC5A.ProcessHourTypeInstructionOperand(mnemonicList, commandIndex);

				case 1350:
					return this.codeGeneratorFC5A.ProcessSTOHTypeInstructionOperand(mnemonicList, commandIndex);

				case 1341:
				case 1342:
					return this.codeGeneratorFC5A.ProcessFIEXTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);

				case 1229:
					return this.codeGeneratorFC5A.ProcessKYMTXInstructionOperand(mnemonicList, commandIndex);

				case 1344:
					return this.codeGeneratorFC5A.ProcessNDSRCTypeInstructionOperand(mnemonicList, commandIndex);

				case 1345:
				case 1346:
					return this.codeGeneratorFC5A.ProcessTADDTypeInstructionOperand(mnemonicList, commandIndex);

				case 1351:
				case 1352:
					return this.codeGeneratorFC5A.ProcessPINGTypeInstructionOperand(mnemonicList, commandIndex);

				case 1357:
					return this.codeGeneratorFC5A.ProcessTemparetureControlModuleInstructionOperand(mnemonicList, commandIndex);

				default:
					return -1;
				}
			}
			catch
			{
			}
			return -1;
		}

		/// <summary>
		/// Writes the CRC to header bytes 7 and 8, and 16 XOR checksums of the program to bytes 9
		/// to 24. The CRC runs from the start of the function area to the last program byte. The
		/// checksums cover only the program.
		/// </summary>
		public override void SetCrccOrSumcheckCode(ref byte[] CodeFile1, ref byte[] CodeFile2, long CodeFileSizeInByte)
		{
			int functionAreaStart = PLCFC5ABook.CODE_HEADER_SIZE + this.GetTimerInformationSize() + this.GetCounterInformationSize();
			int sumStart = functionAreaStart + this.GetFunctionAreaSettingsSize();
			int programSize = (int)(CodeFileSizeInByte - (long)sumStart);
			uint val = this.CalculateCRCC((uint)functionAreaStart, (uint)(functionAreaStart + this.GetFunctionAreaSettingsSize() + programSize - 1), ref CodeFile1, ref CodeFile2);
			CodeFile1[7] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(val));
			CodeFile1[8] = GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(val));
			// A program shorter than 16 bytes gets one checksum of the whole program in byte 9,
			// and the other 15 slots are filled with 255.
			if (programSize < 16)
			{
				uint sum = this.CalculateSumCheck((uint)sumStart, (uint)(sumStart + programSize - 1), ref CodeFile1, ref CodeFile2);
				CodeFile1[9] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(sum));
				for (int i = 1; i < 16; i++)
				{
					CodeFile1[9 + i] = byte.MaxValue;
				}
				return;
			}
			// The program is split into 16 blocks of size / 16 bytes, with the remainder added to
			// the first block. Example: 100 bytes give blocks of 6 and a first block of 6 + 4 =
			// 10, since 10 + 15 * 6 = 100.
			int blockSize = programSize / 16;
			for (int j = 0; j < 16; j++)
			{
				uint blockSum;
				if (j == 0)
				{
					blockSum = this.CalculateSumCheck((uint)sumStart, (uint)(sumStart + blockSize + programSize % 16 - 1), ref CodeFile1, ref CodeFile2);
					sumStart += blockSize + programSize % 16;
				}
				else
				{
					blockSum = this.CalculateSumCheck((uint)sumStart, (uint)(sumStart + blockSize - 1), ref CodeFile1, ref CodeFile2);
					sumStart += blockSize;
				}
				CodeFile1[9 + j] = GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(blockSum));
			}
		}

		/// <summary>
		/// XORs every byte from startAddress to endAddress inclusive. The two buffers are treated
		/// as one address range, with codeFile2 following codeFile1, and addresses past both count
		/// as 255. Only the low byte of the result is stored.
		/// </summary>
		public override uint CalculateSumCheck(uint startAddress, uint endAddress, ref byte[] codeFile1, ref byte[] codeFile2)
		{
			uint sum = 0u;
			uint totalLength = (uint)(codeFile1.Length + codeFile2.Length);
			for (uint address = startAddress; address <= endAddress; address += 1u)
			{
				byte codeByte = (address < totalLength) ? (((ulong)address < (ulong)((long)codeFile1.Length)) ? codeFile1[(int)address] : codeFile2[(int)(address - (uint)codeFile1.Length)]) : (byte)255;
				sum ^= (uint)codeByte;
			}
			return sum;
		}

		/// <summary>
		/// CRC over an inclusive range, starting from 0. Only codeFile1 is read, and addresses past
		/// its end count as 255.
		/// </summary>
		public override uint CalculateCRCC(uint startAddress, uint endAddress, ref byte[] codeFile1, ref byte[] codeFile2)
		{
			ushort crc = 0;
			uint firstFileLength = (uint)codeFile1.Length;
			for (uint address = startAddress; address <= endAddress; address += 1u)
			{
				byte data = (address < firstFileLength) ? codeFile1[(int)address] : byte.MaxValue;
				this.CalculateCrcCCITT(data, ref crc);
			}
			return (uint)crc;
		}

		/// <summary>
		/// Bitwise CRC-CCITT in reflected form: 33800 is 0x8408, the bit-reversed 0x1021
		/// polynomial. The low bit is tested and the value shifts right.
		/// </summary>
		private void CalculateCrcCCITT(byte data, ref ushort crc)
		{
			crc ^= (ushort)data;
			for (int i = 0; i < 8; i++)
			{
				crc = (((crc & 1) > 0) ? ((ushort)((crc >> 1) ^ 33800)) : ((ushort)(crc >> 1)));
			}
		}

		public override int GetCounterInformationSize()
		{
			return 512;
		}

		public override int GetTimerInformationSize()
		{
			return 512;
		}

		/// <summary>
		/// Reports whether the instruction in rungElement needs a newer system version than
		/// systemVer. On failure it sets a localized errorMessage. The D12 type checks only the
		/// 1295 macro; the other types use a minimum version per coil type.
		/// </summary>
		public override bool IsPlcSystemVersionValid(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
		{
			bool result = true;
			EnumDataTypes dataType = rungElement.DataType;
			if (this.m_PLCType == EnumPLCTypes.FC5A_D12)
			{
				if (rungElement.GetCoilType() == 1295)
				{
					// Item 7 of the macro's data selects the check: a value above 10000 requires
					// version 131 on the D12 type and 246 on the others.
					if (int.Parse(rungElement.GetCommunicationData(7)) > 10000)
					{
						int requiredVersion = 131;
						if (systemVer < requiredVersion)
						{
							errorMessage = string.Format(this.resourceManager.GetMLString("PIDST_SYSTEM_VER_ERROR_MESSAGE_FC5AD12_0"), rungElement.GetMnemonicSymbol(), requiredVersion);
							result = false;
						}
					}
				}
				else
				{
					result = true;
				}
			}
			else
			{
				int coilType = rungElement.GetCoilType();
				switch (coilType)
				{
				case 1315:
					result = this.CheckSystemVerInstructions(rungElement, symbolTable, systemVer, ref errorMessage, 110);
					break;

				case 1090:
				case 1091:
				case 1261:
					result = this.CheckSystemVerTXD(rungElement, symbolTable, systemVer, ref errorMessage);
					// Besides the port check, a data item that contains both "(" and "V" needs
					// version 200, and the first such item ends the scan.
					for (int i = 0; i < rungElement.GetCommunicationDataItemsInContainer(); i++)
					{
						string communicationData = rungElement.GetCommunicationData(i);
						if (communicationData.Contains("(") && communicationData.Contains("V") && systemVer < 200)
						{
							result = false;
							errorMessage = this.resourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0031");
							break;
						}
					}
					break;

				case 1097:
				case 1098:
				case 1117:
				case 1118:
				case 1319:
				case 1320:
				case 1321:
				case 1322:
				case 1323:
				case 1324:
				case 1325:
				case 1326:
				case 1327:
				case 1328:
				case 1329:
				case 1330:
				case 1331:
				case 1332:
				case 1333:
				case 1340:
				case 1341:
				case 1342:
					result = this.CheckSystemVerInstructions(rungElement, symbolTable, systemVer, ref errorMessage, 200);
					break;

				case 1115:
				case 1116:
					if (dataType == EnumDataTypes.Double)
					{
						result = this.CheckSystemVerInstwithDatatype(rungElement, symbolTable, systemVer, ref errorMessage, 200, dataType);
					}
					else
					{
						result = true;
					}
					break;

				case 1052:
				case 1054:
					if (dataType == EnumDataTypes.Float)
					{
						result = this.CheckSystemVerInstwithDatatype(rungElement, symbolTable, systemVer, ref errorMessage, 200, dataType);
					}
					else
					{
						result = true;
					}
					break;

				case 1101:
				case 1103:
				case 1104:
				case 1131:
				case 1343:
				case 1344:
				case 1345:
				case 1346:
				case 1347:
				case 1348:
				case 1349:
				case 1350:
					result = this.CheckSystemVerInstructions(rungElement, symbolTable, systemVer, ref errorMessage, 210);
					break;

				case 1334:
				case 1335:
				case 1336:
				case 1337:
				case 1338:
				case 1339:
					// The compare instructions need version 200 only when operand 0 is an option
					// field.
					if (rungElement.GetOperand(0).EnumOperandFieldType == EnumOperandFieldType.Option)
					{
						result = this.CheckSystemVerInstwithOption(rungElement, symbolTable, systemVer, ref errorMessage, 200, dataType);
					}
					break;

				case 1295:
					if (int.Parse(rungElement.GetCommunicationData(7)) > 10000)
					{
						int requiredVersion = 246;
						if (systemVer < requiredVersion)
						{
							errorMessage = string.Format(this.resourceManager.GetMLString("PIDST_SYSTEM_VER_ERROR_MESSAGE_FC5A_0"), rungElement.GetMnemonicSymbol(), requiredVersion);
							result = false;
						}
					}
					break;

				default:
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the message from a one-letter data-type suffix plus operand 0's tag name. An
		/// unknown data type shows "(?)".
		/// </summary>
		private bool CheckSystemVerInstwithOption(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage, int requiredVer, EnumDataTypes data_type)
		{
			bool result = true;
			if (systemVer < requiredVer)
			{
				string dataTypeSuffix;
				switch (data_type)
				{
				case EnumDataTypes.Word:
					dataTypeSuffix = "(W)";
					break;
				case EnumDataTypes.Integer:
					dataTypeSuffix = "(I)";
					break;
				case EnumDataTypes.Double:
					dataTypeSuffix = "(D)";
					break;
				case EnumDataTypes.Long:
					dataTypeSuffix = "(L)";
					break;
				case EnumDataTypes.Float:
					dataTypeSuffix = "(F)";
					break;
				default:
					dataTypeSuffix = "(?)";
					break;
				}
				OperandStruct operand = rungElement.GetOperand(0);
				errorMessage = string.Format(this.resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST_DATATYPE"), rungElement.GetMnemonicSymbol(), dataTypeSuffix + symbolTable.Find(operand.AllocationNumber).GetTagName(), requiredVer);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Same version test and suffix table as CheckSystemVerInstwithOption, but the message
		/// shows the suffix alone, without an operand name.
		/// </summary>
		private bool CheckSystemVerInstwithDatatype(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage, int requiredVer, EnumDataTypes data_type)
		{
			bool result = true;
			if (systemVer < requiredVer)
			{
				string dataTypeSuffix;
				switch (data_type)
				{
				case EnumDataTypes.Word:
					dataTypeSuffix = "(W)";
					break;
				case EnumDataTypes.Integer:
					dataTypeSuffix = "(I)";
					break;
				case EnumDataTypes.Double:
					dataTypeSuffix = "(D)";
					break;
				case EnumDataTypes.Long:
					dataTypeSuffix = "(L)";
					break;
				case EnumDataTypes.Float:
					dataTypeSuffix = "(F)";
					break;
				default:
					dataTypeSuffix = "(?)";
					break;
				}
				errorMessage = string.Format(this.resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST_DATATYPE"), rungElement.GetMnemonicSymbol(), dataTypeSuffix, requiredVer);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Below version 110, operand 0's tag name is read as a number, and any value above 2
		/// fails.
		/// </summary>
		private bool CheckSystemVerTXD(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage)
		{
			bool result = true;
			if (systemVer < 110)
			{
				OperandStruct operand = rungElement.GetOperand(0);
				if (System.Convert.ToInt32(symbolTable.Find(operand.AllocationNumber).GetTagName()) > 2)
				{
					errorMessage = string.Format(this.resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST"), rungElement.GetMnemonicSymbol(), 110);
					result = false;
				}
			}
			return result;
		}

		private bool CheckSystemVerInstructions(IRungElement rungElement, ISymbolTable symbolTable, int systemVer, ref string errorMessage, int requiredVer)
		{
			bool result = true;
			if (systemVer < requiredVer)
			{
				errorMessage = string.Format(this.resourceManager.GetMLString("IDS_SYSTEM_VER_ERROR_INST"), rungElement.GetMnemonicSymbol(), requiredVer);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Return codes: 1 when the file's firmware code is above 11. Otherwise 2 when reads are
		/// fully protected, and 3 when user protection applies and the connected PLC (version 200
		/// or lower) is older than the file's version; in that case ProtectionPassword is also set.
		/// 0 in all other cases.
		/// </summary>
		public override int IsFirmwareSupportedByThisWindLDR(IProgramEditor programEditor)
		{
			byte versionCode = this.ProgramHeader[1];
			int result;
			if (versionCode > 11)
			{
				result = 1;
			}
			else
			{
				IFunctionAreaSettings functionAreaSettings = programEditor.GetPlc().GetFunctionAreaSettings();
				if (functionAreaSettings.GetReadProtectProgram() == ProtectProgramMode.READ_COM_PROTECTED)
				{
					result = 2;
				}
				else if (functionAreaSettings.GetReadProtectProgram() == ProtectProgramMode.READ_COM_PROTECTED_USER && (int)this.ConnectedPLCVersion <= 200 && (int)this.ConnectedPLCVersion < this.GetSystemVersionFromCODVersionCode(versionCode))
				{
					this.ProtectionPassword = functionAreaSettings.GetUserProgramProtectCodeAsString();
					result = 3;
				}
				else
				{
					result = 0;
				}
			}
			return result;
		}

		public override bool IsKeyMatrixSupported()
		{
			return true;
		}

		/// <summary>
		/// All operand decoding goes through the coder, so decoding and encoding share one operand
		/// format.
		/// </summary>
		public override string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype)
		{
			return this.codeGeneratorFC5A.GetMnemonicOperand(machineCode, index, ref addSize, datatype);
		}

		public override bool ConvertModbusMasterInstruction(IProgramEditor program)
		{
			// The usage flags follow the sorted key order of the Modbus table filled during
			// decoding. When the function area has no byte array, the method returns true without
			// converting anything.
			ArrayList arrayList = new ArrayList(program.GetModbusInfo().Keys);
			arrayList.Sort();
			bool[] isMasterUsed = new bool[arrayList.Count];
			for (int i = 0; i < arrayList.Count; i++)
			{
				int key = (int)arrayList[i];
				isMasterUsed[i] = this.IsModbusMaserUsed(key, program.GetPlc().GetFunctionAreaSettings());
			}
			if (this.GetFunctionAreaSettings().GetFunctionAreaByteArray() == null)
			{
				return true;
			}
			return this.codeGeneratorFC5A.ConvertModbusMasterInstruction(program, isMasterUsed);
		}

		/// <summary>
		/// Maps an instruction from another model or an older form to this family's equivalent and
		/// sets strMessage to describe the change. Unhandled coil types, and targets that
		/// ValidateCoil rejects, return null. The 1295 case edits rungElement in place and still
		/// returns null.
		/// </summary>
		public override IRungElement ConvertInstruction(IRungElement rungElement, ref string strMessage, ISymbolTable symbolTable)
		{
			IRungElement rungElement2 = null;
			ConfigurationManager instance = ConfigurationManager.Instance;
			int count = rungElement.GetOperandList().Count;
			switch (rungElement.GetCoilType())
			{
			case 1268:
			case 1269:
			case 1270:
			{
				rungElement2 = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
				rungElement2.SetOperand(0, rungElement.GetOperand(0));
				rungElement2.SetOperand(1, rungElement.GetOperand(1));
				if (count == 3)
				{
					rungElement2.SetOperand(2, rungElement.GetOperand(2));
				}
				else if (count == 4)
				{
					// With four operands, the third is dropped and the fourth takes its slot, and
					// the user is told about it.
					rungElement2.SetOperand(2, rungElement.GetOperand(3));
					strMessage = string.Format(this.resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
				}
				break;
			}
			case 1287:
			{
				rungElement2 = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
				rungElement2.SetOperand(0, rungElement.GetOperand(0));
				rungElement2.SetOperand(1, rungElement.GetOperand(1));
				// Operand 2 of the source is dropped; operands 3 and 4 shift down into slots 2 and
				// 3.
				rungElement2.SetOperand(2, rungElement.GetOperand(3));
				if (count == 4)
				{
					rungElement2.SetOperand(3, rungElement.GetOperand(4));
				}
				else if (count == 5)
				{
					rungElement2.SetOperand(3, rungElement.GetOperand(4));
					strMessage = string.Format(this.resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_006"), rungElement.GetSymbolName());
				}
				break;
			}
			case 1069:
			case 1070:
			{
				int newCoilType;
				if (rungElement.GetCoilType() == 1069)
				{
					newCoilType = 1312;
				}
				else
				{
					newCoilType = 1313;
				}
				if (!instance.ValidateCoil(GlobalFunctions.CurrentPLC, (int)newCoilType))
				{
					return null;
				}
				rungElement2 = Rung.NewRungElementFromCoilType(newCoilType, rungElement.GetStartPosition(0), symbolTable);
				rungElement2.SetOperand(1, rungElement.GetOperand(1));
				// The replacement shift instruction takes constant 0 in slot 2 and a bit width in
				// slot 3: 32 for Double and 16 for Word. The old operand 2 moves to slot 4.
				rungElement2.SetOperand(2, Rung.GetNewConstantOperand(0, symbolTable));
				if (rungElement.DataType == EnumDataTypes.Double)
				{
					rungElement2.SetOperand(3, Rung.GetNewConstantOperand(32, symbolTable));
				}
				else if (rungElement.DataType == EnumDataTypes.Word)
				{
					rungElement2.SetOperand(3, Rung.GetNewConstantOperand(16, symbolTable));
				}
				rungElement2.SetOperand(4, rungElement.GetOperand(2));
				strMessage = this.resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
				break;
			}
			case 1099:
			case 1100:
			{
				int newCoilType;
				if (rungElement.GetCoilType() == 1099)
				{
					newCoilType = 1273;
				}
				else
				{
					newCoilType = 1274;
				}
				if (!instance.ValidateCoil(GlobalFunctions.CurrentPLC, (int)newCoilType))
				{
					return null;
				}
				rungElement2 = Rung.NewRungElementFromCoilType(newCoilType, rungElement.GetStartPosition(0), symbolTable);
				for (int i = 0; i < 4; i++)
				{
					rungElement2.SetOperand(i + 1, rungElement.GetOperand(i + 1));
				}
				strMessage = this.resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
				break;
			}
			case 1110:
			{
				if (!instance.ValidateCoil(GlobalFunctions.CurrentPLC, 1286))
				{
					return null;
				}
				rungElement2 = Rung.NewRungElementFromCoilType(1286, rungElement.GetStartPosition(0), symbolTable);
				for (int j = 0; j < 2; j++)
				{
					rungElement2.SetOperand(j + 1, rungElement.GetOperand(j + 1));
				}
				strMessage = this.resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
				break;
			}
			case 1260:
			{
				if (!instance.ValidateCoil(GlobalFunctions.CurrentPLC, 1260) && !instance.ValidateCoil(GlobalFunctions.CurrentPLC, 1310))
				{
					return null;
				}
				rungElement2 = Rung.NewRungElementFromCoilType(1310, rungElement.GetStartPosition(0), symbolTable);
				// The new PID instruction gets a constant range operand in slot 0 and integer data
				// type, and the source operands 1 to 5 are kept in the same slots.
				rungElement2.SetOperand(0, Rung.GetNewOperand("0-4095", symbolTable, EnumOperandFieldType.Constant));
				rungElement2.DataType = EnumDataTypes.Integer;
				for (int k = 0; k < 5; k++)
				{
					rungElement2.SetOperand(k + 1, rungElement.GetOperand(k + 1));
				}
				strMessage = this.resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
				break;
			}
			case 1056:
			case 1057:
			case 1058:
			case 1059:
			case 1060:
			case 1061:
				if (PLC.IsFc5aBrick(GlobalFunctions.PLCType) || PLC.IsFc5aBook(GlobalFunctions.PLCType))
				{
					// The six old compare ids map in order onto 1334 to 1339. Example: 1058
					// becomes 1336.
					int compareIndex = rungElement.GetCoilType() - 1056;
					rungElement2 = Rung.NewRungElementFromCoilType(1334 + compareIndex, rungElement.GetStartPosition(0), symbolTable);
					if (rungElement2 != null)
					{
						rungElement2.DataType = rungElement.DataType;
						for (int l = 1; l < 4; l++)
						{
							rungElement2.SetOperand(l, rungElement.GetOperand(l));
							rungElement2.SetRepeatFlag(l - 1, rungElement.GetRepeatFlag(l - 1));
						}
						// When repeat flag 1 or 2 is set and flag 3 is not, operand 0 becomes the
						// localized AND coil.
						if (rungElement.GetRepeatFlag(1) || rungElement.GetRepeatFlag(2))
						{
							if (!rungElement.GetRepeatFlag(3))
							{
								rungElement2.SetOperand(0, Rung.GetNewOperand(this.resourceManager.GetMLString("IDS_AND"), symbolTable, EnumOperandFieldType.COIL));
							}
						}
						rungElement2.SetOperand(4, rungElement.GetOperand(4));
					}
					strMessage = this.resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
				}
				break;

			case 1194:
			case 1195:
			case 1196:
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
				{
					int coilId = 1000;
					// 1195 and 1196 map to 1341 and 1342; every other id here, meaning 1194, maps
					// to 1340.
					switch (rungElement.GetCoilType())
					{
					case 1195:
						coilId = 1341;
						break;
					case 1196:
						coilId = 1342;
						break;
					default:
						coilId = 1340;
						break;
					}
					rungElement2 = Rung.NewRungElementFromCoilType(coilId, rungElement.GetStartPosition(0), symbolTable);
					if (rungElement2 != null)
					{
						int noOfOperands = rungElement.GetNoOfOperands();
						for (int m = 0; m < noOfOperands; m++)
						{
							rungElement2.SetOperand(m, rungElement.GetOperand(m));
							rungElement2.SetRepeatFlag(m - 1, rungElement.GetRepeatFlag(m - 1));
						}
					}
					strMessage = this.resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
				}
				break;
			case 1106:
				if (GlobalFunctions.IsFC5A(GlobalFunctions.PLCType))
				{
					rungElement2 = Rung.NewRungElementFromCoilType(1348, rungElement.GetStartPosition(0), symbolTable);
					if (rungElement2 != null)
					{
						string allocationNumber = symbolTable.GetAllocationNumber(rungElement.GetOperand(1).AllocationNumber);
						string allocationNumber2 = symbolTable.GetAllocationNumber(rungElement.GetOperand(2).AllocationNumber);
						MonitorOperand monitorOperand = new MonitorOperand(allocationNumber);
						MonitorOperand monitorOperand2 = new MonitorOperand(allocationNumber2);
						// When both operands are the same type and in order, the range end is
						// turned into a count. Example: D10 to D19 gives 19 - 10 + 1 = 10. The
						// count is registered as a data-register symbol if it is not already in
						// the table.
						if (!string.IsNullOrEmpty(allocationNumber) && !string.IsNullOrEmpty(allocationNumber2) && monitorOperand.OperandType == monitorOperand2.OperandType && monitorOperand.AllocationNumber <= monitorOperand2.AllocationNumber)
						{
							OperandStruct operand = rungElement.GetOperand(2);
							operand.AllocationNumber = System.Convert.ToString(monitorOperand2.AllocationNumber - monitorOperand.AllocationNumber + 1);
							operand.EnumOperandFieldType = EnumOperandFieldType.DataRegister;
							ISymbol symbol = symbolTable.Find(operand.AllocationNumber, EnumOperandFieldType.DataRegister, true);
							if (symbol == null)
							{
								symbol = new Symbol(operand.AllocationNumber, string.Empty, operand.AllocationNumber, true);
								symbol.SetSymbolType(EnumOperandFieldType.DataRegister);
								symbolTable.Add(symbol);
							}
							rungElement2.SetOperand(0, rungElement.GetOperand(0));
							rungElement2.SetOperand(1, rungElement.GetOperand(1));
							rungElement2.SetOperand(2, operand);
							rungElement2.SetOperand(3, rungElement.GetOperand(3));
						}
						else
						{
							rungElement2.SetOperand(0, rungElement.GetOperand(0));
							rungElement2.SetOperand(1, rungElement.GetOperand(1));
							rungElement2.SetOperand(2, rungElement.GetOperand(2));
							rungElement2.SetOperand(3, rungElement.GetOperand(3));
						}
						strMessage = this.resourceManager.GetMLString("IDS_CONV_INST_MESSAGE_001");
					}
				}
				break;
			case 1295:
			{
				// Clamps item 7: below 1 becomes 1, 1 to 100 is kept, 101 to 10000 becomes 100,
				// 10001 to 10100 is kept, and anything higher becomes 100. An unparsable value
				// counts as 0 and becomes 1.
				int itemIndex = 7;
				int itemValue = 0;
				int.TryParse(rungElement.GetCommunicationData(itemIndex), out itemValue);
				if (itemValue < 1)
				{
					rungElement.SetCommunicationData(itemIndex, "1");
				}
				else if (1 <= itemValue && itemValue <= 100)
				{
					rungElement.SetCommunicationData(itemIndex, itemValue.ToString());
				}
				else if (100 < itemValue && itemValue < 10001)
				{
					rungElement.SetCommunicationData(itemIndex, "100");
				}
				else if (10001 <= itemValue && itemValue <= 10100)
				{
					rungElement.SetCommunicationData(itemIndex, itemValue.ToString());
				}
				else
				{
					rungElement.SetCommunicationData(itemIndex, "100");
				}
				break;
			}
			case 1090:
			case 1091:
				rungElement2 = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
				if (rungElement2 != null)
				{
					int noOfOperands3 = rungElement.GetNoOfOperands();
					for (int num6 = 0; num6 < noOfOperands3; num6++)
					{
						rungElement2.SetOperand(num6, rungElement.GetOperand(num6));
					}
					int communicationDataItemsInContainer = rungElement.GetCommunicationDataItemsInContainer();
					for (int num7 = 0; num7 < communicationDataItemsInContainer; num7++)
					{
						rungElement2.SetCommunicationData(num7, rungElement.GetCommunicationData(num7));
					}
					// The port number is the numeric tag name of operand 0. A port outside the
					// range from the first port number to the port count only produces a message;
					// the converted element is still returned.
					int portNumber = 0;
					if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))))
					{
						int.TryParse(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(), out portNumber);
					}
					int plcComPortCount = PLC.GetPlcComPortCount(GlobalFunctions.PLCType);
					if (portNumber > plcComPortCount || portNumber < PLC.Get1stPortNumber(GlobalFunctions.PLCType))
					{
						string mlstring = this.resourceManager.GetMLString("CONVERSION_ERROR_023");
						strMessage = string.Format(mlstring, portNumber, portNumber);
					}
				}
				break;
			case 1261:
				rungElement2 = Rung.NewRungElementFromCoilType(rungElement.GetCoilType(), rungElement.GetStartPosition(0), symbolTable);
				if (rungElement2 != null)
				{
					int noOfOperands4 = rungElement.GetNoOfOperands();
					for (int num9 = 0; num9 < noOfOperands4; num9++)
					{
						rungElement2.SetOperand(num9, rungElement.GetOperand(num9));
					}
					rungElement2.MacroReadWrite = rungElement.MacroReadWrite;
					rungElement2.MacroStartingType = rungElement.MacroStartingType;
					string allocationNumberFromOperand = GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0));
					// Server or client connection strings are accepted without comment only on the
					// D12 type. Other operands go through the same port range check as above.
					if (GlobalFunctions.IsValidServerConnectionString(allocationNumberFromOperand) || GlobalFunctions.IsValidClientConnectionString(allocationNumberFromOperand))
					{
						if (GlobalFunctions.PLCType != EnumPLCTypes.FC5A_D12)
						{
							string instructionText = rungElement.GetMnemonicSymbol() + " " + allocationNumberFromOperand;
							strMessage = string.Format(this.resourceManager.GetMLString("INVALID_INSTRUCTION_MESSAGE_1"), instructionText);
						}
					}
					else
					{
						int portNumber = 0;
						if (!string.IsNullOrEmpty(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))))
						{
							int.TryParse(symbolTable.Find(GlobalFunctions.GetAllocationNumberFromOperand(rungElement.GetOperand(0))).GetTagName(), out portNumber);
						}
						int plcComPortCount2 = PLC.GetPlcComPortCount(GlobalFunctions.PLCType);
						if (portNumber > plcComPortCount2 || portNumber < PLC.Get1stPortNumber(GlobalFunctions.PLCType))
						{
							string mlstring2 = this.resourceManager.GetMLString("CONVERSION_ERROR_CWRD1_CWWT1");
							strMessage = string.Format(mlstring2, portNumber, portNumber);
						}
					}
				}
				break;
			default:
				return null;
			}
			return rungElement2;
		}

		public override bool IsExDataRegisterSettings()
		{
			return true;
		}

		/// <summary>
		/// Checks communication and macro data and posts each failure as an error in the current
		/// message list. For the TXD/RXD group every bad item is posted before returning false; the
		/// pulse and PID macros return at the first failure.
		/// </summary>
		public override bool ValidateCommunicationOperand(string programName, int programID, IRungElement rungElement, int rungIndex, ISymbolTable symbolTable, ref string errorMessage)
		{
			bool result = true;
			int coilType = rungElement.GetCoilType();
			switch (coilType)
			{
			case 1090:
			case 1091:
			case 1355:
			case 1356:
			{
				int communicationDataItemsInContainer = rungElement.GetCommunicationDataItemsInContainer();
				for (int i = 0; i < communicationDataItemsInContainer; i++)
				{
					string validationMessage = this.ValidateTXDRXD(coilType, rungElement.GetCommunicationData(i));
					if (!string.IsNullOrEmpty(validationMessage))
					{
						errorMessage = validationMessage;
						IError error = new Error();
						error.ProgramID = programID;
						error.ProgramName = programName;
						error.RungIndex = rungIndex;
						error.ErrorPositionOnRung = rungElement.StartPosition;
						error.ErrorMessage = errorMessage;
						error.RungElementID = rungElement.ID;
						MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error);
						result = false;
					}
				}
				break;
			}
			case 1291:
			case 1292:
			case 1293:
			case 1294:
				// These coil types are cast directly to PulseMacro, and 1295 to PIDST, so the
				// element must be that class.
				if (!((PulseMacro)rungElement).ValidateValues(ref errorMessage))
				{
					IError error2 = new Error();
					error2.ProgramID = programID;
					error2.ProgramName = programName;
					error2.ErrorMessage = errorMessage;
					error2.ErrorPositionOnRung = rungElement.StartPosition;
					error2.RungIndex = rungIndex;
					error2.RungElementID = rungElement.ID;
					MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error2);
					return false;
				}
				break;
			case 1295:
				if (!((PIDST)rungElement).ValidateValues(ref errorMessage))
				{
					IError error3 = new Error();
					error3.ProgramID = programID;
					error3.ProgramName = programName;
					error3.ErrorMessage = errorMessage;
					error3.ErrorPositionOnRung = rungElement.StartPosition;
					error3.RungIndex = rungIndex;
					error3.RungElementID = rungElement.ID;
					MessageHandler.MessageHandler.GetCurrentMessageList().AddMessage(error3);
					return false;
				}
				break;
			default:
				result = true;
				break;
			}
			return result;
		}

		/// <summary>
		/// Checks one S1 data item by its first character. '#' is rejected for ids 1090 and 1355,
		/// and '(' is rejected for the same two ids. Any other '(' or '&lt;' item longer than 6
		/// characters has its device range checked. An empty string means the item is valid.
		/// </summary>
		public override string ValidateTXDRXD(int coilType, string S1Data)
		{
			string result = string.Empty;
			char c = S1Data[0];
			switch (c)
			{
			case '#':
				if (1090 == coilType || 1355 == coilType)
				{
					result = this.resourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0032");
				}
				break;
			case '(':
			case '<':
				if (S1Data[0] == '(' && (1090 == coilType || 1355 == coilType))
				{
					result = this.resourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0033");
				}
				else if (S1Data.Length > 6)
				{
					// The device is the text between the first character and the first space.
					// Example: "(D0100 W)" gives "D0100".
					MonitorOperand monitorOperand = new MonitorOperand(S1Data.Substring(1, S1Data.IndexOf(" ") - 1));
					if (!monitorOperand.IsValidOperandRange(EnumDataTypes.NoDataType, 0))
					{
						result = string.Format(this.resourceManager.GetMLString("IDS_TXD_S1_INVALID"), monitorOperand.OperandString);
					}
				}
				break;
			default:
				result = string.Empty;
				break;
			}
			return result;
		}

		public override int GetNumberOfOperandTypesForCommentEditor(EnumPLCTypes plcType)
		{
			// 13 operand types when D10000 is enabled and 12 otherwise, matching the index shift
			// in GetOperandTypeForCommentEditor.
			if (this.IsD10000Enabled())
			{
				return 13;
			}
			return 12;
		}

		/// <summary>
		/// Bit 128 of function-area byte 87. Bit 16 of the same byte sets counter word order in the
		/// decode path.
		/// </summary>
		public override bool IsD10000Enabled()
		{
			return ((int)this.GetFunctionAreaSettings().GetFunctionAreaByteArray()[87] & 128) != 0;
		}

		public override EnumOperandTypes GetOperandTypeForCommentEditor(EnumPLCTypes plcType, int operandIndex)
		{
			// Without D10000, indexes from 10 up shift by one so the data register entry is
			// skipped. Example: 10 gives ExpandedRelay and 11 gives ExpandedDataRegister. Indexes
			// past 12 give Contact.
			if (!this.IsD10000Enabled() && 10 <= operandIndex)
			{
				operandIndex++;
			}
			EnumOperandTypes result;
			switch (operandIndex)
			{
			case 0:
				result = EnumOperandTypes.Contact;
				break;

			case 1:
				result = EnumOperandTypes.Coil;
				break;

			case 2:
				result = EnumOperandTypes.MonitorContact;
				break;

			case 3:
				result = EnumOperandTypes.SpecialInternalRelay;
				break;

			case 4:
				result = EnumOperandTypes.ShiftRegister;
				break;

			case 5:
				result = EnumOperandTypes.Timer;
				break;

			case 6:
				result = EnumOperandTypes.Counter;
				break;

			case 7:
				result = EnumOperandTypes.Constant;
				break;

			case 8:
				result = EnumOperandTypes.SpecialDataRegister;
				break;

			case 9:
				result = EnumOperandTypes.IndexRegister;
				break;

			case 10:
				result = EnumOperandTypes.DataRegister;
				break;

			case 11:
				result = EnumOperandTypes.ExpandedRelay;
				break;

			case 12:
				result = EnumOperandTypes.ExpandedDataRegister;
				break;
			default:
				result = EnumOperandTypes.Contact;
				break;
			}
			return result;
		}

		public override EnumOperandTypes GetOperandTypeForBatchMonitor(EnumPLCTypes plcType, int operandIndex)
		{
			return this.GetOperandTypeForCommentEditor(plcType, operandIndex);
		}

		public override EnumOperandTypes GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(EnumPLCTypes plcType, int operandIndex)
		{
			// Maps the batch monitor's selection index onto comment-editor indexes. Example: 6
			// gives Timer, and both 7 and 8 give Counter.
			if (operandIndex == 6 || operandIndex == 7)
			{
				operandIndex--;
			}
			else if (operandIndex >= 8)
			{
				operandIndex -= 2;
			}
			return this.GetOperandTypeForCommentEditor(plcType, operandIndex);
		}

		/// <summary>
		/// The D12 type blocks online edits only when 128 KB is enabled. The other types block them
		/// only when D10000 is enabled.
		/// </summary>
		public override bool CanOnlineEdit(ref string errorMessage)
		{
			if (this.m_PLCType == EnumPLCTypes.FC5A_D12)
			{
				if (this.GetFunctionAreaSettings().Is128kbEnabled)
				{
					errorMessage = this.resourceManager.GetMLString("IDS_ONLINE_EDIT_127800BYTES_ERR");
					return false;
				}
			}
			else if (this.IsD10000Enabled())
			{
				errorMessage = this.resourceManager.GetMLString("IDS_ONLINE_EDIT_D10000_ERR");
				return false;
			}
			return true;
		}

		/// <summary>
		/// The PLC status holds ASCII hex text: the CRC in characters 4 to 7 and each checksum as
		/// two characters from 8 on. The file's values are formatted as uppercase hex and compared
		/// as strings. Example: checksum 0x3A must match status characters "3A". The checksums are
		/// compared before the CRC, and any difference gives ESUM_MISMATCH.
		/// </summary>
		public override OnlineEditErrorCode IsCrcSumEqualToConnectedPLC(byte[] codefile, byte[] plcStatus)
		{
			ushort crc = GlobalFunctions.MakeWord(codefile[7], codefile[8]);
			byte[] sumChecks = new byte[16];
			for (int i = 0; i < 16; i++)
			{
				sumChecks[i] = codefile[9 + i];
			}
			int j = 0;
			while (j < 16)
			{
				string value = sumChecks[j].ToString("X2");
				string value2 = string.Format("{0}{1}", (char)plcStatus[j * 2 + 8], (char)plcStatus[j * 2 + 9]);
				int sumCompare = string.Compare(value, value2);
				if (sumCompare != 0)
				{
					return OnlineEditErrorCode.ESUM_MISMATCH;
				}
				j++;
			}
			string value3 = crc.ToString("X4");
			string value4 = string.Format("{0}{1}{2}{3}", new object[]
			{
				(char)plcStatus[4],
				(char)plcStatus[5],
				(char)plcStatus[6],
				(char)plcStatus[7]
			});
			int crcCompare = string.Compare(value3, value4);
			if (crcCompare != 0)
			{
				return OnlineEditErrorCode.ESUM_MISMATCH;
			}
			return OnlineEditErrorCode.ESUCCESS;
		}

		/// <summary>
		/// Copies the CRC (header bytes 7 and 8) and the 16 checksums (bytes 9 to 24) out of the
		/// header. It always returns true.
		/// </summary>
		public override bool GetCRCandSumCheck(byte[] codeFileData, out byte[] CRC, out byte[] sumCheck)
		{
			CRC = new byte[2];
			sumCheck = new byte[16];
			Array.Copy(codeFileData, 7, CRC, 0, 2);
			Array.Copy(codeFileData, 9, sumCheck, 0, 16);
			return true;
		}

		/// <summary>
		/// Maps the header's firmware code to a system version. Codes 1 to 5 give the same value
		/// for every type. Codes 6 to 9 and 11 give lower numbers when the global current PLC type
		/// is D12. Code 10 and unknown codes give 100. The branch follows GlobalFunctions.PLCType,
		/// not this instance's m_PLCType.
		/// </summary>
		public override int GetSystemVersionFromCODVersionCode(byte versionCode)
		{
			int result;
			switch (versionCode)
			{
			case 1:
				result = 100;
				break;
			case 2:
				result = 110;
				break;
			case 3:
				result = 200;
				break;
			case 4:
				result = 210;
				break;
			case 5:
				result = 220;
				break;
			case 6:
				if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC5A_D12))
				{
					result = 100;
				}
				else
				{
					result = 230;
				}
				break;
			case 7:
				if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC5A_D12))
				{
					result = 117;
				}
				else
				{
					result = 236;
				}
				break;
			case 8:
				if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC5A_D12))
				{
					result = 120;
				}
				else
				{
					result = 240;
				}
				break;
			case 9:
				if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC5A_D12))
				{
					result = 123;
				}
				else
				{
					result = 245;
				}
				break;
			case 11:
				if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC5A_D12))
				{
					result = 131;
				}
				else
				{
					result = 246;
				}
				break;
			default:
				result = 100;
				break;
			}
			return result;
		}

		public override int GetPLCSystemVersion(byte[] codefile)
		{
			// Header byte 1 is the firmware byte that SetCodeFileSizeInBytes moves out of the
			// function area.
			return this.GetSystemVersionFromCODVersionCode(codefile[1]);
		}

		/// <summary>
		/// One insCodes row: the byte matched against an instruction's second byte, and the
		/// operator id returned for it. The constructor takes them in that order.
		/// </summary>
		private struct InstructionCodes
		{
			public byte coilId;

			public int instructionCode;

			public InstructionCodes(byte insCode, int insCoilType)
			{
				this.coilId = insCode;
				this.instructionCode = insCoilType;
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using WindLDR.Globals.Enums;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.Globals.Functions
{
	public partial class GlobalFunctions
	{
		#region Delegates
		public delegate void RefreshScreen();

		public delegate void UpdateCommunicationSettings();

		public delegate void UpdateProjectWindowOperandData();

		public delegate void InformationWindow(bool showErrors);
		#endregion

		#region Constants
		private const string STRING_POINT = ".";
		private const string NumberDecimalSeparator = ".";
		private const string OMIT_SYMBOL = "...";
		private const int OMIT_SYMBOL_WIDTH = 12;
		#endregion

		#region Fields
		private static UpdateProjectWindowOperandData refreshOperandDataFromProjectWindow;
		private static UpdateCommunicationSettings refreshCommunicationSettings;
		private static RefreshScreen refreshLadderScreen;

		private static EnumPLCTypes enumPLCTypes = EnumPLCTypes.OpenNet;
		private static EnumPLCTypes connectedPLC = EnumPLCTypes.Undefined;
		private static string currentPLC = "OpenNet";
		private static string plcInstructionSetFileName = string.Empty;
		private static string plcInstructionInfoFileName = string.Empty;
		private static string plcTagRangeFileName = string.Empty;
		private static string fbdPlcTagRangeFileName = string.Empty;
		private static string plcInstructionSetFileNameOfLadder = string.Empty;
		private static string plcInstructionTangRangeFileName = string.Empty;
		private static FT1AProgramType progType;
		private static FT1AProgramType oldPrgType;
		private static Dictionary<int, List<int>> mapInsructionIndex = new Dictionary<int, List<int>>();
		private static INIFile windLDRIni;

		private static bool isWNV4;
		private static TALVINIAApplications applicationInvoker = TALVINIAApplications.None;
		private static string tagFileNameForNV = string.Empty;
		private static string nvIniFileName = string.Empty;
		private static byte endianForControlDevice;
		private static bool isValueChangedFromDialog;
		private static bool isUseWindows1258InsteadOfVietnameseUTF8WhenReuseScreen;
		private static bool isUseWindows1258InsteadOfVietnameseUTF8;
		private static bool isUseWindows1252InsteadOfANSI;
		private static bool isUploadFromHG3G4GHG5FWithNV2;
		private static bool isUploadFromFT1ATouch;
		private static bool isSimulatorMode;
		private static bool isSimulationOn;
		private static bool isReuseScreen;
		private static bool isNeedValidateCheck;
		private static bool isNeedToRefreshHashForL2f;
		private static bool isMessageBoxWindowOpen;
		private static bool isImportSecurityScreens;
		private static bool isImportFromWebPageEditor;
		private static bool isCopyPaste;
		private static bool isConvertOldProjectFromNV3;
		private static bool isConvertOldProjectFromNV2;
		private static bool isConvertOldProject;
		private static bool isCompareProject;
		private static bool isEndianUpperWord = true;
		private static bool isChangingIsEndianUpperWord;
		#endregion

		#region Properties
		/// <summary>
		/// Description of the program assembly, written into each error log entry; the main form
		/// sets it at start.
		/// </summary>
		public static string GetAssemblyDescription { get; set; } = string.Empty;

		/// <summary>
		/// The PLC of the open program. Setting it sets the configuration files of the PLC too,
		/// those of the function block diagram when the program is one.
		/// </summary>
		public static EnumPLCTypes PLCType
		{
			get { return enumPLCTypes; }
			set
			{
				if (progType == FT1AProgramType.FunctionBlockDiagram)
				{
					SetFBDPLCConfigurationInformation(value);
				}
				else
				{
					SetPLCConfigurationInformation(value);
				}
			}
		}

		/// <summary>
		/// Display name of the PLC of the open program, e.g. "FT1A-12".
		/// </summary>
		public static string CurrentPLC
		{
			get { return currentPLC; }
		}

		public static EnumPLCTypes PLCTypeOfNV4 { get; set; }

		public static string PLCInstructionSetFileName
		{
			get { return plcInstructionSetFileName; }
		}

		public static string PLCInstructionInfoFileName
		{
			get { return plcInstructionInfoFileName; }
		}

		public static string PLCTagRangeFileName
		{
			get { return plcTagRangeFileName; }
		}

		public static string PLCInstructionSetFileNameOfLadder
		{
			get { return plcInstructionSetFileNameOfLadder; }
		}

		public static string PLCInstructionTangRangeFileName
		{
			get { return plcInstructionTangRangeFileName; }
		}

		/// <summary>
		/// The user's WINDLDR.ini, set by the main form when it has read it.
		/// </summary>
		public static INIFile WindLDRIni
		{
			get { return windLDRIni; }
			set { windLDRIni = value; }
		}

		/// <summary>
		/// The application information file of the selected language (supported PLC types).
		/// </summary>
		public static INIFile WindLDRApplicationIni { get; set; }

		public static string CurrentWindLDRAppliInfoFileName { get; set; }

		public static EnumEditorMode EditorMode { get; set; }

		public static ActionType ActionType { get; set; }

		/// <summary>
		/// Word order of double words: true when the upper word is stored first.
		/// </summary>
		public static bool IsEndianUpperWord
		{
			get { return isEndianUpperWord; }
			set
			{
				if (isEndianUpperWord != value)
				{
					isChangingIsEndianUpperWord = true;
				}
				isEndianUpperWord = value;
			}
		}

		/// <summary>
		/// Set when IsEndianUpperWord has taken a new value, until it is cleared.
		/// </summary>
		public static bool IsChangingIsEndianUpperWord
		{
			get { return isChangingIsEndianUpperWord; }
		}

		public static bool IsEnableExtraDataRegister { get; set; }

		public static bool IsEnhancedFT1ATouchAnalogSelected { get; set; }

		public static bool IsPartLibraryVerisonUP { get; set; }

		public static bool IsInDebugMode { get; set; }

		public static bool IsSaveScriptIntermediateCode { get; set; }

		public static bool IsSaveAppInterfaceLog { get; set; }

		public static bool IsSaveCommunicationLog { get; set; }

		public static bool IsSimulationRunning { get; set; }

		public static bool IsAssociationSimulation { get; set; }

		public static bool HasSimulationBeenRunForFirstTime { get { return IsProgramSimulated; } set { IsProgramSimulated = value; } }

		public static bool IsProgramSimulated { get; set; }

		public static bool IsSimulationPLCError { get; set; }

		public static bool IsInlineExpansionMode { get; set; }

		public static bool IsNeedToDecryptP2FBeforeRead { get; set; } = true;

		public static bool IsKeepWinfontLeft { get; set; }

		public static bool IsApplicationModeTrial { get; set; }

		public static bool IsUnnecessaryLeftClick { get; set; }

		public static bool ProgramDeviceAddressTranslationMode { get; set; }

		public static bool BASICPLUS_ABOOK { get; set; }

		public static List<string> DisableLibraryList { get; set; } = new List<string>();

		public static List<string> DisableSampleLibraryList { get; set; } = new List<string>();

		public static List<double> InputRelayDeviceLst { get; set; } = new List<double>();

		public static List<double> OutputRelayDeviceLst { get; set; } = new List<double>();

		public static string CustomHTMLRootFolderPath { get; set; } = string.Empty;

		public static string ProjectTemporaryFolderPath { get; set; }

		public static ENUM_WEBPAGE_TARGET_DRIVE WebPagesTargetDrive { get; set; }

		/// <summary>
		/// Tells whether a project stream is encrypted; the screen editor hands in its check.
		/// </summary>
		public static Func<MemoryStream, bool> IsPN4EncryptedOrNot { get; set; }

		/// <summary>
		/// Signalled when a simulation started by an association has come up.
		/// </summary>
		public static ManualResetEvent AssociationWaitHandle { get; } = new ManualResetEvent(false);

		public static bool IsOSWindows764Bit
		{
			get { return Environment.Is64BitOperatingSystem; }
		}
		#endregion

		#region PLC types
		public static bool IsFC6ABrickStandard(EnumPLCTypes plcType)
		{
			return IsFC6ABrick(plcType);
		}

		/// <summary>
		/// The CAN, book and cut-down FC6A models are not among the PLC types.
		/// </summary>
		public static bool IsFC6ABrickCAN(EnumPLCTypes plcType)
		{
			return false;
		}

		public static bool IsFC6ABrickCutDown(EnumPLCTypes plcType)
		{
			return false;
		}

		public static bool IsFC6ABook(EnumPLCTypes plcType)
		{
			return IsFC6ABookStandard(plcType) || IsFC6ABookCutDown(plcType);
		}

		public static bool IsFC6ABookStandard(EnumPLCTypes plcType)
		{
			return false;
		}

		public static bool IsFC6ABookCutDown(EnumPLCTypes plcType)
		{
			return false;
		}

		public static bool IsUnderFC6ABook(EnumPLCTypes plcType)
		{
			return IsFC6ABook(plcType);
		}

		/// <summary>
		/// FT1J, FT2A Touch and the HG-V panels with a built-in PLC are not among the PLC types.
		/// </summary>
		public static bool IsFT1J(EnumPLCTypes plcType)
		{
			return false;
		}

		public static bool IsFT2ATouch(EnumPLCTypes plcType)
		{
			return false;
		}

		public static bool IsHGxG_V(EnumPLCTypes plcType)
		{
			return false;
		}

		/// <summary>
		/// The PLCs whose expansion modules are set on the module configuration page (the callers open that page for
		/// them); FC4A, FC5A and FT1A-40/48 take theirs in the dialog (PLCTypeDependentFunctionality).
		/// </summary>
		public static bool IsEnableExpansionModules(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType);
		}

		public static bool IsEnableUserDefinedMacro(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType);
		}

		public static bool IsEnableRecipe(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType);
		}

		public static bool IsEnableFTP(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType);
		}

		public static bool IsEnableEmail(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType) || IsFT1AController(plcType);
		}

		public static bool IsEnableRemoteHost(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType) || IsFT1AController(plcType);
		}

		public static bool IsEnableRemoteHostEthernettPort(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType);
		}

		public static bool IsEnableRemoteHostAutoPing(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType);
		}

		public static bool IsEnableWebServerSSLTLS(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType);
		}

		public static bool IsEnableDLOG2nd(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType);
		}

		public static bool IsEnableProjectPassword(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType) || IsFT1A(plcType);
		}

		/// <summary>
		/// The custom web pages (CustomHtmlData) take the FC5A book settings of LT_Nano10GX_T, the model the
		/// program opens them for; FC6A has the web page editor instead (IsPLCSupportsWebPageEditor).
		/// </summary>
		public static bool IsPLCSupportsCustomHTML(EnumPLCTypes plcType)
		{
			return plcType == EnumPLCTypes.LT_Nano10GX_T;
		}

		public static bool IsPLCSupportsWebPageEditor(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType);
		}

		public static bool IsPrintExpansionModuleSupported(EnumPLCTypes plcType)
		{
			return IsEnableExpansionModules(plcType);
		}

		public static bool IsPrintExDataRegisterSupported(EnumPLCTypes plcType)
		{
			return IsFC5A(plcType) || IsFC6A(plcType);
		}

		/// <summary>
		/// Largest comment file, in bytes, that the PLC takes.
		/// </summary>
		public static int GetCommentFileMaxSize(EnumPLCTypes plcType)
		{
			return IsFC6A(plcType) ? 1024 * 1024 : 64 * 1024;
		}

		/// <summary>
		/// The system software of the connected PLC can be updated for FC6A and FT1A.
		/// </summary>
		public static bool IsSystemSoftwareDownloadEnabled()
		{
			return IsFC6A(PLCType) || IsFT1A(PLCType);
		}

		/// <summary>
		/// The communication settings of the program choose a serial or an Ethernet port.
		/// </summary>
		public static bool IsSerialOrEthernet()
		{
			return !IsOpenNet(PLCType);
		}

		/// <summary>
		/// PLC names written before version 8.18 are kept; the names of the PLC types have not changed.
		/// </summary>
		public static string ConvertPLCNameToV818FromBeforeV817(string plcName)
		{
			return plcName;
		}

		public static int GetHelpIDsForFC6A(int cursorID)
		{
			return cursorID;
		}

		public static void ClearStateOfIsChangingIsEndianUpperWord()
		{
			isChangingIsEndianUpperWord = false;
		}
		#endregion

		#region Operands
		/// <summary>
		/// Octal device numbers count 0 to 7 in the last digit: 17 is the 15th device.
		/// </summary>
		public static uint TalviniaOctalToInteger(uint octalNumber)
		{
			return (octalNumber / 10) * 8 + (octalNumber % 10);
		}

		public static uint IntegerToTalviniaOctal(uint number)
		{
			return (number / 8) * 10 + (number % 8);
		}

		/// <summary>
		/// Inputs, outputs and internal relays are numbered in octal.
		/// </summary>
		public static bool ShouldBeInTalviniaOctalFormat(EnumOperandTypes operandType)
		{
			switch (operandType)
			{
				case EnumOperandTypes.InputRelay:
				case EnumOperandTypes.OutputRelay:
				case EnumOperandTypes.InternalRelay:
				case EnumOperandTypes.SpecialInternalRelay:
				case EnumOperandTypes.ReadOnlySpecialInternalRelay:
				case EnumOperandTypes.InputRelayReal:
				case EnumOperandTypes.OutputRelayReal:
				case EnumOperandTypes.ForceInputStatus:
				case EnumOperandTypes.ForceInputSetting:
				case EnumOperandTypes.ForceOutputStatus:
				case EnumOperandTypes.ForceOutputSetting:
				case EnumOperandTypes.TemporaryInternalRelay:
				case EnumOperandTypes.TemporaryOutputRelay:
					return true;
				default:
					return false;
			}
		}

		public static bool IsInTalviniaOctalFormat(string allocationNumber)
		{
			string digits = GetDigitPart(allocationNumber);
			return digits.Length > 0 && digits[digits.Length - 1] <= '7';
		}

		public static bool IsBitTypeOperand(EnumOperandTypes operandType)
		{
			switch (operandType)
			{
				case EnumOperandTypes.InputRelay:
				case EnumOperandTypes.OutputRelay:
				case EnumOperandTypes.InternalRelay:
				case EnumOperandTypes.SpecialInternalRelay:
				case EnumOperandTypes.ReadOnlySpecialInternalRelay:
				case EnumOperandTypes.Timer:
				case EnumOperandTypes.Counter:
				case EnumOperandTypes.ShiftRegister:
				case EnumOperandTypes.DataRegisterBit:
				case EnumOperandTypes.LinkRegisterBit:
				case EnumOperandTypes.InputRelayReal:
				case EnumOperandTypes.OutputRelayReal:
				case EnumOperandTypes.ForceInputStatus:
				case EnumOperandTypes.ForceInputSetting:
				case EnumOperandTypes.ForceOutputStatus:
				case EnumOperandTypes.ForceOutputSetting:
				case EnumOperandTypes.BlockRelay:
				case EnumOperandTypes.TemporaryInternalRelay:
				case EnumOperandTypes.TemporaryOutputRelay:
					return true;
				default:
					return false;
			}
		}

		public static bool IsBitDevice(string operand)
		{
			return !string.IsNullOrEmpty(operand) && IsBitTypeOperand(GetOperandType(operand.Trim()));
		}

		/// <summary>
		/// Bit devices that a program may write: not the inputs and not the read-only special
		/// internal relays.
		/// </summary>
		public static bool CheckForReadWriteBitDevice(string operand)
		{
			if (!IsBitDevice(operand))
			{
				return false;
			}
			EnumOperandTypes operandType = GetOperandType(operand.Trim());
			return operandType != EnumOperandTypes.InputRelay && operandType != EnumOperandTypes.ReadOnlySpecialInternalRelay;
		}

		public static EnumOperandTypes GetOperandTypeFromPrefix(string operand)
		{
			return string.IsNullOrEmpty(operand) ? EnumOperandTypes.Undefined : GetOperandType(operand.Trim());
		}

		/// <summary>
		/// The device number of an operand: "D0100.05" gives 100, and an operand without a
		/// number gives -1.
		/// </summary>
		public static int GetAllocationNumberValue(string operand)
		{
			int value;
			return int.TryParse(GetDigitPart(operand), NumberStyles.None, CultureInfo.InvariantCulture, out value) ? value : -1;
		}

		public static string GetAllocationNumberFromOperand(OperandStruct operand)
		{
			return (operand == null) ? string.Empty : operand.AllocationNumber;
		}

		/// <summary>
		/// A device letter followed by a device number, and for register bits a bit number after
		/// a point, such as "M0017", "D0100" or "D0100.15".
		/// </summary>
		public static bool IsValidAllocationNumber(string allocationNumber)
		{
			if (string.IsNullOrEmpty(allocationNumber))
			{
				return false;
			}
			EnumOperandTypes operandType = GetOperandType(allocationNumber);
			if (operandType == EnumOperandTypes.Undefined || operandType == EnumOperandTypes.Unused
				|| operandType == EnumOperandTypes.Constant || operandType == EnumOperandTypes.SpecialType)
			{
				return false;
			}
			int prefixLength = GetPrefixLength(allocationNumber);
			string number = allocationNumber.Substring(prefixLength);
			int point = number.IndexOf('.');
			string devicePart = (point < 0) ? number : number.Substring(0, point);
			string bitPart = (point < 0) ? "0" : number.Substring(point + 1);
			if (!IsDigitString(devicePart) || !IsDigitString(bitPart))
			{
				return false;
			}
			return !ShouldBeInTalviniaOctalFormat(operandType) || IsInTalviniaOctalFormat(allocationNumber);
		}

		/// <summary>
		/// Operands written with an indirection mark (a leading '*') name a device through a register.
		/// </summary>
		public static bool IsValidIndirectionAllocationNumber(string allocationNumber)
		{
			return !string.IsNullOrEmpty(allocationNumber) && allocationNumber[0] == '*'
				&& IsValidAllocationNumber(allocationNumber.Substring(1));
		}

		/// <summary>
		/// Writes an operand with a four-digit device number, and a two-digit bit number for
		/// register bits: "d10.5" gives "D0010.05". Anything that is not a device is returned as
		/// typed.
		/// </summary>
		public static string ConvertStringIntoAllocationNumberFormat(string operand)
		{
			if (string.IsNullOrEmpty(operand))
			{
				return operand;
			}
			string text = operand.Trim().ToUpperInvariant();
			int prefixLength = GetPrefixLength(text);
			if (prefixLength == 0 || prefixLength == text.Length)
			{
				return operand;
			}
			string number = text.Substring(prefixLength);
			int point = number.IndexOf('.');
			string devicePart = (point < 0) ? number : number.Substring(0, point);
			if (!IsDigitString(devicePart) || devicePart.Length > 4 && devicePart.TrimStart('0').Length > 4)
			{
				return operand;
			}
			string result = text.Substring(0, prefixLength) + int.Parse(devicePart, CultureInfo.InvariantCulture).ToString("0000");
			if (point >= 0)
			{
				string bitPart = number.Substring(point + 1);
				if (!IsDigitString(bitPart))
				{
					return operand;
				}
				result += "." + int.Parse(bitPart, CultureInfo.InvariantCulture).ToString("00");
			}
			return result;
		}

		/// <summary>
		/// Allocation numbers of the screen editor name inputs and outputs with I and Q.
		/// </summary>
		public static string ConvertAllocationNumberToNV4(string allocationNumber)
		{
			return ConvertToLanguageInvariantAllocationNumber(ConvertStringIntoAllocationNumberFormat(allocationNumber));
		}

		/// <summary>
		/// A word of a device as the program shows it; the value read holds the word in its low
		/// half.
		/// </summary>
		public static ushort GetWordValue(uint value, string operand)
		{
			return (ushort)(value & 0xFFFF);
		}

		/// <summary>
		/// A double word of two devices, upper word first; when the PLC stores the lower word
		/// first the two words are swapped.
		/// </summary>
		public static uint GetDoubleWordValue(uint value, string operand)
		{
			return IsEndianUpperWord ? value : ((value << 16) | (value >> 16));
		}

		/// <summary>
		/// The monitor data types that take two words.
		/// </summary>
		public static bool IsLongMonitorDataType(EnumMonitorDataType monitorDataType)
		{
			switch (monitorDataType)
			{
				case EnumMonitorDataType.DECD:
				case EnumMonitorDataType.DECL:
				case EnumMonitorDataType.DECF:
				case EnumMonitorDataType.HEXD:
				case EnumMonitorDataType.ASCD:
					return true;
				default:
					return false;
			}
		}

		public static bool IsLongMonitorDataType(int monitorDataType)
		{
			return IsLongMonitorDataType((EnumMonitorDataType)monitorDataType);
		}

		/// <summary>
		/// Connection strings of the user communication: "S1" to "S8" for server connections and
		/// "C1" to "C8" for client connections.
		/// </summary>
		public static bool IsValidServerConnectionString(string connection)
		{
			return IsConnectionString(connection, 'S');
		}

		public static bool IsValidClientConnectionString(string connection)
		{
			return IsConnectionString(connection, 'C');
		}

		public static string GetUserDefinedMacrArgumentString(EnumOperandTypes argumentDeviceType)
		{
			return GetOperandTypeName(argumentDeviceType);
		}

		/// <summary>
		/// A data block of an e-mail body is written in square brackets, such as "[D0100]".
		/// </summary>
		public static bool IsvalidDataBlock(string block)
		{
			return !string.IsNullOrEmpty(block) && block.Length > 2 && block[0] == '[' && block[block.Length - 1] == ']'
				&& IsValidAllocationNumber(block.Substring(1, block.Length - 2));
		}

		private static string GetDigitPart(string operand)
		{
			if (string.IsNullOrEmpty(operand))
			{
				return string.Empty;
			}
			string text = operand.Trim();
			int start = GetPrefixLength(text);
			int end = start;
			while (end < text.Length && char.IsDigit(text[end]))
			{
				end++;
			}
			return text.Substring(start, end - start);
		}

		private static int GetPrefixLength(string operand)
		{
			int length = 0;
			while (length < operand.Length && (char.IsLetter(operand[length]) || operand[length] == '#' || operand[length] == '@' || operand[length] == '*'))
			{
				length++;
			}
			return length;
		}

		private static bool IsConnectionString(string connection, char kind)
		{
			int number;
			return !string.IsNullOrEmpty(connection) && connection.Length > 1 && char.ToUpperInvariant(connection[0]) == kind
				&& int.TryParse(connection.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out number) && number >= 1 && number <= 8;
		}
		#endregion

		#region Numbers and strings
		public static ushort MakeWord(byte low, byte high)
		{
			return (ushort)((high << 8) | low);
		}

		/// <summary>
		/// Joins four bytes, the most significant first.
		/// </summary>
		public static uint MakeDoubleWord(byte highest, byte high, byte low, byte lowest)
		{
			return ((uint)highest << 24) | ((uint)high << 16) | ((uint)low << 8) | lowest;
		}

		public static int HexToInt(string hex)
		{
			return Convert.ToInt32(hex, 16);
		}

		public static string IntToHex(int value)
		{
			return value.ToString("X");
		}

		public static string UintToHexString(uint value)
		{
			return value.ToString("X4");
		}

		public static string ConvertUIntToHex(uint value, string format)
		{
			return value.ToString(format);
		}

		/// <summary>
		/// Binary to BCD over the given number of digits: 1234 gives 0x1234. A value with more
		/// digits gives -1.
		/// </summary>
		public static int HexToBCD(uint value, int digits)
		{
			long result = 0;
			for (int digit = 0; digit < digits; digit++)
			{
				result |= (long)(value % 10) << (4 * digit);
				value /= 10;
			}
			return (value == 0) ? unchecked((int)result) : -1;
		}

		/// <summary>
		/// BCD to binary over the given number of digits: 0x1234 gives 1234. A nibble above 9
		/// gives -1.
		/// </summary>
		public static int BCDToHex(uint value, int digits)
		{
			long result = 0;
			long weight = 1;
			for (int digit = 0; digit < digits; digit++)
			{
				uint nibble = (value >> (4 * digit)) & 0xF;
				if (nibble > 9)
				{
					return -1;
				}
				result += nibble * weight;
				weight *= 10;
			}
			return (int)result;
		}

		/// <summary>
		/// Whether a 64-bit result fits the type T.
		/// </summary>
		public static bool WithinValidRange<T>(long value)
		{
			decimal min = Convert.ToDecimal(typeof(T).GetField("MinValue").GetValue(null));
			decimal max = Convert.ToDecimal(typeof(T).GetField("MaxValue").GetValue(null));
			return value >= min && value <= max;
		}

		/// <summary>
		/// Two hexadecimal digits a byte: { 0x12, 0xAB } gives "12AB".
		/// </summary>
		public static string ByteArrayToString(byte[] bytes)
		{
			StringBuilder text = new StringBuilder();
			foreach (byte value in bytes)
			{
				text.Append(value.ToString("X2"));
			}
			return text.ToString();
		}

		/// <summary>
		/// The characters of a string as bytes, as sent to the PLC.
		/// </summary>
		public static byte[] StrToByteArray(string text)
		{
			return Encoding.ASCII.GetBytes(text);
		}

		public static byte[] StringToByteArray(string text)
		{
			return Encoding.Default.GetBytes(text);
		}

		/// <summary>
		/// The string in a field of the given length, padded with zero bytes and cut at the length.
		/// </summary>
		public static byte[] GetByteArrayFromString(string text, int length)
		{
			byte[] field = new byte[length];
			byte[] bytes = Encoding.ASCII.GetBytes(text ?? string.Empty);
			Array.Copy(bytes, field, Math.Min(bytes.Length, length));
			return field;
		}

		public static string ConvertByteArrayToIPAddressFormat(byte[] address)
		{
			return string.Join(".", address.Select(value => value.ToString(CultureInfo.InvariantCulture)).ToArray());
		}

		public static string ConvertUShortArraryToIPAddressFormat(ushort[] address)
		{
			return string.Join(".", address.Select(value => value.ToString(CultureInfo.InvariantCulture)).ToArray());
		}

		public static string GetStringPattern(char character, int length)
		{
			return string.Empty.PadLeft(length, character);
		}

		public static string FormatValue(float value)
		{
			return value.ToString("G7", CultureInfo.CurrentCulture);
		}

		public static bool IsValidFloatValue(float value)
		{
			return !float.IsNaN(value) && !float.IsInfinity(value);
		}

		public static bool IsNan(float value)
		{
			return float.IsNaN(value);
		}

		public static bool IsInfinity(float value)
		{
			return float.IsInfinity(value);
		}

		public static bool IsDenormalized(float value)
		{
			int bits = BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
			return (bits & 0x7F800000) == 0 && (bits & 0x007FFFFF) != 0;
		}

		public static bool IsDigit(char character)
		{
			return character >= '0' && character <= '9';
		}

		public static bool IsDigitString(string text)
		{
			return !string.IsNullOrEmpty(text) && text.All(IsDigit);
		}

		public static bool IsWindLDRDigit(string text)
		{
			return IsDigitString(text);
		}

		public static bool IsWholeNumber(string text)
		{
			return IsDigitString(text);
		}

		public static bool IsNaturalNumber(string text)
		{
			return IsDigitString(text) && text.TrimStart('0').Length > 0;
		}

		/// <summary>
		/// A signed decimal number.
		/// </summary>
		public static bool IsNumericValue(string text)
		{
			long value;
			return long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
		}

		public static bool IsInteger(string text)
		{
			return IsNumericValue(text);
		}

		public static bool IsIntegerValue(string text)
		{
			short value;
			return short.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
		}

		public static bool IsWordValue(string text)
		{
			ushort value;
			return ushort.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value);
		}

		public static bool IsLongValue(string text)
		{
			int value;
			return int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
		}

		public static bool IsDoubleWordValue(string text)
		{
			uint value;
			return uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value);
		}

		/// <summary>
		/// A number with a decimal point or an exponent.
		/// </summary>
		public static bool IsFloatingPointValue(string text)
		{
			double value;
			return !string.IsNullOrEmpty(text) && (text.Contains(NumberDecimalSeparator) || text.ToUpperInvariant().Contains("E"))
				&& double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		}

		public static bool IsHexString(string text)
		{
			return !string.IsNullOrEmpty(text) && text.All(character => Uri.IsHexDigit(character));
		}

		/// <summary>
		/// Hexadecimal constants of the ladder program start with '$'.
		/// </summary>
		public static bool IsWindLDRHexString(string text)
		{
			return !string.IsNullOrEmpty(text) && text[0] == '$' && IsHexString(text.Substring(1));
		}

		public static bool IsAlphaNumericString(string text)
		{
			return !string.IsNullOrEmpty(text) && text.All(character => character < 128 && (char.IsLetterOrDigit(character) || character == '_'));
		}

		public static double GetFloatConstant(string text)
		{
			return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		public static double GetDoubleConstant(string text)
		{
			return GetFloatConstant(text);
		}

		public static bool ConvertStringToInt32(string text, out int value)
		{
			return int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
		}

		/// <summary>
		/// Reads a value in the type of the given object: "12" with an int gives 12.
		/// </summary>
		public static object ParseValueGenericObject(string text, object typeOf)
		{
			if (typeOf == null)
			{
				return text;
			}
			return Convert.ChangeType(text, typeOf.GetType(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Millimetres in hundredths of an inch, the unit of print layout.
		/// </summary>
		public static int ConvertMMToOneBy100OfInch(double millimetres)
		{
			return (int)Math.Round(millimetres * 100.0 / 25.4);
		}

		public static string GetMessageBoxTitle()
		{
			return XMLResourceManager.Default.GetMLString("IDS_WINDLDR", "WindLDR");
		}
		#endregion
	}
}

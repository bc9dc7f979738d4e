/*
 * Converts between a function block diagram and the binary code file a PLC controller runs, in
 * both directions. Writing compiles the diagram into an execution order and lays down fixed-size
 * areas in a DataBuffer: header, function area settings, the timer, counter and analog tables, and
 * the block address, execution, output and internal relay tables. It fills those areas, appends
 * the auto generated instruction areas and the block code, and finishes with header fields and a
 * checksum. Reading walks the same layout front to back, removing each area from the buffer as it
 * goes and rebuilding blocks, terminals and wires into the diagram. Area sizes come from fields a
 * subclass sets in InitDataStructureSizeSpecificToPLC, and the write steps fill maps that later
 * write steps read, so the step order matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using CommonClasses;
using CommonClasses.DataClasses.ErrorLogHandler;
using CommonInterfaces;
using FBCommonInterfaces;
using FBConfigurationManagement;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.Counters;
using FBDDataClasses.SpecialFunctionBlocks;
using FBDDataClasses.Timers.DelayTimers;
using FBDDataClasses.Wire;
using Globals;
using Globals.FBD;
using WindLDR;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.MessageHandler;

namespace FBDCompilationDeCompilation.CodeFile
{
	/// <summary>
	/// A derived class supplies the PLC-specific area sizes and device counts through
	/// InitDataStructureSizeSpecificToPLC. Every offset computed here depends on those fields being
	/// set before any read or write.
	/// </summary>
	public abstract class FBDCodeFile
	{
		/// <summary>
		/// The block-count offset (308), the 18 output slots per group and the 40-address step
		/// between groups match literals used in UpdateFunctionAreaSettingsSpecificToFBD and in the
		/// output-number mapping methods.
		/// </summary>
		private const int NumberofFunctionBlocksProgrammed = 308;

		private const int numOutputsInBlcok = 18;

		private const int baseOutputAddress = 40;

		/// <summary>
		/// Matches the fixed 4 bytes that each comparison-block input takes in
		/// ReadFunctionBlockInputsForComparisonBlocks.
		/// </summary>
		private const int addOffsetForComparisonBlocks = 4;

		private const int byteValueForAI = 73;

		private ICircuitDiagram circuitDiagram;

		private Dictionary<string, Point> mapOfDataRegisterPosition = new Dictionary<string, Point>();

		/// <summary>
		/// Filled while the output and internal relay tables are read. Each terminal block created
		/// there is keyed by its instance and paired with the mnemonic of the operand that drives
		/// it. The wiring waits until all blocks exist and is done in
		/// CreateWireConnectionForOutputBlocks.
		/// </summary>
		private Dictionary<IFunctionBlock, string> mapOutputTirminalConnectorList = new Dictionary<IFunctionBlock, string>();

		protected IPlc currentPLC;

		private ISymbolTable symbolTable;

		private BinaryCodeGenerator codeGeneratorFT1A;

		/// <summary>
		/// Maps the allocation number of each written block to the byte offset of its code from the
		/// start of the block area. WriteFunctionalBlock fills it, and
		/// WriteFBAddressTableToCodeFile turns it into the block address table.
		/// </summary>
		private Dictionary<string, ushort> mapFunctionBlockDeviceAddress = new Dictionary<string, ushort>();

		private List<IFunctionBlock> executionOrderList = new List<IFunctionBlock>();

		/// <summary>
		/// Working map for one timer or counter: secondary operand index to a 2-byte table entry. A
		/// new instance is made per device, so each map stored in mapAllDeviceAddressInfo keeps its
		/// own entries.
		/// </summary>
		private Dictionary<int, byte[]> mapDeviceAddressTableInformation = new Dictionary<int, byte[]>();

		/// <summary>
		/// Maps a device name to its operand map and is handed to every block's
		/// GetFunctionBlockSpecificBinaryData. For that reason the timer and counter tables must be
		/// written before the block area.
		/// </summary>
		private Dictionary<string, Dictionary<int, byte[]>> mapAllDeviceAddressInfo = new Dictionary<string, Dictionary<int, byte[]>>();

		/// <summary>
		/// Byte count of the recorded auto generated areas plus the block code, accumulated during
		/// a write. WriteCommentDownloadDataForFT1AController divides it by 4 and stores it in the
		/// header as the position of the comment data.
		/// </summary>
		private int codeAddressOfCommentDownloadData;

		private string TPoffset = "4D";

		/// <summary>
		/// Raw copy of the timer table taken while reading, 2 bytes per timer slot.
		/// ReadFunctionBlocks looks up data register presets in it.
		/// </summary>
		private List<byte> timerTableInfoBytes = new List<byte>();

		private Dictionary<string, List<byte>> mapOperandSymbolWithByteArray = new Dictionary<string, List<byte>>();

		/// <summary>
		/// Analog input table kept while reading, 4 bytes per channel: minimum then maximum.
		/// CreateFunctionBlockForDeviceAddress reads it.
		/// </summary>
		private List<byte> analogInputSettings = new List<byte>();

		/// <summary>
		/// Raw copy of the counter table taken while reading, used to restore counter and hour
		/// meter presets.
		/// </summary>
		private List<byte> CounterTableInfoBytes = new List<byte>();

		private Dictionary<string, List<byte>> mapOperandSymbolWithByteArrayForCounter = new Dictionary<string, List<byte>>();

		/// <summary>
		/// With these defaults the settings start at offset 48, so the timer table starts at 48 +
		/// 320 = 368.
		/// </summary>
		protected int hearderAreaSize = 48;

		protected int functionalAreaSettingSize = 320;

		/// <summary>
		/// These sizes stay 0 here and are set by the override of
		/// InitDataStructureSizeSpecificToPLC. The start-address getters add them up in area order,
		/// so a wrong size shifts every later area.
		/// </summary>
		protected int timerTableSize;

		protected int counterTableSize;

		protected int analogInputSettingsSize;

		protected int fbAddressTableSize;

		protected int fbExecuationTableSize;

		protected int outPutFBSize;

		protected int fBBlocksSize;

		protected int internalRealySize;

		protected int fbdProgamSize;

		/// <summary>
		/// These counts bound the loops over blocks, timers, counters, outputs, internal relays and
		/// analog inputs when tables are written or read.
		/// </summary>
		protected int totalFunctonBlockSupported;

		protected int totalTimersSupported;

		protected int totalCountersSuported;

		protected int totalOutputsSupported;

		protected int totalInternalRelaySupported;

		protected int totalAnalogInputSupported;

		public FBDCodeFile(ICircuitDiagram diagram, IPlc plc)
		{
			circuitDiagram = diagram;
			currentPLC = plc;
			symbolTable = diagram.SymbolTable;
			// This virtual call runs from the base constructor, so a derived override runs before
			// the derived constructor's own body and cannot rely on state that body sets.
			InitDataStructureSizeSpecificToPLC();
			codeGeneratorFT1A = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
			// Sets a static flag on ConfigurationManager, so it affects every user of that class,
			// not only this instance.
			ConfigurationManager.UseLDRFile = false;
		}

		/// <summary>
		/// Leaves the diagram, PLC, symbol table and code generator null, and the read and write
		/// methods need all of them.
		/// </summary>
		public FBDCodeFile()
		{
		}

		public virtual void InitDataStructureSizeSpecificToPLC()
		{
		}

		/// <summary>
		/// Loads the whole file into one DataBuffer, and each Read step consumes its area from the
		/// front with RemoveAt(0). Index 0 is therefore always the start of the next area, and the
		/// calls must stay in file-layout order. Timer, counter and analog tables are kept before
		/// the blocks that need them, and output wires are made only after every block exists. An
		/// exception ends the remaining steps and is caught here without being reported, so the
		/// diagram keeps whatever was added before it.
		/// </summary>
		public void ReadCircuitDiagramFromCodeFile(string codeFileName)
		{
			try
			{
				FileStream fileStream = File.Open(codeFileName, FileMode.Open, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(fileStream);
				// Reset so that terminals from an earlier read on this instance are not wired
				// again.
				mapOutputTirminalConnectorList = new Dictionary<IFunctionBlock, string>();
				long length = fileStream.Length;
				DataBuffer dataBuffer = new DataBuffer();
				dataBuffer.Add(binaryReader.ReadBytes((int)length));
				binaryReader.Close();
				fileStream.Close();
				ReadHeaderArea(dataBuffer);
				ReadFunctionalAreaSettings(dataBuffer);
				ReadTimerTable(dataBuffer);
				ReadCounterTable(dataBuffer);
				ReadAnalogInputSettings(dataBuffer);
				ReadAddressTable(dataBuffer);
				ReadExecutionOrder(dataBuffer);
				ReadOutPutFBS(dataBuffer);
				ReadInternalRelay(dataBuffer);
				ReadInternalAutoGeneratedInstructions(dataBuffer);
				ReadFunctionBlocks(dataBuffer);
				CreateWireConnectionForOutputBlocks();
				// On the touch path the comments come from a separate .cmt file. Otherwise the
				// comment area must be what is left at the front of the buffer after the blocks.
				ReadCommentDownloadData(dataBuffer);
				((IProgramEditor)circuitDiagram).GetPlc().SymbolTable = symbolTable;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The .cmt file sits beside the program file with the same name. A missing or empty file
		/// loads no comments. The file is read one byte at a time into an array of its full length.
		/// </summary>
		private void ReadCommentDownloadData(DataBuffer codeFile)
		{
			if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.None)
			{
				string commentFileName = Path.ChangeExtension(((IProgramEditor)circuitDiagram).FileName, ".cmt");
				if (File.Exists(commentFileName))
				{
					FileStream fileStream = File.Open(commentFileName, FileMode.Open, FileAccess.Read);
					BinaryReader binaryReader = new BinaryReader(fileStream);
					long length = fileStream.Length;
					if (length > 0)
					{
						int bytesRead = 0;
						byte[] fileBytes = new byte[length];
						while (bytesRead < length)
						{
							fileBytes[bytesRead++] = binaryReader.ReadByte();
						}
						binaryReader.Close();
						fileStream.Close();
						ReadCommentDownloadataForFT1ATouch(fileBytes);
					}
				}
			}
			else
			{
				ReadCommentDownloadataForFT1AController(codeFile);
			}
		}

		/// <summary>
		/// Expects the layout that WriteCommentDownloadDataForFT1Touch writes: a 4-byte length, a
		/// 4-byte tag, then the comment data. The length is skipped rather than checked, and every
		/// byte after the tag is taken. A file shorter than 8 bytes throws, and the caller's try
		/// then ends the read.
		/// </summary>
		private void ReadCommentDownloadataForFT1ATouch(byte[] tempAr)
		{
			int offset = 0;
			// Steps over the 4-byte length prefix.
			for (int i = 0; i < 4; i++)
			{
				offset++;
			}
			byte[] tag = new byte[4];
			for (int i = 0; i < 4; i++)
			{
				tag[i] = tempAr[offset++];
			}
			int dataLength = tempAr.Length - offset;
			// Any other tag loads no comments.
			if (Encoding.ASCII.GetString(tag).Equals("IDEE"))
			{
				List<byte> commentData = new List<byte>();
				for (int i = 0; i < dataLength; i++)
				{
					byte item = tempAr[offset + i];
					commentData.Add(item);
				}
				((IProgramEditor)circuitDiagram).SaveCommendDownloadData(commentData);
				((IProgramEditor)circuitDiagram).RetriveDataFromCommendDownloadData(symbolTable);
			}
		}

		/// <summary>
		/// Runs on the buffer left after the blocks, so index 0 is the start of the comment area.
		/// It needs at least 8 bytes and a specific area-type byte. The word at 2-3 gives the area
		/// size in 4-byte units, counted past its 4-byte head.
		/// </summary>
		private void ReadCommentDownloadataForFT1AController(DataBuffer codeFile)
		{
			if (codeFile.Size < 8 || codeFile[0] != 33)
			{
				return;
			}
			int offset = 2;
			// Example: a word of 3 gives 3 * 4 + 2 = 14. The loop then takes 14 - 6 = 8 data bytes
			// from offset 8, which ends exactly where the 4 + 12 byte area ends.
			int sectionSize = GlobalFunctions.MakeWord(codeFile[offset], codeFile[offset + 1]) * 4;
			sectionSize += 2;
			byte[] tag = new byte[4];
			for (int i = 0; i < 4; i++)
			{
				tag[i] = codeFile[offset + i + 2];
			}
			Encoding.ASCII.GetString(tag);
			if (!Encoding.ASCII.GetString(tag).Equals("IDEE"))
			{
				return;
			}
			List<byte> commentData = new List<byte>();
			for (int i = 0; i < sectionSize - 6; i++)
			{
				byte item = codeFile[offset + 6 + i];
				commentData.Add(item);
			}
			((IProgramEditor)circuitDiagram).SaveCommendDownloadData(commentData);
			((IProgramEditor)circuitDiagram).RetriveDataFromCommendDownloadData(symbolTable);
		}

		/// <summary>
		/// Header and settings bytes are discarded here. The settings used later, the block count
		/// and the LCD character set, are taken from the PLC's function area settings, not from
		/// these bytes.
		/// </summary>
		private void ReadHeaderArea(DataBuffer codeFile)
		{
			for (int i = 0; i < hearderAreaSize; i++)
			{
				codeFile.RemoveAt(0);
			}
		}

		private void ReadFunctionalAreaSettings(DataBuffer codeFile)
		{
			for (int i = 0; i < functionalAreaSettingSize; i++)
			{
				codeFile.RemoveAt(0);
			}
		}

		/// <summary>
		/// Each area starts with a type byte, and each reader removes its whole area, so the next
		/// type byte sits at index 0. A byte no reader knows ends the loop and leaves the block
		/// area at the front, and an empty buffer also stops it. The areas may come in any order
		/// here, although the writer emits modbus, remote host, text, then script.
		/// </summary>
		private void ReadInternalAutoGeneratedInstructions(DataBuffer codeFile)
		{
			bool isDone = false;
			while (!isDone)
			{
				if (codeFile.Size <= 0)
				{
					break;
				}
				int areaType = codeFile[0];
				_ = codeFile[4];
				_ = codeFile[5];
				switch (areaType)
				{
				// These five type bytes are all modbus areas; ReadModbusInfo tells them apart.
				case 117:
				case 136:
				case 145:
				case 146:
				case 147:
					ReadModbusInfo(codeFile);
					break;
				case 143:
					ReadRemoteHostList(codeFile);
					break;
				case 151:
					ReadScriptTable(codeFile);
					break;
				case 158:
					ReadTextTable(codeFile);
					break;
				default:
					isDone = true;
					break;
				}
			}
		}

		/// <summary>
		/// Maps the area's type byte to a key in the editor's modbus table and stores the area's
		/// words under that key. The size word at 2-3 counts 4-byte units, so the area holds size *
		/// 2 words from offset 4 and size * 4 + 4 bytes in all. A size of 3 gives 6 words and 16
		/// removed bytes. Hashtable.Add throws if the key is already present.
		/// </summary>
		private void ReadModbusInfo(DataBuffer codeFile)
		{
			int offset = 0;
			Hashtable modbusInfo = ((IProgramEditor)circuitDiagram).GetModbusInfo();
			int modbusKey = 0;
			bool isModbusArea = false;
			switch (codeFile[offset])
			{
			case 117:
				modbusKey = 2;
				isModbusArea = true;
				break;
			case 136:
				modbusKey = 3;
				isModbusArea = true;
				break;
			case 145:
				modbusKey = 8;
				isModbusArea = true;
				break;
			case 146:
				modbusKey = 9;
				isModbusArea = true;
				break;
			case 147:
				modbusKey = 10;
				isModbusArea = true;
				break;
			}
			if (!isModbusArea)
			{
				return;
			}
			int areaSize = GlobalFunctions.MakeWord(codeFile[offset + 2], codeFile[offset + 3]);
			List<ushort> modbusWords = new List<ushort>();
			if (modbusWords == null)
			{
				return;
			}
			for (int i = 0; i < areaSize * 2; i++)
			{
				modbusWords.Add(GlobalFunctions.MakeWord(codeFile[offset + 4 + i * 2], codeFile[offset + 4 + i * 2 + 1]));
			}
			if (modbusWords.Count <= 0)
			{
				return;
			}
			modbusInfo.Add(modbusKey, modbusWords);
			offset += areaSize * 4 + 4;
			for (int j = 0; j < offset; j++)
			{
				codeFile.RemoveAt(0);
			}
		}

		/// <summary>
		/// Reads an 8-byte head with the host count at 6-7, then a 2-byte entry per host, which is
		/// skipped. Next comes one record per host: a 2-byte port, a type byte, and either four
		/// address bytes (type 0) or a zero-ended UTF-8 name. The bytes removed are counted from
		/// these records, not from the size word at 2-3, which is read and dropped.
		/// </summary>
		private void ReadRemoteHostList(DataBuffer codeFile)
		{
			int consumedBytes = 0;
			int offset = 0;
			IRemoteHostList remoteHostList = ((IProgramEditor)circuitDiagram).RemoteHostList;
			GlobalFunctions.MakeWord(codeFile[2], codeFile[3]);
			int hostCount = GlobalFunctions.MakeWord(codeFile[6], codeFile[7]);
			// Example: 2 hosts skip 8 + 2 * 2 = 12 bytes before the first record.
			consumedBytes += 8 + hostCount * 2;
			offset += 8 + hostCount * 2;
			List<byte> nameBytes = new List<byte>();
			int entryBytes = 0;
			for (int i = 0; i < hostCount; i++)
			{
				int entrySize = 0;
				ushort port = GlobalFunctions.MakeWord(codeFile[offset], codeFile[offset + 1]);
				entrySize += 2;
				byte addressType = codeFile[offset + 2];
				entrySize++;
				string name;
				if (addressType == 0)
				{
					// Type 0 joins the four stored bytes with dots in stored order, so every such
					// record is 2 + 1 + 4 = 7 bytes.
					name = codeFile[offset + 3].ToString() + "." + codeFile[offset + 4] + "." + codeFile[offset + 5] + "." + codeFile[offset + 6];
					entrySize += 4;
				}
				else
				{
					nameBytes.Clear();
					int nameLength = 0;
					byte nameByte;
					while (true)
					{
						nameByte = codeFile[offset + 3 + nameLength++];
						if (nameByte == 0)
						{
							break;
						}
						nameBytes.Add(nameByte);
					}
					// nameLength includes the terminating zero, so the terminator is consumed along with
					// the name.
					entrySize += nameLength;
					name = Encoding.UTF8.GetString(nameBytes.ToArray());
				}
				remoteHostList.AddRemoteHost(name, port, string.Empty);
				consumedBytes += entrySize;
				offset += entrySize;
				entryBytes += entrySize;
			}
			// On FT1A the total is rounded up to a multiple of 4: two type-0 hosts give 12 + 7 + 7
			// = 26, padded to 28. On other PLCs only an odd record total adds one byte.
			if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
			{
				int remainder = consumedBytes % 4;
				if (remainder != 0)
				{
					consumedBytes += 4 - remainder;
					offset += 4 - remainder;
				}
			}
			else if (entryBytes % 2 == 1)
			{
				consumedBytes++;
				offset++;
			}
			int bytesToRemove = consumedBytes;
			for (int i = 0; i < bytesToRemove; i++)
			{
				codeFile.RemoveAt(0);
			}
		}

		/// <summary>
		/// Reads the size word at 2-3 in 4-byte units, the text count at byte 7, and a 2-byte
		/// offset per text from byte 8, with offsets counted from the area start. Text numbers are
		/// 1-based slot numbers, so a zero offset skips a number instead of shifting later texts.
		/// Bytes are decoded with the LCD character set, the same one the writer encodes with.
		/// </summary>
		private void ReadTextTable(DataBuffer codeFile)
		{
			ITextTable textList = ((IProgramEditor)circuitDiagram).TextList;
			int areaSize = GlobalFunctions.MakeWord(codeFile[2], codeFile[3]);
			int textCount = codeFile[7];
			List<int> textOffsets = new List<int>(textCount);
			for (int i = 0; i < textCount; i++)
			{
				int textOffset = 0;
				textOffset += GlobalFunctions.MakeWord(codeFile[8 + 2 * i], codeFile[8 + 2 * i + 1]);
				textOffsets.Add(textOffset);
			}
			string name = GlobalFunctions.CharacterSetString(((FAS_FT1A)((IProgramEditor)circuitDiagram).GetPlc().GetFunctionAreaSettings()).LCDSetting.CharacterSetting);
			int textNumber = 0;
			for (int i = 0; i < textCount; i++)
			{
				bool isEmptyText = false;
				textNumber++;
				// A zero offset means the slot has no text; textNumber has already advanced past
				// it.
				if (textOffsets[i] == 0)
				{
					continue;
				}
				int charIndex = 0;
				List<byte> textBytes = new List<byte>();
				while (true)
				{
					byte textByte = codeFile[textOffsets[i] + charIndex++];
					// At the first zero byte, the text counts as empty only when the four bytes at
					// its offset are all zero. Any other zero just ends the text, which is then
					// added.
					if (textByte == 0)
					{
						int followingBytesSum = 0;
						for (int j = 1; j < 4; j++)
						{
							followingBytesSum += codeFile[textOffsets[i] + j];
						}
						if (followingBytesSum != 0 || codeFile[textOffsets[i]] != 0)
						{
							break;
						}
						isEmptyText = true;
						break;
					}
					textBytes.Add(textByte);
				}
				if (!isEmptyText)
				{
					string text = Encoding.GetEncoding(name).GetString(textBytes.ToArray());
					textList.AddText(textNumber, text);
				}
			}
			// Removes the whole area, size * 4 + 4 bytes, whatever the offsets covered.
			int bytesToRemove = areaSize * 4 + 4;
			for (int i = 0; i < bytesToRemove; i++)
			{
				codeFile.RemoveAt(0);
			}
		}

		/// <summary>
		/// Scripts are not rebuilt from the code file; their area, size word * 4 + 4 bytes, is
		/// skipped.
		/// </summary>
		private void ReadScriptTable(DataBuffer codeFile)
		{
			int bytesToRemove = GlobalFunctions.MakeWord(codeFile[2], codeFile[3]) * 4 + 4;
			for (int i = 0; i < bytesToRemove; i++)
			{
				codeFile.RemoveAt(0);
			}
		}

		/// <summary>
		/// The block area, as WriteFunctionalBlock lays it out: for each block its ID, option byte
		/// and block number, its inputs, its own data, then its reserve bytes, BinaryCodeTotalBytes
		/// in all. The block count is the one the settings hold.
		/// </summary>
		private void ReadFunctionBlocks(DataBuffer codefile)
		{
			// The count comes from the PLC's function area settings. A type byte with no known
			// block stops the loop and leaves the rest in the buffer.
			int functionBlockTotalFromCodeFile = GetFunctionBlockTotalFromCodeFile();
			for (int i = 0; i < functionBlockTotalFromCodeFile; i++)
			{
				// The size before the block is kept so the loop at the end can skip whatever the
				// readers below leave, making each block take exactly BinaryCodeTotalBytes.
				int size = codefile.Size;
				IFunctionBlock block = FBProvider.Instance.GetFBFunctionBlock(FBDCodeFileReader.GetBlockType(codefile[0]), new Point(0, 0));
				if (block == null)
				{
					break;
				}
				byte[] optionBytes = new byte[3]
				{
					codefile[1],
					codefile[2],
					codefile[3]
				};
				for (int j = 0; j < 4; j++)
				{
					codefile.RemoveAt(0);
				}
				block.ReadBinaryDataForOptionAndBlockNumberFromCodFile(optionBytes);
				// Builds the block's device name from its symbol and block number and adds the
				// block to the diagram before its inputs are wired to it.
				CreateOutputTerminalBlock(block.BlockNumber, block);
				// Comparison blocks use fixed 4-byte inputs that may hold constants, flagged in
				// the first option byte.
				if (block is ComparisonFB)
				{
					ReadFunctionBlockInputsForComparisonBlocks(codefile, block, optionBytes[0]);
				}
				else
				{
					ReadFunctionBlockInputs(codefile, block);
				}
				if (((IFBEntity)block).FunctionBlockType == FBType.MSG)
				{
					block.ReadFunctionBlockSpecificBinaryData(codefile, ref block, symbolTable, circuitDiagram);
				}
				else
				{
					block.ReadFunctionBlockSpecificBinaryData(codefile, ref block, symbolTable);
				}
				if (block is FBDelayTimers)
				{
					// A preset in a data register: its number stands in the timer's slot of the timer table, which is
					// otherwise 0 (WriteTimerTableInformationToCodeFile), so D0000 reads as the constant 0.
					for (int j = 0; j < ((FBDelayTimers)block).ListOfSecondryOperands.Count; j++)
					{
						// Example: for a timer whose allocation value is 5, operand 1 is at slot
						// (5 + 1) * 2 = 12, bytes 12 and 13 of the timer table. That matches
						// GetStartAdrresForTimerDeviceAddress plus 2 per operand.
						int slot = (GlobalFunctions.GetAllocationNumberValue(block.OperandStructure.AllocationNumber) + j) * 2;
						if (timerTableInfoBytes[slot] != 0 || timerTableInfoBytes[slot + 1] != 0)
						{
							block.SetOperandStructValue(j, FBDCodeFileReader.AddNewDeviceAddressToSymbolTable(symbolTable, GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + GlobalFunctions.MakeWord(timerTableInfoBytes[slot], timerTableInfoBytes[slot + 1]))).AllocationNumber);
						}
					}
				}
				if (block is FBDDataClasses.Counters.CounterFB)
				{
					// A preset in a data register: its number stands in the counter table (WriteCounterTableInformationToCodeFile),
					// a 32-bit counter's in two words, swapped where the upper word comes first.
					bool isDouble = block.DataType == EnumDataTypes.Double;
					int firstSlot = GlobalFunctions.GetAllocationNumberValue(block.OperandStructure.AllocationNumber);
					for (int j = 0; j < block.ListOfSecondryOperands.Count; j++)
					{
						// Example: for a 32-bit counter of value 3, operand 1, with the upper word
						// first, the slot is (3 + 1 * 2) * 2 + 2 = 12. That is the second word of
						// its entry, where the writer put the low word of the register number.
						int slot = (firstSlot + j * (isDouble ? 2 : 1)) * 2 + (isDouble && GlobalFunctions.IsEndianUpperWord ? 2 : 0);
						if (CounterTableInfoBytes[slot] != 0 || CounterTableInfoBytes[slot + 1] != 0)
						{
							block.SetOperandStructValue(j, FBDCodeFileReader.AddNewDeviceAddressToSymbolTable(symbolTable, GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + GlobalFunctions.MakeWord(CounterTableInfoBytes[slot], CounterTableInfoBytes[slot + 1]))).AllocationNumber);
						}
					}
				}
				if (block is HourMeterCounter && !((HourMeterCounter)block).DataRegisterSetting)
				{
					// The hour, minute and second stand in the hour meter's three slots of the counter table
					// (WriteCounterTableInformationToCodeFile).
					for (int j = 1; j < block.ListOfSecondryOperands.Count; j++)
					{
						int slot = (GlobalFunctions.GetAllocationNumberValue(block.OperandStructure.AllocationNumber) + j - 1) * 2;
						block.SetOperandStructValue(j, GlobalFunctions.MakeWord(CounterTableInfoBytes[slot], CounterTableInfoBytes[slot + 1]).ToString());
					}
				}
				// Removes bytes until exactly BinaryCodeTotalBytes have gone since this block
				// began. If the readers already consumed that many or more, nothing is removed.
				while (size - codefile.Size < block.BinaryCodeTotalBytes)
				{
					codefile.RemoveAt(0);
				}
			}
		}

		/// <summary>
		/// Reads the count with BitConverter.ToInt16 at index 0, the same byte order BitConverter
		/// used when UpdateFunctionAreaSettingsSpecificToFBD wrote it.
		/// </summary>
		private int GetFunctionBlockTotalFromCodeFile()
		{
			return BitConverter.ToInt16(((FAS_FT1A)((IProgramEditor)circuitDiagram).GetPlc().GetFunctionAreaSettings()).NumberofFunctionBlocksProgrammed, 0);
		}

		/// <summary>
		/// Copies the table before removing it, so later lookups see the bytes the file held. It is
		/// also stored under "TP".
		/// </summary>
		private void ReadTimerTable(DataBuffer codefile)
		{
			for (int i = 0; i < timerTableSize; i++)
			{
				timerTableInfoBytes.Add(codefile[i]);
			}
			for (int i = 0; i < timerTableSize; i++)
			{
				codefile.RemoveAt(0);
			}
			mapOperandSymbolWithByteArray.Add("TP", timerTableInfoBytes);
		}

		/// <summary>
		/// Same as the timer table, but each byte is taken and removed in one step; it is stored
		/// under "CP".
		/// </summary>
		private void ReadCounterTable(DataBuffer codefile)
		{
			for (int i = 0; i < counterTableSize; i++)
			{
				CounterTableInfoBytes.Add(codefile[0]);
				codefile.RemoveAt(0);
			}
			mapOperandSymbolWithByteArrayForCounter.Add("CP", CounterTableInfoBytes);
		}

		/// <summary>
		/// Cleared first so that only this file's channels are looked up.
		/// </summary>
		private void ReadAnalogInputSettings(DataBuffer codefile)
		{
			analogInputSettings.Clear();
			for (int i = 0; i < analogInputSettingsSize; i++)
			{
				analogInputSettings.Add(codefile[0]);
				codefile.RemoveAt(0);
			}
		}

		/// <summary>
		/// The address and execution tables are rebuilt on every write, so reading discards them.
		/// </summary>
		private void ReadAddressTable(DataBuffer codefile)
		{
			for (int i = 0; i < fbAddressTableSize; i++)
			{
				codefile.RemoveAt(0);
			}
		}

		private void ReadExecutionOrder(DataBuffer codefile)
		{
			for (int i = 0; i < fbExecuationTableSize; i++)
			{
				codefile.RemoveAt(0);
			}
		}

		/// <summary>
		/// An empty output slot is 2 bytes of 0xFF. Otherwise the operand at index 0 is parsed and
		/// its length removed. Slot i becomes an output device through
		/// CreateOutputFromCodeFileData, so the slot order must match
		/// GetListOfOutPutDeviceAddressSuportedForFT1A48 on the write side.
		/// </summary>
		private void ReadOutPutFBS(DataBuffer codefile)
		{
			for (int i = 0; i < totalOutputsSupported; i++)
			{
				if (codefile[0] == byte.MaxValue && codefile[1] == byte.MaxValue)
				{
					codefile.RemoveAt(0);
					codefile.RemoveAt(0);
				}
				else
				{
					IFunctionBlock outputBlock = CreateOutputFromCodeFileData(i);
					AddToOutputTerminalList(codefile, outputBlock);
				}
			}
		}

		/// <summary>
		/// GetMnemonicOperand reports the encoded operand's length through length, and exactly that
		/// many bytes are removed. The map is keyed by the block instance, so one terminal holds
		/// one source.
		/// </summary>
		private void AddToOutputTerminalList(DataBuffer codefile, IFunctionBlock outputBlock)
		{
			int length = 0;
			string mnemonicOperand = codeGeneratorFT1A.GetMnemonicOperand(codefile.GetDataBuffer(), 0, ref length, 0);
			for (int i = 0; i < length; i++)
			{
				codefile.RemoveAt(0);
			}
			mapOutputTirminalConnectorList.Add(outputBlock, mnemonicOperand);
		}

		/// <summary>
		/// Uses the same 0xFF empty marker. Slot i becomes internal relay number i / 8 * 10 + i %
		/// 8.
		/// </summary>
		private void ReadInternalRelay(DataBuffer codefile)
		{
			for (int i = 0; i < totalInternalRelaySupported; i++)
			{
				if (codefile[0] == byte.MaxValue && codefile[1] == byte.MaxValue)
				{
					codefile.RemoveAt(0);
					codefile.RemoveAt(0);
				}
				else
				{
					IFunctionBlock outputBlock = CreateInternalRelayFromCodeFileData(i);
					AddToOutputTerminalList(codefile, outputBlock);
				}
			}
		}

		/// <summary>
		/// Every input takes 4 bytes here, constant or not. A constant input becomes the block's
		/// operand value. A device on connector 0, or an analog input, becomes a wired block. Any
		/// other device stays as an operand string on the block, with no wire.
		/// </summary>
		private void ReadFunctionBlockInputsForComparisonBlocks(DataBuffer dataBuffer, IFunctionBlock mainFunctionBlock, byte FBOptionsByte)
		{
			int length = 0;
			foreach (InputConnector inputConnector in mainFunctionBlock.InputConnectors)
			{
				length = 0;
				int integerValue = 0;
				int longValue = 0;
				ushort wordValue = 0;
				uint doubleValue = 0u;
				// Read before the constant check but used only for device operands.
				byte operandFlags = dataBuffer[1];
				if (IsInputConstantType(inputConnector.ConnectorNumber, FBOptionsByte))
				{
					byte[] constantBytes = new byte[4]
					{
						dataBuffer[0],
						dataBuffer[1],
						dataBuffer[2],
						dataBuffer[3]
					};
					switch (mainFunctionBlock.DataType)
					{
					case EnumDataTypes.Integer:
						// BitConverter reads in host byte order, while Double is built from two
						// words with MakeWord and MakeLong. Data types other than these four leave
						// the operand unset but still remove 4 bytes.
						integerValue = BitConverter.ToInt16(constantBytes, 0);
						mainFunctionBlock.SetOperandStructValue(inputConnector.ConnectorNumber, integerValue.ToString());
						break;
					case EnumDataTypes.Word:
						wordValue = BitConverter.ToUInt16(constantBytes, 0);
						mainFunctionBlock.SetOperandStructValue(inputConnector.ConnectorNumber, wordValue.ToString());
						break;
					case EnumDataTypes.Double:
						doubleValue = GlobalFunctions.MakeLong(GlobalFunctions.MakeWord(constantBytes[0], constantBytes[1]), GlobalFunctions.MakeWord(constantBytes[2], constantBytes[3]));
						mainFunctionBlock.SetOperandStructValue(inputConnector.ConnectorNumber, doubleValue.ToString());
						break;
					case EnumDataTypes.Long:
						longValue = BitConverter.ToInt32(constantBytes, 0);
						mainFunctionBlock.SetOperandStructValue(inputConnector.ConnectorNumber, longValue.ToString());
						break;
					}
					for (int i = 0; i < 4; i++)
					{
						dataBuffer.RemoveAt(0);
					}
					continue;
				}
				// The inversion bit is cleared in the buffer itself, so GetMnemonicOperand decodes
				// the plain operand.
				if ((operandFlags & 0x20) > 0)
				{
					inputConnector.IsInverted = true;
					dataBuffer[1] = (byte)(operandFlags ^ 0x20);
				}
				string mnemonicOperand = codeGeneratorFT1A.GetMnemonicOperand(dataBuffer.GetDataBuffer(), 0, ref length, 0);
				for (int i = 0; i < 4; i++)
				{
					dataBuffer.RemoveAt(0);
				}
				// CreateFunctionBlockForDeviceAddress returns null for constants and for internal
				// relays not yet in the diagram, and then no wire is made.
				if (inputConnector.ConnectorNumber == 0 || mnemonicOperand.StartsWith("AI"))
				{
					IFunctionBlock functionBlock = CreateFunctionBlockForDeviceAddress(mnemonicOperand);
					if (functionBlock != null)
					{
						AddEntityToCircuitDiagram(functionBlock);
						CreateConnectionBetweenBlocks(functionBlock, mainFunctionBlock, inputConnector.ConnectorNumber);
					}
				}
				else
				{
					mainFunctionBlock.SetOperandStructValue(inputConnector.ConnectorNumber, mnemonicOperand);
				}
			}
		}

		/// <summary>
		/// Bit 0x80 is cleared first. Bits 0x20, 0x10 and 0x08 belong to connectors 1, 2 and 3, and
		/// a clear bit means a constant; connector 0 is never constant. Example: option 0x30 makes
		/// only connector 3 constant.
		/// </summary>
		private bool IsInputConstantType(int connectorNumber, byte optionByte)
		{
			if ((optionByte & 0x80) > 0)
			{
				optionByte ^= 128;
			}
			if (connectorNumber == 1 && (optionByte & 0x20) == 0)
			{
				return true;
			}
			if (connectorNumber == 2 && (optionByte & 0x10) == 0)
			{
				return true;
			}
			if (connectorNumber == 3 && (optionByte & 8) == 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unlike comparison inputs, each input here has a variable length, and exactly the length
		/// GetMnemonicOperand reports is removed. An empty mnemonic, a constant, or an internal
		/// relay not in the diagram gives no wire.
		/// </summary>
		private void ReadFunctionBlockInputs(DataBuffer dataBuffer, IFunctionBlock mainFunctionBlock)
		{
			int length = 0;
			foreach (InputConnector inputConnector in mainFunctionBlock.InputConnectors)
			{
				length = 0;
				byte operandFlags = dataBuffer[1];
				if ((operandFlags & 0x20) > 0)
				{
					inputConnector.IsInverted = true;
					dataBuffer[1] = (byte)(operandFlags ^ 0x20);
				}
				string mnemonicOperand = codeGeneratorFT1A.GetMnemonicOperand(dataBuffer.GetDataBuffer(), 0, ref length, 0);
				for (int i = 0; i < length; i++)
				{
					dataBuffer.RemoveAt(0);
				}
				IFunctionBlock functionBlock = null;
				if (!string.IsNullOrEmpty(mnemonicOperand))
				{
					functionBlock = CreateFunctionBlockForDeviceAddress(mnemonicOperand);
				}
				if (functionBlock != null)
				{
					AddEntityToCircuitDiagram(functionBlock);
					CreateConnectionBetweenBlocks(functionBlock, mainFunctionBlock, inputConnector.ConnectorNumber);
				}
			}
		}

		private void AddEntityToCircuitDiagram(IFBEntity entity)
		{
			circuitDiagram.AddEntity(entity, EnumEntityAddAction.NewlyCreatedEntity);
		}

		/// <summary>
		/// Wires the source's first output to the destination input at array index destConnectorNo,
		/// so connector numbers double as array indices.
		/// </summary>
		private void CreateConnectionBetweenBlocks(IFunctionBlock startBlock, IFunctionBlock endBlock, int destConnectorNo)
		{
			IFBConnector outputConnector = startBlock.OutputConnectors[0];
			IFBConnector inputConnector = endBlock.InputConnectors[destConnectorNo];
			IWire entity = new Wire(outputConnector, inputConnector);
			AddEntityToCircuitDiagram(entity);
		}

		/// <summary>
		/// Writes the comment file beside the program file, first clearing attributes so a
		/// read-only file can be replaced. Three comment-download settings are set on the editor
		/// before the data is generated. The data is padded to a multiple of 4, and its byte count,
		/// taken before the prefix, is put in front of it.
		/// </summary>
		private void WriteCommentDownloadDataForFT1Touch()
		{
			string commentFileName = Path.ChangeExtension(((IProgramEditor)circuitDiagram).FileName, ".cmt");
			if (File.Exists(commentFileName))
			{
				File.SetAttributes(commentFileName, FileAttributes.Normal);
			}
			FileStream fileStream = File.Open(commentFileName, FileMode.Create, FileAccess.Write);
			if (fileStream == null)
			{
				return;
			}
			((IProgramEditor)circuitDiagram).SetCommentDownloadSetting(0, newSetting: true);
			((IProgramEditor)circuitDiagram).SetCommentDownloadSetting(4, newSetting: false);
			((IProgramEditor)circuitDiagram).SetCommentDownloadSetting(7, newSetting: true);
			ArrayList arrayList = ((IProgramEditor)circuitDiagram).GenerateBinaryDataForCommentDownload(convertWithComments: true);
			DataBuffer dataBuffer = new DataBuffer();
			if (arrayList != null)
			{
				int remainder = 0;
				if (arrayList.Count > 0)
				{
					// Example: 10 bytes give remainder 2, so 2 zero bytes are added and the prefix
					// holds 12.
					remainder = arrayList.Count % 4;
				}
				int paddingCount = 0;
				if (remainder > 0)
				{
					paddingCount = 4 - remainder;
					for (int i = 0; i < paddingCount; i++)
					{
						arrayList.Add(0);
					}
				}
				// Inserting each byte at index 0 reverses them, so on a little-endian host the
				// count comes out most significant byte first.
				byte[] bytes = BitConverter.GetBytes(arrayList.Count);
				arrayList.Insert(0, bytes[0]);
				arrayList.Insert(0, bytes[1]);
				arrayList.Insert(0, bytes[2]);
				arrayList.Insert(0, bytes[3]);
				if (arrayList != null)
				{
					for (int i = 0; i < arrayList.Count; i++)
					{
						dataBuffer.Add(Convert.ToByte(arrayList[i]));
					}
				}
			}
			else
			{
				// With no data, an 8-byte record is written: the length 8 in the same order, then
				// a fixed four-byte tag.
				arrayList = new ArrayList(8);
				byte[] bytes = BitConverter.GetBytes(8);
				arrayList.Insert(0, 69);
				arrayList.Insert(0, 69);
				arrayList.Insert(0, 68);
				arrayList.Insert(0, 73);
				arrayList.Insert(0, bytes[0]);
				arrayList.Insert(0, bytes[1]);
				arrayList.Insert(0, bytes[2]);
				arrayList.Insert(0, bytes[3]);
				if (arrayList != null)
				{
					for (int i = 0; i < arrayList.Count; i++)
					{
						dataBuffer.Add(Convert.ToByte(arrayList[i]));
					}
				}
			}
			fileStream.Write(dataBuffer.GetDataBuffer(), 0, dataBuffer.Size);
			dataBuffer.Close();
			fileStream?.Close();
		}

		/// <summary>
		/// Appends the comment data right after the block code and records its position in header
		/// bytes 34-35 in 4-byte units, low byte first on a little-endian host. With no data, both
		/// bytes are 0xFF. The position is codeAddressOfCommentDownloadData, counted from the end
		/// of the fixed tables.
		/// </summary>
		private void WriteCommentDownloadDataForFT1AController(DataBuffer codeFileBuffer, bool convertWithComments)
		{
			ArrayList arrayList = ((IProgramEditor)circuitDiagram).GenerateBinaryDataForCommentDownload(convertWithComments);
			if (arrayList != null && arrayList.Count > 0)
			{
				for (int i = 0; i < arrayList.Count; i++)
				{
					codeFileBuffer.Add(Convert.ToByte(arrayList[i]));
				}
				// Example: 40 bytes of recorded auto generated areas plus 200 bytes of block code
				// give 240 / 4 = 60 in the header.
				codeAddressOfCommentDownloadData /= 4;
				codeFileBuffer[34] = BitConverter.GetBytes(codeAddressOfCommentDownloadData)[0];
				codeFileBuffer[35] = BitConverter.GetBytes(codeAddressOfCommentDownloadData)[1];
			}
			else
			{
				codeFileBuffer[34] = byte.MaxValue;
				codeFileBuffer[35] = byte.MaxValue;
			}
		}

		/// <summary>
		/// Builds the code file in the layout ReadCircuitDiagramFromCodeFile reads: the areas
		/// allocated in order, the tables filled (timers and counters before the blocks that use
		/// their tag map), the auto generated instructions, then the block code and its address
		/// table. The comment data goes to the .cmt file on WindLDR, otherwise to the end of the
		/// code; the header gets the firmware version last.
		/// </summary>
		public void WriteCircuitDiagramToCodeFile(DataBuffer codeBuffer, bool convertWithComments, bool showError)
		{
			// Compile fixes the execution order that every later step iterates.
			executionOrderList = new FBDCompiler(circuitDiagram).Compile();
			DataBuffer dataBuffer = new DataBuffer();
			// Allocation gives each fixed area its final size up front, so the table writers fill
			// slots by absolute offset. Only the auto generated areas, the blocks and the comments
			// are appended after the internal relay table.
			AllocateCodeFileBufferMemory(dataBuffer);
			WriteFunctionalAreaSettings(dataBuffer);
			WriteTimerTableInformationToCodeFile(dataBuffer);
			WriteCounterTableInformationToCodeFile(dataBuffer);
			WriteAnalogInputSettingsToCodeFile(dataBuffer);
			WriteFBExecutionTableToCodeFile(dataBuffer, executionOrderList);
			WriteOutPutFBS(dataBuffer, executionOrderList);
			// Must run before WriteFunctionalBlock: it resets codeAddressOfCommentDownloadData,
			// which the block writer then adds to.
			WriteAutoGeneratedInternalInstructions(dataBuffer);
			WriteFunctionalBlock(dataBuffer, executionOrderList);
			// Runs after the blocks because it needs their offsets, although its table lies before
			// them in the buffer.
			WriteFBAddressTableToCodeFile(dataBuffer);
			if (GlobalFunctions.ApplicationInvoker == TALVINIAApplications.None)
			{
				WriteCommentDownloadDataForFT1Touch();
			}
			else
			{
				WriteCommentDownloadDataForFT1AController(dataBuffer, convertWithComments);
			}
			// Gives the same total the block offsets reached while the blocks were written.
			fbdProgamSize = GetFBDProgramSize(executionOrderList);
			((IProgramEditor)circuitDiagram).ProgramSize = fbdProgamSize;
			byte[] codeFileBuffer = dataBuffer.GetDataBuffer();
			// The header comes last because its size and checksum must cover every byte already in
			// the buffer.
			UpdateHeaderAreaSpecificToFBD(ref codeFileBuffer);
			codeBuffer.Add(codeFileBuffer);
		}

		/// <summary>
		/// Every block is checked, so each fault reaches the message list.
		/// </summary>
		public bool IsValidCircuit()
		{
			// CircuitDiagramIsCorrect always returns true, so the result starts true and only the
			// block checks can make it false.
			bool result = CircuitDiagramIsCorrect();
			foreach (IFBEntity fBPElement in circuitDiagram.FBPElements)
			{
				IFunctionBlock functionBlock = fBPElement as IFunctionBlock;
				// Plug and socket take no device of their own and always count as valid, as their views draw them.
				if (functionBlock != null && !fBPElement.FunctionBlockType.Equals(FBType.PLUG) && !fBPElement.FunctionBlockType.Equals(FBType.SOCKET) && (!IsFBValidForCurrentPLC(functionBlock) | !ValidateFB(functionBlock, circuitDiagram)))
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Writes only when the current message list holds no error; otherwise it returns false
		/// without touching the file. On success the code buffer is closed. On an exception any
		/// partial file is deleted and false is returned.
		/// </summary>
		public bool WriteCodeBufferTOCodeFile(string codeFileName, DataBuffer codeBuffer)
		{
			FileStream fileStream = null;
			bool result = false;
			try
			{
				if (MessageHandler.GetCurrentMessageList().Count(Severity.Error) == 0)
				{
					if (File.Exists(codeFileName))
					{
						File.SetAttributes(codeFileName, FileAttributes.Normal);
					}
					fileStream = File.Open(codeFileName, FileMode.Create, FileAccess.Write);
					if (fileStream != null)
					{
						fileStream.Write(codeBuffer.GetDataBuffer(), 0, codeBuffer.Size);
						codeBuffer.Close();
						fileStream?.Close();
						result = true;
					}
				}
			}
			catch (Exception)
			{
				Marshal.GetLastWin32Error();
				fileStream?.Close();
				if (File.Exists(codeFileName))
				{
					File.Delete(codeFileName);
				}
				return false;
			}
			return result;
		}

		/// <summary>
		/// Copies 320 settings bytes to absolute offset 48, then overwrites the block count inside
		/// them.
		/// </summary>
		private void WriteFunctionalAreaSettings(DataBuffer buffer)
		{
			byte[] functionAreaByteArray = ((IProgramEditor)circuitDiagram).GetPlc().GetFunctionAreaSettings().GetFunctionAreaByteArray();
			for (int i = 0; i < 320; i++)
			{
				buffer[48 + i] = functionAreaByteArray[i];
			}
			UpdateFunctionAreaSettingsSpecificToFBD(buffer);
		}

		/// <summary>
		/// Appends each area after whatever the buffer holds, then writes each area's size in
		/// 4-byte units into header words, low byte first on a little-endian host. The words are
		/// 24-25 for modbus, 26-27 for remote hosts, 30-31 for texts and 32-33 for scripts. The PLC
		/// type decides which areas are written and which sizes are recorded. Each recorded size
		/// also adds to codeAddressOfCommentDownloadData, which starts at 0 here.
		/// </summary>
		private void WriteAutoGeneratedInternalInstructions(DataBuffer buffer)
		{
			IPlc plc = ((IProgramEditor)circuitDiagram).GetPlc();
			int modbusSize = 0;
			GenerateBinaryDataForAutoGeneratedInstructions();
			if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X48)
			{
				Hashtable modbusInfoCode = ((IProgramEditor)circuitDiagram).GetModbusInfoCode();
				ArrayList arrayList = new ArrayList(modbusInfoCode.Keys);
				// Sorting the keys writes the modbus areas in key order.
				arrayList.Sort();
				for (int i = 0; i < arrayList.Count; i++)
				{
					List<byte> modbusCode = (List<byte>)modbusInfoCode[arrayList[i]];
					modbusSize += modbusCode.Count;
					for (int j = 0; j < modbusCode.Count; j++)
					{
						buffer.Add(modbusCode[j]);
					}
				}
			}
			int remoteHostSize = 0;
			if (GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X48 || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X12)
			{
				List<byte> binaryCodes = ((IProgramEditor)circuitDiagram).RemoteHostList.BinaryCodes;
				if (binaryCodes != null)
				{
					remoteHostSize = binaryCodes.Count;
					for (int k = 0; k < binaryCodes.Count; k++)
					{
						buffer.Add(binaryCodes[k]);
					}
				}
			}
			int textTableSize = 0;
			int scriptSize = 0;
			if (GlobalFunctions.IsFT1AController(plc.GetPLCType()))
			{
				ITextTable textList = ((IProgramEditor)circuitDiagram).TextList;
				List<byte> binaryCodes2 = textList.BinaryCodes;
				if (binaryCodes2 != null && textList.GetNumberOfTexts() > 0)
				{
					textTableSize = binaryCodes2.Count;
					for (int l = 0; l < binaryCodes2.Count; l++)
					{
						buffer.Add(binaryCodes2[l]);
					}
				}
			}
			if (GlobalFunctions.IsFT1A(plc.GetPLCType()))
			{
				IScriptTable scriptTable = ((IProgramEditor)circuitDiagram).ScriptTable;
				List<byte> scriptBinaryData = scriptTable.ScriptBinaryData;
				if (scriptBinaryData != null && scriptTable.GetNumberOfScripts() > 0)
				{
					scriptSize = scriptBinaryData.Count;
					for (int m = 0; m < scriptBinaryData.Count; m++)
					{
						buffer.Add(scriptBinaryData[m]);
					}
				}
			}
			codeAddressOfCommentDownloadData = 0;
			// On FT1A_TOUCH and FT1A_X12 the modbus size is neither recorded nor counted. The
			// remote host size is skipped only on touch, the text size only on X12, and the script
			// size is always recorded.
			if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_TOUCH && GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X12)
			{
				codeAddressOfCommentDownloadData += modbusSize;
				// Example: 40 modbus bytes add 40 to the comment position and store 10.
				modbusSize /= 4;
				buffer[24] = BitConverter.GetBytes(modbusSize)[0];
				buffer[25] = BitConverter.GetBytes(modbusSize)[1];
			}
			if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_TOUCH)
			{
				codeAddressOfCommentDownloadData += remoteHostSize;
				remoteHostSize /= 4;
				buffer[26] = BitConverter.GetBytes(remoteHostSize)[0];
				buffer[27] = BitConverter.GetBytes(remoteHostSize)[1];
			}
			if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X12)
			{
				codeAddressOfCommentDownloadData += textTableSize;
				textTableSize /= 4;
				buffer[30] = BitConverter.GetBytes(textTableSize)[0];
				buffer[31] = BitConverter.GetBytes(textTableSize)[1];
			}
			codeAddressOfCommentDownloadData += scriptSize;
			scriptSize /= 4;
			buffer[32] = BitConverter.GetBytes(scriptSize)[0];
			buffer[33] = BitConverter.GetBytes(scriptSize)[1];
		}

		/// <summary>
		/// Refreshes each table's binary code before it is appended. Texts are encoded with the LCD
		/// character set, the same one ReadTextTable decodes with.
		/// </summary>
		private void GenerateBinaryDataForAutoGeneratedInstructions()
		{
			IPlc plc = ((IProgramEditor)circuitDiagram).GetPlc();
			if (plc.GetPLCType() == EnumPLCTypes.FT1A_X24 || plc.GetPLCType() == EnumPLCTypes.FT1A_X40 || plc.GetPLCType() == EnumPLCTypes.FT1A_X48)
			{
				plc.ConvertModbusMasterInstruction((IProgramEditor)circuitDiagram);
				Hashtable modbusInfoCode = ((IProgramEditor)circuitDiagram).GetModbusInfoCode();
				int modbusSize = 0;
				foreach (DictionaryEntry item in modbusInfoCode)
				{
					List<byte> modbusCode = (List<byte>)item.Value;
					modbusSize += modbusCode.Count;
				}
			}
			if (plc.GetPLCType() == EnumPLCTypes.FT1A_X24 || plc.GetPLCType() == EnumPLCTypes.FT1A_X40 || plc.GetPLCType() == EnumPLCTypes.FT1A_X48 || plc.GetPLCType() == EnumPLCTypes.FT1A_X12)
			{
				((IProgramEditor)circuitDiagram).RemoteHostList.GenerateBinaryCodes();
			}
			if (GlobalFunctions.IsFT1AController(plc.GetPLCType()))
			{
				ITextTable textList = ((IProgramEditor)circuitDiagram).TextList;
				if (textList.GetNumberOfTexts() > 0)
				{
					string characterSetString = GlobalFunctions.CharacterSetString(((FAS_FT1A)plc.GetFunctionAreaSettings()).LCDSetting.CharacterSetting);
					textList.CharacterSetString = characterSetString;
					textList.GenerateBinaryCodes();
				}
			}
			if (GlobalFunctions.IsFT1A(plc.GetPLCType()))
			{
				IScriptTable scriptTable = ((IProgramEditor)circuitDiagram).ScriptTable;
				if (scriptTable.GetNumberOfScripts() > 0)
				{
					scriptTable.GenerateBinaryCodes();
				}
			}
		}

		/// <summary>
		/// Writes the number of blocks that get code to absolute offsets 308-309, which is byte 260
		/// of the settings area starting at 48. GetFunctionBlockTotalFromCodeFile reads the count
		/// back from the PLC's function area settings.
		/// </summary>
		private void UpdateFunctionAreaSettingsSpecificToFBD(DataBuffer buffer)
		{
			byte[] bytes = BitConverter.GetBytes((ushort)GetTotalFunctionBlocksFromCircuit());
			buffer[308] = bytes[0];
			buffer[309] = bytes[1];
		}

		private void UpdateHeaderAreaSpecificToFBD(ref byte[] codeFileBuffer)
		{
			codeFileBuffer[5] = currentPLC.GetFunctionAreaSettings().FWVersionCode;
			// The controller's type code and the program type (header byte 6) with the CRCs, as the
			// ladder code file has them, by which an opened or uploaded code file is told FBD.
			currentPLC.SetCodeFileSizeInBytes(codeFileBuffer.Length, ref codeFileBuffer);
			codeFileBuffer[6] = (byte)FT1AProgramType.FunctionBlockDiagram;
			byte[] tempBuffer = new byte[4096];
			currentPLC.SetCrccOrSumcheckCode(ref codeFileBuffer, ref tempBuffer, codeFileBuffer.Length);
		}

		/// <summary>
		/// For each timer in the program, writes the register number of each data register operand
		/// into that timer's slots in the timer table. For the block writer, it records a 2-byte
		/// entry per such operand: the timer number plus the operand index, then a fixed second
		/// byte. Slots left alone keep the PLC's default table bytes. Dictionary.Add throws if two
		/// blocks share a timer.
		/// </summary>
		private void WriteTimerTableInformationToCodeFile(DataBuffer buffer)
		{
			IEnumerable<IFunctionBlock> enumerable = from element in executionOrderList
				where element != null && element.OperandSymBol == "T"
				select element;
			Dictionary<string, IFunctionBlock> dictionary = new Dictionary<string, IFunctionBlock>();
			foreach (IFunctionBlock item in enumerable)
			{
				dictionary.Add(item.OperandStructure.AllocationNumber, item);
			}
			if (dictionary.Count == 0)
			{
				return;
			}
			int startAddressForTimerTable = GetStartAddressForTimerTable();
			for (int i = 0; i < totalTimersSupported; i++)
			{
				string timerName = string.Format("{0}{1}", "T", i.ToString());
				timerName = GlobalFunctions.IncrementOperand(timerName, 0);
				if (!dictionary.ContainsKey(timerName))
				{
					continue;
				}
				dictionary.TryGetValue(timerName, out var value);
				mapDeviceAddressTableInformation = new Dictionary<int, byte[]>();
				switch (((IFBEntity)value).FunctionBlockType)
				{
				case FBType.DTIM:
				{
					FBDTIM fBDTIM = (FBDTIM)value;
					// Example: a timer of value 3 starts at table start + 6; operand 0 goes there
					// and operand 1 at + 8.
					int startAdrresForTimerDeviceAddress = GetStartAdrresForTimerDeviceAddress(timerName);
					for (int j = 0; j < fBDTIM.ListOfSecondryOperands.Count; j++)
					{
						if (GlobalFunctions.GetOperandType(fBDTIM.GetOperandStruct(j).AllocationNumber) == EnumOperandTypes.DataRegister)
						{
							int allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(fBDTIM.GetOperandStruct(j).AllocationNumber);
							byte b = Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(timerName.ToString()) + j);
							byte[] bytes = BitConverter.GetBytes((ushort)allocationNumberValue);
							byte[] tableEntry = new byte[2] { b, 77 };
							buffer[startAdrresForTimerDeviceAddress] = bytes[0];
							buffer[startAdrresForTimerDeviceAddress + 1] = bytes[1];
							mapDeviceAddressTableInformation.Add(j, tableEntry);
							startAdrresForTimerDeviceAddress += 2;
						}
						else
						{
							startAdrresForTimerDeviceAddress += 2;
						}
					}
					mapAllDeviceAddressInfo.Add(timerName, mapDeviceAddressTableInformation);
					break;
				}
				case FBType.SPULS:
				{
					FBSPULS fBSPULS = (FBSPULS)value;
					int startAdrresForTimerDeviceAddress = GetStartAdrresForTimerDeviceAddress(timerName);
					for (int j = 0; j < fBSPULS.ListOfSecondryOperands.Count; j++)
					{
						if (GlobalFunctions.GetOperandType(fBSPULS.GetOperandStruct(j).AllocationNumber) == EnumOperandTypes.DataRegister)
						{
							int allocationNumberValue2 = GlobalFunctions.GetAllocationNumberValue(fBSPULS.GetOperandStruct(j).AllocationNumber);
							// For this pulse block, the entry's first byte is the timer number for
							// operand 0 and the timer number + 2 for any other operand. The slot
							// position advances only after a data register operand.
							byte b = Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(timerName.ToString()) + ((j == 0) ? 0 : 2));
							byte[] bytes2 = BitConverter.GetBytes((ushort)allocationNumberValue2);
							byte[] tableEntry = new byte[2] { b, 77 };
							buffer[startAdrresForTimerDeviceAddress] = bytes2[0];
							buffer[startAdrresForTimerDeviceAddress + 1] = bytes2[1];
							mapDeviceAddressTableInformation.Add(j, tableEntry);
							startAdrresForTimerDeviceAddress += 2;
						}
					}
					mapAllDeviceAddressInfo.Add(timerName, mapDeviceAddressTableInformation);
					break;
				}
				case FBType.RPULS:
				{
					FBRPULS fBRPULS = (FBRPULS)value;
					int startAdrresForTimerDeviceAddress = GetStartAdrresForTimerDeviceAddress(timerName);
					for (int j = 0; j < fBRPULS.ListOfSecondryOperands.Count; j++)
					{
						if (GlobalFunctions.GetOperandType(fBRPULS.GetOperandStruct(j).AllocationNumber) == EnumOperandTypes.DataRegister)
						{
							int allocationNumberValue3 = GlobalFunctions.GetAllocationNumberValue(fBRPULS.GetOperandStruct(j).AllocationNumber);
							byte b = Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(timerName.ToString()) + j);
							byte[] bytes3 = BitConverter.GetBytes((ushort)allocationNumberValue3);
							byte[] tableEntry = new byte[2] { b, 77 };
							buffer[startAdrresForTimerDeviceAddress] = bytes3[0];
							buffer[startAdrresForTimerDeviceAddress + 1] = bytes3[1];
							mapDeviceAddressTableInformation.Add(j, tableEntry);
							startAdrresForTimerDeviceAddress += 2;
						}
						else
						{
							startAdrresForTimerDeviceAddress += 2;
						}
					}
					mapAllDeviceAddressInfo.Add(timerName, mapDeviceAddressTableInformation);
					break;
				}
				case FBType.TIMOU:
				case FBType.TIMOD:
				case FBType.TIMU:
				case FBType.TIMD:
				case FBType.TIMCU:
				{
					FBDelayTimers fBDelayTimers = (FBDelayTimers)value;
					int tableAddress = GetStartAdrresForTimerDeviceAddress(timerName);
					int allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(timerName);
					_ = TPoffset + ((GlobalFunctions.IntToHex(allocationNumberValue).Length.Equals(1) ? ("0" + GlobalFunctions.IntToHex(allocationNumberValue)) : GlobalFunctions.IntToHex(allocationNumberValue)));
					mapDeviceAddressTableInformation = new Dictionary<int, byte[]>();
					for (int j = 0; j < fBDelayTimers.ListOfSecondryOperands.Count; j++)
					{
						if (GlobalFunctions.GetOperandType(fBDelayTimers.GetOperandStruct(j).AllocationNumber) == EnumOperandTypes.DataRegister)
						{
							byte[] bytes4 = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(fBDelayTimers.GetOperandStruct(j).AllocationNumber));
							byte[] tableEntry = new byte[2];
							byte b = Convert.ToByte(allocationNumberValue + j);
							tableEntry[0] = b;
							tableEntry[1] = 77;
							buffer[tableAddress] = bytes4[0];
							tableAddress++;
							buffer[tableAddress] = bytes4[1];
							tableAddress++;
							mapDeviceAddressTableInformation.Add(j, tableEntry);
						}
						else
						{
							tableAddress += 2;
						}
					}
					mapAllDeviceAddressInfo.Add(timerName, mapDeviceAddressTableInformation);
					break;
				}
				}
			}
		}

		private int GetStartAdrresForTimerDeviceAddress(string allocationNumber)
		{
			int allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
			return GetStartAddressForTimerTable() + allocationNumberValue * 2;
		}

		/// <summary>
		/// Does the same for counters, at 2 bytes per word for 16-bit counters and 4 per operand
		/// for 32-bit ones. Each entry is keyed by operand index and stored under the counter's
		/// name for the block writer.
		/// </summary>
		private void WriteCounterTableInformationToCodeFile(DataBuffer buffer)
		{
			IEnumerable<IFunctionBlock> enumerable = from element in executionOrderList
				where element != null && element.OperandSymBol == "C"
				select element;
			Dictionary<string, IFunctionBlock> dictionary = new Dictionary<string, IFunctionBlock>();
			foreach (IFunctionBlock item in enumerable)
			{
				dictionary.Add(item.OperandStructure.AllocationNumber, item);
			}
			if (dictionary.Count == 0)
			{
				return;
			}
			for (int i = 0; i < totalCountersSuported; i++)
			{
				string text = string.Format("{0}{1}", "C", i.ToString());
				text = GlobalFunctions.IncrementOperand(text, 0);
				if (dictionary.ContainsKey(text))
				{
					dictionary.TryGetValue(text, out var value);
					mapDeviceAddressTableInformation = new Dictionary<int, byte[]>();
					int bufferOffset = GetStartAdrresForCounterDeviceAddress(text);
					switch (((IFBEntity)value).FunctionBlockType)
					{
					case FBType.CNT:
					case FBType.CUD:
					{
						// registerIndex tracks the register index for the tag. It advances by 1 per UINT
						// operand and by 2 per ULONG operand, even for operands that are neither
						// AR nor GX.
						int registerIndex = i;
						for (int j = 0; j < value.ListOfSecondryOperands.Count; j++)
						{
							EnumOperandTypes operandType = GlobalFunctions.GetOperandType(value.GetOperandStruct(j).AllocationNumber);
							if (operandType == EnumOperandTypes.DataRegister)
							{
								int allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(value.ListOfSecondryOperands[j].AllocationNumber);
								byte[] array = null;
								byte[] array2 = null;
								switch (value.DataType)
								{
								case EnumDataTypes.Word:
									array = BitConverter.GetBytes((ushort)allocationNumberValue);
									break;
								case EnumDataTypes.Double:
									array2 = BitConverter.GetBytes(allocationNumberValue);
									array = new byte[array2.Length];
									// With the upper word first, the two words of the register
									// number swap. Register 5, 05 00 00 00 from BitConverter on a
									// little-endian host, becomes 00 00 05 00.
									if (GlobalFunctions.IsEndianUpperWord)
									{
										array[0] = array2[2];
										array[1] = array2[3];
										array[2] = array2[0];
										array[3] = array2[1];
									}
									else
									{
										array = array2;
									}
									break;
								}
								foreach (byte b in array)
								{
									buffer[bufferOffset] = b;
									bufferOffset++;
								}
								// The entry is the low byte of registerIndex followed by a fixed
								// byte. Example: a 16-bit counter numbered 2 with operand 1 gives
								// registerIndex 3, and a 32-bit one gives 4.
								byte[] array4 = BitConverter.GetBytes((ushort)registerIndex);
								array4[1] = 75;
								mapDeviceAddressTableInformation.Add(j, array4);
							}
							else if (operandType == EnumOperandTypes.GX)
							{
								byte[] array5 = null;
								// A GX operand writes zeros, 2 or 4 bytes by data type, and those
								// zero bytes are recorded as its entry.
								array5 = ((value.DataType != EnumDataTypes.Double) ? BitConverter.GetBytes((ushort)0) : BitConverter.GetBytes(0u));
								foreach (byte b2 in array5)
								{
									buffer[bufferOffset] = b2;
									bufferOffset++;
								}
								mapDeviceAddressTableInformation.Add(j, array5);
							}
							if (value.DataType == EnumDataTypes.Word)
							{
								registerIndex++;
							}
							else if (value.DataType == EnumDataTypes.Double)
							{
								registerIndex += 2;
							}
						}
						mapAllDeviceAddressInfo.Add(text, mapDeviceAddressTableInformation);
						break;
					}
					// An hour meter set to use data registers writes nothing and gets no entry.
					// Otherwise operands 1 onward go into consecutive 2-byte slots from the
					// counter's start. A single entry under key 0 is recorded at operand 1.
					case FBType.HOURMETER:
					{
						if (((HourMeterCounter)value).DataRegisterSetting)
						{
							break;
						}
						int slotOffset = GetStartAdrresForCounterDeviceAddress(text);
						for (int j = 1; j < value.ListOfSecondryOperands.Count; j++)
						{
							byte[] bytes = BitConverter.GetBytes((ushort)GlobalFunctions.GetAllocationNumberValue(value.GetOperandStruct(j).AllocationNumber));
							buffer[slotOffset] = bytes[0];
							buffer[slotOffset + 1] = bytes[1];
							if (j == 1)
							{
								byte b = Convert.ToByte(GlobalFunctions.GetAllocationNumberValue(text.ToString()));
								byte[] array7 = new byte[2]
								{
									b,
									75
								};
								mapDeviceAddressTableInformation.Add(0, array7);
								mapAllDeviceAddressInfo.Add(text, mapDeviceAddressTableInformation);
							}
							slotOffset += 2;
						}
						break;
					}
					}
				}
			}
		}

		/// <summary>
		/// Writes the minimum and maximum as Int16 values in a 4-byte slot per channel for 32
		/// channels. Channel i holds the analog input numbered i / 8 * 10 + i % 8, so channel 9 is
		/// number 11. Unused channels keep their 0xFF fill, and Convert.ToInt16 throws on values
		/// that do not parse or fit.
		/// </summary>
		private void WriteAnalogInputSettingsToCodeFile(DataBuffer buffer)
		{
			IEnumerable<IFunctionBlock> enumerable = from element in executionOrderList
				where element.FunctionBlockType == FBType.ANALOGINPUT
				select element;
			Dictionary<string, IFunctionBlock> dictionary = new Dictionary<string, IFunctionBlock>();
			foreach (IFunctionBlock item in enumerable)
			{
				dictionary.Add(item.OperandStructure.AllocationNumber, item);
			}
			int tableAddress = GetStartAddressForAnalogInputTable();
			for (int i = 0; i < 32; i++)
			{
				int inputNumber = i / 8 * 10 + i % 8;
				string inputName = string.Format("{0}{1}", "AI", inputNumber.ToString());
				inputName = GlobalFunctions.IncrementOperand(inputName, 0);
				if (dictionary.ContainsKey(inputName))
				{
					dictionary.TryGetValue(inputName, out var value);
					AnalogInput analogInput = (AnalogInput)value;
					byte[] bytes = BitConverter.GetBytes(Convert.ToInt16(analogInput.MinValue));
					buffer[tableAddress++] = bytes[0];
					buffer[tableAddress++] = bytes[1];
					bytes = BitConverter.GetBytes(Convert.ToInt16(analogInput.MaxValue));
					buffer[tableAddress++] = bytes[0];
					buffer[tableAddress++] = bytes[1];
				}
				else
				{
					tableAddress += 4;
				}
			}
		}

		/// <summary>
		/// Writes three runs of 2-byte slots in order: all blocks, all timers, then all counters.
		/// Each slot holds the byte offset of the device's code in the block area, and a device
		/// without code keeps 0xFF. Example: if the first written block takes 24 bytes, the second
		/// block's slot holds 24.
		/// </summary>
		private void WriteFBAddressTableToCodeFile(DataBuffer buffer)
		{
			int tableAddress = GetStartAddressForFBAddreesTable();
			for (int i = 0; i < totalFunctonBlockSupported; i++)
			{
				string deviceName = string.Format("{0}{1}", "B", i.ToString());
				deviceName = GlobalFunctions.IncrementOperand(deviceName, 0);
				if (mapFunctionBlockDeviceAddress.ContainsKey(deviceName))
				{
					mapFunctionBlockDeviceAddress.TryGetValue(deviceName, out var value);
					byte[] bytes = BitConverter.GetBytes(value);
					buffer[tableAddress] = bytes[0];
					buffer[tableAddress + 1] = bytes[1];
				}
				tableAddress += 2;
			}
			for (int i = 0; i < totalTimersSupported; i++)
			{
				string deviceName = string.Format("{0}{1}", "T", i.ToString());
				deviceName = GlobalFunctions.IncrementOperand(deviceName, 0);
				if (mapFunctionBlockDeviceAddress.ContainsKey(deviceName))
				{
					mapFunctionBlockDeviceAddress.TryGetValue(deviceName, out var value2);
					byte[] bytes2 = BitConverter.GetBytes(value2);
					buffer[tableAddress] = bytes2[0];
					buffer[tableAddress + 1] = bytes2[1];
				}
				tableAddress += 2;
			}
			for (int i = 0; i < totalCountersSuported; i++)
			{
				string deviceName = string.Format("{0}{1}", "C", i.ToString());
				deviceName = GlobalFunctions.IncrementOperand(deviceName, 0);
				if (mapFunctionBlockDeviceAddress.ContainsKey(deviceName))
				{
					mapFunctionBlockDeviceAddress.TryGetValue(deviceName, out var value3);
					byte[] bytes3 = BitConverter.GetBytes(value3);
					buffer[tableAddress] = bytes3[0];
					buffer[tableAddress + 1] = bytes3[1];
				}
				tableAddress += 2;
			}
		}

		/// <summary>
		/// Writes one 2-byte encoded operand per block that gets code, in execution order from the
		/// table start; the rest of the table stays 0xFF.
		/// </summary>
		private void WriteFBExecutionTableToCodeFile(DataBuffer buffer, List<IFunctionBlock> fbExecutationOrderList)
		{
			int tableAddress = GetStartAdressForFBExecutionTable();
			foreach (IFunctionBlock item in fbExecutationOrderList)
			{
				if (CanWriteUnderFunctionBlockArea(((IFBEntity)item).FunctionBlockType))
				{
					codeGeneratorFT1A.ProcessFunctionBlockOperand(item.OperandStructure, out var instructions);
					buffer[tableAddress] = instructions[0];
					buffer[tableAddress + 1] = instructions[1];
					tableAddress += 2;
				}
			}
		}

		/// <summary>
		/// Each output's and internal relay's source is its first input's driver. A plug-socket
		/// source is replaced by the block it stands for. Dictionary.Add throws if two outputs
		/// share an address.
		/// </summary>
		private void WriteOutPutFBS(DataBuffer buffer, List<IFunctionBlock> fbExecutionOrderList)
		{
			Dictionary<string, OperandStruct> dictionary = new Dictionary<string, OperandStruct>();
			int startAdressForOutPutFBTable;
			foreach (IFunctionBlock item in fbExecutionOrderList)
			{
				if (((IFBEntity)item).FunctionBlockType != FBType.OUTPUT && ((IFBEntity)item).FunctionBlockType != FBType.InternalRelay)
				{
					continue;
				}
				IFunctionBlock functionBlockForInputConnector = GetFunctionBlockForInputConnector(item.InputConnectors[0]);
				if (functionBlockForInputConnector == null)
				{
					continue;
				}
				if (((IFBEntity)functionBlockForInputConnector).FunctionBlockType.Equals(FBType.SOCKET))
				{
					dictionary.Add(item.OperandStructure.AllocationNumber, ((PlugSocketEntity)functionBlockForInputConnector).SourceFB.OperandStructure);
				}
				else
				{
					dictionary.Add(item.OperandStructure.AllocationNumber, functionBlockForInputConnector.OperandStructure);
				}
			}
			// Outputs go in the order of the fixed output list, 2 bytes each, so slot i is the
			// output the reader maps slot i back to. Each written output is removed from the map.
			startAdressForOutPutFBTable = GetStartAdressForOutPutFBTable();
			foreach (string listOfOutPutDeviceAddressSuportedForFT1A in GetListOfOutPutDeviceAddressSuportedForFT1A48())
			{
				if (dictionary.ContainsKey(listOfOutPutDeviceAddressSuportedForFT1A))
				{
					dictionary.TryGetValue(listOfOutPutDeviceAddressSuportedForFT1A, out var value);
					codeGeneratorFT1A.ProcessFunctionBlockOperand(value, out var instructions);
					buffer[startAdressForOutPutFBTable] = instructions[0];
					buffer[startAdressForOutPutFBTable + 1] = instructions[1];
					dictionary.Remove(listOfOutPutDeviceAddressSuportedForFT1A);
				}
				startAdressForOutPutFBTable += 2;
			}
			// The internal relays left: each in its 2-byte slot of the internal relay table, by its number in octal.
			foreach (KeyValuePair<string, OperandStruct> item2 in dictionary)
			{
				codeGeneratorFT1A.ProcessFunctionBlockOperand(item2.Value, out var instructions2);
				int tableAddress = GetStartAdressForInternalRelayFBTable() + (int)GlobalFunctions.TalviniaOctalToInteger((uint)GlobalFunctions.GetAllocationNumberValue(item2.Key)) * 2;
				buffer[tableAddress] = instructions2[0];
				buffer[tableAddress + 1] = instructions2[1];
			}
		}

		/// <summary>
		/// Makes four groups of 18 numbers each: 0-7, 10-17 and 20-21, plus 40 per group, which
		/// gives 72 names. Example: j = 17 in group 1 gives 20 + 1 + 40 = 61.
		/// </summary>
		private List<string> GetListOfOutPutDeviceAddressSuportedForFT1A48()
		{
			List<string> outputNames = new List<string>();
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 18; j++)
				{
					int outputNumber = j / 8 * 10 + j % 8 + 40 * i;
					string outputName = string.Format("{0}{1}", "Q", outputNumber.ToString());
					outputName = GlobalFunctions.IncrementOperand(outputName, 0);
					if (!outputNames.Contains(outputName))
					{
						outputNames.Add(outputName);
					}
				}
			}
			return outputNames;
		}

		/// <summary>
		/// Gives twice the allocation number value, the offset of a 2-byte slot.
		/// </summary>
		private int GetBlockAdressInOutPutFBTable(IFunctionBlock block)
		{
			return GlobalFunctions.GetAllocationNumberValue(block.OperandStructure.AllocationNumber) * 2;
		}

		/// <summary>
		/// Works in two passes. The first clears the instruction index map and registers each block
		/// type with GlobalFunctions, skipping sockets and lines. The second writes each block that
		/// gets code: its offset goes into mapFunctionBlockDeviceAddress, then come its type,
		/// option and number, each input, the block's own data and its reserve bytes. Offsets
		/// advance by BinaryCodeTotalBytes, the size the reader relies on. An exception is logged
		/// and ends the loop, keeping the blocks already written.
		/// </summary>
		private void WriteFunctionalBlock(DataBuffer dataBuffer, List<IFunctionBlock> fbExecutionOrderList)
		{
			try
			{
				GlobalFunctions.ClearMapInstructionIndex();
				ushort b = 0;
				foreach (IFunctionBlock item in fbExecutionOrderList)
				{
					if (!((IFBEntity)item).FunctionBlockType.Equals(FBType.SOCKET) && !((IFBEntity)item).FunctionBlockType.Equals(FBType.LINE))
					{
						GlobalFunctions.SetNumberOfInstructionIndex((int)((IFBEntity)item).FunctionBlockType);
					}
				}
				foreach (IFunctionBlock item2 in fbExecutionOrderList)
				{
					if (!CanWriteUnderFunctionBlockArea(((IFBEntity)item2).FunctionBlockType))
					{
						continue;
					}
					mapFunctionBlockDeviceAddress.Add(item2.OperandStructure.AllocationNumber, b);
					byte[] array = item2.GetBinaryDataForTypeOptionAndBlockNumber();
					foreach (byte data in array)
					{
						dataBuffer.Add(data);
					}
					for (int i = 0; i < item2.InputConnectors.Length; i++)
					{
						IFBConnector inputConnector = item2.InputConnectors[i];
						// A connected input encodes its source's operand, with a socket replaced
						// by its source block. An unconnected input gets the block's own default
						// bytes.
						if (inputConnector.IsConnectedToBlock)
						{
							OperandStruct operandStructForInputConnector = GetOperandStructForInputConnector(inputConnector);
							codeGeneratorFT1A.ProcessFunctionBlockOperand(operandStructForInputConnector, out var instructions);
							array = item2.GetBinarydataForInputConnector(inputConnector.ConnectorNumber, inputConnector.IsInverted, instructions);
							foreach (byte data2 in array)
							{
								dataBuffer.Add(data2);
							}
						}
						else
						{
							array = item2.GetBinaryDataForNotConnectedInput(inputConnector.ConnectorNumber, inputConnector.IsInverted);
							foreach (byte data3 in array)
							{
								dataBuffer.Add(data3);
							}
						}
					}
					string characterSetString = GlobalFunctions.CharacterSetString(((FAS_FT1A)((IProgramEditor)circuitDiagram).GetPlc().GetFunctionAreaSettings()).LCDSetting.CharacterSetting);
					// MSG blocks get the LCD character set for their text; all other blocks get
					// the timer and counter operand maps.
					if (((IFBEntity)item2).FunctionBlockType == FBType.MSG)
					{
						array = item2.GetFunctionBlockSpecificBinaryData(characterSetString);
					}
					else
					{
						array = item2.GetFunctionBlockSpecificBinaryData(mapAllDeviceAddressInfo);
					}
					byte[] array3 = array;
					foreach (byte data8 in array3)
					{
						dataBuffer.Add(data8);
					}
					array = item2.GetReserveDataForFunctionBlock();
					array3 = array;
					foreach (byte data9 in array3)
					{
						dataBuffer.Add(data9);
					}
					b += item2.BinaryCodeTotalBytes;
					codeAddressOfCommentDownloadData += item2.BinaryCodeTotalBytes;
				}
			}
			catch (Exception exp)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, "FBD", ErrorType.Exception));
			}
		}

		private static bool ValidateFB(IFunctionBlock block, ICircuitDiagram circuitDiagram)
		{
			return block.ValidateFunctionBlockData(circuitDiagram);
		}

		/// <summary>
		/// Looks up the block's type number in the "FunctionBlock" table of the supported-block
		/// configuration. With no matching row, it adds an error naming the block as "Name
		/// (display)[allocation]" at the block's position and returns false.
		/// </summary>
		private static bool IsFBValidForCurrentPLC(IFunctionBlock block)
		{
			XMLResourceManager @default = XMLResourceManager.Default;
			bool isSupported = true;
			int fbtype = (int)((IFBEntity)block).FunctionBlockType;
			isSupported = FBConfigurationDataHandler.Instance.ReadFunctionBlocksSupportedByPLC().Tables["FunctionBlock"].Select().Where((DataRow a) => ((PLCFunctionBlock.FunctionBlockRow)a).ID.Equals(fbtype.ToString())).Count() > 0;
			if (!isSupported)
			{
				IError error = new Error();
				string allocationText = (string.IsNullOrEmpty(block.OperandStructure.AllocationNumber) ? string.Empty : ("[" + block.OperandStructure.AllocationNumber + "]"));
				string blockText = block.FunctionBlockName + " (" + block.FunctionBlockDisplayText + ")" + allocationText;
				string message = string.Format(@default.GetMLString("FB_ERROR"), blockText, @default.GetMLString("INVALID_FB_MESSAGE_FOR_PLC"), "");
				error.ErrorPositionOnRung = block.BlockRectangle.Location;
				error.RungElementID = (uint)block.BlockNumber;
				error.ErrorMessage = message;
				MessageHandler.GetCurrentMessageList().AddMessage(error);
			}
			return isSupported;
		}

		/// <summary>
		/// Sums BinaryCodeTotalBytes over the blocks that get code, the same total the offsets
		/// reach in WriteFunctionalBlock.
		/// </summary>
		private int GetFBDProgramSize(List<IFunctionBlock> listOfExecutationOrder)
		{
			int programSize = 0;
			foreach (IFunctionBlock item in listOfExecutationOrder)
			{
				if (CanWriteUnderFunctionBlockArea(((IFBEntity)item).FunctionBlockType))
				{
					programSize += item.BinaryCodeTotalBytes;
				}
			}
			return programSize;
		}

		/// <summary>
		/// Terminals, lines, plugs, sockets, SFRT and SPIR take no code in the block area. They
		/// appear only as operands of the blocks they feed, or in the output and internal relay
		/// tables.
		/// </summary>
		private bool CanWriteUnderFunctionBlockArea(FBType blockType)
		{
			bool result;
			switch (blockType)
			{
			case FBType.INPUT:
			case FBType.OUTPUT:
			case FBType.ANALOGINPUT:
			case FBType.LINE:
			case FBType.PLUG:
			case FBType.SOCKET:
			case FBType.SFRT:
			case FBType.SPIR:
			case FBType.InternalRelay:
				result = false;
				break;
			default:
				result = true;
				break;
			}
			return result;
		}

		/// <summary>
		/// The areas come in file order: header, settings, timer table, counter table, analog
		/// inputs, block address table, execution table, output table and internal relay table.
		/// Each start is the previous start plus that area's size.
		/// </summary>
		private int GetStartAdressForOutPutFBTable()
		{
			return GetStartAdressForFBExecutionTable() + fbExecuationTableSize;
		}

		private int GetStartAdressForInternalRelayFBTable()
		{
			return GetStartAdressForOutPutFBTable() + outPutFBSize;
		}

		private int GetStartAddressForAnalogInputTable()
		{
			return GetStartAddressForCounterTable() + counterTableSize;
		}

		private int GetStartAddressForTimerTable()
		{
			return hearderAreaSize + functionalAreaSettingSize;
		}

		private int GetStartAddressForCounterTable()
		{
			return GetStartAddressForTimerTable() + timerTableSize;
		}

		/// <summary>
		/// Two bytes per counter from the counter table start, indexed by the counter's allocation
		/// value.
		/// </summary>
		private int GetStartAdrresForCounterDeviceAddress(string allocationNumber)
		{
			int allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(allocationNumber);
			return GetStartAddressForCounterTable() + allocationNumberValue * 2;
		}

		/// <summary>
		/// Must match the reader's order and the start-address getters. Once allocated, slots are
		/// written in place, and later areas are appended after the internal relay table.
		/// </summary>
		private void AllocateCodeFileBufferMemory(DataBuffer buffer)
		{
			AllocateMemoryForHeaderArea(buffer);
			AllocateMemoryForFunctionalAreaSettings(buffer);
			AllocateMemoryForTimerTable(buffer);
			AllocateMemoryForCounterTable(buffer);
			AllocateMemoryForAnalogInputSettings(buffer);
			AllocateMemoryForAddressTable(buffer);
			AllocateMemoryForExecutionOrder(buffer);
			AllocateMemoryForOutPutFBS(buffer);
			AllocateMemoryForInternalRelay(buffer);
		}

		/// <summary>
		/// The header is filled with zeros and the other empty areas with 0xFF, which the reader
		/// takes as an empty slot in the output and relay tables.
		/// </summary>
		private void AllocateMemoryForHeaderArea(DataBuffer buffer)
		{
			for (int i = 0; i < hearderAreaSize; i++)
			{
				buffer.Add((byte)0);
			}
		}

		private void AllocateMemoryForFunctionalAreaSettings(DataBuffer buffer)
		{
			for (int i = 0; i < functionalAreaSettingSize; i++)
			{
				buffer.Add(byte.MaxValue);
			}
		}

		/// <summary>
		/// The timer and counter tables start as the PLC's default bytes, sized by the PLC rather
		/// than by timerTableSize. The offset getters use timerTableSize, so the two must agree for
		/// later offsets to hold.
		/// </summary>
		private void AllocateMemoryForTimerTable(DataBuffer buffer)
		{
			List<byte> timerInformationData = currentPLC.TimerInformationData;
			for (int i = 0; i < currentPLC.GetTimerInformationSize(); i++)
			{
				buffer.Add(timerInformationData[i]);
			}
		}

		private void AllocateMemoryForCounterTable(DataBuffer buffer)
		{
			List<byte> counterInformationData = currentPLC.CounterInformationData;
			for (int i = 0; i < currentPLC.GetCounterInformationSize(); i++)
			{
				buffer.Add(counterInformationData[i]);
			}
		}

		private void AllocateMemoryForAnalogInputSettings(DataBuffer buffer)
		{
			for (int i = 0; i < analogInputSettingsSize; i++)
			{
				buffer.Add(byte.MaxValue);
			}
		}

		private void AllocateMemoryForAddressTable(DataBuffer buffer)
		{
			for (int i = 0; i < fbAddressTableSize; i++)
			{
				buffer.Add(byte.MaxValue);
			}
		}

		private void AllocateMemoryForExecutionOrder(DataBuffer buffer)
		{
			for (int i = 0; i < fbExecuationTableSize; i++)
			{
				buffer.Add(byte.MaxValue);
			}
		}

		private void AllocateMemoryForOutPutFBS(DataBuffer buffer)
		{
			for (int i = 0; i < outPutFBSize; i++)
			{
				buffer.Add(byte.MaxValue);
			}
		}

		private void AllocateMemoryForInternalRelay(DataBuffer buffer)
		{
			for (int i = 0; i < internalRealySize; i++)
			{
				buffer.Add(byte.MaxValue);
			}
		}

		private bool CircuitDiagramIsCorrect()
		{
			return true;
		}

		/// <summary>
		/// Only the first wire counts; a connector with no wire gives null.
		/// </summary>
		private IFunctionBlock GetFunctionBlockForInputConnector(IFBConnector inputConnector)
		{
			IFunctionBlock result = null;
			if (inputConnector.ConnectedWireList.Count > 0)
			{
				result = inputConnector.ConnectedWireList[0].SourceConnector.FunctionBlock;
			}
			return result;
		}

		private IFunctionBlock GetFunctionBlockForOutputConnector(IFBConnector outputConnector)
		{
			IFunctionBlock result = null;
			if (outputConnector.ConnectedWireList.Count > 0)
			{
				result = outputConnector.ConnectedWireList[0].EndConnector.FunctionBlock;
			}
			return result;
		}

		/// <summary>
		/// A socket is replaced by its source block, so the operand is that of the block the
		/// plug-socket pair stands for; an unwired connector gives null.
		/// </summary>
		private OperandStruct GetOperandStructForInputConnector(IFBConnector inputConnector)
		{
			IFunctionBlock functionBlockForInputConnector = GetFunctionBlockForInputConnector(inputConnector);
			if (functionBlockForInputConnector != null)
			{
				if (((IFBEntity)functionBlockForInputConnector).FunctionBlockType.Equals(FBType.SOCKET))
				{
					return ((PlugSocketEntity)functionBlockForInputConnector).SourceFB.OperandStructure;
				}
				return functionBlockForInputConnector.OperandStructure;
			}
			return null;
		}

		private OperandStruct GetOperandStructForOutputConnector(IFBConnector outputConectort)
		{
			IFunctionBlock functionBlockForOutputConnector = GetFunctionBlockForOutputConnector(outputConectort);
			if (functionBlockForOutputConnector != null)
			{
				return functionBlockForOutputConnector.OperandStructure;
			}
			return null;
		}

		private int GetStartAdressForFBExecutionTable()
		{
			return GetStartAddressForFBAddreesTable() + fbAddressTableSize;
		}

		private int GetStartAddressForFBAddreesTable()
		{
			return hearderAreaSize + functionalAreaSettingSize + timerTableSize + counterTableSize + analogInputSettingsSize;
		}

		/// <summary>
		/// Uses the same filter as the block area writers, so the count matches the blocks written.
		/// </summary>
		private int GetTotalFunctionBlocksFromCircuit()
		{
			int blockCount = 0;
			foreach (IFunctionBlock item in executionOrderList)
			{
				if (CanWriteUnderFunctionBlockArea(((IFBEntity)item).FunctionBlockType))
				{
					blockCount++;
				}
			}
			return blockCount;
		}

		/// <summary>
		/// Operand types with no terminal block fall to default(FBType).
		/// </summary>
		private FBType GetFBTerminalTypeFromOperand(EnumOperandTypes operandType)
		{
			FBType result;
			switch (operandType)
			{
			case EnumOperandTypes.InputRelay:
				result = FBType.INPUT;
				break;
			case EnumOperandTypes.OutputRelay:
				result = FBType.OUTPUT;
				break;
			case EnumOperandTypes.InternalRelay:
				result = FBType.InternalRelay;
				break;
			case EnumOperandTypes.SpecialInternalRelay:
				result = FBType.SPIR;
				break;
			case EnumOperandTypes.ShiftRegister:
				result = FBType.SFRT;
				break;
			case EnumOperandTypes.AnalogInput:
				result = FBType.ANALOGINPUT;
				break;
			default:
				result = default(FBType);
				break;
			}
			return result;
		}

		/// <summary>
		/// Constants are not turned into blocks. An existing block with the same operand is reused.
		/// For relays no new block is created. A new analog input takes its min/max from the stored
		/// settings, at the octal-converted channel * 4.
		/// </summary>
		private IFunctionBlock CreateFunctionBlockForDeviceAddress(string operand)
		{
			// The caller adds a new block to the diagram. The block number is the operand's
			// allocation value.
			IFunctionBlock functionBlock = null;
			EnumOperandTypes operandTypeFromAllocationNumber = GlobalFunctions.GetOperandTypeFromAllocationNumber(operand);
			if (operand.Length != 0 && operandTypeFromAllocationNumber != EnumOperandTypes.Constant)
			{
				functionBlock = circuitDiagram.GetFunctionBlock(operand);
				if (functionBlock == null && operandTypeFromAllocationNumber != EnumOperandTypes.InternalRelay)
				{
					FBType fBTerminalTypeFromOperand = GetFBTerminalTypeFromOperand(operandTypeFromAllocationNumber);
					functionBlock = FBProvider.Instance.GetFBFunctionBlock(fBTerminalTypeFromOperand, new Point(0, 0));
					functionBlock.OperandStructure = FBDCodeFileReader.AddNewDeviceAddressToSymbolTable(symbolTable, operand);
					functionBlock.BlockNumber = GlobalFunctions.GetAllocationNumberValue(operand);
					if (fBTerminalTypeFromOperand == FBType.ANALOGINPUT)
					{
						int allocationNumberValue = GlobalFunctions.GetAllocationNumberValue(operand);
						int index = (int)GlobalFunctions.TalviniaOctalToInteger((uint)allocationNumberValue);
						short minValue = (short)GlobalFunctions.MakeWord(analogInputSettings[index * 4], analogInputSettings[index * 4 + 1]);
						short maxValue = (short)GlobalFunctions.MakeWord(analogInputSettings[index * 4 + 2], analogInputSettings[index * 4 + 3]);
						((AnalogInput)functionBlock).MinValue = minValue.ToString();
						((AnalogInput)functionBlock).MaxValue = maxValue.ToString();
					}
				}
			}
			return functionBlock;
		}

		/// <summary>
		/// Output slots come in groups of 18 per 40 addresses, numbered 0-7, 10-17 and 20-21.
		/// Example: slot 20 is group 1, place 2, so device 40 + 2 = 42.
		/// </summary>
		private IFunctionBlock CreateOutputFromCodeFileData(int index)
		{
			IFunctionBlock fBFunctionBlock = FBProvider.Instance.GetFBFunctionBlock(FBType.OUTPUT, new Point(0, 0));
			int groupBase = index / 18 * 40;
			int indexInGroup = index % 18;
			int index2 = groupBase + indexInGroup / 8 * 10 + indexInGroup % 8;
			return CreateOutputTerminalBlock(index2, fBFunctionBlock);
		}

		/// <summary>
		/// The device name is the symbol plus the number in four digits (42 gives "0042"),
		/// normalized by IncrementOperand with step 0. The operand is registered in the symbol
		/// table and the block is added to the diagram.
		/// </summary>
		private IFunctionBlock CreateOutputTerminalBlock(int index, IFunctionBlock outputBlock)
		{
			string deviceName = outputBlock.OperandSymBol + index.ToString("0000");
			deviceName = GlobalFunctions.IncrementOperand(deviceName, 0);
			outputBlock.OperandStructure = FBDCodeFileReader.AddNewDeviceAddressToSymbolTable(symbolTable, deviceName);
			outputBlock.BlockNumber = index;
			AddEntityToCircuitDiagram(outputBlock);
			return outputBlock;
		}

		/// <summary>
		/// Example: slot 13 gives 1 * 10 + 5 = 15.
		/// </summary>
		private IFunctionBlock CreateInternalRelayFromCodeFileData(int index)
		{
			IFunctionBlock fBFunctionBlock = FBProvider.Instance.GetFBFunctionBlock(FBType.InternalRelay, new Point(0, 0));
			int index2 = index / 8 * 10 + index % 8;
			return CreateOutputTerminalBlock(index2, fBFunctionBlock);
		}

		/// <summary>
		/// Runs after all blocks are read, so a source stored as any operand can be found by name.
		/// A terminal source missing from the diagram is created and added first.
		/// </summary>
		private void CreateWireConnectionForOutputBlocks()
		{
			foreach (KeyValuePair<IFunctionBlock, string> item in mapOutputTirminalConnectorList)
			{
				IFunctionBlock functionBlock = circuitDiagram.GetFunctionBlock(item.Value);
				if (functionBlock == null && IsTerminalTypeOperand(item.Value))
				{
					functionBlock = CreateFunctionBlockForDeviceAddress(item.Value);
					if (functionBlock != null)
					{
						AddEntityToCircuitDiagram(functionBlock);
					}
				}
				CreateConnectionBetweenBlocks(functionBlock, item.Key, 0);
			}
		}

		/// <summary>
		/// Checks the same six operand types that GetFBTerminalTypeFromOperand maps to terminal
		/// blocks.
		/// </summary>
		private bool IsTerminalTypeOperand(string value)
		{
			EnumOperandTypes operandType = GlobalFunctions.GetOperandType(value);
			bool result = false;
			if (operandType == EnumOperandTypes.InputRelay || operandType == EnumOperandTypes.OutputRelay || operandType == EnumOperandTypes.InternalRelay || operandType == EnumOperandTypes.SpecialInternalRelay || operandType == EnumOperandTypes.ShiftRegister || operandType == EnumOperandTypes.AnalogInput)
			{
				result = true;
			}
			return result;
		}
	}
}

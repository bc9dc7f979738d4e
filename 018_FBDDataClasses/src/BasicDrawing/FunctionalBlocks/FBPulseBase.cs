/*
 * Handles what the pulse-type function blocks (PULS, PWM, RAMP, ZRN, ARAMP) have in common. It
 * encodes and decodes the four-byte header of block ID, option byte and block number, decides
 * which input terminals must be connected, and validates parameters. The output number is the
 * state that ties these together. It is read from the low two bits of the option byte and written
 * back through the overridable GetOutputNumber. It is also checked against the configured output
 * count and for uniqueness among same-type blocks in the diagram. Static helpers decode operands,
 * register them in a symbol table and trim consumed bytes from the front of a code buffer, and
 * subclasses use them while reading their own records.
 */
using System;
using System.Drawing;
using System.Linq;
using FBCommonInterfaces;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks
{
	namespace SpecialFunctionBlocks
	{
		[Serializable]
		public class FBPulseBase : FunctionBlock
		{
			private int invert;
			private int blocktype;
			private int protection;
			/// <summary>
			/// Zero-based pulse output index. ReadBinaryDataForOptionAndBlockNumberFromCodFile
			/// fills it from bits 0–1 of the option byte, so a code file can only yield 0 to 3.
			/// </summary>
			private int outputNumber;

			public FBPulseBase(Point startPos, IFunctionBlockInfo fbInfo) : base(startPos, fbInfo)
			{
				invert = 0;
				protection = 0;
				outputNumber = 0;
			}
			public override string BlockSymbol
			{
				get { return FunctionBlockName; }
			}
			public override byte[] GetBinaryDataForTypeOptionAndBlockNumber()
			{
				// Layout: byte 0 is the block ID, byte 1 the option byte, bytes 2–3 the block
				// number. Bit 7 marks an inverted output, and overrides of GetOutputNumber merge
				// the output index into the low bits. For example, an inverted output with index 2
				// gives 128 | 2 = 130.
				byte[] ltempOption = new byte[] { this.FunctionBlockID, 0, 0, 0 };
				bool invertStatus = OutputConnectors[0].IsInverted;
				byte optionByte = 0;
				int lInvert = (invertStatus == true) ? 1 : 0;
				if (lInvert == 1)
				{
					optionByte |= ((byte)128);
				}
				ltempOption[1] = GetOutputNumber(optionByte);

				// Only the first two bytes of the BitConverter encoding are kept, in host byte
				// order. The reader rebuilds them with ToInt16, so only values that fit in 16 bits
				// survive the round trip.
				byte[] blockNumberInBytes = BitConverter.GetBytes(GlobalFunctions.GetAllocationNumberValue(OperandStructure.AllocationNumber));
				ltempOption[2] = blockNumberInBytes[0];
				ltempOption[3] = blockNumberInBytes[1];
				return ltempOption;
			}

			/// <summary>
			/// Each call appends to inputInfoList, so the required inputs depend on the block type:
			/// EN and INI always, plus DIR, DE or INT for RAMP, ZRN or ARAMP.
			/// </summary>
			public override bool IsInputTerminalConnected(IFunctionBlock block)
			{
				bool ret = true;
				inputInfoList.Add(CreateInputInfoList("EN", 1, false));
				inputInfoList.Add(CreateInputInfoList("INI", 2, false));
				if (FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.RAMP))
				{
					inputInfoList.Add(CreateInputInfoList("DIR", 3, true));
				}
				if (FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.ZRN))
				{
					inputInfoList.Add(CreateInputInfoList("DE", 3, false));
				}
				if (FunctionBlockType.Equals(FBD.CommonEnumerations.FBType.ARAMP))
				{
					inputInfoList.Add(CreateInputInfoList("INT", 3, false));
				}
				ValidateInputConnectorsUnconnectedState(block, ref ret, inputInfoList);
				return ret;
			}

			public override void ReadBinaryDataForOptionAndBlockNumberFromCodFile(byte[] codeFileData)
			{
				// Here index 0 is the option byte and indices 1–2 are the block number, which is
				// the header written above without its leading block ID.
				byte tmpByte = codeFileData[0];
				if ((tmpByte & 128) > 0)
				{
					OutputConnectors[0].IsInverted = true;
					// Clearing bit 7 in the caller's buffer leaves only the index bits for later
					// readers of that byte. For example, 0x82 marks the output inverted, becomes
					// 0x02 in the buffer and yields output number 2.
					codeFileData[0] = (byte)(tmpByte ^ 128);
				}
				// Masking with 3 keeps bits 0–1, so the inversion bit still held in tmpByte never
				// reaches the output number.
				int tempOutputNumber = tmpByte & 3;
				outputNumber = tempOutputNumber;
				byte[] tmpBuffer = new byte[2];
				tmpBuffer[0] = codeFileData[1];
				tmpBuffer[1] = codeFileData[2];
				BlockNumber = BitConverter.ToInt16(tmpBuffer, 0);
			}

			/// <summary>
			/// The base version returns the option byte unchanged. Subclasses override it to merge
			/// their output index into the low bits.
			/// </summary>
			public virtual byte GetOutputNumber(byte optionByte)
			{
				return optionByte;
			}
			public override string GetParameterNameForOutPutConnector()
			{
				return "OUT";
			}
			public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
			{
				bool ret = true;
				// Snapshot of the error counter, so that in simulation mode the errors added by
				// this validation can be rolled back.
				int tempCount = errorCount;
				string strControlRegister = XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01", "Control Register");
				string strOperationStatus = XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01", "Operation Status");
				string strMonitorRegister = XMLResourceManager.Default.GetMLString("MONITOR_REGISTER_01", "Monitor Register");

				var _configurationManager = WindLDR.ConfigurationManagement.ConfigurationManager.Instance;
				if (CheckDuplicatedValues(circuitDiagram) == false)
				{
					errorCount++;
				}
				switch (FunctionBlockType)
				{
					case FBD.CommonEnumerations.FBType.PWM:
					case FBD.CommonEnumerations.FBType.ZRN:
					case FBD.CommonEnumerations.FBType.RAMP:
					case FBD.CommonEnumerations.FBType.PULS:
						// Operand 0 is the control register and operand 1 the operation status,
						// matching GetParameterDisplayString. ARAMP inserts a monitor register as
						// operand 1, which moves the status to operand 2.
						parameterInfoList.Add(CreateParameterInfo(2, strControlRegister, GetOperand(0)));
						parameterInfoList.Add(CreateParameterInfo(3, strOperationStatus, GetOperand(1)));
						break;
					case FBD.CommonEnumerations.FBType.ARAMP:
						parameterInfoList.Add(CreateParameterInfo(2, strControlRegister, GetOperand(0)));
						parameterInfoList.Add(CreateParameterInfo(3, strMonitorRegister, GetOperand(1)));
						parameterInfoList.Add(CreateParameterInfo(4, strOperationStatus, GetOperand(2)));
						break;
				}
				// Type-specific checks run only after the generic parameter data has passed.
				ret = IsFBParameterDataValid();
				if (ret)
				{
					switch (FunctionBlockType)
					{
						case FBD.CommonEnumerations.FBType.PWM:
						case FBD.CommonEnumerations.FBType.ZRN:
						case FBD.CommonEnumerations.FBType.RAMP:
						case FBD.CommonEnumerations.FBType.PULS:
							CheckForLeastDigitAllocationForOperationStatus(GetOperand(1).AllocationNumber, strOperationStatus);
							int key = GlobalFunctions.GetCoilTypeFromCursorID(FBtypeID);
							// Output numbers are zero-based. With four configured outputs only 0
							// to 3 pass, and 4 or more raises a conversion error.
							if (outputNumber >= _configurationManager.GetNoOfOutputs(key))
							{
								string strError = xmlResourceManager.GetMLString("CONVERSION_ERROR_022");
								AddErrorToErrorMessageHandler(errorMessagetype, XMLResourceManager.Default.GetMLString("PULSE_OUTPUT_01"), strError);
								errorCount++;
							}
							break;
						case FBD.CommonEnumerations.FBType.ARAMP:
							CheckForLeastDigitAllocationForOperationStatus(GetOperand(2).AllocationNumber, strOperationStatus);
							CheckOperandRange(GetOperand(0).AllocationNumber, strControlRegister);
							break;
					}
				}
				// The total counter is tested here, so errors counted before this call also make
				// the result false.
				if (errorCount > 0)
				{
					ret = false;

					if ((errorCount > 0) && GlobalFunctions.EditorMode == WindLDR.Globals.Enums.EnumEditorMode.Simulation)
					{
						errorCount = tempCount;
					}
				}
				IsValidParameterInSimulation = ret;
				return ret;
			}
			private bool CheckDuplicatedValues(ICircuitDiagram circuitDiagram)
			{
				bool retVal = true;
				// Counts blocks of the same type that use the same output number. This block is
				// itself in the list, so a count above 1 means another block shares its output.
				// The cast requires every block of that type to be an FBPulseBase.
				if (circuitDiagram.FBPElements.Where(a => (a is IFunctionBlock) && a.FunctionBlockType == FunctionBlockType)
					.Where(b => ((FBPulseBase)b.ActiveDrawingEntity).OutputNumber.Equals(OutputNumber)).Count() > 1)
				{

					// The message shows the one-based output, so output number 0 appears as the
					// block name followed by "1".
					errorMessage = string.Format(XMLResourceManager.Default.GetMLString("PULSETYPEFB_LIMIT_EXCEEDED"), FunctionBlockName + (OutputNumber + 1).ToString());
					AddErrorToErrorMessageHandler(errorMessagetype, errorMessage, string.Empty);
					errorCount++;
					retVal = false;
				}
				return retVal;
			}
			private void CheckOperandRange(string allocationNumber, string displayNameOperationStatus)
			{
				// Only operands with the "D" prefix are range-checked. Other prefixes pass without
				// a check.
				if (allocationNumber.StartsWith("D"))
				{

					// The cast to FBARAMP limits this check to ARAMP blocks, the only case that
					// calls it. The range length is 2 plus 6 per step, so 3 steps require 2 + 18 =
					// 20 starting at the allocation number.
					int noOfSteps = ((FBARAMP)this).ARAMPConfigurationData.NoOfSteps;
					uint tempCount = (uint)(2 + (6 * noOfSteps));
					if (tagValidator.OperandRangeCheck(allocationNumber, WindLDR.Globals.Enums.EnumDataTypes.NoDataType, tempCount) == false)
					{
						errorMessage = xmlResourceManager.GetMLString("IDS_INVALID_ALLOCATION_NUMBER_BY_PLC");
						errorMessage = errorMessage.Replace("%s", allocationNumber);
						errorCount++;
						AddErrorToErrorMessageHandler(errorMessagetype, displayNameOperationStatus, errorMessage);
					}
				}
			}
			private void CheckForLeastDigitAllocationForOperationStatus(string allocationNumber, string dispalypropertyName)
			{
				int tmp;
				// The allocation number value must end in 0. For example, 120 passes with
				// remainder 0, and 125 fails with remainder 5.
				Math.DivRem(GlobalFunctions.GetAllocationNumberValue(allocationNumber), 10, out tmp);
				if (!((tmp).Equals(0)))
				{
					string errMsg = xmlResourceManager.GetMLString("LEAST_ALLOCATION_NUMBER_0");
					AddErrorToErrorMessageHandler(errorMessagetype, dispalypropertyName, errMsg);
					errorCount++;
				}
			}
			protected string GetOperandFromBinaryData(byte[] bytArray, ref int addSize)
			{
				// Decodes one operand from the start of the array. addSize receives the size the
				// decoder reports.
				BinaryCodeGenerator bincode = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
				return bincode.GetMnemonicOperand(bytArray, 0, ref addSize, 0);
			}
			public void ProcessAllocationNumber(OperandStruct operandStruct, int timcnt_type, int dataType, ref byte[] mCode)
			{
				BinaryCodeGeneratorHelper helper = new BinaryCodeGeneratorHelper();
				// Encodes the allocation number into mCode, using the operand type derived from
				// that same allocation number.
				helper.GetOperandObmelioCode(ref mCode, (WindLDR.Globals.Enums.EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(operandStruct.AllocationNumber), operandStruct.AllocationNumber);
			}
			public virtual void SetCommunicationData() { }
			public virtual void LoadCommunicationData() { }
			public static OperandStruct AddNewDeviceAddressToSymbolTable(ISymbolTable symbolTable, string operand)
			{

				// CheckAndAdd runs first, so GetSymbol finds an entry even for an address not yet
				// in the table.
				symbolTable.CheckAndAdd(operand);
				var symbol = symbolTable.GetSymbol(operand);

				OperandStruct outputOperand = new OperandStruct(symbol.GetSymbolType(), false, symbol.GetAllocationNumber());
				return outputOperand;
			}
			public static void RemoveBytes(DataBuffer codeFileData, int count)
			{
				// Removing from the front one byte at a time leaves the next unread byte at index
				// 0.
				for (int i = 0; i < count; i++)
				{
					codeFileData.RemoveAt(0);
				}
			}
			public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
			{
				base.ProcessSecondaryOperandList(symbolTable);
			}
			public int BlockType
			{
				get
				{
					return blocktype;
				}
				set
				{
					this.blocktype = value;
				}
			}
			public int Invert
			{
				get
				{
					return invert;
				}
				set
				{
					this.invert = value;
				}
			}

			public int Protection
			{
				get
				{
					return protection;
				}
				set
				{
					this.protection = value;
				}
			}
			public int OutputNumber
			{
				get
				{
					return outputNumber;
				}
				set
				{
					this.outputNumber = value;
				}
			}
			public override string GetConnectortDisplayString(int connectorNumber)
			{
				// Connector indices are zero-based here: 0 is execution, 1 initialization and 2
				// control direction. Any other index gets an empty label.
				switch (connectorNumber)
				{
					case 0:
						return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
					case 1:
						return XMLResourceManager.Default.GetMLString("INITIALIZATION_INPUT_0");
					case 2:
						return XMLResourceManager.Default.GetMLString("CONTROL_DIRECTION_INPUT");
					default:
						return "";
				}
			}
			public override string GetParameterDisplayString(int index)
			{
				switch (index)
				{
					case 0:
						return XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01");
					case 1:
						return XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01");
					default:
						return "";
				}
			}
		}
	}
}

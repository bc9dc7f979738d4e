/*
 * Holds the pulse output block's settings: operation mode, pulse counting, output frequency and
 * preset value. It moves them between a 16-byte code-file record, the string list
 * CommunicationData and a comparison table. GetFunctionBlockSpecificBinaryData writes the record.
 * ReadFunctionBlockSpecificBinaryData consumes the same layout from the front of a buffer and then
 * fills CommunicationData through LoadCommunicationData. SetCommunicationData parses those strings
 * back into the fields. The GetOutputNumber override places the output index into the low two bits
 * of the inherited header's option byte.
 */
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks
{
	namespace SpecialFunctionBlocks
	{
		[Serializable]
		public class FBPulseOutput : FBPulseBase
		{
			private bool pulseCounting;
			private int operationMode;
			private int outputPulseFrequency;
			/// <summary>
			/// These indices match the CommunicationData positions used by LoadCommunicationData
			/// and SetCommunicationData: 0 is mode, 1 pulse counting, 2 frequency and 3 preset.
			/// </summary>
			private const int operationModeIndex = 0;
			private const int outputPulseFrequencyIndex = 2;
			private const int pulseCountingIndex = 1;
			private const int presetValueIndex = 3;

			private int presetValue = 100000000;//10^8
			public FBPulseOutput(Point startPos, IFunctionBlockInfo fbInfo) : base(startPos, fbInfo)
			{
				// Two secondary operands, named S1 and D1 by GetParameterNameForSecondaryOperands.
				// The binary record below reaches exactly 16 bytes with this count.
				base.InitSecondryOperandList(2);
				BlockType = 31;
				outputPulseFrequency = 100;
				foreach (IFBConnector connector in base.InputConnectors)
				{
					connector.IsInversionPossible = true;
				}

				OutputConnectors[0].IsInversionPossible = true;
			}

			public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
			{
				// With two operands the record fills 16 bytes: 0–1 S1, 2–3 zero, 4–5 D1, 6 option
				// flags, 7 zero, 8–9 frequency, 10–11 zero, 12–15 preset.
				byte[] ltempOption = new byte[16];
				int Index = 0;
				byte[] tempArray = null;

				int addIndex = 0;
				for (Index = 0; Index < ListOfSecondryOperands.Count; Index++)
				{
					tempArray = new byte[2];
					EnumOperandTypes dataType = GlobalFunctions.GetOperandType(GetOperandStruct(Index).AllocationNumber);

					ProcessAllocationNumber(GetOperandStruct(Index), 0, (int)EnumDataTypes.NoDataType, ref tempArray);

					ltempOption[addIndex] = tempArray[0];
					addIndex++;
					ltempOption[addIndex] = tempArray[1];
					addIndex++;


					// Only the first operand is followed by two zero bytes. The reader therefore
					// skips 4 bytes after S1 and 2 after D1.
					if (Index.Equals(0))
					{
						tempArray = new byte[2];

						foreach (var repeatedByte in tempArray)
						{
							ltempOption[addIndex] = repeatedByte;
							addIndex++;
						}
					}
				}
				// Bit 1 marks pulse counting and bit 0 marks operation mode 1. For example,
				// counting in mode 1 gives 3, and any other mode value leaves bit 0 clear.
				byte optionFlags = 0;
				if (pulseCounting == true)
				{
					optionFlags |= 2;
				}
				if (operationMode.Equals(1))
				{
					optionFlags |= 1;
				}
				ltempOption[addIndex] = optionFlags;
				addIndex++;

				ltempOption[addIndex] = 0;
				addIndex++;

				// The cast keeps 16 bits, written in host order. For example, 100 becomes 0x64,
				// 0x00 on a little-endian host.
				tempArray = BitConverter.GetBytes((short)outputPulseFrequency);
				ltempOption[addIndex] = tempArray[0];
				addIndex++;
				ltempOption[addIndex] = tempArray[1];
				addIndex++;
				// Two zero bytes of padding follow the frequency, sized from the frequency array's
				// length.
				var preFresetValueCount = tempArray.Length;
				foreach (var repeatedByte in new byte[preFresetValueCount])
				{
					ltempOption[addIndex] = repeatedByte;
					addIndex++;
				}
				// With counting off, the field itself becomes 0, so PresetValue reads 0 after the
				// record is built.
				if (!pulseCounting)
				{
					presetValue = 0;
				}
				byte[] temp32 = BitConverter.GetBytes(presetValue);
				tempArray = new byte[temp32.Length];
				// Unless IsEndianUpperWord is set, the two 16-bit halves are swapped. For example,
				// 100000 = 0x000186A0 encodes as A0 86 01 00 on a little-endian host and is
				// written as 01 00 A0 86.
				if (GlobalFunctions.IsEndianUpperWord)
				{
					tempArray = temp32;
				}
				else
				{
					tempArray[0] = temp32[2];
					tempArray[1] = temp32[3];
					tempArray[2] = temp32[0];
					tempArray[3] = temp32[1];
				}

				foreach (var thirtyTwoBytes in tempArray)
				{
					ltempOption[addIndex] = thirtyTwoBytes;
					addIndex++;
				}

				return ltempOption;
			}

			public override void ReadFunctionBlockSpecificBinaryData(WindLDR.Globals.DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable)
			{
				// Operands are decoded from a copy while codeFileData is trimmed in step, so both
				// stay aligned on the next operand.
				byte[] tmpByteArray = new byte[codeFileData.Size];
				Array.Copy(codeFileData.GetDataBuffer(), tmpByteArray, tmpByteArray.Length);
				for (int index = 0; index < ListOfSecondryOperands.Count; index++)
				{
					int tmpAddress = 0;
					string address = GetOperandFromBinaryData(tmpByteArray, ref tmpAddress);
					SetOperandStructValue(index, address);
					FBPulseBase.AddNewDeviceAddressToSymbolTable(symboltable, address);
					List<byte> tmpList = tmpByteArray.ToList();
					// Advances 4 bytes after the first operand (2 operand bytes plus 2 padding)
					// and 2 after the second, mirroring the writer.
					int peackCount = index == 0 ? 4 : 2;
					for (int j = 0; j < peackCount; j++)
					{
						codeFileData.RemoveAt(0);
						tmpList.RemoveAt(0);
					}
					tmpByteArray = tmpList.ToArray();
				}
				byte tmpByte = codeFileData[0];

				// operationMode is set only when bit 0 is 1. Otherwise it keeps its current value.
				pulseCounting = (tmpByte & 2) == 2;
				if ((tmpByte & 1) == 1)
				{
					operationMode = 1;
				}
				// Drops the flag byte and its zero byte, leaving the frequency at index 0.
				FBPulseBase.RemoveBytes(codeFileData, 2);
				byte[] tmpBuffer = new byte[2];
				tmpBuffer[0] = codeFileData[0];
				tmpBuffer[1] = codeFileData[1];
				outputPulseFrequency = BitConverter.ToInt16(tmpBuffer, 0);
				// Drops the frequency and its two padding bytes, so the preset starts at index 0.
				FBPulseBase.RemoveBytes(codeFileData, 4);
				tmpBuffer = new byte[4];
				// Reverses the writer's word swap, restoring the host-order sequence before
				// ToInt32.
				if (!GlobalFunctions.IsEndianUpperWord)
				{
					tmpBuffer[0] = codeFileData[2];
					tmpBuffer[1] = codeFileData[3];
					tmpBuffer[2] = codeFileData[0];
					tmpBuffer[3] = codeFileData[1];
				}
				else
				{
					tmpBuffer[0] = codeFileData[0];
					tmpBuffer[1] = codeFileData[1];
					tmpBuffer[2] = codeFileData[2];
					tmpBuffer[3] = codeFileData[3];
				}
				presetValue = BitConverter.ToInt32(tmpBuffer, 0);
				// All fields are read by this point. The final removal then leaves the buffer just
				// past this block's record.
				LoadCommunicationData();

				FBPulseBase.RemoveBytes(codeFileData, 4);
			}

			public override string GetParameterNameForInputConnector(int index)
			{
				string parameterName = string.Empty;
				// Indices 1 and 2 match the EN and INI numbering in IsInputTerminalConnected.
				// Anything else returns an empty string.
				if (index == 1)
				{
					parameterName = "EN";
				}
				else if (index == 2)
				{
					parameterName = "INI";
				}

				return parameterName;
			}

			public override void LoadCommunicationData()
			{
				// Inserting at 0–3 puts values at the indices SetCommunicationData reads, and
				// entries already present are shifted back, not replaced. Two "-1" entries are
				// appended afterwards. With counting off, the preset appears as the 10^8 default
				// rather than the stored value.
				this.CommunicationData.Insert(0, operationMode.ToString());
				this.CommunicationData.Insert(1, pulseCounting ? "1" : "0");
				this.CommunicationData.Insert(2, outputPulseFrequency.ToString());
				this.CommunicationData.Insert(3, pulseCounting ? presetValue.ToString() : "100000000");
				this.CommunicationData.Add("-1");
				this.CommunicationData.Add("-1");
			}

			public override void SetCommunicationData()
			{
				// Convert.ToInt32 throws FormatException on non-numeric text. Only the exact
				// string "1" at index 1 enables counting, and the preset is forced to 0 without
				// counting, matching what the writer emits.
				operationMode = Convert.ToInt32(this.CommunicationData[0]);
				outputPulseFrequency = Convert.ToInt32(this.CommunicationData[2]);
				if (CommunicationData[1].Equals("1"))
				{
					pulseCounting = true;
				}
				else
				{
					pulseCounting = false;
				}


				presetValue = pulseCounting ? Convert.ToInt32(this.CommunicationData[3]) : 0;
			}

			public override IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
			{
				// Copies the operands to the clone by allocation number and builds a fresh
				// CommunicationData list. Unlike LoadCommunicationData, it writes the preset as
				// stored even when counting is off.
				FBPulseOutput tmpOutput = (FBPulseOutput)newFunctionBlock;
				List<OperandStruct> mListOfSecondryOperands1 = new List<OperandStruct>();
				mListOfSecondryOperands1.AddRange(this.ListOfSecondryOperands);
				for (int i = 0; i < mListOfSecondryOperands1.Count; i++)
				{
					newFunctionBlock.SetOperandStructValue(i, mListOfSecondryOperands1[i].AllocationNumber);
				}
				tmpOutput.OutputNumber = OutputNumber;
				tmpOutput.CommunicationData = new List<string>();
				tmpOutput.CommunicationData.Insert(0, operationMode.ToString());
				tmpOutput.CommunicationData.Insert(1, pulseCounting ? "1" : "0");
				tmpOutput.CommunicationData.Insert(2, outputPulseFrequency.ToString());
				tmpOutput.CommunicationData.Insert(3, presetValue.ToString());
				tmpOutput.CommunicationData.Add("-1");
				tmpOutput.CommunicationData.Add("-1");
				return newFunctionBlock;
			}
			public override byte GetOutputNumber(byte optionByte)
			{
				// PULS1 to PULS4 OR in 0 to 3, and other values leave the byte unchanged. For
				// example, an inverted output (128) on PULS3 gives 130.
				switch ((OutputNumberEnum)OutputNumber)
				{
					case OutputNumberEnum.PULS1:
						optionByte |= 0;
						break;
					case OutputNumberEnum.PULS2:
						optionByte |= 1;
						break;
					case OutputNumberEnum.PULS3:
						optionByte |= 2;
						break;
					case OutputNumberEnum.PULS4:
						optionByte |= 3;
						break;
				}
				return optionByte;
			}
			public override string GetParameterNameForSecondaryOperands(int index)
			{
				switch (index)
				{
					case 0:
						return "S1";
					case 1:
						return "D1";
					default:
						return "-";
				}
			}
			public override int GetNumberOfOcupiedOperands(int operandIndex)
			{
				// S1 occupies 7 operands starting at its address, D1 occupies 3, and any other
				// index occupies 1.
				switch (operandIndex)
				{
					case 0:
						return 7;
					case 1:
						return 3;
					default:
						return 1;
				}
			}

			public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
			{
				switch (operandIndex)
				{
					case 0:
						return EnumDataTypes.Bit;
					case 1:
						return EnumDataTypes.NoDataType;
					default:
						return EnumDataTypes.NoDataType;
				}
			}

			public bool PulseCounting
			{
				get
				{
					return pulseCounting;
				}
				set
				{
					this.pulseCounting = value;
				}
			}

			public int OperationMode
			{
				get
				{
					return operationMode;
				}
				set
				{
					this.operationMode = value;
				}
			}


			public int OutputPulseFrequency
			{
				get
				{
					return outputPulseFrequency;
				}
				set
				{
					this.outputPulseFrequency = value;
				}
			}

			public int PresetValue
			{
				get
				{
					return presetValue;
				}
				set
				{
					this.presetValue = value;
				}
			}

			public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
			{
				string enableString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_ENABLED");
				string disableString = WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_DISABLED");
				// Both lists are replaced, not appended to, and kept parallel, so each column name
				// pairs with the value at the same index. The first row is a section header with
				// an empty value.
				compareColumnsNames = new List<string>();
				compareData = new List<string>();
				compareColumnsNames.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01"));
				compareData.Add("");

				FBPulseOutput outputPulse = (FBPulseOutput)functionBlock;
				compareColumnsNames.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("OPERATION_MODE"));
				compareData.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MODE_0") + " " + outputPulse.operationMode.ToString());
				compareColumnsNames.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PULSE_OPF"));
				compareData.Add(outputPulse.outputPulseFrequency.ToString());
				compareColumnsNames.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PULSE_PULSE_COUNTING"));
				compareData.Add(outputPulse.pulseCounting == true ? enableString : disableString);
				compareColumnsNames.Add(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PULSE_PRE_VALUE"));
				// The preset shows as "-" when pulse counting is disabled.
				compareData.Add(outputPulse.pulseCounting == true ? outputPulse.PresetValue.ToString() : "-");
			}

		}
	}
}

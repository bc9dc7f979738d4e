/*
 * Models a ladder message instruction whose configuration is a list of display items, each placed
 * on a grid as an inclusive rectangle from a top-left to a bottom-right cell. The private Add
 * helpers build these items and fill in their extents, and AddDebugParameters uses them to
 * assemble fixed sample layouts. AppendMnemonic writes the instruction into a mnemonic list. It
 * emits a header first (the symbol with operand S1, the ACK flag and the item count), then hands
 * each item to a helper for its type. Each helper writes a type label, then the item's
 * coordinates, then that type's own fields. The remaining overrides tell the editor, monitor and
 * search dialog that only operand index 1 (S1) is a real word operand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
	/// <summary>
	/// Marked serializable, so the operands and the MSGParameters configuration held in
	/// rungElementConfiguration are stored with the instruction.
	/// </summary>
	[Serializable]
	public class MSGInstruction : AdvancedInstruction
	{
		#region MessageParameters

		/// <summary>
		/// Selects whether a text item uses an ID (Indirect) or text stored in the item (Direct).
		/// </summary>
		public const int Indirect = 1;
		public const int Direct = 0;

		/// <summary>
		/// Effect flags are distinct bits, so they can be combined; blink with invert and scroll
		/// gives 1 | 2 | 128 = 131.
		/// </summary>
		public const int EnableBlink = 1;
		public const int EnableInvert = 2;
		public const int EnableScroll = 128;
		public const int Disable = 0;

		/// <summary>
		/// Limit flags are also separate bits; both limits together give 3.
		/// </summary>
		public const int EnableLowerLimit = 1;
		public const int EnableUpperLimit = 2;

		/// <summary>
		/// Number format selector, compared in the same way as the conversionType test in
		/// GetDataTypeCharacer, where 0 means decimal.
		/// </summary>
		public const int Decimal = 0;
		public const int Hexadecimal = 1;

		#endregion

		/// <summary>
		/// Builds an instruction one rung element wide, starting with an empty message
		/// configuration.
		/// </summary>
		public MSGInstruction(Point startPosition)
			: base(startPosition)
		{
			// Clears any operands already in the list so that exactly two remain, at index 0 and
			// index 1 (S1), which every per-index override below relies on.
			operandList.Clear();
			operandList.Add(new OperandStruct());//for the constant
			operandList.Add(new OperandStruct());//for S1
			dataType = EnumDataTypes.NoDataType;
			// The end X is the start X plus one element width, so the instruction occupies a
			// single cell; the end Y is reused unchanged.
			endPosition = new Point(GetStartPosition(0).X + GetRungElementSize().Width, GetEndPosition(0).Y);

            coilType = 1366;

			// Starts with an empty MSGParameters; AppendMnemonic later casts this back to
			// MSGParameters, so any replacement must keep that type.
			rungElementConfiguration = new MSGParameters();

			RetrieveMnemonicSymbolNameInfo();
		}

		#region IRungElement

		/// <summary>
		/// Only index 1 has a prompt; the empty prompt for other indexes lets DisplaySearchResult
		/// leave out the label.
		/// </summary>
		public override string GetOperandPrompt(int operandIndex)
		{
			if (operandIndex == 1)
				return "S1";
			return string.Empty;
		}

		/// <summary>
		/// Returns WORD_OPERAND for every index, including 0, so DisplaySearchResult can only skip
		/// operand 0 when its allocation number is empty.
		/// </summary>
		public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
		{
			return EnumOperandFieldType.WORD_OPERAND;
		}

		#endregion

		#region Parameter metadata

		/// <summary>
		/// Fills in the item's type and rectangle. ParameterSize is the inclusive width in columns;
		/// for example, (14,0) to (19,0) gives 19 - 14 + 1 = 6.
		/// </summary>
		private void AddBasicParameters(ref MSGParameter parameter, MSGInstructionParametersType type, Point topleft, Point bottomright)
		{
			parameter.ParaType = new ParameterType(type);
			parameter.ParaType.TopLeftX = topleft.X;
			parameter.ParaType.TopLeftY = topleft.Y;
			parameter.ParaType.BottomRightX = bottomright.X;
			parameter.ParaType.BottomRightY = bottomright.Y;
			parameter.ParaType.ParameterSize = bottomright.X - topleft.X + 1;
		}

		/// <summary>
		/// Time items span 5 columns and date items 10. A CurrentTime item at (19,0) therefore
		/// covers columns 19 through 23 of row 0.
		/// </summary>
		private void AddDateTime(ref MSGParameters parameters, Point topleft, MSGInstructionParametersType type)
		{
			MSGParameter parameter = new MSGParameter();
			int sizeOfParameter = 0;
			// Types not listed here keep a size of 0, which makes the bottom-right X one less than
			// the top-left X and ParameterSize 0.
			switch(type)
			{
				case MSGInstructionParametersType.CurrentTime:
				case MSGInstructionParametersType.ActivatedTime:
					sizeOfParameter = 5;
					break;
				case MSGInstructionParametersType.CurrentDate:
				case MSGInstructionParametersType.ACTIVATED_DATE:
					sizeOfParameter = 10;
					break;
			}
			AddBasicParameters(ref parameter, type, topleft, new Point(topleft.X + sizeOfParameter - 1, topleft.Y));

			parameters.ParameterList.Add(parameter);
		}

		/// <summary>
		/// Stores a bar graph of the given column length with its scale (max, min, origin) and its
		/// alarm limits. The blink argument is stored as AlarmSettingEnabled, and that field later
		/// drives the Blink mnemonic.
		/// </summary>
		private void AddBarGraph(ref MSGParameters parameters, Point topleft,
			int length, string device, EnumDataTypes type, bool blink,
			double max, double min, double origin, double upper, double lower)
		{
			MSGParameter parameter = new MSGParameter();
			AddBasicParameters(ref parameter, MSGInstructionParametersType.BarGraph, topleft, new Point(topleft.X + length - 1, topleft.Y));

			BarGraphParameter barGraphParameter = new BarGraphParameter();
			barGraphParameter.AlarmSettingEnabled = blink;
			barGraphParameter.DataType = type;
			barGraphParameter.Device = device;
			barGraphParameter.MaxValue = max;
			barGraphParameter.MinValue = min;
			barGraphParameter.OriginValue = origin;
			barGraphParameter.UpperLimitValue = upper;
			barGraphParameter.LowerLimitValue = lower;
			parameter.ParameterData = barGraphParameter;

			parameters.ParameterList.Add(parameter);
		}

		/// <summary>
		/// The width depends on the data type, and any unlisted type (Integer, for example) takes 5
		/// columns. A HEXW item at (2,0) gets length 8 and covers columns 2 through 9.
		/// </summary>
		private void AddWordDevice(ref MSGParameters parameters, Point topleft,
			string device, EnumDataTypes type, bool invert, bool blink)
		{
			int length = 0;
			switch(type)
			{
				case EnumDataTypes.SIGNED_2:
					length = 6;
					break;
				case EnumDataTypes.UNSIGNEDBCD:
					length = 10;
					break;
				case EnumDataTypes.Long:
					length = 11;
					break;
				case EnumDataTypes.SIGNEDBCD:
					length = 13;
					break;
				case EnumDataTypes.HEX_2:
					length = 4;
					break;
				case EnumDataTypes.HEXW:
					length = 8;
					break;
				default:
					length = 5;
					break;
			}

			MSGParameter parameter = new MSGParameter();
			AddBasicParameters(ref parameter, MSGInstructionParametersType.WordDevice, topleft, new Point(topleft.X + length - 1, topleft.Y));

			WordDeviceParameter wordDeviceParameter = new WordDeviceParameter();
			wordDeviceParameter.BlinkSelected = blink;
			wordDeviceParameter.InvertSelected = invert;
			wordDeviceParameter.DataType = type;
			wordDeviceParameter.Device = device;
			parameter.ParameterData = wordDeviceParameter;

			parameters.ParameterList.Add(parameter);
		}

		/// <summary>
		/// The on-text and off-text lists are stored by reference, not copied, so later changes
		/// made by the caller are visible through this item.
		/// </summary>
		private void AddBitDevice(ref MSGParameters parameters, Point topleft,
			int length, string device, bool invert, bool blink, List<MSGParameter> onTextParameterList, List<MSGParameter> offTextParameterList)
		{
			MSGParameter parameter = new MSGParameter();
			AddBasicParameters(ref parameter, MSGInstructionParametersType.BitDevice, topleft, new Point(topleft.X + length - 1, topleft.Y));

			BitDeviceParameter bitDeviceParameter = new BitDeviceParameter();
			bitDeviceParameter.IsBlinkOptionSelected = blink;
			bitDeviceParameter.IsInvertOptionSelected = invert;
			bitDeviceParameter.Device = device;
			bitDeviceParameter.OnTextParameterList = onTextParameterList;
			bitDeviceParameter.OffTextParameterList = offTextParameterList;
			// Integer division truncates; 6 on-text entries give 1, and fewer than 4 give 0.
			bitDeviceParameter.SizeOfONText = onTextParameterList.Count / 4;//textsize in bytes
			parameter.ParameterData = bitDeviceParameter;

			parameters.ParameterList.Add(parameter);
		}

		/// <summary>
		/// Text with effect: the blink, invert and scroll flags are always stored, while the text
		/// ID is recorded only for the indirect case.
		/// </summary>
		private void AddTextWithEffect(ref MSGParameters parameters, Point topleft, int length,
			bool direct, string text, int textId, bool invert, bool blink, bool scroll)
		{
			MSGParameter parameter = new MSGParameter();
			AddBasicParameters(ref parameter, MSGInstructionParametersType.FormattedText,
				topleft, new Point(topleft.X + length - 1, topleft.Y));

			FormattedTextParameter formattedTextParameter = new FormattedTextParameter();
			formattedTextParameter.IsBlinkOptionSelected = blink;
			formattedTextParameter.IsInvertOptionSelected = invert;
			formattedTextParameter.IsScrollSelected = scroll;

			// For direct text the FormattedTextID keeps the default that FormattedTextParameter
			// gives it, because only the indirect branch assigns the ID.
			if(direct)
			{
				formattedTextParameter.IsDirectText = direct;

			}
			else { //IsDirectText = false
				formattedTextParameter.IsDirectText = false;
				formattedTextParameter.FormattedTextID = textId;
			}


			parameter.ParameterData = formattedTextParameter;

			parameters.ParameterList.Add(parameter);

		}

		/// <summary>
		/// Appends one of eight fixed sample layouts, chosen by priority 0 through 7; any other
		/// value adds nothing. The rows run from 0 to 3, and the widest item, 24 columns from
		/// column 0, ends at column 23.
		/// </summary>
		private void AddDebugParameters(ref MSGParameters parameters, int priority)
		{
			switch(priority)
			{
				// Five word devices; the SIGNED_2 item at (14,0) is 6 wide and so ends at column
				// 19.
				case 0:
					AddWordDevice(ref parameters, new Point(2, 0), "D0010", EnumDataTypes.HEXW, false, false);
					AddWordDevice(ref parameters, new Point(14, 0), "D0020", EnumDataTypes.SIGNED_2, true, true);

					AddWordDevice(ref parameters, new Point(14, 1), "D0040", EnumDataTypes.UNSIGNEDBCD, false, true);
					AddWordDevice(ref parameters, new Point(8, 2), "D0030", EnumDataTypes.HEX_2, true, false);
					AddWordDevice(ref parameters, new Point(2, 3), "D0100", EnumDataTypes.Integer, false, false);
					break;
				case 1:
					// Bar graphs on all four rows; the last one, 3 long at (21,3), covers columns
					// 21 to 23.
					AddBarGraph(ref parameters, new Point(1, 0), 8, "D0100", EnumDataTypes.Integer, false, 50000, 1000, 1000, 0, 0);
					AddBarGraph(ref parameters, new Point(10, 1), 14, "D0010", EnumDataTypes.UNSIGNEDBCD, true, 4294967295, 0, 0, 50000, 10000);
					AddBarGraph(ref parameters, new Point(0, 2), 24, "D0020", EnumDataTypes.SIGNED_2, true, 30000, -30000, 5000, 3000, -3000);
					AddBarGraph(ref parameters, new Point(21, 3), 3, "D0030", EnumDataTypes.Long, true, -100000, -500000, -300000, -110000, -190000);
					break;
				// One of each date and time kind; the CurrentDate item at (0,1) is 10 wide and
				// ends at column 9.
				case 2:
					AddDateTime(ref parameters, new Point(19, 0), MSGInstructionParametersType.CurrentTime);
					AddDateTime(ref parameters, new Point(0, 1), MSGInstructionParametersType.CurrentDate);
					AddDateTime(ref parameters, new Point(6, 2), MSGInstructionParametersType.ActivatedTime);
					AddDateTime(ref parameters, new Point(12, 3), MSGInstructionParametersType.ACTIVATED_DATE);
					break;
				// Text items mixing direct and indirect text with different effect flags.
				case 3:
					AddTextWithEffect(ref parameters, new Point(5, 0), 10, true, "abcdefghij", 0, false, false, false);
					AddTextWithEffect(ref parameters, new Point(0, 1), 5, false, string.Empty, 1, true, true, true);
					AddTextWithEffect(ref parameters, new Point(1, 2), 23, true, "This is text", 1, true, true, false);
					AddTextWithEffect(ref parameters, new Point(1, 2), 23, false, string.Empty, 2, false, false, true);
					break;
				// One item of each main kind, one per row.
				case 4:
					AddBarGraph(ref parameters, new Point(0, 0), 24, "D0020", EnumDataTypes.SIGNED_2, true, 30000, -30000, 5000, 3000, -3000);

					AddWordDevice(ref parameters, new Point(14, 1), "D0040", EnumDataTypes.UNSIGNEDBCD, false, true);

					AddTextWithEffect(ref parameters, new Point(5, 2), 10, true, "abcdefghij", 0, false, false, false);

					AddDateTime(ref parameters, new Point(19, 3), MSGInstructionParametersType.CurrentTime);
					break;
				case 5:
					AddWordDevice(ref parameters, new Point(9, 1), "D0100", EnumDataTypes.Integer, false, false);
					break;
				case 6:
					AddBarGraph(ref parameters, new Point(0, 1), 8, "D0100", EnumDataTypes.Integer, false, 50000, 1000, 1000, 0, 0);
					break;
				case 7:
					AddDateTime(ref parameters, new Point(8, 1), MSGInstructionParametersType.CurrentTime);
					break;
			}
		}


		#endregion

		#region WritingMnemonics

		/// <summary>
		/// Writes the instruction mnemonic with S1's allocation number. It then writes ACK "Yes" or
		/// "-" (1 byte) and the item count (3 bytes), followed by each item's mnemonics in list
		/// order. The method always returns true.
		/// </summary>
		public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
		{
			mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), GetMnemonicSymbol(),
				GetOperand(1).AllocationNumber));

			// If the configuration is not an MSGParameters, the as-cast yields null and the next
			// use of parameters throws NullReferenceException.
			MSGParameters parameters = rungElementConfiguration as MSGParameters;

			string acknowledgment = "ACK ";
			acknowledgment += parameters.Acknowledgement ? "Yes" : "-";
			IMnemonic ackMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, acknowledgment);
			ackMnemonic.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(ackMnemonic);

			// The count includes every item in the list, including items whose type matches no
			// case below and so add no mnemonics of their own.
			IMnemonic sizeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, parameters.ParameterList.Count.ToString());
			sizeMnemonic.MachineCodeBytes = 3;
			mnemonicList.AddMnemonic(sizeMnemonic);

			foreach(MSGParameter para in parameters.ParameterList)
			{
				// Plain text and special characters share one writer, and each date or time kind
				// differs only in its label string.
				switch(para.ParaType.ParameterTypeID)
				{
					case MSGInstructionParametersType.PLAINTEXTPARAMETER:
					case MSGInstructionParametersType.SpecialCharacter:
						AppendMnemonicsForPlainText(mnemonicList, para);
						break;

					case MSGInstructionParametersType.ActivatedTime:
						AppendMnemonicsForDateTime(mnemonicList, para, "Activated Time");
						break;

					case MSGInstructionParametersType.ACTIVATED_DATE:
						AppendMnemonicsForDateTime(mnemonicList, para, "Activated Date");
						break;

					case MSGInstructionParametersType.CurrentDate:
						AppendMnemonicsForDateTime(mnemonicList, para, "Current Date");
						break;

					case MSGInstructionParametersType.CurrentTime:
						AppendMnemonicsForDateTime(mnemonicList, para, "Current Time");
						break;

					case MSGInstructionParametersType.BarGraph:
						AppendMnemonicsForBarGraph(mnemonicList, para);
						break;

					case MSGInstructionParametersType.BitDevice:
						AppendMnemonicsForBitDevice(mnemonicList, para);
						break;

					case MSGInstructionParametersType.FormattedText:
						AppendMnemonicsForFormattedText(mnemonicList, para);
						break;

					case MSGInstructionParametersType.WordDevice:
						AppendMnemonicsForWordDevice(mnemonicList, para);
						break;
				}
			}

			return true;
		}

		/// <summary>
		/// Date and time items carry nothing beyond a 4-byte type label and the coordinate
		/// mnemonic.
		/// </summary>
		private void AppendMnemonicsForDateTime(IMnemonicList mnemonicList, MSGParameter parameter, string dateTimeTypeString)
		{
			IMnemonic typeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, dateTimeTypeString);
			typeMnemonic.MachineCodeBytes = 4;
			mnemonicList.AddMnemonic(typeMnemonic);
			AppendCoordnate(ref mnemonicList, parameter);
		}

		/// <summary>
		/// Builds text such as " Max:  50000" from the label, two spaces and the double's ToString,
		/// which uses the current culture's number format.
		/// </summary>
		private IMnemonic GetBarGraphValueMnemonic(string item, double value)
		{
			item += "  " + value.ToString();
			IMnemonic mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, item);
			mnemonic.MachineCodeBytes = 4;
			return mnemonic;
		}

		/// <summary>
		/// Writes, in order, the type label (4 bytes), the coordinates (4 bytes), the device (2),
		/// blink (1), the conversion type (2), and then five 4-byte values: max, min, origin, upper
		/// and lower.
		/// </summary>
		private void AppendMnemonicsForBarGraph(IMnemonicList mnemonicList, MSGParameter parameter)
		{
			BarGraphParameter barGraph = parameter.ParameterData as BarGraphParameter;

			IMnemonic typeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Bar Graph");
			typeMnemonic.MachineCodeBytes = 4;
			mnemonicList.AddMnemonic(typeMnemonic);
			AppendCoordnate(ref mnemonicList, parameter);

			IMnemonic deviceMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, barGraph.Device);
			deviceMnemonic.MachineCodeBytes = 2;
			mnemonicList.AddMnemonic(deviceMnemonic);

			string blink = "Blink  ";
			blink += barGraph.AlarmSettingEnabled ? "Yes" : "-";
			IMnemonic blinkMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, blink);
			blinkMnemonic.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(blinkMnemonic);

			// The conversion type is always 0 here, so bar graphs always use the decimal table; a
			// HEXW graph still reads "HEX(D)" because that table maps HEX types to HEX.
			string type = GetDataTypeCharacer(barGraph.DataType, 0);
			IMnemonic conversionTypeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, type);
			conversionTypeMnemonic.MachineCodeBytes = 2;
			mnemonicList.AddMnemonic(conversionTypeMnemonic);

			mnemonicList.AddMnemonic(GetBarGraphValueMnemonic(" Max:", barGraph.MaxValue));
			mnemonicList.AddMnemonic(GetBarGraphValueMnemonic(" Min:", barGraph.MinValue));
			mnemonicList.AddMnemonic(GetBarGraphValueMnemonic(" Origin:", barGraph.OriginValue));
			mnemonicList.AddMnemonic(GetBarGraphValueMnemonic(" Upper:", barGraph.UpperLimitValue));
			mnemonicList.AddMnemonic(GetBarGraphValueMnemonic(" Lower:", barGraph.LowerLimitValue));
		}

		/// <summary>
		/// The field layout matches a word device (type, coordinates, device, blink, invert). After
		/// that come the on-text and off-text blocks; each is preceded by hidden 0-byte count
		/// entries, and the on-text block also has a padded size entry.
		/// </summary>
		private void AppendMnemonicsForBitDevice(IMnemonicList mnemonicList, MSGParameter parameter)
		{
			BitDeviceParameter barGraph = parameter.ParameterData as BitDeviceParameter;

			IMnemonic typeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Bit Device");
			typeMnemonic.MachineCodeBytes = 4;
			mnemonicList.AddMnemonic(typeMnemonic);
			AppendCoordnate(ref mnemonicList, parameter);

			IMnemonic deviceMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, barGraph.Device);
			deviceMnemonic.MachineCodeBytes = 2;
			mnemonicList.AddMnemonic(deviceMnemonic);

			string blink = "Blink  ";
			blink += barGraph.IsBlinkOptionSelected ? "Yes" : "-";
			IMnemonic blinkMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, blink);
			blinkMnemonic.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(blinkMnemonic);

			string invert = "Invert  ";
			invert += barGraph.IsInvertOptionSelected ? "Yes" : "-";
			IMnemonic invertMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, invert);
			invertMnemonic.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(invertMnemonic);

			int onTextParamsSize = barGraph.OnTextParameterList.Count;
			IMnemonic onTextParamsSizeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, onTextParamsSize.ToString());
			onTextParamsSizeMnemonic.MachineCodeBytes = 0;
			onTextParamsSizeMnemonic.IsMnemonicVisible = false;
			mnemonicList.AddMnemonic(onTextParamsSizeMnemonic);

			// Rounds the on-text size up to the next multiple of 4, and adds a full 4 when it is
			// already a multiple, leaving room for the terminator. For example, 5 becomes 8, 8
			// becomes 12, and 0 becomes 4.
			int textSize = barGraph.SizeOfONText;
			if(textSize % 4 != 0) textSize += 4 - (textSize % 4);
			else textSize += 4;//for '\0'
			IMnemonic textSizeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, textSize.ToString());
			textSizeMnemonic.MachineCodeBytes = 1;
			textSizeMnemonic.IsMnemonicVisible = false;
			mnemonicList.AddMnemonic(textSizeMnemonic);

			// Only plain text and special character entries produce mnemonics, but the hidden
			// count written above counts every entry in the list.
			foreach (MSGParameter onText in barGraph.OnTextParameterList)
			{
				switch (onText.ParaType.ParameterTypeID)
				{
					case MSGInstructionParametersType.PLAINTEXTPARAMETER:
					case MSGInstructionParametersType.SpecialCharacter:
						mnemonicList.AddMnemonic(this.CreateTextMnemonicParam(onText.ParameterData));
						break;
				}
			}

			int offTextParamsSize = barGraph.OffTextParameterList.Count;
			IMnemonic offTextParamsSizeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, offTextParamsSize.ToString());
			offTextParamsSizeMnemonic.MachineCodeBytes = 0;
			offTextParamsSizeMnemonic.IsMnemonicVisible = false;
			mnemonicList.AddMnemonic(offTextParamsSizeMnemonic);

			foreach (MSGParameter offText in barGraph.OffTextParameterList)
			{
				switch (offText.ParaType.ParameterTypeID)
				{
					case MSGInstructionParametersType.PLAINTEXTPARAMETER:
					case MSGInstructionParametersType.SpecialCharacter:
						mnemonicList.AddMnemonic(this.CreateTextMnemonicParam(offText.ParameterData));
						break;
				}
			}
		}
		/// <summary>
		/// Produces an operand such as Direct "abc" and attaches the special character bytes. The
		/// parameter data must be a PlainTextParameter, or textPara is null and the next line
		/// throws.
		/// </summary>
		private IMnemonic CreateTextMnemonicParam(IMSGInstructionParaData paraData)
		{
			PlainTextParameter textPara = paraData as PlainTextParameter;

			IMnemonic mnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Direct ");
			mnemonic.SpecialCharacterBytes = textPara.SpecialCharacter;
			mnemonic.Operand += string.Format("{0}", "\"" + textPara.PlainText + "\"");
			return mnemonic;
		}

		/// <summary>
		/// The same leading fields as a bar graph, but the conversion type comes from the item
		/// itself, so it can select the hexadecimal table.
		/// </summary>
		private void AppendMnemonicsForWordDevice(IMnemonicList mnemonicList, MSGParameter parameter)
		{
			WordDeviceParameter word = parameter.ParameterData as WordDeviceParameter;


			IMnemonic typeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Word Device");
			typeMnemonic.MachineCodeBytes = 4;
			mnemonicList.AddMnemonic(typeMnemonic);
			AppendCoordnate(ref mnemonicList, parameter);

			IMnemonic deviceMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, word.Device);
			deviceMnemonic.MachineCodeBytes = 2;
			mnemonicList.AddMnemonic(deviceMnemonic);

			string blink = "Blink  ";
			blink += word.BlinkSelected ? "Yes" : "-";
			IMnemonic blinkMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, blink);
			blinkMnemonic.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(blinkMnemonic);

			string invert = "Invert  ";
			invert += word.InvertSelected ? "Yes" : "-";
			IMnemonic invertMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, invert);
			invertMnemonic.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(invertMnemonic);

			string type = GetDataTypeCharacer(word.DataType, word.ConversionType);
			IMnemonic conversionTypeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, type);
			conversionTypeMnemonic.MachineCodeBytes = 2;
			mnemonicList.AddMnemonic(conversionTypeMnemonic);
		}

		/// <summary>
		/// Maps a data type to its display code. A conversion type of 0 uses the decimal table, and
		/// any other value uses hexadecimal: W for Integer, HEX_2 and Word, and D for everything
		/// else. For example, Long with 0 gives "DEC(L)", and Long with 1 gives "HEX(D)".
		/// </summary>
		private string GetDataTypeCharacer(EnumDataTypes enumDataType, int converstionType)
		{
			string character = string.Empty;
			if (converstionType == 0)/*DEC*/
			{
				switch (enumDataType)
				{
					case EnumDataTypes.SIGNEDBCD:
						character = "DEC(F)";
						break;
					case EnumDataTypes.UNSIGNEDBCD:
						character = "DEC(D)";
						break;
					case EnumDataTypes.Long:
						character = "DEC(L)";
						break;
					case EnumDataTypes.SIGNED_2:
						character = "DEC(I)";
						break;
					case EnumDataTypes.Integer:
						character = "DEC(W)";
						break;
					// The HEX types keep their hexadecimal code even when decimal is selected.
					case EnumDataTypes.HEXW:
						character = "HEX(D)";
						break;
					case EnumDataTypes.HEX_2:
						character = "HEX(W)";
						break;
					case EnumDataTypes.SF:
						character = "DEC(F)";
						break;
					case EnumDataTypes.DF:
						character = "DEC(L)";
						break;
					case EnumDataTypes.S32:
						character = "DEC(I)";
						break;
					case EnumDataTypes.Double:
						character = "DEC(D)";
						break;
					default://UNSIGNED and others
						character = "DEC(W)";
						break;
				}
			}
			else
			{
				switch (enumDataType)
				{
					case EnumDataTypes.Integer:
					case EnumDataTypes.HEX_2:
					case EnumDataTypes.Word:
						character = "HEX(W)";
						break;
					default:
						character = "HEX(D)";
						break;
				}
			}
			return character;
		}

		/// <summary>
		/// Formats an option as its name plus "  Yes" or "  -". Unlike the other helpers, it leaves
		/// MachineCodeBytes at the Mnemonic's own default.
		/// </summary>
		private IMnemonic GetMnemonicsOption(string optionString, bool optionEnabled)
		{
			optionString += "  ";
			optionString += optionEnabled ? "Yes" : "-";
			return new Mnemonic(GetStartPosition(0), string.Empty, optionString);
		}

		/// <summary>
		/// After the type and coordinates come the blink, invert and scroll options. Direct text
		/// then adds a hidden marker, a hidden count and one entry per text piece; indirect text
		/// adds a single visible "Indirect  N" entry.
		/// </summary>
		private void AppendMnemonicsForFormattedText(IMnemonicList mnemonicList, MSGParameter parameter)
		{
			FormattedTextParameter text = parameter.ParameterData as FormattedTextParameter;

			IMnemonic typeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Text with Effect");
			typeMnemonic.MachineCodeBytes = 4;
			mnemonicList.AddMnemonic(typeMnemonic);
			AppendCoordnate(ref mnemonicList, parameter);

			mnemonicList.AddMnemonic(GetMnemonicsOption("Blink", text.IsBlinkOptionSelected));

			mnemonicList.AddMnemonic(GetMnemonicsOption("Invert", text.IsInvertOptionSelected));

			mnemonicList.AddMnemonic(GetMnemonicsOption("Scroll", text.IsScrollSelected));

			if (text.IsDirectText)
			{
				string directMnemonic = "Direct";
				IMnemonic directTextMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, directMnemonic);
				directTextMnemonic.MachineCodeBytes = 0;
				directTextMnemonic.IsMnemonicVisible = false;
				mnemonicList.AddMnemonic(directTextMnemonic);

				int textsize = text.FormattedTextList.Count;
				IMnemonic directTextSizeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, textsize.ToString());
				directTextSizeMnemonic.MachineCodeBytes = 0;
				directTextSizeMnemonic.IsMnemonicVisible = false;
				mnemonicList.AddMnemonic(directTextSizeMnemonic);

				// As in the bit device writer, pieces of other types are counted above but emit
				// nothing.
				foreach (MSGParameter parameterItem in text.FormattedTextList)
				{
					switch (parameterItem.ParaType.ParameterTypeID)
					{
						case MSGInstructionParametersType.PLAINTEXTPARAMETER:
						case MSGInstructionParametersType.SpecialCharacter:
							mnemonicList.AddMnemonic(this.CreateTextMnemonicParam(parameterItem.ParameterData));
							break;
					}
				}
			}
			else
			{
				string textIDMnemonic = "Indirect";
				textIDMnemonic += "  ";
				textIDMnemonic += text.FormattedTextID.ToString();
				mnemonicList.AddMnemonic(new Mnemonic(GetStartPosition(0), string.Empty, textIDMnemonic));
			}
		}

		/// <summary>
		/// Writes a 4-byte "Text" label and the coordinates, then the text itself. When the stored
		/// bytes form a special character, it shows the placeholder ". " and attaches the raw bytes
		/// instead of the text.
		/// </summary>
		private void AppendMnemonicsForPlainText(IMnemonicList mnemonicList, MSGParameter parameter)
		{
			PlainTextParameter text = parameter.ParameterData as PlainTextParameter;
			ParameterType parameterType = parameter.ParaType;

			IMnemonic typeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "Text");
			typeMnemonic.MachineCodeBytes = 4;
			mnemonicList.AddMnemonic(typeMnemonic);
			AppendCoordnate(ref mnemonicList, parameter);

			IMnemonic textMnemonic;
			// Indexes 1 and 0 are passed in that order, so SpecialCharacter must hold at least two
			// bytes or this line throws.
			if (GlobalFunctions.IsSpecialCharacter(text.SpecialCharacter[1], text.SpecialCharacter[0]))
			{
				textMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, "\". \"");
				textMnemonic.SpecialCharacterBytes = text.SpecialCharacter;
			}
			else
			{
				string plainText = string.Format("{0}", "\"" + text.PlainText + "\"");
				textMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, plainText);
			}

			mnemonicList.AddMnemonic(textMnemonic);
		}

		/// <summary>
		/// Emits the rectangle as a 4-byte entry in the form "(14, 0) (19, 0)", using the bounds
		/// set by AddBasicParameters.
		/// </summary>
		private void AppendCoordnate(ref IMnemonicList mnemonicList, MSGParameter parameter)
		{
			ParameterType parameterType = parameter.ParaType;
			string size = string.Format("({0}, {1}) ({2}, {3})",
				parameterType.TopLeftX, parameterType.TopLeftY,
				parameterType.BottomRightX, parameterType.BottomRightY);

			IMnemonic sizeMnemonic = new Mnemonic(GetStartPosition(0), string.Empty, size);
			sizeMnemonic.MachineCodeBytes = 4;
			mnemonicList.AddMnemonic(sizeMnemonic);
		}

		#endregion

		/// <summary>
		/// S1 reports monitor type 3, and every other index reports 0.
		/// </summary>
		public override int GetRawMonitorType(int operandIndex, string allocationNumber)
		{
			if (operandIndex == 1) return 3;
			return 0;
		}

		/// <summary>
		/// Only S1 has a data type (Word); the constant slot and any other index report NoDataType.
		/// </summary>
		public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
		{
			switch (operandIndex)
			{
				case 0:
					return EnumDataTypes.NoDataType;
				case 1:
					return EnumDataTypes.Word;
				default:
					return EnumDataTypes.NoDataType;
			}
		}

		/// <summary>
		/// S1 takes one word, and all other indexes take none; the symbol table is not consulted.
		/// </summary>
		public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
		{
			switch (operandIndex)
			{
				case 0:
					return 0;
				case 1:
					return 1;

				default:
					return 0;
			}
		}

		#region SearchDialog
		/// <summary>
		/// Builds text such as "Name (MNEMONIC), S1:D0100". Operands with an empty allocation
		/// number are skipped, and operand 0 is printed without a prompt.
		/// </summary>
		public override string DisplaySearchResult(ISymbolTable symbolTable)
		{
			int operandCount = Math.Max(0, operandList.Count);
			StringBuilder builder = new StringBuilder();

			builder.Append(GetSymbolName() + " (" + GetMnemonicSymbol() + ")");
			for (int i = 0; i < operandCount; i++)
			{
				EnumOperandFieldType fieldType = GetOperandFieldType(i);
				if (fieldType != EnumOperandFieldType.NO_OPERAND && !string.IsNullOrEmpty(GetOperand(i).AllocationNumber))
				{
					string operand = string.Empty;

					// Word operands show their raw allocation number unless the ladder preference
					// to show tag names is on; in that case the name comes from the symbol table.
					if (fieldType == EnumOperandFieldType.WORD_OPERAND &&
						!WindLDROptionsData.LadderPreferences.CanShowTagName)
					{
						operand = GetOperand(i).AllocationNumber;
					}
					else
					{
						operand = symbolTable.GetTagName(GetOperand(i).AllocationNumber);
					}

					builder.Append(", ");
					if (i > 0)
					{
						string prompt = GetOperandPrompt(i);
						if (!prompt.Equals(string.Empty))
							builder.Append(prompt + ":");
						builder.Append(operand);
						// Adds " R" or " -" only for operands that have a repeat flag, and not for
						// one whose prompt is "REP".
						if (HasRepeatFlag(i) && !prompt.Equals("REP"))
						{
							builder.Append(!GetRepeatFlag(i) ? " -" : " R");
						}
					}
					else
						builder.Append(operand);
				}
			}

			return builder.ToString();
		}
		#endregion
		/// <summary>
		/// Only S1 can be edited in place; every other index needs the edit dialog.
		/// </summary>
		public override bool CanEditWithoutEditDialog(int operandIndex)
		{
			switch (operandIndex)
			{
				case 1:
					return true;
			}

			return false;
		}
	}
}

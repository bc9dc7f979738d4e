/*
 * Rebuilds ladder rung elements for macro-style instructions from a flat mnemonic list, starting
 * at the instruction's own line. Each Process method reads that line and the lines after it at
 * fixed or scanned offsets. It writes operands, communication data and mode fields into the rung
 * element, and returns through incrementaddressBy how far past address it read, so that address +
 * incrementaddressBy is the last line it consumed. Most methods treat the run of lines whose
 * MnemonicCommand is empty as the instruction's extra operand lines and stop at the first line
 * with a command. ProcessPIDST gathers values into an InitPidMacro, corrects them in
 * PostProcessPIDSTInstruction and only then copies them into the element.
 */
using System;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.LadderCompiler
{
	/// <summary>
	/// class implements ILadderCompiler. This converts to ladder to mnemonics
	/// Unclear instuctions values may not show up properly
	/// some instructions of the rung whose mnemonics are not processed may not show up properly
	/// </summary>
	public partial class LadderCompiler : CommonInterfaces.LadderCompiler.ILadderCompiler
	{
		/// <summary>
		/// Rebuilds a PIDST element from three sources. The instruction line's register data gives
		/// operand 2 and, on FC5A, a packed mode word. If the next line is MOV(W), address+3 gives
		/// the base operand 0. From address+5 on, MOV triples and SET/RST lines are read until
		/// another command appears or the SET/RST count runs out.
		/// </summary>
		void ProcessPIDST(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			// Declared outside the loop because its final value sets incrementaddressBy; if the
			// second line is not MOV(W), i stays 0 and the step is 4.
			int i = 0;
			// All parsed values collect in fblock and reach the rung element only through
			// SetMemberVariableToRungElementData at the end.
			InitPidMacro fblock = new InitPidMacro(symbolTable, rungElement);
			string operand = string.Empty;

			// Without register data, operand 2 stays empty, so a MOV destination only matches it
			// if that destination is also empty.
			if (mnemonicList.GetMnemonic(address).GetRegisterDataCount() > 0)
			{
				operand = mnemonicList.GetMnemonic(address).GetRegisterData(0);
			}

			fblock.Operand[2] = operand;
			string controlData;

			// process second line, mode for fc5A/fc6A(not jz300)
			if (((global::CommonInterfaces.IProgramEditor)ladderProgram).GetPlc().IsFc5a())
			{
				ushort modeData;

				// Without a second register datum the mode word is 0, giving module type 0 and
				// data type 0; a non-numeric or over-65535 datum makes Convert.ToUInt16 throw.
				if (mnemonicList.GetMnemonic(address).GetRegisterDataCount() > 1)
				{
					modeData = Convert.ToUInt16(mnemonicList.GetMnemonic(address).GetRegisterData(1));
				}
				else
				{
					modeData = 0;
				}
				// The low byte is the module type and the high byte the data type, e.g. 0x0201
				// gives ModuleType 1 and DataType 2.
				fblock.ModuleType = (modeData & 0xff);
				fblock.DataType = (modeData & 0xff00) >> 8;
			}

			// Process third line
			if (mnemonicList.GetMnemonic(address + 1).MnemonicCommand.Equals("MOV(W)"))
			{
				int nextAddress = address + 1;
				// The base operand is the third line after the instruction, address+3; the MOV
				// triples then start at address+5.
				fblock.Operand[0] = mnemonicList.GetMnemonic(nextAddress + 2).Operand;
				nextAddress += 4;

				long modVariable;
				string mnemonicCommand;
				bool setResetStartFound = false;
				int setResetinstr = 0;
				bool isContinueParsing = true;
				int mnemoniccount = mnemonicList.GetMnemonicCount();

				// The loop ends after the SET/RST countdown reaches zero, at the first command
				// that is neither MOV nor SET/RST, or when i reaches the list's line count.
				for (i = 0; i < mnemoniccount & isContinueParsing; i++)
				{
					mnemonicCommand = mnemonicList.GetMnemonic(nextAddress + i).MnemonicCommand;
					//Inst type & Wait/SkipChk cmds
					//39640	Cannot read program information because the fourth line of the PIDINI instruction contains an GC.
					//Note: Instructions like "GC" may have comments attached. Strip off comments before comparing.
					int tempIndex = mnemonicCommand.IndexOf('(');
					// Remove drops the three characters from the first '(' on, so "MOV(W)"
					// compares as "MOV"; a '(' at index 0 is left alone.
					if (tempIndex > 0)
						mnemonicCommand = mnemonicCommand.Remove(tempIndex, 3);
					//39640	Cannot read program information because the fourth line of the PIDINI instruction contains an GC.
					if (mnemonicCommand.Equals("MOV") ||
						mnemonicCommand.Equals("MOV"))
					{
						// A triple is the command line, the source value at +1 and the destination
						// at +2; the value must be decimal text or Convert.ToInt32 throws.
						modVariable = Convert.ToInt32(mnemonicList.GetMnemonic(nextAddress + i + 1).Operand);
						controlData = mnemonicList.GetMnemonic(nextAddress + i + 2).Operand;
						string nextMnemonic = string.Empty;
						//If a command (other than Comment) exists in address after this command then that
						//is next command else ignore.
						//In this case we are parsing until command becomes a set reset command for specific 16 bit savecondition (option).
						if (nextAddress + i + 3 < mnemonicList.GetMnemonicCount())
						{
							// Stays empty when the triple ends at the list's last line, and an
							// empty text counts as "not MOV" in the set point test below.
							nextMnemonic = mnemonicList.GetMnemonic(nextAddress + i + 3).MnemonicCommand;
						}
						bool skipCheck = true;

						//This is to differentiate the same operand used for set reset mode of the instruction
						//Here the savecondition was an operand and if the same operand or an operand of such that range
						//is selected as set reset control word then both the operands will be same and causes excess 16 bits of saving condition.
						//Here we ignore analysing the mnemonic if the data is same operand and the next line to the command is not 'MOV(.'
						if (controlData == fblock.Operand[2] && (!nextMnemonic.Contains("MOV")))
						{
							fblock.SetPoint = (int)modVariable;
						}
						else
						{
							// The destination is located by offset from base operand 0: offset j
							// matches when IncrementOperand(base, j) equals it, so a match at
							// offset 7 sets ProportionalGain. Offsets 0 to 2, 18, 23 and 24 have
							// no case, so skipCheck stays true and the search goes on; a
							// destination matching no offset is ignored.
							for (int j = 0; j <= 26; j++) // 26 -26th operand of the PIDST instruction
							{
								operand = fblock.Operand[0];
								operand = GlobalFunctions.IncrementOperand(operand, (uint)j);

								if (controlData == operand)
								{
									switch (j)
									{
										case 3:
											fblock.OperationMode = (int)modVariable;
											skipCheck = false;
											break;
										case 4:
											fblock.LinearConversionValue = (int)modVariable;
											skipCheck = false;
											break;
										case 5:
											fblock.ConversionMaximumValue = (int)modVariable;
											skipCheck = false;
											break;
										case 6:
											fblock.ConversionMinimumValue = (int)modVariable;
											skipCheck = false;
											break;
										case 7:
											fblock.ProportionalGain = (int)modVariable;
											skipCheck = false;
											break;
										case 8:
											fblock.IntegralTime = (int)modVariable;
											skipCheck = false;
											break;
										case 9:
											fblock.DerivativeTime = (int)modVariable;
											skipCheck = false;
											break;
										case 10:
											fblock.IntegralStartCoefficientValue = (int)modVariable;
											skipCheck = false;
											break;
										case 11:
											fblock.InputFilterCoefficient = (int)modVariable;
											skipCheck = false;
											break;
										case 12:
											fblock.SamplingPeriod = (int)modVariable;
											skipCheck = false;
											break;
										case 13:
											fblock.ControlPeriod = (int)modVariable;
											skipCheck = false;
											break;
										case 14:
											fblock.HighAlarmValue = (int)modVariable;
											skipCheck = false;
											break;
										case 15:
											fblock.LowAlarmValue = (int)modVariable;
											skipCheck = false;
											break;
										case 16:
											fblock.OutputUpperLimit = (int)modVariable;
											skipCheck = false;
											break;
										case 17:
											fblock.OutputLowerLimit = (int)modVariable;
											skipCheck = false;
											break;
										case 19:
											fblock.ATSamplingPeriod = (int)modVariable;
											skipCheck = false;
											break;
										case 20:
											fblock.ATControlPeriod = (int)modVariable;
											skipCheck = false;
											break;
										case 21:
											fblock.ATSetPoint = (int)modVariable;
											skipCheck = false;
											break;
										case 22:
											fblock.ATOutputVariable = (int)modVariable;
											skipCheck = false;
											break;
										case 25:
											fblock.ProportionalBandOffset = (int)modVariable;
											skipCheck = false;
											break;
										case 26:
											fblock.DerivativeGain = (int)modVariable;
											skipCheck = false;
											break;
									}

									// The search stops at the first offset that set a field.
									if (!skipCheck)
										break;
								}
							}
						}
						//Skip one command since we analysed 2 commands above. Loop takes care of skipping the other.
						//If we increment count twice while analysing third command then it will be anlysed as we exit loop.
						i += 2;

					}//end of if (MOV || MOV)
					else if (mnemonicCommand.Equals("RST") || mnemonicCommand.Equals("SET"))
					{
						// The countdown is seeded from the first SET/RST line and decremented
						// before the test. A count of 1 ends parsing after that line; a count of 0
						// goes negative and never ends it here.
						if (!setResetStartFound)
						{
							setResetStartFound = true;
							setResetinstr = fblock.SetResetEndSequenceCount;
						}

						//SR commands may be followed by NOP commands until total SR commands = SetResetEndSequenceCount
						setResetinstr--;
						if (setResetinstr == 0)
						{
							isContinueParsing = false;
						}
						// SET stores 1 and RST stores 0 in whichever control flag the operand
						// selects.
						modVariable = (mnemonicCommand.Equals("SET") ? 1 : 0);
						controlData = mnemonicList.GetMnemonic(nextAddress + i).Operand;

						// The control-bit base, operand 1, is fixed by the first SET/RST line. If
						// OperationMode, set earlier by an offset-3 MOV, is non-zero, the base is
						// one below that line's operand, so the line itself matches offset 1,
						// AutoManualMode. Otherwise it matches offset 0, ControlAction.
						if (fblock.Operand[1] == string.Empty)
						{
							if (fblock.OperationMode != 0)
							{
								operand = controlData;
								operand = GlobalFunctions.DecrementOperand(operand, 1);
								fblock.Operand[1] = operand;
							}
							else
							{
								fblock.Operand[1] = controlData;
							}
						}

						bool skipCheck = true;

						// Offsets 0 to 3 from the control-bit base select the four flags; a line
						// matching none of them changes nothing.
						for (int j = 0; j < 4; j++)
						{
							operand = fblock.Operand[1];
							operand = GlobalFunctions.IncrementOperand(operand, (uint)j);

							if (controlData == operand)
							{
								switch (j)
								{
									case 0:
										fblock.ControlAction = (int)modVariable;
										skipCheck = false;
										break;
									case 1:
										fblock.AutoManualMode = (int)modVariable;
										skipCheck = false;
										break;
									case 2:
										fblock.OutputLimitEnable = (int)modVariable;
										skipCheck = false;
										break;
									case 3:
										fblock.IntegralStartCoefficientDisable = (int)modVariable;
										skipCheck = false;
										break;
								}

								if (!skipCheck)
									break;
							}
						}
					}//end of 'RST' or 'SET'
					else
					{
						// i is not incremented on this break, so the first unread line, address +
						// 5 + i, is this non-matching command.
						break;
					}
				}//end of for (i = 0; i < mnemoniccount & isContinueParsing; i++)
			}

			// The correction must run after every field is read and before the copy, or the rung
			// element would keep the uncorrected values.
			PostProcessPIDSTInstruction(fblock);
			fblock.SetMemberVariableToRungElementData(rungElement);

			// Counts the instruction's four leading lines plus i scanned lines; e.g. four MOV
			// triples and two SET/RST lines give i = 14 and a step of 18.
			incrementaddressBy = (4 + i);
		}

		/// <summary>
		/// Corrects the PIDST Values which are already out of 16 bits with the wrong values
		/// </summary>
		/// <param name="initPidMacro"></param>
		void PostProcessPIDSTInstruction(InitPidMacro initPidMacro)
		{
			// Only module type 1 is adjusted. Casting to ushort keeps the low 16 bits, so a value
			// read as -100 becomes 65436.
			if (initPidMacro.ModuleType == 1)
			{
				// Alarm values and both set points are reinterpreted when either data type or
				// linear conversion is 0.
				if (initPidMacro.DataType == 0 || initPidMacro.LinearConversionValue == 0)
				{
					//31824	Scaling function was not read correctly, which caused the whole function to be changed to out-of-range.
					initPidMacro.HighAlarmValue = (ushort)initPidMacro.HighAlarmValue;
					initPidMacro.LowAlarmValue = (ushort)initPidMacro.LowAlarmValue;
					initPidMacro.SetPoint = (ushort)initPidMacro.SetPoint;
					initPidMacro.ATSetPoint = (ushort)initPidMacro.ATSetPoint;
				}

				// The conversion limits are reinterpreted only for the one combination data type 0
				// with linear conversion 1.
				if (initPidMacro.DataType == 0 && initPidMacro.LinearConversionValue == 1)
				{
					initPidMacro.ConversionMinimumValue = (ushort)initPidMacro.ConversionMinimumValue;
					initPidMacro.ConversionMaximumValue = (ushort)initPidMacro.ConversionMaximumValue;
				}
			}
		}

		/// <summary>
		/// Takes operand 0 from the instruction line and operands 1 and 2 from address+2 and
		/// address+3, skipping address+1. It returns false without touching the element when
		/// address+3 lies past the list. Otherwise it reports 3 lines consumed.
		/// </summary>
		bool ProcessHSC(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			//originally deleted... used to extract dummy Ri6 zero (generaed by ladder compiler.. so kept)
			if (address + 3 >= mnemonicList.GetMnemonicCount())
				return false;

			rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
			rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 2)));
			rungElement.SetOperand(2, GetNewOperand(mnemonicList.GetMnemonic(address + 3)));

			incrementaddressBy = 3;

			return true;
		}

		void ProcessNDATASet(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			// Operand 1 is taken from address+1 whatever its command; only lines from address+2 on
			// must be blank to become further operands.
			rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
			rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));

			int i = 0;

			for (i = 2; address + i < mnemonicList.GetMnemonicCount(); i++)
			{
				if (!(mnemonicList.GetMnemonic(address + i).MnemonicCommand.Equals(string.Empty)))
					break;
				rungElement.SetOperand(i, GetNewOperand(mnemonicList.GetMnemonic(address + i)));
			}

			// i is the first line index not read, so two blank lines after the fixed pair stop i
			// at 4 and give 3; at the list's end right after the pair, i is 2 and the result 1.
			incrementaddressBy = i - 1;
		}

		void ProcessWKTBL(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			// Only operand 0 is fixed; with no blank line following, i stays 1 and
			// incrementaddressBy is 0.
			rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));

			int i = 0;

			for (i = 1; address + i < mnemonicList.GetMnemonicCount(); i++)
			{
				if (!(mnemonicList.GetMnemonic(address + i).MnemonicCommand.Equals(string.Empty)))
					break;
				rungElement.SetOperand(i, GetNewOperand(mnemonicList.GetMnemonic(address + i)));
			}
			incrementaddressBy = i - 1;
		}

		void ProcessTXDRXDCDISP(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			// Four fixed operands come from the instruction line and the three after it, whatever
			// their commands.
			rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
			rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
			rungElement.SetOperand(2, GetNewOperand(mnemonicList.GetMnemonic(address + 2)));
			rungElement.SetOperand(3, GetNewOperand(mnemonicList.GetMnemonic(address + 3)));


			int i = 0;

			// Blank lines from address+4 are stored as raw operand text in communication data
			// slots 0, 1 and so on, not as operands.
			for (i = 4; address + i < mnemonicList.GetMnemonicCount(); i++)
			{
				if (!(mnemonicList.GetMnemonic(address + i).MnemonicCommand.Equals(string.Empty)))
					break;
				string operand = mnemonicList.GetMnemonic(address + i).Operand;
				rungElement.SetCommunicationData(i - 4, operand);
			}

			incrementaddressBy = i - 1;
		}

		void ProcessETXDERXD(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			// Operand 0 is built directly from the line's text with type Ri6 on FT1A and Ri10
			// otherwise, rather than through GetNewOperand.
			OperandStruct operand = new OperandStruct((GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ? EnumOperandFieldType.Ri6 : EnumOperandFieldType.Ri10), false, mnemonicList.GetMnemonic(address).Operand);
			rungElement.SetOperand(0, operand);
			rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
			rungElement.SetOperand(2, GetNewOperand(mnemonicList.GetMnemonic(address + 2)));
			rungElement.SetOperand(3, GetNewOperand(mnemonicList.GetMnemonic(address + 3)));

			int i = 0;

			// As in ProcessTXDRXDCDISP, blank lines from address+4 become communication data slots
			// starting at 0.
			for (i = 4; address + i < mnemonicList.GetMnemonicCount(); i++)
			{
				if (!(mnemonicList.GetMnemonic(address + i).MnemonicCommand.Equals(string.Empty)))
					break;

				string initValue = mnemonicList.GetMnemonic(address + i).Operand;
				rungElement.SetCommunicationData(i - 4, initValue);
			}
			incrementaddressBy = i - 1;
		}

		void ProcessXYFS(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
			rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));

			int i = 0;

			// Same scan as ProcessNDATASet: two fixed operands, then blank lines from address+2 as
			// operands 2 and up.
			for (i = 2; address + i < mnemonicList.GetMnemonicCount(); i++)
			{
				if (!(mnemonicList.GetMnemonic(address + i).MnemonicCommand.Equals(string.Empty)))
					break;
				rungElement.SetOperand(i, GetNewOperand(mnemonicList.GetMnemonic(address + i)));
			}
			incrementaddressBy = i - 1;
		}

		void ProcessMacro(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			// The instruction line's operand is the group count n and must be decimal text;
			// operand 1 is stored as 2n.
			int macroCount = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand);
			int commandcount = macroCount * 2;
			rungElement.SetOperand(1, Rung.GetNewConstantOperand(commandcount, symbolTable));
			string data = string.Empty;
			int index = 0;

			for (index = 0; index < macroCount; index++)
			{
				// Each group is three lines from address + 3k + 1: a MOV(W), its value and its
				// destination. A group that does not start with MOV(W) ends reading early.
				if (!(mnemonicList.GetMnemonic(address + (index * 3) + 1).MnemonicCommand.Equals("MOV(W)")))
					break;

				//Convert Hex to Ascii
				ushort hexdata = (ushort)Convert.ToInt32(mnemonicList.GetMnemonic(address + (index * 3) + 2).Operand);
				// Each 16-bit value becomes two quoted hex bytes, high byte first, e.g. 0x4142
				// gives '41''42', appended to one string.
				data += "'";
				data += string.Format("{0:X2}", (hexdata & 0xFF00) >> 8);
				data += "''";
				data += string.Format("{0:X2}", hexdata & 0xFF);
				data += "'";
				CommonInterfaces.LadderCompiler.IMnemonic mnemonic = mnemonicList.GetMnemonic(address + (index * 3) + 3);

				// The first group's destination sets both operands 2 and 3; the last group's
				// replaces operand 3, so with one group both hold the same destination.
				if (index == 0)
				{
					rungElement.SetOperand(2, GetNewOperand(mnemonic));
					rungElement.SetOperand(3, GetNewOperand(mnemonic));
				}
				else if (index == (macroCount - 1))
				{
					rungElement.SetOperand(3, GetNewOperand(mnemonic));
				}
			}

			rungElement.SetCommunicationData(0, data);

			// Three lines per group read; with n = 0, data stays empty and the step is 0.
			incrementaddressBy = index * 3;
		}

		/// <summary>
		/// Reads a communication macro at fixed offsets from address. An OR at address+3 marks a
		/// macro that starts with OR and shifts the later offsets by one. A TXD/ETXD line and up to
		/// 15 blank lines after it supply the decoded settings, and an RXD/ERXD line further on
		/// supplies the read destination. It returns false when the decoded settings do not match
		/// the expected pattern.
		/// </summary>
		bool ProcessCommMacro(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			// For a macro the starting address has to be the LD/LDI 984_1
			int add = 0;

			// Process the LD line containing in and out relay, only if it is present
			// otherwise the instruction stands from the AND statement
			if (mnemonicList.GetMnemonic(address + 1).MnemonicCommand.Equals("LOD"))
			{
				// Operand 1 is set only when address+1 is a LOD; otherwise it keeps whatever the
				// element already holds.
				rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
			}

			// Check whether it is a read macro which is started with OR
			int orMarco;

			if ((mnemonicList.GetMnemonic(address + 3).MnemonicCommand.Equals("OR")))
			{
				orMarco = 1;
				rungElement.MacroStartingType = 1;
			}
			else
			{
				orMarco = 0;
				rungElement.MacroStartingType = 0;
			}

			// Process FROM/TO If statements, or SOTU/D if present
			string rxdRead, txdEtxdRucpwriteCommand;
			int sotAddress = address + 2;

			if (mnemonicList.GetMnemonic(sotAddress).MnemonicCommand.Equals("SOTU") ||
				mnemonicList.GetMnemonic(sotAddress).MnemonicCommand.Equals("SOTD"))
			{
				// The SOTU/SOTD line's first register datum goes to communication data slot 0.
				rungElement.SetCommunicationData(0, mnemonicList.GetMnemonic(sotAddress).GetRegisterData(0));
			}

			int i = 0;
			int j = 0;

			// If the instruction has TXD/ETXD statement, start processing from the next four address
			switch (mnemonicList.GetMnemonic(address + orMarco + 3).MnemonicCommand)
			{
				case "TXD":
				case "ETXD":
					{
						// Operand 0 is the TXD/ETXD line's own text as type S; the lines two and
						// three after it give operands 5 and 6.
						OperandStruct string1 = new OperandStruct(EnumOperandFieldType.S, false, mnemonicList.GetMnemonic(address + orMarco + 3).Operand);
						rungElement.SetOperand(0, string1);
						rungElement.SetOperand(5, GetNewOperand(mnemonicList.GetMnemonic(address + orMarco + 3 + 2)));
						rungElement.SetOperand(6, GetNewOperand(mnemonicList.GetMnemonic(address + orMarco + 3 + 3)));

						// process the second section
						char[] outData = new char[16];
						// check for up to fifteen more lines
						for (i = 0; i < 15; i++)
						{
							// The settings lines start four lines after TXD/ETXD; at most 15 are
							// read, one character each, and the scan stops at the first line with
							// a command.
							CommonInterfaces.LadderCompiler.IMnemonic tmpMnemonic = mnemonicList.GetMnemonic(address + orMarco + 3 + 4 + i);

							if (!(tmpMnemonic.MnemonicCommand.Equals(string.Empty)))
								break;

							try
							{
								string operand = tmpMnemonic.Operand;

								operand = operand.Trim('\'');
								int charCode = 0;

								// After stripping single quotes, a text of '0' then a digit yields
								// that digit character; anything else is parsed as a hex character
								// code, e.g. 41 gives 'A'. Any exception leaves the slot as '\0'.
								if (operand[0] == '0' && operand[1] >= '0' && operand[1] <= '9')
								{
									outData[i] = operand[1];
								}
								else
								{
									charCode = Int32.Parse(operand, System.Globalization.NumberStyles.HexNumber);
									outData[i] = Convert.ToChar(charCode);
								}
							}
							catch
							{
							}
						}

						// Characters 0 to 3 must equal the literal below and character 5 must be
						// 'D', else false is returned with the element partly filled.
						rxdRead = outData[0].ToString();
						rxdRead += outData[1].ToString();
						rxdRead += outData[2].ToString();
						rxdRead += outData[3].ToString();

						if (rxdRead != "5FF0")
							return false;

						// Character 4 selects the direction: 'R' gives 0, read, and anything else
						// 1, write.
						rungElement.MacroReadWrite = (outData[4] == 'R' ? 0 : 1);

						if (outData[5] != 'D')
							return false;

						rxdRead = outData[6].ToString();
						rxdRead += outData[7].ToString();
						rxdRead += outData[8].ToString();
						rxdRead += outData[9].ToString();
						// Characters 6 to 9 must form decimal text or Convert.ToInt32 throws here,
						// outside the try.
						rungElement.SetOperand(4, Rung.GetNewConstantOperand(Convert.ToInt32(rxdRead), symbolTable));

						rxdRead = outData[10].ToString();
						rxdRead += outData[11].ToString();
						// Characters 10 and 11 go through HexToInt and are halved with integer
						// division, so a result of 20 stores 10.
						rungElement.SetOperand(3, Rung.GetNewConstantOperand(GlobalFunctions.HexToInt(rxdRead) / 2, symbolTable));

						if (rungElement.MacroReadWrite == 1)
						{
							// In write mode the operand 2 text comes from the line twelve settings
							// lines in, from its second character up to its first space; a text
							// with no space makes Substring throw.
							rxdRead = mnemonicList.GetMnemonic(address + orMarco + 3 + 4 + 12).Operand;
							int firstSpacefound = rxdRead.IndexOf(' ');
							txdEtxdRucpwriteCommand = rxdRead.Substring(1, firstSpacefound - 1);
							rungElement.SetOperand(2, Rung.GetNewOperand(txdEtxdRucpwriteCommand, symbolTable, EnumOperandFieldType.D));
							// add moves the expected RXD/ERXD line one further down in write mode.
							add = 1;
						}
						else
						{
							add = 0;
						}
					}
					break;
			}
			// When address + orMarco + add + 21 is not RXD/ERXD, j stays 0 and operand 2 keeps any
			// value set above.
			if ((mnemonicList.GetMnemonic(address + orMarco + add + 21).MnemonicCommand.Equals("RXD") ||
				mnemonicList.GetMnemonic(address + orMarco + add + 21).MnemonicCommand.Equals("ERXD")))
			{
				// increment pc to 4 to reach OUTSET and DNTOD,OUT Relay output
				int addressToCheck = address + orMarco + add + 21 + 4;
				int noOfMnemonics = mnemonicList.GetMnemonicCount();

				// The scan starts four lines past RXD/ERXD and stops after 15 lines, at the list's
				// end, or at a line with a command. In read mode each line starting with '<' sets
				// operand 2, so the last such line wins.
				for (j = 0; j < 15 && (addressToCheck + j) != noOfMnemonics; j++)
				{
					if (!(mnemonicList.GetMnemonic(addressToCheck + j).MnemonicCommand.Equals(string.Empty)))
						break;

					if (rungElement.MacroReadWrite == 0)
					{
						rxdRead = mnemonicList.GetMnemonic(addressToCheck + j).Operand;

						if (rxdRead[0] == '<')
						{
							int firstSpacefound = rxdRead.IndexOf(' ');
							txdEtxdRucpwriteCommand = rxdRead.Substring(1, firstSpacefound - 1);
							rungElement.SetOperand(2, Rung.GetNewOperand(txdEtxdRucpwriteCommand, symbolTable, EnumOperandFieldType.D));
						}
					}
				}
			}

			// Operand 0's field type follows the start type and operand 2's the direction; other
			// values of either field leave the types unchanged.
			OperandStruct operand1 = rungElement.GetOperand(0);

			switch (rungElement.MacroStartingType)
			{
				case 0:
					operand1.EnumOperandFieldType = EnumOperandFieldType.TV_Instance;
					break;
				case 1:
					operand1.EnumOperandFieldType = EnumOperandFieldType.System_Instance;
					break;
				default:
					break;
			}
			OperandStruct operand2 = rungElement.GetOperand(2);

			switch (rungElement.MacroReadWrite)
			{
				case 0:
					operand2.EnumOperandFieldType = (EnumOperandFieldType.Analog_Quad_Instance);
					break;
				case 1:
					operand2.EnumOperandFieldType = (EnumOperandFieldType.Analog_Voltage_Current_Instance);
					break;
				default:
					break;
			}

			// i and j count the lines read in the two scans; e.g. no OR start, 5 settings lines
			// and 3 RXD lines give 2 + 0 + 9 + 7 + 0 = 18.
			incrementaddressBy = 2 + (orMarco) + (4 + i) + (4 + j) + ((orMarco == 1 ? 5 : 0));
			return true;
		}

		void ProcessRUNASTPA(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			int noOfMnemonicstoCheck = mnemonicList.GetMnemonicCount();

			// With no operands on the element nothing is read and incrementaddressBy keeps the
			// value it came in with.
			if (rungElement.GetNoOfOperands() > 0)
			{
				incrementaddressBy = -1;
				int noOfOperands = rungElement.GetNoOfOperands();

				for (int i = 0; i < noOfOperands; i++)
				{
					// At most GetNoOfOperands lines are read: the instruction line always, and
					// later ones only while they are blank and inside the list.
					if ((address + i) >= noOfMnemonicstoCheck || (i > 0 && !(mnemonicList.GetMnemonic(address + i).MnemonicCommand.Equals(string.Empty))))
						break;

					// Starting from -1, this counts lines read beyond the first, so three lines
					// read give 2.
					incrementaddressBy = incrementaddressBy + 1;
					rungElement.SetOperand(i, GetNewOperand(mnemonicList.GetMnemonic(address + i)));

					// A line whose RepeatChar is 'R' marks its operand as repeated.
					if (i > 0 && (mnemonicList.GetMnemonic(address + i).RepeatChar == (int)'R'))
					{
						rungElement.SetRepeatFlag(i, true);
					}
				}

				EnumOperandFieldType opType;
				OperandStruct operand = rungElement.GetOperand(0);
				opType = operand.EnumOperandFieldType;

				// An allocation number of "READ" on operand 0 selects the read instance type;
				// every other value selects the voltage/current instance type.
				if (operand.AllocationNumber.Equals("READ"))
				{
					opType = EnumOperandFieldType.Analog_Quad_Instance;
				}
				else
				{
					opType = EnumOperandFieldType.Analog_Voltage_Current_Instance;
				}

				operand.EnumOperandFieldType = opType;

				incrementaddressBy = Math.Max(0, incrementaddressBy);
			}
		}

		void ProcessWeekTimer(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
			int noOfMnemonicstoCheck = mnemonicList.GetMnemonicCount();
			int i = 0;

			// Operand 0 comes from the instruction line and each following blank line becomes the
			// next operand, with the repeat flag set where RepeatChar is 'R'.
			for (i = 1; address + i < noOfMnemonicstoCheck; i++)
			{
				if (!(mnemonicList.GetMnemonic(address + i).MnemonicCommand.Equals(string.Empty)))
					break;

				rungElement.SetOperand(i, GetNewOperand(mnemonicList.GetMnemonic(address + i)));

				if (i > 0 && (mnemonicList.GetMnemonic(address + i).RepeatChar == (int)'R'))
				{
					rungElement.SetRepeatFlag(i, true);
				}
			}
			incrementaddressBy = i - 1;
		}

		void ProcessLogging(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
			// Operand 1 is forced to the Sampling_Save_Condition field type instead of the default
			// one.
			rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1), EnumOperandFieldType.Sampling_Save_Condition));
			// The caller's address itself is moved forward, so each later read is address + 1 of
			// the updated value.
			address++;
			rungElement.SetOperand(2, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
			address++;
			rungElement.SetOperand(3, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
			address++;
			rungElement.SetOperand(4, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
			// The text of operand 4's line is the entry count n and must be decimal text; 2n more
			// operands follow on the next lines.
			int numOfEntries = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand);

			for (int i = 0; i < (numOfEntries * 2); i++)
			{
				address++;
				rungElement.SetOperand(5 + i, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
			}

			// address ends 3 + 2n past its start and address + 1 is the last line read; e.g. n = 2
			// reads operands 5 to 8 from start+5 to start+8 and leaves address at start+7.
			incrementaddressBy = 1;
		}

		// ANST, PWMST, PULSST, RAMPST and ZRNST, the weekly timer and the FT1A/FT1B pulse,
		// PWM, ramp and zero return coils keep their operands as WEEK does: the first on the
		// instruction's own line, the rest on the blank lines after it.
		void ProcessANST(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			ProcessWeekTimer(ref address, ref incrementaddressBy, mnemonicList, rungElement);
		}

		void ProcessPWMSTAndPULSST(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			ProcessWeekTimer(ref address, ref incrementaddressBy, mnemonicList, rungElement);
		}

		void ProcessRAMPST(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			ProcessWeekTimer(ref address, ref incrementaddressBy, mnemonicList, rungElement);
		}

		void ProcessZRNST(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			ProcessWeekTimer(ref address, ref incrementaddressBy, mnemonicList, rungElement);
		}

		void ProcessWeeklyTimer(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			ProcessWeekTimer(ref address, ref incrementaddressBy, mnemonicList, rungElement);
		}

		void ProcessFT1APULS(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			ProcessWeekTimer(ref address, ref incrementaddressBy, mnemonicList, rungElement);
		}

		void ProcessFT1APWM(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			ProcessWeekTimer(ref address, ref incrementaddressBy, mnemonicList, rungElement);
		}

		void ProcessFT1ARAMP(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			ProcessWeekTimer(ref address, ref incrementaddressBy, mnemonicList, rungElement);
		}

		void ProcessFT1AZRN(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList,
			CommonInterfaces.RungManagement.IRungElement rungElement)
		{
			ProcessWeekTimer(ref address, ref incrementaddressBy, mnemonicList, rungElement);
		}

		/// <summary>
		/// The temperature module makes no rung element; its setting lines, the blank lines after
		/// the instruction, are only skipped.
		/// </summary>
		void ProcessTemperatureModule(ref int address, ref int incrementaddressBy,
			CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList)
		{
			int i = 0;

			// Only blank lines are skipped; the scan stops at the first line with a command or at
			// the list's end.
			for (i = 1; address + i < mnemonicList.GetMnemonicCount(); i++)
			{
				if (!(mnemonicList.GetMnemonic(address + i).MnemonicCommand.Equals(string.Empty)))
					break;
			}
			// Equals the number of blank lines skipped, 0 when the next line has a command or the
			// instruction is the list's last line.
			incrementaddressBy = i - 1;
		}
	}
}

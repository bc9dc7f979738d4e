/*
 * Base class for simulated instructions. It holds the instruction's parameter and, optionally, a
 * function block. It provides helpers that read and write 1-, 16- and 32-bit operand values
 * through a SimPLC: constants are decoded from the operand itself, and every other operand is read
 * from the simulated memory. Derived classes override Execute, GetNextMnemonicAddress,
 * IsLabelPresent and GetScript. The script helpers build a script's command list once and cache it
 * in the SimPLC under the script ID. The function-block helpers find an input's value by following
 * its first wire back to the source block, stepping through a plug or socket to the block behind
 * it.
 */
using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using System.Diagnostics;
using System.Windows.Forms;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	/// <summary>
	/// 인스트럭션의 동작을 수행하는 클래스의 base class이다.
	/// 이름이 Impl 접미사가 붙은 클래스들이 이 클래스를 상속받는다.
	/// </summary>
	public class InstructionImpl
	{
		/// <summary>
		/// 인스트럭션이 사용하는 파라미터.
		/// 
		/// EX) SET M0010 일경우 M0010은 파라미터이다.
		/// </summary>
		protected Parameter						m_Parameter;
		/// <summary>
		/// Nothing in this class assigns this field, so it stays null unless a derived class sets
		/// it; the FunctionBlock property only exposes it.
		/// </summary>
		protected FBCommonInterfaces.IFunctionBlock functionBlock;
	
		public FBCommonInterfaces.IFunctionBlock FunctionBlock
		{
			get { return functionBlock; }
		}

		/// <summary>
		/// Leaves m_Parameter null, so the GetOneBitValue and SetOneBitValue overloads that read
		/// operand 0 of m_Parameter need the other constructor or a derived class that sets it.
		/// </summary>
		public InstructionImpl()
		{
		}

		public InstructionImpl(Parameter a_Parameter)
		{
			this.m_Parameter =  a_Parameter;
		}

		/// <summary>
		/// A constant is decoded from the operand's own text by data type. Any other operand reads
		/// a double word from the area that GetTimCntType picks for operandType, at
		/// AllocationNumber, and passes it with the operand text through GetDoubleWordValue.
		/// operandType defaults to Undefined.
		/// </summary>
		public UInt32 Get32BitValue(MonitorOperand monitorOperand, EnumDataTypes dataType, SimPLC simPLC, EnumOperandTypes operandType = EnumOperandTypes.Undefined)
		{
			UInt32 data;
			if (monitorOperand.OperandType == EnumOperandTypes.Constant)
			{
				data = monitorOperand.Get32bitBinaryConstantData(dataType);
			}
			else 
			{
				data = GlobalFunctions.GetDoubleWordValue(simPLC.ReadDoubleWordOperand(monitorOperand.GetTimCntType(operandType), monitorOperand.AllocationNumber), monitorOperand.OperandString);
			}
			return data;
		}

		/// <summary>
		/// Writes data as given, without the GetDoubleWordValue step that Get32BitValue applies on
		/// reading, then calls ClearErrorDataWithLadder.
		/// </summary>
		public void Set32BitValue(MonitorOperand monitorOperand, UInt32 data, SimPLC simPLC, EnumOperandTypes operandType = EnumOperandTypes.Undefined)
		{
            simPLC.WriteDoubleWordOperand(monitorOperand.GetTimCntType(operandType), monitorOperand.AllocationNumber, data);

			simPLC.ClearErrorDataWithLadder();
		}

		/// <summary>
		/// A double-word counter's value in two words of a counter table (the counter and the next one): its
		/// preset the upper word first, as the 32-bit preset is laid down there; its current value the lower
		/// word first, as the monitor reads a double word (MonitorTypes.CurrentValue32Bit) for the counter's box.
		/// </summary>
		public UInt32 ReadCounterDoubleWord(SimPLC simPLC, EnumOperandTypes operandType, int allocationNumber)
		{
			// Worked example: CounterPreset at 5, with word 0x0001 at 5 and 0x0002 at 6. Here
			// upper is 0, giving 0x00010002. The same words as a current value use upper 1, giving
			// 0x00020001. Shift binds tighter than |, so the expression is (high << 16) | low.
			int upper = operandType == EnumOperandTypes.CounterPreset ? 0 : 1;
			return (UInt32)(simPLC.ReadWordOperand(operandType, allocationNumber + upper) << 16 | simPLC.ReadWordOperand(operandType, allocationNumber + 1 - upper));
		}

		public void WriteCounterDoubleWord(SimPLC simPLC, EnumOperandTypes operandType, int allocationNumber, UInt32 data)
		{
			// Uses the same layout as ReadCounterDoubleWord, so reading back what was written
			// returns the same 32-bit value for both the preset and the current value.
			int upper = operandType == EnumOperandTypes.CounterPreset ? 0 : 1;
			simPLC.WriteWordOperand(operandType, allocationNumber + upper, (UInt16)(data >> 16));
			simPLC.WriteWordOperand(operandType, allocationNumber + 1 - upper, (UInt16)data);
		}

		/// <summary>
		/// The 16-bit counterpart of Get32BitValue: a constant is decoded by data type, and any
		/// other operand reads one word and passes it through GetWordValue with the operand text.
		/// </summary>
		public UInt16 Get16BitValue(MonitorOperand monitorOperand, EnumDataTypes dataType, SimPLC simPLC, EnumOperandTypes operandType = EnumOperandTypes.Undefined)
		{
			UInt16 data;
			if (monitorOperand.OperandType == EnumOperandTypes.Constant)
			{
				data = monitorOperand.Get16bitBinaryConstantData(dataType);
			}
			else 
			{
				data = GlobalFunctions.GetWordValue(simPLC.ReadWordOperand(monitorOperand.GetTimCntType(operandType), monitorOperand.AllocationNumber), monitorOperand.OperandString);
			}
			return data;
		}

		/// <summary>
		/// Writes the word unchanged to the area chosen by GetTimCntType, then clears the ladder
		/// error data, just as Set32BitValue does.
		/// </summary>
		public void Set16BitValue(MonitorOperand monitorOperand, UInt16 data, SimPLC simPLC, EnumOperandTypes operandType = EnumOperandTypes.Undefined)
		{
			simPLC.WriteWordOperand(monitorOperand.GetTimCntType(operandType), monitorOperand.AllocationNumber, data);
			simPLC.ClearErrorDataWithLadder();
		}

		/// <summary>
		/// Reads operand 0 of m_Parameter. Only forced Y and forced M operands pass their BitNumber
		/// to the read; all other operands are read by allocation number alone.
		/// </summary>
		public bool GetOneBitValue(SimPLC a_SimPLC )
		{
			bool data = false;

			if (EnumOperandTypes.Constant == m_Parameter.GetOperand(0).OperandType)
			{
				// A constant counts as on when its value is 1 or more, for example 0 gives false
				// and 5 gives true.
				data = m_Parameter.GetOperand(0).Get16bitBinaryConstantData(EnumDataTypes.NoDataType) >= 1 ? true : false;
			}
			else if (EnumOperandTypes.ForcedOutputY == m_Parameter.GetOperand(0).OperandType)
			{
				MonitorOperand operand = m_Parameter.GetOperand(0);
				data = a_SimPLC.ReadOneBitOperand(operand.OperandType, operand.AllocationNumber, operand.BitNumber);
			}
			else if (EnumOperandTypes.ForcedM == m_Parameter.GetOperand(0).OperandType)
			{				
				MonitorOperand operand = m_Parameter.GetOperand(0);
                data = a_SimPLC.ReadOneBitOperand(EnumOperandTypes.ForcedM, operand.AllocationNumber, operand.BitNumber);
			}
			else
			{
				MonitorOperand operand = m_Parameter.GetOperand(0);
				data = a_SimPLC.ReadOneBitOperand(operand.OperandType, operand.AllocationNumber);
			}

			return data;
		}

        /// <summary>
        /// Applies the same rules as the overload above, but to the operand it is given rather than
        /// to operand 0 of m_Parameter.
        /// </summary>
        public bool GetOneBitValue(MonitorOperand operand, SimPLC simPLC)
        {
            bool data = false;

            if (EnumOperandTypes.Constant == operand.OperandType)
            {
                data = operand.Get16bitBinaryConstantData(EnumDataTypes.NoDataType) >= 1 ? true : false;
            }
            else if ((EnumOperandTypes.ForcedOutputY == operand.OperandType) || (EnumOperandTypes.ForcedM == operand.OperandType))
            {
                data = simPLC.ReadOneBitOperand(operand.OperandType, operand.AllocationNumber, operand.BitNumber);
            }
            else
            {
                data = simPLC.ReadOneBitOperand(operand.OperandType, operand.AllocationNumber);
            }
            return data;
        }

		/// <summary>
		/// Uses the passed functionBlock, not the field. The value is inverted when the block's
		/// first output connector is marked inverted, so the block needs at least one output
		/// connector.
		/// </summary>
		public bool SetOneBitValue(bool a_bData, SimPLC a_SimPLC, FBCommonInterfaces.IFunctionBlock functionBlock)
		{
			bool data = a_bData;
            if (functionBlock.OutputConnectors[0].IsInverted)
            {
                data = (!a_bData);
            }

			return SetOneBitValue(data, a_SimPLC);
		}

		/// <summary>
		/// Always returns true. Only the ForcedM branch also calls ClearErrorDataWithLadder; forced
		/// Y and every other operand type write the bit without it.
		/// </summary>
		public bool SetOneBitValue(bool a_bData, SimPLC a_SimPLC)
		{
			bool bOK = true;
			
			if (EnumOperandTypes.ForcedOutputY == m_Parameter.GetOperand(0).OperandType)
            {
				MonitorOperand operand = m_Parameter.GetOperand(0);
				a_SimPLC.WriteOneBitOperand(operand.OperandType, operand.AllocationNumber, a_bData, operand.BitNumber);

				return bOK;
			}
			else if (EnumOperandTypes.ForcedM == m_Parameter.GetOperand(0).OperandType)
			{
				MonitorOperand operand = m_Parameter.GetOperand(0);
				a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ForcedM, operand.AllocationNumber, a_bData, operand.BitNumber);
				a_SimPLC.ClearErrorDataWithLadder();

				return bOK;
            }
			else
			{
				MonitorOperand operand = m_Parameter.GetOperand(0);
				a_SimPLC.WriteOneBitOperand(operand.OperandType, operand.AllocationNumber, a_bData);

				return bOK;
			}			
		}     

        /// <summary>
        /// For forced Y and forced M operands, a fresh operand is built from the text and advanced
        /// by BitNumber with IncrementOperand, and the write goes to the resulting allocation
        /// number with no bit number. The operand that was passed in is left unchanged.
        /// </summary>
        public void SetOneBitValue(MonitorOperand operand, bool data, SimPLC simPLC)
        {
            if (EnumOperandTypes.ForcedOutputY == operand.OperandType)
            {
                MonitorOperand monitorOperand = new MonitorOperand(operand.OperandString);
                monitorOperand.IncrementOperand((UInt32)operand.BitNumber);
                simPLC.WriteOneBitOperand(EnumOperandTypes.ForcedOutputY, monitorOperand.AllocationNumber, data );
            }
			else if (EnumOperandTypes.ForcedM == operand.OperandType)
			{
				MonitorOperand monitorOperand = new MonitorOperand(operand.OperandString);
				monitorOperand.IncrementOperand((UInt32)operand.BitNumber);
				simPLC.WriteOneBitOperand(EnumOperandTypes.ForcedM, monitorOperand.AllocationNumber, data);
				simPLC.ClearErrorDataWithLadder();
            }
            else
            {
                simPLC.WriteOneBitOperand(operand.OperandType, operand.AllocationNumber, data);
            }
        }
		
		/// <summary>
		/// Does nothing by default; each derived instruction supplies its own scan behaviour.
		/// </summary>
		public virtual void Execute(SimPLC a_SimPLC)
		{
		}

		/// <summary>
		/// By default execution moves to the following mnemonic; the pre-increment returns the
		/// index plus one, so 4 gives 5.
		/// </summary>
		public virtual int GetNextMnemonicAddress(SimPLC a_SimPLC, int a_iMnemonicIndex)
		{
			return ++a_iMnemonicIndex;
		}

		public virtual bool IsLabelPresent(SimPLC simulatorPLC, int labelNumber)
		{
			return false;
		}


        /// <summary>
        /// SM8003 is first cleared, then set when the value is denormalized, infinite or NaN. The
        /// value is returned unchanged in every case; for example, 1.0f leaves SM8003 off and
        /// returns 1.0f.
        /// </summary>
        public float CheckFloatResult(SimPLC simPLC, float val)
        {
            simPLC.WriteOneBitOperand(EnumOperandTypes.SM, 8003, false);
            float retVal = val;
            if (GlobalFunctions.IsDenormalized(val))
            {
                simPLC.WriteOneBitOperand(EnumOperandTypes.SM, 8003, true);
                return retVal;
            }


            if (GlobalFunctions.IsInfinity(val))
            {
                simPLC.WriteOneBitOperand(EnumOperandTypes.SM, 8003, true);
                return retVal;
            }

            if (GlobalFunctions.IsNan(val))
            {
                simPLC.WriteOneBitOperand(EnumOperandTypes.SM, 8003, true);
            }
            return retVal;
        }

		/// <summary>
		/// Returns null by default. GetScriptCommandList reads ScriptCode from the result, so a
		/// derived class that uses the script helpers must override this.
		/// </summary>
		protected virtual WindLDR.ScriptManager.Interfaces.IScript GetScript(SimPLC simulatorPLC, int scriptID)
		{
			return null;
		}

		protected System.Collections.Generic.List<SimScriptCommand> GetScriptCommandList(SimPLC simPLC, int scriptID)
		{
			// The list is built only on the first request for a script ID. After that the list
			// cached in the SimPLC is returned, including an empty one.
			if (simPLC.GetScriptCommands(scriptID) == null)
			{
				WindLDR.ScriptManager.Interfaces.IScript script = GetScript(simPLC, scriptID);
				System.Collections.Generic.List<global::ScriptManager.ScriptInterfaces.IScriptMnemonic> scriptMnemonicList = script.ScriptCode.ScriptMnemonicList;
				// One data type, taken from the script's ScriptDataType text, is given to every
				// command in the list.
				EnumDataTypes dataType = GlobalFunctions.GetEnumDataTypeFromStrings(script.ScriptDataType);

				simPLC.SetScriptCommands(scriptID, CreateScriptCommandList(simPLC, scriptMnemonicList, dataType));
			}

			return simPLC.GetScriptCommands(scriptID);
		}

		protected UInt16 GetScriptID(SimPLC simulatorPLC, string allocationNumber)
		{
			UInt16 scriptID = 0;
			// Text that is not an integer is treated as an operand whose word value, read with the
			// Script operand type, is the ID. Integer text such as "12" is parsed directly to 12.
			if (GlobalFunctions.IsInteger(allocationNumber) == false)
			{
				scriptID = this.Get16BitValue(new MonitorOperand(allocationNumber), EnumDataTypes.Word, simulatorPLC, EnumOperandTypes.Script);
			}
			else
			{
				scriptID = UInt16.Parse(allocationNumber);
			}

			return scriptID;
		}

		protected void StopScriptStopWatch(SimPLC simPLC, string dataRegisterForResult, Stopwatch stopWatch)
		{
			stopWatch.Stop();

			// ElapsedMilliseconds has millisecond resolution, so the stored value is always a
			// multiple of 10 units of 100 µs.
			Int64 result = stopWatch.ElapsedMilliseconds * 1000; //us
			string scanTimeStorage = GlobalFunctions.IncrementOperand(dataRegisterForResult, 1);
			Int64 data = result / 100; //100us
			// Worked example: 25 ms becomes 25000 µs, which is 250 units. 7000 ms would be 70000
			// units, so it is clamped to 65535 to fit one word.
			data = data > 65535 ? 65535 : data;
			// The time goes into the operand one past dataRegisterForResult, not into
			// dataRegisterForResult itself.
			this.Set16BitValue(new MonitorOperand(scanTimeStorage), (UInt16)data, simPLC, EnumOperandTypes.Script);
		}

		/// <summary>
		/// Turns each mnemonic's binary code into one simulation command, in order. Codes that
		/// match no case add nothing.
		/// </summary>
		private System.Collections.Generic.List<SimScriptCommand> CreateScriptCommandList(SimPLC simulatorPLC, System.Collections.Generic.List<global::ScriptManager.ScriptInterfaces.IScriptMnemonic> scriptMnemonicList, EnumDataTypes dataType)
		{
			System.Collections.Generic.List<SimScriptCommand> scriptCommandList = new System.Collections.Generic.List<SimScriptCommand>();
			string operand;
			string nextOperand;
			int command;
			int nextCommand;

			for (int i = 0; i < scriptMnemonicList.Count; i++)
			{
				command = global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.ScriptTable.GetBinaryCodeForCommand(scriptMnemonicList[i].MnemonicCommand);
				// Mnemonics after the first END are never turned into commands.
				if (command == 0x21/*END*/)
				{
					break;
				}

				operand = scriptMnemonicList[i].Operand;
				nextOperand = string.Empty;
				nextCommand = 0;
				// For the last mnemonic, nextCommand stays 0 and nextOperand stays empty; only
				// LOD, STR and the comparisons receive this lookahead.
				if (i + 1 < scriptMnemonicList.Count)
				{
					nextCommand = global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.ScriptTable.GetBinaryCodeForCommand(scriptMnemonicList[i + 1].MnemonicCommand);
					nextOperand = scriptMnemonicList[i + 1].Operand;
				}

				switch (command)
				{
					case 0x1: //LOD
						scriptCommandList.Add(new SimLODCommand(operand, nextCommand, nextOperand, dataType));
						break;
					case 0x2: //STR
						scriptCommandList.Add(new SimSTRCommand(operand, nextCommand, nextOperand, dataType));
						break;
					case 0x3: //LODI
						// LODI, STRI and LODSI receive the whole mnemonic list and their own index
						// instead of the single next mnemonic.
						scriptCommandList.Add(new SimLODICommand(operand, scriptMnemonicList, dataType, i));
						break;
					case 0x4: //STRI
						scriptCommandList.Add(new SimSTRICommand(operand, scriptMnemonicList, dataType, i));
						break;
					case 0x7: //LODS
						scriptCommandList.Add(new SimLODSCommand(operand,	dataType));
						break;
					case 0x9: //LODSI
						scriptCommandList.Add(new SimLODSICommand(operand, scriptMnemonicList, dataType, i));
						break;
					case 0xB: //NOT
						scriptCommandList.Add(new SimNOTCommand(operand, dataType));
						break;
					case 0x38: //MEMCMP
						scriptCommandList.Add(new SimMEMCMPCommand(operand, dataType));
						break;
					case 0x39: //DEC2ASCII
                        scriptCommandList.Add(new SimDEC2ASCIICommand(operand, dataType));
						break;
					case 0x3A: //ASCII2DEC
						scriptCommandList.Add(new SimASCII2DECCommand(operand, dataType));
						break;
					case 0x30: //BCD2BIN
						scriptCommandList.Add(new SimBCD2BINCommand(operand, dataType));
						break;
					case 0x31: //BIN2BCD
						scriptCommandList.Add(new SimBIN2BCDCommand(operand, dataType));
						break;
					case 0x34: //FLOAT2BIN
						scriptCommandList.Add(new SimFLOAT2BINCommand(operand, dataType));
						break;
					case 0x35: //BIN2FLOAT
						scriptCommandList.Add(new SimBIN2FLOATCommand(operand, dataType));
						break;
					case 0x18: //GT
					case 0x19: //LT
					case 0x1A: //NE
					case 0x1B: //GE
					case 0x1C: //LE
					case 0x1D: //EQ
						scriptCommandList.Add(new SimCMPCommand(command, operand, nextCommand, nextOperand, dataType));
						break;
					case 0x1E: //JMP
					case 0x1F: //CALL
					case 0x20: //RET
						// JMP, CALL and RET get the full list so the command can search all of the
						// script's mnemonics; one class handles all three, told apart by command.
						scriptCommandList.Add(new SimJMPCommand(command, operand, dataType, scriptMnemonicList));
						break;
					case 0x25: //ADD
					case 0x26: //SUB
					case 0x27: //MUL
					case 0x28: //DIV
					case 0x29: //MOD
					case 0x2A: //AND
					case 0x2B: //OR
					case 0x2C: //XOR
					case 0x2D: //LSFT
					case 0x2E: //RSFT
					case 0x2F: //RSTBIT
					case 0x36: //ROTR
					case 0x37: //ROTL
						scriptCommandList.Add(new SimArithmeticFuncCommand(command, operand, dataType));
						break;
					case 0x22: //BTON
					case 0x23: //BTOF
					case 0x24: //BTINV
						scriptCommandList.Add(new SimBitFuncCommand(command, operand, dataType));
						break;
					// These AND, OR and XOR codes differ from 0x2A to 0x2C above and create
					// bit-operator commands rather than arithmetic function commands.
					case 0xE: //AND
					case 0xF: //OR
					case 0x10: //XOR
					case 0x11: //MT
					case 0x12: //MF
						scriptCommandList.Add(new SimBitOperaterCommand(command, operand, dataType));
						break;
					case 0x13: //PLUS
					case 0x14: //MINUS
					case 0x15: //MULT
					case 0x16: //DIVIDE
					case 0x17: //MOD
						scriptCommandList.Add(new SimArithmeticOperaterCommand(command, operand, dataType));
						break;
					case 0x3B: //BITS2BITS
                        scriptCommandList.Add(new SimBITS2BITSCommand(operand, dataType));
						break;					
					case 0x32: //MAX
					case 0x33: //MIN
						scriptCommandList.Add(new SimMAXMINCommand(command, operand, dataType));
						break;	
					default:
						break;
				}
			}

			return scriptCommandList;
		}

        #region BaseFunction
        /// <summary>
        /// Converts the source block's AllocationNumber text into an operand type and number, then
        /// reads that bit with no bit number.
        /// </summary>
        public bool ConnectedInputDeviceAddressBitIsOn(FBCommonInterfaces.IFunctionBlock sourceFuctionBlock, SimPLC simPLC)
        {
            string opr = sourceFuctionBlock.OperandStructure.AllocationNumber;
            EnumOperandTypes oprtype = GlobalFunctions.GetOperandType(opr);
            int iNum = GlobalFunctions.GetAllocationNumberValue(opr);
            if (simPLC.ReadOneBitOperand(oprtype, iNum))
                return true;
            return false;
        }

        protected bool GetStateOfSourceConnector(SimPLC simPLC, FBCommonInterfaces.IFBConnector connector, bool def)
        {
            bool val = false;
            // An unconnected input takes def. A connected one reads the device bit of the first
            // wire's source block, or of the block behind a plug or socket. A null source leaves
            // the value false.
            if (!connector.IsConnectedToBlock)
            {
                val = def;
            }
            else
            {
                FBCommonInterfaces.IFunctionBlock fBlock = null;
                fBlock = connector.ConnectedWireList[0].SourceConnector.FunctionBlock;

                if (connector.ConnectedWireList[0].SourceConnector.FunctionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.PLUG || connector.ConnectedWireList[0].SourceConnector.FunctionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.SOCKET)
                {                    
                    fBlock = (connector.ConnectedWireList[0].SourceConnector.FunctionBlock as FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity).SourceFB;
                }

                if (fBlock != null)
                {
                    val = this.ConnectedInputDeviceAddressBitIsOn(fBlock, simPLC);
                }
            }

            // Inversion is applied after the value is chosen, including the default. For example,
            // an unconnected, inverted input with def true yields false.
            if (connector.IsInverted)
            {
                val = !val;
            }
            return val;
        }

        /// <summary>
        /// A constant preset is read from the timer's or counter's own preset register, chosen by
        /// whether the block's device address is a timer, as one word; a 32-bit one (Double) as the
        /// monitor reads a timer's or counter's double word: the word at the number the lower half, put
        /// in order by GetDoubleWordValue.
        /// </summary>
        public long GetPresetValue(SimPLC simPLC, WindLDR.Globals.Structures.OperandStruct operandStruct, FBCommonInterfaces.IFunctionBlock functionBlock, EnumDataTypes dataType, int timerCounterNumber)
        {
            long retValue = 0;
            string allocNum = operandStruct.AllocationNumber;
            EnumOperandTypes eot = GlobalFunctions.GetOperandType(allocNum);

            if (eot == EnumOperandTypes.Constant)
            {
                if (GlobalFunctions.GetOperandTypeFromAllocationNumber(functionBlock.GetDeviceAddress()) == EnumOperandTypes.Timer)
                {
                    eot = EnumOperandTypes.TimerPreset;
                }
                else
                {
                    eot = EnumOperandTypes.CounterPreset;
                }
                // Worked example for Double: 0x0002 at timerCounterNumber and 0x0001 at the next
                // number combine to 0x00010002 before GetDoubleWordValue.
                return dataType != EnumDataTypes.Double ? simPLC.ReadWordOperand(eot, timerCounterNumber) : GlobalFunctions.GetDoubleWordValue((uint)(simPLC.ReadWordOperand(eot, timerCounterNumber) | simPLC.ReadWordOperand(eot, timerCounterNumber + 1) << 16), null);
            }

            // Word reads 16 bits; every other data type reads 32 bits.
            if (dataType == EnumDataTypes.Word)
            {
                retValue = this.Get16BitValue(new MonitorOperand(allocNum), dataType, simPLC, eot);
            }
			else
			{
				// The BitConverter round trip keeps the 32-bit value unsigned, so 0xFFFFFFFF gives
				// 4294967295 even for a Long preset.
				retValue = BitConverter.ToUInt32(BitConverter.GetBytes(this.Get32BitValue(new MonitorOperand(allocNum), dataType, simPLC, eot)), 0);
			}

			return retValue;
        }

		public long GetOperandValue(SimPLC simPLC, WindLDR.Globals.Structures.OperandStruct operandStruct, EnumDataTypes dataType)
		{
            long retValue = 0;
            string allocNum = operandStruct.AllocationNumber;
            // Empty or null text yields 0 without any read.
            if (string.IsNullOrEmpty(allocNum)) return 0;
            if (GlobalFunctions.GetOperandType(allocNum) == EnumOperandTypes.Constant)
            {
                // A constant is parsed from the text with long.Parse, which throws if the text is
                // not a decimal integer.
                retValue = long.Parse(operandStruct.AllocationNumber);
            }
            else
            {
                retValue =  GetValue(simPLC, dataType, allocNum);
            }

            return retValue;
		}

		/// <summary>
		/// Reads the raw word and reinterprets it by data type, so Int16 0xFFFF becomes -1 while
		/// UInt16 gives 65535; other types return 0. A timer's or counter's current value or preset
		/// (TC, TP, CC, CP) is read from its own area, where MonitorOperand takes its first letter
		/// alone for the contact.
		/// </summary>
		protected long GetValue(SimPLC simPLC, EnumDataTypes dataType, string allocationNumber)
		{
            EnumOperandTypes eot = GlobalFunctions.GetOperandType(allocationNumber);
            MonitorOperand operand = new MonitorOperand(allocationNumber) { OperandType = (eot == EnumOperandTypes.Timer || eot == EnumOperandTypes.Counter) ? GlobalFunctions.GetTimerCounterType(allocationNumber) : eot };
            long retValue = 0;
            
            if (dataType == EnumDataTypes.Word)
            {
                retValue = this.Get16BitValue(operand, dataType, simPLC, eot);
                // Worked example: a raw word 0xFFFF reads as 65535 here and as -1 in the Integer
                // branch, because only the low two bytes are reinterpreted.
                retValue = BitConverter.ToUInt16(BitConverter.GetBytes(retValue), 0);
            }
            else if (dataType == EnumDataTypes.Integer)
            {
                retValue = this.Get16BitValue(operand, dataType, simPLC, eot);
                retValue = BitConverter.ToInt16(BitConverter.GetBytes(retValue), 0);
            }
            else if (dataType == EnumDataTypes.Double)
            {
                retValue = this.Get32BitValue(operand, dataType, simPLC, eot);
                retValue = BitConverter.ToUInt32(BitConverter.GetBytes(retValue), 0);
            }
            else if (dataType == EnumDataTypes.Long)
            {
                retValue = this.Get32BitValue(operand, dataType, simPLC, eot);
                retValue = BitConverter.ToInt32(BitConverter.GetBytes(retValue), 0);
            }
            return retValue;
        }

        protected EnumDataTypes GetDataTypeFromOptionValue(int option)
        {
            EnumDataTypes edt =  (EnumDataTypes)(-1);
            // Only the low three bits are used. Values 0 to 3 map to Word, Integer, Double and
            // Long, and 4 to 7 fall back to Integer; for example, 0x0A gives 2, which is Double.
            // The -1 start value is always overwritten.
            switch (option & 0x7)
            {
                case 0: edt = EnumDataTypes.Word; break;
                case 1: edt = EnumDataTypes.Integer; break;
                case 2: edt = EnumDataTypes.Double; break;
                case 3: edt = EnumDataTypes.Long; break;
                default: edt = EnumDataTypes.Integer; break;
            }
            return edt;
        }

        protected void SetOperandValue(SimPLC simPLC, long value, EnumDataTypes dataType, string operand)
        {
            // 32-bit types write the value truncated to 32 bits; 16-bit types (and BCD, an hour meter's hour, minute
            // or second in one word) truncate to 16 bits. A timer's or counter's current value or preset (TC, TP, CC,
            // CP) is written to its own area, as GetValue reads it.
            EnumOperandTypes eot = GlobalFunctions.GetOperandType(operand);
            MonitorOperand monitorOperand = new MonitorOperand(operand) { OperandType = (eot == EnumOperandTypes.Timer || eot == EnumOperandTypes.Counter) ? GlobalFunctions.GetTimerCounterType(operand) : eot };
            if ((dataType == EnumDataTypes.Word) || (dataType == EnumDataTypes.Integer) || (dataType == EnumDataTypes.BCD))
            {
                // The cast keeps the low 16 bits, so 70000 is stored as 4464.
                Set16BitValue(monitorOperand, (UInt16)value, simPLC, EnumOperandTypes.Script);
            }
            else
            {
                Set32BitValue(monitorOperand, (UInt32)value, simPLC, EnumOperandTypes.Script);
            }
        }

		protected WindLDR.Globals.Structures.OperandStruct GetOperandStruct(FBCommonInterfaces.IFunctionBlock functionBlock, int number)
		{
			// The operand is cloned, so writing "0" below never changes the block's own operand. A
			// source block's OperandStructure, however, is taken as it is, not cloned.
			WindLDR.Globals.Structures.OperandStruct operandStruct = functionBlock.GetOperand(number).Clone();
			try
			{
				// The operand is filled in only when the block has no allocation number of its
				// own. It is then taken from whatever is wired to the input at the same index.
				if (string.IsNullOrEmpty(operandStruct.AllocationNumber))
				{
					if (functionBlock.InputConnectors[number].IsConnectedToBlock)
					{
						if (functionBlock.InputConnectors[number].ConnectedWireList[0].SourceConnector.FunctionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.PLUG || functionBlock.InputConnectors[number].ConnectedWireList[0].SourceConnector.FunctionBlock.FunctionBlockType == FBD.CommonEnumerations.FBType.SOCKET)
						{
							operandStruct = (functionBlock.InputConnectors[number].ConnectedWireList[0].SourceConnector.FunctionBlock as FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks.PlugSocketEntity).SourceFB.OperandStructure;
						}
						else
						{
							operandStruct = functionBlock.InputConnectors[number].ConnectedWireList[0].SourceConnector.FunctionBlock.OperandStructure; ;
						}
					}
					else
					{
						operandStruct.AllocationNumber = "0";
					}
				}
			}
			catch
			{
				// Any exception raised while following the wire, such as a missing connector or a
				// null plug/socket source, leaves the clone with "0".
				operandStruct.AllocationNumber = "0";
			}

			return operandStruct;
		}
      
		#endregion
    }
}

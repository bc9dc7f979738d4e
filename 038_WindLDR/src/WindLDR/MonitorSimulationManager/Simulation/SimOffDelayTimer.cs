/*
 * Simulates an off-delay timer each scan, keeping its state in fields between scans. While the
 * input is on, the timer bit is on and the current value is held at the preset. On the falling
 * edge, it records a performance-counter start and counts the current value down in steps chosen
 * by CoilType, turning the bit off at zero. Inside an interrupt program, it raises error 18 and
 * forces the result off. Under MCS, it clears the bit and the current value.
 * GetNextMnemonicAddress restarts the timing from the stored current value while a jump is in
 * effect.
 */
using FBCommonInterfaces;
using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.APIS;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	public class SimOffDelayTimer : BasicInstructionImpl
	{
		private bool prevScanInput;
		private bool isExecuting;
		private long initialCounter;
		/// <summary>
		/// Holds the current value this timer last wrote. If the stored current value differs on a
		/// later scan, the countdown restarts from that stored value.
		/// </summary>
		private ushort prevCurrent;
		/// <summary>
		/// Holds the value the countdown starts from. The local presetValue in Execute is this
		/// scan's preset and is the one tested for zero.
		/// </summary>
		private ushort presetValue;

		public SimOffDelayTimer(): base()
		{

		}

		public SimOffDelayTimer(Parameter parameter) : base(parameter)
		{
			this.prevScanInput = false;
		}



		public override void Execute(SimPLC simulatorPLC)
		{
			if (simulatorPLC.IsOperatingInterruptProg())
			{
				simulatorPLC.UserProgramExecutionEror(18);
				simulatorPLC.GetCalcRegister().AND(false);
				return;
			}



			int coilAllocationNumber = m_Parameter.GetOperand(0).AllocationNumber;
			int presetAllocationNumber = this.presetOperands[0].AllocationNumber;


			// When M8120 is on, the edge and counting state is cleared, so no falling edge is
			// detected and no countdown runs this scan.
			if (simulatorPLC.ReadBitOperand(EnumOperandTypes.InternalRelay, 8120))
			{
				this.prevScanInput = false;
				this.isExecuting = false;
			}

			// Under MCS, the bit and the current value are cleared, and the method returns before
			// prevScanInput is updated.
			if (simulatorPLC.GetCalcRegister().IsMCS())
			{
				this.prevScanInput = false;
				this.isExecuting = false;
				simulatorPLC.WriteOneBitOperand(EnumOperandTypes.Timer, coilAllocationNumber, false);
				simulatorPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, coilAllocationNumber, 0);
				return;
			}

			UInt16 presetValue = 0;

			// The preset comes from the data register when the operand is one; otherwise from the
			// timer's preset, read through the coil's allocation number.
			if (this.presetOperands[0].OperandType == EnumOperandTypes.DataRegister)
			{
				presetValue = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.DataRegister, presetAllocationNumber), this.presetOperands[0].OperandString);
			}
			else
			{
				presetValue = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TimerPreset, coilAllocationNumber), this.presetOperands[0].OperandString);
			}


			if (simulatorPLC.GetCalcRegister().Top())
			{
				simulatorPLC.WriteOneBitOperand(EnumOperandTypes.Timer, coilAllocationNumber, true);
				simulatorPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, coilAllocationNumber, presetValue);
				// Returning the input to on while a countdown is running cancels it.
				if (!prevScanInput)
				{
					isExecuting = false;
				}
			}

			if (!simulatorPLC.GetCalcRegister().Top())
			{
				// On the falling edge, the countdown starts from this scan's preset at the present
				// performance-counter reading.
				if (prevScanInput)
				{
					this.isExecuting = true;
					this.presetValue = presetValue;
					API.QueryPerformanceCounter(out this.initialCounter);

					prevCurrent = presetValue;
				}
			}

			this.prevScanInput = simulatorPLC.GetCalcRegister().Top();

			if (this.isExecuting)
			{
				Int64 currentCounter;
				API.QueryPerformanceCounter(out currentCounter);
				Int64 frequency;
				API.QueryPerformanceFrequency(out frequency);

				UInt16 current = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TimerCurrent, coilAllocationNumber), this.m_Parameter.GetOperand(0).OperandString);

				// If the current value was changed elsewhere, counting restarts now from that
				// value.
				if (prevCurrent != current)
				{
					API.QueryPerformanceCounter(out this.initialCounter);
					this.presetValue = current;
				}

				double unit = 0;

				switch (m_Parameter.CoilType)
				{
					case 1320: unit = 1; break;
					case 1321: unit = 10; break;
					case 1322: unit = 100; break;
					case 1323: unit = 1000; break;
					default: break;
				}

				// Elapsed seconds times unit give the ticks counted so far. Worked example:
				// CoilType 1321 gives unit 10; with preset 50, after 2.3 s the ticks are 23, so
				// the current value is 27 and the bit is on. After 5.0 s the ticks reach 50, so
				// the current value is 0 and the bit is off. Any other coil type leaves unit at 0,
				// so the countdown never ends unless the preset is 0.
				double incremental = ((double)(currentCounter - this.initialCounter) / (double)frequency) * unit;
				UInt32 value;
				bool oPower;

				if (presetValue == 0)
				{
					value = 0;
					oPower = false;
					isExecuting = false;
				}
				else if (this.presetValue <= (UInt32)incremental)
				{
					value = (UInt32)0;
					oPower = false;
					isExecuting = false;
				}
				else
				{
					value = this.presetValue - (UInt32)incremental;
					oPower = true;
				}
				prevCurrent = (UInt16)value;

				simulatorPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, coilAllocationNumber, (UInt16)value);
				// The timer's output replaces the top of the calc register.
				simulatorPLC.GetCalcRegister().Pop();
				simulatorPLC.GetCalcRegister().Push(oPower);

				simulatorPLC.WriteOneBitOperand(EnumOperandTypes.Timer, coilAllocationNumber, oPower);
			}

			// Whenever the timer bit is off, the current value is forced to 0.
			if (!simulatorPLC.ReadBitOperand(EnumOperandTypes.Timer, coilAllocationNumber))
			{
				simulatorPLC.WriteWordOperand(EnumOperandTypes.TimerCurrent, coilAllocationNumber, 0);
			}
		}

		public override int GetNextMnemonicAddress(SimPLC simulatorPLC, int mnemonicIndex)
		{
			// While a jump is in effect, the timing restarts from now with the stored current
			// value, so counting resumes from where the value stood.
			if (simulatorPLC.GetJumpOperation())
			{
				API.QueryPerformanceCounter(out this.initialCounter);

				int allocationNumber = m_Parameter.GetOperand(0).AllocationNumber;
				this.presetValue = GlobalFunctions.GetWordValue(simulatorPLC.ReadWordOperand(EnumOperandTypes.TimerCurrent, allocationNumber), this.m_Parameter.GetOperand(0).OperandString);
			}

			return ++mnemonicIndex;
		}
	}
}

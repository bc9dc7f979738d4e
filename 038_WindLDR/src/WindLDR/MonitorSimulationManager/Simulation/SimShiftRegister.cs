using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	/// <summary>
	/// SHIFT 명령을 수행한다.
	/// </summary>
	public class SimShiftRegister : BasicInstructionImpl
	{
		// EX) SHIFT M0010  M0003 의 경우
		// m_bPrevPulsInput 은 바로 이전에 입력된 SHIFT 명령의 Pulse 입력값을 의미한다.
		private bool					m_bPrevPulsInput;

		/// <summary>
		/// 생성자. 인자로 넘겨 받는 <see cref="Parameter"/>는 SHIFT 인스트럭션의 첫번째 파라미터 ( EX) M0010 ) 를 의미한다. Rising, falling edge수행 후 첫번째 파라미터 변경 안됨  
		/// 
		/// </summary>
		/// <param name="a_Parameter"></param>
		public SimShiftRegister(Parameter a_Parameter) : base(a_Parameter)
		{
			m_bPrevPulsInput = false;
		}

		public SimShiftRegister()
			: base()
		{
		}
		

		public override void Execute(SimPLC a_SimPLC)
		{
			if (a_SimPLC.IsOperatingInterruptProg())
			{
				a_SimPLC.UserProgramExecutionEror(18);

				// False 로 계산결과를 반영한다.
				a_SimPLC.GetCalcRegister().AND(false);
				return;
			}

			int iBaseRegIndex = m_Parameter.GetOperand(0).AllocationNumber;
			// The preset gives the number of bits in the register.
			int count = Convert.ToInt16(presetOperands[0].OperandString);

			// Three values are popped, top first: the data bit to shift in, then the pulse, then
			// the reset.
			bool bReset = a_SimPLC.GetCalcRegister().Pop();
			bool bInputPuls = a_SimPLC.GetCalcRegister().Pop();
			// Reset clears all bits and takes priority over shifting.
			if (a_SimPLC.GetCalcRegister().Pop() == true) // reset
			{
				for (int i = 0; i < count; i++)
				{
					a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, iBaseRegIndex + i, false);
				}
			}
			else if (m_bPrevPulsInput == false)
			{
				if (bInputPuls == true)
				{
					if (m_Parameter.CoilType == 1024)
					{
						// Forward shift runs from the high end down so each bit is read before it
						// is overwritten.
						for (int i = count - 1; 0 < i; i--)
						{
							bool operandValue = a_SimPLC.ReadBitOperand(EnumOperandTypes.ShiftRegister, (iBaseRegIndex + i - 1));
							a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, (iBaseRegIndex + i), operandValue);
						}

						a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, iBaseRegIndex, bReset);
					}
					else
					{
						// Reverse shift runs upward for the same reason, and the new bit enters at
						// the top.
						for (int i = 0; i < count - 1; i++)
						{
							bool operandValue = a_SimPLC.ReadBitOperand(EnumOperandTypes.ShiftRegister, (iBaseRegIndex + i + 1));
							a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, iBaseRegIndex + i, operandValue);
						}

						a_SimPLC.WriteOneBitOperand(EnumOperandTypes.ShiftRegister, (iBaseRegIndex + count - 1), bReset);
					}
				}
			}

			m_bPrevPulsInput = bInputPuls;
			int iAbleBaseRegIndex = 0;
			// The loaded result is the bit shifted out next: the last bit for a forward shift, the
			// first for a reverse one.
			switch (m_Parameter.CoilType)
			{
				case 1024:
					iAbleBaseRegIndex = iBaseRegIndex + count - 1;
					break;
				case 1025:
					iAbleBaseRegIndex = iBaseRegIndex;
					break;
				default:
					break;
			}

			bool bVal = a_SimPLC.ReadBitOperand(EnumOperandTypes.ShiftRegister, iAbleBaseRegIndex);
			a_SimPLC.GetCalcRegister().LOD(bVal);
		}
	}
}

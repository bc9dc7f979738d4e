/*
 * Simulates an interval compare that checks whether a middle value lies within an inclusive range
 * bounded by an upper and a lower operand, and writes the outcome to the fourth operand's bit.
 * Execute reads the three sources with the width and signedness chosen by the data type and passes
 * them to IntervalCompare. IntervalCompare also sets SK flags on some models and raises error 23
 * when the upper bound is below the lower.
 */
using System;
using System.Collections;
using System.Globalization;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	internal class SimICMPGE : InstructionImpl
	{
		public SimICMPGE()
		{
		}

		public SimICMPGE(Parameter parameter) : base(parameter)
		{
		}

		public override void Execute(SimPLC simulatorPLC)
		{
			if (!simulatorPLC.GetCalcRegister().Top())
			{
				return;
			}
			// Operands are taken in the order upper bound (data1), tested value (data2), lower
			// bound (data3) and destination bit, matching how IntervalCompare uses them.
			MonitorOperand operand = m_Parameter.GetOperand(0);
			MonitorOperand monitorOperand = m_Parameter.GetOperand(1);
			MonitorOperand operand2 = m_Parameter.GetOperand(2);
			MonitorOperand operand3 = m_Parameter.GetOperand(3);
			switch (m_Parameter.DataType)
			{
			case EnumDataTypes.Word:
			case EnumDataTypes.Integer:
			{
				ushort value = Get16BitValue(operand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Register);
				ushort value2 = Get16BitValue(monitorOperand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Register);
				ushort value3 = Get16BitValue(operand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Register);
				bool isVal;
				if (m_Parameter.DataType == EnumDataTypes.Word)
				{
					isVal = IntervalCompare(value, value2, value3, simulatorPLC);
				}
				else
				{
					// Integer reuses the raw ushort reads cast to short, so 0xFFFF counts as -1,
					// while Word keeps it as 65535.
					isVal = IntervalCompare((short)value, (short)value2, (short)value3, simulatorPLC);
				}
				simulatorPLC.WriteOneBitOperand(operand3.OperandType, operand3.AllocationNumber, isVal);
				break;
			}
			case EnumDataTypes.Double:
			case EnumDataTypes.Long:
			{
				uint value6 = Get32BitValue(operand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Register);
				uint value7 = Get32BitValue(monitorOperand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Register);
				uint value8 = Get32BitValue(operand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Register);
				bool isVal;
				if (EnumDataTypes.Double == m_Parameter.DataType)
				{
					isVal = IntervalCompare(value6, value7, value8, simulatorPLC);
				}
				else
				{
					isVal = IntervalCompare((int)value6, (int)value7, (int)value8, simulatorPLC);
				}
				simulatorPLC.WriteOneBitOperand(operand3.OperandType, operand3.AllocationNumber, isVal);
				break;
			}
			case EnumDataTypes.Float:
			{
				float value4 = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(operand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Register)), 0);
				float value5 = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(monitorOperand, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Register)), 0);
				float value9 = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(operand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.Register)), 0);
				// All three floats must pass before anything is written; otherwise the
				// invalid-float error is raised and the destination bit keeps its value.
				if (GlobalFunctions.IsValidFloatValue(value4) && GlobalFunctions.IsValidFloatValue(value5) && GlobalFunctions.IsValidFloatValue(value9))
				{
					bool isVal = IntervalCompare(value4, value5, value9, simulatorPLC);
					simulatorPLC.WriteOneBitOperand(operand3.OperandType, operand3.AllocationNumber, isVal);
				}
				else
				{
					simulatorPLC.UserProgramExecutionEror((int)ErrorCodes.UPE.InvalidFloatValue);
				}
				break;
			}
			}
		}

		/// <summary>
		/// Example: data1 100, data2 50 and data3 10 give true. data2 of 100 or 10 also gives true,
		/// because both ends are inclusive. data2 of 5 gives false, with isBelowRange set.
		/// </summary>
		private bool IntervalCompare<T>(T data1, T data2, T data3, SimPLC simulatorPLC)
		{
			Comparer comparer = new Comparer(new CultureInfo("es-ES", useUserOverride: false));
			bool isBelowRange = comparer.Compare(data2, data3) < 0;
			// isWithinRange is set only when data2 lies strictly between data3 and data1.
			bool isWithinRange = comparer.Compare(data3, data2) < 0 && comparer.Compare(data2, data1) < 0;
			bool isAboveRange = comparer.Compare(data2, data1) > 0;
			// On these models SK 8150, 8151 and 8152 receive isAboveRange, isBelowRange and
			// isWithinRange. When data2 equals either bound of a valid range, all three are
			// written false.
			if (simulatorPLC.IsFT1A() || simulatorPLC.IsFc5aBook() || simulatorPLC.IsFc5aBrick() || simulatorPLC.IsFc4a())
			{
				simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SK, 8150, isAboveRange);
				simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SK, 8151, isBelowRange);
				simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SK, 8152, isWithinRange);
			}
			// The error does not stop evaluation. With data1 below data3, no data2 can be both <=
			// data1 and >= data3, so the method then returns false.
			if (comparer.Compare(data1, data3) < 0)
			{
				simulatorPLC.UserProgramExecutionEror(23);
			}
			return comparer.Compare(data1, data2) >= 0 && !(comparer.Compare(data2, data3) < 0);
		}
	}
}

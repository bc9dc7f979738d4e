/*
 * Simulates word-type FIFO instructions on a ring of records that the simulator keeps for the FIFO
 * chosen by FormatOption. The words at D1 and D1+1 hold two record indexes; records start at D1+2
 * and are RecordSize words each. D2, D2+1 and D2+2 are status bits, cleared on every run before
 * one of them may be set. Coil 0x53D copies words from operand 0 into the record at the D1 index
 * and advances that index, and coil 0x53E copies the record at the D1+1 index into operand 0 and
 * advances that index. Both indexes wrap to 0 at RecordCount.
 */
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	internal class SimFirstInFirstOutExecution : InstructionImpl
	{
		/// <summary>
		/// Selects the FIFO that GetFIFOInformation returns; it is set through FormatOption before
		/// Execute runs.
		/// </summary>
		private int formatOption;

		public SimFirstInFirstOutExecution(Parameter parameter) : base(parameter)
		{

		}

		public override void Execute(SimPLC simulatorPLC)
		{
			if(!simulatorPLC.GetCalcRegister().Top())
				return;

			MonitorOperand contactOperand = m_Parameter.GetOperand(0);
			// Data types other than Word do nothing beyond the calc register check.
			if(m_Parameter.DataType == EnumDataTypes.Word)
			{
				FIFOInfo fifo = simulatorPLC.GetFIFOInformation(formatOption);
				// An unregistered FIFO turns internal relay 8004 ON and raises error 31 before any
				// status bit is touched.
				if(fifo.OperandD1 == null || fifo.OperandD1.OperandType == EnumOperandTypes.UNKNOWN)
				{
					simulatorPLC.WriteOneBitOperand(EnumOperandTypes.InternalRelay, 8004, true);
					simulatorPLC.UserProgramExecutionEror(31);
					return;
				}

				MonitorOperand D11Operand = fifo.OperandD1;
				MonitorOperand D12Operand = new MonitorOperand(fifo.OperandD1.OperandString);
				D12Operand.IncrementOperand(1);

				ushort data1 = Get16BitValue(D11Operand, m_Parameter.DataType, simulatorPLC);
				ushort data2 = Get16BitValue(D12Operand, m_Parameter.DataType, simulatorPLC);
			
				MonitorOperand DOperand = new MonitorOperand(fifo.OperandD2.OperandString);
				
				simulatorPLC.WriteOneBitOperand(DOperand.OperandType, DOperand.AllocationNumber, false);
				DOperand.IncrementOperand(1);
				simulatorPLC.WriteOneBitOperand(DOperand.OperandType, DOperand.AllocationNumber, false);
				DOperand.IncrementOperand(1);
				simulatorPLC.WriteOneBitOperand(DOperand.OperandType, DOperand.AllocationNumber, false);

				// Other CoilType values only leave the three status bits cleared.
				switch(m_Parameter.CoilType)
				{
					case 0x0000053D: //WORD UNLOAD
						// An index at or beyond RecordCount sets D2+2 and stops without moving any
						// data.
						if(data1 >= fifo.RecordCount || data2 >= fifo.RecordCount)
						{
							MonitorOperand prevDOperand2 = new MonitorOperand(fifo.OperandD2.OperandString);
							prevDOperand2.IncrementOperand(2);
							simulatorPLC.WriteOneBitOperand(prevDOperand2.OperandType, prevDOperand2.AllocationNumber, true);
							return;
						}

						// Storing stops one slot behind the D1+1 index, wrapping below zero. With
						// RecordCount 4 and D1+1 at 0 the limit is 3, so a D1 value of 3 sets D2
						// and stores nothing.
						int N2DataIndex = ((data2 - 1) < 0)?fifo.RecordCount-1:data2 - 1;
						if(data1 == N2DataIndex)
						{
							MonitorOperand emptyDOperand = fifo.OperandD2;
							simulatorPLC.WriteOneBitOperand(emptyDOperand.OperandType, emptyDOperand.AllocationNumber, true);
							return;
						}
						
						
						MonitorOperand unLoadDOperand = new MonitorOperand(fifo.OperandD1.OperandString);
						// Record i begins 2 + RecordSize × i words after D1, so with RecordSize 3
						// and index 2 it begins at D1+8.
						unLoadDOperand.IncrementOperand((uint)(2 + fifo.RecordSize * data1));
						
						
						for(int index = 0; index < fifo.RecordSize; index++)
						{
							ushort unLoadTemp = Get16BitValue(contactOperand, m_Parameter.DataType, simulatorPLC);
							Set16BitValue(unLoadDOperand, unLoadTemp, simulatorPLC);

							contactOperand.IncrementOperand(1);
							unLoadDOperand.IncrementOperand(1);
						}

						// The index wraps to 0 at RecordCount, so with RecordCount 4 an index of 3
						// becomes 0.
						data1 += 1;
						if(data1 >= fifo.RecordCount)
							data1 = 0;
						Set16BitValue(D11Operand, data1, simulatorPLC);

						break;
					
					case 0x0000053E: //WORD LOAD
						if(data1 >= fifo.RecordCount || data2 >= fifo.RecordCount)
						{
							MonitorOperand prevDOperand2 = new MonitorOperand(fifo.OperandD2.OperandString);
							prevDOperand2.IncrementOperand(2);
							simulatorPLC.WriteOneBitOperand(prevDOperand2.OperandType, prevDOperand2.AllocationNumber, true);
							return;
						}

						// Equal indexes set D2+1 and fetch nothing.
						if(data2 == data1)
						{
							MonitorOperand fullDOperand = new MonitorOperand(fifo.OperandD2.OperandString);
							fullDOperand.IncrementOperand(1);
							simulatorPLC.WriteOneBitOperand(fullDOperand.OperandType, fullDOperand.AllocationNumber, true);
							return;
						}

						MonitorOperand loadDOperand = new MonitorOperand(fifo.OperandD1.OperandString);
						loadDOperand.IncrementOperand((uint)(2 + fifo.RecordSize * data2));
						
						for(int index = 0; index < fifo.RecordSize; index++)
						{
							ushort loadTemp = Get16BitValue(loadDOperand, m_Parameter.DataType, simulatorPLC);
							Set16BitValue(contactOperand, loadTemp, simulatorPLC);

							loadDOperand.IncrementOperand(1);
							contactOperand.IncrementOperand(1);
						}

						data2 += 1;
						if(data2 >= fifo.RecordCount)
							data2 = 0;
						Set16BitValue(D12Operand, data2, simulatorPLC);

						break;
				}
				
			}
		}

		public int FormatOption
		{
			get{ return formatOption;}
			set{formatOption = value;}
		}
	}
}

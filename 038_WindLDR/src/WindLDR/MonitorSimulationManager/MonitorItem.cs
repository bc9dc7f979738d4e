/*
 * Holds one monitored operand together with where it appears, either a rung element or a function
 * block, and its operand index. MonitorType keeps no value of its own: it reads and writes the
 * MonitorOperand's type, so MonitorOperand must be set before MonitorType is used.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Online;
using FBCommonInterfaces;


	namespace WindLDR.MonitorSimulationManager
	{
		public class MonitorItem
		{
			#region PRIVATE PROPERTIES

			IRungElement rungElement;
			MonitorOperand monitorOperand;

			int operandIndex;
			IFunctionBlock block;

			#endregion

			#region CONSTRUCTOR

			/// <summary>
			/// Leaves MonitorOperand null, so MonitorType throws a null reference until an operand
			/// is assigned.
			/// </summary>
			public MonitorItem()
			{
				rungElement = null;
			}

			public MonitorItem(int operandIndex, MonitorOperand monitorOperand, IRungElement rungElement)
			{
				this.operandIndex = operandIndex;
				this.MonitorOperand = monitorOperand;
				this.RungElement = rungElement;
				// Must follow the MonitorOperand assignment, because MonitorType reads and writes
				// through the operand.
				MonitorType = monitorOperand.MonitorType;


			}

			public MonitorItem(int operandIndex, MonitorOperand monitorOperand, IFunctionBlock functionBlock)
			{
				this.operandIndex = operandIndex;
				this.MonitorOperand = monitorOperand;
				this.FunctionBlock = functionBlock;
				MonitorType = monitorOperand.MonitorType;
			}

			#endregion

			#region PUBLIC PROPERTIES

			public MonitorOperand MonitorOperand
			{
				get
				{
					return monitorOperand;
				}
				set
				{
					monitorOperand = value;
				}
			}

			public IRungElement RungElement
			{
				get
				{
					return rungElement;
				}
				set
				{
					rungElement = value;
				}
			}

			public int MonitorType
			{
				get
				{
					return MonitorOperand.MonitorType;
				}
				set
				{
					MonitorOperand.MonitorType = value;
				}
			}

			/// <summary>
			/// Read-only; only the constructors set it, and the parameterless one leaves it 0.
			/// </summary>
			public int OperandIndex
			{
				get
				{
					return operandIndex;
				}
			}

			public IFunctionBlock FunctionBlock
			{
				get
				{
					return block;
				}
				set
				{
					block = value;
				}
			}

			#endregion
		}
	}

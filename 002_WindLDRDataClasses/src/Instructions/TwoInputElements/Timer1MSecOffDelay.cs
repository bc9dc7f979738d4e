using System;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
	/// <summary>
	/// Summary for Timer1MSecOffDelay
	/// </summary>
  [Serializable]
	public class Timer1MSecOffDelay : Timer
	{
    #region CONSTRUCTOR

		public Timer1MSecOffDelay(Point startPosition)
			: base(startPosition)
		{
			// Only the coil type differs between the off-delay timer classes.
			coilType = (int)CONSTANT.RUNG_ELEMENT_TIMER_1MS_OFFDELAY;
      RetrieveMnemonicSymbolNameInfo();
		}
    public Timer1MSecOffDelay(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
		{
      coilType = (int)CONSTANT.RUNG_ELEMENT_TIMER_1MS_OFFDELAY;
      RetrieveMnemonicSymbolNameInfo();
		}

    #endregion CONSTRUCTOR
	}
}

using System;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using System.Drawing;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
	/// <summary>
	/// Summary for Timer1SecOffDelay
	/// </summary>
  [Serializable]
	public class Timer1SecOffDelay : Timer
	{
    #region CONSTRUCTOR

		public Timer1SecOffDelay(Point startPosition)
			: base(startPosition)
		{
			// Only the coil type differs between the off-delay timer classes.
			coilType = (int)CONSTANT.RUNG_ELEMENT_TIMER_1S_OFFDELAY;
      RetrieveMnemonicSymbolNameInfo();
		}
    public Timer1SecOffDelay(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
		{
      coilType = (int)CONSTANT.RUNG_ELEMENT_TIMER_1S_OFFDELAY;
      RetrieveMnemonicSymbolNameInfo();
		}

    #endregion CONSTRUCTOR

	}
}

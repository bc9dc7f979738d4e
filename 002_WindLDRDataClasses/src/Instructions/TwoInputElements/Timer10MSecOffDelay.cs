/*
 * A timer variant that only replaces the coil type set by the Timer base constructor and retrieves
 * symbol info again; unlike the 100 ms off-delay timer, it leaves the extra start positions as the
 * base sets them.
 */
using System;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using System.Drawing;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
	/// <summary>
	/// Summary for Timer10MSecOffDelay
	/// </summary>
  [Serializable]
	public class Timer10MSecOffDelay : Timer
	{
    #region CONSTRUCTOR

		public Timer10MSecOffDelay(Point startPosition)
			: base(startPosition)
		{
			coilType = (int)CoilTypes.Timer10MSecOffDelay;
      RetrieveMnemonicSymbolNameInfo();
		}
    public Timer10MSecOffDelay(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
		{
      coilType = (int)CoilTypes.Timer10MSecOffDelay;
      RetrieveMnemonicSymbolNameInfo();
		}

    #endregion CONSTRUCTOR

	}
}

/*
 * A timer variant that sets its own coil type and, in both constructors, sets the second and third
 * start positions to the element's own start position.
 */
using System;
using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
  /// <summary>
  /// Summary for Timer100MSecOffDelay
  /// </summary>
  [Serializable]
  public class Timer100MSecOffDelay : Timer
  {
    #region CONSTRUCTOR

    public Timer100MSecOffDelay(Point startPosition)
      : base(startPosition)
    {
      // This runs after the Timer base constructor, so all three positions end up equal; an
      // element placed at (3, 5) has each one at (3, 5).
      startPosition2 = startPosition3 = this.startPosition;
      coilType = (int)CoilTypes.Timer100MSecOffDelay;
      RetrieveMnemonicSymbolNameInfo();
    }
    public Timer100MSecOffDelay(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
    {
      startPosition2 = startPosition3 = this.startPosition;
      coilType = (int)CoilTypes.Timer100MSecOffDelay;
      RetrieveMnemonicSymbolNameInfo();
    }

    #endregion CONSTRUCTOR


  }
}

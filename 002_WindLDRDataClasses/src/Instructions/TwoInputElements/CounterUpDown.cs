/*
 * A counter variant that sets its own coil type and has three input positions, with a height that
 * runs from the first input position to the last.
 */
using System;
using System.Drawing;
using WindLDR.DataClasses;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
  /// <summary>
  /// Summary for CounterUpDown
  /// </summary>
  [Serializable]
  public class CounterUpDown : Counter
  {
    #region CONSTRUCTOR

    public CounterUpDown(Point startPosition)
      : base(startPosition)
    {
      coilType = (int)CoilTypes.CounterUpDown;
      RetrieveMnemonicSymbolNameInfo();
    }
    public CounterUpDown(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
    {
      coilType = (int)CoilTypes.CounterUpDown;
      RetrieveMnemonicSymbolNameInfo();
    }

    #endregion CONSTRUCTOR   

    #region OVERRIDES
    public override int GetNoOfInputPositions()
    {
      return 3;
    }

    public override Size GetRungElementSize()
    {
      // The height is the third input row minus the first plus one: rows 2 and 4 give Size(1, 3).
      return new Size(1, GetStartPosition(GetNoOfInputPositions() - 1).Y - GetStartPosition(0).Y + 1);
    }
    #endregion OVERRIDES
  }
}

using System;
using System.Drawing;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
  /// <summary>
  /// Summary for CounterDualPulseDoubleWord.
  /// </summary>
  [Serializable]
  public class CounterDualPulseDoubleWord : Counter
  {
    #region CONSTRUCTOR

    public CounterDualPulseDoubleWord(Point startPosition)
      : base(startPosition)
    {
      coilType = (int)CoilTypes.CounterDualPulseDoubleWord;
      RetrieveMnemonicSymbolNameInfo();
    }
    public CounterDualPulseDoubleWord(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
    {
      coilType = (int)CoilTypes.CounterDualPulseDoubleWord;
      RetrieveMnemonicSymbolNameInfo();
    }

    #endregion CONSTRUCTOR


    #region OVERRIDES

    /// <summary>
    /// Three input positions, one more than the adding counter.
    /// </summary>
    public override int GetNoOfInputPositions()
    {
      return 3;
    }

    /// <summary>
    /// Height spans input rows 0 to 2; for example, rows 3, 4 and 5 give a height of 3.
    /// </summary>
    public override Size GetRungElementSize()
    {
      return new Size(1, GetStartPosition(GetNoOfInputPositions() - 1).Y - GetStartPosition(0).Y + 1);
    }

    /// <summary>
    /// Get the datatype of the operand specified by the nth operand
    /// 
    /// nth operand : 
    ///   0 = dword    | ok
    ///   1 = decimal
    /// </summary>
    /// <param name="operandIndex">
    /// Index of the operand where 0 = operand 1
    /// </param>
    /// <returns>
    /// The datatype of the operand
    /// </returns>
    public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
    {
      // Operand 0 is a double word and operand 1 a decimal preset; any other index is unknown.
      switch (operandIndex)
      {
        case 0:
          {
            return EnumDataTypes.Double;
          }
        case 1:
          {
            return EnumDataTypes.DATATYPE_DEC;
          }
      }
      return EnumDataTypes.NoDataType;
    }

    #endregion OVERRIDES
  }
}

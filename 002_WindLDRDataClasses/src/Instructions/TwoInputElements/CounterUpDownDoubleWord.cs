using System;
using System.Drawing;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
	/// <summary>
	/// Summary for CounterUpDownDoubleWord
	/// 
	/// Input operand position No 0, 1 (second operand position of II is no need) 
	/// </summary>
  [Serializable]
	public class CounterUpDownDoubleWord : Counter
	{
    #region CONSTRUCTOR

		public CounterUpDownDoubleWord(Point startPosition)
			: base(startPosition)
		{
			coilType = (int)CoilTypes.CounterUpDownDoubleWord;
      RetrieveMnemonicSymbolNameInfo();
		}
    public CounterUpDownDoubleWord(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
		{
      coilType = (int)CoilTypes.CounterUpDownDoubleWord;
      RetrieveMnemonicSymbolNameInfo();
		}

    #endregion CONSTRUCTOR

    #region OVERRIDES
    /// <summary>
    /// Three input positions, so the element is drawn three rows tall when the inputs are on
    /// consecutive rows.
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

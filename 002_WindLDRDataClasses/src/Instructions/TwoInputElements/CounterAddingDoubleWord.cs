using System;
using System.Drawing;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
	/// <summary>
	/// Summary for CounterAddingDoubleWord
	/// </summary>
  [Serializable]
	public class CounterAddingDoubleWord : Counter
	{
    #region CONSTRUCTOR
		public CounterAddingDoubleWord(Point startPosition)
			: base(startPosition)
		{
			coilType = (int)CoilTypes.CounterAddingDoubleWord;
      RetrieveMnemonicSymbolNameInfo();
		}

    public CounterAddingDoubleWord(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
		{
      coilType = (int)CoilTypes.CounterAddingDoubleWord;
      RetrieveMnemonicSymbolNameInfo();
		}

    #endregion CONSTRUCTOR

    #region OVERRIDENS

    /// <summary>
    /// Two input positions, so the height runs from the first input row to the second.
    /// </summary>
    public override int GetNoOfInputPositions()
    {
      return 2;
    }
    /// <summary>
    /// Height is last input row minus first plus one; for example, inputs at rows 3 and 4 give a
    /// height of 2.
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
    #endregion OVERRIDENS
	}
}

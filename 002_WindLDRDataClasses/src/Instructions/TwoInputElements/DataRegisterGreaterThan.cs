/*
 * Behaves like DataRegisterEqual, including the extra ANDLOD or ORLOD mnemonic and the prompts,
 * and differs only in its coil type.
 */
using System;
using System.Drawing;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.TwoInputElements
{
  /// <summary>
  /// Summary for DataRegisterGreaterThan
  /// </summary>
  [Serializable]
  public class DataRegisterGreaterThan : DataRegisterEqual
  {
    #region CONSTRUCTOR

    public DataRegisterGreaterThan(Point startPosition)
      : base(startPosition)
    {
      // Overwrites the equal-comparison type that the DataRegisterEqual constructor set, and
      // symbol info is then retrieved again.
      coilType = (int)CoilTypes.DataRegisterGreaterThan;
      RetrieveMnemonicSymbolNameInfo();
    }
    public DataRegisterGreaterThan(Point startPosition, OperandStruct firstOperand, OperandStruct secondOperand)
      : base(startPosition, firstOperand, secondOperand)
    {
      coilType = (int)CoilTypes.DataRegisterGreaterThan;
      RetrieveMnemonicSymbolNameInfo();
    }


    #endregion CONSTRUCTOR

  }
}

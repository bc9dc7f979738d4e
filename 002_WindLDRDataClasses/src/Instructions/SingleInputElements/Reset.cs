using System;
using System.Drawing;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
  /// <summary>
  /// Summary for Reset
  /// </summary>
  [Serializable]
  public class Reset : Output
  {
    public Reset(Point startPosition)
      : base(startPosition)
    {
      // Replaces the Output type set by the base; the symbol info must be reloaded afterwards.
      coilType = (int)CoilTypes.Reset;
      RetrieveMnemonicSymbolNameInfo();
    }
    /// <summary>
    /// Get the datatype of the operand specified by the nth operand
    /// 
    /// nth operand : 
    ///   0 = boolean
    /// </summary>
    /// <param name="nthOperand">
    /// Index of the operand where 0 = operand 1
    /// </param>
    /// <returns>
    /// The datatype of the operand
    /// </returns>
    public override EnumDataTypes GetDataTypeOfEachOperand(int nthOperand)
    {
      switch (nthOperand)
      {
        case 0:
          {
            return EnumDataTypes.Bit;
          }
      }

      return EnumDataTypes.NoDataType;
    }

    /// <summary>
    /// Reset and Set reverse into each other, keeping operand 0.
    /// </summary>
    public override RungElement GetReverseRungElement()
    {
      Set elementOpp = new Set(this.StartPosition);
      elementOpp.SetOperand(0, this.GetOperand(0));
      return elementOpp;
    }

  }
}

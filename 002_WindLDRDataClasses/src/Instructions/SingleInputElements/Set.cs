using System;
using System.Drawing;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
  /// <summary>
  /// Summary for Set
  /// </summary>
  [Serializable]
  public class Set : Output
  {
    /// <summary>
    /// Replaces the Output type set by the base; the symbol info must be reloaded afterwards.
    /// </summary>
    public Set(Point startPosition)
      : base(startPosition)
    {
      coilType = (int)CoilTypes.Set;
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
    /// Set and Reset reverse into each other, keeping operand 0.
    /// </summary>
    public override RungElement GetReverseRungElement()
    {
      Reset elementOpp = new Reset(this.StartPosition);
      elementOpp.SetOperand(0, this.GetOperand(0));
      return elementOpp;
    }
  }
}

using System;

using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
  /// <summary>
  /// Summary for NormallyClosed
  /// </summary>
  [Serializable]
  public class NormallyClosed : NormallyOpen
  {
    #region CONSTRUCTOR

    public NormallyClosed(Point startPosition)
      : base(startPosition)
    {
      // Overrides the type set by the NormallyOpen constructor, then reloads the symbol and name
      // for the new type.
      coilType = (int)CoilTypes.NormallyClosed;
      RetrieveMnemonicSymbolNameInfo();
    }

    #endregion CONSTRUCTOR

    /// <summary>
    /// Marks this contact as an inverted load, while IsLODEquivalent is inherited as true from
    /// NormallyOpen.
    /// </summary>
    public override bool IsLODNot()
    {
      return true;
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
      // Only operand 0 exists, so every other index maps to unknown.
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
    /// Swapping to a normally open contact keeps the position and operand 0, so reversing twice
    /// gives back an element equal in type and operand.
    /// </summary>
    public override RungElement GetReverseRungElement()
    {
      NormallyOpen elementOpp = new NormallyOpen(this.StartPosition);
      elementOpp.SetOperand(0, this.GetOperand(0));
      return elementOpp;
    }
  }
}

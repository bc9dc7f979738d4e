using System;

using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;


namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
  /// <summary>
  /// Summary for Output
  /// </summary>
  [Serializable]
  public class Output : SingleInputElement
  {
    /// <summary>
    /// A coil holds one boolean operand; subclasses reuse this and replace only the coil type.
    /// </summary>
    public Output(Point startPosition)
      : base(startPosition)
    {
      coilType = (int)CoilTypes.Out;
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
    /// A coil ends a rung, so it never counts as a load.
    /// </summary>
    public override bool IsLODEquivalent()
    {
      return false;
    }
    public override bool IsOutputEquivalent()
    {
      return true;
    }
    /// <summary>
    /// Coils are placed against the right power rail.
    /// </summary>
    public override bool ShouldPlaceNextToRPR()
    {
      return true;
    }

    /// <summary>
    /// Only operand 0 occupies storage, one unit.
    /// </summary>
    public override int GetNumberOfOcupiedOperands(int ithOperand, ISymbolTable symbolTable)
    {
      if (ithOperand == 0)
        return 1;
      else
        return 0;
    }

    /// <summary>
    /// Reverses to an inverted output with the same position and operand.
    /// </summary>
    public override RungElement GetReverseRungElement()
    {
      OutputNot elementOpp = new OutputNot(this.StartPosition);
      elementOpp.SetOperand(0, this.GetOperand(0));
      return elementOpp;
    }
  }
}

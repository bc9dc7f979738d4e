using System;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.SingleInputElements
{
	/// <summary>
	/// Summary for OutputNot
	/// </summary>
  [Serializable]
	public class OutputNot : Output
	{
		public OutputNot(Point startPosition)
			: base(startPosition)
		{
			// Literal type code, unlike the named constants used by the other elements; it must
			// match what the rest of the editor expects for this element.
			coilType = 1004;
      // Reloads symbol and name because the base constructor loaded them for the plain Output
      // type.
      RetrieveMnemonicSymbolNameInfo();
		}

    public override bool IsLODEquivalent()
    {
      return false;
    }
    public override bool IsOutputEquivalent()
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
    /// Reverses back to a plain Output, keeping the position and operand 0.
    /// </summary>
    public override RungElement GetReverseRungElement()
    {
      Output elementOpp = new Output(this.StartPosition);
      elementOpp.SetOperand(0, this.GetOperand(0));
      return elementOpp;
    }
	}
}

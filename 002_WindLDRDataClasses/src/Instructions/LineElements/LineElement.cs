/*
 * Base for line elements: an instruction with no editable operands, which can take its end
 * position at construction through SetEndPosition.
 */
using System;
using System.Drawing;


namespace WindLDR.DataClasses.Instructions.LineElements
{
  /// <summary>
  /// Summary for LineElement
  /// </summary>
  [Serializable]
  public class LineElement : Instruction
  {
    public LineElement(Point a_ptStartPosition)
      : base(a_ptStartPosition)
    { }
    public LineElement(Point a_ptStartPosition, Point a_ptEndPosition)
      : base(a_ptStartPosition)
    {
      SetEndPosition(a_ptEndPosition);
    }

    public override bool IsOperandEditable(int operandIndex)
    {
      return false;
    }
  }
}

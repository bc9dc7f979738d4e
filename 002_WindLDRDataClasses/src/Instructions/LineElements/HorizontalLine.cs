/*
 * A horizontal line element built from a start point, from start and end points, or from a start
 * point and a length, reporting the "HL" mnemonic, a localized name and the line help topic.
 */
using System;
using System.Drawing;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.LineElements
{
  /// <summary>
  /// Summary for HorizontalLine
  /// </summary>
  [Serializable]
  public class HorizontalLine : LineElement
  {
    #region CONSTRUCTOR

    /// <summary>
    /// With only a start point, no end position is set here; it is whatever the LineElement and
    /// Instruction bases give it.
    /// </summary>
    public HorizontalLine(Point a_ptNewStartPosition) 
      : base(a_ptNewStartPosition)
    {
      coilType = (int)CoilTypes.HorizontalLine;
      RetrieveMnemonicSymbolNameInfo();
    }
    public HorizontalLine(Point a_ptNewStartPosition, Point a_ptNewEndPostion)
      : base(a_ptNewStartPosition, a_ptNewEndPostion)
    {
      coilType = (int)CoilTypes.HorizontalLine;
      RetrieveMnemonicSymbolNameInfo();
    }
    /// <summary>
    /// The length is added to X only, so start (2, 5) with length 3 ends at (5, 5); the length
    /// itself is not checked.
    /// </summary>
    public HorizontalLine(Point a_ptNewStartPosition, int a_iLength)
      : base(a_ptNewStartPosition, new Point(a_ptNewStartPosition.X + a_iLength, a_ptNewStartPosition.Y))
    {
      coilType = (int)CoilTypes.HorizontalLine;
      RetrieveMnemonicSymbolNameInfo();
    }

    #endregion CONSTRUCTOR

    #region OVERRIDES

    public override String GetMnemonicSymbol()
    {
      return "HL";      
    }
    public override String GetSymbolName()
    {
      return XMLResourceManager.Default.GetMLString("HORIZONTAL_LINE", "Horizontal Line");
    }
    public override int HelpID
    {
      get
      {
        return (int)HelpTopicID.Line;
      }
    }

    #endregion OVERRIDES
  }
}

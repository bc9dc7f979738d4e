/*
 * A vertical line whose end point shares the start's X and lies some rows below it. Moving the
 * start keeps that span, the reported size is one column wide and at least one row tall, and
 * ReformElement always returns false.
 */
using System;
using System.Drawing;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.LineElements
{
  /// <summary>
  /// Summary for VerticalLine
  /// </summary>
  [Serializable]
  public class VerticalLine : LineElement
  {
    #region CONSTRUCTOR

    /// <summary>
    /// Constructor
    /// 
    /// </summary>
    /// <param name="a_ptNewStartPosition">
    /// New start point of the line
    /// </param>
    public VerticalLine(Point a_ptNewStartPosition)
      : base(a_ptNewStartPosition)
    {
      // The default span is one row, so a start of (4, 2) ends at (4, 3).
      this.endPosition = new Point(a_ptNewStartPosition.X, a_ptNewStartPosition.Y + 1);
      this.coilType = (int)CoilTypes.VerticalLine;
      RetrieveMnemonicSymbolNameInfo();
    }
    public VerticalLine(Point a_ptNewStartPosition, int a_iLength)
      : base(a_ptNewStartPosition)
    {
      // The length is not checked; zero or negative values put the end at or above the start, and
      // GetRungElementSize still reports such a line as one row.
      this.endPosition = new Point(a_ptNewStartPosition.X, a_ptNewStartPosition.Y + a_iLength);
      this.coilType = (int)CoilTypes.VerticalLine;
      RetrieveMnemonicSymbolNameInfo();
    }

    #endregion CONSTRUCTOR

    #region VERTICAL LINE PUBLIC METHODS

    /// <summary>
    /// Sets only 1 vertical position
    /// </summary>
    public void SetStartPosition(Point a_ptNewValue, Byte a_byIndex)
    {
      // The span is measured before the start changes so it can be reapplied, and a span of zero
      // or less becomes 1; start (1, 2) and end (1, 5) moved to (3, 7) end at (3, 10).
      int span = (this.endPosition.Y - (this.GetStartPosition(0)).Y);
      if (span <= 0) span = 1;
      this.startPosition = a_ptNewValue;
      this.SetEndPosition(new Point(a_ptNewValue.X, a_ptNewValue.Y + span));
    }

    #endregion VERTICAL LINE PUBLIC METHODS

    #region OVERRIDES

    public override Size GetRungElementSize()
    {
      int span = 1;
      // Spans of 1 or less report height 1, while a line from row 2 to row 6 reports Size(1, 4).
      if ((this.endPosition.Y - (this.GetStartPosition(0)).Y) > 1)
      {
        span = (this.endPosition.Y - (this.GetStartPosition(0)).Y);
      }
      return new Size(1, span);
    }

    public override Boolean ReformElement()
    {
      return false;
    }

    public override String GetMnemonicSymbol()
    {
      return "VL";        
    }
    public override String GetSymbolName()
    {
      return XMLResourceManager.Default.GetMLString("VERTICAL_LINE", "Vertical Line");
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

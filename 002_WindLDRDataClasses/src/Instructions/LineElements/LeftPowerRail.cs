/*
 * A vertical line used as the left power rail; it keeps VerticalLine's end-point, move and size
 * behaviour and its help topic, and changes only the coil type, the "LPR" mnemonic and the
 * localized name.
 */
using System;
using System.Drawing;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.LineElements
{
  /// <summary>
  /// Summary for LeftPowerRail
  /// </summary>
  [Serializable]
  public class LeftPowerRail : VerticalLine
  {
    #region CONSTRUCTOR

    public LeftPowerRail(Point a_ptStartPosition)
      : base(a_ptStartPosition)
    {
      // Replaces the vertical-line coil type that the VerticalLine constructor has just set, then
      // retrieves symbol info again for the rail type.
      coilType = (int)CoilTypes.LeftPowerRail;
      RetrieveMnemonicSymbolNameInfo();
    }
    public LeftPowerRail(Point a_ptStartPosition, int a_iLength)
      : base(a_ptStartPosition, a_iLength)
    {
      coilType = (int)CoilTypes.LeftPowerRail;
      RetrieveMnemonicSymbolNameInfo();
    }

    #endregion CONSTRUCTOR

    #region OVERRIDES

    public override String GetMnemonicSymbol()
    {
      return "LPR";
    }
    public override String GetSymbolName()
    {
      return XMLResourceManager.Default.GetMLString("LEFT_POWER_RAIL", "Left Power Rail");
    }

    #endregion OVERRIDES
  }
}

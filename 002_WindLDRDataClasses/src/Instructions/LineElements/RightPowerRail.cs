/*
 * A vertical line used as the right power rail; it keeps VerticalLine's end-point, move and size
 * behaviour and its help topic, and changes only the coil type, the "RPR" mnemonic and the
 * localized name.
 */
using System;
using System.Drawing;

using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.LineElements
{
  /// <summary>
  /// Summary for RightPowerRail
  /// </summary>
  [Serializable]
  public class RightPowerRail : VerticalLine
  {
    #region CONSTRUCTOR

    public RightPowerRail(Point a_ptStartPosition)
      : base(a_ptStartPosition)
    {
      // Replaces the vertical-line coil type that the VerticalLine constructor has just set, then
      // retrieves symbol info again for the rail type.
      coilType = (int)CoilTypes.RightPowerRail;
      RetrieveMnemonicSymbolNameInfo();
    }
    public RightPowerRail(Point a_ptStartPosition, int a_iLength)
      : base(a_ptStartPosition, a_iLength)
    {
      coilType = (int)CoilTypes.RightPowerRail;
      RetrieveMnemonicSymbolNameInfo();
    }

    #endregion CONSTRUCTOR

    #region OVERRIDES

    public override String GetMnemonicSymbol()
    {
      return "RPR";
    }
    public override String GetSymbolName()
    {
      return XMLResourceManager.Default.GetMLString("RIGHT_POWER_RAIL", "Right Power Rail");
    }

    #endregion OVERRIDES

  }
}

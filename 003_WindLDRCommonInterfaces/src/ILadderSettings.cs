/*
 * Ladder print settings: four int margins, whether rungs print continuously and with numbers, a
 * float zoom factor, and the selected scaling option.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    #region public interface ILadderSettings

    public interface ILadderSettings
    {
        int LadderListMarginLeft { get; set; }
        int LadderListMarginRight { get; set; }
        int LadderListMarginTop { get; set; }
        int LadderListMarginBottom { get; set; }
        bool PrintRungContinously { get; set; }
        bool PrintRungNumbers { get; set; }
        float PrintZoomFactor { get; set; }
        ScalingOptions ScalingOptionSelected { get; set; }

    }

    #endregion

}

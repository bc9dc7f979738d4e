/*
 * Default screen color, black, written as a "#RRGGBB" hex string.
 */
namespace WindLDR.Globals.Constants
{
    public class SCREENDEFAULTCOLOR
    {
        public const string SCREEN_DEFAULT_COLOR = "#000000";
    }
}

/*
 * Three ScreenTip options whose values are the full option sentences, so rewording one changes any
 * text that equals it.
 */
namespace WindLDR.Globals.Constants
{
    public class ScreenTipSettings
    {
        #region Constants
        public const string ShowCompleteScreenTips = "Show feature descriptions in ScreenTips";
        public const string ShowShortScreenTips = "Don't show feature descriptions in ScreenTips";
        public const string NoScreenTips = "Don't show ScreenTips";
        #endregion
    }
}

/*
 * Constants for the alarm list display: grid column names and header texts, screen number maxima,
 * a part ID, and minimum sizes and spacing.
 */
using DevComponents.DotNetBar;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// This class contains all the constants which belongs to AlarmListDisplay class.
    /// </summary>
    public class AlarmListDisplayConstants
    {
        public const string colMessageNO = "colMsg";
        public const string MessageNO = "Msg. No.";
        public const string colEnableDisable = "colEnableDisable";
        public const string colNONC = "colNONC";
        public const string colTextID = "colTextID";
        public const string TextID = "Text ID";
        public const string Text = "Text";
        public const string colBlockNo = "colBlock";
        /// <summary>
        /// Unlike the other column names, this value has no col prefix, and the next one starts
        /// with a capital C; default string comparison is case-sensitive, so copy these names
        /// exactly.
        /// </summary>
        public const string colTriggerDevice = "TriggerDevice";
        public const string colNoRegText = "ColNoRegText";
        public const string colMessgNo = "colMessgNo";
        public const string colScreenNo = "colScreenNo";
        public const string colTitle = "colTitle";
        public const int RegisterNo = 16;
        /// <summary>
        /// 3000 and 3015 are the same as the reference screen and popup screen maxima in
        /// AlarmLogSettingsChannelConstants.
        /// </summary>
        public const int BaseScreenMax = 3000;
        public const int PopupScreenMax = 3015;
        /// <summary>
        /// Equals SerializationConstants.PARTS_LINK_DATA_ALARM_LIST_DISPLAY.
        /// </summary>
        public const byte PartID = 29;
        public const int ActionDataRangeSize = 16;
        public const int minHeightDots = 8;
        public const int minNoOfLines = 1;
        public const int ScreenSpace = 3;
        public const int MARGIN_SPACE = 2;
    }
}

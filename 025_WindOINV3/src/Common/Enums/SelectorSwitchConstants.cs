/*
 * Fixed values for a selector switch dialog: button captions, left and right part indexes with
 * their codes, font indexes, notch list row and column indexes, default row labels and a default
 * text ID.
 */
namespace WindOINV3.Common.Enums
{
    public class SelectorSwitchConstants
    {
        public const string SET_BUTTON = "Set";
        public const string INSERT_BUTTON = "Insert";

        /* LEFT_SWITCH_INDEX = 0 ; RIGHT_SWITCH_INDEX = 1 */
        public const int LEFT_SWITCH_INDEX = 0;
        public const int RIGHT_SWITCH_INDEX = 1;

        /* Font Indexs*/
        public const int FONT_INDEX_EURPOEAN = 0;
        /// <summary>
        /// Unlike MultiStateLampConstants, this list has no Windows font entry, so the stroke font
        /// sits at index 8 rather than 9.
        /// </summary>
        public const int FONT_INDEX_JAPANESE = 1;
        public const int FONT_INDEX_CHINESE = 2;
        public const int FONT_INDEX_TAINWANESE = 3;
        public const int FONT_INDEX_KOREAN = 4;
        public const int FONT_INDEX_CENTRAL_EUROPEAN = 5;
        public const int FONT_INDEX_BALTIC = 6;
        public const int FONT_INDEX_CYRILLIC = 7;
        public const int FONT_INDEX_STROKE = 8;

        // list index notch
        public const int NOTCH_LIST_INDEX_CH1 = 0;
        /// <summary>
        /// Rows Ch1 to Ch3 use indexes 0 to 2, in the same order as the NOTCH_LIST_COLUMN_NO_ROW
        /// labels.
        /// </summary>
        public const int NOTCH_LIST_INDEX_CH2 = 1;
        public const int NOTCH_LIST_INDEX_CH3 = 2;

        // column index of notch
        public const int NOTCH_LIST_COLUMN_NO = 0;
        public const int NOTCH_LIST_COLUMN_DEVICE = 1;
        public const int NOTCH_LIST_COLUMN_TEXT = 2;
        public const int NOTCH_LIST_COLUMN_COLOR = 3;

        // default value TextID
        public const int TEXT_ID_DEFAULT_VALUE = 1;

        /* default value*/

        // row 1 - Ch1
        public const string NOTCH_LIST_COLUMN_NO_ROW_1 = "Ch1";
        // row 2 - Ch2
        public const string NOTCH_LIST_COLUMN_NO_ROW_2 = "Ch2";
        // row 3 - Ch3
        public const string NOTCH_LIST_COLUMN_NO_ROW_3 = "Ch3";

        /* left part code - A1 */
        public const string LEFT_SWITCH_CODE = "A1";
        /* right part code - A0 */
        public const string RIGHT_SWITCH_CODE = "A0";
    }
}

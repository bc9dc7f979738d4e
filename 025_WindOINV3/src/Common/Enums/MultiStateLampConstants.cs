namespace WindOINV3.Common.Enums
{
    public class MultiStateLampConstants
    {
        /* min and max value of number of state  */
        public const int MIN_VALUE_NUMBER_OF_STATE = 1;
        public const int MAX_VALUE_NUMBER_OF_STATE = 16;

        /* min and max value of TextID */
        public const int MIN_VALUE_TEXTID = 1;
        public const int MAX_VALUE_TEXTID = 32000;

        /* min and max value of SpaceBetweenLines */
        public const int MIN_VALUE_SPACEBETWEENLINES = 0;
        public const int MAX_VALUE_SPACEBETWEENLINES = 100;

        /* min and max value of character pitch */
        public const int MIN_VALUE_CHARACTERPITCH = 0;
        public const int MAX_VALUE_CHARACTERPITCH = 100;

        /* sizing and height for listView lstStateAssignList */
        public const int LISTVIEW_ROW_HEIGHT = 23;

        /* mode of visiblity when clicked "button"*/
        public const string CLICKED_BUTTON_SET = "SET";
        public const string CLICKED_BUTTON_INSERT = "Insert";
        public const string CLICKED_BUTTON_REMOVE = "Remove";
        public const int OFF_STATE_NO = 0;

        public const int DEFAULT_DISPLAY = 1;

        /* Font Indexs*/
        public const int FONT_INDEX_EURPOEAN = 0;
        public const int FONT_INDEX_JAPANESE = 1;
        public const int FONT_INDEX_CHINESE = 2;
        public const int FONT_INDEX_TAINWANESE = 3;
        public const int FONT_INDEX_KOREAN = 4;
        public const int FONT_INDEX_CENTRAL_EUROPEAN = 5;
        public const int FONT_INDEX_BALTIC = 6;
        public const int FONT_INDEX_CYRILLIC = 7;
        public const int FONT_INDEX_WINDOWS = 8;
        public const int FONT_INDEX_STROKE = 9;

        /* indexs of column in listview */
        public const int LISTVIEW_COLUMN_STATE = 0;
        public const int LISTVIEW_COLUMN_IMAGE = 1;
        public const int LISTVIEW_COLUMN_TEXT = 2;
        public const int LISTVIEW_COLUMN_FG_COLOR = 3;
        public const int LISTVIEW_COLUMN_BG_COLOR = 4;
        public const int LISTVIEW_COLUMN_PATTERN = 5;
        public const int LISTVIEW_COLUMN_TEXT_COLOR = 6;
        public const int LISTVIEW_COLUMN_FLASH = 7;
        public const int LISTVIEW_COLUMN_WINDOWS_FONT = 8;
        public const int LISTVIEW_COLUMN_SPACE_BETWEEN_LINES = 9;
        public const int LISTVIEW_COLUMN_CHARACTER_PITCH = 10;

        /* min value of width and height when drawing by graphic function */
        public const int MIN_VALUE_VIEW_WIDTH = 2;
        /// <summary>
        /// Width and height must each be at least 2 before drawing.
        /// </summary>
        public const int MIN_VALUE_VIEW_HEIGHT = 2;
    }
}

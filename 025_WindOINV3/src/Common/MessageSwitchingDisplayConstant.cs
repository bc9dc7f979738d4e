namespace WindOINV3.Common
{
    /// <summary>
    /// The library IDs and row counts fit in short, whose limit is 32767. MAX_MESSAGE_LENGTH is
    /// 61000, which is above that limit, so it is an int.
    /// </summary>
    public class MessageSwitchingDisplayConstant
    {
        /// <summary>
        /// White Backgroud Color
        /// </summary>
        public const string COLOR_WHITE = "255";
        /// <summary>
        /// Black Text Color
        /// </summary>
        public const string COLOR_BLACK = "000";

        /// <summary>
        /// Rows CountOf Details
        /// </summary>
        public const short ROWS_COUNT_OF_SETTINGS = 16;
        /// <summary>
        /// Rows CountOf Value Grid
        /// </summary>
        public const short ROWS_COUNT_OF_VALUE_GRID = 1000;
        /// <summary>
        /// Message Switching
        /// </summary>
        public const string TEXT_MANAGER_COLOR = "TMC";
        /// <summary>
        /// Max Message Length
        /// </summary>
        public const int MAX_MESSAGE_LENGTH = 61000;

        /// <summary>
        /// Library ID
        /// </summary>
        public const short LIBRARY_ID_900 = 900;
        /// <summary>
        /// Library IDs run from 900 to 909, ten consecutive values.
        /// </summary>
        public const short LIBRARY_ID_901 = 901;
        public const short LIBRARY_ID_902 = 902;
        public const short LIBRARY_ID_903 = 903;
        public const short LIBRARY_ID_904 = 904;
        public const short LIBRARY_ID_905 = 905;
        public const short LIBRARY_ID_906 = 906;
        public const short LIBRARY_ID_907 = 907;
        public const short LIBRARY_ID_908 = 908;
        public const short LIBRARY_ID_909 = 909;
    }
}

/*
 * Holds compile-time constants for line charts: display and scroll defaults, font type codes,
 * channel and axis names and limits, default tick divisions, and time and date format patterns.
 */
namespace WindOINV3.Common.Enums
{
    public class LineChartContants
    {
        public const int DisplayPtDefault = 50;
        public const int ScrollSizeDefault = 40;
        public const int ScrollNumberDefault = 1;
        public const int DataType_FloatIndex = 6;

        public const int FontType_Western = 0;
        public const int FontType_Stroke = 1;
        public const int FontType_7Segment = 2;

        public const string ChannelHead = "Ch";
        public const string YAxisNo = "No";
        public const string YAxisName = "YAxisName";
        public const int MaxChannelCount = 20;

        public const int MaxYAxesCount = 4;

        public const string XLabelTxt = "X";
        public const string YLabelTxt = "Y";

        public const int DefaultMajor = 5;
        public const int DefaultMinor = 2;

        public const int DEFAULT_X_MAJOR = 2;
        public const int DEFAULT_X_MINOR = 1;

        public const int SCROLL_BUTTON_SIZE = 40;

        public const int SHOW_GROUP_DIALOG = 0;

        public const int DEFAULT_COMPLEX_IMAGE_ID = 6604;

        /// <summary>
        /// These are .NET custom date and time format strings: "HH" is the 24-hour hour, "mm"
        /// minutes and "ss" seconds.
        /// </summary>
        public const string TIME_HH_MM = "HH:mm";
        public const string TIME_HH_MM_SS = "HH:mm:ss";
        public const string TIME_MM_SS = "mm:ss";

        public const string DATE_DD = "dd";
        public const string DATE_YY = "yy";
        public const string DATE_YYYY = "yyyy";
        /// <summary>
        /// "MMM" gives the abbreviated month name, while "MM" gives the two-digit month number.
        /// </summary>
        public const string DATE_MMM = "MMM";
        public const string DATE_MM = "MM";

    }
}

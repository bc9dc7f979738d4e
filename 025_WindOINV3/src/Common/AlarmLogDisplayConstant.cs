/*
 * Text constants for an alarm log display: column headers, column order numbers, widths, default
 * and per-level colours, and the entry names of colour settings kept in XML. Nearly all values are
 * strings, so the numeric ones, such as the widths, must be parsed before any arithmetic.
 */
namespace WindOINV3.Common
{
    public class AlarmLogDisplayConstant
    {
        //Headers
        public const string colMessage = "Message";
        public const string colRecovery = "Recovery Time";
        public const string colConfirmation = "Confirmation Time";
        public const string colOccurrence = "Occurrence Time";




        //Count Values
        public const string OccurrenceTime = "1";
        /// <summary>
        /// These order numbers run 1 to 4 with Occurrence first, which is not the order in which
        /// the headers above are declared.
        /// </summary>
        public const string Message = "2";
        public const string RecoveryTime = "3";
        public const string ConfirmationTime = "4";

        //Size
        public const string OccurenceColWidth = "100";
        public const string MessageColWidth = "80";
        public const string RecoveryColWidth = "100";
        public const string ConfirmationColWidth = "100";

        public const string LevelCellText = "Text";

        //Display settings Grid View
        public const string LevelGridViewAlarm = "Alarm";
        public const string LevelGridViewDisplay = "Display";

        //Default Colors
        public const string ColorDefaultText = "FF000000";
        /// <summary>
        /// Colours are eight hex digits each, and letter case varies between entries, so two of
        /// them only compare equal as text if case is ignored.
        /// </summary>
        public const string ColorDefaultBack = "FFFFFFFF";
        public const string ColorLevel6_Col = "ff99ccff";
        public const string ColorLevel7_Col = "ffffff99";
        public const string ColorLevel8_Col = "ffff9999";

        public const string TMCColor = "ffd4d0c8";

        /// <summary>
        /// Eight levels exist, yet only levels 6, 7 and 8 have a colour constant above.
        /// </summary>
        public const int LevelCount = 8;
        public const int DefaultTextColorID = 0;
        public const int DefaultBackColor6ID = 144;

        /// <summary>
        /// PIXELS
        /// </summary>
        public const int Form_Width = 970;

        //XML Information Entries
        public const string LevelText = "clrLevel";
        /// <summary>
        /// Colour entries come in text and background pairs for the occurred, recovered and
        /// confirmed states.
        /// </summary>
        public const string OccurredText = "OccTxt";
        public const string OccurredBack = "OccBg";
        public const string RecoverText = "RecTxt";
        public const string RecoverBack = "RecBg";
        public const string ConfirmedText = "ConTxt";
        public const string ConfirmedBack = "ConBg";

        /// <summary>
        /// Symbol [-]
        /// </summary>
        public const string TILDE = @"-";

        /// <summary>
        /// Character [,]
        /// </summary>
        public const string COMMA_SPACE = @", ";
    }
}

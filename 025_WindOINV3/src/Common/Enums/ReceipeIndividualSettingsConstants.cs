namespace WindOINV3.Common.Enums
{
    public class ReceipeIndividualSettingsConstants
    {
        /// <summary>
        /// Default value Float32 Reading
        /// </summary>
        public const string DEFAULT_VALUE_FLOAT32 = "0";

        
        /// <summary>
        /// This gives upper-case hex without padding, so 255 gives "FF".
        /// </summary>
        public const string HEXADECIMAL_FORMAT = "{0:X}";
        /// <summary>
        /// These patterns use *, so the empty string matches them, and a lone "-" also matches the
        /// signed decimal one.
        /// </summary>
        public const string REGEX_DECIMAL_UNSIGN = "(^[0-9]*$)";
        public const string REGEX_HEXADECIMAL = "(^[0-9a-fA-F]*$)";
        public const string REGEX_DECIMAL_SIGN = @"(^-?[0-9]*$)";
        /// <summary>
        /// This accepts half-typed values: a lone sign, "12.", "1e" and "1e-" all match, while the
        /// empty string does not.
        /// </summary>
        public const string REGEX_FLOAT32 = @"(^[+-]$)|(^[+-]?\d+(\.\d*)?$)|(^[-+]?\d+(\.\d*)?[Ee](([+-]?)|([+-]\d*))$)";
        public const string REGEX_DEFAULT = "^[-+0-9a-fA-F.]*$";

        /// <summary>
        /// Default value Writing
        /// </summary>
        public const string WRITING_DEFAULT_VALUE = "0";

        /// <summary>
        /// The character that cannot be at the beginning
        /// </summary>
        public const char INVALID_START_CHAR = '+';

        /// <summary>
        /// HEXADECIMA LCASE Format
        /// </summary>
        public const string HEXADECIMAL_FORMAT_STRING = "X";

        /// <summary>
        /// Exporngent flag
        /// </summary>
        public const char EXPORNENT_FLAG = 'E';

        /// <summary>
        /// The number of digits displayed by default in the textbox
        /// </summary>
        public const int DISPLAY_DIGIT_LIMIT = 43;

        /// <summary>
        /// This regex used in Reading file condition (Decimal,float32)
        /// </summary>
        public const string REGEX_REDING_FILE = "(^[-+]?[1-9]?\\d+(,?\\d*)*\\.?\\d*([Ee][-+]\\d*)?$)|(^[-+]?\\d?(,?\\d*)*\\.\\d+([Ee][-+]\\d*)?$)";
    }
}

namespace WindOINV3.Common
{
    /// <summary>
    /// The default range is 0 to 100 with 6 digits, 3 after the point; *** stands for unknown tick
    /// numbers.
    /// </summary>
    public class MeterConstants
    {
        /// <summary>
        /// IPDefaultValue is Min
        /// </summary>
        public const int MINIMUM = 0;
        /// <summary>
        /// IPDefaultValue is Max
        /// </summary>
        public const int MAXIMUM = 100;
        /// <summary>
        /// Digits Default Value
        /// </summary>
        public const int DIGITS_DEFAULT_VALUE = 6;
        /// <summary>
        /// FloatingDigits Default Value
        /// </summary>
        public const int FLOATING_DIGITS_DEFAULT_VALUE = 3;
        /// <summary>
        /// Unknown Tick Numbers
        /// </summary>
        public const string UNKOWN_TICK_NUMBERS = "***";
    }
}

/*
 * Part identity, default values, data type codes and switch names for a potentiometer part.
 */
namespace WindOINV3.Common
{
    public class PotentiometerConstants
    {
        public const int POTENTIOMETER_PART_ID = 23;
        public const int POTENTIOMETER_DEFAULT_PART_NO = 0;
        public const int HEADER_SIZE = 0;
        public const int REVISION_NO = 10;
        public const int DEFAULT_COMPLEX_ID = 0;
        public const int DEFAULT_VALUE_ZERO = 0;
        public const int DEFAULT_VALUE_ONE = 1;
        /// <summary>
        /// Each 32 bit code is its 16 bit counterpart plus 8: BCD4 goes from 1 to BCD8 at 9, and
        /// BIN16 at 2 and 3 goes to BIN32 at 10 and 11.
        /// </summary>
        public const byte BCD4 = 1;
        public const byte BIN16_PLUS = 2;
        public const byte BIN16_PLUSMINUS = 3;
        public const byte BCD8 = 9;
        public const byte BIN32_PLUS = 10;
        public const byte BIN32_PLUSMINUS = 11;

        public const string SWITCH_A1 = "A1";
        public const string SWITCH_A0 = "A0";
    }
}

using System;

namespace WindOINV3.Common
{
    /// <summary>
    /// Limits and defaults for the character input part. Digit counts start at 1; input digits go
    /// up to 127 and display digits up to 100, defaulting to 40 and 20. Screen numbers run 1 to
    /// 3015, so the defaults 3003 and 3008 fall inside that range. The size strings keep the space
    /// after the x. Text and Value name properties of the items bound to a combo box, and Windows
    /// Forms binding looks them up by name.
    /// </summary>
    public class CharacterInputConstants
    {
        // Min value for co_ordinates values
        public const int WNV_MIN_CO_ORDINATES_VALUES = 0;
        // Min value for digits values
        public const int WNV_MIN_DIGITS_VALUES = 1;
        // Max value for input_digits in digits values
        public const int WNV_INPUT_DIGITS_MAX_VALUE = 127;
        // Max value for display_digits in digits values
        public const int WNV_DISPLAY_DIGITS_MAX_VALUE = 100;
        // 8x 16 size
        public const string WNV_8x16_SIZE = "8x 16";
        // 16x 16 size
        public const string WNV_16x16_SIZE = "16x 16";
        // Default screen number
        public const int WNV_DEFAULT_SCREEN_NUMBER = 3003;
        // Default screen hiragana number
        public const int WNV_DEFAULT_SCREEN_HIRAGANA_NUMBER = 3008;
        // Default input digit
        public const int WNV_DEFAULT_INPUT_DIGIT = 40;
        // Default display digit
        public const int WNV_DEFAULT_DISPLAY_DIGIT = 20;
        //Initial character input string
        public const string WNV_CHARCTER_INPUT_STRING = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        //Initial numerical input string
        public const string WNV_NUMERICAL_INPUT_STRING = "123456789";
        // Screen Number Min Value
        public const int WNV_MIN_SCREEN_NUMBER = 1;
        // Screen Number Max Value
        public const int WNV_MAX_SCREEN_NUMBER = 3015;
        // Mask value of plate color none
        public const int WNV_NONE_PLATE_COLOR = 0xF8;
        // Character Input PartID
        public const int WNV_CHARACTER_INPUT_PART_ID = 27;
        // Character Input Revision No
        public const int WNV_CHARACTER_INPUT_REVISION_NO = 10;
        // Default value for combo index for European font
        public const int WNV_EUROPEAN_FONT_INDEX = 0;
        // Default value for combo index for Japanese font
        public const int WNV_JAPANESE_FONT_INDEX = 1;
        // Default value for combo index for CentralEuropean font
        public const int WNV_CENTRALEUROPEAN_FONT_INDEX = 2;
        // Default value for combo index for BalticFont font
        public const int WNV_BALTIC_FONT_INDEX = 3;
        // Default value for combo index for CyrillicFont font
        public const int WNV_CYRILLIC_FONT_INDEX = 4;
        // Default value for combo index for Stroke font
        public const int WNV_STROKE_FONT_INDEX = 5;
        // Default value for combo index for Standard Half-Width Character
        public const int STANDARD_HALF_WIDTH_INDEX = 0;
        // Default value for combo index for POP or Standard Hiragana Character
        public const int POP_OR_STANDARD_HIRAGANA_INDEX = 1;
        // Default value for combo index for POP or Current Screen Character
        public const int POP_OR_CURRENT_SCREEN_INDEX = 2;
        // Default value for combo index for Current Screen Character
        public const int CURRENT_SCREEN_INDEX = 3;
        /// <summary>
        /// -1 is also the ComboBox SelectedIndex value when nothing is selected.
        /// </summary>
        public const int INVALID_INDEX = -1;

        // Display Member For combo box
        public const string COMBO_DISPLAY_MEMBER = "Text";
        // Value Member For combo box
        public const string COMBO_VALUE_MEMBER = "Value";
    }

    /// <summary>
    /// Font indexes for part objects. Past Japanese they differ from the combo indexes in
    /// CharacterInputConstants, for example Central European is 5 here but 2 there, so an index
    /// from one table cannot be used in the other.
    /// </summary>
    public class FontIndexPartObjectConstants
    {
        //Default Value for Font Index
        // Western default value
        public const int WNV_WESTERN_FONT_INDEX = 0;
        // Japanese default value
        public const int WNV_JAPANESE_FONT_INDEX = 1;
        // Chinese default value
        public const int WNV_CHINESE_FONT_INDEX = 2;
        // TAIWAN default value
        public const int WNV_TAIWANESE_FONT_INDEX = 3;
        // Korean default value
        public const int WNV_KOREAN_INDEX = 4;
        // Central European default value
        public const int WNV_CENTRAL_EUROPEAN_INDEX = 5;
        // Baltic font default value
        public const int WNV_BALTIC_FONT_INDEX = 6;
        // Cyrillic font default value
        public const int WNV_CYRILLIC_FONT_INDEX = 7;
        // Default value for Windows font
        public const int WNV_WINDOWS_INDEX = 8;
        // Default value for Stroke font
        public const int WNV_STROKE_FONT_INDEX = 9;
        // Default value for 7 segment font
        public const int WNV_7SEGMENT_FONT_INDEX = 10;
    }
}

/*
 * Limits and names for recipe settings: channel and block maxima, grid column indices 0 to 10
 * without gaps, ranges for BCD data, file name pieces, and a string of characters named as invalid
 * for recipe file names.
 */
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace WindOINV3.Common.Enums
{
	/// <summary>
	/// Summary description for RecipeConstants.
	/// </summary>
	public class ReceipeSettingConstants
    {
        #region Member Variables
		public const int WNV_MAX_RECEIPE_CHANNEL = 16;
		public const int WNV_MAX_RECEIPE_BLOCK = 64;
		public const int NO_COLUMN = 0; 
		public const int ACCESS_TO_COLUMN = 1;
		public const int TRIGGER_SETTING_COLUMN = 2;
		public const int READ_TRIGGER_COLUMN = 3;
		public const int WRITE_TRIGGER_COLUMN = 4;
		public const int ENABLE_DISABLE_COLUMN = 5;
		public const int RECEIPE_NAME_COLUMN = 6;
		public const int TOP_DEVICE_COLUMN = 7;
		public const int DATATYPE_COLUMN = 8;
		public const int NO_DATA_COLUMN = 9;
		public const int DISPLAY_TYPE_COLUMN = 10;
		/// <summary>
		/// Same folder name as in MultimediaDataConstants.MOVIE_FILE_PATH.
		/// </summary>
		public const string MEMORY_CARD_FOLDER = "HGDATA01";
		public const int WNV_MAX_RECEIPE_ARR_DATA = 65535;
		/// <summary>
		/// Each BCD range keeps one digit fewer on the negative side: 9999 and -999 for four
		/// digits, 99999999 and -9999999 for eight.
		/// </summary>
		public const int WNV_MAX_BCD4_DEC_DATA = 9999;
		public const int WNV_MIN_BCD4_DEC_DATA = -999;
		public const int WNV_MAX_BCD8_DEC_DATA = 99999999;
		public const int WNV_MIN_BCD8_DEC_DATA = -9999999;
		public const int WNV_MIN_NUMBER_OF_DATA = 1;
		
		public const string F2F_FILE_NAME_PREFIX = "RCP";
		/// <summary>
		/// A .NET custom numeric format that pads with zeros to at least four digits: 7 gives 0007,
		/// while 12345 stays 12345.
		/// </summary>
		public const string F2F_FILE_NAME_FORMAT = "0000";
		public const string RECIPE_NAME = "Recipe";

		/// <summary>
		/// In this verbatim string the doubled quote is one quote character, giving ten characters:
		/// slash, comma, semicolon, colon, asterisk, backslash, double quote, less-than,
		/// greater-than and vertical bar.
		/// </summary>
		public const string RECIPE_FILNAME_INVALID_MESSAGE = @"/,;:*\""<>|";
        #endregion
    }
}

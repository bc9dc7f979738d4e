/*
 * Zero-based column indices 0 through 7 for the data-log data grid, with no gaps; adding a column
 * in between means renumbering every later constant.
 */
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace WindOINV3.Common.Enums
{
	/// <summary>
	/// Summary description for DataLogSettingsDataConstants.
	/// </summary>
	public class DataLogSettingsDataConstants
	{
		#region Member Variables
		public const int DATA_NO = 0;
		public const int TEXT_ID_COL_NO = 1;
		public const int TEXT_COL_NO = 2;
		public const int LABEL_COL_NO = 3;
		public const int DEVICE_COL_NO = 4;
		public const int DATATYPE_COL_NO = 5;
		public const int WORDS_COL_NO = 6;
		public const int OUTPUT_COL_NO = 7;
        #endregion
	}
}

using System;

namespace WindOINV3.Common
{
    /// <summary>
    /// Sixteen scripts map to rows 0 to 15, so MAX_ROW_INDEX is TOTAL_NO_OF_GLOBAL_SCRIPTS minus 1
    /// and the two change together. Column indexes 0 to 5 follow the column order, and the six
    /// widths sum to 540.
    /// </summary>
    public class MultipleGlobalScriptConstants
    {
        // Constant value for total no of Global Scripts allowed.
        public const int TOTAL_NO_OF_GLOBAL_SCRIPTS = 16;
        // Constant value for minimum value of Script ID
        public const int SCRIPT_ID_MIN_VALUE = 1;
        /// <summary>
        /// Zero is below SCRIPT_ID_MIN_VALUE, so no real script ID takes it.
        /// </summary>
        public const int SCRIPT_ID_INVALID_VALUE = 0;
        // Constant value for Column index of order column
        public const int ORDER_COLUMN_INDEX = 0;
        // Constant value for Column index of Script column
        public const int SCRIPT_COLUMN_INDEX = 1;
        // Constant value for Column index of Script ID column
        public const int SCRIPT_ID_COLUMN_INDEX = 2;
        // Constant value for Column index of Script Name column
        public const int SCRIPT_NAME_COLUMN_INDEX = 3;
        // Constant value for Column index of Trigger Type column
        public const int TRIGGER_TYPE_COLUMN_INDEX = 4;
        // Constant value for Column index of Trigger Condition column
        public const int TRIGGER_CONDITION_COLUMN_INDEX = 5;
        // Invalid row index
        public const int INVALID_ROW_INDEX = -1;
        // Max row index value
        public const int MAX_ROW_INDEX = 15;
        // Min row index value
        public const int MIN_ROW_INDEX = 0;
        // Script enable value
        public const int SCRIPT_FLAG_ENABLE = 1;
        // Script disable value
        public const int SCRIPT_FLAG_DISABLE = 0;
        // Column width of Order column in ListView 
        public const int ORDER_COLUMN_WIDTH = 70;
        // Column width of Script column in ListView 
        public const int SCRIPT_COLUMN_WIDTH = 100;
        // Column width of Script ID column in ListView 
        public const int SCRIPT_ID_COLUMN_WIDTH = 70;
        // Column width of Script Name column in ListView 
        public const int SCRIPT_NAME_COLUMN_WIDTH = 100;
        // Column width of Trigger Type column in ListView 
        public const int TRIGGER_TYPE_COLUMN_WIDTH = 100;
        // Column width of Trigger Condition column in ListView 
        public const int TRIGGER_CONDITION_COLUMN_WIDTH = 100;
        // Maximum Read Table Count
        public const int MAX_READ_TABLE_COUNT = 256;
        // Maximum Write Table Count
        public const int MAX_WRITE_TABLE_COUNT = 64;
    }
}

using System;

namespace WindOINV3.Common.Enums
{
    /// <summary>
    /// <para>Constants for preventive maintenance in PMS</para>
    /// </summary>
    public class PreventiveMaintenanceSettingConstants
    {
        #region Constants

        /// <summary>
        /// <para>Zeroth constant column</para>
        /// </summary>
        public const int PMS_LIST_NO = 0;

        /// <summary>
        /// <para>First constant column</para>
        /// </summary>
        public const int PMS_MONITORING_DEVICE = 1;

        /// <summary>
        /// <para>Second constant column</para>
        /// </summary>
        public const int PMS_OPERATION_TIME_DEVICE = 2;

        /// <summary>
        /// <para>Third constant column</para>
        /// </summary>
        public const int PMS_DATA_TYPE = 3;

        /// <summary>
        /// <para>Fourth constant column</para>
        /// </summary>
        public const int PMS_OT_Threshold_Value_Lvl1 = 4;

        /// <summary>
        /// <para>Fifth constant column</para>
        /// </summary>
        public const int PMS_OT_Threshold_Value_Lvl2 = 5;

        /// <summary>
        /// <para>Sixth constant column</para>
        /// </summary>
        public const int PMS_OT_Threshold_Value_Lvl3 = 6;

        /// <summary>
        /// <para>Seventh constant column</para>
        /// </summary>
        public const int PMS_OT_REPORT_DEVICE_Lvl1 = 7;

        /// <summary>
        /// <para>Eighth constant column</para>
        /// </summary>
        public const int PMS_OT_REPORT_DEVICE_Lvl2 = 8;

        /// <summary>
        /// <para>Ninth constant column</para>
        /// </summary>
        public const int PMS_OT_REPORT_DEVICE_Lvl3 = 9;

        /// <summary>
        /// <para>Tenth constant column</para>
        /// </summary>
        public const int PMS_OPERATION_COUNT_DEVICE = 10;

        /// <summary>
        /// <para>Eleventh constant column</para>
        /// </summary>
        public const int PMS_OC_DATA_TYPE = 11;

        /// <summary>
        /// <para>Twelfth constant column</para>
        /// </summary>
        public const int PMS_OC_Threshold_Value_Lvl1 = 12;

        /// <summary>
        /// <para>Thirteenth constant column</para>
        /// </summary>
        public const int PMS_OC_Threshold_Value_Lvl2 = 13;

        /// <summary>
        /// <para>Fourteenth constant column</para>
        /// </summary>
        public const int PMS_OC_Threshold_Value_Lvl3 = 14;

        /// <summary>
        /// <para>Fifteenth constant column</para>
        /// </summary>
        public const int PMS_OC_REPORT_DEVICE_Lvl1 = 15;

        /// <summary>
        /// <para>Sixteenth constant column</para>
        /// </summary>
        public const int PMS_OC_REPORT_DEVICE_Lvl2 = 16;

        /// <summary>
        /// <para>Seventeenth constant column</para>
        /// </summary>
        public const int PMS_OC_REPORT_DEVICE_Lvl3 = 17;

        /// <summary>
        /// <para>Binary 16 bit maximum value</para>
        /// </summary>
        public const int PMS_BIN16_MAX_VALUE = 65535;

        /// <summary>
        /// <para>Binary 32 bit maximum value</para>
        /// </summary>
        public const uint PMS_BIN32_MAX_VALUE = 4294967295;

        /// <summary>
        /// <para>Text for TXT=</para>
        /// </summary>
        public const string PMS_TAG_TEXT_50 = "TXT=";

        /// <summary>
        /// <para>Numeric up down minimum value</para>
        /// </summary>
        public const int PMS_NUMERIC_UPDOWN_MIN = 0;

        /// <summary>
        /// <para>Called from OT Page</para>
        /// </summary>
        public const int PMS_OT = 0;

        /// <summary>
        /// <para>Called from OC Page</para>
        /// </summary>
        public const int PMS_OC = 1;

        /// <summary>
        /// <para>Individual number of items minimum value</para>
        /// </summary>
        public const int PMS_INDIVIDUAL_NO_OF_ITEM_MIN = 1;

        /// <summary>
        /// <para>Default value for Number of Items</para>
        /// </summary>
        public const int PMS_DEFAULT_VALUE = 0;

        /// <summary>
        /// <para>Display String Level 1</para>
        /// </summary>
        public const string PMS_LEVEL_1 = "1";

        /// <summary>
        /// <para>Display String Level 2</para>
        /// </summary>
        public const string PMS_LEVEL_2 = "2";

        /// <summary>
        /// <para>Display String Level 3</para>
        /// </summary>
        public const string PMS_LEVEL_3 = "3";

        /// <summary>
        /// <para>Minimum of threshold value and report limit points</para>
        /// </summary>
        public const int PMS_THRESHOLD_MIN = 1;

        /// <summary>
        /// <para>Constant Bin16</para>
        /// </summary>
        public const string PMS_STR_BIN16 = "UBIN16(W)";

        /// <summary>
        /// <para>Constant Bin32</para>
        /// </summary>
        public const string PMS_STR_BIN32 = "UBIN32(D)";

        /// <summary>
        /// <para>BIN16 constant</para>
        /// </summary>
        public const int PMS_BIN16 = 0;

        /// <summary>
        /// <para>BIN32 constant</para>
        /// </summary>
        public const int PMS_BIN32 = 1;

        /// <summary>
        /// <para>Maximum no of monitoring devices matching the operation time device</para>
        /// </summary>
        public const int PMS_MAX_MONITORING_DEVICE = 16;

        /// <summary>
        /// <para>Minimum number of devices in a list</para>
        /// </summary>
        public const int PMS_NO_OF_ITEM_MIN = 0;

        /// <summary>
        /// <para>Maximum number of devices in a list</para>
        /// </summary>
        public const int PMS_NO_OF_ITEM_MAX = 256;

        /// <summary>
        /// <para>Level one constant</para>
        /// </summary>
        public const int PMS_LEVEL_NO_1 = 1;

        /// <summary>
        ///  <para>Level two constant</para>
        /// </summary>
        public const int PMS_LEVEL_NO_2 = 2;

        /// <summary>
        /// <para>Level three constant</para>
        /// </summary>
        public const int PMS_LEVEL_NO_3 = 3;

        /// <summary>
        /// <para>Bit Shifting by 24 bits</para>
        /// </summary>
        public const int PMS_SHIFT_BY_24 = 24;
     
        /// <summary>
        /// <para>Bit Shifting by 16 bits</para>
        /// </summary>
        public const int PMS_SHIFT_BY_16 = 16;
    
        /// <summary>
        /// <para>Bit Shifting by 8 bits</para>
        /// </summary>
        public const int PMS_SHIFT_BY_8 = 8;

        #endregion
    }
}

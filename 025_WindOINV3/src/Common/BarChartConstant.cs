using System;

namespace WindOINV3.Common
{
    /// <summary>
    /// Sizes for drawing bar charts. Bars are at least 2 wide and 2 high. MEASURING_TICKNUMBER is
    /// the char '0', not the number 0. FLOAT_FORMAT_STRING is a .NET custom format with at most one
    /// decimal and no forced digits: 12.34 gives "12.3", 0.5 gives ".5", and 0 gives an empty
    /// string.
    /// </summary>
    public class BarChartConstant
    {
        /// <summary>
        /// 0 = Western Font Type
        /// </summary>
        public const byte WESTERN_FONTTYPE = 0;
        /// <summary>
        /// 1 = Stroke font type
        /// </summary>
        public const byte STROKE_FONTTYPE = 1;
        /// <summary>
        /// 0 = Tick number for measuring 
        /// </summary>
        public const char MEASURING_TICKNUMBER = '0';
        /// <summary>
        /// Magin width preparing data
        /// </summary>
        public const int MAGIN_WIDTH_CONST = 8;
        /// <summary>
        /// Bar Chart MINIMUM_SIZE constant
        /// </summary>
        public const int MINIMUM_BAR_WIDTH = 2;
        /// <summary>
        /// Bar Chart MINIMUM_SIZE constant
        /// </summary>
        public const int MINIMUM_BAR_HEIGHT = 2;
        /// <summary>
        /// Bar Chart SEPARATOR_WIDTH constant
        /// </summary>
        public const int SEPARATOR_WIDTH = 1;
        /// <summary>
        /// Bar Chart LABEL_REGION_HEIGHT constant
        /// </summary>
        public const int LABEL_REGION_HEIGHT = 18;
        /// <summary>
        /// Bar Chart TICK_AXIS_HEIGHT constant
        /// </summary>
        public const int TICK_AXIS_HEIGHT = 10;
        /// <summary>
        /// Bar Chart FLANGE_THICK constant
        /// </summary>
        public const int FLANGE_THICK = 6;
        /// <summary>
        /// Bar Chart Flag constant
        /// </summary>
        public const string DEVICE_FLAG = "*";
        /// <summary>
        /// Bar Chart Float format flag 
        /// </summary>
        public const string FLOAT_FORMAT_FLAG = "F";
        /// <summary>
        /// Bar Chart Float format string
        /// </summary>
        public const string FLOAT_FORMAT_STRING = "#.#";
        /// <summary>
        /// Bar Chart PEAKBAR_WIDTH constant
        /// </summary>
        public const int PEAKBAR_WIDTH = 5;

    }
}

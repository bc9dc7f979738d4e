namespace WindOINV3.Common
{
    /// <summary>
    /// Chart types include bar charts: horizontal bar 1, vertical bar 2, pie 3.
    /// </summary>
    public class PieChartConstant
    {
        /// <summary>
        /// Pie chart type[HorizontalBar]
        /// </summary>
        public const int CHART_TYPE_HORIZONTALBAR_DS = 1;
        /// <summary>
        /// Pie chart type[VerticalBar]
        /// </summary>
        public const int CHART_TYPE_VERTICALBAR_DS = 2;
        /// <summary>
        /// Pie chart type[Pie]
        /// </summary>
        public const int CHART_TYPE_PIE_DS = 3;
        public const int WNV_PIE_CHART_PART_ID = 20;
    }
}

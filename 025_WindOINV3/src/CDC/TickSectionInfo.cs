/*
 * Bundles what drawing a tick section needs: number text, font choice and magnification, region
 * start and size, colors, and visibility flags. It also holds the formatted max and min values
 * with their lengths and digit counts.
 */
using System.Drawing;
namespace WindOINV3.CDC
{
    public struct TickSectionInfo
    {
        public string tickNumberText;
        public FontStyle fontStyle;
        public byte fontType;
        public int fontWidth;
        public int fontIndex;
        /// <summary>
        /// Font is a class, so copies of this struct share one Font object.
        /// </summary>
        public Font tickFont;
        public float widthMagnification;
        public float heightMagnification;
        public float tickRegionStartX;
        public int tickRegionHeight;
        public int tickRegionWidth;
        public Color tickTextColor;
        public Color tickLineColor;
        public int tickMaxDigit;
        public bool isShowTickAxis;
        public bool isShowTickNumber;
        public bool isShowTickLabel;

        public int maxValueLength;
        public int minValueLength;
        public string formatMaxValue;
        public string formatMinValue;
        public int totalDigit;
        public int floatDigit;
    }
}

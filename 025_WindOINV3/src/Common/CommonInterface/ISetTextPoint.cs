namespace WindOINV3.Common.CommonInterface
{
    using System.Drawing;
    using WindOINV3.CDC;

    /// <summary>
    /// Results are written through ref short parameters, so every coordinate must fit in the range
    /// -32768 to 32767.
    /// </summary>
    public interface ISetTextPoint
    {
        /// <summary>
        /// Set X all text point for display object.
        /// </summary>
        /// <param name="partObject">Display object part.</param>
        /// <param name="rectActBox">Current Rectangle act box.</param>
        /// <param name="textWidth">Text width.</param>
        /// <param name="xPoint">X result text point.</param>
        /// <param name="x1Point">X1 result text point.</param>
        /// <param name="x2Point">X2 result text point.</param>
        void SetXDisplayObjectAllTextPoint(PartDataCDC partObject, Rectangle rectActBox, int textWidth, ref short xPoint, ref short x1Point, ref short x2Point);

        /// <summary>
        /// Set Y all text point for display object.
        /// </summary>
        /// <param name="partObject">Display object part.</param>
        /// <param name="rectActBox">Current Rectangle act box.</param>
        /// <param name="textHeight">Text height.</param>
        /// <param name="yPoint">Y result text point.</param>
        /// <param name="y1Point">Y1 result text point.</param>
        /// <param name="y2Point">Y2 result text point.</param>
        void SetYDisplayObjectAllTextPoint(PartDataCDC partObject, Rectangle rectActBox, int textHeight, ref short yPoint, ref short y1Point, ref short y2Point);

        /// <summary>
        /// Set X text point for display object.
        /// </summary>
        /// <param name="partObject">Display object part.</param>
        /// <param name="rectActBox">Current Rectangle act box.</param>
        /// <param name="textWidth">Text width.</param>
        /// <param name="xPoint">X result text point.</param>
        void SetDisplayObjectXTextPoint(PartDataCDC partObject, Rectangle rectActBox, int textWidth, ref short xPoint);

        /// <summary>
        /// Set Y text point for display object.
        /// </summary>
        /// <param name="partObject">Display object part.</param>
        /// <param name="rectActBox">Current Rectangle act box.</param>
        /// <param name="textHeight">Text height.</param>
        /// <param name="yPoint">Y result text point.</param>
        void SetDisplayObjectYTextPoint(PartDataCDC partObject, Rectangle rectActBox, int textHeight, ref short yPoint);

        /// <summary>
        /// Set X text point for button object.
        /// </summary>
        /// <param name="partObject">Display object part.</param>
        /// <param name="rectActBox">Current Button Text range.</param>
        /// <param name="textWidth">Text width.</param>
        /// <param name="xPoint">X result text point.</param>
        void SetButtonXTextPoint(PartLabelCDC partObject, ButtonTextRange rectActBox, int textWidth, ref short xPoint);

        /// <summary>
        /// Set Y text point for button object.
        /// </summary>
        /// <param name="partObject">Display object part.</param>
        /// <param name="rectActBox">Current Button Text range.</param>
        /// <param name="textHeight">Text height.</param>
        /// <param name="yPoint">Y result text point.</param>
        void SetButtonYTextPoint(PartLabelCDC partObject, ButtonTextRange rectActBox, int textHeight, ref short yPoint);
    }
}

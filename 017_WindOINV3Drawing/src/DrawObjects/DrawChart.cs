/*
 * Chart drawing object that passes its points, site and type name to DrawPartObject and overrides
 * Paint with an empty body, so it draws nothing itself.
 */
using System.Drawing;
using WindOINV3.CDC;

namespace WindOINV3.Drawing.DrawObjects
{
    internal class DrawChart : DrawPartObject
    {
        public DrawChart(Point from, Point to, DrawingPanel site, string ComponentTypeName) : base(from, to, site, ComponentTypeName) { }

        #region Public Methods

        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
        }

        #endregion Public Methods

    }
}

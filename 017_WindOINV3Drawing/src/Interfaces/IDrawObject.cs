/*
 * Declares the painting, hit testing, moving and bounds that drawable items share.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using WindOINV3.Drawing;
using WindOINV3.CDC;

namespace WindOINV3.Drawing.Interfaces
{
    /// <summary>
    /// Summary description for IDrawObject.
    /// </summary>
    public interface IDrawObject
    {
        /// <summary>
        /// DrawList calls this once per layer with iscorrect true; the defaults select the back
        /// layer and no NMF drawing.
        /// </summary>
        void Paint(Graphics g, bool iscorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.BACK_LAYER, bool isDrawingOnNMF = false);
        bool Hit(Point p);
        IDrawComponent HitComponent(Point p);
        void Move(Point p);
        void SetDrawingSite(DrawingPanel panel);
        void Shift(Point p);
        Rectangle GetRect();
    }
}

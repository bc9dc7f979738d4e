namespace FBCommonInterfaces
{
    using System.Collections.Generic;
    using System.Drawing;
    using FBD.CommonEnumerations;

    /// <summary>
    /// Interface for the FBD wire item. The classes which provides the wire like
    /// functionalities implements this interface.
    /// </summary>
    public interface IWire : IFBEntity
    {
        /// <summary>
        /// Gets the source connector.
        /// </summary>
        /// <value>The source connector.</value>
        IFBConnector SourceConnector { get; }

        /// <summary>
        /// Gets the end connector.
        /// </summary>
        /// <value>The end connector.</value>
        IFBConnector EndConnector { get; }

        /// <summary>
        /// This is the offset from the mouse-down point while the wire is being dragged, in the
        /// same sense as the MoveTo displacement.
        /// </summary>
        Point Displacement { get; set; }

        /// <summary>
        /// These are the bend points of the wire between its source connector and its end
        /// connector.
        /// </summary>
        List<Point> DisplacementPoints { get; set; }

        /// <summary>
        /// This is the drawn polyline in floating-point coordinates, which is separate from the
        /// connector's GraphicsPath.
        /// </summary>
        List<PointF> WirePath { get; set; }

        /// <summary>
        /// Each array holds the corners of one rhombus handle on the wire;
        /// CheckCurrentMousePointerWithinRombus tests the mouse against these.
        /// </summary>
        List<Point[]> RombusPoint { get; set; }

        void CheckCurrentMousePointerWithinRombus(Point p);

        /// <summary>
        /// This has the same signature as the IFBEntity member, so one public method in an
        /// implementing class satisfies both.
        /// </summary>
        IWire DeepCloneWireMovement(IWire newwire);
    }
}

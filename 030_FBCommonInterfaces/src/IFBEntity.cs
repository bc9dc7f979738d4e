namespace FBCommonInterfaces
{
    using System.Drawing;
    using FBD.CommonEnumerations;

    /// <summary>
    /// This interface is implemented by the classes that are used as FBD entities eg. FBD element, wire.
    /// Common interface for components in FBD
    /// </summary>
    public interface IFBEntity
    {
        /// <summary>
        /// Gets the type of the function block.
        /// </summary>
        /// <value>The type of the function block.</value>
        FBType FunctionBlockType { get; }

        /// <summary>
        /// Moves to the location
        /// </summary>
        /// <param name="displacement"> The gap between Mouse down point and Entity location</param>
        /// <param name="tempPoint">Current Mouse position</param>
        void MoveTo(Point displacement, Point tempPoint);

        /// <summary>
        /// Method to deep clone.
        /// </summary>
        /// <returns></returns>
        IFBEntity DeepClone();

        /// <summary>
        /// Deeps the clone wire movement.
        /// </summary>
        /// <param name="newwire">The newwire.</param>
        /// <returns></returns>
        IWire DeepCloneWireMovement(IWire newwire);

        /// <summary>
        /// Gets or sets the active drawing entity.
        /// </summary>
        /// <value>The active drawing entity.</value>
        IFBEntity ActiveDrawingEntity { get; set; }
    }
}

namespace FBCommonInterfaces
{
    using System.Drawing;
    using FBD.CommonEnumerations;

    /// <summary>
    /// Interface for the factory for the creation of the FBD Entities eg. FB, Wire.
    /// </summary>
    public interface IFactoryFBEntities
    {
        /// <summary>
        /// Creates the wire.
        /// </summary>
        /// <param name="startPoint">The start point.</param>
        /// <returns>IWire</returns>
        IWire CreateWire(Point startPoint);

        /// <summary>
        /// Creates the function block.
        /// </summary>
        /// <param name="fbID">The fb ID.</param>
        /// <returns>IFunctionBlock</returns>
        IFunctionBlock CreateFunctionBlock(FBType fbID, Point startPosition);


        /// <summary>
        /// Clear the instruction list id the PLC is upgraded or newly. 
        /// All the unsupported function block types will not appear in the command
        /// </summary>
        /// <param name="isNew">if set to <c>true</c> [is new].</param>
        void ClearInstructionInfoForUnsupportedPLC(bool isNew);
    }
}

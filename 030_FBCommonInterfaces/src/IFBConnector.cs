namespace FBCommonInterfaces
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// This is base interface for all the classes which provide the connector functionalities
    /// on the block. ie. all the input and output connector/coils.
    /// </summary>
    public interface IFBConnector : IFBEntity
    {
        /// <summary>
        /// Gets the function block.
        /// </summary>
        /// <value>The function block.</value>
        IFunctionBlock FunctionBlock { get; }

        /// <summary>
        /// Gets the connector number.
        /// </summary>
        /// <value>The connector number.</value>
        int ConnectorNumber { get; }

        
        /// <summary>
        /// Gets or sets the connector rectangle.
        /// </summary>
        /// <value>The connector rectangle.</value>
        Rectangle ConnectorRectangle { get; set; }

        /// <summary>
        /// Gets or sets the start position.
        /// </summary>
        /// <value>The start position.</value>
        Point StartPosition { get; set; }

        /// <summary>
        /// Gets or sets the end position.
        /// </summary>
        /// <value>The end position.</value>
        Point EndPosition { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is input connector.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is input connector; otherwise, <c>false</c>.
        /// </value>
        bool IsInputConnector { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is out put connector.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is out put connector; otherwise, <c>false</c>.
        /// </value>
        bool IsOutPutConnector { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is connected to block.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is connected to block; otherwise, <c>false</c>.
        /// </value>
        bool IsConnectedToBlock { get; }

        /// <summary>
        /// Gets or sets the wire path.
        /// </summary>
        /// <value>The wire path.</value>
        GraphicsPath WirePath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is inverted.
        /// </summary>
        /// <value><c>true</c> if this instance is inverted; otherwise, <c>false</c>.</value>
        bool IsInverted { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is inversion possible.
        /// </summary>
        /// <value><c>true</c> if this instance is inversion possible; otherwise, <c>false</c>.</value>
        bool IsInversionPossible { get; set; }

        /// <summary>
        /// Gets the connected wire.
        /// </summary>
        /// <value>The connected wire.</value>
        List<IWire> ConnectedWireList { get; }

        /// <summary>
        /// Connecteds the function block.
        /// </summary>
        /// <returns></returns>
        IFunctionBlock ConnectedFunctionBlock();

        /// <summary>
        /// Gets the list of function block connected to output connector.
        /// </summary>
        /// <returns></returns>
        List<KeyValuePair<IFunctionBlock, IFBConnector>> GetListOfFunctionBlockConnectedToOutputConnector();

        /// <summary>
        /// Gets the allocation number of the function block this connector belongs to.
        /// </summary>
        string ParentFBAllocationNum { get; }
    }
}

namespace FBCommonInterfaces
{
    using System.Drawing;
    using WindLDR.CommonInterfaces.TagManager;

    /// <summary>
    /// This interface is a base interface for the the views of all the FBD Entities eg. Wire View, FB View.
    /// </summary>
    public interface IFBEntityView
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value><c>true</c> if this instance is selected; otherwise, <c>false</c>.</value>
        bool IsSelected { get; set; }

        /// <summary>
        /// Determines whether is hit for the specified new point.
        /// </summary>
        /// <param name="newPoint">The new point.</param>
        /// <returns>
        /// 	<c>true</c> if the specified new point is hit; otherwise, <c>false</c>.
        /// </returns>
        bool IsHit(Point newPoint);

        /// <summary>
        /// Gets or sets the drawing entity.
        /// </summary>
        /// <value>The drawing entity.</value>
        IFBEntity DrawEntity { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is wire.
        /// </summary>
        /// <value><c>true</c> if this instance is wire; otherwise, <c>false</c>.</value>
        bool IsWire { get; }

        /// <summary>
        /// Gets a value indicationg whether [is function block].
        /// </summary>
        /// <value><c>true</c> if this instance is function block; otherwise, <c>false</c>.</value>
        bool IsFunctionBlock { get; }

        /// <summary>
        /// Gets as wire.
        /// </summary>
        /// <value>The as wire.</value>
        IWire AsWire { get; }

        /// <summary>
        /// Gets as FB connector.
        /// </summary>
        /// <value>The as FB connector.</value>
        IFBConnector AsFBConnector { get; }

        /// <summary>
        /// Gets as function block.
        /// </summary>
        /// <value>The as block.</value>
        IFunctionBlock AsFunctionBlock { get; }
        
        /// <summary>
        /// Toggles the selection.
        /// </summary>
        void ToggleSelection();

        /// <summary>
        /// Gets or sets a value indicating whether [is any connector hovered].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is any connector hovered]; otherwise, <c>false</c>.
        /// </value>
        bool IsAnyConnectorHovered { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is wire end rect connector hovered].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is wire end rect connector hovered]; otherwise, <c>false</c>.
        /// </value>
        bool IsWireEndRectConnectorHovered { get; set; }

        /// <summary>
        /// Gets or sets the hovered rect end wire connector.
        /// </summary>
        /// <value>The hovered rect end wire connector.</value>
        Rectangle HoveredRectEndWireConnector { get; set; }

        /// <summary>
        /// Function to check whether any connector on any block is hovered.
        /// </summary>
        /// <param name="currentPosition">mouse down point</param>
        void IsMousePointOnEndBlueRectangle(Point currentPosition);

        /// <summary>
        /// Gets the hover rectangle.
        /// </summary>
        /// <returns>Rectangle</returns>
        Rectangle GetHoverRectangle();

        /// <summary>
        /// Gets the hovered connector.
        /// </summary>
        /// <returns>FBConnector</returns>
        IFBConnector GetHoveredConnector();

        /// <summary>
        /// Gets or sets the symbol table.
        /// </summary>
        /// <value>The symbol table.</value>
        ISymbolTable SymbolTable { get; set; }

        /// <summary>
        /// Determines whether is wire transparent. If yes, no lines will be drawn between the rectangles of selection
        /// </summary>
        /// <value><c>true</c> if is wire transparent; otherwise, <c>false</c>.</value>
        bool IsWireTransparent { get; set; }
    }
}

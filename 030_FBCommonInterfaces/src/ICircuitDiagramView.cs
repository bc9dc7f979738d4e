namespace FBCommonInterfaces
{
    using System;
    using System.Collections.Generic;
    using FBCommonInterfaces.EventClasses;
    using FBD.CommonEnumerations;
    using System.Drawing;

    /// <summary>
    /// This class defines the properties and methods provided by any circuit diagram view.
    /// </summary>
    public interface ICircuitDiagramView
    {
        /// <summary>
        /// Updates the deleted entity list.
        /// </summary>
        /// <param name="lstDeletedElements">The list of deleted elements.</param>
        /// <param name="block">The FB block</param>        
        void UpdateDeletedEntityList(ref List<IFBEntity> lstDeletedElements, IFunctionBlock block);


        /// <summary>
        /// Get number of selected elements
        /// </summary>
        bool GetNumberSelectedElementsInCircuitDiagram();

        /// <summary>
        /// Adds the draw entity in the diagram.
        /// </summary>
        /// <param name="fbInfo">The entity.</param>
        /// <param name="location">The location.</param>
        void AddDrawEntity(IFunctionBlockInfo fbInfo, Point location);

        /// <summary>
        /// Draws the view in the specified client rectangle.
        /// </summary>
        /// <param name="clientRectangle">The client rectangle.</param>
        /// <param name="currentPosition">The current position.</param>
        void Draw(Rectangle clientRectangle, Point currentPosition);

        /// <summary>
        /// Changes the selection area in the diagram.
        /// </summary>
        /// <param name="location">The mouse location.</param>
        void ChangeSelectionArea(Point location, EnumEntitySelectionCriteria coilSelection);

        /// <summary>
        /// To check is some element is hit during the mouse over 
        /// </summary>
        /// <param name="currentPosition">Mouse current position</param>
        bool IsSomeElementHit(Point currentPosition);

        /// <summary>
        /// Determines wheather if some element is hovered during the mouse over 
        /// </summary>
        /// <returns></returns>
        bool IsSomeElementHovered();

        /// <summary>
        /// It is used to check whether the End wire connector is hovered durng the mouse down.
        /// </summary>
        /// <returns></returns>
        bool IsWireEndRectConnectorHovered();

        /// <summary>
        /// Gets the rectangle formed when end connector of the wire is hovered
        /// </summary>
        /// <returns></returns>
        Rectangle GetHoveredRectangleEndWireConnector();

        /// <summary>
        /// Adds the element to selection.
        /// </summary>
        /// <param name="selectionRectangle">The enclosed rectangle.</param>
        void AddElementToSelection(Rectangle selectionRectangle);

        /// <summary>
        /// Gets the selected elements.
        /// </summary>
        /// <returns></returns>
        List<IFBEntityView> GetSelectedElements();

        /// <summary>
        /// Moves the selection to a new location.
        /// </summary>
        /// <param name="newLocation">The new location.</param>
        void MoveSelection(Point newLocation);

        /// <summary>
        /// Gets the hovered connector.
        /// </summary>
        /// <returns>FBConnector</returns>
        IFBConnector GetHoveredConnector();

        /// <summary>
        /// Gets the hovered FB connector rectangle.
        /// </summary>
        /// <returns></returns>
        Rectangle GetHoveredRectangle();

        /// <summary>
        /// Creates the drawing views.
        /// </summary>
        void CreateDrawingViews();

        /// <summary>
        /// To create drawing veiws using the passed elements.
        /// </summary>
        /// <param name="elements">The element list.</param>
        /// <returns></returns>
        List<IFBEntityView> CreateDrawingViews(List<IFBEntity> elements);

        /// <summary>
        /// To select all controls in the diagram
        /// </summary>
        void SelectAllControlsInDiagram();

        #region Event

        /// <summary>
        /// Occurs when [on function block state changed].
        /// </summary>
        event EventHandler<FunctionBlockStateEventArg> OnFunctionBlockStateChanged;

        /// <summary>
        /// Occurs when [on element selection change].
        /// </summary>
        event EventHandler<DrawingElementSelectionChangeEventArgs> OnElementSelectionChange;

        /// <summary>
        /// Occurs when [on diagram refresh].
        /// </summary>
        event EventHandler OnDiagramRefresh;

        
        /// <summary>
        /// Creates the connection between blocks.
        /// </summary>
        /// <param name="sourceConnector">The source connector.</param>
        /// <returns></returns>
        bool CreateConnectionBetweenBlocks(IFBConnector sourceConnector);

        /// <summary>
        /// Deletes the selection.
        /// </summary>
        /// <returns></returns>
        bool DeleteSelection();

        /// <summary>
        /// Alligns the selected entity.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <param name="menuButtonOption">The menu button option.</param>
        /// <returns></returns>
        bool AllignSelectedEntity(int diagramID, int menuButtonOption);

        /// <summary>
        /// Gets the selected elements for alligment.
        /// </summary>
        /// <returns></returns>
        List<IFBEntityView> GetSelectedElementsForAlligment();

        /// <summary>
        /// Clears the selection.
        /// </summary>
        void ClearSelection();

        #endregion Event

        #region Properties

        /// <summary>
        /// Gets or sets the diagram ID.
        /// </summary>
        /// <value>The diagram ID.</value>
        int DiagramID { get; set; }

        /// <summary>
        /// Gets the circuit diagram of which this is a view.
        /// </summary>
        /// <value>The circuit diagram.</value>
        ICircuitDiagram CircuitDiagram { get; }


        /// <summary>
        /// Gets the selected entities.
        /// </summary>
        /// <returns></returns>
        IFBEntityView GetSelectedCircuitElement();

        /// <summary>
        /// Copies the operation thats pending to be paste.
        /// </summary>
        /// <returns></returns>
        List<IFBEntity> CopySelection();

        /// <summary>
        /// Gets or sets the current mouse pointer.
        /// </summary>
        /// <value>The current position of the mouse pointer</value>
        Point CurrentMousePointer { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can FB state changed.
        /// </summary>
        /// <value><c>true</c> if this instance can FB state changed; otherwise, <c>false</c>.</value>
        bool CanFBStateChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is modified.
        /// </summary>
        /// <value><c>true</c> if this instance is modified; otherwise, <c>false</c>.</value>
        bool IsModified { get; set; }

        #endregion Properties

        /// <summary>
        /// Draw the list of views.
        /// </summary>
        /// <param name="listOfDrawingViews"></param>
        void DrawPrintPage(List<IFBEntityView> listOfDrawingViews);

        /// <summary>
        /// Draws the text object print page.
        /// </summary>
        /// <param name="listOfDrawingTextObjectViews">The list of drawing text object views.</param>
        void DrawTextObjectPrintPage(List<ITextObject> listOfDrawingTextObjectViews);

        /// <summary>
        /// To get a list of drawing views between page print area.
        /// </summary>
        /// <param name="pagePrintArea"></param>
        /// <returns></returns>
        List<IFBEntityView> GetDrawingViewBetweenPrintArea(Rectangle pagePrintArea);

        /// <summary>
        /// Gets the drawing view between print area for text objects.
        /// </summary>
        /// <param name="pagePrintArea">The page print area.</param>
        /// <returns>ITextObject list</returns>
        List<ITextObject> GetDrawingViewBetweenPrintAreaForTextObject(Rectangle pagePrintArea);

        /// <summary>
        /// To get a list of monitoring FBs within screen area
        /// </summary>
        /// <param name="screenArea"></param>
        /// <returns></returns>
        List<IFunctionBlock> GetMonitoringFBsBetweenScreenArea(Rectangle screenArea);
      
        /// <summary>
        /// Gets or sets the mouse pointer at the time of copy operation.
        /// </summary>
        /// <value>The mouse pointer at the time of copy operation.</value>
        Point MousePointerAtTheTimeOfCopyOperation { get; set; }

        /// <summary>
        /// Function to check whether any connector on any block is hovered. 
        /// If hovered then add the SelectedTextObject to the list of selectedTextObjectList.
        /// </summary>
        /// <param name="currentPosition">mouse down point</param>
        void IsMousePointOnEndBlueRectangle(Point currentPosition);

        /// <summary>
        /// Gets or sets the text object view instance.
        /// </summary>
        /// <value>The text object view instance.</value>
        ITextObjectView TextObjectViewInstance{ get; set; }

        /// <summary>
        /// Method to copies the selection for text object.
        /// </summary>
        /// <returns></returns>
        List<ITextObject> CopySelectionForTextObject();

        /// <summary>
        /// Gets or sets a value indicating whether this instance is text object cursor.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is text object cursor; otherwise, <c>false</c>.
        /// </value>
        bool IsTextObjectCursor { get; set; }
    }
}

namespace FBCommonInterfaces
{
    using System.Collections.Generic;
    using CommonInterfaces;
    using WindLDR.CommonInterfaces;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.Globals.Enums;
    using FBD.CommonEnumerations;
    using System.Drawing;
    using FBCommonInterfaces.EventClasses;
    using System;

    /// <summary>
    /// This interface is implemented by the circuit diagram and it is used to access all the information about a file.
    /// </summary>
    public interface ICircuitDiagram : IProgramEditor
    {
        /// <summary>
        /// Updates the connector wire information.
        /// </summary>
        /// <param name="entity">The entity.</param>
        void UpdateConnectorWireInformation(IFBEntity entity);

        /// <summary>
        /// Gets or sets the text object elements.
        /// </summary>
        /// <value>The text object elements.</value>
        List<ITextObject> TextObjectElements { get; set; }

        /// <summary>
        /// Gets or sets the FBP elements.
        /// </summary>
        /// <value>The FBP elements.</value>
        List<IFBEntity> FBPElements { get; set; }

        /// <summary>
        /// Gets the total functional blocks.
        /// </summary>
        /// <returns></returns>
        int GetTotalFunctionalBlocks();

        /// <summary>
        /// Gets the wire count.
        /// </summary>
        /// <returns></returns>
        int GetWireCount();

        /// <summary>
        /// Gets the function block.
        /// </summary>
        /// <param name="blockType">Type of the block.</param>
        /// <param name="blockNumber">The block number.</param>
        /// <returns></returns>
        IFunctionBlock GetFunctionBlock(FBType blockType, int blockNumber);

        /// <summary>
        /// Gets the function block.
        /// </summary>
        /// <param name="deviceAddress">The device address.</param>
        /// <returns></returns>
        IFunctionBlock GetFunctionBlock(string deviceAddress);

        /// <summary>
        /// Gets the symbol table.
        /// </summary>
        /// <value>The symbol table.</value>
        ISymbolTable SymbolTable { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is uploaded circuit for program compare.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is uploaded circuit for program compare; otherwise, <c>false</c>.
        /// </value>
        bool IsUploadedCircuitForProgramCompare
        {
            // When set, this diagram holds a program read back from the controller, for use as the
            // other side of a comparison rather than as the program being edited.
            get;
            set;
        }

        /// <summary>
        /// Adds the entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="action">The action.</param>
        /// <param name="isAutoFBInsertion">add the FB normally or Auto insert.</param>
        /// <returns></returns>
        bool AddEntity(IFBEntity entity, Globals.FBD.EnumEntityAddAction action, params bool[] isAutoFBInsertion);


        /// <summary>
        /// Removes the entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        void RemoveEntity(IFBEntity entity);

        /// <summary>
        /// Gets the undo redo object.
        /// </summary>
        /// <value>The undo redo object.</value>
        IUndoRedo UndoRedoObject { get; }

        /// <summary>
        /// Completes the undo redo.
        /// </summary>
        /// <param name="undoRedoAction">The undo redo action.</param>
        void CompleteUndoRedo(ActionType undoRedoAction);

        /// <summary>
        /// Adds the item for undo redo action.
        /// </summary>
        /// <param name="actionTYpe">The action T ype.</param>
        /// <param name="data">The data.</param>
        void AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType actionTYpe, IActionData data);

        /// <summary>
        /// Adds the item for undo redo action.
        /// </summary>
        /// <param name="dataActionType">Type of the data action.</param>
        /// <param name="entity">The entity.</param>
        void AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType dataActionType, IFBEntity entity);

        /// <summary>
        /// Clears all undo redo actions.
        /// </summary>
        void ClearAllUndoRedoActions();

        /// <summary>
        /// To deletes the selected entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="canBlockDeletion">if set to <c>true</c> [can block deletion].</param>
        void DeleteSelectedEntity(IFBEntity entity, params bool[] canBlockDeletion);

        /// <summary>
        /// Gets the drawing element which bounds with the given coordinate.
        /// </summary>
        /// <param name="blockRect">The rectangle coordinates.</param>
        /// <returns>IFBEntity, the drawing element which resides in the given coordinates.</returns>
        IFBEntity GetEntityForCoOrdinate(Rectangle blockRect);

        /// <summary>
        /// Gets the function block for device address.
        /// </summary>
        /// <param name="deviceAddress">The device address.</param>
        /// <returns></returns>
        IFunctionBlock GetFunctionBlockForDeviceAddress(string deviceAddress);
        
        /// <summary>
        /// Gets the function block for device address for compare.
        /// </summary>
        /// <param name="deviceAddress">The device address.</param>
        /// <param name="circuit">The circuit.</param>
        /// <returns></returns>
        IFunctionBlock GetFunctionBlockForDeviceAddressForCompare(string deviceAddress, ICircuitDiagram circuit);
        
        /// <summary>
        /// Determines whether [is basic operand device address in used] [the specified current FB].
        /// </summary>
        /// <param name="currentFB">The current FB.</param>
        /// <param name="deviceAddress">The device address.</param>
        /// <returns>
        /// 	<c>true</c> if [is basic operand device address in used] [the specified current FB]; otherwise, <c>false</c>.
        /// </returns>
        bool IsBasicOperandDeviceAddressInUsed(IFunctionBlock currentFB, string deviceAddress);

        /// <summary>
        /// Gets or sets the selection area.
        /// </summary>
        /// <value>The selection area.</value>
        Point SelectionArea { get; set; }

        /// <summary>
        /// Gets the wire from connectors.
        /// </summary>
        /// <param name="inputConnector">The input connector.</param>
        /// <param name="outputConnector">The output connector.</param>
        /// <returns>IWire</returns>
        IWire GetWireFromConnectors(IFBConnector inputConnector, IFBConnector outputConnector);

        /// <summary>
        /// Gets the type of the UndoRedoCommandActionType.
        /// </summary>
        /// <value>The type of the UndoRedoCommandActionType.</value>
        FBCommonInterfaces.EventClasses.UndoRedoCommandActionType UndoRedoActionCommand
        { get; } 
        /// <summary>
        /// This list holds the blocks in the order they are executed, which can differ from their
        /// order in FBPElements.
        /// </summary>
        List<IFunctionBlock> FunctionBlockExecutionOrder { get; set; }

        /// <summary>
        /// Maxes the limit of FB Ty pe for current PLC.
        /// </summary>
        /// <param name="fbEntity">The fb entity.</param>
        /// <returns>true - if the number of instructions got exceeded</returns>
        bool MaxLimitOfFBTYpeForCurrentPLC(IFBEntity fbEntity);

        /// <summary>
        /// Determines whether [is function block valid for selected PLC] [the specified fb type].
        /// </summary>
        /// <param name="fbType">Type of the fb.</param>
        /// <returns>
        /// true if FB type is valid
        /// </returns>
        bool IsFunctionBlockValidForSelectedPlc(FBType fbType);

        /// <summary>
        /// Updates the resource allocation informations.
        /// </summary>
        void UpdateResourceAllocationInformations();

        /// <summary>
        /// The device string is the same kind of address that GetFunctionBlock and
        /// GetFunctionBlockForDeviceAddress take.
        /// </summary>
        bool IsDeviceUsedOnFBD(string device);

        /// <summary>
        /// Determines whether [is wire recursion created] [the specified fb to check].
        /// </summary>
        /// <param name="fbToCheck">The fb to check.</param>
        /// <param name="startFB">The start FB.</param>
        /// <returns>
        /// 	<c>true</c> if [is wire recursion created] [the specified fb to check]; otherwise, <c>false</c>.
        /// </returns>
        bool IsWireRecursionCreated(IFunctionBlock fbToCheck, IFunctionBlock startFB);

        /// <summary>
        /// The editor's diagram is compared with the uploaded one, and the differences are written
        /// into the supplied result object instead of being returned.
        /// </summary>
        void CompareUploadedCircuit(ICircuitDiagram uploadedCircuit, ICompareResult compareResult);

        /// <summary>
        /// This returns the blocks that take part in comparing against the uploaded circuit; the
        /// order of the list matters to whatever consumes it.
        /// </summary>
        List<IFunctionBlock> GetFunctionBlocksForProgramComparison(ICircuitDiagram uploadedCircuit);

        /// <summary>
        /// Occurs when [on undo redo actione rfresh buttons].
        /// </summary>
        event EventHandler OnUndoRedoActioneRfreshButtons;

        /// <summary>
        /// Gets the wire from block and connector number.
        /// </summary>
        /// <param name="sourceBlockType">Type of the source block.</param>
        /// <param name="sourcBlockNumber">The source BLK number.</param>
        /// <param name="sourceConnector">The source connector.</param>
        /// <param name="endBlockType">End type of the block.</param>
        /// <param name="endBlockNumber">The end BLK number.</param>
        /// <param name="endConnector">The end connector.</param>
        /// <returns></returns>
        IWire GetWireFromBlockAndConnectorNumber(FBType sourceBlockType, int sourcBlockNumber, int sourceConnector,
                                              FBType endBlockType, int endBlockNumber, int endConnector);

        /// <summary>
        /// Gets the text object.
        /// </summary>
        /// <param name="textLength">Length of the text.</param>
        /// <param name="text">The text.</param>
        /// <param name="screenID">The screen ID.</param>
        /// <param name="location">The location.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <returns>ITextObject</returns>
        ITextObject GetTextObject(int textLength, string text, int screenID, Point location, int width, int height);

        /// <summary>
        /// Adds the text object entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="action">The action.</param>
        /// <returns>true - if the number of Text Objects are not exceed the max limit. False - if the number exceeds the the max limit</returns>
        bool AddTextObjectEntity(ITextObject entity, Globals.FBD.EnumEntityAddAction action);
        
        /// <summary>
        /// Removes the text object entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        void RemoveTextObjectEntity(ITextObject entity);

        /// <summary>
        /// Adds the item for undo redo action.
        /// </summary>
        /// <param name="dataActionType">Type of the data action.</param>
        /// <param name="txtobj">The txtobj.</param>
        void AddItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType dataActionType, ITextObject txtobj);

        /// <summary>
        /// Adds the text object item for undo redo action.
        /// </summary>
        /// <param name="dataActionType">Type of the data action.</param>
        /// <param name="data">The data.</param>
        void AddTextObjectItemForUndoRedoAction(Globals.FBD.FBDUndoRedoActionType dataActionType, IActionData data);

        /// <summary>
        /// Sets the text object is selected.
        /// </summary>
        void SetTextObjectIsSelected();

        /// <summary>
        /// Method to Deep Clone the ITextObject.
        /// </summary>
        /// <param name="textObjList">The text obj list.</param>
        /// <returns></returns>
        List<ITextObject> DeepCloneTextObject(List<ITextObject> textObjList);

        /// <summary>
        /// Gets the intersected entity for co ordinate.
        /// </summary>
        /// <param name="blockRect">The block rect.</param>
        /// <returns>IFBEntity</returns>
        IFBEntity GetIntersectedEntityForCoOrdinate(Rectangle blockRect);
        
        /// <summary>
        /// Functions the block entity is terminal.
        /// </summary>
        /// <param name="fbEntity">The fb entity.</param>
        /// <returns></returns>
        bool FunctionBlockEntityIsTerminal(IFBEntity fbEntity);
    }
}

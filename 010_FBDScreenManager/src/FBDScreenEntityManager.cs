/*
 * Keeps the list of circuit diagram views for function block diagrams and sends editing requests
 * to the view found by its DiagramID: adding blocks, deleting and aligning selections,
 * cut/copy/paste, undo/redo and modified flags. Copying deep-clones the selected blocks and the
 * wires between them, shifts the group so its top-left corner sits at (0,0), and stores it on the
 * clipboard. Pasting clones that content again, offsets it by the mouse position or onto the
 * current selection, snaps it to the grid, registers operands in the symbol table and records undo
 * actions. Plugs and sockets are not copied; paste builds a new pair, with its two wires, when
 * both blocks it joined are pasted, and places each new block away from existing ones inside the
 * page bounds. Undo, redo, alignment and GetMainCircuitDaigram look up the view whose DiagramID is
 * -1, so they act only once a view has been created with that ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CommonClasses;
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;
using FBConfigurationManagement;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.ClipBoard;
using FBDDataClasses.UndoRedo.UndoRedoCommand;
using FBDDataClasses.Wire;
using Globals.FBD;
using Globals;
using System.Windows.Forms;

namespace FBDScreenManager
{
    public class FBDScreenEntityManager : IFBDScreenManager
    {
        #region Variables
        /// <summary>
        /// Source of the per-diagram symbol tables. It is set only by the constructor that takes
        /// it, and CreateMainCircuitDiagramView and the symbol-table step of PasteSelection
        /// dereference it, so those calls need an instance built with a tag provider.
        /// </summary>
        private ITagProvider tagManager;
        /// <summary>
        /// Registered views, searched in order by DiagramID; if two share an ID, every lookup
        /// returns the one added first. CreateMainCircuitDiagramView and DeleteAllViews empty it.
        /// </summary>
        private List<ICircuitDiagramView> diagramViews = new List<ICircuitDiagramView>();
        #endregion
        #region Constructors

        /// <summary>
        /// Leaves the tag provider null, so only calls that never reach a symbol table work on an
        /// instance built this way.
        /// </summary>
        public FBDScreenEntityManager()
        {

        }
        public FBDScreenEntityManager(ITagProvider tagManager)
        {
            this.tagManager = tagManager;
        }
        #endregion

        #region IFBDScreenManager Implementation

        /// <summary>
        /// Creates the main circuit diagram view.
        /// </summary>
        /// <param name="diagramID">The unique ID of the diagram.</param>
        /// <param name="diagram">The circuit diagram</param>
        /// <returns>With the Unique ID, Circuit Diagram View control is created if it is not available already</returns>

        public ICircuitDiagramView CreateMainCircuitDiagramView(int diagramID, ICircuitDiagram diagram)
        {
            // Clearing first leaves the new view as the only one registered, so every earlier view
            // can no longer be reached by ID.
            diagramViews.Clear();
            ISymbolTable _table = tagManager.GetSymbolTable(diagramID);
            // A null diagram is replaced by a fresh CircuitDiagram bound to the same symbol table
            // the view will use.
            if (diagram == null)
            {
                diagram = new CircuitDiagram(_table);
            }
            // The device register follows the program shown: its blocks' devices are the used ones.
            FBDValidation.FBDDeviceValidation.Instance.FreeAllDevices();
            // The order matters: this diagram's resource allocations are recorded only after the
            // device register has been emptied.
            diagram.UpdateResourceAllocationInformations();
            ICircuitDiagramView view = new CircuitDiagramView(diagram, _table);
            // The ID is stored on the view so GetDiagramView can find it later.
            view.DiagramID = diagramID;
            diagramViews.Add(view);
            return view;
        }

        /// <summary>
        /// Adds a draw variable to the diagram elements.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <param name="fbInfo">The function block information.</param>
        /// <param name="location">The location.</param>
        /// <returns>Properly places the new FB, Plug or Socket and also adds it to the symbol table</returns>
        public void AddDrawEntity(int diagramID, IFunctionBlockInfo fbInfo, Point location)
        {
            // Does nothing when no view has this ID.
            ICircuitDiagramView view = GetDiagramView(diagramID);
            if (view != null)
                view.AddDrawEntity(fbInfo, location);
        }

        /// <summary>
        /// Gets the diagram view.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <returns>Returns the Diagram View based on the Diagram ID</returns>
        private ICircuitDiagramView GetDiagramView(int diagramID)
        {
            // Linear search that returns null when no view matches; CopySelection, PasteSelection
            // and the cut path use the result without a null check, so they require a registered
            // ID.
            foreach (var view in diagramViews)
            {
                if (view.DiagramID == diagramID)
                    return view;
            }
            return null;
        }

        public void DeleteSelection(int diagramID)
        {
            ICircuitDiagramView view = GetDiagramView(diagramID);
            if (view != null)
            {
                view.DeleteSelection();
                // After the view removes the entities, the diagram's SelectionArea is passed back
                // to the view with Undefined criteria to refresh its selection state.
                view.ChangeSelectionArea(view.CircuitDiagram.SelectionArea, EnumEntitySelectionCriteria.Undefined);

            }
        }

        public void AllignSelectedFunctionBlock(int diagramID, int menuButtonOption)
        {
            // Looks up the view with DiagramID -1 rather than diagramID; diagramID goes on to the
            // view's own alignment call together with menuButtonOption.
            ICircuitDiagramView view = GetDiagramView(-1);
            if (view != null)
                view.AllignSelectedEntity(diagramID, menuButtonOption);
        }

        public IFBEntityView GetSelectedCircuitElement(int diagramID)
        {
            ICircuitDiagramView diagramView = this.GetDiagramView(diagramID);
            if (diagramView != null)
            {
                return diagramView.GetSelectedCircuitElement();
            }

            return null;
        }

        /// <summary>
        /// Gets the main cir diagaram.
        /// </summary>
        /// <returns>Returns the Main Circuit Diagram</returns>
        public ICircuitDiagram GetMainCircuitDaigram()
        {
            // Returns the diagram of the view registered under -1, or null when there is none.
            ICircuitDiagramView view = GetDiagramView(-1);
            if (view != null)
                return view.CircuitDiagram;
            return null;
        }

        public ICircuitDiagramView GetSelectedView(int diagramID)
        {
            // Same lookup as GetDiagramView, made public; null for an unknown ID.
            return GetDiagramView(diagramID);
        }

        public IFunctionBlock GetSelectedFunctionBlock(int diagramID)
        {
            ICircuitDiagramView view = GetDiagramView(diagramID);

            if (view != null)
            {
                // Null is returned both for an unknown ID and for a view with nothing selected.
                IFBEntityView selectedElement = view.GetSelectedCircuitElement();
                if (selectedElement != null)
                {
                    return selectedElement.AsFunctionBlock;
                }

                return null;
            }

            return null;
        }

        public void DeleteAllViews()
        {
            // Only drops the references to the views; no diagram is changed here.
            diagramViews.Clear();
        }

        /// <summary>
        /// Gets the modified flag.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <returns>Returns whether the diagram is modified or not</returns>
        public bool GetModifiedFlag(int diagramID)
        {
            ICircuitDiagramView view = GetDiagramView(diagramID);
            // An unknown ID reads as not modified.
            return view != null && view.IsModified;
        }
        /// <summary>
        /// Check whether Project is modified
        /// </summary>
        /// <returns></returns>
        public bool IsProjectModified()
        {
            // True as soon as any view is modified; with no views the result is false.
            foreach (var view in diagramViews)
            {
                if (view.IsModified)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the modified flag.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <param name="isModified">if set to <c>true</c> [is modified].</param>
        /// <returns>Sets the property whether the diagram has been modified</returns>
        public void SetModifiedFlag(int diagramID, bool isModified)
        {
            ICircuitDiagramView view = GetDiagramView(diagramID);
            // Unknown IDs are ignored.
            if (view != null)
                view.IsModified = isModified;
        }

        /// <summary>
        /// This function is used to set modified flag for all program files assocatiated to the project
        /// </summary>
        /// <param name="isModified"></param>
        public void SetModifiedFlagForAllPrograms(bool isModified)
        {
            foreach (var view in diagramViews)
            {
                if (view != null)
                    view.IsModified = isModified;
            }
        }

        public FBDScreenEntityManager fbdScreenManager { get; set; }
        #endregion

        /// <summary>
        /// Performs the cut/copy/paste actions
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <param name="menuButtonOption">The menu button option.</param>
        public void PerformCutCopyPaste(int diagramID, int menuButtonOption)
        {
            try
            {
                // Option codes as handled here: 9006 copies and then deletes the selection, 9007
                // only copies, and 9008 pastes. Any other value does nothing.
                switch (menuButtonOption)
                {
                    case 9006:
                        // The copy has to run before the delete so that the clipboard gets clones
                        // of the entities while they still exist in the view.
                        CopySelection(diagramID, true);
                        GetDiagramView(diagramID).DeleteSelection();
                        break;
                    case 9007:
                        CopySelection(diagramID, true);
                        break;
                    case 9008:
                        PasteSelection(diagramID);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure goes back to the caller with its exception type unchanged.
                throw ex;
            }
        }

        #region Cut Copy Paste

        /// <summary>
        /// Clones blocks and the wires between them in two passes. The first pass deep-clones each
        /// function block and maps every original input and output connector to the clone's
        /// connector, using ConnectorNumber as the index into the clone's lists. The second pass
        /// rebuilds a wire only when both its ends are in that map, so wires to blocks outside the
        /// list are dropped. In the result all blocks come before all wires, whatever the input
        /// order, and entities that are neither blocks nor wires are left out.
        /// </summary>
        private List<IFBEntity> DeepCloneFBEntities(List<IFBEntity> entities)
        {
            List<IFBEntity> clonedObjList = new List<IFBEntity>();
            Dictionary<IFBConnector, IFBConnector> __originalAndClonedConnectorRelationship = new Dictionary<IFBConnector, IFBConnector>();
            foreach (IFBEntity entity in entities)
            {
                if (entity is IFunctionBlock)
                {
                    IFunctionBlock fb = entity as IFunctionBlock;
                    IFunctionBlock clonnedFunctionBlock = fb.DeepClone() as IFunctionBlock;
                    foreach (IFBConnector con1 in fb.InputConnectors)
                    {
                        IFBConnector __clonedConnector = clonnedFunctionBlock.InputConnectors[con1.ConnectorNumber];
                        // Dictionary.Add throws ArgumentException if the same block appears twice
                        // in the input, because its connectors would be added a second time.
                        __originalAndClonedConnectorRelationship.Add(con1, __clonedConnector);
                    }
                    foreach (IFBConnector con1 in fb.OutputConnectors)
                    {
                        IFBConnector __clonedConnector = clonnedFunctionBlock.OutputConnectors[con1.ConnectorNumber];
                        __originalAndClonedConnectorRelationship.Add(con1, __clonedConnector);
                    }

                    clonedObjList.Add(clonnedFunctionBlock);
                }
            }
            foreach (IFBEntity entity in entities)
            {
                if (entity is IWire)
                {
                    IWire wire = entity as IWire;
                    IFBConnector __sourceConnector = wire.SourceConnector;
                    IFBConnector __endConnector = wire.EndConnector;

                    IFBConnector clonedSourceConnector = null;
                    IFBConnector clonedEndConnector = null;
                    __originalAndClonedConnectorRelationship.TryGetValue(__sourceConnector, out clonedSourceConnector);
                    __originalAndClonedConnectorRelationship.TryGetValue(__endConnector, out clonedEndConnector);

                    // Example: blocks A and B with wires A→B and B→C give clones of A, B and A→B.
                    // B→C is skipped because C's connectors were never mapped.
                    if (clonedSourceConnector != null && clonedEndConnector != null)
                    {
                        IWire clonedWire = new FBDDataClasses.Wire.Wire(clonedSourceConnector, clonedEndConnector);
                        // Routing data is assigned from the original wire, so the new wire keeps
                        // the same displacement, rhombus point and path.
                        clonedWire.Displacement = wire.Displacement;
                        clonedWire.DisplacementPoints = wire.DisplacementPoints;
                        clonedWire.RombusPoint = wire.RombusPoint;
                        clonedWire.WirePath = wire.WirePath;
                        clonedObjList.Add(clonedWire);
                    }
                }
            }
            return clonedObjList;
        }

        /// <summary>
        /// Builds a new clipboard object from the view's current selection. Blocks and wires are
        /// cloned through DeepCloneFBEntities and text objects through the diagram. Plugs, sockets,
        /// wires that end at a plug and wires that start at a socket are not stored. The smallest X
        /// and the smallest Y over the stored blocks and text objects form a pivot, and every
        /// stored item is shifted by minus that pivot, so the copied group starts at (0,0).
        /// </summary>
        public void CopySelection(int diagramID, bool updatePivotPoint)
        {
            try
            {
                ICircuitDiagramView view = GetDiagramView(diagramID);
                ICircuitDiagram diagram = view.CircuitDiagram;
                FBDClipboardManager clipBoard = new FBDClipboardManager();
                IFBDClipboardDataObject data = new FBDClipboardDataObject();
                List<IFBEntity> __selectedFBEntities = DeepCloneFBEntities(view.CopySelection());

                // Duplicates are removed and the list is ordered by TextObjectID, so text objects
                // reach the clipboard in a stable order.
                List<ITextObject> distinctSelectedTextObjects = view.TextObjectViewInstance.SelectedtextObjectList.Distinct().ToList().OrderBy(x => x.TextObjectID).ToList();
                List<ITextObject> __selectedTextObject = diagram.DeepCloneTextObject(distinctSelectedTextObjects);
                // Starts at Int32.MaxValue so that the first stored item sets both coordinates. If
                // nothing is stored, the pivot keeps that value and the shift loops below have
                // nothing to move.
                Point pivotPoint = new Point(Int32.MaxValue, Int32.MaxValue);

                //add function blocks and connecting wires to cliboard
                foreach (var entity in __selectedFBEntities)
                {
                    if (entity is IFunctionBlock)
                    {
                        // Plugs and sockets are not stored; PasteSelection creates new pairs on
                        // its own.
                        if (entity.FunctionBlockType != FBD.CommonEnumerations.FBType.PLUG && entity.FunctionBlockType != FBD.CommonEnumerations.FBType.SOCKET)
                        {
                            IFunctionBlock fb = entity as IFunctionBlock;
                            Point fbPosition = fb.StartPosition;

                            // Example: blocks starting at (120,80) and (60,200) give a pivot of
                            // (60,80). X and Y are minimised separately, so the pivot need not be
                            // the corner of any single block.
                            if (fbPosition.X < pivotPoint.X)
                            {
                                fbPosition = fb.StartPosition;
                                pivotPoint.X = fbPosition.X;
                            }
                            fbPosition = fb.StartPosition;
                            if (fbPosition.Y < pivotPoint.Y)
                            {
                                fbPosition = fb.StartPosition;
                                pivotPoint.Y = fbPosition.Y;
                            }
                            data.FunctionBlocks.Add(fb);
                        }
                    }
                    else if (entity is IWire)
                    {
                        // A wire is stored unless it ends at a plug or starts at a socket.
                        if ((entity as IWire).EndConnector.FunctionBlockType != FBD.CommonEnumerations.FBType.PLUG && (entity as IWire).SourceConnector.FunctionBlockType != FBD.CommonEnumerations.FBType.SOCKET)
                        {
                            data.Wires.Add(entity as IWire);
                        }
                    }
                }
                //Add Text Object to Clipboard
                foreach (ITextObject item in __selectedTextObject)
                {

                    var location = item.Location;
                    if (location.X < pivotPoint.X)
                    {
                        location = item.Location;
                        pivotPoint.X = location.X;
                    }
                    location = item.Location;
                    if (location.Y < pivotPoint.Y)
                    {
                        location = item.Location;
                        pivotPoint.Y = location.Y;
                    }
                    data.TextObject.Add(item);
                }
                //Update positions of all objects being added to clipboard
                Point __deltaDisplacement = new Point(-pivotPoint.X, -pivotPoint.Y);
                foreach (ITextObject item in data.TextObject)
                {
                    item.Location = new Point(item.Location.X + __deltaDisplacement.X, item.Location.Y + __deltaDisplacement.Y);
                }
                Point __deltaDisplacementForFB = new Point(-pivotPoint.X, -pivotPoint.Y);
                foreach (IFunctionBlock fb in data.FunctionBlocks)
                {
                    fb.StartPosition = new Point(fb.StartPosition.X + __deltaDisplacementForFB.X, fb.StartPosition.Y + __deltaDisplacementForFB.Y);
                    // Connector positions are recomputed from the new StartPosition so they move
                    // with the block.
                    fb.AllignConnectorPosition();
                }

                // Assigning DataObject replaces whatever the clipboard held before.
                clipBoard.DataObject = data;
                // PasteSelection compares the current pointer with this recorded one when it
                // decides whether to snap pasted items.
                view.MousePointerAtTheTimeOfCopyOperation = view.CurrentMousePointer;


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Pastes the clipboard into the view with diagramID. It returns false only when the
        /// clipboard is empty or holds neither blocks nor text objects, and true once the paste has
        /// run. Blocks are placed, added and registered in the symbol table. Wires follow unless
        /// they touch a block rejected for the selected PLC. Plug/socket pairs are rebuilt, text
        /// objects get new IDs, and everything added is selected and recorded for undo.
        /// </summary>
        public bool PasteSelection(int diagramID)
        {
            bool __status = false;
            FBDClipboardManager clipboard = new FBDClipboardManager();
            IFBDClipboardDataObject data = clipboard.DataObject;
            // A clipboard that holds only wires also counts as empty here.
            if (data == null || (data.FunctionBlocks.Count == 0 && data.TextObject.Count == 0))
            {
                return __status;
            }

            Dictionary<IFBConnector, IFBConnector> __originalAndClonedConnectorRelationship = new Dictionary<IFBConnector, IFBConnector>();
            ICircuitDiagramView view = GetDiagramView(diagramID);
            ICircuitDiagram diagram = view.CircuitDiagram;
            List<IFBEntity> distributedEntities = new List<IFBEntity>();
            List<ITextObject> distributedTextObject = new List<ITextObject>();

            // Clipboard positions start at (0,0), so adding the current mouse position puts the
            // group's top-left corner at the pointer.
            Point mousePoint = new Point(view.CurrentMousePointer.X, view.CurrentMousePointer.Y);
            Point displacement = new Point(view.CurrentMousePointer.X, view.CurrentMousePointer.Y);

            //Clone the objects being added from clipboard - Cannot do shallow cloning as it will add relationship with original elements
            List<IFBEntity> __clonedObjList = DeepCloneFBEntities(data.Entities);
            List<IFunctionBlock> __lineSnapFunctionBlocksToRemove = new List<IFunctionBlock>();
            Dictionary<string, IFunctionBlock> __baseLineSnapPlugList = new Dictionary<string, IFunctionBlock>();
            Dictionary<string, IFunctionBlock> __baseLineSnapSocketList = new Dictionary<string, IFunctionBlock>();
            var __selectedEntities = view.GetSelectedElements();
            // The view's current selection, minus plugs, sockets, wires into a plug and wires out
            // of a socket, is used below to paste each clone onto the selected entity at the same
            // index.
            var __selectedEntitiesNotLineSnap = new List<IFBEntityView>();
            foreach (IFBEntityView cvEntity in __selectedEntities)
            {
                if (cvEntity.IsFunctionBlock)
                {
                    if (cvEntity.AsFunctionBlock.FunctionBlockType != FBType.PLUG && cvEntity.AsFunctionBlock.FunctionBlockType != FBType.SOCKET)
                    {
                        __selectedEntitiesNotLineSnap.Add(cvEntity);
                    }
                    //Line Snap No need to add
                }
                else if (cvEntity.IsWire)
                {
                    var cvWire = cvEntity.AsWire;
                    if ((cvWire.EndConnector as IFBConnector).FunctionBlockType != FBType.PLUG && (cvWire.SourceConnector as IFBConnector).FunctionBlockType != FBType.SOCKET)
                    {
                        __selectedEntitiesNotLineSnap.Add(cvEntity);
                    }
                }
            }

            foreach (IFBEntity entity in __clonedObjList)
            {
                // Only ordinary blocks take this branch; a plug or socket clone matches neither
                // this branch nor the wire branch and is not pasted.
                if (entity is IFunctionBlock && (entity as IFunctionBlock).FunctionBlockType != FBType.PLUG && (entity as IFunctionBlock).FunctionBlockType != FBType.SOCKET)
                {
                    IFunctionBlock functionBlock = entity as IFunctionBlock;
                    // Read here, before the block is added, so the clipboard block it came from
                    // can be found by this number later.
                    string __tempAlloNumber = functionBlock.OperandStructure.AllocationNumber;

                    // Blocks the selected PLC does not support are not pasted. They are collected
                    // so that wires touching them are skipped as well.
                    if (diagram.IsFunctionBlockValidForSelectedPlc(functionBlock.FunctionBlockType))
                    {
                        bool result = diagram.AddEntity(functionBlock, EnumEntityAddAction.NewlyCreatedEntity);
                        if (!result)
                        {
                            // If we are unable to paste then we are breaking the paste operation and displaying the error message
                            string message = XMLResourceManager.Default.GetMLString("NUMBER_OF_FUNCTION_BLOCKS_CAN_0");
                            string title = XMLResourceManager.Default.GetMLString("PASTE_1");
                            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // break ends the whole entity loop, so the remaining blocks and wires
                            // are not pasted. Plug/socket rebuilding, text objects and undo
                            // recording still run for what was already added.
                            break;
                        }

                        ChecknAddAllocationNumberToSymbolTable(diagramID, functionBlock);

                        //inspite of deep clonning we need to do the below steps, because cloned object for FB doesnt contain the the message resource
                        UpdateFBInfoForMultilingual(functionBlock);

                        __selectedEntities = view.GetSelectedElements();
                        ChecknAddAllocationNumberToSymbolTable(diagramID, functionBlock);
                        Point __mousePointAtTheTimeOfCopy = view.MousePointerAtTheTimeOfCopyOperation;

                        IFBEntityView __matchingFBView = null;
                        Point __previousAdjustment = new Point(0, 0);
                        // Paste onto a selection: when the selection holds exactly as many
                        // entities as there are clones, each block takes the start position of the
                        // selected entity at its own index and is shifted by (20,25) instead of
                        // the mouse position. Example: a selected block at (100,60) gets its copy
                        // at (120,85). From then on mousePoint stays (20,25) for the rest of this
                        // paste.
                        if (__selectedEntitiesNotLineSnap.Count > 0 && __clonedObjList.Count == __selectedEntitiesNotLineSnap.Count)
                        {
                            __matchingFBView = __selectedEntitiesNotLineSnap.ElementAt(__clonedObjList.IndexOf(entity));
                            functionBlock.StartPosition = __matchingFBView.AsFunctionBlock.StartPosition;
                            mousePoint = new Point(20, 25);
                        }
                        __previousAdjustment = new Point(functionBlock.StartPosition.X, functionBlock.StartPosition.Y);
                        functionBlock.StartPosition = new Point(functionBlock.StartPosition.X + mousePoint.X, functionBlock.StartPosition.Y + mousePoint.Y);
                        functionBlock.AllignConnectorPosition();

                        //Snap to grid adjustments : We always ignore the number of clicks to paste. We just try to align the topleft corner of the copied block
                        // of function block to the next available position on the diagram
                        if (FBDGlobalSettings.Settings.SnapToGrid)
                        {
                            Point __displacementAdjustmentFromSnap = new Point();
                            Point __totalCoOrdinateReplacement = new Point();
                            // The correction moves the block rectangle's top-left corner down to
                            // the grid line at or below it, as worked out in
                            // UpdateCoOrdinatesForSnapToGrid.
                            UpdateCoOrdinatesForSnapToGrid(functionBlock.BlockRectangle.X, functionBlock.BlockRectangle.Y, ref __displacementAdjustmentFromSnap);
                            __totalCoOrdinateReplacement = functionBlock.StartPosition;
                            __totalCoOrdinateReplacement.X += __displacementAdjustmentFromSnap.X;
                            __totalCoOrdinateReplacement.Y += __displacementAdjustmentFromSnap.Y;
                            // The snapped position is applied only when the pointer has moved
                            // since the copy and the snapped result differs from the position
                            // before the offset. In that case, and whenever those two positions
                            // are equal, the view's pointer is reset to the copy-time one. After
                            // such a reset the pointers are equal, so later blocks of the same
                            // paste keep their unsnapped positions.
                            if (view.CurrentMousePointer != view.MousePointerAtTheTimeOfCopyOperation && __previousAdjustment != __totalCoOrdinateReplacement)
                            {
                                functionBlock.StartPosition = __totalCoOrdinateReplacement;
                                view.CurrentMousePointer = view.MousePointerAtTheTimeOfCopyOperation;
                            }
                            if (__previousAdjustment == __totalCoOrdinateReplacement)
                            {
                                view.CurrentMousePointer = view.MousePointerAtTheTimeOfCopyOperation;
                            }
                            functionBlock.AllignConnectorPosition();
                        }


                        // Blocks go into distributedEntities as the same objects that were added
                        // to the diagram.
                        distributedEntities.Add(functionBlock);

                        // The clipboard block with the same allocation number is looked up, and
                        // only the first match's connectors are examined.
                        IEnumerable<IFunctionBlock> __currentMatchingFBs = data.FunctionBlocks.Where(s => s.OperandStructure.AllocationNumber == __tempAlloNumber);
                        if (__currentMatchingFBs.Count() > 0)
                        {
                            //map input and output connections
                            List<IFunctionBlock> tempList = __currentMatchingFBs.ToList();
                            // For each wire from this block's outputs to a plug, the key is the
                            // plug's allocation number + '#' + the number of the plug's partner,
                            // and the pasted block is stored as the block that feeds that plug.
                            // The first block stored for a key is kept.
                            foreach (IFBConnector item in tempList[0].OutputConnectors)
                            {
                                foreach (IWire wire in item.ConnectedWireList)
                                {
                                    if (wire.EndConnector.FunctionBlockType == FBType.PLUG)
                                    {
                                        var __fbOfconnectorAtPlugEnd = wire.EndConnector.FunctionBlock;
                                        var __partnerFBAtPlugEnd = ((Plug)__fbOfconnectorAtPlugEnd).PartnerFB;
                                        string index = __fbOfconnectorAtPlugEnd.OperandStructure.AllocationNumber + "#" + __partnerFBAtPlugEnd.OperandStructure.AllocationNumber;
                                        if (!__baseLineSnapPlugList.ContainsKey(index))
                                            __baseLineSnapPlugList.Add(index, functionBlock);
                                    }
                                }
                            }

                            foreach (IFBConnector item in tempList[0].InputConnectors)
                            {
                                foreach (IWire wire in item.ConnectedWireList)
                                {
                                    // For each wire into this block's inputs from a socket, the
                                    // key is the partner's number + '#' + the socket's number. It
                                    // equals the plug key when the plug and the socket are each
                                    // other's partners, and the pasted block is stored as the
                                    // block the socket feeds.
                                    if (wire.SourceConnector.FunctionBlockType == FBType.SOCKET)
                                    {
                                        var __fbOfconnectorAtSocketEnd = wire.SourceConnector.FunctionBlock;
                                        var __partnerFBAtSocketEnd = ((Socket)__fbOfconnectorAtSocketEnd).PartnerFB;
                                        string index = __partnerFBAtSocketEnd.OperandStructure.AllocationNumber + "#" + __fbOfconnectorAtSocketEnd.OperandStructure.AllocationNumber;
                                        if (!__baseLineSnapSocketList.ContainsKey(index))
                                            __baseLineSnapSocketList.Add(index, functionBlock);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // DeepCloneFBEntities puts all blocks before all wires, so this list is
                        // complete before the first wire is checked.
                        __lineSnapFunctionBlocksToRemove.Add(functionBlock);
                    }
                }
                if (entity is IWire)
                {
                    IWire wire = entity as IWire;
                    //Check whether the Source or End Connector of each wire belongs to the Function Block that is planned to be removed. 
                    //If yes, we skip the operation, if no, we add the wire

                    if (!__lineSnapFunctionBlocksToRemove.Contains(wire.EndConnector.ConnectedFunctionBlock()) && !__lineSnapFunctionBlocksToRemove.Contains(wire.SourceConnector.ConnectedFunctionBlock()))
                    {
                        diagram.AddEntity(wire, EnumEntityAddAction.NewlyCreatedEntity);
                        // The undo list and the selected views get a deep clone of the wire, not
                        // the object added to the diagram.
                        distributedEntities.Add(wire.DeepClone());
                    }
                }
            }

            //Add Line Snap Functions
            foreach (var pair in __baseLineSnapPlugList)
            {
                string __plugPartnerFBIndex = pair.Key;
                if (__baseLineSnapSocketList.ContainsKey(__plugPartnerFBIndex))
                {
                    // The key is split at its first '#': the plug's allocation number comes before
                    // it and the socket's after it.
                    string partnerPlugFBAllocNumber = __plugPartnerFBIndex.Substring(0, __plugPartnerFBIndex.IndexOf('#'));
                    string fbSocketAllocNumber = __plugPartnerFBIndex.Substring(__plugPartnerFBIndex.IndexOf('#') + 1);
                    IFunctionBlock partnerPlugFB = pair.Value;
                    IFunctionBlock fbSocket = __baseLineSnapSocketList[__plugPartnerFBIndex];
                    //create a new Plug instance                        
                    string tempStr = partnerPlugFBAllocNumber.Substring(0, partnerPlugFBAllocNumber.IndexOf('S'));
                    // Convert.ToInt32 throws FormatException if that last character is not a
                    // digit.
                    int __connectorNumber = Convert.ToInt32(tempStr.Substring(tempStr.Length - 1));
                    // Vertical offset by connector number: 0 gives 40, 1 gives 1*10+10 = 20, 2
                    // gives -(2*5+10) = -20, 3 gives -(3*10+10) = -40, and a negative number gives
                    // 40. The offset is subtracted below, so higher connector numbers place the
                    // new blocks further down.
                    int __yComponentOfFBLocation = __connectorNumber > 0 ? (__connectorNumber > 1 ? (__connectorNumber * (__connectorNumber > 2 ? 10 : 5) + 10) * -1 : __connectorNumber * (__connectorNumber == 0 ? 15 : 10) + 10) : 40;

                    FBConfigurationManagement.FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.PLUG);
                    Point plugLocation = partnerPlugFB.BlockRectangle.Location;
                    // Example: a feeding block at (200,100) with connector 1 puts the plug at
                    // (250, 100-15-20) = (250,65).
                    plugLocation = new Point(plugLocation.X + 50, plugLocation.Y - 15 - __yComponentOfFBLocation);

                    IFunctionBlock plugFB = FBProvider.Instance.GetFBFunctionBlock(FBType.PLUG, plugLocation);
                    // The plug's number is 'P' + the feeding block's number + the connector digit;
                    // the socket's full number is appended further down.
                    plugFB.OperandStructure.AllocationNumber = string.Format("{0}{1}{2}", "P", partnerPlugFB.OperandStructure.AllocationNumber, tempStr.Substring(tempStr.Length - 1));
                    Plug _newPlug = (Plug)plugFB;
                    _newPlug.SourceFB = partnerPlugFB;
                    _newPlug.DestinationFB = fbSocket;
                    _newPlug.ConnectorNumber = Convert.ToInt32(tempStr.Substring(tempStr.Length - 1));
                    // Runs before the plug is added to the diagram, so only blocks already in the
                    // diagram are avoided.
                    UpdateLocation(view, plugFB);

                    FBConfigurationManagement.FBConfigurationDataHandler.Instance.GetInstructionInfo(FBType.SOCKET);
                    Point socketLocation = fbSocket.BlockRectangle.Location;
                    // Example: a fed block at (400,100) with offset 20 puts the socket at
                    // (340,70).
                    socketLocation = new Point(socketLocation.X - 60, socketLocation.Y - 10 - __yComponentOfFBLocation);
                    //create a new Socket instance
                    IFunctionBlock socketFB = FBProvider.Instance.GetFBFunctionBlock(FBType.SOCKET, socketLocation);
                    // The socket's number is 'S' + the fed block's number + the last character of
                    // the socket part of the key.
                    socketFB.OperandStructure.AllocationNumber = string.Format("{0}{1}{2}", "S", fbSocket.OperandStructure.AllocationNumber, fbSocketAllocNumber.Substring(fbSocketAllocNumber.Length - 1));
                    Socket newSocket = (Socket)socketFB;
                    newSocket.SourceFB = partnerPlugFB;
                    newSocket.DestinationFB = fbSocket;
                    newSocket.ConnectorNumber = Convert.ToInt32(fbSocketAllocNumber.Substring(fbSocketAllocNumber.Length - 1));
                    UpdateLocation(view, socketFB);

                    // The plug's number becomes its own number followed by the socket's full
                    // number.
                    plugFB.OperandStructure.AllocationNumber = plugFB.OperandStructure.AllocationNumber + socketFB.OperandStructure.AllocationNumber;
                    view.CircuitDiagram.AddEntity(plugFB, EnumEntityAddAction.NewlyCreatedEntity);
                    view.CircuitDiagram.AddEntity(socketFB, EnumEntityAddAction.NewlyCreatedEntity);

                    //create and add a new wire for Plug
                    IWire plugWire = AddWireForPlugAndSocket(view.CircuitDiagram, partnerPlugFB, plugFB, 0);
                    view.CircuitDiagram.AddEntity(plugWire, EnumEntityAddAction.NewlyCreatedEntity);
                    //create and add a new wire for Socket
                    IWire socketWire = AddWireForPlugAndSocket(view.CircuitDiagram, newSocket, fbSocket, newSocket.ConnectorNumber);
                    view.CircuitDiagram.AddEntity(socketWire, EnumEntityAddAction.NewlyCreatedEntity);

                    // The two new blocks are linked to each other as partners.
                    _newPlug.PartnerFB = socketFB;
                    newSocket.PartnerFB = plugFB;

                    distributedEntities.Add((IFBEntity)plugFB);
                    distributedEntities.Add((IFBEntity)socketFB);
                    distributedEntities.Add((IFBEntity)plugWire);
                    distributedEntities.Add((IFBEntity)socketWire);
                }
            }


            ITextObject __matchTextObject = null;
            var __pastedTextObjectList = new List<ITextObject>();
            // Text objects are cloned from the clipboard, so the stored objects keep their
            // positions for a later paste.
            List<ITextObject> __clonedTOList = diagram.DeepCloneTextObject(data.TextObject);
            if (__clonedTOList.Count() > 0)
            {
                view.TextObjectViewInstance.UnselectAllTextObject();
            }
            //Adjust Display location of the items being pasted
            foreach (ITextObject txtObj in __clonedTOList)
            {
                ITextObject __textObject = txtObj;
                Point __mousePoint = view.MousePointerAtTheTimeOfCopyOperation;
                // Marks the view with DiagramID -1 as modified, once for each pasted text object.
                SetModifiedFlag(-1, true);
                List<ITextObject> __selectedTextObjects = view.TextObjectViewInstance.SelectedtextObjectList;
                Point __previousAdjustment = new Point(0, 0);
                // Paste onto a text selection of the same count: each copy starts at the selected
                // object with the same index and moves by half that object's width and height.
                // Example: a selected 80x20 object at (50,50) gives a copy at (90,60). Otherwise
                // the displacement is the current mouse position, and the last displacement
                // computed carries over to later objects.
                if (__selectedTextObjects.Count() > 0 && __clonedTOList.Count == __selectedTextObjects.Count)
                {
                    __matchTextObject = __selectedTextObjects.ElementAt(__clonedTOList.IndexOf(txtObj));
                    __textObject.Location = __matchTextObject.Location;
                    displacement = new Point(__matchTextObject.Width / 2, __matchTextObject.Height / 2);
                }
                __previousAdjustment = new Point(__textObject.Location.X, __textObject.Location.Y);
                __textObject.Location = new Point(__textObject.Location.X + displacement.X, __textObject.Location.Y + displacement.Y);
                // Pulls the object back inside the page when the offset has pushed it past an
                // edge.
                AdjustTextObjectPositionInsideEditor(__textObject);
                //Snap to grid adjustments : We always ignore the number of clicks to paste. We just try to align the topleft corner of the copied block
                // of function block to the next available position on the diagram
                if (FBDGlobalSettings.Settings.SnapToGrid)
                {
                    Point __displacementAdjustmentFromSnap = new Point();
                    Point __totalCoOrdinateReplacement = new Point();
                    UpdateTextObjectCoOrdinatesForSnapToGrid(__textObject.Location.X, __textObject.Location.Y, ref __displacementAdjustmentFromSnap);
                    __totalCoOrdinateReplacement = __textObject.Location;
                    __totalCoOrdinateReplacement.X += __displacementAdjustmentFromSnap.X;
                    __totalCoOrdinateReplacement.Y += __displacementAdjustmentFromSnap.Y;
                    // Besides the moved-pointer case used for blocks, snapping is also applied
                    // whenever there is no text selection of matching count.
                    if ((view.CurrentMousePointer != view.MousePointerAtTheTimeOfCopyOperation && __previousAdjustment != __totalCoOrdinateReplacement) || (__selectedTextObjects.Count <= 0 || __clonedTOList.Count != __selectedTextObjects.Count))
                    {
                        __textObject.Location = __totalCoOrdinateReplacement;
                        view.CurrentMousePointer = view.MousePointerAtTheTimeOfCopyOperation;
                    }

                    if (__previousAdjustment == __totalCoOrdinateReplacement)
                    {
                        view.CurrentMousePointer = view.MousePointerAtTheTimeOfCopyOperation;
                    }
                }

                // The ID is one more than the largest ID in the diagram at this point, or 1 when
                // the diagram has no text objects.
                if (diagram.TextObjectElements.Count > 0)
                {
                    int maxTextObjectID = (from a in diagram.TextObjectElements
                                           select a.TextObjectID).Max();


                    __textObject.TextObjectID = maxTextObjectID + 1;
                }
                else
                {
                    __textObject.TextObjectID = 1;
                }
                // The diagram receives a deep clone, and that clone is the object tracked as
                // pasted.
                ITextObject __clonedTextObjectItem = __textObject.DeepClone();
                diagram.AddTextObjectEntity(__clonedTextObjectItem, EnumEntityAddAction.NewlyCreatedEntity);
                __pastedTextObjectList.Add(__clonedTextObjectItem);
            }
            view.TextObjectViewInstance.UnselectAllTextObject();
            if (__pastedTextObjectList.Count > 0)
            {
                //add action type for undo redo entity
                IActionData actionData = new ActionData(diagram.DeepCloneTextObject(__pastedTextObjectList));
                // One undo action covers all pasted text objects and holds clones of them.
                diagram.AddTextObjectItemForUndoRedoAction(FBDUndoRedoActionType.TextObjectEntityAdd, actionData);
                for (int _count = 0; _count < __pastedTextObjectList.Count; _count++)
                {
                    // Pairing by index works because exactly one pasted object was produced for
                    // each cloned object, in the same order.
                    __pastedTextObjectList[_count].IsTextSelected = __clonedTOList[_count].IsTextSelected;
                    if (__pastedTextObjectList[_count].IsTextSelected == true)
                    {
                        view.TextObjectViewInstance.IsTextObjectSelected = true;
                    }
                }

            }
            // The old selection is cleared, and views are created and selected only for the
            // entities pasted here.
            view.ClearSelection();
            foreach (var ent_view in view.CreateDrawingViews(distributedEntities))
            {
                ent_view.IsSelected = true;
            }

            //Add Undo Redo Action for Wires when we are adding FB
            if (distributedEntities.Count > 0)
            {

                // All blocks, wires and new plug/socket entities share one undo action.
                IActionData actionData = new ActionData(distributedEntities);
                view.CircuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.FBEntityAdd, actionData);
            }

            // Also reached when the entity loop was broken off after a failed AddEntity.
            __status = true;


            return __status;
        }

        /// <summary>
        /// Moves a block that is about to be added so it stays inside the page area and off
        /// existing entities. A plug is first moved down in 25-unit steps when another plug has a
        /// source block at the same start position; a socket is checked the same way against
        /// destination blocks. After that move the method stops early if both coordinates are
        /// positive. A block still outside the area is pulled inside and stepped along until its
        /// rectangle no longer intersects an entity.
        /// </summary>
        private void UpdateLocation(ICircuitDiagramView view, IFunctionBlock fbblock)
        {
            Point userPageStartPosition = new Point(0, 0);
            int horizontalPage = FBDGlobalSettings.Settings.HorizontalPages;
            int verticalPage = FBDGlobalSettings.Settings.VerticlePages;

            // Page area: print width times horizontal pages plus 10, and print height times
            // vertical pages plus 20. Example: a width of 800 over 2 pages gives 1610.
            int userPageWidth = FBDGlobalSettings.Settings.PagePrintAreaWidth * horizontalPage + 10;
            int userPageHeight = FBDGlobalSettings.Settings.PagePrintAreaHeight * verticalPage + 20;



            Size bounds = new Size((int)((userPageWidth) * 1.0), (int)((userPageHeight) * 1.0));
            // The limits leave room for two block widths before the right edge and two block
            // heights before the bottom edge.
            int limit_xCoordinate = bounds.Width - ((FBD.FBDGlobal.ScreenConstants.FunctionalBlockWidth) * 2);
            int limit_yCoordinate = bounds.Height - ((FBD.FBDGlobal.ScreenConstants.FunctionBlockHeight) * 2);

            bool status = false;
            int deltaXForSameLocation = 25;
            bool currentPlugSameLocation = false;
            List<IFBEntity> tempFBList = view.CircuitDiagram.FBPElements;
            // Detects whether an existing plug is fed by a source block with the same start
            // position as this plug's source.
            if (fbblock.FunctionBlockType == FBType.PLUG)
            {
                foreach (var tempFB in tempFBList)
                {
                    if (tempFB != null)
                    {
                        if (tempFB.FunctionBlockType != FBType.NONE && tempFB.FunctionBlockType == FBType.PLUG)
                        {
                            if ((fbblock as Plug).SourceFB.StartPosition == (tempFB as Plug).SourceFB.StartPosition)
                            {
                                currentPlugSameLocation = true;
                                break;
                            }
                        }
                    }
                }
            }

            if (fbblock.FunctionBlockType == FBType.PLUG & currentPlugSameLocation)
            {
                currentPlugSameLocation = false;
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y);
                bool tempFBList_IsNoNull = true;
                // Each pass moves the plug to 25 below every matching plug it meets. The outer
                // loop repeats the pass until a pass meets an element that is null or not a plug.
                while (tempFBList_IsNoNull)
                {
                    tempFBList = view.CircuitDiagram.FBPElements;
                    foreach (var tempFB in tempFBList)
                    {
                        if (tempFB != null && tempFB.FunctionBlockType != FBType.NONE && tempFB.FunctionBlockType == FBType.PLUG)
                        {
                            if ((fbblock as Plug).SourceFB.StartPosition == (tempFB as Plug).SourceFB.StartPosition)
                            {
                                currentPlugSameLocation = true;
                                fbblock.StartPosition = new Point(fbblock.StartPosition.X, deltaXForSameLocation + (tempFB as Plug).StartPosition.Y);
                            }
                        }
                        else
                        {
                            tempFBList_IsNoNull = false;
                        }
                    }
                }
            }
            if (fbblock.FunctionBlockType == FBType.PLUG & currentPlugSameLocation)
            {
                // If stacking pushed the plug past the bottom limit, it goes 25 left of its source
                // block at the same height. If that spot overlaps an entity, it goes 25 up and
                // left of that entity instead.
                if (fbblock.StartPosition.Y > limit_yCoordinate)
                {
                    fbblock.StartPosition = new Point((fbblock as Plug).SourceFB.StartPosition.X - deltaXForSameLocation, (fbblock as Plug).SourceFB.StartPosition.Y);
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    IFBEntity tempFB = view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle);
                    if (tempFB != null)
                    {
                        fbblock.StartPosition = new Point((tempFB as IFunctionBlock).StartPosition.X - deltaXForSameLocation, (tempFB as IFunctionBlock).StartPosition.Y - deltaXForSameLocation);
                    }
                }

                // Positive coordinates end placement for a stacked plug; otherwise the general
                // checks below still run.
                if (fbblock.StartPosition.X > 0 && fbblock.StartPosition.Y > 0)
                {
                    return;
                }
            }
            // Same scheme for sockets, matched on the destination block's position; the overflow
            // branch below uses the socket's source block instead.
            if (fbblock.FunctionBlockType == FBType.SOCKET)
            {
                foreach (var tempFB in tempFBList)
                {
                    if (tempFB != null)
                    {
                        if (tempFB.FunctionBlockType == FBType.SOCKET)
                        {
                            if ((fbblock as Socket).DestinationFB.StartPosition == (tempFB as Socket).DestinationFB.StartPosition)
                            {
                                currentPlugSameLocation = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (fbblock.FunctionBlockType == FBType.SOCKET & currentPlugSameLocation)
            {
                currentPlugSameLocation = false;
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y);
                bool tempFBList_IsNoNull = true;
                while (tempFBList_IsNoNull)
                {
                    tempFBList = view.CircuitDiagram.FBPElements;
                    foreach (var tempFB in tempFBList)
                    {
                        if (tempFB != null && tempFB.FunctionBlockType == FBType.SOCKET)
                        {
                            if ((fbblock as Socket).DestinationFB.StartPosition == (tempFB as Socket).DestinationFB.StartPosition)
                            {
                                currentPlugSameLocation = true;
                                fbblock.StartPosition = new Point(fbblock.StartPosition.X, deltaXForSameLocation + (tempFB as Socket).StartPosition.Y);
                            }
                        }
                        else
                        {
                            tempFBList_IsNoNull = false;
                        }
                    }
                }
            }
            if (fbblock.FunctionBlockType == FBType.SOCKET & currentPlugSameLocation)
            {
                if (fbblock.StartPosition.Y > limit_yCoordinate)
                {
                    fbblock.StartPosition = new Point((fbblock as Socket).SourceFB.StartPosition.X - deltaXForSameLocation, (fbblock as Socket).SourceFB.StartPosition.Y);
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    IFBEntity tempFB = view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle);
                    if (tempFB != null)
                    {
                        fbblock.StartPosition = new Point((tempFB as IFunctionBlock).StartPosition.X - deltaXForSameLocation, (tempFB as IFunctionBlock).StartPosition.Y - deltaXForSameLocation);
                    }
                }

                if (fbblock.StartPosition.X > 0 && fbblock.StartPosition.Y > 0)
                {
                    return;
                }
            }


            // A negative X restarts the block at X=10 and steps it down 10 at a time until it is
            // free, moving it right by 20 on each step that lands below the bottom limit.
            if (fbblock.StartPosition.X < 0)
            {
                status = false;
                fbblock.StartPosition = new Point(10, fbblock.StartPosition.Y);
                while (!status)
                {
                    // The rectangle is rebuilt from the candidate StartPosition before each
                    // intersection test, so the test checks the candidate spot.
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) != null)
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y + 10);
                        if (fbblock.StartPosition.Y > limit_yCoordinate)
                        {
                            fbblock.StartPosition = new Point(fbblock.StartPosition.X + 20, fbblock.StartPosition.Y);
                        }
                    }
                    else
                    {
                        status = true;
                    }
                }
            }

            // A negative Y restarts the block at Y=10, clamps X to 20 inside the right limit and
            // steps the block down 10 at a time until it is free. This test is separate from the
            // X<0 test, so both can run.
            if (fbblock.StartPosition.Y < 0)
            {
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, 10);
                status = false;
                while (!status)
                {
                    if (fbblock.StartPosition.X > limit_xCoordinate)
                        fbblock.StartPosition = new Point(limit_xCoordinate - 20, fbblock.StartPosition.Y);

                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) != null)
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y + 10);
                    }
                    else
                        status = true;
                }
            }
            else if (fbblock.StartPosition.X > limit_xCoordinate)
            {
                fbblock.StartPosition = new Point(limit_xCoordinate - 20, fbblock.StartPosition.Y);
                status = false;
                while (!status)
                {
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) != null)
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X, fbblock.StartPosition.Y + 10);
                    }
                    else
                        status = true;
                }
                return;
            }
            else if (fbblock.StartPosition.Y > limit_yCoordinate)
            {
                fbblock.StartPosition = new Point(fbblock.StartPosition.X, limit_yCoordinate - 20);
                status = false;
                while (!status)
                {
                    fbblock.BlockRectangle = new Rectangle(fbblock.StartPosition, new Size(fbblock.BlockRectangle.Width, fbblock.BlockRectangle.Height));
                    if (view.CircuitDiagram.GetIntersectedEntityForCoOrdinate(fbblock.BlockRectangle) != null)
                    {
                        fbblock.StartPosition = new Point(fbblock.StartPosition.X + 20, fbblock.StartPosition.Y);
                    }
                    else
                        status = true;
                }
            }
        }

        /// <summary>
        /// Adds  new wire to plug
        /// </summary>
        /// <param name="circuitDiagram">The circuit diagram.</param>
        /// <param name="sourceFunctionBlock">The source function block type.</param>
        /// <param name="destFunctionBlock">The end function block type.</param>
        private IWire AddWireForPlugAndSocket(ICircuitDiagram circuitDiagram, IFunctionBlock sourceFunctionBlock,
                                         IFunctionBlock destFunctionBlock, int propertyNumber)
        {
            // Returns null when there is no source block.
            if (sourceFunctionBlock == null)
            {
                return null;
            }

            // The source's first output is always used. The wire lists of both connectors are
            // cleared before the new wire is built on them.
            OutputConnector outputConnector = sourceFunctionBlock.OutputConnectors[0] as OutputConnector;
            (outputConnector as FBConnector).ConnectedWireList.Clear();

            InputConnector inputConnector = destFunctionBlock.InputConnectors[propertyNumber] as InputConnector;
            (inputConnector as FBConnector).ConnectedWireList.Clear();

            IWire tempWire = new FBDDataClasses.Wire.Wire(outputConnector, inputConnector);
            return tempWire;
        }

        /// <summary>
        /// Updates the FBL info for multilingual.
        /// </summary>
        /// <param name="fb">The fb.</param>
        private static void UpdateFBInfoForMultilingual(IFunctionBlock fb)
        {
            // A fresh block of the same type from FBProvider supplies the current display text;
            // the clone's text is replaced only if such a block was created.
            IFunctionBlock tempFb = FBProvider.Instance.GetFBFunctionBlock(fb.FunctionBlockType, fb.StartPosition);
            if (tempFb != null)
                fb.FunctionBlockDisplayText = tempFb.FunctionBlockDisplayText;
        }

        private void ChecknAddAllocationNumberToSymbolTable(int diagramID, IFunctionBlock copiedFunctionBlock)
        {
            // Registers the block's own allocation number and the number of each non-Label operand
            // in the diagram's symbol table; null or empty numbers are skipped.
            ISymbolTable _table = tagManager.GetSymbolTable(diagramID);
            if (!string.IsNullOrEmpty(copiedFunctionBlock.OperandStructure.AllocationNumber))
                _table.CheckAndAdd(copiedFunctionBlock.OperandStructure.AllocationNumber);

            if (copiedFunctionBlock.GetOperandList().Count > 0)
            {
                for (int _count = 0; _count < copiedFunctionBlock.GetOperandList().Count; _count++)
                {
                    OperandStruct _eachOperand = copiedFunctionBlock.GetOperandStruct(_count);
                    if (_eachOperand.EnumOperandFieldType != EnumOperandFieldType.Label && !string.IsNullOrEmpty(_eachOperand.AllocationNumber))
                        _table.CheckAndAdd(_eachOperand.AllocationNumber);
                }
            }
        }

        /// <summary>
        /// minX and minY end up holding the largest start X and Y among the blocks, starting from
        /// 0. The result is tempPoint minus those values, with negative parts set to 0. Example:
        /// blocks at (30,50) and (70,20) with tempPoint (100,40) give (30,-10), returned as (30,0).
        /// An empty list returns tempPoint with negative parts clamped to 0.
        /// </summary>
        private Point GetDisplacementPoint(List<IFunctionBlock> listOfBlocks, Point tempPoint)
        {

            int minX = 0, minY = 0;

            foreach (var item in listOfBlocks)
            {
                if (minX < item.StartPosition.X)
                    minX = item.StartPosition.X;
                if (minY < item.StartPosition.Y)
                    minY = item.StartPosition.Y;
            }

            Point __displacement = new Point(tempPoint.X - minX, tempPoint.Y - minY);
            if (__displacement.X < 0)
                __displacement.X = 0;
            if (__displacement.Y < 0)
                __displacement.Y = 0;
            return __displacement;
        }


        #endregion Cut Copy Paste

        #region Undo Redo Functions


        /// <summary>
        /// Acts on the view with DiagramID -1. When its undo/redo object allows an undo, the undo
        /// is completed, the drawing views are rebuilt and the selection area is refreshed
        /// according to the kind of command.
        /// </summary>
        public void ExecuteUndo()
        {
            ICircuitDiagramView view5 = GetDiagramView(-1);
            if (view5 == null)
                return;

            if (view5.CircuitDiagram.UndoRedoObject.IsUndoPossible())
            {
                view5.CircuitDiagram.CompleteUndoRedo(ActionType.UndoAction);
                view5.CreateDrawingViews();
                UpdateSelectionArea(view5);
            }
        }


        /// <summary>
        /// Mirror of ExecuteUndo for redo, on the same -1 view.
        /// </summary>
        public void ExecuteRedo()
        {
            ICircuitDiagramView view5 = GetDiagramView(-1);
            if (view5 == null)
                return;
            if (view5.CircuitDiagram.UndoRedoObject.IsRedoPossible())
            {
                view5.CircuitDiagram.CompleteUndoRedo(ActionType.RedoAction);
                view5.CreateDrawingViews();
                UpdateSelectionArea(view5);
            }
        }

        private void UpdateSelectionArea(ICircuitDiagramView view)
        {
            // Add commands reapply the diagram's SelectionArea with Undefined criteria and Delete
            // commands with SelectCircuit. Any other command resets the selection area to (0,0).
            switch (view.CircuitDiagram.UndoRedoActionCommand)
            {
                case UndoRedoCommandActionType.Add:
                    view.ChangeSelectionArea(view.CircuitDiagram.SelectionArea, EnumEntitySelectionCriteria.Undefined);
                    break;

                case UndoRedoCommandActionType.Delete:
                    view.ChangeSelectionArea(view.CircuitDiagram.SelectionArea, EnumEntitySelectionCriteria.SelectCircuit);
                    break;

                default:
                    view.ChangeSelectionArea(new Point(0, 0), EnumEntitySelectionCriteria.Undefined);
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Update co-ordinates for snap to grid.
        /// </summary>
        /// <param name="iSnapPointX">I snap point X.</param>
        /// <param name="iSnapPointY">I snap point Y.</param>
        /// <param name="location">The location.</param>
        internal static void UpdateCoOrdinatesForSnapToGrid(int iSnapPointX, int iSnapPointY, ref Point location)
        {
            // Finds the grid line at or below each coordinate by decrementing it until it divides
            // evenly by the grid size, then writes the offset from the input to that line into
            // location. Example: a 10x10 grid and point (37,52) snap to (30,50), giving (-7,-2). A
            // result of 0 or less is replaced by one grid step, so (5,52) gives (+5,-2). Any
            // exception, such as one from a zero grid size, is swallowed and location keeps its
            // value.
            try
            {
                int xRemainderValue = int.MinValue, yRemainder = int.MinValue; ;
                Point __correctionPoint = new Point();
                int currentSnapPointValueX = iSnapPointX;
                int currentSnapPointValueY = iSnapPointY;

                xRemainderValue = currentSnapPointValueX % WindLDROptionsData.FbdPreferences.GridSize.Width;
                yRemainder = currentSnapPointValueY % WindLDROptionsData.FbdPreferences.GridSize.Height;

                // C# % keeps the sign of the dividend, so a negative coordinate such as -3 walks
                // down to -10 before the remainder is 0; the check below then raises it to one
                // grid step.
                while (xRemainderValue != 0)
                {
                    xRemainderValue = currentSnapPointValueX % WindLDROptionsData.FbdPreferences.GridSize.Width;
                    if (!xRemainderValue.Equals(0))
                        currentSnapPointValueX--;
                }
                while (yRemainder != 0)
                {
                    yRemainder = currentSnapPointValueY % WindLDROptionsData.FbdPreferences.GridSize.Height;
                    if (!yRemainder.Equals(0))
                        currentSnapPointValueY--;
                }
                if (currentSnapPointValueX <= 0)
                {
                    currentSnapPointValueX = WindLDROptionsData.FbdPreferences.GridSize.Width;

                }

                if (currentSnapPointValueY <= 0)
                {
                    currentSnapPointValueY = WindLDROptionsData.FbdPreferences.GridSize.Height;
                }

                // Both remainders are 0 once the loops end, so the offset is written whenever no
                // exception occurred.
                if (xRemainderValue.Equals(0) && yRemainder.Equals(0))
                {
                    __correctionPoint.X = currentSnapPointValueX - iSnapPointX;
                    __correctionPoint.Y = currentSnapPointValueY - iSnapPointY;
                    location = __correctionPoint;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adjusts the text object position inside editor.
        /// </summary>
        /// <param name="textOject">The text oject.</param>
        /// <param name="displacement">The displacement.</param>
        /// <returns></returns>
        public static bool AdjustTextObjectPositionInsideEditor(ITextObject textOject, Point displacement = default(Point))
        {
            // Clamps a text object into a page area sized like UpdateLocation's. It tests Location
            // plus displacement and returns false whenever it moved the object.
            bool status = true;
            int horizontalPage = FBDGlobalSettings.Settings.HorizontalPages;
            int verticalPage = FBDGlobalSettings.Settings.VerticlePages;

            int userPageWidth = FBDGlobalSettings.Settings.PagePrintAreaWidth * horizontalPage + 10;
            int userPageHeight = FBDGlobalSettings.Settings.PagePrintAreaHeight * verticalPage + 20;

            Point tempPoint = new Point(textOject.Location.X, textOject.Location.Y);
            Size bounds = new Size((int)((userPageWidth) * 1.0), (int)((userPageHeight) * 1.0));
            tempPoint = new Point(tempPoint.X + displacement.X, tempPoint.Y + displacement.Y);

            // Only one of the two negative cases is handled per call, X first, and the coordinate
            // is set to 0 without the displacement.
            if (tempPoint.X < 0)
            {
                textOject.Location = new Point(0, textOject.Location.Y);
                status = false;
            }
            else if (tempPoint.Y < 0)
            {
                textOject.Location = new Point(textOject.Location.X, 0);
                status = false;
            }
            else
            {
                // The right and bottom limits keep the object's size plus 20 inside the page, and
                // both can apply in one call. Example: a 1610-wide page and a 100-wide object give
                // an X limit of 1490.
                int deltaX = 20;
                int deltaY = 20;
                int limit_xCoordinate = bounds.Width - (textOject.Width + deltaX);
                int limit_yCoordinate = bounds.Height - (textOject.Height + deltaY);
                if (tempPoint.X > limit_xCoordinate)
                {
                    textOject.Location = new Point(limit_xCoordinate, textOject.Location.Y);
                    status = false;
                }
                if (tempPoint.Y > limit_yCoordinate)
                {
                    textOject.Location = new Point(textOject.Location.X, limit_yCoordinate);
                    status = false;
                }
            }
            return status;

        }

        /// <summary>
        /// Updates the text object co-ordinates for snap to grid.
        /// </summary>
        /// <param name="iSnapPointX">I snap point X.</param>
        /// <param name="iSnapPointY">I snap point Y.</param>
        /// <param name="location">The location.</param>
        public static void UpdateTextObjectCoOrdinatesForSnapToGrid(int iSnapPointX, int iSnapPointY, ref Point location)
        {
            // Same snapping as UpdateCoOrdinatesForSnapToGrid, except that only negative results
            // are raised to one grid step. A coordinate that snaps to exactly 0 stays there, so
            // (5,52) on a 10x10 grid gives (-5,-2).
            try
            {
                int xRemainderValue = int.MinValue, yRemainder = int.MinValue; ;
                Point __correctionPoint = new Point();
                int currentSnapPointValueX = iSnapPointX;
                int currentSnapPointValueY = iSnapPointY;

                xRemainderValue = currentSnapPointValueX % WindLDROptionsData.FbdPreferences.GridSize.Width;
                yRemainder = currentSnapPointValueY % WindLDROptionsData.FbdPreferences.GridSize.Height;

                while (xRemainderValue != 0)
                {
                    xRemainderValue = currentSnapPointValueX % WindLDROptionsData.FbdPreferences.GridSize.Width;
                    if (!xRemainderValue.Equals(0))
                        currentSnapPointValueX--;
                }
                while (yRemainder != 0)
                {
                    yRemainder = currentSnapPointValueY % WindLDROptionsData.FbdPreferences.GridSize.Height;
                    if (!yRemainder.Equals(0))
                        currentSnapPointValueY--;
                }
                // Negative snapped values still become one grid step; for example, -3 walks down
                // to -10 and then becomes 10.
                if (currentSnapPointValueX < 0)
                {
                    currentSnapPointValueX = WindLDROptionsData.FbdPreferences.GridSize.Width;

                }

                if (currentSnapPointValueY < 0)
                {
                    currentSnapPointValueY = WindLDROptionsData.FbdPreferences.GridSize.Height;
                }

                if (xRemainderValue.Equals(0) && yRemainder.Equals(0))
                {
                    __correctionPoint.X = currentSnapPointValueX - iSnapPointX;
                    __correctionPoint.Y = currentSnapPointValueY - iSnapPointY;
                    location = __correctionPoint;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}

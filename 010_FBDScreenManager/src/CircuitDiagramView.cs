/*
 * Keeps one drawing view per entity of an ICircuitDiagram in elementViewList, rebuilt from the
 * diagram's element list by CreateDrawingViews after each structural change, and answers all
 * drawing, hit testing, hover and selection queries from that list. Draw paints the views, marks
 * junction points where wires from the same source block overlap, then adds tooltips and
 * per-element data. Editing methods (move, delete with linked plug and socket partners, alignment
 * and spacing, block and wire creation) change the model, record an undo/redo entry, rebuild the
 * views and raise OnDiagramRefresh. Text objects are selected and edited through the shared
 * selected list of TextObjectViewInstance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using FBDDataClasses.FunctionaBlocks.BasicBlocks;
using FBDDataClasses.TextObject;
using FBDDataClasses.UndoRedo.UndoRedoCommand;
using FBDDataClasses.Wire;
using FBDScreenManager.Factories;
using FBDScreenManager.Wire;
using Globals;
using Globals.FBD;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace FBDScreenManager
{
    /// <summary>
    /// Marked serializable, so every field below, including the view list, the diagram, the symbol
    /// table and the text object view, is part of the serialized object graph.
    /// </summary>
    [System.Serializable]
    public class CircuitDiagramView : ICircuitDiagramView
    {
        /// <summary>
        /// Views in paint order. Draw paints from first to last, and ChangeSelectionArea scans from
        /// last to first, so a later view is drawn above an earlier one and wins a hit test where
        /// they overlap. CreateDrawingViews clears and refills the list from the diagram, and Draw
        /// itself moves selected wires to the end.
        /// </summary>
        private List<IFBEntityView> elementViewList = new List<IFBEntityView>();
        /// <summary>
        /// The model behind the views. Every add, delete, lookup by device address and undo/redo
        /// entry goes through it, and the views are always rebuilt from its element list.
        /// </summary>
        private ICircuitDiagram circuitDiagram;

        /// <summary>
        /// Given to each view as AddView creates it, and used by AddDrawEntity to register the
        /// device address assigned to a new block.
        /// </summary>
        private ISymbolTable symbolTable;

        /// <summary>
        /// Only stored and returned through DiagramID; nothing else in this class reads it.
        /// </summary>
        private int diagramID;

        /// <summary>
        /// Reference point passed with the displacement to every MoveTo call in MoveSelection, so
        /// callers set it through CurrentMousePointer before moving.
        /// </summary>
        private Point currentMousePointer;
        /// <summary>
        /// Backs IsModified. AddView sets it for every view it creates, so each CreateDrawingViews
        /// call over a non-empty diagram marks the diagram modified, and MoveSelection sets it even
        /// when nothing is selected.
        /// </summary>
        private bool isFBDprojectModified;
        /// <summary>
        /// Only stored and returned through MousePointerAtTheTimeOfCopyOperation.
        /// </summary>
        private Point mousepointerAtTheTimeOfCopy;

        /// <summary>
        /// Backs CanFBStateChanged and is read only in the simulation branch of
        /// ChangeSelectionArea.
        /// </summary>
        private bool stateChanged;

        /// <summary>
        /// Created in the constructor for the same diagram and symbol table. Its
        /// SelectedtextObjectList is the one text selection that select-all, rectangle selection,
        /// delete and alignment all share.
        /// </summary>
        private ITextObjectView txtObjectView;
        /// <summary>
        /// True while CreateConnectionBetweenBlocks is re-routing an existing selected wire.
        /// CanFunctionBlockConnect and IsFunctionBlocksConnectionSuported read it, so they lift the
        /// already-connected and already-allocated checks according to the value left by the most
        /// recent connection attempt.
        /// </summary>
        private bool isWireChanged;
        /// <summary>
        /// Only stored and returned through IsTextObjectCursor.
        /// </summary>
        private bool isTextObjectCursor;

        /// <summary>
        /// Subscribing to the shared graphics settings means each switch of edit mode reaches every
        /// live instance, and Settings_OnEditModeChange then clears that instance's selection and
        /// resets its block value lists.
        /// </summary>
        public CircuitDiagramView(ICircuitDiagram circuitDiagram, ISymbolTable symTab)
        {
            this.circuitDiagram = circuitDiagram;
            this.symbolTable = symTab;
            this.txtObjectView = new TextObjectView(circuitDiagram, symTab);
            FBDGraphicsSettings.Settings.OnEditModeChange += Settings_OnEditModeChange;
        }

        #region Events

        /// <summary>
        /// Raised at the end of every ChangeSelectionArea call, whichever criteria was used and
        /// whether or not anything was hit. It is invoked without a null check, so a handler must
        /// be attached before selection starts.
        /// </summary>
        public event EventHandler<DrawingElementSelectionChangeEventArgs> OnElementSelectionChange;

        /// <summary>
        /// Raised only from RaiseBlockStateChangeEvent, carrying the clicked block and the inverse
        /// of its current bit state; this class does not flip the bit itself.
        /// </summary>
        public event EventHandler<FunctionBlockStateEventArg> OnFunctionBlockStateChanged;
        /// <summary>
        /// Raised after the view list is rebuilt by delete, alignment, block creation and wire
        /// creation, and on a simulation click. Like the selection event it is invoked directly, so
        /// it needs a handler.
        /// </summary>
        public event EventHandler OnDiagramRefresh;

        #endregion Events

        #region Public Methods

        /// <summary>
        /// Draw all elements
        /// </summary>
        /// <param name="clientRectangle"></param>
        /// <param name="currentPosition"></param>
        public void Draw(Rectangle clientRectangle, Point currentPosition)
        {
            // The loop overwrites these on every match, so when several blocks or connectors are
            // hovered, the last one in list order gets the tooltip.
            DrawingView onBlockHoveredView = null;
            DrawingView onBlockConnectorHoveredView = null;

            // Selected wires are taken out and appended, keeping their relative order, so they
            // paint over everything else. This changes elementViewList itself, so the new order
            // also carries into hit-test order and into the order GetSelectedElements returns.
            var tempelementViewList = elementViewList.Where(e => e.IsWire && e.IsSelected).ToList();
            if (tempelementViewList.Count > 0)
            {
                elementViewList.RemoveAll(e => e.IsWire && e.IsSelected);
                elementViewList.AddRange(tempelementViewList);
            }
            
            foreach (IFBEntityView ele in elementViewList)
            {
                ((DrawingView)ele).Draw(FBDGraphicsSettings.Settings, clientRectangle, currentPosition);
                // Only blocks take part in hover detection and connector realignment; wires are
                // just drawn.
                if (!(ele.DrawEntity is IWire))
                {
                    Point mouseCurPoint = currentPosition;
                    Rectangle rect;
                    switch (ele.AsFunctionBlock.FunctionBlockType)
                    {
                        case FBType.INPUT:
                        case FBType.OUTPUT:
                        case FBType.ANALOGINPUT:
                        case FBType.SFRT:
                        case FBType.SPIR:
                        case FBType.InternalRelay:
                            // For these terminal types, the block counts as hovered when a probe
                            // rectangle built from the mouse point overlaps it. The probe starts 6
                            // left of and 17 below the mouse and is 11 smaller than the block in
                            // each dimension. For a 40x50 block at (100,100) and the mouse at
                            // (90,70), the probe is at (84,87), sized 29x39, and reaches
                            // (113,126), so the block is hovered although the mouse is above it.
                            rect = new Rectangle(currentPosition.X - 6,
                                currentPosition.Y + 17,
                                (int)(ele.AsFunctionBlock.BlockRectangle.Width - 11),
                                (int)(ele.AsFunctionBlock.BlockRectangle.Height - 11));
                            if (ele.AsFunctionBlock.BlockRectangle.IntersectsWith(rect))
                            {
                                onBlockHoveredView = ((DrawingView)ele);
                            }
                            break;
                        default:
                            // Every other block type needs the mouse point inside its rectangle.
                            if (ele.AsFunctionBlock.BlockRectangle.Contains(mouseCurPoint))
                            {
                                onBlockHoveredView = ((DrawingView)ele);
                            }

                            break;
                    }

                    if (ele.IsAnyConnectorHovered)
                    {
                        onBlockConnectorHoveredView = ((DrawingView)ele);
                    }

                    // Each block's AllignConnectorPosition runs once per paint, after the block
                    // itself is drawn; the same call follows each snap-to-grid shift during
                    // alignment.
                    ele.AsFunctionBlock.AllignConnectorPosition();
                }
            }

            // Transparent wires take no part in junction marking. The rest are grouped by source
            // block, so only wires leaving the same block are compared with each other.
            var tempelementViewListUnPlot = elementViewList.Where(s => s.IsWire && !s.IsWireTransparent).ToList();

            var wiredata = GroupFBWireList(tempelementViewListUnPlot);

            PlotIntersectionPointOnWire(tempelementViewListUnPlot, wiredata);

            // Tooltips are drawn after every element so they lie on top. The final argument tells
            // DrawToolTip whether the hover is on a connector (true) or on the block body (false).
            if (onBlockHoveredView != null)
            {
                onBlockHoveredView.DrawToolTip(FBDGraphicsSettings.Settings, currentPosition, false);
            }

            if (onBlockConnectorHoveredView != null)
            {
                onBlockConnectorHoveredView.DrawToolTip(FBDGraphicsSettings.Settings, currentPosition, true);
            }
            // A last pass draws each element's extra data over the tooltips. Plug and socket
            // blocks skip it, while every wire and every other block gets it.
            foreach (DrawingView elementView in elementViewList)
            {
                if (elementView.IsWire == false)
                {
                    if (elementView.AsFunctionBlock.FunctionBlockType != FBType.PLUG && elementView.AsFunctionBlock.FunctionBlockType != FBType.SOCKET)
                        elementView.DrawFunctionBlockSpecificIformationData(FBDGraphicsSettings.Settings);
                }
                else
                    elementView.DrawFunctionBlockSpecificIformationData(FBDGraphicsSettings.Settings);
            }
        }

        /// <summary>
        /// Groups wires by the function block of their source connector and removes duplicate views
        /// within each group. The grouping runs once because of ToList, while Distinct runs each
        /// time a group is enumerated. Three wires out of block A and one out of block B give two
        /// groups, of three and one.
        /// </summary>
        private static IEnumerable<IEnumerable<IFBEntityView>> GroupFBWireList(List<IFBEntityView> tempelementViewList)
        {
            return tempelementViewList.GroupBy(a => a.AsWire.SourceConnector.FunctionBlock).ToList().Select(t => t.Distinct());
        }

        /// <summary>
        /// For each group, builds one set of segments per segment index across all its wires, finds
        /// points where two wires of the group overlap, and hands those points to DoLinesIntersect.
        /// A point is marked either by the column rule for sets of four or more points, or when it
        /// lies strictly inside a row or column span and on more than one segment of its set.
        /// </summary>
        private static void PlotIntersectionPointOnWire(List<IFBEntityView> tempelementViewList, IEnumerable<IEnumerable<IFBEntityView>> wiredata)
        {
            foreach (var gc in wiredata)
            {
                // iLines maps a segment index to the flat list of end points of that segment in
                // every wire of the group, two points per wire: index 0 holds each wire's first
                // segment, index 1 each second segment, and so on.
                var iLines = new Dictionary<int, List<PointF>>();
                int iset = 0;
            var sourceList = gc.Select(a => a.AsWire.WirePath).ToList();

                for (; sourceList.Count() > iset; iset++)
                {
                    int i = 0;
                    // A path of more than two points contributes every segment but its last, and a
                    // path of exactly two points contributes its one segment. Two wires of four
                    // points each fill index 0 and index 1 with two segments, four points, each.
                    for (var iCntr = 1;
                        iCntr < (sourceList[iset].Count() > 2 ? sourceList[iset].Count() - 1 : sourceList[iset].Count());
                        iCntr++)
                    {
                        var segmentLine = new List<PointF>();
                        segmentLine.Add(sourceList[iset].ElementAt(iCntr - 1));
                        segmentLine.Add(sourceList[iset].ElementAt(iCntr));
                        // Segments with the same index from different wires are appended to one
                        // list, so the list length is always even and each consecutive pair is a
                        // whole segment.
                        if (iLines.ContainsKey(i))
                            iLines[i].AddRange(segmentLine);
                        else
                            iLines.Add(i, segmentLine);
                        i++;
                    }
                }

                var ptData = new List<PointF>();
                bool iCheckEqual = true;
                // linePtsDictionary renumbers the same data from 1: set k holds the segments of
                // the k-th iLines entry in enumeration order, each segment keyed from 1 as a
                // two-point list. CheckPointLayOnSegment later finds a set by the setCounter of
                // the loop over iLines.Values, which also starts at 1, so both walks must
                // enumerate iLines in the same order.
                var linePtsDictionary = new Dictionary<int, Dictionary<int, List<PointF>>>();
                int iCounter = 1;
                foreach (var linepts in iLines)
                {
                    var set = new Dictionary<int, List<PointF>>();
                    int j = 1;
                    int iSeg = 0;
                    // Reads the flat list two points at a time, which relies on the even length
                    // that the segment building guarantees.
                    while (linepts.Value.Count() > iSeg)
                    {
                        var setLinePt = new List<PointF>();
                        setLinePt.Add(linepts.Value[iSeg]);
                        iSeg++;
                        setLinePt.Add(linepts.Value[iSeg]);
                        set.Add(j, setLinePt);
                        iSeg++;
                        j++;
                    }

                    linePtsDictionary.Add(iCounter, set);
                    iCounter++;
                }
                int setCounter = 0;

                // Each segment set is checked twice: first by the column rule below, then by the
                // alternating row or column span rule.
                foreach (List<PointF> value in iLines.Values)
                {
                    setCounter++;

                    var sortedSegment = value.OrderByDescending(z => z.Y).ToList();

                    // The column rule needs at least two segments, four points. Within the points
                    // sorted by descending Y and grouped by X, a column is marked when one of its
                    // Y values repeats more than half as often as the set has points, using
                    // integer half (with six points it must repeat four times), yet the column
                    // does not hold every point. Only its first point, the one with the largest Y,
                    // is marked.
                    if (sortedSegment.Count() >= 4)
                    {
                        foreach (var srtSegment in sortedSegment.GroupBy(x => x.X))
                        {
                            if (srtSegment.GroupBy(n => n.Y).Any(c => c.Count() > value.Count() / 2) &&
                                srtSegment.Count() < value.Count())
                            {
                                ptData.Add(srtSegment.First());
                            }
                        }
                    }

                    // Duplicate points are removed before the span rule, so a start point shared
                    // by several wires counts once.
                    var arcSeg = value.OrderByDescending(z => z.Y).Distinct().ToList();

                    // iCheckEqual alternates per set within a group: the 1st, 3rd, 5th and later
                    // odd sets are scanned by rows of equal Y, the 2nd, 4th and later even sets by
                    // columns of equal X. It is reset to rows for each new group.
                    if (iCheckEqual)
                    {
                        foreach (var srtSegment in arcSeg.GroupBy(x => x.Y))
                        {
                            // Grouping a row again by Y yields the row itself, so this only asks
                            // whether the row has more than one distinct point. Points strictly
                            // between the row's smallest and largest X are candidates, and a
                            // candidate is marked when it lies on more than one segment of the
                            // current set. With segments (0,10)-(100,10) and (0,10)-(50,10), row
                            // Y=10 has X 0, 50 and 100; (50,10) lies on both segments, so it is
                            // marked.
                            if (srtSegment.GroupBy(n => n.Y).Any(c => c.Count() > 1))
                            {
                                float minValue = (srtSegment.Select(y => y.X).Min());
                                float MaxValue = (srtSegment.Select(y => y.X).Max());
                                var ptDs = srtSegment.Where(a => a.X < MaxValue && a.X > minValue).Distinct();
                                if (ptDs.Count() > 0)
                                {
                                    foreach (var pt in ptDs)
                                    {
                                        if (CheckPointLayOnSegment(linePtsDictionary, setCounter, pt) > 1)
                                        {
                                            ptData.Add(pt);
                                        }
                                    }
                                }
                            }
                        }
                        iCheckEqual = false;
                    }
                    else
                    {
                        // The same rule turned through a right angle: columns of equal X,
                        // candidates strictly between the smallest and largest Y, and the same
                        // more-than-one-segment test.
                        foreach (var srtSegment in arcSeg.GroupBy(x => x.X))
                        {
                            if (srtSegment.GroupBy(n => n.X).Any(c => c.Count() > 1))
                            {
                                float minValue = (srtSegment.Select(y => y.Y).Min());
                                float MaxValue = (srtSegment.Select(y => y.Y).Max());
                                var ptDs = srtSegment.Where(a => a.Y < MaxValue && a.Y > minValue).Distinct();
                                if (ptDs.Count() > 0)
                                {
                                    foreach (var pt in ptDs)
                                    {
                                        if (CheckPointLayOnSegment(linePtsDictionary, setCounter, pt) > 1)
                                        {
                                            ptData.Add(pt);
                                        }
                                    }
                                }
                            }
                        }

                        iCheckEqual = true;
                    }
                }

                // Every marked point of every group goes to the first wire view of the list passed
                // in, not to a wire of its own group. A group exists only when that list has at
                // least one wire, so index 0 is present whenever this loop runs. A point marked
                // twice is passed twice.
                foreach (var zf in ptData)
                    ((WireView)tempelementViewList[0]).DoLinesIntersect(zf);
            }
        }

        /// <summary>
        /// Counts how many segments of set setNumber contain comparePt according to isBetween. Keys
        /// are unique, so at most one set matches; an absent set number gives 0, which never passes
        /// the caller's test of more than 1.
        /// </summary>
        private static int CheckPointLayOnSegment(Dictionary<int, Dictionary<int, List<PointF>>> lineDictionary, int setNumber, PointF comparePt)
        {
            var ks = lineDictionary.Where(a => a.Key.Equals(setNumber));
            int counter = 0;
            foreach (var ss in ks)
            {
                foreach (var ddsg in ss.Value)
                {
                    if (isBetween(ddsg.Value[0], ddsg.Value[1], comparePt))
                        counter++;
                }
            }
            return counter;
        }

        /// <summary>
        /// Only the first two branches treat a vertical or horizontal segment. For a diagonal
        /// segment, or a point off the line, sp and ep stay at (0,0), so only the point (0,0)
        /// passes. The final test compares both the Y and the X ranges.
        /// </summary>
        private static bool isBetween(PointF p1, PointF p2, PointF p)
        {
            // Check if P lies on the line, theb check if it lies on segment or not.
            PointF sp = new PointF();
            PointF ep = new PointF();
            // The orientation tests and the on-line tests use exact float equality, so a point off
            // by any fraction is treated as off the segment.
            bool bLine1 = p1.X.Equals(p2.X);
            bool bLine2 = p1.Y.Equals(p2.Y);
            if (bLine1)
            {
                if (p1.X.Equals(p.X))
                {
                    // sp becomes the end with the larger Y and ep the other end; when both ends
                    // are the same point, ep is p2, which equals sp. For (10,80)-(10,20) and p at
                    // (10,50), sp is (10,80), ep is (10,20), and 50 lies between 20 and 80, so the
                    // result is true.
                    sp = p1.Y >= p2.Y ? p1 : p2;
                    ep = p1 != sp ? p1 : p2;
                }
            }
            else if (bLine2)
            {
                if (p1.Y.Equals(p.Y))
                {
                    // The horizontal case orders the ends by X in the same way.
                    sp = p1.X >= p2.X ? p1 : p2;
                    ep = p1 != sp ? p1 : p2;
                }
            }

            return p.Y <= sp.Y && p.Y >= ep.Y && p.X <= sp.X && p.X >= ep.X;
        }

        /// <summary>
        /// Move all the selected elements
        /// </summary>
        /// <param name="displacement"></param>
        public void MoveSelection(Point displacement)
        {
            List<IFBEntityView> lis = GetSelectedElements();
            foreach (IFBEntityView ele in lis)
            {
                // A selected wire moves only when it is the whole selection; in a larger selection
                // only blocks get MoveTo. With one block and one wire selected the count is 2, so
                // only the block is moved.
                if (ele.IsWire && lis.Count <= 1)
                {
                    ele.DrawEntity.MoveTo(displacement, currentMousePointer);
                }
                else if (!ele.IsWire)
                {
                    ele.DrawEntity.MoveTo(displacement, currentMousePointer);
                }
            }
            // The diagram is marked modified even when the selection was empty.
            isFBDprojectModified = true;
        }

        /// <summary>
        /// Return all the selected elements in circuit diagram
        /// </summary>
        /// <returns></returns>
        public List<IFBEntityView> GetSelectedElements()
        {
            // Order follows elementViewList, so after a Draw the selected wires come last.
            List<IFBEntityView> selectedElements = new List<IFBEntityView>();
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsSelected)
                {
                    selectedElements.Add(ele);
                }
            }
            return selectedElements;
        }

        /// <summary>
        /// Return all the selected elements in circuit diagram
        /// </summary>
        /// <returns></returns>
        public List<IFBEntityView> GetSelectedElementsForAlligment()
        {
            // Unlike GetSelectedElements, selected wires are left out and only function block
            // views are returned.
            List<IFBEntityView> selectedElements = new List<IFBEntityView>();
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsSelected && ele.IsFunctionBlock)
                {
                    selectedElements.Add(ele);
                }
            }
            return selectedElements;
        }

        /// <summary>
        /// Returns the selected model entities in view order. No DeepClone is called here, unlike
        /// in the alignment and connection code, so callers receive whatever DrawEntity returns.
        /// </summary>
        public List<IFBEntity> CopySelection()
        {
            List<IFBEntity> copiedElements = new List<IFBEntity>();
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsSelected)
                {
                    copiedElements.Add(ele.DrawEntity);
                }
            }
            return copiedElements;
        }

        /// <summary>
        /// Returns the selected element view
        /// </summary>
        /// <returns></returns>
        public IFBEntityView GetSelectedCircuitElement()
        {
            // With several selected views, the earliest in list order is returned; after a Draw,
            // that is a block ahead of any selected wire. Null means nothing is selected.
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsSelected)
                {
                    return ele;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true if any of the element in the current diagram is hit. By hit it means if mouse
        /// point is inside the block or on the wire.
        /// </summary>
        /// <param name="currentPosition"></param>
        /// <returns></returns>
        public bool IsSomeElementHit(Point currentPosition)
        {
            // True as soon as any view, wire or block, reports a hit. The new Point passed carries
            // the same coordinates.
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsHit(new Point(currentPosition.X, currentPosition.Y)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Makes all the selected elements unselected
        /// </summary>
        public void ClearSelection()
        {
            // Only view selection is cleared; text objects keep their selection flags and their
            // list.
            foreach (IFBEntityView ele in elementViewList)
            {
                ele.IsSelected = false;
            }
        }

        public void SelectAllControlsInDiagram()
        {
            // Every view, wires included, is selected. Text objects are first unselected, then
            // each text object of the diagram is appended to the shared selected list and flagged.
            // IsTextObjectSelected is set inside the loop, so it is left untouched when the
            // diagram has no text objects.
            foreach (IFBEntityView elementView in elementViewList)
            {
                elementView.IsSelected = true;
            }
            TextObjectViewInstance.UnselectAllTextObject();
            foreach (ITextObject textObject in circuitDiagram.TextObjectElements)
            {
                TextObjectViewInstance.SelectedtextObjectList.Add(textObject);
                textObject.IsTextSelected = true;
                TextObjectViewInstance.IsTextObjectSelected = true;
            }
        }

        /// <summary>
        /// Change selection of the element on that location. In case of wire it is not an accurate point.
        /// 5px region is covered of x or y coordinate of wire.
        /// </summary>
        /// <param name="location"></param>
        /// <param name="selectionCriteria"></param>
        public void ChangeSelectionArea(Point location, EnumEntitySelectionCriteria selectionCriteria)
        {
            // Every branch except multi-select starts from an empty selection, so ToggleSelection
            // on the first match below always leaves that view selected.
            switch (selectionCriteria)
            {
                case EnumEntitySelectionCriteria.JumpToFunctionBlock:
                case EnumEntitySelectionCriteria.CrossReferenceSelection:
                    ClearSelection();
                    // Scans from the end of the list, the topmost view, and stops at the first
                    // block whose rectangle's top-left corner equals location exactly. No hit test
                    // is involved, so a point inside a block but not on its corner selects
                    // nothing.
                    for (int i = elementViewList.Count - 1; i >= 0; i--)
                    {
                        var ele = (DrawingView)elementViewList[i];
                        if (ele.IsFunctionBlock)
                        {
                            if (location == ele.AsFunctionBlock.GetBlockRectangle().Location)
                            {
                                ele.ToggleSelection();
                                circuitDiagram.SelectionArea = location;
                                break;
                            }
                        }
                    }
                    break;

                case EnumEntitySelectionCriteria.SelectEntity:
                case EnumEntitySelectionCriteria.SelectForPropertyUpdation:
                    ClearSelection();
                    // Picks the topmost view hit at location. In simulation mode, that click also
                    // raises the state change event when CanFBStateChanged is true, and always
                    // raises OnDiagramRefresh before the toggle.
                    for (int i = elementViewList.Count - 1; i >= 0; i--)
                    {
                        var ele = (DrawingView)elementViewList[i];
                        if (ele.IsHit(location.X, location.Y))
                        {
                            if (ele.IsHit(location.X, location.Y) && FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.Simulation)
                            {
                                if (CanFBStateChanged)
                                {
                                    RaiseBlockStateChangeEvent(ele);
                                }
                                OnDiagramRefresh(this, null);
                                ele.ToggleSelection();
                                circuitDiagram.SelectionArea = location;
                                break;
                            }
                            else if (ele.IsHit(location.X, location.Y))
                            {
                                ele.ToggleSelection();
                                circuitDiagram.SelectionArea = location;
                                break;
                            }
                        }
                    }
                    // SelectionArea is set to the clicked point even when no view was hit.
                    circuitDiagram.SelectionArea = location;
                    break;

                case EnumEntitySelectionCriteria.SelectMultipleEntity:
                    // Multi-select keeps the current selection and flips only the topmost hit
                    // view, so clicking an already selected element removes it from the selection.
                    // SelectionArea is left unchanged.
                    for (int i = elementViewList.Count - 1; i >= 0; i--)
                    {
                        var ele = (DrawingView)elementViewList[i];
                        if (ele.IsHit(new Point(location.X, location.Y)))
                        {
                            ele.ToggleSelection();
                            break;
                        }
                    }
                    break;

                default:
                    // Any other criteria clears the selection and resets SelectionArea to (0,0).
                    ClearSelection();
                    circuitDiagram.SelectionArea = new Point(0, 0);
                    break;
            }
            OnElementSelectionChange(this, new DrawingElementSelectionChangeEventArgs(selectionCriteria));
        }

        private void RaiseBlockStateChangeEvent(DrawingView view)
        {
            // Only FunctionalBlockView views qualify, and only when the block type is INPUT,
            // OUTPUT or one of the type values 1011, 1012 and 1013 compared as integers; clicking
            // any other block raises no event.
            if (view is FunctionalBlockView)
            {
                IFunctionBlock functionBlock = (view as FunctionalBlockView).FunctionBlock;
                if ((functionBlock.FunctionBlockType == FBType.INPUT) || ((int)functionBlock.FunctionBlockType == 1013) ||
                    functionBlock.FunctionBlockType == FBType.OUTPUT || (int)functionBlock.FunctionBlockType == 1011 || (int)functionBlock.FunctionBlockType == 1012)
                {
                    // The argument carries the inverse of the current bit, the state the handler
                    // is asked to apply.
                    FunctionBlockStateEventArg arg = new FunctionBlockStateEventArg(functionBlock, !functionBlock.IsFunctionBlockBitOn);
                    if (OnFunctionBlockStateChanged != null)
                    {
                        OnFunctionBlockStateChanged(this, arg);
                    }
                }
            }
        }

        /// <summary>
        /// Select any number of elements in the given rectangle
        /// </summary>
        /// <param name="selectionRectangle"></param>
        public void AddElementToSelection(Rectangle selectionRectangle)
        {
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsFunctionBlock && ele.IsFunctionBlock)
                {
                    // For the terminal types listed below, only the top third of the block
                    // rectangle must lie inside the selection rectangle (integer division, so a
                    // height of 50 becomes 16); every other block needs its whole rectangle
                    // inside.
                    Rectangle rect = ele.AsFunctionBlock.BlockRectangle;
                    FBType bt = ele.AsFunctionBlock.FunctionBlockType;
                    if (bt == FBType.INPUT || bt == FBType.OUTPUT || bt == FBType.ANALOGINPUT || bt == FBType.SFRT || bt == FBType.SPIR || bt == FBType.InternalRelay)
                    {
                        rect.Height = rect.Height / 3;
                    }
                    if (selectionRectangle.Contains(rect))
                    {
                        // Selection is flipped, not set, so dragging over an already selected
                        // block deselects it.
                        ele.IsSelected = !ele.IsSelected;
                    }
                }
                if (ele.IsWire)
                {
                    IWire wire = ele.AsWire;
                    // A wire is flipped when both the end position of its source connector and the
                    // start position of its end connector are inside the rectangle; the path
                    // between them is not checked.
                    if (selectionRectangle.Contains(wire.SourceConnector.EndPosition) && selectionRectangle.Contains(wire.EndConnector.StartPosition))
                    {
                        ele.IsSelected = !ele.IsSelected;
                    }
                }
            }
            // The text selection is rebuilt from scratch for each rectangle: the list is emptied
            // and all text objects unselected, then each text object whose rectangle lies fully
            // inside is added and has its flag flipped. Views keep their earlier selection, but
            // text objects do not.
            TextObjectViewInstance.SelectedtextObjectList.Clear();
            TextObjectViewInstance.UnselectAllTextObject();
            foreach (ITextObject textObject in circuitDiagram.TextObjectElements)
            {
                if (selectionRectangle.Contains(textObject.TextObjectRect))
                {
                    TextObjectViewInstance.SelectedtextObjectList.Add(textObject);
                    textObject.IsTextSelected = !textObject.IsTextSelected;
                    TextObjectViewInstance.IsTextObjectSelected = true;
                }
            }
        }

        public bool IsSomeElementHovered()
        {
            // True when any view reports a hovered connector. The same flag drives
            // GetHoveredRectangle and GetHoveredConnector, which return data of the first such
            // view.
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsAnyConnectorHovered)
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsWireEndRectConnectorHovered()
        {
            // Checks every view's hover flag for a wire end rectangle;
            // GetHoveredRectangleEndWireConnector reads the rectangle of the first view that sets
            // it.
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsWireEndRectConnectorHovered)
                {
                    return true;
                }
            }
            return false;
        }

        public Rectangle GetHoveredRectangle()
        {
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsAnyConnectorHovered)
                {
                    return ele.GetHoverRectangle();
                }
            }
            // A default Rectangle is returned when no connector is hovered.
            return new Rectangle();
        }

        public IFBConnector GetHoveredConnector()
        {
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsAnyConnectorHovered)
                {
                    return ele.GetHoveredConnector();
                }
            }
            // Null means no connector is hovered; CreateConnectionBetweenBlocks uses this result
            // as its second connector.
            return null;
        }

        public Rectangle GetHoveredRectangleEndWireConnector()
        {
            foreach (IFBEntityView ele in elementViewList)
            {
                if (ele.IsWireEndRectConnectorHovered)
                {
                    return ele.HoveredRectEndWireConnector;
                }
            }
            // A default Rectangle is returned when no wire end rectangle is hovered.
            return new Rectangle();
        }

        /// <summary>
        /// Create all drawing view elements for previously created circuit diagram element
        /// which are part of this class - DrawingView
        /// </summary>
        public void CreateDrawingViews()
        {
            // The list is emptied before refilling, so the new list follows the order of
            // circuitDiagram.FBPElements and the Draw reorder of selected wires is lost.
            elementViewList.Clear();
            foreach (IFBEntity ele in circuitDiagram.FBPElements)
            {
                AddView(ele);
            }
        }

        private IFBEntityView AddView(IFBEntity element)
        {
            // The view is built for the entity's ActiveDrawingEntity, not for the entity itself.
            // An entity for which the factory returns null gets no view and is silently left out.
            var view = ViewCreator.Instance.GetViewInstance(element.ActiveDrawingEntity);
            if (view != null)
            {
                view.SymbolTable = symbolTable;
                elementViewList.Add(view);
                // Every created view marks the diagram modified, which is why a plain rebuild also
                // sets IsModified.
                isFBDprojectModified = true;
            }
            return view;
        }

        public List<IFBEntityView> CreateDrawingViews(List<IFBEntity> elements)
        {
            // Appends to the existing list without clearing it, and returns only the views
            // actually created, in input order.
            List<IFBEntityView> list = new List<IFBEntityView>();
            foreach (IFBEntity element in elements)
            {
                var view = AddView(element);
                if (view != null)
                {
                    list.Add(view);
                }
            }
            return list;
        }

        private void CreateDrawingView(IFBEntity element)
        {
            // Single-entity form of AddView that drops the returned view.
            AddView(element);
        }

        private void ClearHoveredSelection()
        {
            // Clears only the connector hover flag; the hover flag for a wire end rectangle is not
            // touched here.
            foreach (IFBEntityView ele in elementViewList)
            {
                ele.IsAnyConnectorHovered = false;
            }
        }

        private void block_OnStateChangeInSimulationMode(object sender, EventArgs e)
        {
            // A state change from any sender only triggers a redraw request.
            OnDiagramRefresh(this, null);
        }

        private void Settings_OnEditModeChange(object sender, EventArgs e)
        {
            // A mode switch drops every view's selection and has each block rebuild its current
            // value list; the diagram then resets the text object selection flags.
            foreach (var drawingView in elementViewList)
            {
                drawingView.IsSelected = false;
                if (!drawingView.IsWire)
                {
                    drawingView.AsFunctionBlock.InitalizeCurrentValueList();
                }
            }
            circuitDiagram.SetTextObjectIsSelected();
        }

        public bool DeleteSelection()
        {
            // deletedElementList collects the entities removed from the model, for the undo entry.
            // It grows across the whole loop and may hold the same entity more than once; the
            // Distinct before the undo entry removes the repeats.
            var deletedElementList = new List<IFBEntity>();
            var deletedTextObjectList = new List<ITextObject>();
            try
            {
                // The model changes during this loop, but elementViewList is rebuilt only after
                // it, so the enumeration is not disturbed.
                foreach (IFBEntityView element in elementViewList)
                {
                    if (element.IsSelected)
                    {
                        deletedElementList.Add(element.DrawEntity);
                        if (element.IsFunctionBlock)
                        {
                            // A plug or socket is deleted together with its partner. The partner
                            // block is looked up by its device address, added to the list with the
                            // wires of both blocks, and removed from the model at once. If the
                            // lookup finds nothing, only the selected plug or socket itself is
                            // deleted.
                            if (element.AsFunctionBlock.FunctionBlockType == FBType.SOCKET || element.AsFunctionBlock.FunctionBlockType == FBType.PLUG)
                            {
                                var plug = circuitDiagram.GetFunctionBlockForDeviceAddress(((PlugSocketEntity)element.DrawEntity).PartnerFB.OperandStructure.AllocationNumber);
                                if (plug != null)
                                {

                                    if (element.AsFunctionBlock.FunctionBlockType == FBType.SOCKET || element.AsFunctionBlock.FunctionBlockType == FBType.PLUG)
                                    {
                                        deletedElementList.Add(plug);
                                    }
                                    UpdateDeletedEntityList(ref deletedElementList, element.AsFunctionBlock);
                                    if (element.AsFunctionBlock.FunctionBlockType == FBType.SOCKET || element.AsFunctionBlock.FunctionBlockType == FBType.PLUG)
                                    {
                                        UpdateDeletedEntityList(ref deletedElementList, plug);
                                    }

                                    if (element.AsFunctionBlock.FunctionBlockType == FBType.SOCKET || element.AsFunctionBlock.FunctionBlockType == FBType.PLUG)
                                    {
                                        circuitDiagram.DeleteSelectedEntity(plug);
                                    }
                                }
                            }
                            else
                            {
                                // Any other block takes its wires along through
                                // UpdateDeletedEntityList, which skips wires that come from a
                                // socket or go to a plug; the two loops below handle those links.
                                UpdateDeletedEntityList(ref deletedElementList, element.AsFunctionBlock);
                                //check for inputconnector
                                foreach (IFBConnector conn in element.AsFunctionBlock.InputConnectors)
                                {
                                    // An input wire fed by a socket pulls in the block found at
                                    // that socket's device address and that block's partner, each
                                    // with its own wires, so the whole plug and socket pair is
                                    // removed with the block.
                                    foreach (IWire wire in ((InputConnector)conn).ConnectedWireList)
                                    {
                                        FBType fbType = wire.SourceConnector.FunctionBlock.FunctionBlockType;
                                        if (fbType.Equals(FBType.SOCKET))
                                        {
                                            var plug =
                                                CircuitDiagram.GetFunctionBlockForDeviceAddress(
                                                    wire.SourceConnector.FunctionBlock.OperandStructure
                                                        .AllocationNumber);
                                            if (plug != null)
                                            {
                                                deletedElementList.Add(plug as PlugSocketEntity);
                                                UpdateDeletedEntityList(ref deletedElementList, plug);

                                                deletedElementList.Add(((PlugSocketEntity)plug).PartnerFB as PlugSocketEntity);
                                                UpdateDeletedEntityList(ref deletedElementList,
                                                    ((PlugSocketEntity)plug).PartnerFB);
                                            }

                                        }
                                    }
                                }
                                //Check for OutputConnector
                                foreach (OutputConnector connector in element.AsFunctionBlock.OutputConnectors)
                                {
                                    // Likewise, an output wire that ends at a plug removes the
                                    // block at the plug's device address, its partner, and the
                                    // wires of both.
                                    foreach (IWire wire in ((OutputConnector)connector).ConnectedWireList)
                                    {
                                        FBType fbType = wire.EndConnector.FunctionBlock.FunctionBlockType;
                                        if (fbType.Equals(FBType.PLUG))
                                        {
                                            var plug =
                                                CircuitDiagram.GetFunctionBlockForDeviceAddress(
                                                    wire.EndConnector.FunctionBlock.OperandStructure
                                                        .AllocationNumber);
                                            if (plug != null)
                                            {
                                                deletedElementList.Add(plug as PlugSocketEntity);
                                                UpdateDeletedEntityList(ref deletedElementList, plug);

                                                deletedElementList.Add(((PlugSocketEntity)plug).PartnerFB as PlugSocketEntity);
                                                UpdateDeletedEntityList(ref deletedElementList,
                                                    ((PlugSocketEntity)plug).PartnerFB);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (element.IsWire)
                        {

                            // For a wire coming from a socket, the wires of the socket and of its
                            // partner are added; the socket pair itself is added in the block
                            // below.
                            if ((element.DrawEntity as IWire).SourceConnector.FunctionBlockType == FBType.SOCKET)
                            {
                                var en = (element.DrawEntity as IWire).SourceConnector.FunctionBlock;
                                if (en != null)
                                {
                                    UpdateDeletedEntityList(ref deletedElementList, en);
                                }
                                IFunctionBlock endp = ((PlugSocketEntity)en).PartnerFB;
                                if (endp != null)
                                {
                                    UpdateDeletedEntityList(ref deletedElementList, endp);
                                }
                            }

                            // The same applies to a wire ending at a plug.
                            if ((element.DrawEntity as IWire).EndConnector.FunctionBlockType == FBType.PLUG)
                            {
                                var white = (element.DrawEntity as IWire).EndConnector.FunctionBlock;
                                if (white != null)
                                {
                                    UpdateDeletedEntityList(ref deletedElementList, white);
                                }
                                IFunctionBlock endp = ((PlugSocketEntity)white).PartnerFB;
                                if (endp != null)
                                {
                                    UpdateDeletedEntityList(ref deletedElementList, endp);
                                }
                            }

                            // When the wire touches a socket at its source or a plug at its end,
                            // that block and its partner are added with their wires. When both
                            // apply, only the socket side's pair is added here, although the plug
                            // side's wires were already added above.
                            bool sourceconnector = (element.DrawEntity as IWire).SourceConnector.FunctionBlock.FunctionBlockType == FBType.SOCKET;
                            IFunctionBlock sourceSecondconnector = null;
                            IFunctionBlock sourceFirstConnector = null;
                            IFunctionBlock endconnector = null;
                            bool endconnvalue = (element.DrawEntity as IWire).EndConnector.FunctionBlock.FunctionBlockType == FBType.PLUG;
                            if (sourceconnector || endconnvalue)
                            {
                                IFunctionBlock conconnector = null;
                                if (sourceconnector)
                                {
                                    conconnector = (element.DrawEntity as IWire).SourceConnector.FunctionBlock;
                                }
                                else if (endconnvalue)
                                {
                                    conconnector = (element.DrawEntity as IWire).EndConnector.FunctionBlock;
                                }

                                if (conconnector != null)
                                {
                                    endconnector = conconnector;
                                    sourceFirstConnector = endconnector;
                                    sourceSecondconnector = ((PlugSocketEntity)sourceFirstConnector).PartnerFB;

                                    if (sourceFirstConnector != null)
                                    {
                                        deletedElementList.Add(sourceFirstConnector as IFBEntity);
                                        UpdateDeletedEntityList(ref deletedElementList, sourceFirstConnector);
                                    }

                                    if (sourceSecondconnector != null)
                                    {
                                        deletedElementList.Add(sourceSecondconnector as IFBEntity);
                                        UpdateDeletedEntityList(ref deletedElementList, sourceSecondconnector);
                                    }
                                }
                            }
                        }

                        // Everything collected so far is passed to the model, including entries
                        // gathered for earlier selected elements, so DeleteSelectedEntity is
                        // called again for those.
                        foreach (IFBEntity entity in deletedElementList)
                        {
                            circuitDiagram.DeleteSelectedEntity(entity);
                        }
                    }
                }
                // Every text object in the shared selected list is removed from the diagram and
                // recorded for undo; IsModified is set only on this path.
                foreach (ITextObject textObject in TextObjectViewInstance.SelectedtextObjectList)
                {
                    deletedTextObjectList.Add(textObject);
                    circuitDiagram.TextObjectElements.Remove(textObject);
                    IsModified = true;
                }
                // Views are rebuilt from what remains in the model before the refresh.
                CreateDrawingViews();
                OnDiagramRefresh(this, null);
            }
            catch (Exception ex)
            {
                // On an exception the message goes to the console and no undo entry is made;
                // removals done before the exception stay in the model.
                Console.WriteLine(ex.Message);
                return false;
            }

            // The undo list is made distinct and reordered so that every entity other than a LINE
            // comes before every LINE, keeping first-seen order in each part: [wire1, blockA,
            // wire2, blockB] becomes [blockA, blockB, wire1, wire2].
            var actionDataListDeletedEntity = deletedElementList.Distinct().ToList();
            List<IFBEntity> actionFBEntity = new List<IFBEntity>();
            foreach (IFBEntity entity in actionDataListDeletedEntity)
            {
                if (entity.FunctionBlockType != FBType.LINE)
                {
                    actionFBEntity.Add(entity);
                }
            }
            foreach (IFBEntity entity in actionDataListDeletedEntity)
            {
                if (entity.FunctionBlockType == FBType.LINE)
                {
                    actionFBEntity.Add(entity);
                }
            }
            actionDataListDeletedEntity = actionFBEntity;
            // Block and wire deletions and text object deletions are recorded as two separate undo
            // entries, each only when non-empty.
            if (actionDataListDeletedEntity.Count > 0)
            {
                IActionData actionData = new ActionData(actionDataListDeletedEntity);
                circuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.FBEntityDelete, actionData);
            }
            if (deletedTextObjectList.Count > 0)
            {
                IActionData actionData = new ActionData(deletedTextObjectList);
                circuitDiagram.AddTextObjectItemForUndoRedoAction(FBDUndoRedoActionType.TextObjectEntityDelete, actionData);
            }
            return true;
        }

        public bool AllignSelectedEntity(int diagramID, int menuButtonOption)
        {
            // menuButtonOption picks one of eight alignment or spacing cases below. Any other
            // value moves nothing, though the views are still rebuilt and the undo entries are
            // still built.
            var selectedOption = menuButtonOption;
            // This local list of selected views, wires included, hides the field of the same name
            // for the whole method. textElementList is the text view's own selected list, not a
            // copy.
            var elementViewList = GetSelectedElements();
            var textElementList = TextObjectViewInstance.SelectedtextObjectList;
            // deleteFBPointList records the position of each selected block, then of each selected
            // text object, before anything moves. actionEntity maps each position to its owner,
            // and the first owner wins when two share a position.
            var deleteFBPointList = new List<Point>();
            var deletedFBElementList = new List<IFBEntityView>();
            var deletedTextElementList = new List<ITextObject>();
            var functionalBlockDictionary = new Dictionary<string, IFBEntity>();
            var deletedFBDictionary = new Dictionary<string, IFBEntity>();
            var temp = new Point(0, 0);
            var availEntity = new List<IFBEntity>();
            var actionEntity = new Dictionary<Point, object>();
            var newTextElementList = new List<ITextObject>();
            var newArrageTextElementList = new List<ITextObject>();
            try
            {
                // Nothing is aligned unless blocks, wires and text objects together number more
                // than one; wires count here although they are never moved.
                if (elementViewList.Count + textElementList.Count>1)
                {
                    var functionalBlocklist = elementViewList.Select(ns => (ns.DrawEntity as IFunctionBlock)).ToList();

                    foreach (var iFunctionBlock in functionalBlocklist)
                    {
                        if (iFunctionBlock != null)
                        {
                            Point dicKey = new Point(iFunctionBlock.StartPosition.X, iFunctionBlock.StartPosition.Y);

                            deleteFBPointList.Add(dicKey);
                            if (!actionEntity.Keys.Contains(dicKey))
                            {
                                actionEntity.Add(dicKey, iFunctionBlock);
                            }
                        }
                    }
                    foreach (var textobject in textElementList)
                    {
                        // Text objects are cloned before moving, as the before state of the text
                        // undo entry.
                        var newTextObject = textobject.DeepClone();
                        newTextElementList.Add(newTextObject);
                        Point dicKey = new Point(textobject.Location.X, textobject.Location.Y);

                        deleteFBPointList.Add(dicKey);
                        if (!actionEntity.Keys.Contains(dicKey))
                        {
                            actionEntity.Add(dicKey, textobject);
                        }
                    }
                    
                   
                    // temp starts at the first recorded position, and each case replaces it with
                    // its reference point.
                    temp = deleteFBPointList[0];
                    switch (selectedOption)
                    {
                        // Moves everything to the smallest X, with the strict comparison keeping
                        // the earliest position on a tie. A text object's target is 7 right of a
                        // block's target: when the reference is a text object, blocks go 7 left of
                        // it; when it is a block, text objects go 7 right of it. With a block at
                        // (120,40) and a text at (100,90), the reference is the text, blocks
                        // target X 93 and the text X 100.
                        case 10017:
                            for (int i = 0; i < deleteFBPointList.Count - 1; i++)
                            {
                                if (temp.X > deleteFBPointList[i + 1].X)
                                {
                                    temp = deleteFBPointList[i + 1];
                                }
                            }
                            var getFBControlEntityforTempPoint = actionEntity.Where(a => a.Key == temp).First();
                            Point tempPointer;
                            Point textObjectLeftRightAllignment;
                            if (!(getFBControlEntityforTempPoint.Value is IFunctionBlock))
                            {
                                tempPointer = new Point(temp.X - 7, temp.Y);
                                textObjectLeftRightAllignment = temp;
                            }
                            else
                            {
                                textObjectLeftRightAllignment = new Point(temp.X + 7, temp.Y);
                                tempPointer = temp;
                            }
                            foreach (var element in elementViewList)
                            {
                                var iBlock = element.DrawEntity as IFunctionBlock;
                                if (element.IsFunctionBlock)
                                {
                                    // Moving is delegated to MoveToLeftAndRigth with the target
                                    // point, then the block is shifted onto the grid when snap to
                                    // grid is on.
                                    iBlock.MoveToLeftAndRigth(tempPointer);
                                    UpdateSnapToGridAfterAllignment(iBlock);
                                }
                            }

                            foreach (var textObject in textElementList)
                            {
                                var iTextObject = textObject as TextObjectInfo;

                                iTextObject.MoveToLeftAndRight(textObjectLeftRightAllignment);
                                UpdateTextObjectLocationForSnapToGrid(iTextObject);
                            }

                            // Text objects end up unselected after every case.
                            SetTextObjectIsSelected(textElementList);

                            break;

                        case 10018:
                            // Lines up right edges. A block's right edge is its start X plus its
                            // width; a text object's is its X minus 7 plus its width, recorded 17
                            // higher. Both loops skip the same views and keep the same order as
                            // deleteFBPointList, so index k in both lists refers to the same
                            // element.
                            List<Point> textObjectRigth = new List<Point>();
                            foreach (var element in elementViewList)
                            {
                                var iBlock = element.DrawEntity as IFunctionBlock;
                                if (iBlock != null)
                                {
                                    var holdtemp = new Point(iBlock.StartPosition.X + iBlock.BlockRectangle.Width,
                                         iBlock.StartPosition.Y);
                                    textObjectRigth.Add(holdtemp);
                                }
                            }

                            foreach (var textObject in textElementList)
                            {
                                var holdtemp = new Point(textObject.Location.X - 7 + ((TextObjectInfo)textObject).Width, textObject.Location.Y - 17);
                                textObjectRigth.Add(holdtemp);
                            }
                            temp = textObjectRigth[0];
                            var rightLocation = 0;
                            bool FBRightMostFromTextObject = true;
                            int indexvalueWithFB = 0;
                            var split = textObjectRigth.GroupBy(o => o.X).Count();
                            // When all right edges already share one X, nothing moves. Otherwise
                            // the largest right edge is found, the earliest winning a tie, and its
                            // index picks the reference position from deleteFBPointList;
                            // FBRightMostFromTextObject stays true only when index 0 is the
                            // largest.
                            if (split != 1)
                            {
                                rightLocation = 0;
                                for (; rightLocation < textObjectRigth.Count() - 1; rightLocation++)
                                {
                                    if (temp.X < textObjectRigth[rightLocation + 1].X)
                                    {
                                        temp = textObjectRigth[rightLocation + 1];
                                        FBRightMostFromTextObject = false;
                                        indexvalueWithFB = rightLocation + 1;
                                    }
                                }

                                if (FBRightMostFromTextObject)
                                {
                                    temp = deleteFBPointList[0];
                                }
                                else
                                {
                                    temp = deleteFBPointList[indexvalueWithFB];
                                }
                                var getFBRightEntityforTempPoint = actionEntity.Where(a => a.Key == temp);
                                var getFBRightEntity = getFBRightEntityforTempPoint.First();
                                var getFBRightEntityFBValue = getFBRightEntity.Value as IFunctionBlock;
                                int diffWidth = 0;
                                // diffWidth is the width of the reference element, and each
                                // element is moved so that its own width makes up the difference.
                                // With a reference block at X 200, width 60 and right edge 260, a
                                // block of width 40 goes to X 220, so its right edge is also 260.
                                if (getFBRightEntityFBValue == null)
                                {
                                    diffWidth = (getFBRightEntity.Value as TextObjectInfo).Width;
                                    tempPointer = new Point(temp.X - 7, temp.Y);
                                    textObjectLeftRightAllignment = temp;
                                }
                                else
                                {
                                    textObjectLeftRightAllignment = new Point(temp.X + 7, temp.Y);
                                    tempPointer = temp;
                                    diffWidth = getFBRightEntityFBValue.BlockRectangle.Width;
                                }
                                foreach (var element in elementViewList)
                                {
                                    var iBlock = element.DrawEntity as IFunctionBlock;
                                    if (element.IsFunctionBlock)
                                    {
                                        var tempPoint = new Point(tempPointer.X, tempPointer.Y);
                                        tempPoint.X = tempPointer.X + (diffWidth - iBlock.BlockRectangle.Width);
                                        iBlock.MoveToLeftAndRigth(tempPoint);
                                        UpdateSnapToGridAfterAllignment(iBlock);
                                    }
                                }
                                // A text object's target is its offset start plus the reference
                                // width minus its own width. This puts its recorded right edge, X
                                // minus 7 plus width, on the same line as the block edges.
                                foreach (var textObject in textElementList)
                                {
                                    var iTextObject = textObject as TextObjectInfo;
                                    var textPointer = new Point(textObjectLeftRightAllignment.X, textObjectLeftRightAllignment.Y);
                                    textPointer.X = textObjectLeftRightAllignment.X + (diffWidth - iTextObject.Width);
                                    iTextObject.MoveToLeftAndRight(textPointer);
                                    UpdateTextObjectLocationForSnapToGrid(iTextObject);
                                }
                            }
                            SetTextObjectIsSelected(textElementList);
                            break;

                        // Moves everything to the smallest Y, earliest on a tie. When the
                        // reference is a block, text targets sit 17 below it, or 18 with snap to
                        // grid; when it is a text object, blocks go 17 above it whatever the snap
                        // setting.
                        case 10019:
                            for (int i = 0; i < deleteFBPointList.Count - 1; i++)
                            {
                                if (temp.Y > deleteFBPointList[i + 1].Y)
                                {
                                    temp = deleteFBPointList[i + 1];
                                }
                            }

                            var getFBEntityforTempPoint = actionEntity.Where(a => a.Key == temp).First();
                            Point tempPointerT;
                            Point textObjectLeftRightAllignmentT;
                            if (!(getFBEntityforTempPoint.Value is IFunctionBlock))
                            {
                                tempPointerT = new Point(temp.X, temp.Y - 17);
                                textObjectLeftRightAllignmentT = temp;
                                
                            }
                            else
                            {
                                int plus = 17;
                                if (FBDGlobalSettings.Settings.SnapToGrid)
                                {
                                    plus = 18;
                                }
                                 textObjectLeftRightAllignmentT = new Point(temp.X, temp.Y + plus);
                                 tempPointerT = temp;
                            }
                            foreach (var element in elementViewList)
                            {
                                var iBlock = element.DrawEntity as IFunctionBlock;
                                if (element.IsFunctionBlock)
                                {
                                    iBlock.MoveToTopAndBottom(tempPointerT);
                                    UpdateSnapToGridAfterAllignment(iBlock);
                                }
                            }
                            foreach (var textObject in textElementList)
                            {
                                var iTextObject = textObject as TextObjectInfo;

                                iTextObject.MoveToTopAndBottom(textObjectLeftRightAllignmentT);
                                UpdateTextObjectLocationForSnapToGrid(iTextObject);
                            }
                            SetTextObjectIsSelected(textElementList);
                            break;

                        case 10020:
                            //find the one with max height and then make all of them alligned with that height
                            List<Point> controlRecBottom = new List<Point>();
                            // A block's bottom is its start Y plus FunctionBlockHeight, not its
                            // rectangle height; a text object's bottom is its Y minus 17 plus its
                            // height. The rest mirrors the right-edge case: nothing moves when all
                            // bottoms match; otherwise the lowest bottom sets the reference, and
                            // each element is moved by the reference height minus its own height.
                            foreach (var element in elementViewList)
                            {
                                var iBlock = element.DrawEntity as IFunctionBlock;
                                if (iBlock != null)
                                {
                                    var holdtemp = new Point(iBlock.StartPosition.X,
                                        iBlock.StartPosition.Y + iBlock.FunctionBlockHeight);
                                    controlRecBottom.Add(holdtemp);
                                }
                            }
                            foreach (var textObject in textElementList)
                            {
                                var holdtemp = new Point(textObject.Location.X, textObject.Location.Y - 17 + ((TextObjectInfo)textObject).Height);
                                controlRecBottom.Add(holdtemp);
                            }
                            temp = controlRecBottom[0];
                            var bottomLocation = 0;
                            bool FBBottomMostFromTextObject = true;
                            int indexvalueBottomWithFB = 0;
                            var splitBottom = controlRecBottom.GroupBy(o => o.Y).Count();
                            if (splitBottom != 1)
                            {
                                bottomLocation = 0;

                                for (; bottomLocation < controlRecBottom.Count() - 1; bottomLocation++)
                                {
                                    if (temp.Y < controlRecBottom[bottomLocation + 1].Y)
                                    {
                                        temp = controlRecBottom[bottomLocation + 1];
                                        FBBottomMostFromTextObject = false;
                                        indexvalueBottomWithFB = bottomLocation + 1;
                                    }
                                }
                                if (FBBottomMostFromTextObject)
                                {
                                    temp = deleteFBPointList[0];
                                }
                                else
                                {
                                    temp = deleteFBPointList[indexvalueBottomWithFB];
                                }
                                var getFBEntityforTempPointBottom = actionEntity.Where(a => a.Key == temp);
                                var getFBEntityBottom = getFBEntityforTempPointBottom.First();
                                var getFBEntityBottomValue = getFBEntityBottom.Value as IFunctionBlock;
                                int diffHeight = 0;
                                if (getFBEntityBottomValue == null)
                                {
                                    diffHeight = (getFBEntityBottom.Value as TextObjectInfo).Height;
                                    tempPointerT = new Point(temp.X, temp.Y - 17);
                                    textObjectLeftRightAllignmentT = temp;
                                }
                                else
                                {
                                    // From a block reference, text targets sit 17 below it, or 18
                                    // with snap to grid, before the height difference is added.
                                    int plus = 17;
                                    if (FBDGlobalSettings.Settings.SnapToGrid)
                                    {
                                        plus = 18;
                                    }
                                    textObjectLeftRightAllignmentT = new Point(temp.X, temp.Y + plus);
                                    tempPointerT = temp;
                                    diffHeight = getFBEntityBottomValue.FunctionBlockHeight;
                                }
                                foreach (var element in elementViewList)
                                {
                                    var iBlock = element.DrawEntity as IFunctionBlock;
                                    if (element.IsFunctionBlock)
                                    {
                                        var tempPoint = new Point(tempPointerT.X, tempPointerT.Y);
                                        tempPoint.Y = tempPointerT.Y + (diffHeight - iBlock.FunctionBlockHeight);
                                        iBlock.MoveToTopAndBottom(tempPoint);
                                        UpdateSnapToGridAfterAllignment(iBlock);
                                    }
                                }
                                foreach (var textObject in textElementList)
                                {
                                    var iTextObject = textObject as TextObjectInfo;
                                    var textPointer = new Point(textObjectLeftRightAllignmentT.X, textObjectLeftRightAllignmentT.Y);
                                    textPointer.Y = textObjectLeftRightAllignmentT.Y + (diffHeight - iTextObject.Height);
                                    iTextObject.MoveToTopAndBottom(textPointer);
                                    UpdateTextObjectLocationForSnapToGrid(iTextObject);
                                }
                            }
                            SetTextObjectIsSelected(textElementList);
                            break;

                        case 10021:
                            // Left edges are compared with text objects shifted 7 left. When they
                            // differ, the target X is the integer mean of the distinct recorded X
                            // values, not of the shifted ones, and duplicates count once: X values
                            // 100, 100 and 160 give (100 + 160) / 2 = 130, so blocks go to X 130
                            // and text objects to 137.
                            List<Point> controlRecLeft = new List<Point>();
                            foreach (var element in elementViewList)
                            {
                                var iBlock = element.DrawEntity as IFunctionBlock;
                                if (iBlock != null)
                                {
                                    var holdtemp = new Point(iBlock.StartPosition.X, iBlock.StartPosition.Y);
                                    controlRecLeft.Add(holdtemp);
                                }
                            }
                            foreach (var textObject in textElementList)
                            {
                                var holdtemp = new Point(textObject.Location.X - 7, textObject.Location.Y);
                                controlRecLeft.Add(holdtemp);
                            }
                            if (controlRecLeft.GroupBy(o => o.X).Count() != 1)
                            {
                                List<int> xvalue = deleteFBPointList.Select(a => a.X).Distinct().ToList();
                                int total = 0;
                                for (int i = 0; i < xvalue.Count(); i++)
                                {
                                    total = total + xvalue[i];
                                }
                                var final = new Point(total / xvalue.Count(), 0);
                                foreach (var element in elementViewList)
                                {
                                    var iBlock = element.DrawEntity as IFunctionBlock;
                                    if (element.IsFunctionBlock)
                                    {
                                        iBlock.MoveToLeftAndRigth(final);
                                        UpdateSnapToGridAfterAllignment(iBlock);
                                    }
                                }
                                final.X+= 7;
                                foreach (var textObject in textElementList)
                                {
                                    var iTextObject = textObject as TextObjectInfo;
                                    iTextObject.MoveToLeftAndRight(final);
                                    UpdateTextObjectLocationForSnapToGrid(iTextObject);
                                }
                            }
                            SetTextObjectIsSelected(textElementList);
                            break;

                        case 10022:
                            // Top edges are compared with text objects shifted 17 up. When they
                            // differ, the target Y is the integer mean of the distinct recorded Y
                            // values, held in the list named xvalue. Blocks go to that Y and text
                            // objects 17 lower, or 18 with snap to grid.
                            List<Point> controlRecTop = new List<Point>();
                            foreach (var element in elementViewList)
                            {
                                var iBlock = element.DrawEntity as IFunctionBlock;
                                if (iBlock != null)
                                {
                                    var holdtemp = new Point(iBlock.StartPosition.X, iBlock.StartPosition.Y);
                                    controlRecTop.Add(holdtemp);
                                }
                            }
                            foreach (var textObject in textElementList)
                            {
                                var holdtemp = new Point(textObject.Location.X, textObject.Location.Y - 17);
                                controlRecTop.Add(holdtemp);
                            }

                            if (controlRecTop.GroupBy(o => o.Y).Count() != 1)
                            {
                                List<int> xvalue = deleteFBPointList.Select(a => a.Y).Distinct().ToList();
                                int total = 0;
                                for (int i = 0; i < xvalue.Count; i++)
                                {
                                    total = total + xvalue[i];
                                }
                                var final = new Point(0, total / xvalue.Count);
                                foreach (var element in elementViewList)
                                {
                                    var iBlock = element.DrawEntity as IFunctionBlock;
                                    if (element.IsFunctionBlock)
                                    {
                                        iBlock.MoveToTopAndBottom(final);
                                        UpdateSnapToGridAfterAllignment(iBlock);
                                    }
                                }
                                int plus = 17;
                                if (FBDGlobalSettings.Settings.SnapToGrid)
                                {
                                    plus = 18;
                                }
                                final.Y = final.Y + plus;
                                foreach (var textObject in textElementList)
                                {
                                    var iTextObject = textObject as TextObjectInfo;
                                    iTextObject.MoveToTopAndBottom(final);
                                    UpdateTextObjectLocationForSnapToGrid(iTextObject);
                                }
                            }
                            SetTextObjectIsSelected(textElementList);
                            break;

                        // Spreads elements evenly between the smallest and largest recorded Y. The
                        // two extreme positions stay put, and every other block or selected text
                        // object, ordered by Y, goes to the smallest Y plus k times the step, with
                        // k counting from 1. Blocks at Y 100, 130, 250 and 400 give a step of 300
                        // / 3 = 100, so 130 moves to 200 and 250 to 300.
                        case 10023:
                            Point xvalueOftemp = temp;
                            for (int i = 0; i < deleteFBPointList.Count - 1; i++)
                            {
                                if (xvalueOftemp.Y > deleteFBPointList[i + 1].Y)
                                {
                                    xvalueOftemp = deleteFBPointList[i + 1];
                                }
                            }

                            Point yvalue = temp;

                            for (int i = 0; i < deleteFBPointList.Count - 1; i++)
                            {
                                if (yvalue.Y < deleteFBPointList[i + 1].Y)
                                {
                                    yvalue = deleteFBPointList[i + 1];
                                }
                            }
                            var totalSum = yvalue.Y - xvalueOftemp.Y;
                            var spliCounter = (elementViewList.Count()+textElementList.Where(a => a.IsTextSelected).Count()) - 2;     //number of spaces between blocks leaving out the max and minimum blocks
                            temp.Y = totalSum / spliCounter;
                            // Interior elements are gathered only when more than two are selected.
                            // An element whose position equals either extreme is kept out, so two
                            // elements sharing the top position both stay where they are.
                            if ((elementViewList.Count() + textElementList.Where(a => a.IsTextSelected).Count()) > 2)
                            {
                                for (int iFBCounter = 0; iFBCounter < elementViewList.Count(); iFBCounter++)
                                {
                                    if ((!elementViewList[iFBCounter].IsWire) &&
                                        elementViewList[iFBCounter].AsFunctionBlock.StartPosition != yvalue &&
                                        elementViewList[iFBCounter].AsFunctionBlock.StartPosition != xvalueOftemp)
                                    {
                                        deletedFBElementList.Add(elementViewList[iFBCounter]);
                                    }
                                }
                            }

                            if ((elementViewList.Count() + textElementList.Where(a => a.IsTextSelected).Count()) > 2)
                            {
                                for (int iTextObjCounter = 0; iTextObjCounter < textElementList.Count(); iTextObjCounter++)
                                {
                                    if (textElementList[iTextObjCounter].Location != yvalue &&
                                        textElementList[iTextObjCounter].Location != xvalueOftemp)
                                    {
                                        deletedTextElementList.Add(textElementList[iTextObjCounter]);
                                    }
                                }
                            }

                            List<IFBEntityView> tempDeletedFBElementListDistinct = deletedFBElementList.OrderBy(x => x.AsFunctionBlock.StartPosition.Y).Distinct().ToList();
                            List<ITextObject> tempdeletedTextElementListDistinct = deletedTextElementList.OrderBy(x => x.Location.Y).Distinct().ToList();
                            // The step divides the full span by the number of gaps, one less than
                            // the number of blocks plus flagged text objects, using integer
                            // division.
                            int totalCount = (elementViewList.Where(a => a.IsFunctionBlock).Count() +
                                           textElementList.Where(a => a.IsTextSelected).Count());
                            int finalAllignValue = (totalSum / (totalCount - 1));
                            int counter = 1;
                            // Positions are keyed by the element object, so one map holds blocks
                            // and text objects together and the ordering by Y mixes them.
                            var allignvalue = new Dictionary<object, Point>();
                            foreach (var element in tempDeletedFBElementListDistinct)
                            {
                                var iBlock = element.DrawEntity as IFunctionBlock;
                                allignvalue.Add(iBlock, iBlock.StartPosition);
                            }
                            foreach (var texteLement in tempdeletedTextElementListDistinct)
                            {
                                allignvalue.Add(texteLement, texteLement.Location);
                            }

                            foreach (var element in allignvalue.OrderBy(x=> x.Value.Y).Distinct().ToList())
                            {
                                
                                    var element1 = element.Key as IFunctionBlock;


                                    if (element1 != null)
                                    {
                                        // temp keeps the X of the first recorded position and only
                                        // its Y changes, so every element receives that X in the
                                        // point passed to MoveToTopAndBottom.
                                        temp.Y = xvalueOftemp.Y + finalAllignValue * counter;
                                        element1.MoveToTopAndBottom(temp);

                                        UpdateSnapToGridAfterAllignment(element1);
                                        counter++;
                                    }
                                    if (element1 == null)
                                    {
                                        var textobjct = element.Key as TextObjectInfo;
                                        temp.Y = xvalueOftemp.Y + finalAllignValue * counter;
                                        textobjct.MoveToTopAndBottom(temp);

                                        UpdateTextObjectLocationForSnapToGrid(textobjct);
                                        counter++;
                                    }

                                
                            }
                            // This case clears the text selection flags directly instead of
                            // through SetTextObjectIsSelected, with the same result.
                            foreach (ITextObject textobject in textElementList)
                            {
                                textobject.IsTextSelected = false;
                            }
                            break;

                        // The horizontal counterpart. Elements other than those at the smallest
                        // and largest recorded X are ordered by X and placed at the smallest X
                        // plus k times the span divided by the gap count.
                        case 10024:
                            Point xvalueOftemdp = temp;
                            for (int i = 0; i < deleteFBPointList.Count - 1; i++)
                            {
                                if (xvalueOftemdp.X > deleteFBPointList[i + 1].X)
                                {
                                    xvalueOftemdp = deleteFBPointList[i + 1];
                                }
                            }

                            Point yvaluw = temp;

                            for (int i = 0; i < deleteFBPointList.Count - 1; i++)
                            {
                                if (yvaluw.X < deleteFBPointList[i + 1].X)
                                {
                                    yvaluw = deleteFBPointList[i + 1];
                                }
                            }
                            var totaldf = yvaluw.X - xvalueOftemdp.X;
                            var spliCountewr = (elementViewList.Count() +
                                                textElementList.Where(a => a.IsTextSelected).Count()) - 2; //number of spaces between blocks leaving out the max and minimum blocks
                            temp.X = totaldf / spliCountewr;
                            if ((elementViewList.Count() + textElementList.Where(a => a.IsTextSelected).Count()) > 2)
                            {
                                for (int iFBCounter = 0; iFBCounter < elementViewList.Count(); iFBCounter++)
                                {
                                    if ((!elementViewList[iFBCounter].IsWire) &&
                                        elementViewList[iFBCounter].AsFunctionBlock.StartPosition != yvaluw &&
                                        elementViewList[iFBCounter].AsFunctionBlock.StartPosition != xvalueOftemdp)
                                    {
                                        deletedFBElementList.Add(elementViewList[iFBCounter]);
                                    }
                                }
                            }

                            if ((elementViewList.Count() + textElementList.Where(a => a.IsTextSelected).Count()) > 2)
                            {
                                for (int iTectObjCounter = 0; iTectObjCounter < textElementList.Count(); iTectObjCounter++)
                                {
                                    if (textElementList[iTectObjCounter].Location != yvaluw &&
                                        textElementList[iTectObjCounter].Location != xvalueOftemdp)
                                    {
                                        deletedTextElementList.Add(textElementList[iTectObjCounter]);
                                    }
                                }
                            }

                            List<IFBEntityView> tempDeletedFBElementListDistinctforX =
                                deletedFBElementList.OrderBy(x => x.AsFunctionBlock.StartPosition.X).Distinct().ToList();
                            List<ITextObject> tempdeletedTextElementListDistinctForX =
                                deletedTextElementList.OrderBy(x => x.Location.X).Distinct().ToList();

                            int totalCountFroX = (elementViewList.Where(a => a.IsFunctionBlock).Count() +
                                                  textElementList.Where(a => a.IsTextSelected).Count());
                            int finalAllignValueForX = (totaldf / (totalCountFroX - 1));
                            // counter is reused from the vertical case and restarts at 1.
                            counter = 1;
                            var allignvalueForx = new Dictionary<object, Point>();
                            foreach (var element in tempDeletedFBElementListDistinctforX)
                            {
                                var iBlock = element.DrawEntity as IFunctionBlock;
                                allignvalueForx.Add(iBlock, iBlock.StartPosition);
                            }
                            foreach (var texteLement in tempdeletedTextElementListDistinctForX)
                            {
                                allignvalueForx.Add(texteLement, texteLement.Location);
                            }

                            foreach (var element in allignvalueForx.OrderBy(x => x.Value.X).Distinct().ToList())
                            {
                               
                                var element1 = element.Key as IFunctionBlock;


                                if (element1 != null)
                                {
                                    temp.X = xvalueOftemdp.X + finalAllignValueForX * counter;
                                    element1.MoveToLeftAndRigth(temp);
                                    UpdateSnapToGridAfterAllignment(element1);
                                    counter++;
                                }
                                if (element1 == null)
                                {
                                    var textobjct = element.Key as TextObjectInfo;
                                    temp.X = xvalueOftemdp.X + finalAllignValueForX * counter;
                                    textobjct.MoveToLeftAndRight(temp);
                                    UpdateTextObjectLocationForSnapToGrid(textobjct);
                                    counter++;
                                }
                                
                            }
                            SetTextObjectIsSelected(textElementList);
                            break;
                    }
                }
                // Views are rebuilt and a refresh is raised whether or not a case ran.
                CreateDrawingViews();
                OnDiagramRefresh(this, null);
                int cntr = 0;
                // This loop walks the local list of selected views captured before the rebuild,
                // not the new field list. availEntity holds clones of the moved entities. For each
                // block, functionalBlockDictionary gets a clone placed back at its recorded start
                // position and deletedFBDictionary a clone at its new one, both keyed by block
                // number and type.
                foreach (IFBEntityView drawEntity in elementViewList)
                {
                    availEntity.Add(drawEntity.DrawEntity.DeepClone());
                    if (drawEntity.IsFunctionBlock)
                    {
                        IFunctionBlock iFunctionBlock = drawEntity.AsFunctionBlock;
                        var key = $"{iFunctionBlock.BlockNumber}:{iFunctionBlock.FunctionBlockType.ToString()}";
                        iFunctionBlock = (IFunctionBlock)((IFBEntity)drawEntity.AsFunctionBlock).DeepClone();
                        // cntr advances only on blocks, matching the block part of
                        // deleteFBPointList, which was filled first and in the same order.
                        var tempDeletePoint = deleteFBPointList[cntr];
                        Point pointerLocation = new Point(tempDeletePoint.X, tempDeletePoint.Y);
                        iFunctionBlock.StartPosition = pointerLocation;
                        functionalBlockDictionary.Add(key, ((IFBEntity)iFunctionBlock).DeepClone());

                        iFunctionBlock = (IFunctionBlock)((IFBEntity)drawEntity.AsFunctionBlock).DeepClone();
                        deletedFBDictionary.Add(key, ((IFBEntity)iFunctionBlock).DeepClone());
                        cntr++;
                    }
                }
                // A move entry is recorded whenever the selection held any view.
                if (elementViewList.Count > 0)
                {
                    var actionData = new ActionData(availEntity, functionalBlockDictionary, deletedFBDictionary);
                    circuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.FBMoved, actionData);
                }
                foreach (ITextObject textObject in textElementList)
                {
                    var newTextObject = textObject.DeepClone();
                    newArrageTextElementList.Add(newTextObject);
                }
                // The text entry pairs the clones taken before moving with clones taken now, and
                // is recorded only when text objects were selected.
                if (newTextElementList.Count > 0 && newArrageTextElementList.Count > 0)
                {
                    var actionData = new ActionData(circuitDiagram.DeepCloneTextObject(newTextElementList), circuitDiagram.DeepCloneTextObject(newArrageTextElementList));
                    circuitDiagram.AddTextObjectItemForUndoRedoAction(FBDUndoRedoActionType.TextObjectEntityModified, actionData);
                }
                return true;
            }
            catch (Exception ex)
            {
                // On an exception the moves already made stay, and no undo entry is recorded.
                Console.WriteLine(ex.Message);
                return false;
            }
        }
        
        private static void SetTextObjectIsSelected(List<ITextObject> textObject)
        {
            // Clears the selection flag of every listed text object; each item must be a
            // TextObjectInfo for the cast.
            foreach (ITextObject tobj in textObject)
            {
                ((TextObjectInfo)tobj).IsTextSelected = false;
            };
        }

        private static void UpdateSnapToGridAfterAllignment(IFunctionBlock fb)
        {
            // Does nothing unless snap to grid is on. The offset to the grid is computed from the
            // block rectangle's corner and added to StartPosition, then the connectors are
            // realigned to the shifted block.
            if (FBDGlobalSettings.Settings.SnapToGrid)
            {
                Point snapToGridMove = new Point();
                Point startingPos;

                FBDScreenEntityManager.UpdateCoOrdinatesForSnapToGrid(fb.BlockRectangle.X, fb.BlockRectangle.Y,
                    ref snapToGridMove);
    

                startingPos = fb.StartPosition;

                startingPos.X = startingPos.X + snapToGridMove.X;
                startingPos.Y = startingPos.Y + snapToGridMove.Y;
                fb.StartPosition = startingPos;

                fb.AllignConnectorPosition();
            }
        }

        private static void UpdateTextObjectLocationForSnapToGrid(ITextObject textObject)
        {
            // Text objects are snapped the same way, with the offset computed from their Location
            // and added to it.
            if (FBDGlobalSettings.Settings.SnapToGrid)
            {
                Point snapToGridMove = new Point();
                Point startingPos;

                FBDScreenEntityManager.UpdateTextObjectCoOrdinatesForSnapToGrid(textObject.Location.X, textObject.Location.Y, ref snapToGridMove);
                
                startingPos =   textObject.Location;

                startingPos.X = startingPos.X + snapToGridMove.X;
                startingPos.Y = startingPos.Y + snapToGridMove.Y;
                textObject.Location = startingPos;
            }
        }

        public void UpdateDeletedEntityList(ref List<IFBEntity> lstDeletedElements, IFunctionBlock block)
        {
            // Adds the wires that go with deleting block, leaving out those coming from a socket
            // or going into a plug. From each input connector only the first connected wire is
            // considered; on the output side only the first output connector is read, with all of
            // its wires.
            if (block.Inputs > 0)
            {
                foreach (IFBConnector fbConnector in block.InputConnectors)
                {
                    if (fbConnector.ConnectedWireList.Count > 0)
                    {
                        IWire iWire = fbConnector.ConnectedWireList[0] as IWire;
                        if (!(iWire.SourceConnector.FunctionBlock.FunctionBlockType.Equals(FBType.SOCKET)))
                        {
                            lstDeletedElements.Add(iWire);
                        }
                    }
                }
            }

            if (block.Outputs > 0)
            {
                IFBConnector fbConnector = block.OutputConnectors[0];

                // The output wires are read only when that connector reports a connection to a
                // block.
                if (fbConnector.IsConnectedToBlock)
                {
                    foreach (IWire currentWire in fbConnector.ConnectedWireList)
                    {
                        if (!(currentWire.EndConnector.FunctionBlock.FunctionBlockType.Equals(FBType.PLUG)))
                        {
                            lstDeletedElements.Add(currentWire);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new block at location with an undo entry and selects it. The block takes the first
        /// free device of its operand symbol's type, added to the symbol table. If the diagram
        /// refuses the block, the count-limit message is shown instead.
        /// </summary>
        public void AddDrawEntity(IFunctionBlockInfo fbInfo, Point location)
        {
            // A null block from the provider ends the call with no message and no change.
            IFunctionBlock block = FBProvider.Instance.GetFBFunctionBlock(fbInfo, location);
            if (block != null)
            {
                // The two-letter symbols are their devices' prefixes (AI an analog input, SM a special internal relay).
                EnumOperandTypes operandType = block.OperandSymBol == WindLDR.Globals.Constants.OperandTypePrefix.AnalogInput ? EnumOperandTypes.AnalogInput
                    : block.OperandSymBol == WindLDR.Globals.Constants.OperandTypePrefix.SpecialInternalRelay ? EnumOperandTypes.SpecialInternalRelay : GlobalFunctions.GetOperandType(block.OperandSymBol);
                // The device is reserved in the symbol table before the diagram decides whether to
                // accept the block.
                block.OperandStructure.AllocationNumber = symbolTable.CheckAndAdd(FBDValidation.FBDDeviceValidation.Instance.GetAvailableDeviceAddress(operandType));
                // On acceptance, the block gets an add entry in the undo history, the views are
                // rebuilt, and the block is selected through ChangeSelectionArea at its
                // rectangle's top-left corner, which also raises the selection event.
                if (circuitDiagram.AddEntity(block, EnumEntityAddAction.NewlyCreatedEntity))
                {
                    circuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.FBEntityAdd, block);
                    CreateDrawingViews();
                    OnDiagramRefresh(this, null);
                    ChangeSelectionArea(new Point(block.BlockRectangle.X, block.BlockRectangle.Y),
                        EnumEntitySelectionCriteria.SelectEntity);
                    return;
                }
                // A refused block shows a message built from two resource strings, and nothing is
                // recorded.
                string mlString1 =
                    XMLResourceManager.Default.GetMLString("NUMBER_OF_FUNCTION_BLOCKS_CAN_0");
                string mlString2 = XMLResourceManager.Default.GetMLString("IDS_MESSAGE_102");
                MessageBox.Show(mlString1, mlString2, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Here rectangle is of the source connector
        /// </summary>
        /// <param name="sourceConnector"></param>
        public bool CreateConnectionBetweenBlocks(IFBConnector sourceConnector)
        {
            try
            {
                // The connector under the mouse fills whichever side the starting connector does
                // not: an output start becomes the source and the hovered connector the end, and
                // an input start the reverse. With no hovered connector one side stays null;
                // CanFunctionBlockConnect then throws on it, and the catch returns false.
                IFBConnector hoveredConnector = GetHoveredConnector();
                IFBConnector lsourceConnector = sourceConnector.IsOutPutConnector ? sourceConnector : hoveredConnector;
                IFBConnector lEndConnector = sourceConnector.IsInputConnector ? sourceConnector : hoveredConnector;
                IWire changedWire = null;
                // deletedControlsData holds clones of the blocks as they were before a re-route,
                // the before state of the undo entry.
                var deletedControlsData = new List<IFBEntity>();
                IFBEntity changedFB = null;
                var SelectedCircuitElement = GetSelectedCircuitElement();
                if (IsSomeElementHovered() && lsourceConnector != null && lEndConnector != null)
                {
                    // The re-route cases apply only when a wire is selected. In this case the
                    // hovered connector is an input that already has wires, while the source side
                    // has none: the selected wire's source connector becomes the source, and the
                    // connector from the source slot becomes the end. Clones of the end block, and
                    // of the source block when different, are kept first.
                    if (hoveredConnector.IsInputConnector && SelectedCircuitElement != null &&
                        SelectedCircuitElement.DrawEntity is IWire && lsourceConnector.ConnectedWireList.Count == 0 &&
                        lEndConnector.ConnectedWireList.Count > 0)
                    {
                        changedFB = circuitDiagram.GetFunctionBlock(lEndConnector.FunctionBlock.OperandStructure.AllocationNumber).DeepClone();
                        deletedControlsData.Add(changedFB);
                        if (lsourceConnector.FunctionBlock != lEndConnector.FunctionBlock)
                        {
                            deletedControlsData.Add(lsourceConnector.FunctionBlock.DeepClone());
                        }

                        IFBConnector connector = ((FBDDataClasses.Wire.Wire)SelectedCircuitElement.DrawEntity).SourceConnector;
                        IFBConnector connector1 = lsourceConnector;
                        changedWire = (FBDDataClasses.Wire.Wire)SelectedCircuitElement.DrawEntity;
                        lsourceConnector = connector;
                        lEndConnector = connector1;
                    }

                    // When an output is hovered and the source side already has wires, the
                    // previous end connector becomes the source and the selected wire's end
                    // connector becomes the end. This check runs after the one above, on the
                    // connectors that one may have swapped.
                    if (hoveredConnector.IsOutPutConnector && SelectedCircuitElement != null &&
                        SelectedCircuitElement.DrawEntity is IWire && lsourceConnector.ConnectedWireList.Count > 0 &&
                        lEndConnector.ConnectedWireList.Count == 0)
                    {
                        changedFB = circuitDiagram.GetFunctionBlock(lsourceConnector.FunctionBlock.OperandStructure.AllocationNumber).DeepClone();
                        deletedControlsData.Add(changedFB);
                        if (lsourceConnector.FunctionBlock != lEndConnector.FunctionBlock)
                        {
                            deletedControlsData.Add(lEndConnector.FunctionBlock.DeepClone());
                        }

                        IFBConnector connector = lEndConnector;
                        IFBConnector connector1 = ((FBDDataClasses.Wire.Wire)SelectedCircuitElement.DrawEntity).EndConnector;
                        changedWire = (FBDDataClasses.Wire.Wire)SelectedCircuitElement.DrawEntity;
                        lsourceConnector = connector;
                        lEndConnector = connector1;
                    }
                    else if (hoveredConnector.IsOutPutConnector && SelectedCircuitElement != null &&
                             SelectedCircuitElement.DrawEntity is IWire && lsourceConnector.ConnectedWireList.Count > 0 &&
                             lEndConnector.ConnectedWireList.Count > 0)
                    {
                        // The same swap is made when both sides already have wires.
                        changedFB = circuitDiagram.GetFunctionBlock(lsourceConnector.FunctionBlock.OperandStructure.AllocationNumber).DeepClone();
                        deletedControlsData.Add(changedFB);
                        if (lsourceConnector.FunctionBlock != lEndConnector.FunctionBlock)
                        {
                            deletedControlsData.Add(lEndConnector.FunctionBlock.DeepClone());
                        }

                        IFBConnector connector = lEndConnector;
                        IFBConnector connector1 = ((FBDDataClasses.Wire.Wire)SelectedCircuitElement.DrawEntity).EndConnector;
                        changedWire = (FBDDataClasses.Wire.Wire)SelectedCircuitElement.DrawEntity;
                        lsourceConnector = connector;
                        lEndConnector = connector1;
                    }
                }
                // Set before the rule checks, so that they relax the already-connected tests only
                // for a re-route.
                isWireChanged = (changedWire != null);
                if (CanFunctionBlockConnect(lsourceConnector, lEndConnector) == false)
                {
                    return false;
                }
                // Recursion is checked in the model, on the blocks of the final source and end.
                if (circuitDiagram.IsWireRecursionCreated(lsourceConnector.FunctionBlock, lEndConnector.FunctionBlock))
                {
                    return false;
                }
                // A re-route removes the selected wire before its replacement is added.
                if (changedWire != null)
                {
                    circuitDiagram.DeleteSelectedEntity(changedWire);
                }
                if (changedWire != null)
                {
                    var plugFB = new List<IFBEntity>();
                    IWire wire = new FBDDataClasses.Wire.Wire(lsourceConnector, lEndConnector);
                    circuitDiagram.AddEntity(wire, EnumEntityAddAction.NewlyCreatedEntity);
                    CreateDrawingViews();
                    OnDiagramRefresh(this, null);
                    // After adding, the end block is read back by device address. Its clone, plus
                    // a clone of the first recorded block when that block's device address
                    // differs, forms the after state of the WireEntityConnect entry.
                    IFBEntity changedFBNew =
                        circuitDiagram.GetFunctionBlock(lEndConnector.FunctionBlock.OperandStructure.AllocationNumber);
                    plugFB.Add(changedFBNew.DeepClone());
                    if (((IFunctionBlock)changedFB.ActiveDrawingEntity).OperandStructure.AllocationNumber !=
                        ((IFunctionBlock)changedFBNew.ActiveDrawingEntity).OperandStructure.AllocationNumber)
                    {
                        plugFB.Add(circuitDiagram.GetFunctionBlock(((IFunctionBlock)changedFB.ActiveDrawingEntity).OperandStructure.AllocationNumber).DeepClone());
                    }
                    var arreDeleted = new ActionData(deletedControlsData, plugFB);
                    circuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.WireEntityConnect, arreDeleted);
                }
                else if (SelectedCircuitElement == null || !(SelectedCircuitElement.DrawEntity is IWire) ||
                         !SelectedCircuitElement.IsWireEndRectConnectorHovered)
                {
                    // A new wire without a re-route is added with a plain add entry, unless a wire
                    // is selected with its end rectangle hovered. In that case nothing is added,
                    // yet hover is cleared, the views are rebuilt and true is returned.
                    IWire wire = new FBDDataClasses.Wire.Wire(lsourceConnector, lEndConnector);
                    circuitDiagram.AddEntity(wire, EnumEntityAddAction.NewlyCreatedEntity);
                    circuitDiagram.AddItemForUndoRedoAction(FBDUndoRedoActionType.FBEntityAdd, wire);
                }
                ClearHoveredSelection();
                CreateDrawingViews();
                OnDiagramRefresh(this, null);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Source + @": " + ex.Message);
                return false;
            }
        }

        public bool GetNumberSelectedElementsInCircuitDiagram()
        {
            // Counts selected terminal blocks of the listed classes, plus selected internal relays
            // whose first input has no wire, and returns true only when the count is exactly one.
            // A selected Input together with a selected internal relay that has an input wire
            // counts 1, so the result is true.
            int total = 0;
            foreach (var drawingView in elementViewList)
            {
                if (((drawingView.AsFunctionBlock) is Input) || ((drawingView.AsFunctionBlock) is Output) ||
                    ((drawingView.AsFunctionBlock) is AnalogInput) ||
                    ((drawingView.AsFunctionBlock) is FBShiftRegisterTerminal) ||
                    ((drawingView.AsFunctionBlock) is FBSpecialInternalRelayInputTerminal))
                {
                    if (drawingView.IsSelected)
                    {
                        total++;
                    }
                }
                if ((drawingView.AsFunctionBlock) is FBInternalRelay)
                {
                    if (drawingView.IsSelected)
                    {
                        if (drawingView.AsFunctionBlock.InputConnectors[0].ConnectedWireList.Count == 0)
                        {
                            total++;
                        }
                    }
                }
            }
            if (total > 1 || total == 0)
            {
                return false;
            }
            return true;
        }

        public List<ITextObject> CopySelectionForTextObject()
        {
            List<ITextObject> copiedElements = new List<ITextObject>();
            // Selection here is read from each text object's own flag in the diagram, not from the
            // shared selected list.
            foreach (ITextObject ele in circuitDiagram.TextObjectElements)
            {
                if (ele.IsTextSelected)
                {
                    copiedElements.Add(ele);
                }
            }
            return copiedElements;
        }

        public void DrawPrintPage(List<IFBEntityView> listOfDrawingViews)
        {
            // The list passed in is reordered in place, the same way Draw reorders its own list,
            // so selected wires print over other elements.
            var tempelementViewList = listOfDrawingViews.Where(e => e.IsWire && e.IsSelected).ToList();
            if (tempelementViewList.Count > 0)
            {
                listOfDrawingViews.RemoveAll(e => e.IsWire && e.IsSelected);
                listOfDrawingViews.AddRange(tempelementViewList);
            }
            // Zoom is forced to 1 while the views draw and restored afterwards, so print output
            // does not follow the screen zoom.
            var temp = WindLDROptionsData.LadderPreferences.ZoomFactor;
            WindLDROptionsData.LadderPreferences.ZoomFactor = 1;
            foreach (IFBEntityView ele in listOfDrawingViews)
            {
                // Selection is cleared on each view before drawing, so no highlight is printed,
                // and those views stay unselected afterwards. Drawing gets an empty client
                // rectangle and the origin as mouse point.
                ele.IsSelected = false;
                ((DrawingView)ele).Draw(FBDGraphicsSettings.Settings, new Rectangle(), new Point(0, 0));
            }
            WindLDROptionsData.LadderPreferences.ZoomFactor = temp;

            // Junction points are added after drawing, as on screen; no tooltips or extra element
            // data are drawn.
            var listOfDrawingViewsforIntenection = listOfDrawingViews.Where(s => s.IsWire && !s.IsWireTransparent).ToList();
            var wiredata = GroupFBWireList(listOfDrawingViewsforIntenection);

            PlotIntersectionPointOnWire(listOfDrawingViewsforIntenection, wiredata);
        }

        public void DrawTextObjectPrintPage(List<ITextObject> listOfDrawingViews)
        {
            foreach (ITextObject element in listOfDrawingViews)
            {
                // Each text is drawn in black from the top-left corner of its rectangle, using the
                // shared string format with FitBlackBox set.
                var fBDFont = FBDGraphicsSettings.Settings.FBDFont;
                var stringformat = FBDGraphicsSettings.Settings.GetStringFormat();
                // A new font with the same family, size and unit is created for each text object,
                // and it is disposed after drawing.
                fBDFont = new Font(fBDFont.FontFamily, fBDFont.Size, fBDFont.Unit);
                stringformat.FormatFlags = StringFormatFlags.FitBlackBox;

                stringformat.Alignment = StringAlignment.Near;
                stringformat.LineAlignment = StringAlignment.Near;
                FBDGraphicsSettings.Settings.Graphics.DrawString(element.Text, fBDFont, Brushes.Black, element.TextObjectRect, stringformat);
                fBDFont.Dispose();
            }
        }

        private bool IsFBEntityInsideSpecifiedArea(IFBEntityView entityView, Rectangle area, bool isForPrint)
        {
            bool isFBEntityContained = false;
            // Wires are tested by their path and blocks by their rectangle. For print, a terminal
            // block's rectangle takes FunctionBlockHeight as its height, so the page test uses
            // that height rather than the rectangle's own.
            if (entityView.IsWire)
            {
                WireView wv = (WireView)entityView;
                if (GlobalFunctions.IsWireContained(area, wv.GetWirePath))
                {
                    isFBEntityContained = true;
                }
            }
            else
            {
                var rectangle = entityView.AsFunctionBlock.BlockRectangle;
                if (isForPrint && circuitDiagram.FunctionBlockEntityIsTerminal(entityView.AsFunctionBlock))
                {
                    rectangle = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width, entityView.AsFunctionBlock.FunctionBlockHeight);
                }
                if (GlobalFunctions.IsFunctionBlockContained(area, rectangle))
                {
                    isFBEntityContained = true;
                }
            }

            return isFBEntityContained;
        }

        public List<IFBEntityView> GetDrawingViewBetweenPrintArea(Rectangle pagePrintArea)
        {
            List<IFBEntityView> drawingViews = new List<IFBEntityView>();
            // Returns, in view order, the views that IsFBEntityInsideSpecifiedArea places in the
            // page area, using the print form of the block test.
            foreach (IFBEntityView element in elementViewList)
            {
                if (IsFBEntityInsideSpecifiedArea(element, pagePrintArea, true))
                {
                    drawingViews.Add(element);
                }
            }
            return drawingViews;
        }

        public List<ITextObject> GetDrawingViewBetweenPrintAreaForTextObject(Rectangle pagePrintArea)
        {
            List<ITextObject> listOfTextObject = new List<ITextObject>();
            // Text objects are tested against their TextObjectRect with the same containment
            // helper used for blocks.
            foreach (ITextObject element in circuitDiagram.TextObjectElements)
            {
                if (GlobalFunctions.IsFunctionBlockContained(pagePrintArea, element.TextObjectRect))
                {
                    listOfTextObject.Add(element);
                }
            }
            return listOfTextObject;
        }

        public List<IFunctionBlock> GetMonitoringFBsBetweenScreenArea(Rectangle screenArea)
        {
            List<IFunctionBlock> entityToMontior = new List<IFunctionBlock>();
            // Collects the blocks to monitor for the visible area, each once and only when valid
            // in simulation. Plug and socket blocks are never added themselves. A visible wire
            // adds its source block, or, for a plug or socket source, that block's SourceFB, so a
            // wire in view can bring in a block that is out of view.
            foreach (IFBEntityView element in elementViewList)
            {
                if (IsFBEntityInsideSpecifiedArea(element, screenArea, false))
                {
                    if (element.IsFunctionBlock)
                    {
                        if (!(element.AsFunctionBlock.FunctionBlockType == FBType.PLUG ||
                              element.AsFunctionBlock.FunctionBlockType == FBType.SOCKET)
                            && (!entityToMontior.Contains((element.AsFunctionBlock))
                             && element.AsFunctionBlock.IsValidParameterInSimulation))
                        {
                            entityToMontior.Add(element.AsFunctionBlock);
                        }
                    }
                    else if (element.IsWire)
                    {
                        IFunctionBlock functionBlock = element.AsWire.SourceConnector.FunctionBlock;
                        if (functionBlock.FunctionBlockType == FBType.PLUG || functionBlock.FunctionBlockType == FBType.SOCKET)
                        {
                            functionBlock = ((PlugSocketEntity)element.AsWire.SourceConnector.FunctionBlock).SourceFB;
                        }
                        if (functionBlock != null && (!entityToMontior.Contains(functionBlock) && functionBlock.IsValidParameterInSimulation))
                        {
                            entityToMontior.Add(functionBlock);
                        }
                    }
                }
            }
            return entityToMontior;
        }

        /// <summary>
        /// This method checks whether the source connector and end connector selected can be attached together or not.
        /// </summary>
        /// <param name="sourceConnect"></param>
        /// <param name="endConnector"></param>
        /// <returns></returns>
        private bool CanFunctionBlockConnect(IFBConnector sourceConnect, IFBConnector endConnector)
        {
            // Rules are tried in order, and the first that applies refuses the link. The same
            // block number and the same FunctionBlockType on both connectors refuses the link; two
            // inputs or two outputs are refused; then IsFunctionBlocksConnectionSuported must
            // agree.
            bool canFBConnect = true;

            if (sourceConnect.FunctionBlock.BlockNumber == endConnector.FunctionBlock.BlockNumber && sourceConnect.FunctionBlockType.Equals(endConnector.FunctionBlockType))
            {
                canFBConnect = false;
            }
            else if (sourceConnect.IsInputConnector && endConnector.IsInputConnector)
            {
                canFBConnect = false;
            }
            else if (sourceConnect.IsOutPutConnector && endConnector.IsOutPutConnector)
            {
                canFBConnect = false;
            }
            else if (IsFunctionBlocksConnectionSuported(sourceConnect, endConnector) == false)
            {
                canFBConnect = false;
            }
            else if (sourceConnect.FunctionBlock is AnalogInput)
            {
                // An analog input source may feed only a CMP, RCMP or STTG block, only at a
                // connector above 0, only when that block's data type is Word or Integer, and only
                // into an end connector not yet connected unless a wire is being re-routed.
                if (endConnector.IsConnectedToBlock && !isWireChanged)
                {
                    canFBConnect = false;
                }
                else if (!(endConnector.FunctionBlock.FunctionBlockType == FBType.CMP || endConnector.FunctionBlock.FunctionBlockType == FBType.RCMP ||
                          endConnector.FunctionBlock.FunctionBlockType == FBType.STTG))
                {
                    canFBConnect = false;
                }
                else if (endConnector.ConnectorNumber > 0 &&
                         endConnector.FunctionBlock.DataType != EnumDataTypes.Word &&
                         endConnector.FunctionBlock.DataType != EnumDataTypes.Integer)
                {
                    canFBConnect = false;
                }
                else if (endConnector.ConnectorNumber == 0)
                {
                    canFBConnect = false;
                }
            }
            else
            {
                // Any other source needs only a free end connector, or a re-route.
                if (endConnector.IsConnectedToBlock && !isWireChanged)
                {
                    canFBConnect = false;
                }
            }
            return canFBConnect;
        }

        private bool IsFunctionBlocksConnectionSuported(IFBConnector outputConnector, IFBConnector inputConnector)
        {
            var outFB = outputConnector.FunctionBlock;
            var conFB = inputConnector.FunctionBlock;

            // The operand symbol rules of IsConnectorAllowedForFB are checked first.
            bool returnType = IsConnectorAllowedForFB(outputConnector, inputConnector);
            if (returnType == false)
            {
                return returnType;
            }

            // Connectors above 0 of CMP, RCMP and STTG blocks accept only an analog input source,
            // and only with Word or Integer data type; if that connector's operand already has an
            // allocation number, the link is refused unless re-routing. Connector 0 of these
            // blocks and every other target pass here, so an INPUT block on connector 1 of a CMP
            // is refused, while the same block on connector 0 passes.
            if ((conFB.FunctionBlockType == FBType.CMP || conFB.FunctionBlockType == FBType.RCMP ||
                      conFB.FunctionBlockType == FBType.STTG) &&
                inputConnector.ConnectorNumber != 0)
            {
                bool localReturnType = false;
                if (outFB.FunctionBlockType == FBType.ANALOGINPUT)
                {

                    if ((conFB.FunctionBlockType == FBType.CMP || conFB.FunctionBlockType == FBType.RCMP ||
                      conFB.FunctionBlockType == FBType.STTG))
                    {
                        if ((conFB.DataType != EnumDataTypes.Word && conFB.DataType != EnumDataTypes.Integer) || inputConnector.ConnectorNumber == 0)
                        {
                            localReturnType = false;
                        }
                        else
                        {

                            if (conFB.GetOperandStruct(inputConnector.ConnectorNumber).AllocationNumber != string.Empty && !isWireChanged)
                            {
                                return false;
                            }
                            else
                            {
                                localReturnType = true;
                            }
                        }
                    }
                    else
                    {
                        localReturnType = true;
                    }

                }
                else
                {
                    localReturnType = false;
                }
                return localReturnType;
            }
            else
            {
                return true;
            }
        }

        private bool IsConnectorAllowedForFB(IFBConnector outputConnector, IFBConnector inputConnector)
        {
            var outFB = outputConnector.FunctionBlock;
            var conFB = inputConnector.FunctionBlock;



            bool returnType = true;
            switch (conFB.FunctionBlockType)
            {
                case FBType.MovBlock:
                case FBType.TimerUpBlock:
                case FBType.TimerDwnBlock:
                case FBType.CounterUpBlock:
                case FBType.CounterDwnBlock:
                    if (outFB.FunctionBlockType == FBType.INPUT || outFB.FunctionBlockType == FBType.SPIR || outFB.FunctionBlockType == FBType.InternalRelay)
                    {
                        break;
                    }
                    if (inputConnector.ConnectorNumber == 1 && outFB.OperandSymBol != "B")
                    {
                        returnType = false;
                    }
                    break;
                case FBType.CmpBlock:
                case FBType.Dif:
                    if (outFB.FunctionBlockType == FBType.INPUT || outFB.FunctionBlockType == FBType.SPIR || outFB.FunctionBlockType == FBType.InternalRelay)
                    {
                        break;
                    }
                    if (inputConnector.ConnectorNumber == 1 && outFB.OperandSymBol != "B")
                    {
                        returnType = false;
                    }
                    else if (inputConnector.ConnectorNumber == 2 &&
                        (outFB.OperandSymBol != "I" && outFB.OperandSymBol != "M"))
                    {
                        returnType = false;
                    }
                    break;
                default:

                    break;
            }
            return returnType;
        }

        public void IsMousePointOnEndBlueRectangle(Point currentPosition)
        {
            // Forwards the mouse point to the first selected view. A view must be selected before
            // this is called, since the result is cast and used without a check.
            IFBEntityView formattedTextBlock = GetSelectedCircuitElement() as IFBEntityView;
            ((DrawingView)formattedTextBlock).IsMousePointOnEndBlueRectangle(currentPosition);
        }

        private bool IswireRecursionCreated(IFBConnector outputConnector, IFBConnector inputConnector, int sourceBlockNumber)
        {
            // Walks downstream from the target block through its first output connector. It
            // returns true when that connector's block has the source block's type and the number
            // sourceBlockNumber, and false at once when the source block of the current step is an
            // OUTPUT or InternalRelay. Otherwise it repeats the test for every block connected to
            // that output, with the current target as the new source.
            var sourceFB = outputConnector.FunctionBlock;
            var conectorFB = inputConnector.FunctionBlock;
            var conOutput = conectorFB.OutputConnectors[0];
            if (sourceFB.FunctionBlockType == FBType.OUTPUT || sourceFB.FunctionBlockType == FBType.InternalRelay)
            {
                return false;
            }

            if (conOutput.FunctionBlock.FunctionBlockType == sourceFB.FunctionBlockType && conOutput.FunctionBlock.BlockNumber == sourceBlockNumber)
            {
                return true;
            }
            else
            {
                if (conOutput.IsConnectedToBlock)
                {
                    foreach (KeyValuePair<IFunctionBlock, IFBConnector> sourceBlock in conectorFB.OutputConnectors[0].GetListOfFunctionBlockConnectedToOutputConnector())
                    {
                        if (IswireRecursionCreated(conOutput, sourceBlock.Value, sourceBlockNumber))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// Returns true if the current diagram is modified else returns false
        /// </summary>
        public bool IsModified
        {
            // Set to true by AddView, MoveSelection and text object deletion; nothing in this
            // class sets it back to false.
            get
            {
                return isFBDprojectModified;
            }

            set
            {
                isFBDprojectModified = value;
            }
        }

        /// <summary>
        /// Gets and sets the Identification number of diagram
        /// </summary>
        public int DiagramID
        {
            get
            {
                return diagramID;
            }
            set
            {
                diagramID = value;
            }
        }

        public ICircuitDiagram CircuitDiagram
        {
            get
            {
                // The same model object given to the constructor; DeleteSelection also reads it
                // through this property.
                return circuitDiagram;
            }
        }

        public Point CurrentMousePointer
        {
            get
            {
                return currentMousePointer;
            }

            set
            {
                currentMousePointer = value;
            }
        }

        public Point MousePointerAtTheTimeOfCopyOperation
        {
            get
            {
                return mousepointerAtTheTimeOfCopy;
            }

            set
            {
                mousepointerAtTheTimeOfCopy = value;
            }
        }

        public bool CanFBStateChanged
        {
            get
            {
                // When true, a simulation-mode click on an eligible block raises
                // OnFunctionBlockStateChanged.
                return stateChanged;
            }

            set
            {
                stateChanged = value;
            }
        }

        public ITextObjectView TextObjectViewInstance
        {
            get
            {
                // Replacing this view also replaces the selected text list that selection, delete
                // and alignment read.
                return txtObjectView;
            }

            set
            {
                txtObjectView = value;
            }
        }

        public bool IsTextObjectCursor
        {
            get
            {
                return isTextObjectCursor;
            }

            set
            {
                isTextObjectCursor = value;
            }
        }
        #endregion Properties
    }
}

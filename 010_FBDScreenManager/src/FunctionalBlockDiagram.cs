/*
 * Hosts a function block diagram in a scrolling, double-buffered form: painting, mouse and
 * drag-and-drop go to an ICircuitDiagramView holding the diagram's entities, selection and
 * connections, while events pass requests outward (open a dropped file, zoom, selection changes,
 * double clicks, text objects). Every mouse position is turned into logical diagram coordinates by
 * removing the scroll offset and dividing by the zoom, and painting applies the reverse transform,
 * so the view works in one coordinate space. A left press decides from what lies under the pointer
 * whether the drag draws a wire, moves the selection or drags a selection rectangle; move and
 * release act on that choice and then clear it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using CommonClasses;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDDataClasses.TextObject;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using Globals.FBD;
using WindLDR.Globals.Functions;

namespace FBDScreenManager
{
    /// <summary>
    /// The document of a function block diagram: it paints the diagram's view at the zoom the
    /// main form sets and hands the mouse, the keyboard and dropped blocks or files on to the view
    /// and to the controller's events. The drawing area is the FBD page grid (HorizontalPages by
    /// VerticlePages print pages).
    /// </summary>
    public class FunctionalBlockDiagram : LDRDocument
    {
        public delegate bool DelegateOpenFile(string ext, string s);
        public delegate void DelegateUpdateRecentlyUsedList(IFunctionBlockInfo fbInfo);
        public delegate void DelegateOnProcessDragDropCommand();
        public delegate bool DelegateFileDragDropValidation(DragEventArgs e);
        public delegate void DelegateScreenRectangleChanged(bool flagScreenRectangleChanged);
        public delegate void DelegateFunctionBlockDoubleClicked();
        public delegate string DelegateTextObjectMouseDown(ITextObject textObject);
        public delegate void DelegateUpdateZoomFactor(float zoomFactor);
        public delegate void DelegateFunctionBlockSelected(bool isEnable);

        /// <summary>
        /// Every event is checked for a subscriber before it is raised, so none has to be handled;
        /// without UpdateZoomFactor, for example, Ctrl with the wheel changes nothing.
        /// </summary>
        public event DelegateOpenFile OpenDragFile;
        public event DelegateUpdateRecentlyUsedList UpdateRecentlyUsedList;
        public event DelegateOnProcessDragDropCommand OnProcessDragDropCommand;
        /// <summary>
        /// Returning false refuses a file drag; with no subscriber every file drag is accepted.
        /// </summary>
        public event DelegateFileDragDropValidation FileDragDropValidation;
        public event DelegateScreenRectangleChanged ScreenRectangleChanged;
        public event DelegateFunctionBlockDoubleClicked FunctionBlockDoubleClicked;
        public event DelegateTextObjectMouseDown TextObjectMouseDown;
        public event DelegateUpdateZoomFactor UpdateZoomFactor;
        public event DelegateFunctionBlockSelected FunctionBlockSelected;

        private readonly ISymbolTable symbolTable;
        private readonly ICircuitDiagramView circuitDiagramView;
        /// <summary>
        /// Used by painting and by every coordinate conversion; ScaleZoom keeps it above zero, so
        /// the divisions in ToLogicalPoint and DisplayedRectangle never divide by zero.
        /// </summary>
        private float scaleZoom = 1.0f;
        /// <summary>
        /// False until EnableSizeChangedEvent is called, so resizes and scrolls during setup raise
        /// no ScreenRectangleChanged.
        /// </summary>
        private bool sizeChangedEventEnabled;

        /// <summary>
        /// Logical point of the last left press, and what the press started: moving the
        /// selection, drawing a wire from a connector, or a selection rectangle.
        /// </summary>
        private Point mouseDownPoint;
        private bool isMovingSelection;
        private IFBConnector wireSourceConnector;
        private bool isSelectingArea;
        /// <summary>
        /// Logical pointer position of the previous mouse event; selection moves are applied as the
        /// step from it, and the selection rectangle is drawn to it.
        /// </summary>
        private Point lastMovePoint;

        public FunctionalBlockDiagram(ISymbolTable symbolTable, ICircuitDiagramView diagramView)
        {
            this.symbolTable = symbolTable;
            this.circuitDiagramView = diagramView;
            this.DoubleBuffered = true;
            this.AutoScroll = true;
            this.AllowDrop = true;
            this.BackColor = Color.White;
            this.KeyPreview = true;
            // The view asks for a repaint through OnDiagramRefresh (it raises it unchecked).
            circuitDiagramView.OnDiagramRefresh += (sender, e) => Invalidate();
            // Sizes the scroll area right away, so the page grid can be scrolled before any zoom
            // is set.
            AdjustScrollBarSettings();
        }

        public ICircuitDiagramView CircuitDiagramView
        {
            get { return circuitDiagramView; }
        }

        public override int DiagramID
        {
            get { return base.DiagramID; }
            set
            {
                base.DiagramID = value;
                // Keeps the view's ID equal to the document's, so both refer to the same diagram.
                circuitDiagramView.DiagramID = value;
            }
        }

        /// <summary>
        /// The zoom factor the diagram is painted at (1.0 is 100%).
        /// </summary>
        public float ScaleZoom
        {
            get { return scaleZoom; }
            set
            {
                // A zero, negative or NaN factor falls back to 100%; the scroll area is then
                // resized and the diagram repainted at the new scale.
                scaleZoom = value > 0 ? value : 1.0f;
                AdjustScrollBarSettings();
                Invalidate();
            }
        }

        /// <summary>
        /// The part of the diagram on screen, in diagram coordinates.
        /// </summary>
        public Rectangle DisplayedRectangle
        {
            get
            {
                // AutoScrollPosition is negative when scrolled, so its negation is the scrolled
                // distance in pixels; dividing by the zoom gives diagram units. At zoom 2.0,
                // scrolled 400 right in an 800-wide client area, the view covers x 200 to 600.
                return new Rectangle((int)(-AutoScrollPosition.X / scaleZoom), (int)(-AutoScrollPosition.Y / scaleZoom),
                    (int)(ClientSize.Width / scaleZoom), (int)(ClientSize.Height / scaleZoom));
            }
        }

        /// <summary>
        /// From here on a change of size or scroll position is reported through
        /// ScreenRectangleChanged.
        /// </summary>
        public void EnableSizeChangedEvent()
        {
            sizeChangedEventEnabled = true;
        }

        public void CreateDrawingViews()
        {
            circuitDiagramView.CreateDrawingViews();
            Invalidate();
        }

        /// <summary>
        /// Sizes the scrollable area to the FBD page grid at the current zoom.
        /// </summary>
        public void AdjustScrollBarSettings()
        {
            FBDGlobalSettings settings = FBDGlobalSettings.Settings;
            int width = settings.PagePrintAreaWidth * settings.HorizontalPages;
            int height = settings.PagePrintAreaHeight * settings.VerticlePages;
            // With a 1000-unit page width, 3 horizontal pages and zoom 0.5 the scrollable width is
            // 1500 pixels.
            AutoScrollMinSize = new Size((int)(width * scaleZoom), (int)(height * scaleZoom));
        }

        /// <summary>
        /// Moves the block onto the snap grid (the callers check that snapping is on).
        /// </summary>
        public void UpdateFunctionalBlockCoordinate(IFunctionBlock functionBlock)
        {
            Point snapToGridMove = new Point();
            // The helper fills snapToGridMove with the offset that brings the block's corner onto
            // the grid; that offset is added to the start position and the connector positions are
            // aligned to it afterwards.
            FBDScreenEntityManager.UpdateCoOrdinatesForSnapToGrid(functionBlock.BlockRectangle.X, functionBlock.BlockRectangle.Y, ref snapToGridMove);
            // StartPosition is a Point value, so it is copied, changed and assigned back; changing
            // the copy alone would not move the block.
            Point startingPos = functionBlock.StartPosition;
            startingPos.X = startingPos.X + snapToGridMove.X;
            startingPos.Y = startingPos.Y + snapToGridMove.Y;
            functionBlock.StartPosition = startingPos;
            functionBlock.AllignConnectorPosition();
        }

        public List<IFunctionBlock> GetMonitoringFBsBetweenScreenArea(Rectangle screenArea)
        {
            return circuitDiagramView.GetMonitoringFBsBetweenScreenArea(screenArea);
        }

        private Point ToLogicalPoint(Point clientPoint)
        {
            // Reverse of the paint transform: remove the scroll offset, then divide by the zoom.
            // At zoom 2.0 scrolled 100 down, a click at client y 50 maps to (50 + 100) / 2 = 75.
            return new Point((int)((clientPoint.X - AutoScrollPosition.X) / scaleZoom), (int)((clientPoint.Y - AutoScrollPosition.Y) / scaleZoom));
        }

        private bool IsTextObjectCommandSet()
        {
            // The pending command is kept in Tag as text; the insert text command is recognised
            // when its data part equals the TextObject cursor type name.
            return Tag != null && GlobalFunctions.GetTextPart(Tag.ToString(), TextPart.DATA_TEXT) == CursorTypes.TextObject.ToString();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Translate first, then scale, so a diagram point p lands at scroll offset plus p
            // times the zoom, the reverse of ToLogicalPoint.
            graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            graphics.ScaleTransform(scaleZoom, scaleZoom);
            FBDGraphicsSettings.Settings.SetGraphics(this, graphics);
            circuitDiagramView.Draw(DisplayedRectangle, circuitDiagramView.CurrentMousePointer);
            circuitDiagramView.TextObjectViewInstance.DrawTextObjectRectangle(circuitDiagramView.CurrentMousePointer, graphics);
            // The selection rectangle is drawn in logical coordinates, so it scales and scrolls
            // with the diagram.
            if (isSelectingArea)
            {
                using (Pen pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dot })
                {
                    graphics.DrawRectangle(pen, GetRectangle(mouseDownPoint, lastMovePoint));
                }
            }
        }

        private static Rectangle GetRectangle(Point first, Point second)
        {
            // Accepts two corners in any order: (50,80) and (10,20) give x 10, y 20, width 40,
            // height 60.
            return new Rectangle(Math.Min(first.X, second.X), Math.Min(first.Y, second.Y), Math.Abs(first.X - second.X), Math.Abs(first.Y - second.Y));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Takes focus so keys go to this diagram after a click.
            Focus();
            Point point = ToLogicalPoint(e.Location);
            circuitDiagramView.CurrentMousePointer = point;
            // Every button records the pointer, but only the left button goes on to select, move
            // or wire.
            mouseDownPoint = lastMovePoint = point;
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // The insert text command places a new text object where the diagram is clicked.
            if (IsTextObjectCommandSet() && TextObjectMouseDown != null)
            {
                // The command is used once: Tag and cursor are reset before the new text object
                // goes to the subscriber.
                Tag = null;
                Cursor = Cursors.Default;
                TextObjectMouseDown(new TextObjectInfo(point, circuitDiagramView.CircuitDiagram));
                Invalidate();
                return;
            }

            circuitDiagramView.TextObjectViewInstance.IsTextOjectRectangleSelected(point);
            IFBConnector connector = circuitDiagramView.IsSomeElementHovered() ? circuitDiagramView.GetHoveredConnector() : null;
            // A connector under the pointer starts a wire only in edit mode; otherwise the press
            // falls through to selection.
            if (connector != null && FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.Edit)
            {
                wireSourceConnector = connector;
            }
            else if (circuitDiagramView.IsSomeElementHit(point))
            {
                // An already selected element under the pointer keeps the whole selection, so the
                // selected elements can be dragged together.
                IFBEntityView hitView = circuitDiagramView.GetSelectedElements().Find(v => v.IsHit(point));
                if (ModifierKeys == Keys.Control)
                {
                    // Only Ctrl on its own adds to the selection instead of replacing it.
                    circuitDiagramView.ChangeSelectionArea(point, EnumEntitySelectionCriteria.SelectMultipleEntity);
                }
                else if (hitView == null)
                {
                    circuitDiagramView.ChangeSelectionArea(point, EnumEntitySelectionCriteria.SelectEntity);
                }
                // Dragging moves elements only in edit mode; in any other mode the press just
                // selects.
                isMovingSelection = FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.Edit;
            }
            else
            {
                // Pressing empty space selects at the point and starts a selection rectangle that
                // OnMouseUp applies.
                circuitDiagramView.ChangeSelectionArea(point, EnumEntitySelectionCriteria.SelectEntity);
                isSelectingArea = true;
            }

            if (FunctionBlockSelected != null)
            {
                // The flag is true only when more than one element is selected.
                FunctionBlockSelected(circuitDiagramView.GetSelectedElements().Count > 1);
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point point = ToLogicalPoint(e.Location);
            circuitDiagramView.CurrentMousePointer = point;
            if (isMovingSelection && e.Button == MouseButtons.Left)
            {
                // Moves by the step since the previous move event, not from the press point: after
                // a press at x 0, events at x 10 and x 15 shift the selection by 10, then 5.
                circuitDiagramView.MoveSelection(new Point(point.X - lastMovePoint.X, point.Y - lastMovePoint.Y));
            }
            // Updated on every move, with or without a button, so the selection rectangle and the
            // next step start from here.
            lastMovePoint = point;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Point point = ToLogicalPoint(e.Location);
            circuitDiagramView.CurrentMousePointer = point;
            // Release finishes what the press started; at most one branch runs, and a wire takes
            // precedence.
            if (wireSourceConnector != null)
            {
                // Only a connection the view accepts marks the diagram changed and rebuilds its
                // drawing views.
                if (circuitDiagramView.CreateConnectionBetweenBlocks(wireSourceConnector))
                {
                    circuitDiagramView.IsModified = true;
                    circuitDiagramView.CreateDrawingViews();
                }
            }
            else if (isSelectingArea && point != mouseDownPoint)
            {
                // A release at the press point adds nothing by rectangle; the press has already
                // selected at that point.
                circuitDiagramView.AddElementToSelection(GetRectangle(mouseDownPoint, point));
                if (FunctionBlockSelected != null)
                {
                    FunctionBlockSelected(circuitDiagramView.GetSelectedElements().Count > 1);
                }
            }
            else if (isMovingSelection && point != mouseDownPoint)
            {
                // A move that ends where it began does not mark the diagram changed, even if the
                // selection travelled on the way.
                circuitDiagramView.IsModified = true;
            }
            // All press state is cleared on any release, so each press starts afresh.
            wireSourceConnector = null;
            isMovingSelection = false;
            isSelectingArea = false;
            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Point point = ToLogicalPoint(e.Location);
            ITextObjectView textObjectView = circuitDiagramView.TextObjectViewInstance;
            // A selected text object takes the double click before any block under the pointer.
            if (textObjectView.IsTextObjectSelected && textObjectView.SelectedTextObject != null && TextObjectMouseDown != null)
            {
                TextObjectMouseDown(textObjectView.SelectedTextObject);
            }
            else if (circuitDiagramView.IsSomeElementHit(point) && FunctionBlockDoubleClicked != null)
            {
                FunctionBlockDoubleClicked();
            }
            Invalidate();
        }

        /// <summary>
        /// Ctrl with the wheel zooms by 5% a notch, as on the ladder editor; the controller
        /// hands the new factor to the main form.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (ModifierKeys == Keys.Control)
            {
                // One notch either way changes the factor by 0.05 from the current value (at 1.0,
                // wheel up asks for 1.05; a zero delta counts as down). It takes effect only once
                // ScaleZoom is set, and the wheel does not scroll meanwhile.
                float zoomFactor = scaleZoom + (e.Delta > 0 ? 0.05f : -0.05f);
                if (UpdateZoomFactor != null)
                {
                    UpdateZoomFactor(zoomFactor);
                }
                return;
            }
            base.OnMouseWheel(e);
            RaiseScreenRectangleChanged();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            FBDGlobalSettings.Settings.CurrentAutoScrollPos = AutoScrollPosition;
            RaiseScreenRectangleChanged();
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A minimized window reports no change of its screen area.
            if (WindowState != FormWindowState.Minimized)
            {
                RaiseScreenRectangleChanged();
            }
        }

        private void RaiseScreenRectangleChanged()
        {
            if (sizeChangedEventEnabled && ScreenRectangleChanged != null)
            {
                ScreenRectangleChanged(true);
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            // Refused unless a case below accepts it; a dropped block is taken only in edit mode.
            drgevent.Effect = DragDropEffects.None;
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if (FileDragDropValidation == null || FileDragDropValidation(drgevent))
                {
                    drgevent.Effect = DragDropEffects.Copy;
                }
            }
            else if (GetDroppedFunctionBlockInfo(drgevent.Data) != null && FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.Edit)
            {
                drgevent.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// A dropped file is opened through the controller (extension and path); a dropped block
        /// of the instruction toolbox is placed where it is dropped.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only the first of several dropped files is opened; GetExtension passes the
                // extension with its dot, such as ".xml".
                string fileName = (((Array)drgevent.Data.GetData(DataFormats.FileDrop)).GetValue(0)).ToString();
                if (OpenDragFile != null)
                {
                    OpenDragFile(Path.GetExtension(fileName), fileName);
                }
                return;
            }

            IFunctionBlockInfo fbInfo = GetDroppedFunctionBlockInfo(drgevent.Data);
            if (fbInfo != null)
            {
                // Drop coordinates are screen pixels, turned into client and then logical
                // coordinates, so the block lands under the pointer at any zoom or scroll.
                Point location = ToLogicalPoint(PointToClient(new Point(drgevent.X, drgevent.Y)));
                circuitDiagramView.AddDrawEntity(fbInfo, location);
                circuitDiagramView.IsModified = true;
                circuitDiagramView.CreateDrawingViews();
                if (UpdateRecentlyUsedList != null)
                {
                    UpdateRecentlyUsedList(fbInfo);
                }
                if (OnProcessDragDropCommand != null)
                {
                    OnProcessDragDropCommand();
                }
                Invalidate();
            }
        }

        private static IFunctionBlockInfo GetDroppedFunctionBlockInfo(IDataObject data)
        {
            // Returns the first format whose data is an IFunctionBlockInfo, so a drag source may
            // offer the block under any format name.
            foreach (string format in data.GetFormats())
            {
                IFunctionBlockInfo fbInfo = data.GetData(format) as IFunctionBlockInfo;
                if (fbInfo != null)
                {
                    return fbInfo;
                }
            }
            return null;
        }
    }
}

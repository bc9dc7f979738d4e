/*
 * Holds the state of one drawing screen and ties it to the panel it is drawn on. Building the
 * screen with a panel, or calling InitLibScreen, subscribes its handlers to the panel's mouse,
 * key, paint, drag, scroll and focus events. Those handlers update the shared start and end
 * points, the modifier flags and the selection lists, then ask the panel to redraw. New parts come
 * from DrawFactory; each is bound to the panel and to a data part added to the screen's data, then
 * appended to Components. The editor plugs in most of the behaviour through the events, and the
 * scrolling helpers move one step at a time within range.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Collections;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.Factory;
using WindOINV3.Drawing.Interfaces;

namespace WindOINV3.Drawing
{
    /// <summary>
    /// The state of a drawing screen: the panel it is drawn on, its parts and selection, the
    /// points of the shape being placed, and the callbacks that the editor hooks in.
    /// </summary>
    public partial class DrawScreen
    {
        #region Callbacks
        public event EventHandler<MouseEventArgs> OnAddComponenMouseUp;
        public event EventHandler<MouseEventArgs> OnMoveComponenMouseUp;
        public event EventHandler<MouseEventArgs> OnMoveComponenMouseUpSetState;
        public event EventHandler<MouseEventArgs> OnMoveComponenMouseMove;
        public event EventHandler OnComponentResized;
        public event EventHandler OnReplaceScreenComponentFont;
        /// <summary>
        /// Subscribers get the point by ref and may move it. OnMouseDown passes TrailStartPoint
        /// this way before the placement preview starts.
        /// </summary>
        public event CheckIfPointNeedsToSnapToGrid OnStartOrEndPointCalculation;
        public event GetFontFromTextManager OnDrawPartObjectGetFont;
        public event GetLongestLengthFromTextManager OnGetLongestLengthFromTextManager;
        public event SetSelectionOfObjectList OnSetSelectionOfObjectList;
        public event SetSingleSelectionOfObjectList OnSetSingleSelectionOfObjectList;
        public event ControlMouseUp OnControlMouseUp;
        public event GetTextFromTextManager OnTextIdGetText;
        public event InvokeDrawingTextDlg OnInvokeDrawingTextDlg;
        public event GetGridSettingsStatus getGridSettingsStatus;
        public event GetLastSelectedRepresentationID getLastSelelctedRepresentationID;
        public event GetShowFocusOrderState getShowFocusOrderState;
        public event SetShowFocusOrderState setShowFocusOrderState;
        public event GetTextColorCDC getTextColorCDC;
        public event GetScreenList OnGetScreenList;
        public event DelScreenList delScreenList;
        public event ChangeCursorInRange OnCursorChangeInRange;
        public event ChangeCursorOutRange OnCursorChangeOutRange;
        public event ChangeCursor_LibScreen OnCursorChange_LibScreen;
        public event MouseUpIntoLibScreen OnMouseUp_FromEditScreenIntoPartLib;
        public event MouseUpIntoScreen OnMouseUp_FromPartLibIntoEditScreen;
        public event SetStateCommandOnStartMove OnStartMove;
        public event SavePartLibDelegate SaveCurrentPartLibrary;
        public event GetPartLibTextIDIsOutLineFont ToGetPartLibTextIDIsOutLineFont;
        public event ReleaseLibComponentRenameTextBox ToReleaseLibComponentRenameTextBox;
        public event SetPartLibUIWhenComponentSelected ToSetPartLibUIWhenComponentSelected;
        public event HideObjectListControls OnHideObjectListControls;
        public event FocusActiveScreen ToFocusActiveScreen;
        #endregion

        #region Screen and panel
        /// <summary>
        /// The constructor sets this to a ScreenPropertyComponent, and CreateDrawComponent casts it
        /// back to that type. Assigning any other IScreen makes that cast throw.
        /// </summary>
        private IScreen datacomponent;
        public DrawingPanel DrawingPanel;
        /// <summary>
        /// After construction raccdc and screenraccdc refer to the same object. New data parts
        /// receive screenraccdc, while the popup frame checks read raccdc.ShowPopupScreenFrame, so
        /// replacing only one of them splits the two.
        /// </summary>
        public RACCDC raccdc;
        public RACCDC screenraccdc;
        public MessageBrowserCDC textManagerCDC;
        private Bitmap lastDrawBitmap;
        public DevComponents.DotNetBar.ToolTip ToolTip;
        private string toolTipText = string.Empty;
        private Font fontOfTitle;
        private Pen pen;
        private HatchBrush screenHatchBrush;

        /// <summary>
        /// The panel this screen is drawn on; the draw objects know it as their drawing site.
        /// </summary>
        public DrawingPanel DrawSite
        {
            get { return DrawingPanel; }
        }

        public HatchBrush ScreenHatchBrush
        {
            get { return screenHatchBrush; }
            set { screenHatchBrush = value; }
        }

        public int ScreenSolidBrush { get; set; }

        public MessageBrowserCDC TextManagerCDC
        {
            get { return textManagerCDC; }
        }

        /// <summary>
        /// The view of the screen's data that SetViewState copies.
        /// </summary>
        public Color BackColor { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }

        public bool IsLibScreen { get; set; }
        public bool IsReadOnlyMode { get; set; }
        public bool IsNeedSavePardLib { get; set; }
        public bool IsPaintScreenForAddObj { get; set; }
        public bool IsCanDragFromProjectToPartLib { get; set; }
        public bool IsDragFromLibIntoProject { get; set; }
        public bool IsMovingSampleInPartLib { get; set; }
        public bool IsCanObjectAddToProject { get; set; }

        /// <summary>
        /// Fill pattern and gradation colours last chosen for a shape on this screen.
        /// </summary>
        public ePattern LastSelectedPattern { get; set; }
        public Color GradationFgColor { get; set; }
        public Color GradationBgColor { get; set; }

        /// <summary>
        /// Set by the last mouse up on the panel; the editor clears it once it has acted on it.
        /// </summary>
        public bool IsLastMouseUp
        {
            get { return isMouseUp; }
            set { isMouseUp = value; }
        }

        /// <summary>
        /// Lets the panel scroll over the screen at its zoom: the scroll bars show only while the
        /// zoomed screen is larger than the panel.
        /// </summary>
        public void EnableDisableScrollBars()
        {
            DrawingPanel.AutoScroll = true;
            // The minimum scroll size is the grid area times the zoom. For example, a 800 by 480
            // grid at ScaleZoom 1.5 needs 1200 by 720, so the bars appear once the panel's client
            // area is smaller than that.
            DrawingPanel.AutoScrollMinSize = new Size((int)(DrawingPanel.GridRect.Width * DrawingPanel.ScaleZoom), (int)(DrawingPanel.GridRect.Height * DrawingPanel.ScaleZoom));
        }

        /// <summary>
        /// Entity id last given out per part type, so copies keep counting on.
        /// </summary>
        public Dictionary<string, int> ComponentTypeToEntityId = new Dictionary<string, int>();
        #endregion

        #region Parts and selection
        /// <summary>
        /// Every part of the screen, in the order added. CreateDrawComponent appends to it, Paint
        /// draws it in this order, and IsSomeComponentHit and the popup frame search in OnMouseDown
        /// scan it.
        /// </summary>
        public DrawList<IDrawComponent> Components = new DrawList<IDrawComponent>();
        /// <summary>
        /// On a library screen this list is rebuilt by the handler that InitLibScreen adds. It is
        /// filled from the IsSelected flags of the parts passed in.
        /// </summary>
        private DrawList<IDrawComponent> selectedComponents = new DrawList<IDrawComponent>();
        private DrawList<IDrawComponent> selectedPopupFrameofComponentListForUndoRedo = new DrawList<IDrawComponent>();
        /// <summary>
        /// The single part the last mouse-down acted on. It may be a PopUpScreenFrame returned by a
        /// frame hit test rather than an entry of Components.
        /// </summary>
        private IDrawComponent selectedEntity;
        private PopUpScreenFrame modifiedPopUpScreenFrame;
        private IDrawObject hitConnectPointForResize;
        /// <summary>
        /// Set by a drag-drop to the part created from the dropped item.
        /// </summary>
        public IDrawComponent componentview;
        private string selectedShapeButton = string.Empty;
        private string SelectedConnector = string.Empty;
        public Rectangle selectedCompRect;

        public DrawList<IDrawComponent> SelectedComponents
        {
            get { return selectedComponents; }
            set { selectedComponents = value; }
        }

        public DrawList<IDrawComponent> SelectedPopupFrameofComponentListForUndoRedo
        {
            get { return selectedPopupFrameofComponentListForUndoRedo; }
            set { selectedPopupFrameofComponentListForUndoRedo = value; }
        }

        /// <summary>
        /// The data parts of the selected parts.
        /// </summary>
        public DataComponents<IComponent> DataComponents
        {
            get { return selectedComponents.DataComponents; }
        }

        public IDrawComponent SelectedEntity
        {
            get { return selectedEntity; }
            set { selectedEntity = value; }
        }

        /// <summary>
        /// The entity that was selected when the mouse went down.
        /// </summary>
        private IDrawComponent GetOriginSelectedEntity
        {
            // This reads the same field as SelectedEntity, so after OnMouseDown reassigns
            // SelectedEntity it returns the new part, not the one from before the click.
            get { return selectedEntity; }
        }

        public PopUpScreenFrame ModifiedPopUpScreenFrame
        {
            get { return modifiedPopUpScreenFrame; }
            set { modifiedPopUpScreenFrame = value; }
        }

        public string SelectedShapeButton
        {
            get { return selectedShapeButton; }
            set { selectedShapeButton = value; }
        }

        public Rectangle SelectedCompRect
        {
            get { return selectedCompRect; }
            set { selectedCompRect = value; }
        }
        #endregion

        #region Mouse and key state
        /// <summary>
        /// Both points are in unzoomed canvas coordinates from TransformPointsWithZoom. A drop sets
        /// both to the same point, so the dropped part starts with no drag extent.
        /// </summary>
        public Point Start;
        public Point End;
        private Point tempPoint;
        /// <summary>
        /// The canvas point where the current part was grabbed, recorded together with SetHitPoint
        /// on mouse-down.
        /// </summary>
        private Point refp;
        private Point fillingPoint;
        private Point centerPolygonPoint;
        private Point TempStartMultiSelect;
        /// <summary>
        /// Emptied by ResetRubberBandSelection on every mouse-down. TempStartMultiSelect is the
        /// corner the drag starts from.
        /// </summary>
        private Rectangle MultiSelectRect;
        private MouseEventArgs mouseArg;
        /// <summary>
        /// Restarted at the end of each mouse-down that completes without an exception.
        /// </summary>
        private Stopwatch sw = new Stopwatch();
        private float shiftRatio;
        private bool isShiftKeyPressed;
        private bool isCtrlKeyPressed;
        private bool xcoordChanged;
        private bool ycoordChanged;
        private bool isComponentSelected;
        public bool isComponentBeingMoved;
        public bool isResizeComponent;
        public bool isReshapeModeActive;
        public bool reshapComponent;
        private bool isPopupFrameSelected;
        private bool isPopupScreenFrameConnectorHit;
        /// <summary>
        /// Set only at the end of a mouse-down that did not throw. An early return for a kept
        /// multi-selection leaves it unchanged.
        /// </summary>
        private bool isMouseDownClicked;
        private bool isMouseUp;
        private bool isFromRightClick;
        private bool cancelLeftClickOnRightClick;
        /// <summary>
        /// Set on every mouse-down and cleared as soon as a part or popup frame is hit. It stays
        /// true only for a click on empty canvas.
        /// </summary>
        private bool Rubberbandselection;
        private bool StartMove;
        private int numericalInputSerialID;
        private int characterInputSerialID;

        public bool IsShiftKeyPressed
        {
            get { return isShiftKeyPressed; }
            set { isShiftKeyPressed = value; }
        }

        public bool IsCtrlKeyPressed
        {
            get { return isCtrlKeyPressed; }
            set { isCtrlKeyPressed = value; }
        }

        private Point FillingPoint
        {
            get { return fillingPoint; }
            set { fillingPoint = value; }
        }

        public bool XcoordChanged
        {
            get { return xcoordChanged; }
            set { xcoordChanged = value; }
        }

        public bool YcoordChanged
        {
            get { return ycoordChanged; }
            set { ycoordChanged = value; }
        }
        #endregion

        #region Shape placement
        /// <summary>
        /// Starts as an empty array, not null, and is passed to the factory and to the data part
        /// for every new part. Shapes without points therefore receive an empty array.
        /// </summary>
        private Point[] polypoints = new Point[] { };
        public Point TrailStartPoint;
        public Point TrailEndPoint;
        public Rectangle TrailRect;
        public bool Trailselection;
        public List<Point> TrailPointsForPolyPoints = new List<Point>();
        public int countforpolypoints;
        private List<PointF> polyList = new List<PointF>();
        public List<Point> FillPointsList = new List<Point>();
        public List<Rectangle> FillPointsSelectionRect = new List<Rectangle>();
        private int MAX_APEX_COUNT;

        public Point[] Polypoints
        {
            get { return polypoints; }
            set { polypoints = value; }
        }
        #endregion

        /// <summary>
        /// Whether a text of the part library is drawn in an outline font; false while no
        /// library is hooked in.
        /// </summary>
        public bool GetPartLibTextFontIsOutlineById(int id)
        {
            // The && stops before the call when no handler is attached. With several handlers
            // attached, only the result of the last one is returned.
            return ToGetPartLibTextIDIsOutLineFont != null && ToGetPartLibTextIDIsOutLineFont(id);
        }

        #region Construction
        /// <summary>
        /// No panel is set and no panel events are attached here. Either the panel constructor or
        /// InitLibScreen must follow before the screen is drawn or clicked.
        /// </summary>
        public DrawScreen()
        {
            datacomponent = new ScreenPropertyComponent();
            raccdc = new RACCDC();
            screenraccdc = raccdc;
            ToolTip = new DevComponents.DotNetBar.ToolTip();
        }

        public DrawScreen(DrawingPanel drawingPanel)
            : this()
        {
            DrawingPanel = drawingPanel;
            // Gives the panel a back reference to this screen. InitLibScreen does not set it.
            DrawingPanel.DrawObject = this;
            // Each call adds a further subscription to every panel event, so a panel that gets it
            // twice runs each handler twice.
            AttachPanelEvents();
        }

        /// <summary>
        /// Makes this screen the part library's screen on the given panel.
        /// </summary>
        public void InitLibScreen(DrawingPanel drawingPanel)
        {
            // Unlike the panel constructor, this path leaves DrawingPanel.DrawObject as it was.
            IsLibScreen = true;
            DrawingPanel = drawingPanel;
            AttachPanelEvents();
            // No object list keeps this screen's selection: it keeps its own, and tells its library.
            OnSetSelectionOfObjectList += components =>
            {
                // The list is rebuilt from scratch rather than updated, so its order follows the
                // list passed in, not the order of clicks.
                selectedComponents.Clear();
                components.FindAll(component => component.IsSelected).ForEach(selectedComponents.Add);
                // The null-conditional call lets a library screen run without a UI hook.
                ToSetPartLibUIWhenComponentSelected?.Invoke();
            };
        }

        /// <summary>
        /// The counterpart of the handler removal in Dispose.
        /// </summary>
        private void AttachPanelEvents()
        {
            DrawingPanel.DragEnter += new DragEventHandler(DrawingPanel_DragEnter);
            DrawingPanel.DragDrop += new DragEventHandler(DrawingPan_DragDrop);
            DrawingPanel.Paint += new PaintEventHandler(DrawingPan_Paint);
            DrawingPanel.MouseDown += new MouseEventHandler(OnMouseDown);
            DrawingPanel.MouseUp += new MouseEventHandler(OnMouseUp);
            DrawingPanel.MouseMove += new MouseEventHandler(OnMouseMove);
            DrawingPanel.MouseDoubleClick += new MouseEventHandler(OnMouseDoubleClick);
            DrawingPanel.PreviewKeyDown += new PreviewKeyDownEventHandler(OnPreviewKeyDown);
            DrawingPanel.KeyDown += new KeyEventHandler(OnKeyBoardKeyDown);
            DrawingPanel.MouseEnter += new EventHandler(DrawingPan_ChangeCursorOnMouseEnter);
            DrawingPanel.Scroll += new ScrollEventHandler(DrawingPanel_Scroll);
            DrawingPanel.Resize += new EventHandler(DrawingPanel_Resize);
            DrawingPanel.MouseWheel += new MouseEventHandler(OnMouseWheel);
            DrawingPanel.KeyUp += new KeyEventHandler(OnKeyUp);
            DrawingPanel.LostFocus += new EventHandler(OnLostFocus);
            DrawingPanel.GotFocus += new EventHandler(OnGotFocus);
        }
        #endregion

        #region Parts
        /// <summary>
        /// Makes the draw part of the selected tool and its data part on the screen's data, and
        /// adds it to the screen.
        /// </summary>
        public IDrawComponent CreateDrawComponent(Point startLocation, Point endLocation, string componentType)
        {
            // The factory returns null for a type it cannot build. In that case nothing is added
            // to the screen's data or to Components.
            IDrawComponent component = DrawFactory.GetDrawComponent(componentType, startLocation, endLocation, DrawingPanel, polypoints);
            if (component == null)
            {
                return null;
            }
            // The panel is set as the drawing site before the data part is attached.
            component.SetDrawingSite(DrawingPanel);
            // The data part is created only after the draw part exists, so a failed factory call
            // leaves the screen data untouched.
            component.SetComponent(((ScreenPropertyComponent)datacomponent).AddComponent(componentType, polypoints, startLocation, endLocation, screenraccdc));
            Components.Add(component);
            return component;
        }

        /// <summary>
        /// Draws the part library screen: its background and then its parts.
        /// </summary>
        private void PartLib_DrawScreenComponents(Graphics g, Point shiftPoint)
        {
            // Shifting by minus shiftPoint brings that point to the origin. For example, with a
            // shift of (50, 20) a part at (60, 30) is drawn at (10, 10).
            g.TranslateTransform(-shiftPoint.X, -shiftPoint.Y);
            DrawingPanel.DrawBackGround(g, false);
            Components.Paint(g);
            // ResetTransform restores the identity matrix, which also drops any transform g
            // carried before the call.
            g.ResetTransform();
        }
        #endregion

        #region Panel events
        private void DrawingPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Only DragDropCDC data is accepted, as a copy. Any other data gets None, so WinForms
            // raises no DragDrop for it.
            e.Effect = e.Data.GetDataPresent(typeof(DragDropCDC)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// A part dropped from the part list is placed where it was dropped, as if it had been
        /// drawn there.
        /// </summary>
        private void DrawingPan_DragDrop(object sender, DragEventArgs e)
        {
            // The as cast yields null for any other data, and the drop is then ignored.
            DragDropCDC dragDropCDC = e.Data.GetData(typeof(DragDropCDC)) as DragDropCDC;
            if (dragDropCDC == null)
            {
                return;
            }
            // Drag coordinates are screen coordinates, so they are converted to the panel's client
            // area before the zoom is undone.
            Point clientPoint = DrawingPanel.PointToClient(new Point(e.X, e.Y));
            Start = TransformPointsWithZoom(clientPoint);
            End = Start;
            componentview = CreateDrawComponentofPartlistImage(Start, End, dragDropCDC);
            if (OnAddComponenMouseUp != null)
            {
                // The handler receives a synthetic left-button click at the zoomed client point,
                // not at the canvas point stored in Start.
                OnAddComponenMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, clientPoint.X, clientPoint.Y, 0));
            }
            // Selection is updated only after the add handler has run, and the screen is drawn
            // last so it shows the final selection.
            SetSelectionAfterAddComponentMouseUp();
            DrawingPanel.ReDrawActiveScreen();
        }

        public void DrawingPan_ChangeCursorOnMouseEnter(object sender, EventArgs e)
        {
            // A cross shows while a shape tool is chosen, and the default cursor otherwise.
            DrawingPanel.Cursor = string.IsNullOrEmpty(selectedShapeButton) ? Cursors.Default : Cursors.Cross;
            if (IsLibScreen && OnCursorChange_LibScreen != null)
            {
                OnCursorChange_LibScreen();
            }
        }

        private void DrawingPanel_Scroll(object sender, ScrollEventArgs e)
        {
            DrawingPanel.ReDrawActiveScreen(false, false);
        }

        public void DrawingPanel_Resize(object sender, EventArgs e)
        {
            DrawingPanel.ReDrawActiveScreen(false, false);
        }

        /// <summary>
        /// Releasing Shift or Ctrl clears the flag that the key-down handler set.
        /// </summary>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // e.Shift and e.Control report the modifiers still held at key-up. Releasing some
            // other key while Shift is down keeps isShiftKeyPressed set.
            if (!e.Shift)
            {
                isShiftKeyPressed = false;
            }
            if (!e.Control)
            {
                isCtrlKeyPressed = false;
            }
        }

        /// <summary>
        /// Keys released while another window has the focus are never seen, so the modifier flags
        /// are cleared when the focus leaves.
        /// </summary>
        private void OnLostFocus(object sender, EventArgs e)
        {
            isShiftKeyPressed = false;
            isCtrlKeyPressed = false;
        }

        private void OnGotFocus(object sender, EventArgs e)
        {
            // The screen is drawn again whenever the panel regains focus.
            DrawingPanel.ReDrawActiveScreen(false, false);
        }
        #endregion

        #region Scrolling
        public void IncreaseHorizontalScrollValue()
        {
            StepScroll(DrawingPanel.HorizontalScroll, true);
        }

        public void DecreaseHorizontalScrollValue()
        {
            StepScroll(DrawingPanel.HorizontalScroll, false);
        }

        public void IncreaseVerticalScrollValue()
        {
            StepScroll(DrawingPanel.VerticalScroll, true);
        }

        public void DecreaseVerticalScrollValue()
        {
            StepScroll(DrawingPanel.VerticalScroll, false);
        }

        /// <summary>
        /// Moves the scroll bar one small step, no further than the last page or the minimum,
        /// and draws the active screen again.
        /// </summary>
        private void StepScroll(ScrollProperties scroll, bool increase)
        {
            // The upper bound is the start of the last page. With Minimum 0, Maximum 100,
            // LargeChange 10 and SmallChange 5, Value 88 becomes min(93, 91) = 91. The Math.Max
            // keeps that bound at Minimum when LargeChange exceeds the range. Going down from 3
            // gives max(-2, 0) = 0.
            scroll.Value = increase
                ? Math.Min(scroll.Value + scroll.SmallChange, Math.Max(scroll.Minimum, scroll.Maximum - scroll.LargeChange + 1))
                : Math.Max(scroll.Value - scroll.SmallChange, scroll.Minimum);
            // Setting Value moves the panel's scroll position, so the screen is drawn again at the
            // new offset.
            DrawingPanel.ReDrawActiveScreen(false, false);
        }
        #endregion
    }
}

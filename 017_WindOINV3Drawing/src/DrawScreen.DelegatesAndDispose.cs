/*
 * Declares the delegate types through which the screen asks its host for fonts, texts, screen
 * lists, cursor changes and selection updates, and holds helpers for shift-constrained resizing,
 * polyline limits and polyline completion, and teardown. During a shift-resize,
 * setPointForShiftResize rewrites the pointer so a line keeps its slope or a shape keeps its
 * Height/Width proportion. ExitDrawingPolyline turns the buffered polyline points into a
 * component, resets the buffers, selects the new item and notifies the object list. Dispose drops
 * handler references, clears collections and unhooks DrawingPanel events, while DisposeBitmap
 * frees only the cached bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.FontManager;
using WindOINV3.Global;
using WindOINV3.PictureManager;
using WindOINV3.ProjectDB;
using Point = System.Drawing.Point;
using WindOINV4.TagManager;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.Drawing
{
    public partial class DrawScreen : IObserver, Interfaces.IDrawScreen
    {
        #region delegate methods
        public delegate DrawList<Interfaces.IDrawScreen> DelScreenList();
        #endregion

        public delegate bool GetGridSettingsStatus();

        #region Delegater
        public delegate void FocusActiveScreen();
        /// <summary>
        /// The ref parameters let the handler return the chosen font, its index and the font CDC to
        /// the caller.
        /// </summary>
        public delegate void GetFontFromTextManager(int selectedTextID, ref Font tempFont, ref int fontIndex, eTextStyle textStyle, ref WindowsFontCDC winFontCDC, DrawScreen currentScreen);
        public delegate DialogResult InvokeDrawingTextDlg(ref TextCDC textCDC);
        /// <summary>
        /// Returns the IDs and reports the entity type through the out parameter.
        /// </summary>
        public delegate int[] GetLastSelectedRepresentationID(string ComponentType, out eEntityType entityType);
        public delegate void SetSelectionOfObjectList(List<IDrawComponent> componentList);
        public delegate void SetSingleSelectionOfObjectList(IDrawComponent component);
        public delegate void ControlMouseUp(Point? offset);
        /// <summary>
        /// The handler rewrites the point in place, so the caller gets the snapped position back
        /// through the same variable.
        /// </summary>
        public delegate void CheckIfPointNeedsToSnapToGrid(ref Point point);
        public delegate void ChangeCursorInRange();
        public delegate void ChangeCursorOutRange();
        public delegate void ChangeCursor_LibScreen();
        /// <summary>
        /// The handler fills the ref string with the text for the given ID.
        /// </summary>
        public delegate void GetTextFromTextManager(int textid, ref string TextmanegerText);
        public delegate void MouseUpIntoLibScreen(Point mouseStart, bool isRightClickAdd);
        public delegate void MouseUpIntoScreen(Point mouseStart);
        public delegate int GetLongestLengthFromTextManager(int textID, bool isOnlyOneLine);
        public delegate void ReleaseLibComponentRenameTextBox();
        public delegate void SetPartLibUIWhenComponentSelected();
        public delegate void SavePartLibDelegate();
        public delegate void HideObjectListControls();
        public delegate void SetStateCommandOnStartMove();
        public delegate bool GetShowFocusOrderState();
        public delegate void GetTextColorCDC(ref WindOINV3.CDC.MessageBrowserCDC textManagerCDC);
        public delegate DrawList<Interfaces.IDrawScreen> GetScreenList();
        public delegate void SetShowFocusOrderState(bool showFocusOrderState);
        public delegate bool GetPartLibTextIDIsOutLineFont(int id);
        #endregion

        /// <summary>
        /// Adjusts only the first selected component, and uses hitConnectPointForResize to know
        /// which corner is dragged.
        /// </summary>
        private void setPointForShiftResize(ref Point tempPoint)
        {
            Point a, b;
            if (SelectedComponents[0].GetComponent().ComponentType == "LINE")
            {
                a = new Point(((DrawComponent)SelectedComponents[0]).FromPoint.PointX, ((DrawComponent)SelectedComponents[0]).FromPoint.PointY);
                b = new Point(((DrawComponent)SelectedComponents[0]).ToPoint.PointX, ((DrawComponent)SelectedComponents[0]).ToPoint.PointY);
                // shiftRatio is recomputed only for a line that is neither horizontal nor
                // vertical; otherwise the branches below use whatever value the field already
                // holds.
                if (b.Y != a.Y && b.X != a.X)
                {
                    shiftRatio = (float)(b.Y - a.Y) / (b.X - a.X);
                }
                // A steep line derives Y from X and a shallow one derives X from Y, each through
                // point b. For a=(0,0) and b=(10,20) the ratio is 2, and X=15 gives
                // Y=round(5*2)+20=30. For b=(20,10) the ratio is 0.5, and Y=15 gives
                // X=round(5/0.5)+20=30.
                if (shiftRatio > 1 || shiftRatio < -1)
                    tempPoint.Y = Convert.ToInt32(Math.Round((tempPoint.X - b.X) * shiftRatio)) + b.Y;
                else if ((shiftRatio > 0 && shiftRatio <= 1) || (shiftRatio >= -1 && shiftRatio < 0))
                    tempPoint.X = Convert.ToInt32(Math.Round((tempPoint.Y - b.Y) / shiftRatio)) + b.X;
                else
                {
                    // With ratio 0, a vertical line pins X to b.X and a horizontal one pins Y to
                    // b.Y.
                    tempPoint.X = b.X == a.X ? b.X : tempPoint.X;
                    tempPoint.Y = b.Y == a.Y ? b.Y : tempPoint.Y;
                }
                return;
            }

            // For a shape corner only Y is rewritten, from X and the Height/Width ratio using
            // integer division. The sign test on the product chooses the mirrored formula once the
            // pointer crosses the fixed corner.
            switch (((ConnectionPoint)hitConnectPointForResize).Name)
            {
                case "BOTTOMRIGHT":
                    // Example: Start=(0,0), Width 40, Height 20 and pointer (30,5) give a product
                    // of 150, which is at least 0, so Y=20*30/40=15 and the corner moves to
                    // (30,15).
                    tempPoint.Y = ((tempPoint.X - ((DrawShape)SelectedComponents[0]).StartCoordinateX) * (tempPoint.Y - ((DrawShape)SelectedComponents[0]).StartCoordinateY) >= 0) ? ((DrawShape)SelectedComponents[0]).Height * (tempPoint.X - ((DrawShape)SelectedComponents[0]).StartCoordinateX) / ((DrawShape)SelectedComponents[0]).Width + ((DrawShape)SelectedComponents[0]).StartCoordinateY : ((DrawShape)SelectedComponents[0]).StartCoordinateY - ((DrawShape)SelectedComponents[0]).Height * (tempPoint.X - ((DrawShape)SelectedComponents[0]).StartCoordinateX) / ((DrawShape)SelectedComponents[0]).Width;
                    break;
                case "TOPLEFT":
                    tempPoint.Y = ((tempPoint.X - ((DrawShape)SelectedComponents[0]).EndCoordinateX) * (tempPoint.Y - ((DrawShape)SelectedComponents[0]).EndCoordinateY) >= 0) ? ((DrawShape)SelectedComponents[0]).StartCoordinateY - ((DrawShape)SelectedComponents[0]).Height * (((DrawShape)SelectedComponents[0]).StartCoordinateX - tempPoint.X) / ((DrawShape)SelectedComponents[0]).Width : ((DrawShape)SelectedComponents[0]).Height * (((DrawShape)SelectedComponents[0]).EndCoordinateX - tempPoint.X) / ((DrawShape)SelectedComponents[0]).Width + ((DrawShape)SelectedComponents[0]).EndCoordinateY;
                    break;
                case "BOTTOMLEFT":
                    tempPoint.Y = ((tempPoint.X - ((DrawShape)SelectedComponents[0]).EndCoordinateX) * (tempPoint.Y - ((DrawShape)SelectedComponents[0]).StartCoordinateY) <= 0) ? ((DrawShape)SelectedComponents[0]).Height * (((DrawShape)SelectedComponents[0]).EndCoordinateX - tempPoint.X) / ((DrawShape)SelectedComponents[0]).Width + ((DrawShape)SelectedComponents[0]).StartCoordinateY : ((DrawShape)SelectedComponents[0]).StartCoordinateY - ((DrawShape)SelectedComponents[0]).Height * (((DrawShape)SelectedComponents[0]).EndCoordinateX - tempPoint.X) / ((DrawShape)SelectedComponents[0]).Width;
                    break;
                case "TOPRIGHT":
                    tempPoint.Y = ((tempPoint.X - ((DrawShape)SelectedComponents[0]).StartCoordinateX) * (tempPoint.Y - ((DrawShape)SelectedComponents[0]).EndCoordinateY) <= 0) ? ((DrawShape)SelectedComponents[0]).Height * (((DrawShape)SelectedComponents[0]).StartCoordinateX - tempPoint.X) / ((DrawShape)SelectedComponents[0]).Width + ((DrawShape)SelectedComponents[0]).EndCoordinateY : ((DrawShape)SelectedComponents[0]).EndCoordinateY - ((DrawShape)SelectedComponents[0]).Height * (((DrawShape)SelectedComponents[0]).StartCoordinateX - tempPoint.X) / ((DrawShape)SelectedComponents[0]).Width;
                    break;
                // Other handle names leave the point unchanged.
                default:
                    break;
            }
        }

	    public int RaiseGetLongestLengthFromTextManager(int textID, bool isOnlyOneLine)
	    {
		    // The delegate is invoked without a null check, so it must be assigned before this is
		    // called.
		    return OnGetLongestLengthFromTextManager(textID, isOnlyOneLine);
	    }

      public bool IsExceedMaxApexCount(Point[] polyPoints)
      {
         bool bExceed = false;
         int count = 0;
         // Reads the allowed number of apexes for this screen's component type from the
         // configuration database.
         ConfigurationDataBase.Default.GetApexPolyLineCount(ref count, this.GetComponent().Type);
         // While reshaping, reaching the limit already counts as exceeding it; otherwise only
         // going past it does. With a limit of 10, reshaping with 10 points returns true, while
         // drawing returns false at 10 and true at 11.
         if (reshapComponent == true & polyPoints.Length == count)
         {
            bExceed = true;
         }
         else
         {
            if (polyPoints.Length > count)
            {
               bExceed = true;
            }
         }
         return bExceed;
      }

      public DrawList<Interfaces.IDrawScreen> GetScreens()
      {
         return OnGetScreenList();
      }

        private void ExitDrawingPolyline(MouseEventArgs e)
        {
            // The mouse location is mapped through the zoom so the end point is in drawing
            // coordinates.
            End = TransformPointsWithZoom(e.Location);

            this.DrawingPanel.Cursor = Cursors.Default;
            // Calculates the boundary before the component is created from Start and End.
            CalculateBoundary();
            SetTrailData();
            // adding a dl component
            componentview = CreateDrawComponent(this.Start, this.End, selectedShapeButton);
            // clearing polyline data
            Array.Clear(polypoints, 0, polypoints.Length);
            // Resetting the counter with the buffers makes the next polyline fill from index 0.
            // Array.Clear zeroes the entries but keeps the array length.
            TrailPointsForPolyPoints.Clear();
            countforpolypoints = 0;

            // Raise MouseUp here again, it is required to update the count of pasted componnets
            if (this.OnAddComponenMouseUp != null)
                this.OnAddComponenMouseUp(new object(), e);
            // make the component selected
            int index = 0;
            // Shape components are counted separately from the others, so the new component is
            // taken as the last shape or the last entry of Components.
            if (((ScreenPropertyComponent)datacomponent).IsShapeComponent(componentview.GetComponent()))
                index = ((ScreenPropertyComponent)datacomponent).ShapeCount - 1;
            else
                index = Components.Count - 1;
            // Marks the component as selected in the list and as the current entity before the
            // object list is told about the single selection.
            Components[index].SetSelected(true);
            SelectedEntity = Components[index];
            SelectedEntity.SetSelected(true);
            OnSetSingleSelectionOfObjectList(this.SelectedEntity);
        }

        #region Methods
        //reset the trailing data variables
        public void SetTrailData()
        {
            // Both trail points go back to (0,0).
            this.TrailStartPoint = new Point();
            this.TrailEndPoint = new Point();
            this.Trailselection = false;
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            // Setting the handlers to null removes the references to outside callbacks and stops
            // them from firing after disposal.
            OnAddComponenMouseUp = null;
            OnMoveComponenMouseUp = null;
            OnMoveComponenMouseUpSetState = null;
            OnMoveComponenMouseMove = null;
            OnStartOrEndPointCalculation = null;
            OnDrawPartObjectGetFont = null;
            OnGetLongestLengthFromTextManager = null;
            OnSetSelectionOfObjectList = null;
            OnSetSingleSelectionOfObjectList = null;
            OnControlMouseUp = null;
            OnTextIdGetText = null;
            OnInvokeDrawingTextDlg = null;
            getGridSettingsStatus = null;

            // Clears the collections and drops the cached drawing objects.
            selectedEntity = null;
            delScreenList = null;
            TrailPointsForPolyPoints.Clear();
            selectedComponents.Clear();
            modifiedPopUpScreenFrame = null;
            polyList.Clear();
            pen = null;
            FillPointsSelectionRect.Clear();
            FillPointsList.Clear();
            Polypoints = null;
            screenHatchBrush = null;
            screenraccdc = null;
            fontOfTitle = null;
            Components.Clear();
            ToolTip = null;
            getLastSelelctedRepresentationID = null;
            OnComponentResized = null;
            getShowFocusOrderState = null;
            setShowFocusOrderState = null;

            hitConnectPointForResize = null;
            ComponentTypeToEntityId.Clear();
            getTextColorCDC = null;
            textManagerCDC = null;
            OnGetScreenList = null;
            OnReplaceScreenComponentFont = null;

            // Removing a newly created delegate works because delegates compare equal by target
            // and method, so each line detaches the handler that was attached earlier.
            DrawingPanel.DragEnter -= new DragEventHandler(DrawingPanel_DragEnter);
            DrawingPanel.DragDrop -= new DragEventHandler(DrawingPan_DragDrop);
            DrawingPanel.Paint -= new PaintEventHandler(DrawingPan_Paint);
            DrawingPanel.MouseDown -= new MouseEventHandler(OnMouseDown);
            DrawingPanel.MouseUp -= new MouseEventHandler(OnMouseUp);
            DrawingPanel.MouseMove -= new MouseEventHandler(OnMouseMove);
            DrawingPanel.MouseDoubleClick -= new MouseEventHandler(OnMouseDoubleClick);
            DrawingPanel.PreviewKeyDown -= new PreviewKeyDownEventHandler(OnPreviewKeyDown);
            DrawingPanel.KeyDown -= new KeyEventHandler(OnKeyBoardKeyDown);
            DrawingPanel.MouseEnter -= new EventHandler(DrawingPan_ChangeCursorOnMouseEnter);
            DrawingPanel.Scroll -= new ScrollEventHandler(DrawingPanel_Scroll);
            DrawingPanel.Resize -= new EventHandler(DrawingPanel_Resize);
            DrawingPanel.MouseWheel -= new MouseEventHandler(OnMouseWheel);
            DrawingPanel.KeyUp -= new KeyEventHandler(OnKeyUp);
            DrawingPanel.LostFocus -= new EventHandler(OnLostFocus);
            DrawingPanel.GotFocus -= new EventHandler(OnGotFocus);

            // Frees the cached bitmap's unmanaged resources.
            if (lastDrawBitmap != null) lastDrawBitmap.Dispose();
        }

        public void DisposeBitmap()
        {
            // Also sets the field to null, so later null checks find no bitmap; the text manager
            // CDC is dropped at the same time.
            if (lastDrawBitmap != null) lastDrawBitmap.Dispose();
            lastDrawBitmap = null;
            textManagerCDC = null;
        }
        #endregion

        #region MyRegion
        public void RedrawScreenList()
        {
            // Raised only when there is a subscriber, with this screen as sender and null event
            // data.
            if (OnReplaceScreenComponentFont != null)
            {
                OnReplaceScreenComponentFont(this, null);
            }
        }
        #endregion
   }
}

/*
 * Draws a screen-switch button part and, when the button opens an existing popup screen, a
 * separate frame showing that popup's area. Paint draws the button and its label. PaintPopupFrame
 * builds, syncs and paints a PopUpScreenFrame from the part's coordinates and popup width and
 * height. The frame lives in objPopUpScreenFrame: it is filled from tempobjPopUpScreenFrame when
 * first needed and set back to null whenever CheckPopupFrameDisplay fails. Ghost drawing, bounds
 * and selection all follow that same state. Most methods first refresh gotoScreenButtonComponent
 * from datacomponent, but ProcessResize reads it as already stored.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawGOTOScreenButton : DrawPartObject
    {
        #region Variable Declaration

        /// <summary>
        /// Cached cast of datacomponent, reassigned by the paint, bounds and ResizeEntity paths.
        /// ProcessResize uses the last stored value, so one of those must have run before it.
        /// </summary>
        private PartObjectComponent gotoScreenButtonComponent;

        #endregion
        #region Accessor Methods
        public PopUpScreenFrame ObjPopUpScreenFrame
        {
            get { return objPopUpScreenFrame; }
            set { objPopUpScreenFrame = value; }
        }

        public PopUpScreenFrame TempobjPopUpScreenFrame
        {
            get { return tempobjPopUpScreenFrame; }
            set { tempobjPopUpScreenFrame = value; }
        }
        #endregion
        /// <summary>
        /// Frame currently shown for the popup. A null value means no frame is displayed, and ghost
        /// drawing and SetSelected then skip it.
        /// </summary>
        private PopUpScreenFrame objPopUpScreenFrame;
        /// <summary>
        /// Frame built once in the constructor. PaintPopupFrame hands this same instance back to
        /// objPopUpScreenFrame each time the frame reappears, instead of creating a new one.
        /// </summary>
        private PopUpScreenFrame tempobjPopUpScreenFrame;

        #region Constructors
        //constructor used when actually drawing the shape
        public DrawGOTOScreenButton(Point from, Point to, DrawingPanel site, string ComponentTypeName)
            : base(from, to, site, ComponentTypeName)
        {
            // The frame starts at the button's own corners. PaintPopupFrame later sets its real
            // rectangle from the part data.
            tempobjPopUpScreenFrame = new PopUpScreenFrame(from, to, site);
        }

       #endregion
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // Uses the cached component rather than datacomponent, so it depends on an earlier
            // call having set the field.
            PartLabelCDC partLblObject = (PartLabelCDC)gotoScreenButtonComponent.partDataCDC;
            ProcessResize(endpt, refpoint, partLblObject);
        }

        #region Paint
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
           
            gotoScreenButtonComponent = (PartObjectComponent)datacomponent;
            
                GotoScreenButtonCDC gotoScreenButtonCDC = (GotoScreenButtonCDC)gotoScreenButtonComponent.partDataCDC;
                // A part is hidden if a non-null raccdc has the front layer unselected and the
                // part sits on the back layer. Outside the part library panel, it is also hidden
                // when its display security denies display. A hidden part is deselected and not
                // drawn.
                if (((DrawingSite.DrawObject.raccdc != null) && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && gotoScreenButtonComponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER) ||
                (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(gotoScreenButtonCDC.DisplaySecurity)))
                {
                    IsSelected = false;
                    return;
                }
                base.Paint(graphics, (PartLabelCDC)gotoScreenButtonCDC);
                // With no reference device, the open, switch and close popup commands show the
                // screen number and any other command shows the object name. With a reference
                // device, the device name replaces the number.
                if (gotoScreenButtonCDC.SUseRefDevice == string.Empty)
                {
                    if (gotoScreenButtonCDC.ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN ||
                        gotoScreenButtonCDC.ScreenCommand == eScreenCommand.E_SWITCH_BASE_SCREEN ||
                        gotoScreenButtonCDC.ScreenCommand == eScreenCommand.E_CLOSE_POPUP_SCREEN)
                    {
                        base.ShowInfo(graphics, gotoScreenButtonCDC, gotoScreenButtonCDC.ScreenNo.ToString(), true, true, true);
                    }
                    else
                    {
                        ShowObjectNameInPartLib(graphics, 2);
                    }
                }
                else
                {
                    base.ShowInfo(graphics, gotoScreenButtonCDC, gotoScreenButtonCDC.SUseRefDevice, true, true, true);
                }
            
        }

        public void PaintPopupFrame(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER)
        {
            // Stores the current raccdc before the hide test below reads it again.
            objRACCDC = DrawingSite.DrawObject.raccdc;
            gotoScreenButtonComponent = (PartObjectComponent)datacomponent;

                GotoScreenButtonCDC gotoScreenButtonCDC = (GotoScreenButtonCDC)gotoScreenButtonComponent.partDataCDC;

                // Uses the same hide rule as Paint, so a hidden button never leaves a popup frame
                // painted.
                if (((DrawingSite.DrawObject.raccdc != null) && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && gotoScreenButtonComponent.LayerOrder == LayerOrderFrontBack.BACK_LAYER) ||
                (!DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(gotoScreenButtonCDC.DisplaySecurity)))
                {
                    IsSelected = false;
                    return;
                }

                if (objPopUpScreenFrame != null)
                {
                    // Copies the data rectangle into the frame when the frame is not yet sized or
                    // the data changed. For example, CoordX 100, CoordY 50, width 320 and height
                    // 240 give (100, 50, 320, 240). Clearing IsModified stops the copy from
                    // running on every paint.
                    if (!objPopUpScreenFrame.IsResized || gotoScreenButtonCDC.IsModified)
                    {
                        objPopUpScreenFrame.SelectionRect = new Rectangle((int)gotoScreenButtonCDC.CoordX, (int)gotoScreenButtonCDC.CoordY, gotoScreenButtonCDC.PopUpScreenWidth, gotoScreenButtonCDC.PopUpScreenHeight);
                        objPopUpScreenFrame.GhostRect = new Rectangle((int)gotoScreenButtonCDC.CoordX, (int)gotoScreenButtonCDC.CoordY, gotoScreenButtonCDC.PopUpScreenWidth, gotoScreenButtonCDC.PopUpScreenHeight);
                        objPopUpScreenFrame.IsResized = true;
                        gotoScreenButtonCDC.IsModified = false;
                    }
                }
                // The frame appears only for the open-popup command, with an existing popup, the
                // reference device unchecked and no overlay.
                if (CheckPopupFrameDisplay(gotoScreenButtonCDC))
                {


                    if (ObjPopUpScreenFrame == null)
                    {
                        // Runs before the rectangles are built, so they use whatever
                        // PopUpScreenWidth and PopUpScreenHeight this call leaves in the data.
                        GetPopUpScreenFrameSize(gotoScreenButtonCDC, "GOTOSCREENBUTTON");
                        tempobjPopUpScreenFrame.SelectionRect = new Rectangle((int)gotoScreenButtonCDC.CoordX, (int)gotoScreenButtonCDC.CoordY, gotoScreenButtonCDC.PopUpScreenWidth, gotoScreenButtonCDC.PopUpScreenHeight);
                        tempobjPopUpScreenFrame.GhostRect = new Rectangle((int)gotoScreenButtonCDC.CoordX, (int)gotoScreenButtonCDC.CoordY, gotoScreenButtonCDC.PopUpScreenWidth, gotoScreenButtonCDC.PopUpScreenHeight);
                        ObjPopUpScreenFrame = tempobjPopUpScreenFrame;
                        objPopUpScreenFrame.ScreenNo = gotoScreenButtonCDC.ScreenNo;
                    }
                    objPopUpScreenFrame.Paint(graphics, true, LayerOrderFrontBack.FRONT_LAYER, false);
                    // Connection points are refreshed after painting, so they match the rectangle
                    // just drawn.
                    objPopUpScreenFrame.UpdateConnectionPoint();
                    if (gotoScreenButtonCDC.SUseRefDevice == string.Empty)
                    {
                        objPopUpScreenFrame.ShowPartNameAndScreenNo(graphics, gotoScreenButtonCDC.ScreenNo.ToString(), ((ShapeComponent)gotoScreenButtonComponent).partDataCDC.PartName);
                    }
                    else
                    {
                        objPopUpScreenFrame.ShowPartNameAndScreenNo(graphics, gotoScreenButtonCDC.SUseRefDevice, ((ShapeComponent)gotoScreenButtonComponent).partDataCDC.PartName);
                    }
                }
                else
                {
                    // Dropping the frame makes ghost drawing and SetSelected skip it. Resetting
                    // IsOverLay lets the next paint show the frame again if the other conditions
                    // hold.
                    objPopUpScreenFrame = null;
                    gotoScreenButtonCDC.IsOverLay = false;
                }
            
        }
        public bool CheckPopupFrameDisplay(GotoScreenButtonCDC gotoScreenButtonCDC)
        {
            // All five conditions must hold. Any one failing hides the frame and empties its
            // bounds.
            return (ShowPopupScreenFrame() && gotoScreenButtonCDC.ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN && gotoScreenButtonCDC.IsPopupScreenExist && gotoScreenButtonCDC.CheckUseRefDevice == eCheckState.E_UNCHECKED && gotoScreenButtonCDC.IsOverLay == false);
        }
        public override void DrawPopUpFrameGhostShapeWhileMoving(Graphics graphics)
        {
            gotoScreenButtonComponent = (PartObjectComponent)datacomponent;
            GotoScreenButtonCDC gotoScreenButtonCDC = (GotoScreenButtonCDC)gotoScreenButtonComponent.partDataCDC;
            if (CheckPopupFrameDisplay(gotoScreenButtonCDC) && objPopUpScreenFrame != null)
            {
                // The frame exists only once a PaintPopupFrame has created it, so a dropped frame
                // is skipped until the next frame paint.
                objPopUpScreenFrame.DrawGhostShapeWhileMoving(graphics);
            }

        }
        public override Rectangle GetPopUpFrameBounds()
        {
            // An empty rectangle is returned when no frame should show, so callers get zero size
            // at the origin.
            Rectangle rect = new Rectangle(0, 0, 0, 0);
            gotoScreenButtonComponent = (PartObjectComponent)datacomponent;
            GotoScreenButtonCDC gotoScreenButtonCDC = (GotoScreenButtonCDC)gotoScreenButtonComponent.partDataCDC;
            if (CheckPopupFrameDisplay(gotoScreenButtonCDC))
            {
                // Built from the data values, not from the frame's SelectionRect.
                rect = new Rectangle((int)gotoScreenButtonCDC.CoordX, (int)gotoScreenButtonCDC.CoordY, gotoScreenButtonCDC.PopUpScreenWidth, gotoScreenButtonCDC.PopUpScreenHeight);
            }
            return rect;
        }
        #endregion

        #region Resize

        /// <summary>
        /// Function to resize the entity for Scalable library. It just re-changes the coordinate
        /// parameter of the shape
        /// </summary>
        /// <param name="endPoint"></param>
        public override void ResizeEntity(Point endPoint)
        {
            // Refreshes the cached component, so this path does not depend on an earlier Paint.
            gotoScreenButtonComponent = (PartObjectComponent)datacomponent;
            PartLabelCDC partLabelCDC = (PartLabelCDC)gotoScreenButtonComponent.partDataCDC;

            ResizeEntity(endPoint, partLabelCDC);
        }
        #endregion

        public override void SetSelected(bool selected)
        {
            base.SetSelected(selected);
            // Keeps the frame's selection in step with the button when a frame exists.
            if (objPopUpScreenFrame != null)
            {
                objPopUpScreenFrame.SetSelected(selected);
            }
        }
    }
}

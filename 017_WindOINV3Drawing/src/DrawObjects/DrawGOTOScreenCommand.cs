/*
 * Draws a screen command object placed at a single point, plus the same popup-screen frame the
 * screen button uses. Paint draws only while raccdc's DrawCommandObject flag is set, and then
 * draws the ghost shape rather than a full part body. It also copies the object's start and end
 * points into the part data. PaintPopupFrame creates the frame from tempobjPopUpScreenFrame, keeps
 * it synced with the data's coordinates and popup size, and drops it when CheckPopupFrameDisplay
 * fails. Ghost drawing, bounds and selection read that frame state. Unlike the button, neither
 * paint method applies a layer or display-security hide check.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel.Design;

using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.PictureManager;
using WindOINV3.FontManager;
using WindOINV3.Global;
using WindOINV3.TriggerConditionManager;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawGOTOScreenCommand : DrawPartObject
    {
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
        #region Variable Declaration
        /// <summary>
        /// Cached cast of datacomponent, refreshed at the start of each paint, ghost and bounds
        /// method.
        /// </summary>
        private PartObjectComponent gotoScreenCommand;
        #endregion
        private PopUpScreenFrame objPopUpScreenFrame;
        private PopUpScreenFrame tempobjPopUpScreenFrame;
        #region Constructors
        /// <summary>
        /// The end point is offset by 20 on each axis, so a start of (40, 60) gives a 20 by 20 box
        /// ending at (60, 80).
        /// </summary>
        public DrawGOTOScreenCommand(Point from, DrawingPanel site, string ComponentTypeName)
            : base(from, new Point(from.X + 20, from.Y + 20), site, ComponentTypeName)
        {
            // The frame starts as a zero-size rectangle at the placement point. PaintPopupFrame
            // gives it its real size.
            tempobjPopUpScreenFrame = new PopUpScreenFrame(from, from, site);
        }

        #endregion
        #region Paint
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            objRACCDC = DrawingSite.DrawObject.raccdc;
            gotoScreenCommand = (PartObjectComponent)datacomponent;

            GotoScreenButtonCDC gotoScreenButtonCDC = (GotoScreenButtonCDC)gotoScreenCommand.partDataCDC;
            // Command objects are drawn only while this flag is set. Otherwise Paint draws
            // nothing.
            if (DrawingSite.DrawObject.raccdc.DrawCommandObject)
            {
                // Pixel units with the panel zoom as page scale keep the ghost shape aligned with
                // the zoomed drawing. Smoothing is turned off for it.
                graphics.PageUnit = GraphicsUnit.Pixel;
                graphics.PageScale = DrawingSite.ScaleZoom;
                graphics.SmoothingMode = SmoothingMode.None;
                DefaultFont = DrawingSite.font;
                // Copies the current coordinates into the part data, so the stored part follows
                // where the object is drawn.
                gotoScreenButtonCDC.ptStart = this.StartCoordinate;
                gotoScreenButtonCDC.ptEnd = this.EndCoordinate;
                DrawGhostShape(graphics);
                // With no reference device, the open, switch and close popup commands show the
                // screen number and any other command shows the object name.
                if (gotoScreenButtonCDC.SUseRefDevice == string.Empty)
                {
                    if (gotoScreenButtonCDC.ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN ||
                        gotoScreenButtonCDC.ScreenCommand == eScreenCommand.E_SWITCH_BASE_SCREEN ||
                        gotoScreenButtonCDC.ScreenCommand == eScreenCommand.E_CLOSE_POPUP_SCREEN)
                    {
                        base.ShowInfo(graphics, gotoScreenButtonCDC, gotoScreenButtonCDC.ScreenNo.ToString(), true, true, false);
                    }
                    else
                    {
                        ShowObjectNameInPartLib(graphics, 2);
                    }
                }
                else
                {
                    // A reference device adds the part and device names, then the device name is
                    // shown through ShowInfo as well.
                    ShowPartNameAndDeviceName(graphics, ((ShapeComponent)gotoScreenCommand).partDataCDC.PartName, gotoScreenButtonCDC.SUseRefDevice, true);
                    base.ShowInfo(graphics, gotoScreenButtonCDC, gotoScreenButtonCDC.SUseRefDevice, true, true, false);
                }
            }
        }

        public void PaintPopupFrame(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER)
        {
            objRACCDC = DrawingSite.DrawObject.raccdc;
            gotoScreenCommand = (PartObjectComponent)datacomponent;
            
                GotoScreenButtonCDC gotoScreenButtonCDC = (GotoScreenButtonCDC)gotoScreenCommand.partDataCDC;
                // Resyncs the frame rectangle from the data when the frame is unsized or the data
                // changed. Clearing IsModified stops the copy from repeating every paint.
                if (objPopUpScreenFrame != null)
                {
                    if (!objPopUpScreenFrame.IsResized || gotoScreenButtonCDC.IsModified)
                    {
                        objPopUpScreenFrame.SelectionRect = new Rectangle((int)gotoScreenButtonCDC.CoordX, (int)gotoScreenButtonCDC.CoordY, gotoScreenButtonCDC.PopUpScreenWidth, gotoScreenButtonCDC.PopUpScreenHeight);
                        objPopUpScreenFrame.GhostRect = new Rectangle((int)gotoScreenButtonCDC.CoordX, (int)gotoScreenButtonCDC.CoordY, gotoScreenButtonCDC.PopUpScreenWidth, gotoScreenButtonCDC.PopUpScreenHeight);
                        objPopUpScreenFrame.IsResized = true;
                        gotoScreenButtonCDC.IsModified = false;
                    }
                }
                // Shares the visibility rule with the bounds and ghost methods, so all three agree
                // on when a frame exists.
                if (CheckPopupFrameDisplay(gotoScreenButtonCDC))
                {
                    if (ObjPopUpScreenFrame == null)
                    {
                        // Runs before the rectangles are built, so they use whatever popup size
                        // this call leaves in the data.
                        GetPopUpScreenFrameSize(gotoScreenButtonCDC, "GOTOSCREENCOMMAND");
                        tempobjPopUpScreenFrame.SelectionRect = new Rectangle((int)gotoScreenButtonCDC.CoordX, (int)gotoScreenButtonCDC.CoordY, gotoScreenButtonCDC.PopUpScreenWidth, gotoScreenButtonCDC.PopUpScreenHeight);
                        tempobjPopUpScreenFrame.GhostRect = new Rectangle((int)gotoScreenButtonCDC.CoordX, (int)gotoScreenButtonCDC.CoordY, gotoScreenButtonCDC.PopUpScreenWidth, gotoScreenButtonCDC.PopUpScreenHeight);
                        ObjPopUpScreenFrame = tempobjPopUpScreenFrame;
                        objPopUpScreenFrame.ScreenNo = gotoScreenButtonCDC.ScreenNo;
                    }
                    objPopUpScreenFrame.Paint(graphics, true, LayerOrderFrontBack.FRONT_LAYER, false);
                    objPopUpScreenFrame.UpdateConnectionPoint();
                    if (gotoScreenButtonCDC.SUseRefDevice == string.Empty)
                    {
                        objPopUpScreenFrame.ShowPartNameAndScreenNo(graphics, gotoScreenButtonCDC.ScreenNo.ToString(), ((ShapeComponent)gotoScreenCommand).partDataCDC.PartName);
                    }
                    else
                    {
                        objPopUpScreenFrame.ShowPartNameAndScreenNo(graphics, gotoScreenButtonCDC.SUseRefDevice, ((ShapeComponent)gotoScreenCommand).partDataCDC.PartName);
                    }
                }
                else
                {
                    // Dropping the frame hides it from ghost drawing and selection. Resetting
                    // IsOverLay lets a later paint show it again if the other conditions hold.
                    objPopUpScreenFrame = null;
                    gotoScreenButtonCDC.IsOverLay = false;
                }
            
        }
        public bool CheckPopupFrameDisplay(GotoScreenButtonCDC gotoScreenCDC)
        {
            // The open-popup command, an existing popup, an unchecked reference device and no
            // overlay are all required.
            return (ShowPopupScreenFrame() && gotoScreenCDC.ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN && gotoScreenCDC.IsPopupScreenExist && gotoScreenCDC.CheckUseRefDevice == eCheckState.E_UNCHECKED && gotoScreenCDC.IsOverLay == false);
        }
        public override void DrawPopUpFrameGhostShapeWhileMoving(Graphics graphics)
        {
            gotoScreenCommand = (PartObjectComponent)datacomponent;
            GotoScreenButtonCDC gotoScreenButtonCDC = (GotoScreenButtonCDC)gotoScreenCommand.partDataCDC;
            if (CheckPopupFrameDisplay(gotoScreenButtonCDC) && objPopUpScreenFrame != null)
            {
                // Nothing is drawn until PaintPopupFrame has created the frame.
                objPopUpScreenFrame.DrawGhostShapeWhileMoving(graphics);
            }

        }
        public override Rectangle GetPopUpFrameBounds()
        {
            // Stays empty when no frame should show, so callers get zero size at the origin.
            Rectangle rect = new Rectangle(0, 0, 0, 0);
            gotoScreenCommand = (PartObjectComponent)datacomponent;
            GotoScreenButtonCDC gotoScreenButtonCDC = (GotoScreenButtonCDC)gotoScreenCommand.partDataCDC;
            if (CheckPopupFrameDisplay(gotoScreenButtonCDC))
            {
                rect = new Rectangle((int)gotoScreenButtonCDC.CoordX, (int)gotoScreenButtonCDC.CoordY, gotoScreenButtonCDC.PopUpScreenWidth, gotoScreenButtonCDC.PopUpScreenHeight);
            }
            return rect;
        }
        #endregion
        public override void SetSelected(bool selected)
        {
            base.SetSelected(selected);
            // Selection passes to the frame only while it exists.
            if (objPopUpScreenFrame != null)
            {
                objPopUpScreenFrame.SetSelected(selected);
            }
        }
    }
}

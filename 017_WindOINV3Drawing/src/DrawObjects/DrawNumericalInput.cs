/*
 * Draws a numerical-input part on a DrawingPanel, together with an optional pop-up screen frame
 * for its keypad. Paint hides or draws the part and its labels, PaintPopupFrame creates, resyncs
 * or drops the frame, and the text override formats the numeric value for the shared
 * numeric-object routine. Most entry points reload datacomponent into NumericalInputComponent, but
 * ProcessResize reads the cached field as it stands. The frame built in the constructor becomes
 * live only while CheckPopupFrameDisplay holds, and selection and ghost drawing are forwarded only
 * while it is live.
 */
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawNumericalInput : DrawPartObject
    {
        /// <summary>
        ///
        ///Draw NumericalInput Class Constructor
        /// </summary>
        /// <param name="from">from drawing point</param>
        /// <param name="to">to drawing point</param>
        /// <param name="site">drawing panel</param>
        /// <param name="ComponentTypeName">Component Type Name</param>
        public DrawNumericalInput(Point from, Point to, DrawingPanel site, string ComponentTypeName) : base(from, to, site, ComponentTypeName)
        {
            // Standby frame that PaintPopupFrame sizes from the CDC and promotes to the live
            // frame.
            this.tempobjPopUpScreenFrame = new PopUpScreenFrame(from, to, site);
        }

        /// <summary>
        /// Cached component reloaded by most entry points; ProcessResize reads it without reloading
        /// it.
        /// </summary>
        private PartObjectComponent NumericalInputComponent;

        /// <summary>
        /// Live frame, or null while the pop-up frame must not show.
        /// </summary>
        private PopUpScreenFrame objPopUpScreenFrame;

        /// <summary>
        /// Once promoted, this is the same object as the live frame and is reused if the frame is
        /// promoted again.
        /// </summary>
        private PopUpScreenFrame tempobjPopUpScreenFrame;

        /// <summary>
        /// PopupScreen Frame
        /// </summary>
        public PopUpScreenFrame ObjPopUpScreenFrame
        {
            get
            {
                return this.objPopUpScreenFrame;
            }
            set
            {
                this.objPopUpScreenFrame = value;
            }
        }

        /// <summary>
        /// TempPopUpScreenFrame
        /// </summary>
        public PopUpScreenFrame TempobjPopUpScreenFrame
        {
            get
            {
                return this.tempobjPopUpScreenFrame;
            }
            set
            {
                this.tempobjPopUpScreenFrame = value;
            }
        }

        /// <summary>
        /// Resize the NumericalInput DrawObject
        /// </summary>
        /// <param name="endpt">end point</param>
        /// <param name="refpoint">reference point</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // Needs NumericalInputComponent set by an earlier Paint or ResizeEntity call.
            var labelcdc = (PartLabelCDC)((PartObjectComponent)this.NumericalInputComponent).partDataCDC;
            ProcessResize(endpt, refpoint, labelcdc);
        }

        /// <summary>
        /// Draws the NumericalInput DrawObject
        /// </summary>
        /// <param name="graphics">graphics</param>
        /// <param name="isConnectionPointCorrect">isConnectionPointCorrect</param>
        /// <param name="layer">layer</param>
        /// /// <param name="isDrawingOnNMF">isDrawingOnNMF</param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            this.NumericalInputComponent = (PartObjectComponent)this.datacomponent;
            var numericalInputCDC = (NumericalInputCDC)((PartObjectComponent)this.NumericalInputComponent).partDataCDC;

            // The part is hidden and deselected when raccdc exists, its front layer is not
            // selected and the part is on the back layer, or, outside the part-library panel, when
            // display security denies display.
            if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && ((Component)this.NumericalInputComponent).LayerOrder == LayerOrderFrontBack.BACK_LAYER) || (!DrawingSite.IsPartLibScreenPanel && !WindOINV3.CDC.Helper.GetDisplayAuthorityForComponant(numericalInputCDC.DisplaySecurity)))
            {
                this.IsSelected = false;
                return;
            }

            // Draw GhostShape
            base.Paint(graphics, numericalInputCDC);

            // Draw Serial No Rectangle and Destination Device
            ShowInfo(graphics, (NumericalInputCDC)((PartObjectComponent)this.NumericalInputComponent).partDataCDC, numericalInputCDC.StrDestinationDevice, true, true, true);
        }

        /// <summary>
        /// Draws the NumericalInput PopupScreen Frame
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="isConnectionPointCorrect"></param>
        /// <param name="layer"></param>
        public void PaintPopupFrame(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER)
        {
            objRACCDC = DrawingSite.DrawObject.raccdc;
            this.NumericalInputComponent = (PartObjectComponent)this.datacomponent;
            var numericalInputCDC = (NumericalInputCDC)((PartObjectComponent)this.NumericalInputComponent).partDataCDC;

            // Uses the same hiding rule as Paint, so no frame appears for a hidden part.
            if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && ((Component)this.NumericalInputComponent).LayerOrder == LayerOrderFrontBack.BACK_LAYER) || (!DrawingSite.IsPartLibScreenPanel && !WindOINV3.CDC.Helper.GetDisplayAuthorityForComponant(numericalInputCDC.DisplaySecurity)))
            {
                this.IsSelected = false;
                return;
            }

            if (this.objPopUpScreenFrame != null)
            {
                // The rectangles are rebuilt from the CDC position and pop-up size on first use
                // and whenever the CDC is flagged modified; the flag is then cleared so a
                // user-resized frame is not reset on every paint.
                if (!this.objPopUpScreenFrame.IsResized || numericalInputCDC.IsModified == true)
                {
                    this.objPopUpScreenFrame.SelectionRect = new Rectangle((int)numericalInputCDC.CoordX, (int)numericalInputCDC.CoordY, numericalInputCDC.PopUpScreenWidth, numericalInputCDC.PopUpScreenHeight);
                    this.objPopUpScreenFrame.GhostRect = new Rectangle((int)numericalInputCDC.CoordX, (int)numericalInputCDC.CoordY, numericalInputCDC.PopUpScreenWidth, numericalInputCDC.PopUpScreenHeight);
                    this.objPopUpScreenFrame.IsResized = true;
                    numericalInputCDC.IsModified = false;
                }
            }

            if (CheckPopupFrameDisplay(numericalInputCDC))
            {
                if (ObjPopUpScreenFrame == null)
                {
                    // Called before the rectangles are built, which read the CDC's pop-up width
                    // and height.
                    GetPopUpScreenFrameSize(numericalInputCDC, "NUMERICALINPUT");
                    this.tempobjPopUpScreenFrame.SelectionRect = new Rectangle((int)numericalInputCDC.CoordX, (int)numericalInputCDC.CoordY, numericalInputCDC.PopUpScreenWidth, numericalInputCDC.PopUpScreenHeight);
                    this.tempobjPopUpScreenFrame.GhostRect = new Rectangle((int)numericalInputCDC.CoordX, (int)numericalInputCDC.CoordY, numericalInputCDC.PopUpScreenWidth, numericalInputCDC.PopUpScreenHeight);
                    // The standby frame becomes the live frame and takes the part's screen number.
                    ObjPopUpScreenFrame = tempobjPopUpScreenFrame;
                    objPopUpScreenFrame.ScreenNo = numericalInputCDC.ScreenNo;
                }
                // The frame always paints on the front layer, then refreshes its connection points
                // and is labelled with the screen number and part name.
                objPopUpScreenFrame.Paint(graphics, true, LayerOrderFrontBack.FRONT_LAYER);
                objPopUpScreenFrame.UpdateConnectionPoint();
                objPopUpScreenFrame.ShowPartNameAndScreenNo(graphics, numericalInputCDC.ScreenNo.ToString()
                                                                          , ((PartObjectComponent)this.NumericalInputComponent).partDataCDC.PartName);
            }
            else
            {
                // Dropping the frame also clears IsOverLay, so an overlay hides the frame for only
                // this pass unless another condition also fails.
                objPopUpScreenFrame = null;
                numericalInputCDC.IsOverLay = false;
            }
        }

        /// <summary>
        /// Circumstances for popupframe display
        /// </summary>
        /// <param name="numericalInputCDC"></param>
        /// <returns></returns>
        public bool CheckPopupFrameDisplay(NumericalInputCDC numericalInputCDC)
        {
            // All five must hold: pop-up frames are enabled, the keypad is located on the pop-up
            // screen, a pop-up screen exists, automatic location adjustment is unchecked, and the
            // part is not overlaid.
            return (ShowPopupScreenFrame() &&
                (numericalInputCDC.StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.E_KPD_POPUP_SCREEN) &&
                (numericalInputCDC.IsPopupScreenExist == true) && (numericalInputCDC.StNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically == eCheckState.E_UNCHECKED) &&
                (numericalInputCDC.IsOverLay == false));
        }

        /// <summary>
        /// Draws the NumericalInput Ghost Shape While Moving
        /// </summary>
        /// <param name="graphics"></param>
        public override void DrawPopUpFrameGhostShapeWhileMoving(Graphics graphics)
        {
            this.NumericalInputComponent = (PartObjectComponent)this.datacomponent;
            var numericalInputCDC = (NumericalInputCDC)((PartObjectComponent)this.NumericalInputComponent).partDataCDC;

            if (CheckPopupFrameDisplay(numericalInputCDC) && this.objPopUpScreenFrame != null)
            {
                // Nothing is drawn until PaintPopupFrame has created the live frame.
                this.objPopUpScreenFrame.DrawGhostShapeWhileMoving(graphics);
            }
        }

        public override Rectangle GetPopUpFrameBounds()
        {
            // An all-zero rectangle means no frame is shown.
            Rectangle popUpScreenFrameRectangle = new Rectangle(0, 0, 0, 0);
            this.NumericalInputComponent = (PartObjectComponent)this.datacomponent;
            var numericalInputCDC = (NumericalInputCDC)((PartObjectComponent)this.NumericalInputComponent).partDataCDC;
            if (CheckPopupFrameDisplay(numericalInputCDC))
            {
                // Bounds are taken from the CDC, not from the live frame's rectangles.
                popUpScreenFrameRectangle = new Rectangle((int)numericalInputCDC.CoordX, (int)numericalInputCDC.CoordY, numericalInputCDC.PopUpScreenWidth, numericalInputCDC.PopUpScreenHeight);
            }
            return popUpScreenFrameRectangle;
        }
        /// <summary>
        /// ResizeEntity
        /// </summary>
        /// <param name="endPoint">Endpoint</param>
        public override void ResizeEntity(Point endPoint)
        {
            this.NumericalInputComponent = (PartObjectComponent)this.datacomponent;
            var labelcdc = (PartLabelCDC)((PartObjectComponent)this.NumericalInputComponent).partDataCDC;
            ResizeEntity(endPoint, labelcdc);
        }

        /// <summary>
        /// SetSelected
        /// </summary>
        /// <param name="selected">selected</param>
        public override void SetSelected(bool selected)
        {
            // Selection reaches the frame only while it is live.
            base.SetSelected(selected);
            if (objPopUpScreenFrame != null)
            {
                objPopUpScreenFrame.SetSelected(selected);
            }
        }

        /// <summary>
        /// Show Text Information
        /// </summary>
        /// <param name="graphics">Draw surface</param>
        /// <param name="objCDC">strCDC</param>
        /// <param name="deviceName">deviceName</param>
        protected override void ShowInfo(System.Drawing.Graphics graphics, PartDataCDC objCDC, string deviceName, bool isForDisplayDevice = true, bool hasTrigger = true, bool hasSecurity = true)
        {
            // The flag arguments are ignored and true is always passed on.
            base.ShowInfo(graphics,
                          objCDC,
                          deviceName,
                          true,
                          true,
                          true);
            // The serial-id rectangle is omitted when printing.
            if (!PrintSettingsCDC.Instance.IsPrint)
            {
                ShowSerialIdRect(graphics, (objCDC as NumericalInputCDC).SerialId);
            }
        }

        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            string displayText = string.Empty;
            var numericalInputCDC = (NumericalInputCDC)partLabelCDC;
            // The numeric value is formatted from the CDC first, then drawn with the CDC's textId.
            displayText = GetDisplayTextForNumericalInput(numericalInputCDC);
            DrawTextForNumericObject(graphics, partLabelCDC, displayText, numericalInputCDC.textId, false);
        }
    }
}

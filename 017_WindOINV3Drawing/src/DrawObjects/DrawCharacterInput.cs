/*
 * Draws a character-input part on a DrawingPanel. Paint draws the base shape and info labels, the
 * text override lays out the display text with bitmap, outline or stroke fonts, and
 * PaintPopupFrame manages an optional pop-up screen frame tied to the part. Most entry points
 * first reload datacomponent into CharacterInputComponent and read its partDataCDC, but
 * ProcessResize reads the cached field as it stands. The frame object is built once in the
 * constructor and becomes the live frame only while CheckPopupFrameDisplay holds; selection and
 * ghost drawing reach it only while it is live.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Data.DataObjects;
using WindOINV3.FontManager.Fonts;
using WindOINV3.ProjectDB;
using static WindOINV3.CDC.Helper;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawCharacterInput : DrawPartObject
    {
        /// <summary>
        ///
        ///Draw CharacterInput Class Constructor
        /// </summary>
        /// <param name="from">from drawing point</param>
        /// <param name="to">to drawing point</param>
        /// <param name="site">drawing panel</param>
        /// <param name="ComponentTypeName">Component Type Name</param>
        public DrawCharacterInput(Point from, Point to, DrawingPanel site, string ComponentTypeName) : base(from, to, site, ComponentTypeName)
        {
            // The frame is built with the part's own corner points but only waits on standby;
            // PaintPopupFrame later sizes it from the CDC and promotes it to the live frame.
            this.tempobjPopUpScreenFrame = new PopUpScreenFrame(from, to, site);
        }

        /// <summary>
        /// Refreshed from datacomponent by Paint, PaintPopupFrame,
        /// DrawPopUpFrameGhostShapeWhileMoving, GetPopUpFrameBounds and ResizeEntity; ProcessResize
        /// reads it without refreshing it.
        /// </summary>
        private PartObjectComponent CharacterInputComponent;

        /// <summary>
        /// Live pop-up frame, or null while the frame should not show; SetSelected and ghost
        /// drawing skip it when null.
        /// </summary>
        private PopUpScreenFrame objPopUpScreenFrame;

        /// <summary>
        /// After promotion this holds the same object as objPopUpScreenFrame, so a later
        /// re-promotion reuses that frame with its earlier state.
        /// </summary>
        private PopUpScreenFrame tempobjPopUpScreenFrame;

        /// <summary>
        ///PopUp Screen Frame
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
        /// tempobjPopUpScreenFrame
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
        /// Resize the CharacterInput DrawObject
        /// </summary>
        /// <param name="endpt">end point</param>
        /// <param name="refpoint">reference point</param>
        public override void ProcessResize(Point endpt, Point refpoint)
        {
            // Relies on CharacterInputComponent having been set by an earlier Paint or
            // ResizeEntity call, since this method does not reload it.
            var labelcdc = (PartLabelCDC)((PartObjectComponent)this.CharacterInputComponent).partDataCDC;
            ProcessResize(endpt, refpoint, labelcdc);
        }

        /// <summary>
        /// Draws the CharacterInput DrawObject
        /// </summary>
        /// <param name="graphics">graphics</param>
        /// <param name="isConnectionPointCorrect">isConnectionPointCorrect</param>
        /// <param name="layer">layer</param>
        /// /// <param name="isDrawingOnNMF">isDrawingOnNMF</param>
        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            this.CharacterInputComponent = (PartObjectComponent)this.datacomponent;
            var characterInputCDC = (CharacterInputCDC)((PartObjectComponent)this.CharacterInputComponent).partDataCDC;

            // The part is hidden when raccdc exists, its front layer is not selected and the part
            // sits on the back layer, or, outside the part-library panel, when its DisplaySecurity
            // denies display; clearing IsSelected keeps a hidden part from staying selected.
            if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && ((Component)CharacterInputComponent).LayerOrder == LayerOrderFrontBack.BACK_LAYER) || (!DrawingSite.IsPartLibScreenPanel && !WindOINV3.CDC.Helper.GetDisplayAuthorityForComponant(characterInputCDC.DisplaySecurity)))
            {
                this.IsSelected = false;
                return;
            }

            // Draw GhostShape
            base.Paint(graphics, characterInputCDC);

            // Draw Serial No Rectangle and Destination Device Name
            ShowInfo(graphics, (CharacterInputCDC)((PartObjectComponent)this.CharacterInputComponent).partDataCDC, characterInputCDC.DestinationDevice, true, true, true);
        }

        /// <summary>
        /// Draws the CharacterInput PopupScreen Frame
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="isConnectionPointCorrect"></param>
        /// <param name="layer"></param>
        public void PaintPopupFrame(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER)
        {
            objRACCDC = DrawingSite.DrawObject.raccdc;
            this.CharacterInputComponent = (PartObjectComponent)this.datacomponent;
            var characterInputCDC = (CharacterInputCDC)((PartObjectComponent)this.CharacterInputComponent).partDataCDC;

            // Same hiding rule as Paint, so the frame never shows for a part that Paint skipped.
            if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && ((Component)CharacterInputComponent).LayerOrder == LayerOrderFrontBack.BACK_LAYER) || (!DrawingSite.IsPartLibScreenPanel && !WindOINV3.CDC.Helper.GetDisplayAuthorityForComponant(characterInputCDC.DisplaySecurity)))
            {
                this.IsSelected = false;
                return;
            }

            if (this.objPopUpScreenFrame != null)
            {
                // The frame rectangles are rebuilt from the CDC once after creation and again
                // whenever the CDC is flagged modified; otherwise a resized frame keeps its own
                // rectangles. Clearing IsModified stops the rebuild from repeating on every paint.
                if (!this.objPopUpScreenFrame.IsResized || characterInputCDC.IsModified == true)
                {
                    this.objPopUpScreenFrame.SelectionRect = new Rectangle((int)characterInputCDC.CoordX, (int)characterInputCDC.CoordY, characterInputCDC.PopUpScreenWidth, characterInputCDC.PopUpScreenHeight);
                    this.objPopUpScreenFrame.GhostRect = new Rectangle((int)characterInputCDC.CoordX, (int)characterInputCDC.CoordY, characterInputCDC.PopUpScreenWidth, characterInputCDC.PopUpScreenHeight);
                    this.objPopUpScreenFrame.IsResized = true;
                    characterInputCDC.IsModified = false;
                }
            }

            // This check runs after the resync above, so the resync can also touch a frame that is
            // dropped just below.
            if (CheckPopupFrameDisplay(characterInputCDC))
            {
                if (ObjPopUpScreenFrame == null)
                {
                    // Runs before the rectangles are built, which read PopUpScreenWidth and
                    // PopUpScreenHeight from the CDC.
                    GetPopUpScreenFrameSize(characterInputCDC, "CHARACTERINPUT");
                    this.tempobjPopUpScreenFrame.SelectionRect = new Rectangle((int)characterInputCDC.CoordX, (int)characterInputCDC.CoordY, characterInputCDC.PopUpScreenWidth, characterInputCDC.PopUpScreenHeight);
                    this.tempobjPopUpScreenFrame.GhostRect = new Rectangle((int)characterInputCDC.CoordX, (int)characterInputCDC.CoordY, characterInputCDC.PopUpScreenWidth, characterInputCDC.PopUpScreenHeight);
                    // Promotes the standby frame to the live frame.
                    ObjPopUpScreenFrame = tempobjPopUpScreenFrame;
                    objPopUpScreenFrame.ScreenNo = characterInputCDC.ScreenNo;
                }
                // The frame is drawn on the front layer regardless of the layer argument, then its
                // connection points are refreshed and it is labelled with the screen number and
                // part name.
                objPopUpScreenFrame.Paint(graphics, true, LayerOrderFrontBack.FRONT_LAYER);
                objPopUpScreenFrame.UpdateConnectionPoint();
                objPopUpScreenFrame.ShowPartNameAndScreenNo(graphics, characterInputCDC.ScreenNo.ToString()
                                                                          , ((PartObjectComponent)this.CharacterInputComponent).partDataCDC.PartName);
            }
            else
            {
                // Dropping the live frame also clears IsOverLay. If the overlay flag was the only
                // failing condition, the frame stays hidden for this pass and can show again on
                // the next one.
                objPopUpScreenFrame = null;
                characterInputCDC.IsOverLay = false;
            }
        }

        /// <summary>
        /// Circumstances for popupframe display
        /// </summary>
        /// <param name="characterInputCDC"></param>
        /// <returns></returns>
        public bool CheckPopupFrameDisplay(CharacterInputCDC characterInputCDC)
        {
            // All five conditions must hold: pop-up frames are enabled, the keypad location type
            // is the pop-up screen, a pop-up screen exists, automatic location adjustment is
            // unchecked, and the part is not overlaid.
            return (ShowPopupScreenFrame() &&
                (characterInputCDC.StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.E_KPD_POPUP_SCREEN) &&
                (characterInputCDC.IsPopupScreenExist == true) && (characterInputCDC.StNumericalCharacterInputGeneralPageStruct.eAdjustLocationAutomatically == eCheckState.E_UNCHECKED) &&
                (characterInputCDC.IsOverLay == false));
        }

        /// <summary>
        /// Draws the CharacterInput Ghost Shape While Moving
        /// </summary>
        /// <param name="graphics"></param>
        public override void DrawPopUpFrameGhostShapeWhileMoving(Graphics graphics)
        {
            this.CharacterInputComponent = (PartObjectComponent)this.datacomponent;
            var characterInputCDC = (CharacterInputCDC)((PartObjectComponent)this.CharacterInputComponent).partDataCDC;

            if (CheckPopupFrameDisplay(characterInputCDC) && this.objPopUpScreenFrame != null)
            {
                // Nothing is drawn until PaintPopupFrame has created the live frame.
                this.objPopUpScreenFrame.DrawGhostShapeWhileMoving(graphics);
            }
        }

        public override Rectangle GetPopUpFrameBounds()
        {
            // An all-zero rectangle is returned whenever the frame is not shown.
            Rectangle popUpScreenFrameRectangle = new Rectangle(0, 0, 0, 0);
            this.CharacterInputComponent = (PartObjectComponent)this.datacomponent;
            var characterInputCDC = (CharacterInputCDC)((PartObjectComponent)this.CharacterInputComponent).partDataCDC;
            if (CheckPopupFrameDisplay(characterInputCDC))
            {
                // Bounds come from the CDC coordinates and pop-up size, not from the live frame's
                // own rectangles.
                popUpScreenFrameRectangle = new Rectangle((int)characterInputCDC.CoordX, (int)characterInputCDC.CoordY, characterInputCDC.PopUpScreenWidth, characterInputCDC.PopUpScreenHeight);
            }
            return popUpScreenFrameRectangle;
        }

        /// <summary>
        /// ResizeEntity
        /// </summary>
        /// <param name="endPoint">Endpoint</param>
        public override void ResizeEntity(Point endPoint)
        {
            // Unlike ProcessResize, this reloads the cached component from datacomponent before
            // use.
            this.CharacterInputComponent = (PartObjectComponent)this.datacomponent;
            var labelcdc = (PartLabelCDC)((PartObjectComponent)this.CharacterInputComponent).partDataCDC;
            ResizeEntity(endPoint, labelcdc);
        }

        /// <summary>
        /// SetSelected
        /// </summary>
        /// <param name="selected">selected</param>
        public override void SetSelected(bool selected)
        {
            // Selection reaches the pop-up frame only while it is live.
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
            // The three flag parameters are ignored and true is always passed to the base.
            base.ShowInfo(graphics,
                          objCDC,
                          deviceName,
                          true,
                          true,
                          true);
            // The serial-id rectangle is left out of printed output.
            if (!PrintSettingsCDC.Instance.IsPrint)
            {
                ShowSerialIdRect(graphics, (objCDC as CharacterInputCDC).SerialId);
            }
        }

        protected override void DrawTextForDataDisplays(PartLabelCDC partLabelCDC, Graphics graphics)
        {
            // Character-input parts use their own text layout instead of the numeric-object text
            // routine.
            DrawCharacterInputText(graphics, partLabelCDC);
        }

        /// <summary>
        /// Character Input Text drawn 
        /// </summary>
        /// <param name="graphics"> Graphics reference </param>
        /// <param name="partLabelCDC"> PartLabelCDC object </param>
        private void DrawCharacterInputText(Graphics graphics, PartLabelCDC partLabelCDC)
        {
            SolidBrush textBrush = null;
            Font textFont = null;
            float textPositionX = 0;
            float textPositionY = 0;
            string displayText = string.Empty;
            float xMagnification = 1;
            float yMagnification = 1;
            int fontIndex = 0;
            // fontInfo is a local uint copy, so the bit removals below change only the value
            // passed to the bitmap renderer.
            uint fontInfo = PartDataCDC.FontInfo;
            var charInputCDC = (CharacterInputCDC)partLabelCDC;

            // Text colour comes from the display-mode colour of the format page.
            textBrush = new SolidBrush(charInputCDC.StNumericalCharacterInputFormatPageStruct.clrDisplayMode);
            displayText = GetCharacterInputDisplayText(partLabelCDC);
            fontIndex = GetFontIndexByFontType(partLabelCDC.FontType);
            textFont = GetFont(partLabelCDC);

            // For font index 1, size index 0 clears bits 4 and 3 of the font info, while size
            // index 1 instead converts the text with ConvertToFullChar.
            if (fontIndex == 1 && partLabelCDC.FontSizeIndex == 0)
            {
                RemoveBit(4, ref fontInfo);
                RemoveBit(3, ref fontInfo);
            }
            else if (fontIndex == 1 && partLabelCDC.FontSizeIndex == 1)
            {
                displayText = ConvertToFullChar(displayText);
            }

            if (isBitMapFont(fontIndex))
            {
                GetMagnification(ref xMagnification, ref yMagnification, partLabelCDC);
                // Empty text skips bitmap rendering, including its dashed outline.
                if (!string.IsNullOrEmpty(displayText))
                {
                    DrawBitmapFontStruct textFontStruct = new DrawBitmapFontStruct()
                    {
                        textToBeDrawn = displayText,
                        fontIndex = fontIndex,
                        fontInfo = fontInfo,
                        xMagnification = xMagnification,
                        yMagnification = yMagnification,
                        textStyle = partLabelCDC.TextStyle,
                        textColor = textBrush.Color,
                        backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                        shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr
                    };

                    DrawTextImageForCharacterInput(graphics, textFontStruct, partLabelCDC, SelectionRectangle);
                }
            }
            else
            {
                try
                {
                    Rectangle actBoxRectangle = new Rectangle();
                    GetActBoxRectangle(partLabelCDC, SelectionRect, ref actBoxRectangle);

                    // The stroke-font box is one FontWidth per character and two FontWidths tall;
                    // for example, 5 characters at FontWidth 8 give a 40 by 16 box, which is then
                    // aligned inside the act box.
                    int actualWidth = (displayText.Length * partLabelCDC.FontWidth);
                    int actualHeight = partLabelCDC.FontWidth * 2;

                    UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, actualWidth, actBoxRectangle, ref textPositionX);
                    UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, actualHeight, actBoxRectangle, ref textPositionY);

                    // The unzoomed aligned position is kept for the dashed outline, while the text
                    // call below multiplies position and font width by ScaleZoom.
                    float xColor = textPositionX;
                    float yColor = textPositionY;

                    WNV3WindowsStrokeFont.DrawStrokeFontOrSevenSegmentFontText(graphics, textFont, displayText
                                                                       , Convert.ToInt32(partLabelCDC.FontWidth * DrawingSite.ScaleZoom), textBrush.Color
                                                                       , Convert.ToInt32(textPositionX * DrawingSite.ScaleZoom)
                                                                       , Convert.ToInt32(textPositionY * DrawingSite.ScaleZoom)
                                                                       , DrawingSite.AutoScrollPosition.X + DrawingSite.OverlayOffsetX
                                                                       , DrawingSite.AutoScrollPosition.Y + DrawingSite.OverlayOffsetY);

                    // The dashed text box is left out in preview mode.
                    if (!previewMode)
                    {
                        Pen pen = new Pen(Color.Black);
                        pen.DashStyle = DashStyle.Dash;
                        graphics.DrawRectangle(pen, xColor, yColor, actualWidth, actualHeight);
                    }
                }
                catch (Exception ex)
                {
                    // Layout or drawing errors are logged and swallowed, so the rest of the part
                    // still paints.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, WindLDR.Globals.Enums.ErrorType.Exception));
                }
            }
        }

        private void DrawTextImageForCharacterInput(Graphics graphics, DrawBitmapFontStruct bitmapFontParam, PartLabelCDC partLabelCDC, Rectangle SelectionRectangle)
        {
            int lineWidth = 0;
            float textPositionX = 0, textPositionY = 0, xColor = 0, yColor = 0;

            // Outline-font glyph images are used when the outline check passes, otherwise bitmap
            // glyphs from the font manager; either way the result is a list of rows of glyph
            // bitmaps.
            var outlineImgList = IsDrawOutlineFont(IsOutLineFont(partLabelCDC.FontType)) ?
                WNV4OutlineFont.Default.GetOutlineImgList((bitmapFontParam.textToBeDrawn), partLabelCDC.OutlineFontSize, bitmapFontParam.fontIndex, bitmapFontParam.textColor) :
                FontManager.WNV3FontManager.GetBitmapList(bitmapFontParam);

            int biggestSizeLine = 0;
            int biggestSizeIndex = 0;
            WindOINV3.CDC.Helper.GetLongestLineInfo(outlineImgList, bitmapFontParam.fontIndex, bitmapFontParam.xMagnification, ref biggestSizeLine, ref biggestSizeIndex);

            int textHeight = 0;
            // Block height is the row count times the tallest glyph in the longest row; for
            // example, 3 rows whose longest row's tallest glyph is 16 pixels give 48.
            textHeight = outlineImgList.Count * outlineImgList[biggestSizeLine].Select(pic => pic.Height).Max();

            for (int rowCount = 0; rowCount < outlineImgList.Count; rowCount++)
            {
                int textWidth = 0;
                // Each row's width is the sum of its glyph widths, so every row is aligned
                // horizontally on its own.
                foreach (Bitmap pic in outlineImgList[rowCount])
                {
                    textWidth += pic.Width;
                }

                Rectangle actBoxRectangle = new Rectangle();
                GetActBoxRectangle(partLabelCDC, SelectionRect, ref actBoxRectangle);
                UpdateDrawingTextXpos(partLabelCDC.TextAlignHorizontal, textWidth, actBoxRectangle, ref textPositionX);

                // Vertical alignment is computed once, from the whole block height, and later rows
                // simply stack below.
                if (rowCount == 0)
                {
                    UpdateDrawingTextYpos(partLabelCDC.TextAlignVertical, textHeight, actBoxRectangle, ref textPositionY);
                    yColor = textPositionY;
                }

                xColor = textPositionX;

                DrawTextImageByLine(graphics, outlineImgList[rowCount], textPositionX, textPositionY, ref lineWidth);
                // Each row advances by the line width reported by DrawTextImageByLine.
                textPositionY += lineWidth;

            }

            Pen pen = new Pen(Color.Black);
            pen.DashStyle = DashStyle.Dash;
            if (!previewMode)
            {
                // The dashed box starts at the last row's x and the first row's y, with the second
                // value from GetLongestLineInfo as its width.
                graphics.DrawRectangle(pen, xColor, yColor, biggestSizeIndex, textHeight);
            }
        }
    }
}

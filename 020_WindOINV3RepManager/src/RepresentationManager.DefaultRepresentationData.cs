/*
 * Draws part representations onto a Graphics surface and fills part CDC records with default image
 * IDs, end points and act-box rectangles. Drawing takes the representation's bitmap, shrinks
 * oversized images, applies the configured transparent color and adds dashed outlines for ON
 * placeholders and no-flange neutral parts. The default-data methods resolve a representation from
 * an entity type through a type code and the current part name, then derive ptEnd from its
 * bounding rect or default size. FillActBoxRectByImageType picks a reference rectangle per entity
 * and image type and passes it to CalculateActBoxByRatio, which scales it to the screen bounding
 * rect. Several methods change the shared current part name through SetPartCurrentName before a
 * lookup, and SetRenderingAttributes swaps m_PartRAC.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.CDC;

using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;

namespace WindOINV3.RepManager
{
    public partial class RepresentationManager
    {
        #region[Methods]
        /// <summary>
        /// Method to Draw the representation Info in Graphics.
        /// </summary>
        /// <param name="partLabelCDC"></param>
        /// <param name="representationToDraw"></param>
        /// <param name="g"></param>
        public void DrawRepresentation(PartLabelCDC partLabelCDC, Representation representationToDraw, Graphics g)
        {
            // The argument must be a PartImageCDC, because the as-cast yields null otherwise and
            // reading ImageType then throws. ON images are not drawn as bitmaps here; only an
            // outline of DefaultSize is painted.
            if ((partLabelCDC as PartImageCDC).ImageType == eImageType.ON)
            {
                //Highlight the part in special color of WELD.
                Pen WELDcurveCow = new Pen(System.Drawing.Color.White, 1);
                // These are three-pixel dashes and gaps. The white dashes lie over the solid black
                // rectangle drawn first, so the outline alternates white and black on any
                // background.
                float[] dashValues = { 3, 3, 3, 3 };
                WELDcurveCow.DashPattern = dashValues;

                // With no representation the pen is still created and disposed, but nothing is
                // drawn.
                if (representationToDraw != null)
                {
                    // Graphics.DrawRectangle covers Width+1 by Height+1 pixels, so this outline
                    // reaches one pixel past DefaultSize on the right and bottom.
                    Rectangle rect = new Rectangle(0, 0, representationToDraw.DefaultSize.Width, representationToDraw.DefaultSize.Height);
                    using (Pen blackPen = new Pen(Color.Black))
                        g.DrawRectangle(blackPen, rect);
                    g.DrawRectangle(WELDcurveCow, rect);
                }
                WELDcurveCow.Dispose();
            }
            else
            {
                if (representationToDraw != null)
                {
                    // The image comes from the representation for this CDC. A null result skips
                    // all drawing, including the no-flange border below.
                    Bitmap drawImage = representationToDraw.GetImageOfRepresentation(partLabelCDC);
                    if (drawImage != null)
                    {
                        //Resize the image when the drawing rect is more than the maxwidth and maxheight
                        if (representationToDraw.DefaultSize.Width > 400 ||
                            representationToDraw.DefaultSize.Height > 450)
                        {
                            // Example: a DefaultSize of 440x300 is over the 400 width limit, so
                            // GetSizeInRange returns 396x270 after one 0.9 step.
                            Size sizeResize = this.GetSizeInRange(representationToDraw.DefaultSize.Width, representationToDraw.DefaultSize.Height);
                            // The shrink ratio of DefaultSize is applied to the bitmap's own pixel
                            // size, which may differ from DefaultSize. With 396/440, a
                            // 440-pixel-wide bitmap becomes 396 wide and an 880-wide one becomes
                            // 792 wide.
                            sizeResize.Width = Convert.ToInt32((float)sizeResize.Width / (float)representationToDraw.DefaultSize.Width * drawImage.Width);
                            sizeResize.Height = Convert.ToInt32((float)sizeResize.Height / (float)representationToDraw.DefaultSize.Height * drawImage.Height);
                            //Resize the image with specified size(width, height).
                            Bitmap sourceImage = drawImage;
                            // The Bitmap(Image, Size) constructor draws a scaled copy. The source
                            // is disposed at once because only the copy is used from here on.
                            drawImage = new Bitmap(sourceImage, sizeResize);
                            sourceImage.Dispose();
                        }
                        //Define the transparent color
                        drawImage.MakeTransparent(ProjectDB.ConfigurationDataBase.Default.OItypeData.GetColorTransparent().RGBClr);
                        
                        // The image is drawn at the origin of g without scaling, so its placement
                        // rests on g's current transform.
                        g.DrawImage(drawImage, 0, 0);
                        drawImage.Dispose();
                        // Only neutral boxes and plates get the extra border, and only when their
                        // representation is marked IsNoFlange.
                        if ((partLabelCDC as PartImageCDC).EntityType == eEntityType.NEUTRALBOX ||
                            (partLabelCDC as PartImageCDC).EntityType == eEntityType.NEUTRALPLATE)
                        {
                            if (representationToDraw.IsNoFlange)
                            {
                                Pen WELDcurveCow = new Pen(System.Drawing.Color.Black, 1);
                                float[] dashValues = { 3.5f, 3.5f, 3.5f, 3.5f };
                                WELDcurveCow.DashPattern = dashValues;
                                // Subtracting one from each side keeps this one-pixel dashed
                                // border inside DefaultSize, because DrawRectangle covers Width+1
                                // by Height+1 pixels. For example, a DefaultSize of 80x40 is
                                // outlined on pixels 0..79 by 0..39.
                                g.DrawRectangle(WELDcurveCow, new Rectangle(0, 0,
                                representationToDraw.DefaultSize.Width - 1,
                                representationToDraw.DefaultSize.Height - 1));
                                WELDcurveCow.Dispose();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to get the size of the respective part.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private Size GetSizeInRange(int width, int height)
        {
            // Each pass shrinks both sides by 10% and rounds each to the nearest integer, until
            // the width is at most 400 and the height at most 450. Both sides shrink even when
            // only one is too large, and the aspect ratio is only roughly kept because each side
            // is rounded on its own. Example: 440x300 gives 396x270 after one pass; 400x500 gives
            // 360x450 after one pass, since 450 is allowed.
            while (width > 400 || height > 450)
            {
                width = Convert.ToInt32(width * 0.9f);
                height = Convert.ToInt32(height * 0.9f);
            }
            return new Size(width, height);
        }

        /// <summary>
        /// Method to draw the representation.
        /// </summary>
        /// <param name="partLabelCDC"></param>
        /// <param name="representationToDraw"></param>
        /// <param name="selectionRect"></param>
        /// <param name="g"></param>
        private void DrawRepresentationScreen(PartLabelCDC partLabelCDC, Representation representationToDraw, Rectangle selectionRect, Graphics g, bool previewMode = false)
        {
            // The same cast precondition applies here, for PartDataCDC. When the part is flagged C
            // for NotDisplayImage and EImage is Y or R, only a dashed placeholder of selectionRect
            // is drawn, or nothing at all in preview mode. The image path below is skipped in both
            // cases.
            if ((partLabelCDC as PartDataCDC).NotDisplayImage == eCheckState.C)
            {
                if (PartRAC.EImage == eImage.Y || PartRAC.EImage == eImage.R)
                {
                    if (previewMode) return;
                    Pen WELDcurveCow1 = new Pen(Color.White); WELDcurveCow1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    g.DrawRectangle(WELDcurveCow1, selectionRect);
                    WELDcurveCow1.Dispose();
                    return;
                }
            }

            if (representationToDraw != null)
            {
                selectionRect = new Rectangle(selectionRect.X, selectionRect.Y, selectionRect.Width, selectionRect.Height);
                // The screen image is built for the selection rectangle, so unlike
                // DrawRepresentation no resizing step is done here.
                Bitmap drawImage = representationToDraw.GetImageOfRepresentationForScreen(partLabelCDC, selectionRect);
                if (drawImage != null)
                {
                    // The destination is one pixel wider and taller than selectionRect. This lets
                    // the image cover the same pixels that DrawRectangle outlines for that
                    // rectangle, including its right and bottom edge.
                    Rectangle normalizedRectangle = new Rectangle(selectionRect.X, selectionRect.Y, selectionRect.Width + 1, selectionRect.Height + 1);
                    g.DrawImage(drawImage, normalizedRectangle);
                    drawImage.Dispose();
                    // Unlike DrawRepresentation, this border is white, uses the stock Dash style
                    // and is drawn on selectionRect itself. It therefore lies on the image's
                    // outermost pixel row and column.
                    if ((partLabelCDC as PartImageCDC).EntityType == eEntityType.NEUTRALBOX ||
                        (partLabelCDC as PartImageCDC).EntityType == eEntityType.NEUTRALPLATE)
                    {
                        //The image is a no-flange drawing, draw a border for it.
                        if (representationToDraw.IsNoFlange)
                        {
                            Pen WELDcurveCow1 = new Pen(System.Drawing.Color.White);
                            WELDcurveCow1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            g.DrawRectangle(WELDcurveCow1, selectionRect);
                            WELDcurveCow1.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to set the rendering attributes.
        /// </summary>
        /// <param name="imageRAC"></param>
        /// <returns></returns>
        public WindOINV3.CDC.RACCDC SetRenderingAttributes(WindOINV3.CDC.RACCDC imageRAC)
        {
            // The method returns the attributes in force before the call and installs a new RACCDC
            // built from imageRAC, so passing the returned value back in later restores the
            // earlier state. When none were set yet, a default RACCDC is returned.
            WindOINV3.CDC.RACCDC tempRac;
            //When m_partrac is not null.
            if (m_PartRAC != null)
            {
                tempRac = new WindOINV3.CDC.RACCDC(m_PartRAC);
            }
            else
            {
                //Wen m_partrac is null.
                tempRac = new CDC.RACCDC();
            }
            m_PartRAC = new RACCDC(imageRAC);
            return tempRac;
        }

        /// <summary>
        /// Method to get the entity type.
        /// </summary>
        /// <param name="entityType"></param>
        /// <returns></returns>
        private Representation GetEntityType(eEntityType entityType)
        {
            // This maps an entity type to the type code passed to GetDefaultRepresentation: 4 (the
            // standard shape the screen places them under) for the listed displays, meter and pie
            // chart, 8 for the graphic recorder, 6 for the bar graph, and 1 for all others.
            ushort partTypeForComplex = 4;

            if (entityType == eEntityType.E_MESSAGEDISPLAY ||
                entityType == eEntityType.E_MESSAGESWITCHINGDISPLAY ||
                entityType == eEntityType.E_NUMERICALDISPLAY ||
                entityType == eEntityType.E_CHARACTERINPUT ||
                entityType == eEntityType.E_NUMERICINPUT ||
                entityType == eEntityType.E_METER ||
                entityType == eEntityType.E_CALENDAR ||
                entityType == eEntityType.E_PIECHART)
            {
                partTypeForComplex = 4;
            }
            else if (entityType == eEntityType.GRAPHIC_RECORDER)
            {
                partTypeForComplex = 8;
            }
            else if (entityType == eEntityType.E_BARCHART)
            {
                partTypeForComplex = 6;
            }
            else
            {
                partTypeForComplex = 1;
            }
            // The current part name is set from the entity type before GetDefaultRepresentation,
            // and it stays set after return. Later lookups in this class that use the current part
            // name therefore use this entity.
            SetPartCurrentName(entityType);
            return GetDefaultRepresentation(partTypeForComplex);

        }

        /// <summary>
        /// Returns the ID of the default representation for the entity type, or 0 when none is
        /// found. Any exception is logged to ErrorLogHandler and also yields 0, including an
        /// OverflowException when the ID does not fit in a ushort. A failure therefore looks the
        /// same as ID 0 to the caller.
        /// </summary>
        public ushort RestRepresentationID(eEntityType entityType)
        {
            ushort returnVal = 0;
            try
            {
                Representation entity = GetEntityType(entityType);
                if (entity != null)
                {
                    returnVal = Convert.ToUInt16(entity.Id);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            return returnVal;
        }

        /// <summary>
        /// Method to fill the data in partimageCDC.
        /// </summary>
        /// <param name="partImageCDC"></param>
        public void FillDeafaultRepresentationDataInCDC(PartImageCDC partImageCDC)
        {
            // The lock on this instance serializes callers of this method, which change the shared
            // current part name through GetEntityType.
            lock (this)
            {
                Representation representation = GetEntityType(partImageCDC.EntityType);
                if (representation != null)
                {
                    // A default part starts as a flange image whose ON and OFF image IDs both
                    // point at the default representation.
                    partImageCDC.ImageType = eImageType.Flange;
                    partImageCDC.ONImageID = partImageCDC.OFFImageID = Convert.ToUInt16(representation.Id);
                    this.FillCDCColorValues(partImageCDC);
                    
                    #region[Screen Bounding Rect]
                    int screenLeft = 0, screenTop = 0, screenRigt = 0, screenBottom = 0;

                    // Complex representations report their bounding rect. Simple ones use
                    // DefaultSize with inclusive right and bottom edges.
                    if (representation.IfObjectIsComplex)
                    {
                        representation.GetBoundingRect(out screenLeft, out screenTop, out screenRigt, out screenBottom);
                    }
                    else
                    {
                        Size size = representation.DefaultSize;
                        screenLeft = screenTop = 0;
                        screenRigt = size.Width - 1;
                        screenBottom = size.Height - 1;
                    }

                    // Right and bottom are passed as width and height, so only they feed ptEnd;
                    // left and top do not shift it.
                    Rectangle screenBounding = new Rectangle(screenLeft, screenTop, screenRigt, screenBottom);

                    #endregion

                    // ptEnd is ptStart plus the inclusive extent. Example: a DefaultSize of 80x40
                    // gives right 79 and bottom 39, so ptStart (10,20) yields ptEnd (89,59).
                    partImageCDC.ptEnd = new Point(partImageCDC.ptStart.X + screenBounding.Width, partImageCDC.ptStart.Y + screenBounding.Height);
                    representation = null;
                }
            }
        }
        private void FillActBoxRect(PartImageCDC partimageCDC, Representation representation,
            ref Rectangle screenBoundingRect, ref Rectangle actBoxRect)
        {
            // Forwards the CDC's entity type, image type and image IDs. actBoxRect receives the
            // result, while screenBoundingRect is only read.
            FillActBoxRectByImageType(partimageCDC.EntityType, partimageCDC.ImageType, partimageCDC.OFFImageID, partimageCDC.ONImageID, representation,
                 ref screenBoundingRect, ref actBoxRect);
        }

        /// <summary>
        /// Sets actBoxRect, the inner box of a part scaled to screenBoundingRect, from a reference
        /// rectangle chosen by entity type and image type. The branches are tried in order, and
        /// each returns after the first match: device ON, then device or neutral plate OFF, then
        /// bar chart, then ON switches and neutral parts, then all others.
        /// </summary>
        private void FillActBoxRectByImageType(eEntityType entityType, eImageType imageType, ushort offImageID, ushort onImageID, Representation representation,
            ref Rectangle screenBoundingRect, ref Rectangle actBoxRect)
        {
            #region [Computing boundingBox of OFF Image(WINCE)]
            // offBoundingBox holds the OFF or flange image's box, with right and bottom stored as
            // width and height. It stays all zero when no case below applies.
            int offLeft = 0, offTop = 0, offRigt = 0, offBottom = 0;
            Rectangle offBoundingBox = new Rectangle(0, 0, 0, 0);
            if (entityType == eEntityType.DEVICELABEL ||
               entityType == eEntityType.DEVICELABEL_ADDRESS ||
               entityType == eEntityType.DEVICEBIT ||
               entityType == eEntityType.DEVICEREGISTER ||
               entityType == eEntityType.DEVICETIMER ||
               entityType == eEntityType.DEVICEWORD ||
               entityType != eEntityType.NEUTRALPLATE ||
               entityType == eEntityType.SWITCH_COIL ||
               entityType == eEntityType.SWITCH_SPECIAL ||
               entityType == eEntityType.SWITCH_SYSTEM ||
               entityType == eEntityType.ELECTRONIC_DIAL)
            {
                // Only flange images take the bounding rect from the representation; for other
                // image types offBoundingBox stays zero here.
                if (imageType == eImageType.Flange)
                {
                    representation.GetBoundingRect(out offLeft, out offTop, out offRigt, out offBottom);
                    offBoundingBox = new Rectangle(offLeft, offTop, offRigt, offBottom);
                }
            }
            if (entityType == eEntityType.NEUTRALPLATE)
            {
                if (imageType == eImageType.Flange)
                {
                    // For a neutral plate flange, the box is DefaultSize less one on each side;
                    // for example, 80x60 gives (0,0,79,59). It stays zero only when the first OFF
                    // shape slot exists but is null.
                    if (representation.OffShapeArray.Length == 0)
                    {
                        Size sz1 = representation.DefaultSize;
                        offBoundingBox = new Rectangle(0, 0, sz1.Width - 1, sz1.Height - 1);
                    }
                    else if (representation.OffShapeArray[0] != null)
                    {
                        Size sz2 = representation.DefaultSize;
                        offBoundingBox = new Rectangle(0, 0, sz2.Width - 1, sz2.Height - 1);
                    }
                }
            }

            #endregion

            #region[Computing boundingbox for ON/OFF part(WINCE)]
            int diffLeft = 0, diffBottom = 0, diffRight = 0, diffTop = 0;
            Rectangle iniBoundingRect = new Rectangle(0, 0, 0, 0);
            // These are fixed reference sizes for switch (80x80), window (80x40) and device
            // (80x60) parts.
            Rectangle switchBoundingRect = new Rectangle(0, 0, 80, 80);
            Rectangle winBoundingRect = new Rectangle(0, 0, 80, 40);
            Rectangle deviceBoundingRect = new Rectangle(0, 0, 80, 60);

            if (entityType == eEntityType.DEVICELABEL ||
                entityType == eEntityType.DEVICELABEL_ADDRESS ||
                entityType == eEntityType.DEVICEBIT ||
                entityType == eEntityType.DEVICEREGISTER ||
                entityType == eEntityType.DEVICETIMER ||
                entityType == eEntityType.DEVICEWORD)
            {
                if (imageType == eImageType.ON)
                {
                    Rectangle platerect = new Rectangle(0, 0, 60, 20);
                    Rectangle winrect = new Rectangle(0, 0, 60, 20);

                    if (entityType == eEntityType.DEVICELABEL ||
                        entityType == eEntityType.DEVICEBIT ||
                        entityType == eEntityType.DEVICEWORD)
                    {
                        // Label, bit and word use a 60x40 reference, while register, timer and
                        // address labels use 180x40. Because platerect equals iniBoundingRect, the
                        // act box fills the scaled screen rect. Example: a 120x80 screen rect over
                        // 60x40 gives ratios 2 and 2 and an act box of (0,0,120,80).
                        iniBoundingRect = new Rectangle(0, 0, 60, 40);
                        platerect = new Rectangle(0, 0, 60, 40);
                        winrect = new Rectangle(0, 0, 60, 40);
                    }
                    else if (entityType == eEntityType.DEVICEREGISTER ||
                          entityType == eEntityType.DEVICETIMER ||
                          entityType == eEntityType.DEVICELABEL_ADDRESS)
                    {
                        iniBoundingRect = new Rectangle(0, 0, 180, 40);
                        platerect = new Rectangle(0, 0, 180, 40);
                        winrect = new Rectangle(0, 0, 180, 40);
                    }

                    // With winrect equal to platerect these differences are all zero. They would
                    // only inset the box if the two rectangles differed.
                    diffLeft = Math.Abs(winrect.Left - platerect.Left);
                    diffTop = Math.Abs(winrect.Top - platerect.Top);
                    diffRight = Math.Abs(winrect.Right - platerect.Right);
                    diffBottom = Math.Abs(winrect.Bottom - platerect.Bottom);

                    actBoxRect = CalculateActBoxByRatio(screenBoundingRect, iniBoundingRect, platerect, diffLeft,
                    diffRight, diffTop, diffBottom);
                    return;
                }
            }
            if (entityType == eEntityType.DEVICELABEL ||
                entityType == eEntityType.DEVICELABEL_ADDRESS ||
                entityType == eEntityType.DEVICEBIT ||
                entityType == eEntityType.DEVICEREGISTER ||
                entityType == eEntityType.DEVICETIMER ||
                entityType == eEntityType.DEVICEWORD ||
                entityType == eEntityType.NEUTRALPLATE)
            {
                if (imageType == eImageType.OFF)
                {
                    Rectangle platerect = new Rectangle(0, 0, 60, 20);
                    Rectangle winrect = new Rectangle(0, 0, 60, 20);
                    // A neutral plate's OFF reference is 80x60, and device parts use 60x20.
                    // Example: a 90x30 device screen rect gives ratios of 1.5 and an act box of
                    // (0,0,90,30).
                    if (entityType == eEntityType.NEUTRALPLATE)
                    {
                        platerect = new Rectangle(0, 0, 80, 60);
                        iniBoundingRect = winrect = platerect;
                    }
                    else
                    {
                        iniBoundingRect = new Rectangle(0, 0, 60, 20);
                    }

                    diffLeft = Math.Abs(winrect.Left - platerect.Left);
                    diffTop = Math.Abs(winrect.Top - platerect.Top);
                    diffRight = Math.Abs(winrect.Right - platerect.Right);
                    diffBottom = Math.Abs(winrect.Bottom - platerect.Bottom);

                    actBoxRect = CalculateActBoxByRatio(screenBoundingRect, iniBoundingRect, platerect, diffLeft,
                    diffRight, diffTop, diffBottom);
                    return;
                }
            }

            #endregion

            if (entityType == eEntityType.E_BARCHART)
            {
                // The current part name is set to the bar chart before the OFF image lookup by
                // offImageID. The lookup result is used directly, so the ID must resolve.
                SetPartCurrentName(eEntityType.E_BARCHART);

                //screen=>offImage
                RepPartsMap
                  .GetParticularRepresentation(GetPartCurrentName(), offImageID)
                  .GetBoundingRect(out offLeft, out offTop, out offRigt, out offBottom);

                // Unlike the other branches, this converts the bounding rect to a true width and
                // height by subtracting left and top.
                iniBoundingRect = new Rectangle(offLeft, offTop, (offRigt - offLeft), (offBottom - offTop));
                //act=>offImage
                Rectangle actRect = new Rectangle(0, 0, 0, 0);
                // The act rect comes from the corners of the representation's ActualBox. Without
                // one it stays zero-sized at the origin.
                RMBox rmBox = representation.ActualBox;
                if (rmBox != null)
                {
                    actRect = new Rectangle(
                      rmBox.LeftTop.X,
                      rmBox.LeftTop.Y,
                      (rmBox.RightBottom.X - rmBox.LeftTop.X),
                      (rmBox.RightBottom.Y - rmBox.LeftTop.Y));
                }

                //Getting the left,top,rigt,bottom difference between act & iniBoundingRect for BargRaph
                Rectangle iniPvarRect = new Rectangle(0, 0, 0, 0);

                // When the ON image has a box holding P values, the gaps between that box and the
                // act rect become insets applied after scaling. Otherwise the act rect itself is
                // scaled with no insets.
                if (GetIniBoundingBoxHavingPAsVariable(entityType, onImageID, ref iniPvarRect))
                {
                    diffLeft = Math.Abs(actRect.Left - iniPvarRect.Left);
                    diffTop = Math.Abs(actRect.Top - iniPvarRect.Top);
                    diffRight = Math.Abs(actRect.Right - iniPvarRect.Right);
                    diffBottom = Math.Abs(actRect.Bottom - iniPvarRect.Bottom);
                }
                else
                    iniPvarRect = actRect;

                actBoxRect = CalculateActBoxByRatio(screenBoundingRect, iniBoundingRect, iniPvarRect, diffLeft, diffRight,
                diffTop, diffBottom);
                return;
            }
            else if ((entityType == eEntityType.SWITCH_COIL ||
                   entityType == eEntityType.SWITCH_FLAG ||
                   entityType == eEntityType.NEUTRALBOX ||
                   entityType == eEntityType.NEUTRALPLATE) && imageType == eImageType.ON)
            {
                // Switch coil and flag use 80x80, neutral box 80x40 and neutral plate 80x60. The P
                // rect equals the reference, so the diffs are zero and the act box covers the
                // scaled screen rect.
                Rectangle iniPvarRect = switchBoundingRect;
                iniBoundingRect = switchBoundingRect;
                if (entityType == eEntityType.NEUTRALBOX)
                {
                    iniPvarRect = iniBoundingRect = winBoundingRect;
                }
                else if (entityType == eEntityType.NEUTRALPLATE)
                {
                    iniPvarRect = iniBoundingRect = deviceBoundingRect;
                }
                diffLeft = Math.Abs(iniPvarRect.Left - iniBoundingRect.Left);
                diffTop = Math.Abs(iniPvarRect.Top - iniBoundingRect.Top);
                diffRight = Math.Abs(iniPvarRect.Right - iniBoundingRect.Right);
                diffBottom = Math.Abs(iniPvarRect.Bottom - iniBoundingRect.Bottom);

                actBoxRect = CalculateActBoxByRatio(screenBoundingRect, iniBoundingRect, iniPvarRect, diffLeft,
                    diffRight, diffTop, diffBottom);
                return;
            }
            else
            {
                #region [Computing act box for common cdc entities]
                //Actual-box
                Rectangle actRect = new Rectangle(0, 0, 0, 0);
                RMBox rmBox = representation.ActualBox;
                if (rmBox != null)
                {
                    actRect = new Rectangle(
                       rmBox.LeftTop.X,
                       rmBox.LeftTop.Y,
                       (rmBox.RightBottom.X - rmBox.LeftTop.X),
                       (rmBox.RightBottom.Y - rmBox.LeftTop.Y));
                }

                // For a neutral box, the gap between the OFF box's right edge and the act rect's
                // right edge is reused as both the right and bottom margin inside the screen rect.
                // Example: an OFF box of (0,0,79,39) and an act rect of (5,5,70,30) give a margin
                // of 4, so a 160x80 screen rect yields an act box of (5,5,151,71).
                if (entityType == eEntityType.NEUTRALBOX)
                {
                    int bottom = offBoundingBox.Right - actRect.Right;

                    actBoxRect = new Rectangle(actRect.X, actRect.Y, screenBoundingRect.Width - bottom - actRect.X, screenBoundingRect.Height - bottom - actRect.Y);
                }
                else if (entityType == eEntityType.MULTI_LINE_LABEL)
                {
                    // Multi-line labels scale the act rect by the screen rect over the OFF box,
                    // with no insets.
                    actBoxRect = CalculateActBoxByRatio(screenBoundingRect, offBoundingBox, actRect, 0, 0, 0, 0);
                }
                else
                {
                    //Getting the left,top,rigt,bottom difference between act & iniBoundingRect
                    Rectangle iniPVarRect = new Rectangle(0, 0, 0, 0);

                    // This uses the same P-value inset rule as the bar chart, but scales against
                    // the OFF bounding box.
                    if (GetIniBoundingBoxHavingPAsVariable(entityType, onImageID, ref iniPVarRect))
                    {
                        diffLeft = Math.Abs(actRect.Left - iniPVarRect.Left);
                        diffTop = Math.Abs(actRect.Top - iniPVarRect.Top);
                        diffRight = Math.Abs(actRect.Right - iniPVarRect.Right);
                        diffBottom = Math.Abs(actRect.Bottom - iniPVarRect.Bottom);
                    }
                    else
                        iniPVarRect = actRect;

                    actBoxRect = CalculateActBoxByRatio(screenBoundingRect, offBoundingBox, iniPVarRect, diffLeft,
                    diffRight, diffTop, diffBottom);
                }

                #endregion
            }
        }
        //Method sepcialy created to get the act rect as per the ratio of screenwidth:actwidth with
        //screenBoundingRect.
        private Rectangle CalculateActBoxByRatio(Rectangle screenBoundingRect, Rectangle iniBoundingRect,
                                         Rectangle iniPValueRect, int diffLeft, int diffRight, int diffTop, int diffBottom)
        {
            // Edges are scaled one by one. Left and top are multiplied by the ratio and then moved
            // inward by diffLeft and diffTop; right and bottom are multiplied and then moved
            // inward by diffRight and diffBottom. The diffs are screen pixels and are not scaled.
            // Example: a 120x60 screen rect, a 60x30 reference, a P rect of (10,5,40,20), and
            // diffs left 2, right 3, top 1, bottom 1 give edges 22, 11, 97 and 49, which is the
            // rectangle (22,11,75,38).
            float left = 0.0f;
            float rigt = 0.0f;
            float top = 0.0f;
            float bottom = 0.0f;

            //Calculating the width & height ratio
            float widthRatio = (float)screenBoundingRect.Width / iniBoundingRect.Width;
            // The reference rectangle needs a non-zero width and height; float division by zero
            // gives infinity or NaN rather than an exception.
            float heightRatio = (float)screenBoundingRect.Height / iniBoundingRect.Height;

            //Calculating the left,top,rigt,bottom values
            left = iniPValueRect.Left * widthRatio;
            left += diffLeft;
            top = iniPValueRect.Top * heightRatio;
            top += diffTop;

            rigt = iniPValueRect.Right * widthRatio;
            rigt -= diffRight;
            bottom = iniPValueRect.Bottom * heightRatio;
            bottom -= diffBottom;

            // Each edge is truncated toward zero before width and height are taken, so 97.9
            // becomes 97, not 98.
            return new Rectangle((int)left, (int)top, (int)rigt - (int)left, (int)bottom - (int)top);
        }

        /// <summary>
        /// The list is rebuilt. Entry 0 is a copy of the old first entry, so it keeps its colors,
        /// or a new entry when the list was empty. Selector switches and potentiometers also get a
        /// flange entry and one entry per switch.
        /// </summary>
        public void FillDeafaultRepresentationDataInCDCForGroupComponent(List<PartLabelCDC> partLabelCDCList, eEntityType entityType)
        {
            // The part name set here is also what the switch lookups below read through
            // m_CurrentPartName.
            SetPartCurrentName(entityType);

            Representation representation;

            ushort partTypeForComplex = 0;

            // The type codes are 4 for a selector switch, 6 for a potentiometer and 1 for any
            // other group type.
            if (entityType == eEntityType.E_SELECTORSWITCH)
            {
                partTypeForComplex = 4;
            }
            else if (entityType == eEntityType.E_POTENTIOMETER)
            {
                partTypeForComplex = 6;
            }
            else
            {
                partTypeForComplex = 1;
            }

            representation = GetDefaultRepresentation(partTypeForComplex);

            if (representation != null)
            {
                // The cast requires the default representation to be a ComplexRepresentation for
                // every entity type, code 1 included.
                ComplexRepresentation complexRepresentation = (ComplexRepresentation)representation;
                PartLabelCDC partLabelCDCOne;
                if (partLabelCDCList.Count > 0)
                {
                    //Create CDC of the part if the list is not empty
                    partLabelCDCOne = new PartLabelCDC(partLabelCDCList[0]);
                }
                else
                {
                    //Create CDC of the part
                    partLabelCDCOne = new PartLabelCDC();
                }

                partLabelCDCList.Clear();
                // Only the image type and entity type of entry 0 are set here; its image IDs are
                // not assigned in this method.
                partLabelCDCOne.ImageType = eImageType.Flange;
                partLabelCDCOne.EntityType = entityType;
                partLabelCDCList.Add(partLabelCDCOne);

                if (entityType == eEntityType.E_SELECTORSWITCH ||
                    entityType == eEntityType.E_POTENTIOMETER)
                {
                    PartLabelCDC partLabelCDCTwo = new PartLabelCDC();

                    partLabelCDCTwo.ImageType = eImageType.Flange;
                    // Entry 1 shows the flange of the complex part. Its ptEnd comes from the
                    // bounding rect of the whole complex representation, not the flange's.
                    partLabelCDCTwo.OFFImageID = Convert.ToUInt16(complexRepresentation.FlangeRepresentation.Id);
                    partLabelCDCTwo.ONImageID = Convert.ToUInt16(complexRepresentation.FlangeRepresentation.Id);
                    partLabelCDCTwo.EntityType = entityType;
                    this.SetPartDataCDC(representation, partLabelCDCTwo);
                    // All eight color and pattern values are copied from entry 0, so the flange
                    // entry matches the group's colors.
                    partLabelCDCTwo.OffOrFlangeBackColor = partLabelCDCOne.OffOrFlangeBackColor;
                    partLabelCDCTwo.OffOrFlangeForeColor = partLabelCDCOne.OffOrFlangeForeColor;
                    partLabelCDCTwo.OffOrFlangePattern = partLabelCDCOne.OffOrFlangePattern;
                    partLabelCDCTwo.OnOrSwitchBackColor = partLabelCDCOne.OnOrSwitchBackColor;
                    partLabelCDCTwo.OnOrSwitchForeColor = partLabelCDCOne.OnOrSwitchForeColor;
                    partLabelCDCTwo.OnOrSwitchPattern = partLabelCDCOne.OnOrSwitchPattern;
                    partLabelCDCTwo.KnobColor = partLabelCDCOne.KnobColor;
                    partLabelCDCTwo.SliderColor = partLabelCDCOne.SliderColor;
                    partLabelCDCList.Add(partLabelCDCTwo);

                    foreach (RMSwitch tempSwitch in complexRepresentation.SwitchArray)
                    {
                        partLabelCDCTwo = new PartLabelCDC();
                        partLabelCDCTwo.ImageType = eImageType.Flange;
                        // Each switch entry uses the switch's component ID for all four image IDs
                        // and is placed at the switch's top-left point in the complex image.
                        partLabelCDCTwo.OFFImageID = Convert.ToUInt16(tempSwitch.ComponentID);
                        partLabelCDCTwo.ONImageID = Convert.ToUInt16(tempSwitch.ComponentID);
                        partLabelCDCTwo.CompositeOFFImageID = Convert.ToUInt16(tempSwitch.ComponentID);
                        partLabelCDCTwo.CompositeONImageID = Convert.ToUInt16(tempSwitch.ComponentID);
                        partLabelCDCTwo.ptStart = tempSwitch.LeftTop;
                        partLabelCDCTwo.EntityType = entityType;
                        // The switch's own representation is looked up under the part name set at
                        // the start, and it gives the entry's ptEnd.
                        representation = partsMap.GetParticularRepresentation(m_CurrentPartName, partLabelCDCTwo.ONImageID);
                        this.SetPartDataCDC(representation, partLabelCDCTwo);
                        // Switches take entry 0's ON or switch colors as their OFF or flange
                        // colors. Knob and slider colors are not copied to them.
                        partLabelCDCTwo.OffOrFlangeBackColor = partLabelCDCOne.OnOrSwitchBackColor;
                        partLabelCDCTwo.OffOrFlangeForeColor = partLabelCDCOne.OnOrSwitchForeColor;
                        partLabelCDCTwo.OffOrFlangePattern = partLabelCDCOne.OnOrSwitchPattern;
                        partLabelCDCList.Add(partLabelCDCTwo);
                    }
                }
                representation = null;
            }
        }

        /// <summary>
        /// Sets partDataCDC.ptEnd to ptStart plus the representation's inclusive extent, so ptStart
        /// must already hold the placement. Complex representations use the right and bottom of
        /// their bounding rect as the extent, and simple ones use DefaultSize minus one. For
        /// example, 40x20 from ptStart (100,50) gives ptEnd (139,69).
        /// </summary>
        private void SetPartDataCDC(Representation representation, PartDataCDC partDataCDC)
        {
            int boundingBoxleft = 0, boundingBoxtop = 0, boundingBoxright = 0, boundingBoxbottom = 0;
            Rectangle boundingBox = new Rectangle(0, 0, 0, 0);
            //get the bounding rectangle

            if (representation.IfObjectIsComplex)
            {
                representation.GetBoundingRect(out boundingBoxleft, out boundingBoxtop, out boundingBoxright, out boundingBoxbottom);
            }
            else
            {
                //for simple images
                Size size = representation.DefaultSize;
                boundingBoxleft = boundingBoxtop = 0;
                boundingBoxright = size.Width - 1;
                boundingBoxbottom = size.Height - 1;
            }
            boundingBox = new Rectangle(boundingBoxleft, boundingBoxtop, boundingBoxright, boundingBoxbottom);
            partDataCDC.ptEnd = new Point(partDataCDC.ptStart.X + boundingBox.Width, partDataCDC.ptStart.Y + boundingBox.Height);
        }
        #endregion

        #region[Helper Methods]
        /// <summary>
        /// Finds the first OFF shape of the ON image that holds P values and returns its box in
        /// platerect, with a true width and height. It returns false and leaves platerect unchanged
        /// when the image is not found or no such shape exists. As a side effect it sets the
        /// current part name from entityType.
        /// </summary>
        private bool GetIniBoundingBoxHavingPAsVariable(eEntityType entityType, ushort onImageID, ref Rectangle platerect)
        {
            bool retval = true;
            Representation representation = null;

            SetPartCurrentName(entityType);
            representation = partsMap.GetParticularRepresentation(m_CurrentPartName, onImageID);

            if (representation == null)
            {
                retval = false;
            }
            if (retval)
            {
                retval = false;
                #region[Filling Representation]
                int total = 0;
                RMShape[] offShapeArray = null;

                if (representation.IfObjectIsComplex)
                {
                    // Complex parts are searched in the OFF shapes of their flange representation.
                    total = (representation as ComplexRepresentation).FlangeRepresentation.OffShapes;
                    offShapeArray = (representation as ComplexRepresentation).FlangeRepresentation.OffShapeArray;
                }
                else
                {
                    total = representation.OffShapes;
                    offShapeArray = representation.OffShapeArray;
                }

                // Only the first total slots are scanned. Null slots are skipped, and the first
                // matching shape wins.
                for (int index = 0; index < total; index++)
                {
                    if (offShapeArray[index] != null && offShapeArray[index].DoShapeContainPVals())
                    {
                        // The matching shape must be an RMBox; any other shape type makes this
                        // cast throw InvalidCastException.
                        RMBox rmbox = (RMBox)offShapeArray[index];
                        platerect = new Rectangle(rmbox.LeftTop.X,
                            rmbox.LeftTop.Y,
                            rmbox.RightBottom.X - rmbox.LeftTop.X,
                            rmbox.RightBottom.Y - rmbox.LeftTop.Y);

                        retval = true;
                        break;
                    }
                }
                #endregion
            }

            return retval;
        }

        #endregion
    }
}

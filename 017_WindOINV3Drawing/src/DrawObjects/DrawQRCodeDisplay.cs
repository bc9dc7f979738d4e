/*
 * Draws a QR code component as a square. The constructor and Paint keep the selection rectangle
 * square, and Paint also fills in a cached smallest edge and skips drawing when a layer or
 * authority check fails. It then writes the start and end points into the component data, and
 * DrawQRCodeImage renders the code with an optional centered logo. ProcessResize limits resizing
 * to the smallest edge plus both margins and relies on qrcodeDisplayComponent, which only Paint
 * and ResizeEntity set, so one of them must run first. SetCoordinateAndSize copies the rectangle
 * into the connection points, coordinates and size.
 */
using System;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Common.CDC.DataDisplayCDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.PictureManager;
using WindOINV3.FontManager;
using WindOINV3.ProjectDB;

namespace WindOINV3.Drawing.DrawObjects
{
    public class DrawQRCodeDisplay : DrawPartObject
    {
        #region Fields

        /// <summary>
        /// Component data cast from datacomponent by Paint and ResizeEntity; it is null until one
        /// of them runs.
        /// </summary>
        private PartObjectComponent qrcodeDisplayComponent;
        /// <summary>
        /// Selection rectangle grown by one unit in width and height, filled as the background by
        /// DrawQRCodeImage.
        /// </summary>
        private Rectangle selectionRectangleForDraw;
        /// <summary>
        /// Picture used for the logo; each DrawQRCodeImage call with an icon ID replaces it.
        /// </summary>
        private PictureCDC pictureCDC = new PictureCDC();

        #endregion

        #region Constructors

        public DrawQRCodeDisplay(Point from, Point to, DrawingPanel site, string ComponentTypeName) : base(from, to, site, ComponentTypeName)
        {
            // Makes the new rectangle square by growing the shorter side to the longer one, e.g.
            // 40 by 60 becomes 60 by 60, before copying it into ghostRect.
            if (SelectionRectangle.Height > SelectionRectangle.Width)
            {
                SelectionRectangle.Width = SelectionRectangle.Height;
            }
            else if (SelectionRectangle.Width > SelectionRectangle.Height)
            {
                SelectionRectangle.Height = SelectionRectangle.Width;
            }

            ghostRect = SelectionRectangle;
            SetCoordinateAndSize();
        }

        #endregion

        #region Override methods

        public override void ProcessResize(Point endpt, Point refpoint)
        {
            var qrcodeCDC = (QRCodeDisplayCDC)((ShapeComponent)qrcodeDisplayComponent).partDataCDC;
            // The minimum side is the smallest edge plus both margins plus one, e.g. edge 42 and
            // margin 4 give 51 by 51.
            Size minSize = new Size(qrcodeCDC.SmallestEdge + (qrcodeCDC.Margin * 2) + 1, qrcodeCDC.SmallestEdge + (qrcodeCDC.Margin * 2) + 1);
            ResizeRectangle(endpt, refpoint, minSize);
        }

        public override void Paint(Graphics graphics, bool isConnectionPointCorrect = true, LayerOrderFrontBack layer = LayerOrderFrontBack.FRONT_LAYER, bool isDrawingOnNMF = false)
        {
            qrcodeDisplayComponent = (PartObjectComponent)datacomponent;
            var qrcodeDisplayCDCInstance = (QRCodeDisplayCDC)((ShapeComponent)qrcodeDisplayComponent).partDataCDC;

            int smallestEdge = qrcodeDisplayCDCInstance.SmallestEdge;

            // A smallest edge of 0 means it has not been computed yet. It falls back to 42, or,
            // for literal text that stays non-empty after every backslash-at sequence is removed,
            // to the width GetQRImageSize reports for that text. The result is stored so later
            // calls skip this step.
            if (smallestEdge == 0)
            {
                smallestEdge = 42;

                if (!qrcodeDisplayCDCInstance.UseTextID && !string.IsNullOrEmpty(qrcodeDisplayCDCInstance.TextMessage.Replace("\\@", string.Empty)))
                {                    
                    smallestEdge = Helper.GetQRImageSize(qrcodeDisplayCDCInstance.TextMessage.Replace("\\@", string.Empty), qrcodeDisplayCDCInstance.EcLevel, 2, Color.Black, Color.White).Width;
                }

                qrcodeDisplayCDCInstance.SmallestEdge = smallestEdge;
            }

            // With the default message and margins on, a rectangle narrower than the edge plus
            // both margins is widened to that size and made square, and ptEnd is moved to match.
            if (qrcodeDisplayCDCInstance.TextMessage == "https://www.vendor.example/" &&
                qrcodeDisplayCDCInstance.IfUseMargin && SelectionRectangle.Width < qrcodeDisplayCDCInstance.SmallestEdge + (qrcodeDisplayCDCInstance.Margin * 2))
            {
                SelectionRectangle.Width = qrcodeDisplayCDCInstance.SmallestEdge + (qrcodeDisplayCDCInstance.Margin * 2);
                SelectionRectangle.Height = SelectionRectangle.Width;

                qrcodeDisplayCDCInstance.ptEnd = new Point(qrcodeDisplayCDCInstance.ptStart.X + SelectionRectangle.Width, qrcodeDisplayCDCInstance.ptStart.Y +SelectionRectangle.Height);
            }


            // ghostRect is resynced only when the width differs, so a difference in height alone
            // leaves it unchanged.
            if (ghostRect.Width != SelectionRectangle.Width)
            {
                ghostRect = SelectionRectangle;
            }

            SetCoordinateAndSize();

            // && binds tighter than ||, so the component is deselected and skipped in two cases:
            // it lies on the back layer while the front layer is not selected, or it is outside
            // the part library screen and the display authority check fails.
            if ((DrawingSite.DrawObject.raccdc != null && !DrawingSite.DrawObject.raccdc.IsFrontLayerSelected && ((Component)qrcodeDisplayComponent).LayerOrder ==                      
                LayerOrderFrontBack.BACK_LAYER) || !DrawingSite.IsPartLibScreenPanel && !Helper.GetDisplayAuthorityForComponant(qrcodeDisplayCDCInstance.DisplaySecurity))
            {
                IsSelected = false;
                return;
            }

            graphics.PageUnit = GraphicsUnit.Pixel;
            graphics.PageScale = DrawingSite.ScaleZoom;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            objRACCDC = DrawingSite.DrawObject.raccdc;
            DefaultFont = DrawingSite.font;
            // Writes the coordinates computed by SetCoordinateAndSize back into the component
            // data.
            qrcodeDisplayCDCInstance.ptStart = StartCoordinate;
            qrcodeDisplayCDCInstance.ptEnd = EndCoordinate;

            #region fixing square like QR code shape                       
            // Shrinks the longer side to the shorter one, the reverse of the constructor, so a
            // skewed rectangle is square before drawing.
            SelectionRectangle.Width = SelectionRectangle.Width > SelectionRectangle.Height ? SelectionRectangle.Height : SelectionRectangle.Width; // fixing Height vs Width skewed SelectionRectangle
            SelectionRectangle.Height = SelectionRectangle.Width;

            selectionRectangleForDraw = new Rectangle(SelectionRectangle.X, SelectionRectangle.Y, SelectionRectangle.Width + 1, SelectionRectangle.Height + 1);

            DrawQRCodeImage(qrcodeDisplayCDCInstance, graphics);
            #endregion

            ShowInfo(graphics, qrcodeDisplayCDCInstance, qrcodeDisplayCDCInstance.RefreshDevice, true, true, true);
        }

        /// <summary>
        /// Passes the component data to the base overload as a PartLabelCDC; the as cast yields
        /// null when the data is not one.
        /// </summary>
        public override void ResizeEntity(Point endPoint)
        {
            qrcodeDisplayComponent = (PartObjectComponent)datacomponent;
            var labelDataCDC = ((ShapeComponent)qrcodeDisplayComponent).partDataCDC as PartLabelCDC;
            ResizeEntity(endPoint, labelDataCDC);
        }

        #endregion

        public void DrawQRCodeImage(QRCodeDisplayCDC qrcodeCDC, Graphics graphics)
        {
            // Picks the text to encode. In text-ID mode with ChangeState above 0, it reads the
            // display-text group message at the 0-based index ChangeState - 1. With text ID off
            // and no channels, it uses TextMessage. Otherwise it keeps the default literal, which
            // an empty group message also leaves in place.
            string messageToQRCode = "https://www.vendor.example/";
            if (qrcodeCDC.UseTextID && qrcodeCDC.ChangeState > 0)
            {
                string messageFromMessageGroup = Helper.GlobalMessageBrowserCDC.GetMessageString(Helper.GlobalMessageBrowserCDC.DisplayTextGroupIndex, qrcodeCDC.ChangeState - 1);
                if (!string.IsNullOrEmpty(messageFromMessageGroup))
                {
                    messageToQRCode = messageFromMessageGroup;
                }
            }
            else if (!qrcodeCDC.UseTextID && qrcodeCDC.ChannelInfoStruct.Count == 0)
            {
                messageToQRCode = qrcodeCDC.TextMessage;
            }

            // The code area is the rectangle width minus both margins, e.g. 100 - 2*4 = 92.
            var imgWidth = SelectionRectangle.Width - (qrcodeCDC.Margin * 2);// The Margin of wiper (at qrcodeCDC) is decorated at drawing.
            var imgSize = Helper.GetQRImageSize(messageToQRCode, qrcodeCDC.EcLevel, 1, Color.Black, Color.White);
            // The integer zoom is how many times the unscaled code fits the area, with 2 as the
            // floor: a 25-unit code in 92 gives 3, while a 50-unit code gives 1 and so becomes 2;
            // DrawImage later stretches the image to the area.
            int zoom = imgWidth / imgSize.Width >= 2 ? imgWidth / imgSize.Width : 2;

            Bitmap logoImage = null;
            if (qrcodeCDC.IconImageID > 0)
            {
                // On the part library screen the picture comes from the part library. Otherwise it
                // is created from its stored path when it is missing and a path exists, or its
                // path and library path are refreshed from the ID, before TryGetPicture fetches
                // it.
                if (DrawingSite.IsPartLibScreenPanel)
                {
                    pictureCDC = PictureManager.PictureManager.Default.ToGetPartLibPictureCDC((int)qrcodeCDC.IconImageID);
                }
                else
                {
                    if (!PictureManager.PictureManager.Default.IsPictureExists(qrcodeCDC.IconImageID) && !string.IsNullOrEmpty(qrcodeCDC.IconImagePicPath))
                    {
                        PictureManager.PictureManager.Default.CreatePictureCDCUsingPictureNameAndPictureID(qrcodeCDC.IconImageID, qrcodeCDC.IconImagePicPath, qrcodeCDC.IconImagePicLibPath, qrcodeCDC);
                    }
                    else
                    {
                        qrcodeCDC.IconImagePicPath = PictureManager.PictureManager.Default.GetPictureNameFromPictureID((int)qrcodeCDC.IconImageID);
                        qrcodeCDC.IconImagePicLibPath = PictureManager.PictureManager.Default.GetPictureLibPathFromPictureId((int)qrcodeCDC.IconImageID);
                    }

                    PictureManager.PictureManager.Default.TryGetPicture(qrcodeCDC.IconImageID, out pictureCDC);
                }

                if (pictureCDC != null && pictureCDC.PictureID > 0)
                {
                    // Loads the file at 100 by 100, applies the configured transparent color when
                    // the picture asks for it, and scales it to the code area through
                    // GetLogoImage.
                    Bitmap organizedImage = Helper.GetBitmap(pictureCDC.PictureFilePath, 100, 100);
                    if (pictureCDC.IsTransparentColor)
                    {
                        organizedImage.MakeTransparent(ConfigurationDataBase.Default.OItypeData.GetColorTransparent().RGBClr);
                    }

                    logoImage = Helper.GetLogoImage(organizedImage, imgWidth);
                    // The loaded bitmap is disposed only when GetLogoImage returned a different
                    // one, so a returned original stays alive for drawing.
                    if (logoImage != organizedImage)
                    {
                        organizedImage.Dispose();
                    }
                }
            }

            Bitmap qrImage = (Bitmap)Helper.GenerateQRImage(messageToQRCode, qrcodeCDC.EcLevel, zoom, qrcodeCDC.OffOrFlangeForeColor, qrcodeCDC.OffOrFlangeBackColor);
            SolidBrush backgroundBrush = new SolidBrush(qrcodeCDC.OffOrFlangeBackColor);
            // The background fill covers the grown rectangle, then the code is drawn inset by the
            // margin at imgWidth + 1 square.
            graphics.FillRectangle(backgroundBrush, selectionRectangleForDraw);
            backgroundBrush.Dispose();
            graphics.DrawImage(qrImage, SelectionRectangle.X + qrcodeCDC.Margin, SelectionRectangle.Y + qrcodeCDC.Margin, imgWidth + 1, imgWidth + 1);
            qrImage.Dispose();
            if (logoImage != null)
            {
                // Centers the logo in the code area: margin 4, area 92 and logo 30 give 4 + 31 =
                // 35 from the top-left corner.
                int logoMargin = qrcodeCDC.Margin + ((imgWidth - logoImage.Width) / 2);
                graphics.DrawImage(logoImage, SelectionRectangle.X + logoMargin, SelectionRectangle.Y + logoMargin);
                logoImage.Dispose();
            }
        }

        public void SetCoordinateAndSize()
        {
            // Connection points are updated first, then start, end and size are read from the same
            // rectangle; Right and Bottom are X plus width and Y plus height.
            UpdateConnectionPointsWithSelectionRectangle();

            StartCoordinate = new Point(SelectionRectangle.X, SelectionRectangle.Y);
            EndCoordinate = new Point(SelectionRectangle.Right, SelectionRectangle.Bottom);

            Width = SelectionRectangle.Width;
            Height = SelectionRectangle.Height;
        }
    }
}

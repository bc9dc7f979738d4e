/*
 * Builds and paints one drawing screen of the editor: it turns a drag-dropped part into a draw
 * component, refreshes connection points, and renders the screen with zoom and scroll.
 * DrawingPan_Paint either copies the cached lastDrawBitmap to the panel or calls Screen_Paint.
 * Screen_Paint renders everything at scale 1 into a GDI memory bitmap, stretches the visible part
 * to the zoom, paints it and may cache it as the new lastDrawBitmap.
 * DrawOverlayScreenAndComponents supplies that content and layers overlay screens with this
 * screen's own components. Connection points, move ghosts and rubber-band or shape trails are then
 * drawn on top. While rendering, DrawSite scale, ShiftPoint and IsResetScroll are changed for the
 * duration and set back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing.Collections;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Factory;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.GlobalLibrary;
using WNVGlobalHelper = WindOINV3.GlobalLibrary.WNVGlobalHelper;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindOINV3.PictureManager;
using WindOINV4.TagManager;
using WindOINV3.Global;

namespace WindOINV3.Drawing
{
    public partial class DrawScreen : IObserver, IDrawScreen
    {
        /// <summary>
        /// common method to create drag drop component
        /// </summary>
        public IDrawComponent CreateDrawComponentofPartlistImage(Point startLocation, Point endLocation, DragDropCDC dragdropsourceCDC)
        {
            // Maps the dragged entity type to the component type string the factory uses. Any
            // entity type without a case keeps the initial value of componentType, and the factory
            // receives it unchanged.
            string componentType = string.Empty;
            switch (dragdropsourceCDC.EntityType)
            {
                case eEntityType.E_BITBUTTON:
                    componentType = "BITBUTTON";
                    break;
                case eEntityType.E_WORDBUTTON:
                    componentType = "WORDBUTTON";
                    break;
                case eEntityType.E_GOTOSCREENBUTTON:
                    componentType = "GOTOSCREENBUTTON";
                    break;
                case eEntityType.E_PILOTLAMP:
                    componentType = "PILOTLAMP";
                    break;
                case eEntityType.E_KEYBUTTON:
                    componentType = "KEYBUTTON";
                    break;
                case eEntityType.E_MULTIFUNCTION_BUTTON:
                    componentType = "MULTIBUTTON";
                    break;
                case eEntityType.E_CHARACTERINPUT:
                    componentType = "CHARACTERINPUT";
                    break;
                case eEntityType.E_KEYPAD:
                    componentType = "KEYPAD";
                    break;
                case eEntityType.E_SELECTORSWITCH:
                    componentType = "SELECTORSWITCH";
                    break;
                case eEntityType.E_MULTISTATE_LAMP:
                    componentType = "MULTISTATELAMP";
                    break;
                case eEntityType.E_NUMERICINPUT:
                    componentType = "NUMERICALINPUT";
                    break;
                case eEntityType.E_ALARMLOGDISPLAY:
                    componentType = "ALARMLOGDISPLAY";
                    break;
                case eEntityType.E_ALARMLISTDISPLAY:
                    componentType = "ALARMLISTDISPLAY";
                    break;
                case eEntityType.E_PRINTBUTTON:
                    componentType = "PRINTBUTTON";
                    break;
                case eEntityType.E_POTENTIOMETER:
                    componentType = "POTENTIOMETER";
                    break;
                case eEntityType.E_MESSAGEDISPLAY:
                    componentType = "MESSAGEDISPLAY";
                    break;
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                    componentType = "MESSAGESWITCHINGDISPLAY";
                    break;
                case eEntityType.E_NUMERICALDISPLAY:
                    componentType = "NUMERICALDISPLAY";
                    break;
                case eEntityType.E_CALENDAR:
                    componentType = "CALENDAR";
                    break;
                case eEntityType.E_BARCHART:
                    componentType = "BARCHART";
                    break;
                case eEntityType.E_LINECHART:
                    componentType = "LINECHART";
                    break;
                case eEntityType.E_PIECHART:
                    componentType = "PIECHART";
                    break;
                case eEntityType.E_METER:
                    componentType = "METER";
                    break;
                case eEntityType.E_VIDEODISPLAY:
                    componentType = "VIDEODISPLAY";
                    break;
                case eEntityType.E_DATALOGDISPLAY:
                    componentType = "DATALOGDISPLAY";
                    break;
            }

            // The factory builds the visual object from the start and end points and the shared
            // polypoints collection.
            var component = DrawFactory.GetDrawComponent(componentType, startLocation, endLocation, DrawingPanel, polypoints);
            component.SetDrawingSite(DrawingPanel);
            // AddDragComponent adds a matching data component to this screen's
            // ScreenPropertyComponent. Passing its result to SetComponent binds the new drawing to
            // that data, so the part exists in both the data model and the draw list.
            component.SetComponent(((ScreenPropertyComponent)datacomponent).AddDragComponent(dragdropsourceCDC, polypoints, startLocation, endLocation));
            // The new component joins Components, so the next paint and hit tests include it, and
            // it is also returned to the caller.
            Components.Add(component);
            return component;
        }
        /// <summary>
        /// Refreshes the connection points of every DrawShape in Components. Goto-screen buttons
        /// and commands that own a popup frame refresh that frame's points too.
        /// </summary>
        public void UpdateConnectionPointForAllShapeComponents()
        {
            for (int i = 0; i < Components.Count; i++)
            {
                DrawComponent temp = (DrawComponent)Components.List[i];
                // Components that are not DrawShape are skipped and keep their current connection
                // points.
                if (temp is DrawShape)
                {
                    ((DrawShape)temp).UpdateConnectionPoint();



                    // The casts follow the ComponentType string, so a component reporting one of
                    // these two types must be the matching Draw class, or the cast throws
                    // InvalidCastException.
                    if (temp.GetComponent().ComponentType == "GOTOSCREENBUTTON" && ((DrawGOTOScreenButton)temp).ObjPopUpScreenFrame != null)
                    {
                        ((DrawGOTOScreenButton)temp).ObjPopUpScreenFrame.UpdateConnectionPoint();
                    }
                    else if (temp.GetComponent().ComponentType == "GOTOSCREENCOMMAND" && ((DrawGOTOScreenCommand)temp).ObjPopUpScreenFrame != null)
                    {
                        ((DrawGOTOScreenCommand)temp).ObjPopUpScreenFrame.UpdateConnectionPoint();
                    }

                }
            }
        }

        /// <summary>
        /// Paint handler of the drawing panel. It reuses the cached bitmap when no new render is
        /// needed, then draws connection points and, while moving, the selection ghosts over it.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        public void DrawingPan_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The picture manager's memory counter starts from zero on every paint pass.
                PictureManager.PictureManager.Default.UsedMemory = 0;

                // && binds tighter than ||. The cache is used for a library screen when no repaint
                // was requested. For a normal screen it is used when no repaint was requested or
                // the main form is not the active window, and no object-add repaint is pending. A
                // cached bitmap must exist in both cases.
                if (IsLibScreen && !DrawingPanel.IsPaint && lastDrawBitmap != null
                    || (!DrawingPanel.IsPaint || WNVGlobalHelper.WNVHelperFunction.GetMainForm().Handle != WNVGlobalHelper.Win32.GetActiveWindow())
                    && lastDrawBitmap != null && !IsLibScreen && !IsPaintScreenForAddObj)
                {
                    e.Graphics.DrawImage(lastDrawBitmap, new Rectangle(0, 0, lastDrawBitmap.Width, lastDrawBitmap.Height), new Rectangle(0, 0, lastDrawBitmap.Width, lastDrawBitmap.Height), GraphicsUnit.Pixel);
                }
                else
                {
                    // A full render also refreshes lastDrawBitmap. Afterwards the IsPaint and
                    // IsPaintScreenForAddObj requests are cleared, so the next paint can use the
                    // cache again.
                    Screen_Paint(e, true);
                    DrawingPanel.IsPaint = false;
                    IsPaintScreenForAddObj = false;
                }

                // Connection points are drawn after the screen image on every paint, whether the
                // image was cached or newly rendered, so they always sit on top.
                DrawConnectionPoints(e.Graphics);

                //Selection Rect
                if (DrawingPanel.IsMoving)
                {
                    // IsMoving is consumed here, so the selection ghost is drawn only for the
                    // paint that follows each move request.
                    DrawSelectionRectangle(e.Graphics);
                    DrawingPanel.IsMoving = false;
                }

                // A full garbage collection runs after every paint, including paints served from
                // the cache.
                System.GC.Collect();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Renders the screen at scale 1 into an off-screen buffer, then scales the visible region
        /// to the current zoom. Example with scale 2, AutoScrollPosition (-100,-50), client 400x300
        /// and updateLastDrawBitmap true: maxPoint = (500,350) and size = (600/2+1, 400/2+1) =
        /// (301,201). The source rectangle starts at (50,25) and is 251x176, stretched to 502x352.
        /// </summary>
        public void Screen_Paint(PaintEventArgs e, bool updateLastDrawBitmap)
        {
            // Screen Paint method
            try
            {
                Point shiftPoint = new Point();

                var scale = DrawSite.ScaleZoom;
                Point autoScrollPoint = DrawSite.AutoScrollPosition;
                // With updateLastDrawBitmap the buffer covers the client area plus the
                // scrolled-off part. Otherwise it covers the grid size.
                Point maxPoint = updateLastDrawBitmap
                    ? new Point(DrawSite.ClientRectangle.Width - autoScrollPoint.X,
                        DrawSite.ClientRectangle.Height - autoScrollPoint.Y)
                    : new Point(DrawSite.GridRect.Width, DrawSite.GridRect.Height);
                // size is the unzoomed buffer size in logical pixels. The +1 absorbs truncation
                // from the division by scale.
                Size size = new Size((int)((maxPoint.X - autoScrollPoint.X) / scale + 1),
                    (int)(((maxPoint.Y - autoScrollPoint.Y) / scale) + 1));

                // Used when the scroll offset lies past the zoomed grid. The buffer then covers
                // only the client area, and shiftPoint carries the scroll so components are drawn
                // shifted into that smaller buffer.
                if (-autoScrollPoint.X > (DrawSite.GridRect.Width + 1) * DrawSite.ScaleZoom || -autoScrollPoint.Y > (DrawSite.GridRect.Height + 1) * DrawSite.ScaleZoom)
                {
                    maxPoint = new Point(DrawSite.ClientRectangle.Width,
                        DrawSite.ClientRectangle.Height);
                    size = new Size((int)((maxPoint.X) / scale + 1), (int)((maxPoint.Y / scale) + 1));
                    shiftPoint = new Point(autoScrollPoint.X, autoScrollPoint.Y);
                }
                else if (size.Width > DrawSite.ClientRectangle.Width - autoScrollPoint.X || size.Height > DrawSite.ClientRectangle.Height - autoScrollPoint.Y)
                {
                    maxPoint = new Point(DrawSite.ClientRectangle.Width - autoScrollPoint.X,
                        DrawSite.ClientRectangle.Height - autoScrollPoint.Y);
                    maxPoint.X = Math.Max((int)((DrawSite.GridRect.Width + 1) * DrawSite.ScaleZoom), maxPoint.X);
                    maxPoint.Y = Math.Max((int)((DrawSite.GridRect.Height + 1) * DrawSite.ScaleZoom), maxPoint.Y);
                    size = new Size((int)(((maxPoint.X - autoScrollPoint.X) / scale) + 1),
                        (int)(((maxPoint.Y - autoScrollPoint.Y) / scale) + 1));
                }

                // The panel DC is borrowed only to create a compatible memory DC and bitmap, and
                // is released at once so e.Graphics can draw again later.
                IntPtr g0 = e.Graphics.GetHdc();
                IntPtr m_hDC = WNVGlobalHelper.Win32.CreateCompatibleDC(g0);
                IntPtr m_hBitmap = WNVGlobalHelper.Win32.CreateCompatibleBitmap(g0, size.Width, size.Height);
                // The bitmap previously selected in the memory DC is kept in m_hOld and put back
                // before the DC and bitmap are deleted.
                IntPtr m_hOld = WNVGlobalHelper.Win32.SelectObject(m_hDC, m_hBitmap);
                e.Graphics.ReleaseHdc(g0);

                // Drawing happens at zoom 1 with the scroll reset. ShiftPoint is the scroll shift
                // in logical units. These three settings are set back after the buffer is copied.
                DrawSite.ResetScaleZoom(1);
                DrawSite.IsResetScroll = true;
                DrawSite.ShiftPoint = new Point((int)(shiftPoint.X / scale), (int)(shiftPoint.Y / scale));

                // Refreshes this screen's text colour data before any component is drawn.
                getTextColorCDC.Invoke(ref textManagerCDC);
                var g1 = Graphics.FromHdc(m_hDC);
                if (!IsLibScreen)
                {
                    // Normal screens go through the overlay renderer. The point passed is the
                    // negated logical shift, which that method turns back into a translation.
                    DrawOverlayScreenAndComponents(g1, new Point((int)(-shiftPoint.X / scale), (int)(-shiftPoint.Y / scale)));
                }
                else
                {
                    PartLib_DrawScreenComponents(g1, new Point((int)(-shiftPoint.X / scale), (int)(-shiftPoint.Y / scale)));
                    // A pending part-library save runs once after the library screen has been
                    // drawn, and the flag is then cleared.
                    if (IsNeedSavePardLib)
                    {
                        SaveCurrentPartLibrary.Invoke();
                        IsNeedSavePardLib = false;
                    }
                }
                g1.Dispose();

                // The managed back buffer is created from the GDI bitmap before the GDI handles
                // are freed below.
                Bitmap m_backBuffer = Image.FromHbitmap(m_hBitmap);
                // Target image at zoom size. The extra scale pixels on each side cover the
                // rounding of the scaled source rectangle.
                Bitmap m_screenImage = new Bitmap((int)(maxPoint.X + scale), (int)(maxPoint.Y + scale));
                Graphics g2 = Graphics.FromImage(m_screenImage);
                g2.SmoothingMode = SmoothingMode.HighSpeed;
                g2.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                g2.CompositingQuality = CompositingQuality.HighSpeed;
                g2.InterpolationMode = InterpolationMode.NearestNeighbor;
                // Nearest-neighbour stretching of the region starting at the scroll offset in
                // logical units gives the zoomed, scrolled view without smoothing.
                g2.DrawImage(m_backBuffer, new Rectangle(0, 0, (int)(maxPoint.X + scale), (int)(maxPoint.Y + scale)),
                            new Rectangle((int)((-autoScrollPoint.X + shiftPoint.X) / scale), (int)((-autoScrollPoint.Y + shiftPoint.Y) / scale),
                                            size.Width - (int)((-autoScrollPoint.X + shiftPoint.X) / scale), size.Height - (int)((-autoScrollPoint.Y + shiftPoint.Y) / scale)),
                            GraphicsUnit.Pixel);
                m_backBuffer.Dispose();
                g2.Dispose();

                // GDI order: the original bitmap is put back into the DC, then the bitmap and the
                // DC are deleted.
                WNVGlobalHelper.Win32.SelectObject(m_hDC, m_hOld);
                WNVGlobalHelper.Win32.DeleteObject(m_hBitmap);
                WNVGlobalHelper.Win32.DeleteDC(m_hDC);

                // Restores the zoom, scroll handling and shift point that were overridden for the
                // zoom-1 render.
                DrawSite.ResetScaleZoom(scale);
                DrawSite.IsResetScroll = false;
                DrawSite.ShiftPoint = new Point(0, 0);

                // Copies at least the client area, or the whole grid if that is larger.
                Size useSize = new Size(Math.Max(DrawSite.ClientRectangle.Width, DrawSite.GridRect.Width),
                    Math.Max(DrawSite.ClientRectangle.Height, DrawSite.GridRect.Height));
                e.Graphics.DrawImage(m_screenImage, new Rectangle(0, 0, useSize.Width, useSize.Height),
                    new Rectangle(0, 0, useSize.Width, useSize.Height), GraphicsUnit.Pixel);

                // When cached, the previous cached bitmap is disposed and replaced, and the new
                // image is kept rather than disposed. Otherwise the image is used only for this
                // paint.
                if (updateLastDrawBitmap)
                {
                    lastDrawBitmap?.Dispose();
                    lastDrawBitmap = m_screenImage;
                }
                else
                {
                    m_screenImage.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), null);
            }
        }

        /// <summary>
        /// Computes the extent of the drawing in zoomed pixels: at least the grid size plus one,
        /// grown to the furthest point any component reaches plus a margin. Example: grid width 800
        /// gives 801, and a LINE ending at x 900 gives 903 + 4 = 907. At zoom 1.5 that is
        /// (int)(907*1.5+0.5) = 1361.
        /// </summary>
        private Point GetDrawSiteMaxRangePoint(float zoom)
        {
            int computeWidth = DrawSite.GridRect.Width + 1;
            int computeHeight = DrawSite.GridRect.Height + 1;
            int maxX = 0;
            int maxY = 0;
            Rectangle popuprec = new Rectangle();
            // maxX and maxY are recomputed for each component. Only the running computeWidth and
            // computeHeight carry the maximum across components.
            foreach (var comp in Components.List)
            {
                if (comp.GetComponent().ComponentType == "FILL")
                {
                    FillComponent fillComp = comp.GetComponent() as FillComponent;
                    maxX = fillComp.SelectedPaintPoint.X + 2;
                    maxY = fillComp.SelectedPaintPoint.Y + 2;
                }
                else if (comp.GetComponent().ComponentType == "LINE")
                {
                    var shapeComp = comp.GetComponent() as ShapeComponent;
                    maxX = Math.Max(shapeComp.EndPoint.X, shapeComp.StartPoint.X);
                    maxY = Math.Max(shapeComp.EndPoint.Y, shapeComp.StartPoint.Y);
                    maxX += 3;
                    maxY += 3;
                }
                else
                {
                    // Other shapes use their furthest connection point. Max throws if a component
                    // has no connection points.
                    maxX = comp.ConnPoints.Max(p => p.Point.X);
                    maxY = comp.ConnPoints.Max(p => p.Point.Y);
                    // A part object's popup frame can extend past the part itself, so its bounds
                    // also count.
                    if (comp is DrawPartObject)
                    {
                        popuprec = (comp as DrawPartObject).GetPopUpFrameBounds();
                        maxX = Math.Max(maxX, popuprec.Right);
                        maxY = Math.Max(maxY, popuprec.Bottom);
                    }
                }

                maxX += 4;
                maxY += 4;
                computeWidth = maxX < computeWidth ? computeWidth : maxX;
                computeHeight = maxY < computeHeight ? computeHeight : maxY;
            }

            // Adding 0.5 before truncation rounds the zoomed size to the nearest pixel for
            // positive values.
            return new Point((int)(computeWidth * zoom + 0.5),
                (int)(computeHeight * zoom + 0.5));
        }

        /// <summary>
        /// Draws the background, this screen's components and any overlay screens into g.
        /// shiftPoint is subtracted through TranslateTransform on every drawing pass.
        /// </summary>
        private void DrawOverlayScreenAndComponents(Graphics g, Point shiftPoint)
        {
            if (((ScreenPropertyComponent)DrawSite.DrawObject.GetComponent()).OverlayScreenList.Count > 0)
            {
                DrawList<IDrawScreen> tempscreenlist = new DrawList<IDrawScreen>();
                // The screen list comes from the delScreenList delegate. When the delegate is null
                // the empty list is used, so no overlay is found.
                tempscreenlist = delScreenList != null ? delScreenList() : tempscreenlist;

                DrawList<IDrawComponent> overlaycomponents = new DrawList<IDrawComponent>();
                eDisplayScreenOrder displayscreenorder = ((ScreenPropertyComponent)DrawSite.DrawObject.GetComponent()).DispalyScreenOrder;
                List<OverlayScreens> overlayscreenlist = ((ScreenPropertyComponent)DrawSite.DrawObject.GetComponent()).OverlayScreenList;
                int sourceoverlayscreenno = -1;
                SolidBrush backgroundcolor = DrawingPanel.FillBrush;
                // Only base screens are indexed, keyed by screen number. ToDictionary throws on
                // duplicate numbers, and the exception reaches the catch in Screen_Paint.
                Dictionary<int, IDrawScreen> listscreensCapture = tempscreenlist.List.Where(item => string.Equals(item.GetComponent().Type, "Base Screen")).ToDictionary(item => item.GetComponent().Number);
                // Returns the background colour and, through the ref argument, the number of the
                // overlay screen after which this screen's own components are drawn. It stays -1
                // when they are drawn first.
                Color backgroundcolor_displayorder = GetColorAndDisplayOrderNo(displayscreenorder, ref sourceoverlayscreenno, listscreensCapture, overlayscreenlist);
                // backgroundcolor is the brush object returned by FillBrush, so setting its Color
                // changes that brush. A colour whose Name is "0" leaves it unchanged.
                if (backgroundcolor_displayorder.Name != "0")
                    backgroundcolor.Color = backgroundcolor_displayorder;

                g.TranslateTransform(-shiftPoint.X, -shiftPoint.Y);
                DrawingPanel.DrawBackGround(g, false);
                // With no source overlay number, own components are painted right after the
                // background, so every overlay draws over them.
                if (sourceoverlayscreenno == -1)
                    Components.Paint(g);
                g.ResetTransform();

                bool hasdisplayed = false;
                OverlayScreens tempoverlayscreen = new OverlayScreens();
                DrawScreen tempscreen = new DrawScreen();
                // Overlays paint in list order, so later entries cover earlier ones.
                for (int i = 0; i < overlayscreenlist.Count; i++)
                {
                    tempoverlayscreen = overlayscreenlist[i];
                    // An overlay is drawn when it is checked, or when ShowOverlay forces all
                    // overlays on.
                    if (tempoverlayscreen.IsChecked || raccdc.ShowOverlay)
                    {
                        if (listscreensCapture.ContainsKey(tempoverlayscreen.ScreenNo))
                        {
                            tempscreen = (DrawScreen)listscreensCapture[tempoverlayscreen.ScreenNo];
                            getTextColorCDC.Invoke(ref tempscreen.textManagerCDC);
                            overlaycomponents = new DrawList<IDrawComponent>();
                            // An overlay screen that has data components but no draw components
                            // yet gets them built first, and the returned screen is used from then
                            // on.
                            if (tempscreen.Components.List.Count == 0 && ((ScreenPropertyComponent)tempscreen.GetComponent()).ComponentList.Count > 0)
                            {
                                tempscreen = AddDrawComponent(tempscreen);
                            }
                            foreach (DrawComponent temp in tempscreen.Components.List)
                            {
                                DrawComponent tempobj = null;
                                if (temp is DrawPartObject)
                                {
                                    // Part objects are cloned so the overlay flags and cleared
                                    // selection do not touch the overlay screen's own objects.
                                    tempobj = (DrawPartObject)((DrawPartObject)temp).Clone();
                                    ((DrawPartObject)tempobj).IsForOverLay = true;
                                    ((DrawPartObject)tempobj).IsSelected = false;
                                    ((DrawPartObject)tempobj).IsOverlayPart = true;
                                    // A goto-screen part whose command opens a popup screen is
                                    // marked as overlay on its part data.
                                    if (tempobj.GetComponent().ComponentType == "GOTOSCREENBUTTON" || tempobj.GetComponent().ComponentType == "GOTOSCREENCOMMAND")
                                    {
                                        if (((GotoScreenButtonCDC)((ShapeComponent)((PartObjectComponent)tempobj.GetComponent()))
                                             .partDataCDC).ScreenCommand == eScreenCommand.E_OPEN_POPUP_SCREEN)
                                        {
                                            ((GotoScreenButtonCDC)((ShapeComponent)((PartObjectComponent)tempobj.GetComponent()))
                                                .partDataCDC).IsOverLay = true;
                                        }
                                    }
                                    // Numeric and character inputs whose keypad is a popup screen
                                    // are marked as overlay in the same way.
                                    if (tempobj.GetComponent().ComponentType == "NUMERICALINPUT" && ((NumericalInputCDC)((ShapeComponent)((PartObjectComponent)tempobj.GetComponent()))
                                        .partDataCDC).StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.E_KPD_POPUP_SCREEN)
                                    {
                                        ((NumericalInputCDC)((ShapeComponent)((PartObjectComponent)tempobj.GetComponent()))
                                            .partDataCDC).IsOverLay = true;
                                    }
                                    else if (tempobj.GetComponent().ComponentType == "CHARACTERINPUT" && ((CharacterInputCDC)((ShapeComponent)((PartObjectComponent)tempobj.GetComponent()))
                                        .partDataCDC).StNumericalCharacterInputFormatPageStruct.eLocationType == eKeyPadLocationType.E_KPD_POPUP_SCREEN)
                                    {
                                        ((CharacterInputCDC)((ShapeComponent)((PartObjectComponent)tempobj.GetComponent()))
                                            .partDataCDC).IsOverLay = true;
                                    }
                                }
                                else if (temp is DrawFillShape)
                                {
                                    // Fill shapes are also moved by the overlay coordinates with
                                    // Shift. They then get the same translation as every other
                                    // clone.
                                    tempobj = (DrawFillShape)((DrawFillShape)temp).Clone();
                                    tempobj.Shift(new Point(tempoverlayscreen.CoordinateX, tempoverlayscreen.CoordinateY));
                                    tempobj.IsForOverLay = true;
                                }
                                else
                                {
                                    // Other shapes are cloned with their selection cleared.
                                    tempobj = (DrawShape)((DrawShape)temp).Clone();
                                    ((DrawShape)tempobj).IsSelected = false;
                                }
                                overlaycomponents.Add(tempobj);
                                // A part clone's IsForOverLay is cleared once it is listed, so
                                // when painted it has IsForOverLay false and IsOverlayPart true.
                                if (temp is DrawPartObject)
                                {
                                    tempobj.IsForOverLay = false;
                                }
                            }
                            // The overlay screen's own DrawSite is set to zoom 1 with this
                            // render's shift, and is restored after painting.
                            if (overlaycomponents.Count > 0)
                            {
                                float drawSiteScale = tempscreen.DrawSite.ScaleZoom;
                                tempscreen.DrawSite.ResetScaleZoom(1);
                                tempscreen.DrawSite.IsResetScroll = true;
                                tempscreen.DrawSite.ShiftPoint = new Point(-shiftPoint.X, -shiftPoint.Y);
                                // The offsets are in that screen's zoomed pixels. Example:
                                // CoordinateX 100 at zoom 1.5 gives 150.
                                tempscreen.DrawSite.OverlayOffsetX = Convert.ToInt32(tempoverlayscreen.CoordinateX * drawSiteScale);
                                tempscreen.DrawSite.OverlayOffsetY = Convert.ToInt32(tempoverlayscreen.CoordinateY * drawSiteScale);
                                // Places the overlay at its screen coordinates, minus the render
                                // shift.
                                g.TranslateTransform(tempoverlayscreen.CoordinateX - shiftPoint.X, tempoverlayscreen.CoordinateY - shiftPoint.Y);
                                overlaycomponents.Paint(g);
                                g.ResetTransform();
                                tempscreen.DrawSite.ResetScaleZoom(drawSiteScale);
                                tempscreen.DrawSite.IsResetScroll = false;
                                tempscreen.DrawSite.ShiftPoint = new Point(0, 0);
                            }
                            // This screen's components are painted straight after the overlay
                            // chosen as the source, so only later overlays cover them.
                            if (sourceoverlayscreenno == tempoverlayscreen.ScreenNo)
                            {
                                g.TranslateTransform(-shiftPoint.X, -shiftPoint.Y);
                                Components.Paint(g);
                                g.ResetTransform();
                                hasdisplayed = true;
                            }
                        }
                    }
                }
                // If the chosen overlay was never drawn because it was unchecked or missing, own
                // components are painted last, over all overlays.
                if (sourceoverlayscreenno != -1 && !hasdisplayed)
                {
                    g.TranslateTransform(-shiftPoint.X, -shiftPoint.Y);
                    Components.Paint(g);
                }
            }
            else
            {
                ((DrawingPanel)DrawSite).OverlayOffsetX = 0;
                ((DrawingPanel)DrawSite).OverlayOffsetY = 0;
                // Without overlays, overlay offsets are zeroed and the plain background, popup
                // title bar and components are drawn.
                g.TranslateTransform(-shiftPoint.X, -shiftPoint.Y);
                DrawSite.DrawBackGround(g, false);
                DrawSite.DrawPopupScreenTitleBar(g);
                Components.Paint(g);
            }
        }

        /// <summary>
        /// Draws the connection points of all components straight onto the panel graphics.
        /// </summary>
        private void DrawConnectionPoints(Graphics g)
        {
            // World transform first, then page scale: a point p maps to (p + scroll/zoom) * zoom =
            // p*zoom + scroll. Example: zoom 2 and scroll -100 map x 60 to 20.
            Matrix m = new Matrix(1, 0, 0, 1, DrawSite.AutoScrollPosition.X / DrawingPanel.ScaleZoom, DrawSite.AutoScrollPosition.Y / DrawingPanel.ScaleZoom);
            g.Transform = m;
            g.PageUnit = GraphicsUnit.Pixel;
            g.PageScale = DrawingPanel.ScaleZoom;
            Components.PaintConnectionPoints(g);
        }

        /// <summary>
        /// Draws move ghosts for the selection, or popup-frame ghosts when only an entity is
        /// selected. It then draws the rubber-band rectangle and the trail of the shape being
        /// drawn.
        /// </summary>
        private void DrawSelectionRectangle(Graphics g)
        {
            Matrix m = new Matrix(1, 0, 0, 1, DrawSite.AutoScrollPosition.X / DrawingPanel.ScaleZoom, DrawSite.AutoScrollPosition.Y / DrawingPanel.ScaleZoom);
            g.Transform = m;
            g.PageUnit = GraphicsUnit.Pixel;
            g.PageScale = DrawingPanel.ScaleZoom;
            if (SelectedComponents.Count > 0)
            {
                // A fresh GhostLines list is shared by the ghost drawings and is cleared after
                // them. IfDrawGhost is true only while the last selected component draws.
                WNVGlobalHelper.WNVHelperFunction.GhostLines = new List<Point[]>();
                for (int i = 0; i < selectedComponents.List.Count; i++)
                {
                    DrawComponent temp = (DrawComponent)selectedComponents.List[i];
                    if (i == selectedComponents.List.Count - 1)
                    {
                        WNVGlobalHelper.WNVHelperFunction.IfDrawGhost = true;
                    }
                    else
                    {
                        WNVGlobalHelper.WNVHelperFunction.IfDrawGhost = false;
                    }
                    temp.DrawGhostShapeWhileMoving(g);
                    if (temp is DrawPartObject)
                    {
                        ((DrawPartObject)temp).DrawPopUpFrameGhostShapeWhileMoving(g);
                    }
                }
                WNVGlobalHelper.WNVHelperFunction.GhostLines.Clear();
                WNVGlobalHelper.WNVHelperFunction.IfDrawGhost = false;
            }
            else if (selectedEntity != null)
            {
                // With no selection but a selected entity, every part object's popup frame ghost
                // is drawn.
                foreach (DrawComponent comp in Components.List)
                {
                    if (comp is DrawPartObject)
                    {
                        ((DrawPartObject)comp).DrawPopUpFrameGhostShapeWhileMoving(g);
                    }
                }
            }
            // The rubber-band rectangle uses MultiSelectRect.
            if (Rubberbandselection)
            {
                DrawShapesUsingGDI(g, "RECTANGLE", MultiSelectRect, TrailStartPoint, TrailEndPoint, null);
            }
            if (Trailselection)
            {
                Point[] ps = null;
                switch (selectedShapeButton)
                {
                    case "POLYLINE":
                    case "POLYGON":
                        // Poly trails need at least two points. Otherwise ps stays null.
                        if (TrailPointsForPolyPoints.Count > 1)
                        {
                            ps = new Point[TrailPointsForPolyPoints.ToArray().Length];
                            int i = 0;
                            foreach (Point p in TrailPointsForPolyPoints.ToArray())
                            {
                                // Trail points are converted to panel pixels with the same zoom
                                // and scroll mapping as the matrix above: p*PageScale +
                                // AutoScrollPosition.
                                ps[i] = new Point((int)(p.X * g.PageScale + DrawingPanel.AutoScrollPosition.X), (int)(p.Y * g.PageScale + DrawingPanel.AutoScrollPosition.Y));
                                i++;
                            }
                        }
                        break;
                    case "RECTANGLE":
                    case "CIRCLE":
                        // Holding Shift squares the rectangle or circle trail on its larger side.
                        if (isShiftKeyPressed)
                        {
                            TrailRect = GetSquareRectangle(TrailRect.Width, TrailRect.Height, TrailRect.X, TrailRect.Y);
                        }
                        break;
                    case "TRIANGLE":
                    case "PENTAGON":
                    case "DIAMOND":
                    case "HEXAGON":
                    case "OCTAGON":
                        // Regular polygons use polyList points only when the trail rectangle has a
                        // positive size. Otherwise ps stays null.
                        if (TrailRect.Height > 0 && TrailRect.Width > 0 && polyList.Count > 0)
                        {
                            ps = new Point[polyList.ToArray().Length];
                            int i = 0;
                            foreach (PointF p in polyList.ToArray())
                            {
                                ps[i] = new Point((int)(p.X * g.PageScale + DrawingPanel.AutoScrollPosition.X), (int)(p.Y * g.PageScale + DrawingPanel.AutoScrollPosition.Y));
                                i++;
                            }
                        }
                        break;
                }
                // Shape buttons without a case reach the drawing call with ps null and the current
                // TrailRect.
                DrawShapesUsingGDI(g, selectedShapeButton, TrailRect, TrailStartPoint, TrailEndPoint, ps);

            }
        }

        /// <summary>
        /// Returns a square at the given origin whose side is the larger of width and height.
        /// Example: 30 by 50 gives 50 by 50. Equal sides take the width branch with the same
        /// result.
        /// </summary>
        public static Rectangle GetSquareRectangle(int width, int height, int xCoordinate, int yCoordinate)
        {
            Rectangle rect;
            if (width < height)
            {
                rect = new Rectangle(xCoordinate, yCoordinate, height, height);
            }
            else
            {
                rect = new Rectangle(xCoordinate, yCoordinate, width, width);
            }
            return rect;
        }
    }
}

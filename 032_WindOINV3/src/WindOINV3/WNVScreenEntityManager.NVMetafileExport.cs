/*
 * Builds context-menu entries for rotate/flip and cut/copy/paste/duplicate, checks whether a
 * selection holds only shapes that can go into an NV metafile (.nmf), and exports, renders and
 * imports such files. Selected components are flattened through any group components and their
 * bounding box is measured. The result is then either serialized through SerializationManager with
 * its size and origin, or copied and drawn into bitmaps for the picture manager. All drawing goes
 * through DrawNormalSizeNMF, which uses one shared off-screen screen (drawScreenForNMF) created on
 * first use, shifts each draw component by an offset while painting it and shifts it back
 * afterwards. When no Graphics is passed in, it paints through a GDI memory DC filled with the
 * configured transparent colour and then makes that colour transparent in the returned bitmap.
 */
#region namespace

using DevComponents.DotNetBar;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.Screen;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Drawing;
using WindOINV3.Drawing.DrawObjects;
using WindOINV3.Drawing.Interfaces;
using WindOINV3.GlobalLibrary;
using WindOINV3.PictureManager;
using WindOINV3.PictureManager.Handlers;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using Win32 = WindOINV3.GlobalLibrary.WNVGlobalHelper.Win32;

#endregion

namespace WindOINV3
{
    public partial class WNVScreenEntityManager
    {
        #region Methods

        /// <summary>
        /// Add rotate items to context menu
        /// </summary>
        private void AddRotateItems(ref ButtonItem menuItem, System.ComponentModel.ComponentResourceManager resources)
        {
            // The parent item is set up first; the four sub-items below all pass through the same
            // tempMenuItem variable, which SetMenuItem receives by reference before each one gets
            // its image and handler and is added.
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_DRAW_ROTATE_50");
            var tempMenuItem = new ButtonItem();
            
            //rotate right
            SetMenuItem(ref tempMenuItem, "WNV_CONTEXTMENU_DRAW_ROTATE_RIGHT_90_50");
            SetImageOfMenuItem(ref tempMenuItem, resources, "buttonItem190.Icon");
            // The anonymous delegate ignores sender and event args and passes a fixed
            // ObjectFormatType, so each sub-item maps to exactly one transform.
            tempMenuItem.Click += delegate { MenuItemFormatMotion(ObjectFormatType.RotateRight); };
            menuItem.SubItems.Add(tempMenuItem);

            SetMenuItem(ref tempMenuItem, "WNV_CONTEXTMENU_DRAW_ROTATE_LEFT_90_50");
            SetImageOfMenuItem(ref tempMenuItem, resources, "buttonItem191.Icon");
            tempMenuItem.Click += delegate { MenuItemFormatMotion(ObjectFormatType.RotateLeft); };
            menuItem.SubItems.Add(tempMenuItem);

            SetMenuItem(ref tempMenuItem, "WNV_CONTEXTMENU_DRAW_FLIP_VERTICAL_50");
            SetImageOfMenuItem(ref tempMenuItem, resources, "buttonItem192.Icon");
            tempMenuItem.Click += delegate { MenuItemFormatMotion(ObjectFormatType.VerticalFlip); };
            menuItem.SubItems.Add(tempMenuItem);

            SetMenuItem(ref tempMenuItem, "WNV_CONTEXTMENU_DRAW_FLIP_HORIZONTAL_50");
            SetImageOfMenuItem(ref tempMenuItem, resources, "buttonItem193.Icon");
            tempMenuItem.Click += delegate { MenuItemFormatMotion(ObjectFormatType.HorizontalFlip); };
            menuItem.SubItems.Add(tempMenuItem);
            // Enabled is worked out once from the active screen's selection at the moment the menu
            // is built.
            menuItem.Enabled =
                EnableDisableRotateMenuItem(WNVManager.Default.ActiveScreen.SelectedComponents.List);
        }

        /// <summary>
        /// Items go into screenMainMenu rather than into the passed item's SubItems; when
        /// isPartObject is true the first item starts a new group, which puts a separator above it.
        /// </summary>
        private void AddCutCopyPasteDuplicateItems(ref ButtonItem menuItem, System.ComponentModel.ComponentResourceManager resources, bool isPartObject)
        {
            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_CUT_50");
            if (isPartObject)
            {
                menuItem.BeginGroup = true;
            }
            SetImageOfMenuItem(ref menuItem, resources, "btnWNVCut.Icon");
            // AlternateShortCutText is only the shortcut text shown beside the caption.
            menuItem.AlternateShortCutText = "Ctrl+X";
            menuItem.Click += menu_CutEntities;
            screenMainMenu.SubItems.Add(menuItem);

            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_COPY_50");
            SetImageOfMenuItem(ref menuItem, resources, "btnWNVCopy.Icon");
            menuItem.AlternateShortCutText = "Ctrl+C";
            menuItem.Click += menuCopyEntities;
            screenMainMenu.SubItems.Add(menuItem);

            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_PASTE_50");
            // The paste icon is read from an embedded manifest resource of the executing assembly
            // instead of the component resource manager, so the resource name must match exactly;
            // a missing resource gives a null stream and the Bitmap constructor then throws.
            System.Reflection.Assembly asy = System.Reflection.Assembly.GetExecutingAssembly();
            menuItem.Image = new Bitmap(asy.GetManifestResourceStream("WINDLDR.Resources.Paste16.png"));
            // Paste availability is also checked once, when the menu is built.
            menuItem.Enabled = EnablePasteMenuitem();
            menuItem.AlternateShortCutText = "Ctrl+V";
            menuItem.Click += menu_Paste;
            screenMainMenu.SubItems.Add(menuItem);

            SetMenuItem(ref menuItem, "WNV_CONTEXTMENU_PART_DUPLICATE_50");
            SetImageOfMenuItem(ref menuItem, resources, "btnWNVDuplicate.Image");
            menuItem.AlternateShortCutText = "Ctrl+D";
            menuItem.Click += Duplicate;
        }

        /// <summary>
        /// The seed value true is what AreAllShapeComponents hands back when every check passes;
        /// the result is false for an empty selection or when any leaf fails the shape test.
        /// </summary>
        private bool EnableDisableNMFRelatedMenuItems(List<IDrawComponent> drawCompList)
        {
            bool areAllDrawComp = true;
            areAllDrawComp = AreAllShapeComponents(drawCompList, areAllDrawComp);
            return areAllDrawComp;
        }

        /// <summary>
        /// This function decide whether the given component for export are valid shapes or not.
        /// </summary>
        /// <param name="comp">The component to check.</param>
        /// <returns>Returns true if all the components are valid otherwise returns false.</returns>
        public bool IsDrawShapeWithoutPicture(IComponent comp)
        {
            // Fill and text components are accepted alongside whatever DrawObjectComponent allows;
            // the type names are compared as exact, case-sensitive strings.
            return DrawObjectComponent(comp) ||
            (comp.ComponentType == "FILL" ||
            comp.ComponentType == "TEXTCOMPONENT");
        }

        /// <summary>
        /// Check if all IComponents are object of the allowed types or not.
        /// </summary>
        /// <param name="drawCompList">Contains the list of IDrawComponent that needs to be checked.</param>
        /// <param name="areAllDrawComp">It is a bool type variable that have the evaluation result.</param>
        /// <returns>Returns true if all the components are drawobject component or false.</returns>
        private bool AreAllShapeComponents(List<IDrawComponent> drawCompList, bool areAllDrawComp)
        {
            // The running result is passed into and returned from each recursive call, so once a
            // nested group turns it false it stays false for the rest of the loop.
            if (drawCompList.Count > 0)
            {
                foreach (var comp in drawCompList)
                {
                    // The component is fetched for every entry but is only tested in the leaf
                    // branch.
                    IComponent drawCompList1Object = comp.GetComponent();
                    if (comp is DrawGroupComponent)
                    {
                        areAllDrawComp = AreAllShapeComponents(((DrawGroupComponent)comp).DrawComponentList,
                            areAllDrawComp);
                    }
                    else
                    {
                        if (!IsDrawShapeWithoutPicture(drawCompList1Object))
                        {
                            areAllDrawComp = false;
                            // The loop stops at the first leaf that fails, for example a picture
                            // component inside [Line, Picture].
                            break;
                        }
                    }
                }
            }
            else
            {
                // An empty list counts as not exportable, and this also applies to an empty nested
                // group, which makes the whole selection false.
                areAllDrawComp = false;
            }
            return areAllDrawComp;

        }

        /// <summary>
        /// Is called when Export to NVMetaFile menu item is clicked
        /// Exports the selected componets of Active Screen to NVMetafile
        /// </summary>
        private void menuItemExportToNVMetafile_Click(object sender, EventArgs e)
        {
            // Any exception from the export is written to the error log and not shown to the user.
            try
            {
                ExportToNVMetafile();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// The save dialog filter is the localized label followed by "(*.nmf)|*.nmf", and the
        /// export runs only when the dialog returns OK.
        /// </summary>
        public void ExportToNVMetafile()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();      // Create a new Save As dialog box.
            saveFileDialog.AutoUpgradeEnabled = true;
            String strFilter = XMLResourceManager.Default.GetMLString("WNV_NV_Metafiles_50") + " (*.nmf)|*.nmf";
            saveFileDialog.Filter = strFilter;          // Set filter.
            saveFileDialog.OverwritePrompt = true;     // Warn the user if the file exists.
            saveFileDialog.ValidateNames = true;

            // Show the Save As dialog box and get its return value. 
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // isNVMetaFile is passed as true on this path; the default is false.
                SaveSelectedShapeComponentsToNMFfile(saveFileDialog.FileName, true);
            }
        }

        /// <summary>
        /// Is called when CopyToPictureManager menu item is clicked
        /// </summary>
        private void menuItemCopyToPictureManager_Click(object sender, EventArgs e)
        {
            try
            {
                CopyToPictureManager();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Walks the tree depth-first and adds only the leaf draw components to shapeCompList,
        /// never the group objects themselves; it appends to the list the caller supplies, so
        /// callers pass a fresh one.
        /// </summary>
        private void GetDrawComponentsListForSelectedShapes(List<IDrawComponent> ActiveScreenDrawCompList, List<IDrawComponent> shapeCompList)
        {
            foreach (var comp in ActiveScreenDrawCompList)
            {
                IComponent drawCompList1Object = comp.GetComponent();
                if (comp is DrawGroupComponent)
                {
                    GetDrawComponentsListForSelectedShapes(((DrawGroupComponent)comp).DrawComponentList, shapeCompList);
                }
                else
                {
                    shapeCompList.Add(comp);
                }
            }

        }

        /// <summary>
        /// Flattens the selection, measures its bounds and builds a new component from each leaf
        /// through its type's constructor, so the rendering below works on those new instances
        /// rather than on the screen's own components.
        /// </summary>
        public void CopyToPictureManager()
        {
            List<IDrawComponent> shapeCompList = new List<IDrawComponent>();
            GetDrawComponentsListForSelectedShapes(WNVManager.Default.ActiveScreen.SelectedComponents.List, shapeCompList);
            int bmpXMin, bmpXMax, bmpYMin, bmpYMax;
            GetBoundingRectangleForSelectedComponents(shapeCompList, out bmpXMin, out bmpXMax, out bmpYMin, out bmpYMax);

            List<IComponent> shapeCompListInScreen = new List<IComponent>();
            // The foreach casts every leaf to DrawComponent; the more specific type checks come
            // first, and anything else is cast to ShapeComponent, which throws
            // InvalidCastException if it is not one.
            foreach (DrawComponent drawComponent in shapeCompList)
            {
                if (drawComponent.GetComponent() is FillComponent)
                {

                    shapeCompListInScreen.Add(new FillComponent((FillComponent)drawComponent.GetComponent()));
                }
                else if (drawComponent.GetComponent() is TextComponent)
                {
                    shapeCompListInScreen.Add(new TextComponent((TextComponent)drawComponent.GetComponent()));
                }
                else if (drawComponent.GetComponent() is ClosedShapeComponent)
                {
                    shapeCompListInScreen.Add(new ClosedShapeComponent((ClosedShapeComponent)drawComponent.GetComponent()));
                }
                else
                {
                    shapeCompListInScreen.Add(new ShapeComponent((ShapeComponent)drawComponent.GetComponent()));
                }
            }

            // Two bitmaps are made. nMFImage uses calculateTextArea, so it is normalized to its
            // own bounds including text areas. croppedImage is shifted by the negative minimum, so
            // a selection spanning (40,30)-(140,90) is drawn with shift (-40,-30) into a 102x62
            // bitmap.
            Bitmap nMFImage = DrawNormalSizeNMF(shapeCompListInScreen, new Point(0, 0), 0, 0, null, true);
            Bitmap croppedImage = DrawNormalSizeNMF(shapeCompListInScreen, new Point(-bmpXMin, -bmpYMin),0,0);
            // The flag is cleared before the naming dialog opens and read after it closes, so a
            // value left over from an earlier call cannot open the picture manager.
            PictureManager.PictureManager.Default.AddNMFImageToPictureMgr = false;
            ((PictureManagerDlgHandler)new PictureManagerDlgHandler(PictureManager.PictureManager.Default.PictureBrowserCDC)).InitPictureNameSettingDailog(croppedImage, true, nMFImage);
            if (PictureManager.PictureManager.Default.AddNMFImageToPictureMgr)
            {
                PictureManager.PictureManager.Default.InvokePictureManagerDlg(false);
            }
        }

        /// <summary>
        /// Static, so it reaches the shared off-screen screen through Default and creates it if
        /// needed; the Label's Graphics is only a surface that text objects paint on so their text
        /// rectangle can be measured.
        /// </summary>
        private static void GetBoundingRectangleForSelectedComponents(List<IDrawComponent> SelectedDrawComponentList,out int bmpXMin, out int bmpXMax, out int bmpYMin, out int bmpYMax,bool calculateTextArea = false)
        {
            if (Default.drawScreenForNMF == null)
            {
                ScreenPropertyComponent screenProperty = new ScreenPropertyComponent();
                Default.drawScreenForNMF = Default.CreateScreenForNMF(screenProperty);
            }
            Label l = new Label();
            Graphics g = l.CreateGraphics();

            // The extremes start inverted so the first component sets all four; an empty list
            // leaves them at int.MaxValue and int.MinValue.
            bmpXMin = int.MaxValue;
            bmpXMax = int.MinValue;
            bmpYMin = int.MaxValue;
            bmpYMax = int.MinValue;

            foreach (IDrawComponent dc in SelectedDrawComponentList)
            {
                IComponent c = dc.GetComponent();
                // Line endpoints can be in any order, so their bounds come from a GraphicsPath;
                // every other component is taken as StartPoint at top-left and EndPoint at
                // bottom-right.
                if (c.ComponentType == "LINE")
                {
                    System.Drawing.Drawing2D.GraphicsPath LinePath = new System.Drawing.Drawing2D.GraphicsPath(new Point[] { c.StartPoint, c.EndPoint }, new byte[] { 1, 1 });
                    // Despite the names, top holds the left edge (X) and left holds the top edge
                    // (Y), and the comparisons below use them that way.
                    int top = (int)LinePath.GetBounds().X; //get Left position.
                    int left = (int)LinePath.GetBounds().Y;
                    int right = (int)LinePath.GetBounds().Right; //get right position.
                    int bottom = (int)LinePath.GetBounds().Bottom;
                    LinePath.Dispose();

                    if (top < bmpXMin)
                    { bmpXMin = top; }
                    if (left < bmpYMin)
                    { bmpYMin = left; }
                    if (right > bmpXMax)
                    { bmpXMax = right; }
                    if (bottom > bmpYMax)
                    { bmpYMax = bottom; }
                }
                else
                {
                    if (c.StartPoint.X < bmpXMin)
                        bmpXMin = c.StartPoint.X;
                    if (c.StartPoint.Y < bmpYMin)
                        bmpYMin = c.StartPoint.Y;
                    if (c.EndPoint.X > bmpXMax)
                        bmpXMax = c.EndPoint.X;
                    if (c.EndPoint.Y > bmpYMax)
                        bmpYMax = c.EndPoint.Y;
                    // Text areas are measured only when asked for; when the text browser is in
                    // use, the text is first loaded from the message browser at index TextID - 1,
                    // because TextID is one-based.
                    if ((dc is DrawDrawingText) && (calculateTextArea == true))
                    {
                        TextComponent textC = (TextComponent)dc.GetComponent();
                        if (textC.TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                        { textC.TextCDC.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)(textC.TextCDC.TextID - 1)); }
                        if (textC.TextCDC.UseTextArea == eCheckState.E_CHECKED)
                        {
                            // Painting lets the text object compute AllTextRectangle, which then
                            // widens the box; for example, StartPoint (10,10), EndPoint (60,30)
                            // and a text rectangle (5,8,80,25) give the bounds 5,8 to 85,33.
                            dc.Paint(g, true, LayerOrderFrontBack.FRONT_LAYER, false);
                            Rectangle allTextRect = ((DrawDrawingText)dc).AllTextRectangle;
                            bmpXMin = Math.Min(bmpXMin, allTextRect.X);
                            bmpYMin = Math.Min(bmpYMin, allTextRect.Y);
                            bmpXMax = Math.Max(bmpXMax, allTextRect.Right);
                            bmpYMax = Math.Max(bmpYMax, allTextRect.Bottom);
                        }
                    }
                }
            }
            g.Dispose();
            l.Dispose();
        }


        /// <summary>
        /// This function create a data file that contain all the selected entities of the graphics screen.
        /// </summary>
        void SaveSelectedShapeComponentsToNMFfile(string filePathNMF,bool isNVMetaFile = false)
        {
            // Unlike CopyToPictureManager, this serializes the screen's own component objects and
            // does not build copies; any exception is logged rather than passed on.
            try
            {
                List<IDrawComponent> shapeCompList = new List<IDrawComponent>();
                GetDrawComponentsListForSelectedShapes(WNVManager.Default.ActiveScreen.SelectedComponents.List, shapeCompList);
                int bmpXMin, bmpXMax, bmpYMin, bmpYMax;
                GetBoundingRectangleForSelectedComponents(shapeCompList, out bmpXMin, out bmpXMax, out bmpYMin, out bmpYMax);

                List<IComponent> shapeCompListInScreen = new List<IComponent>();
                foreach (IDrawComponent drawComp in shapeCompList)
                {
                    shapeCompListInScreen.Add(drawComp.GetComponent());
                }

                // The size passed is the width and height of the box and the origin is its
                // top-left; for example, bounds 40..140 by 30..90 save as 100x60 at (40,30).
                SerializationManager.Default.SaveNMFDataFile(shapeCompListInScreen, filePathNMF, bmpXMax - bmpXMin, bmpYMax - bmpYMin, new Point(bmpXMin, bmpYMin),isNVMetaFile);
            }
            catch (Exception ex)
            {
              ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// Failures are thrown to the caller rather than logged. The version flag is checked before
        /// the null result, so an outdated file reports the version message even if no components
        /// came back. The drawing is done at its natural size with no shift.
        /// </summary>
        Bitmap GetBitmapFromNMFfile(string filePathNMF,bool calculateTextArea = false)
        {
            List<IComponent> shapeCompList;
            shapeCompList = SerializationManager.Default.ReadNMFDataFile(filePathNMF, true, false);
            if (SerializationManager.Default.NMFFileVersionInvalid)
            {
                throw new Exception("WNV_VERSION_INVALID_NMF");
            }
            if (shapeCompList == null)
            {
                throw new Exception("WNV_VERSION_INVALID_FILE_50");
            }
            return DrawNormalSizeNMF(shapeCompList, new Point(0, 0),0,0,null,calculateTextArea);
        }

        /// <summary>
        /// Returns a placeholder picture when the file yields no components, and returns null after
        /// logging when an exception occurs.
        /// </summary>
        Bitmap GetBitmapFromNMFForDrawingOnPictureManager(string filePathNMF, int newWidth, int newHeight)
        {
            Bitmap bmp = null;
            try
            {
                List<IComponent> shapeCompList;
                shapeCompList = SerializationManager.Default.ReadNMFDataFile(filePathNMF, false, false);
                if (shapeCompList == null)
                {
                    long fileSize = 0;
                    bmp = Helper.ProcessInvalidPicture(out fileSize);
                }
                else
                {
                    // Because calculateTextArea is true here, DrawNormalSizeNMF takes the bitmap
                    // size from the content bounds instead of newWidth and newHeight.
                    bmp = DrawNormalSizeNMF(shapeCompList, new Point(0, 0), newWidth, newHeight, null, true);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
            return bmp;
        }

        /// <summary>
        /// NMF file is opened to fetch the drawcomponnetlist of selected shape when using drawing on screen
        /// </summary>
        public void DrawNMFOnScreen(string filePath, Graphics g, int newWidth, int newHeight, Rectangle drawRectangle, Rectangle gridRect, bool isPartLib = false)
        {
            // Paints straight onto the caller's Graphics at drawRectangle's top-left; an
            // unreadable file is drawn as the placeholder scaled into drawRectangle.
            try
            {
                List<IComponent> compList;
                compList = SerializationManager.Default.ReadNMFDataFile(filePath, false, isPartLib);
                if (compList == null)
                {
                    long size = 0;
                    Bitmap invalidBmp = Helper.ProcessInvalidPicture(out size);
                    g.DrawImage(invalidBmp, drawRectangle);
                    invalidBmp.Dispose();
                }
                else
                {
                    // The painting goes to g, so the returned bitmap is blank and is disposed
                    // right away.
                    DrawNormalSizeNMF(compList, new Point(drawRectangle.X, drawRectangle.Y), newWidth, newHeight, g,false, gridRect, isPartLib).Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }
        }

        /// <summary>
        /// This function draws the image read from Data file.
        /// </summary>
        Bitmap DrawNormalSizeNMF(List<IComponent> componentList, Point shiftPoint,int newWidth = 0,int newHeight = 0, Graphics g = null,bool calculateTextArea = false,Rectangle gridRect = new Rectangle(),bool isPartLib = false)
        {
            // Captured before g may be replaced by the memory-DC Graphics below, so the cleanup at
            // the end depends only on what the caller passed in.
            bool isDrawnOnScreen = g != null;
            if (drawScreenForNMF == null)
            {
                ScreenPropertyComponent screenProperty = new ScreenPropertyComponent();
                drawScreenForNMF = CreateScreenForNMF(screenProperty);
            }
            // The shared screen keeps state between calls, so the part-library flag and raccdc are
            // set again each time before the draw components are built.
            drawScreenForNMF.DrawSite.IsPartLibScreenPanel = isPartLib;
            List<IDrawComponent> drawComponentList = new List<IDrawComponent>();
            drawScreenForNMF.raccdc = WNVManager.Default.MainRACCDC;
            drawScreenForNMF.CreateDrawComponentsFromComponents(componentList,drawComponentList);

            int bmpXMin, bmpXMax, bmpYMin, bmpYMax;
            GetBoundingRectangleForSelectedComponents(drawComponentList, out bmpXMin, out bmpXMax, out bmpYMin, out bmpYMax,calculateTextArea);
            // With text areas on, the content is moved to the origin. For example, min (20,15) and
            // max (120,75) with shift (0,0) become shift (-20,-15) and max (100,60), which gives a
            // 102x62 bitmap.
            if (calculateTextArea)
            {
                if (bmpXMin != 0 || bmpYMin != 0)
                {
                    shiftPoint.X -= bmpXMin;
                    shiftPoint.Y -= bmpYMin;
                    bmpXMax -= bmpXMin;
                    bmpYMax -= bmpYMin;
                    bmpXMin = bmpYMin = 0;
                }
            }
            // Scaling happens only when an explicit size is given and text areas are off: each
            // component's state is set against the content box, and it is then resized from the
            // box origin to newWidth by newHeight.
            if(calculateTextArea == false && newWidth != 0 && newHeight != 0)     
            {
                foreach(DrawComponent drawCom in drawComponentList)
                {
                    drawCom.IsShowNameInPartLibScreen = false;
                    ((Data.DataObjects.Component)drawCom.GetComponent()).ChangeState(new Point(bmpXMin, bmpYMin), new Point(bmpXMax, bmpYMax));
                    drawCom.ResizeEntityForGroup(new Point(bmpXMin, bmpYMin), new Point(newWidth, newHeight), true);
                }
            }
            
            // A zero size, or text-area mode, falls back to the box size; otherwise the requested
            // size is used.
            newWidth = newWidth == 0 || (calculateTextArea == true) ? bmpXMax - bmpXMin : newWidth;
            newHeight = newHeight == 0 || (calculateTextArea == true) ? bmpYMax - bmpYMin : newHeight;

            // Two extra pixels are added in each dimension beyond the computed size.
            Bitmap bmp = new Bitmap(newWidth + 2, newHeight + 2);
            // The caller's grid rectangle is used only when both its width and height are
            // non-zero; otherwise the grid covers the whole bitmap.
            if (gridRect.Width != 0 && gridRect.Height != 0)
            {
                drawScreenForNMF.DrawSite.GridRect = gridRect;
            }
            else
            {
                drawScreenForNMF.DrawSite.GridRect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            }
            #region For Transparent background

            Graphics tempGraphics = null;

            IntPtr hdc = IntPtr.Zero;
            IntPtr MemhDC = IntPtr.Zero;
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr hOld = IntPtr.Zero;
            // Off-screen path: a memory DC compatible with the bitmap's HDC is created with its
            // own compatible bitmap, and drawing goes through it. It is first filled with the
            // configured transparent colour so that untouched pixels can be made transparent at
            // the end.
            if (g == null)
            {
                tempGraphics = Graphics.FromImage(bmp);
                hdc = tempGraphics.GetHdc();
                MemhDC = Win32.CreateCompatibleDC(hdc);
                hBitmap = Win32.CreateCompatibleBitmap(hdc, bmp.Width, bmp.Height);
                hOld = Win32.SelectObject(MemhDC, hBitmap);
                g = Graphics.FromHdc(MemhDC);
                using (Pen p = new Pen(ConfigurationDataBase.Default.OItypeData.GetColorTransparent().RGBClr))
                {
                    g.FillRectangle(p.Brush, 0, 0, bmp.Width, bmp.Height);
                }
            }
            #endregion
            // Each component is shifted by shiftPoint only while it is painted and then shifted
            // back, so after the call the draw components keep their original coordinates. Lines
            // move their From and To points, fills use Shift, and the rest shift their selection
            // rectangle.
            foreach (DrawComponent drawComp in drawComponentList)
            {
                if (drawComp.GetComponent().ComponentType == "LINE")
                {
                    // For line shift and paint on screen.
                    drawComp.FromPoint.PointX = drawComp.FromPoint.PointX + shiftPoint.X;
                    drawComp.FromPoint.PointY = drawComp.FromPoint.PointY + shiftPoint.Y;
                    drawComp.ToPoint.PointX = drawComp.ToPoint.PointX + shiftPoint.X;
                    drawComp.ToPoint.PointY = drawComp.ToPoint.PointY + shiftPoint.Y;
                    drawComp.Paint(g, true, LayerOrderFrontBack.FRONT_LAYER, true);
                    drawComp.FromPoint.PointX = drawComp.FromPoint.PointX - shiftPoint.X;
                    drawComp.FromPoint.PointY = drawComp.FromPoint.PointY - shiftPoint.Y;
                    drawComp.ToPoint.PointX = drawComp.ToPoint.PointX - shiftPoint.X;
                    drawComp.ToPoint.PointY = drawComp.ToPoint.PointY - shiftPoint.Y;
                    
                    

                }
                else if (drawComp.GetComponent().ComponentType == "FILL")
                {
                    #region Shift for fill
                    drawComp.Shift(shiftPoint);
                    // Fills get the whole component list when painted, not only themselves.
                    drawComp.PaintForNMF(g, drawComponentList, true);
                    drawComp.Shift(new Point(-shiftPoint.X, -shiftPoint.Y));
                    #endregion
                }
                else
                {
                    // shift selection rect since cdc takes it from drawcomponent
                    ((DrawShape)drawComp).ShiftSelectionRect(shiftPoint.X, shiftPoint.Y, 0, 0);
                    if (drawComp is DrawDrawingText)
                    {
                        TextComponent textComponent = drawComp.GetComponent() as TextComponent;
                        // Text-browser text is refreshed from the message browser, using the
                        // one-based TextID, before the text is painted.
                        if (textComponent != null && textComponent.TextCDC.UseTextBrowser == eCheckState.E_CHECKED)
                        { textComponent.TextCDC.Text = WNVManager.Default.MessageBrowserCDC.GetMessageString(WNVManager.Default.MessageBrowserCDC.DisplayTextGroupIndex, (int)(textComponent.TextCDC.TextID - 1));}
                    }
                    drawComp.Paint(g, true, LayerOrderFrontBack.FRONT_LAYER, true);
                    ((DrawShape)drawComp).ShiftSelectionRect(-shiftPoint.X, -shiftPoint.Y, 0, 0);
                }
            }
            // Cleanup runs only when this method created its own drawing surface.
            if (!isDrawnOnScreen)
            {
                #region finish transparent background
                if (tempGraphics != null)
                {
                    // The memory DC's contents are copied into the bitmap before its HDC is
                    // released. The original object is selected back before DeleteObject, because
                    // GDI should not delete a bitmap that is still selected into a DC.
                    Win32.BitBlt(hdc, 0, 0, bmp.Width, bmp.Height, MemhDC, 0, 0, Win32.TernaryRasterOperations.SRCCOPY);
                    tempGraphics.ReleaseHdc(hdc);
                    tempGraphics.Dispose();

                    // restore the original object in the DC
                    Win32.SelectObject(MemhDC, hOld);
                    // delete the bitmap we created
                    Win32.DeleteObject(hBitmap);

                    // delete the compatible DC
                    Win32.DeleteDC(MemhDC);
                }
                g.Dispose();
                // Every pixel still in the transparent key colour becomes transparent, which
                // leaves only the painted shapes visible.
                bmp.MakeTransparent(ConfigurationDataBase.Default.OItypeData.GetColorTransparent().RGBClr);
                #endregion
            }
            // The caller owns the returned bitmap and must dispose it.
            return bmp;
        }

        /// <summary>
        /// Passes the three paths straight to SerializationManager.SaveImportedNMFToLIB.
        /// </summary>
        void SaveImportedNMFToPictureManger(string filePathNMF, string LibPath, string FolderNameEmpty)
        {
            SerializationManager.Default.SaveImportedNMFToLIB(filePathNMF,LibPath, FolderNameEmpty);
        }


        /// <summary>
        /// This function is called when user clicks on the GraphicsPanel, it open a file and add all the entity to the screen
        /// </summary>
        public void ImportNVMetaFile()
        {
            // Only one file can be chosen; if the dialog is cancelled nothing is imported, and
            // otherwise the chosen file goes to ImportNMFFileAndAddComponentsToScreen.
            System.Windows.Forms.OpenFileDialog dlg = new OpenFileDialog();
            dlg.AutoUpgradeEnabled = true;
            String strFilter = XMLResourceManager.Default.GetMLString("WNV_NV3_Metafiles_50") + " (*.nmf)|*.nmf";
            dlg.Filter = strFilter;
            dlg.Multiselect = false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ImportNMFFileAndAddComponentsToScreen(dlg.FileName);
            }
        }
        #endregion
    }
}

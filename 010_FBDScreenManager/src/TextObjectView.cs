/*
 * Paints the circuit diagram's text objects and lets the user select, resize and move them with
 * the mouse. Each paint through DrawTextObjectRectangle refreshes every object's TextObjectRect
 * from its location and size, draws its text and assigns its page ScreenID. For selected objects
 * in edit mode it also draws a border with resize thumbs and rebuilds the selected list.
 * IsTextOjectRectangleSelected handles a click, GetSelectedThumb records the thumb of
 * SelectedTextObject under the mouse, and RedrawTextObjectRectangle applies a drag step to every
 * selected object according to that thumb. Mouse hit tests use the rectangles stored by the last
 * paint.
 */
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using Globals.FBD;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace FBDScreenManager
{
    /// <summary>
    /// TextObjectView
    /// </summary>
    [Serializable]
    public class TextObjectView : DrawingView, ITextObjectView
    {
        /// <summary>
        /// Objects currently selected. DrawTextObjectRectangle replaces it with a new list on every
        /// paint, and click handling adds and removes entries between paints.
        /// </summary>
        private List<ITextObject> selectedObjectList = new List<ITextObject>();

        /// <summary>
        /// Selected Text Object List
        /// </summary>
        public List<ITextObject> SelectedtextObjectList
        {
            // Returns the live list, which a later paint replaces with a new instance, so a
            // reference kept across a paint no longer tracks the selection.
            get
            {
                return this.selectedObjectList;
            }
        }

        /// <summary>
        /// is Text Object selected
        /// </summary>
        public bool IsTextObjectSelected
        {
            get
            {
                return this.isTextObjectSelected;
            }
            set
            {
                this.isTextObjectSelected = value;
            }
        }

        /// <summary>
        /// Side length in pixels of each square resize thumb; CreateRectSizableThumbs centres the
        /// square on a point by offsetting it by rectSize / 2, which is 3 for a size of 7.
        /// </summary>
        private int rectSize = 7;
        
        /// <summary>
        /// Selected Text Object
        /// </summary>
        public ITextObject SelectedTextObject
        {
            get
            {
                return this.selectedTextObject;
            }
            set
            {
                this.selectedTextObject = value;
            }
        }

        /// <summary>
        /// used mouse cursor list
        /// </summary>
        public List<Cursor> UsedCursorList
        {
            get
            {
                return this.mouseCursorList;
            }
        }

        /// <summary>
        /// Selected sizable rectangle thumbs point
        /// </summary>
        public SizableRectThumbs SelectedRectThumbs
        {
            get
            {
                return this.selectedThumb;
            }
            set
            {
                this.selectedThumb = value;
            }
        }

        /// <summary>
        /// Source of the text objects that are painted, hit-tested and resized; SetScreenID also
        /// looks up the object being assigned a page in it.
        /// </summary>
        private ICircuitDiagram circuitDiagram;
        private ISymbolTable symbolTable;
        private Rectangle selectedTextObjectRectangle;
        /// <summary>
        /// True when the last click in IsTextOjectRectangleSelected landed inside any text object's
        /// rectangle, selected or not.
        /// </summary>
        protected bool isTextObjectSelected;
        /// <summary>
        /// Object whose thumbs are hit-tested; each paint sets it to the last selected object met
        /// in diagram order, and it keeps its previous value when nothing is selected.
        /// </summary>
        private ITextObject selectedTextObject;
        /// <summary>
        /// After construction it holds the five cursors GetCursor can return; click handling tests
        /// membership in it.
        /// </summary>
        private List<System.Windows.Forms.Cursor> mouseCursorList = new List<System.Windows.Forms.Cursor>();
        /// <summary>
        /// Thumb recorded by the last hit test in GetSelectedThumb; RedrawTextObjectRectangle reads
        /// it to decide which edges a drag moves, and None means the whole rectangle moves.
        /// </summary>
        private SizableRectThumbs selectedThumb = SizableRectThumbs.None;
        /// <summary>
        /// Page grid keyed by page index in row-major order, rebuilt by GetScreenRectangleInfo from
        /// the current page settings.
        /// </summary>
        private Dictionary<int, Rectangle> availableScreensInfo = new Dictionary<int, Rectangle>();

        /// <summary>
        /// Text object View
        /// </summary>
        /// <param name="circuitDiagram"></param>
        /// <param name="symTab"></param>
        public TextObjectView(ICircuitDiagram circuitDiagram, ISymbolTable symTab)
        {
            this.circuitDiagram = circuitDiagram;

            this.symbolTable = symTab;

            this.mouseCursorList = new List<System.Windows.Forms.Cursor>()
            {
               System.Windows.Forms.Cursors.SizeNWSE,
               System.Windows.Forms.Cursors.SizeWE,
               System.Windows.Forms.Cursors.SizeNESW,
               System.Windows.Forms.Cursors.SizeNS,
               System.Windows.Forms.Cursors.Arrow,
            };
            // Builds the page grid up front; SetScreenID rebuilds it again before every lookup.
            this.GetScreenRectangleInfo();
        }

        /// <summary>
        /// draw text object
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="currentPosition"></param>
        /// <param name="text"></param>
        /// <param name="rectTextObject"></param>
        private void DrawTextObject(Graphics graphics, Point currentPosition, string text, Rectangle rectTextObject)
        {
            Font drawFont = FBDGraphicsSettings.Settings.FBDFont;
            StringFormat drawFormat = FBDGraphicsSettings.Settings.GetStringFormat();
            // A scaled copy of the shared font is made so the text grows with the ladder zoom
            // factor, for example size 10 at zoom 1.5 becomes 15; only this copy is disposed at
            // the end, not the shared settings font.
            drawFont = new Font(drawFont.FontFamily, drawFont.Size * WindLDROptionsData.LadderPreferences.ZoomFactor, drawFont.Unit);

            // Text is laid out from the top-left corner of the object's rectangle, wrapped and
            // clipped to that rectangle.
            drawFormat.FormatFlags = StringFormatFlags.FitBlackBox;
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.LineAlignment = StringAlignment.Near;
            graphics.DrawString(text, drawFont, System.Drawing.Brushes.Black, rectTextObject, drawFormat);
            drawFont.Dispose();
        }

        /// <summary>
        /// draw Text Object Rectangle
        /// </summary>
        /// <param name="currentPosition"></param>
        /// <param name="gs"></param>
        /// <param name="canShowSelected"></param>
        public void DrawTextObjectRectangle(Point currentPosition, Graphics gs, params bool[] canShowSelected)
        {
            Rectangle rectTextObject = new Rectangle();
            // The selection list is rebuilt from scratch on each paint from the objects'
            // IsTextSelected flags, so those flags are the lasting record of selection.
            this.selectedObjectList = new List<ITextObject>();

            foreach (var textObject in this.circuitDiagram.TextObjectElements)
            {
                // The stored rectangle is refreshed from Location, Width and Height so later hit
                // tests and drags start from the current geometry.
                rectTextObject = new Rectangle(textObject.Location.X, textObject.Location.Y, textObject.Width, textObject.Height);
                textObject.TextObjectRect = rectTextObject;
                textObject.TextLength = textObject.Text.Length;

                DrawTextObject(gs, textObject.Location, textObject.Text, rectTextObject);

                // Runs for every object on every paint, so the page assignment follows the object
                // as it is moved.
                this.SetScreenID(textObject);

                // Border and thumbs appear only in edit mode; outside it a selected object is
                // drawn like an unselected one and is not added to the selection list.
                if (textObject.IsTextSelected && (FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.Edit))
                {
                    System.Windows.Forms.ControlPaint.DrawBorder(gs, rectTextObject, Color.Black, ButtonBorderStyle.Solid);

                    // One thumb per enum value; a value without a position in DrawRectThumbs, such
                    // as None, yields an empty rectangle at the origin.
                    foreach (SizableRectThumbs item in Enum.GetValues(typeof(SizableRectThumbs)))
                    {
                        Rectangle dRect = this.DrawRectThumbs(item, rectTextObject);
                        using (Pen thumbPen = new Pen(Color.DarkBlue))
                        {
                            gs.DrawRectangle(thumbPen, dRect);
                        }
                        gs.FillRectangle(System.Drawing.Brushes.DarkBlue, dRect);
                    }

                    SelectedTextObject = textObject;
                    selectedObjectList.Add(textObject);
                    // Kept ordered by TextObjectID so the list order does not depend on the order
                    // of the diagram's elements.
                    this.selectedObjectList.Sort((p1, p2) => p1.TextObjectID.CompareTo(p2.TextObjectID));
                    this.selectedTextObjectRectangle = rectTextObject;
                }
                else
                {
                    // With ButtonBorderStyle.None no border is drawn, so unselected objects show
                    // only their text.
                    System.Windows.Forms.ControlPaint.DrawBorder(gs, rectTextObject, Color.Transparent, ButtonBorderStyle.None);
                }
                
            }
        }

        /// <summary>
        /// set screenID into text object
        /// </summary>
        /// <param name="textObject"></param>
        private void SetScreenID(ITextObject textObject)
        {
            // The page grid is rebuilt before each lookup, so changes to the page count or print
            // area size take effect on the next paint.
            this.GetScreenRectangleInfo();
            Point startPointOfTextObject = textObject.Location;

            // The lookup goes through the diagram's collection, so an object that is not one of
            // its elements keeps its ScreenID unchanged.
            if (circuitDiagram.TextObjectElements.Contains(textObject))
            {
                var index = circuitDiagram.TextObjectElements.IndexOf(textObject);
                ITextObject curTextObj = circuitDiagram.TextObjectElements.ElementAt(index);

                // Only the top-left corner decides the page. Pages do not overlap, so at most one
                // matches, and a corner outside every page leaves ScreenID as it was.
                // Rectangle.Contains excludes the right and bottom edges, so with 800-pixel pages
                // a corner at X 800 falls on the second page of the row.
                var screeniddetails = availableScreensInfo.Where(s => s.Value.Contains(startPointOfTextObject)).ToList();
                if (screeniddetails != null && screeniddetails.Count > 0)
                {
                    int Screenid = screeniddetails[0].Key;
                    curTextObj.ScreenID = Screenid;
                }
            }
        }

        /// <summary>
        /// get screen rectangle info
        /// </summary>
        private void GetScreenRectangleInfo()
        {
            // Pages are laid out row by row from the origin, numbered left to right then top to
            // bottom. Example: 2 across, 2 down, 800 by 600 each gives 0 at (0,0), 1 at (800,0), 2
            // at (0,600) and 3 at (800,600).
            this.availableScreensInfo.Clear();
            int horizantalScreenCount = FBDGlobalSettings.Settings.HorizontalPages;

            int verticalScreenCount = FBDGlobalSettings.Settings.VerticlePages;

            int pageWidth = FBDGlobalSettings.Settings.PagePrintAreaWidth;

            int pageHeight = FBDGlobalSettings.Settings.PagePrintAreaHeight;

            int pointX = 0, pointY = 0, count = 0;

            for (int verticalIndex = 0; verticalIndex < verticalScreenCount; verticalIndex++)
            {
                // Each row restarts at the left edge; the Y offset advances only after a full row.
                pointX = 0;
                for (int horizantalIndex = 0; horizantalIndex < horizantalScreenCount; horizantalIndex++)
                {
                    Rectangle rect1 = new Rectangle(pointX, pointY, pageWidth, pageHeight);
                    this.availableScreensInfo.Add(count, rect1);
                    count++;

                    pointX = pointX + pageWidth;
                }

                pointY = pointY + pageHeight;
            }
        }

        /// <summary>
        /// change mouse cursor based on sizable thumbs point
        /// </summary>
        /// <param name="mousePointer"></param>
        /// <returns></returns>
        public Cursor ChangeMouseCursor(Point mousePointer)
        {
            // Calls GetSelectedThumb without flags, so merely hovering also records the thumb
            // under the pointer for the next drag step.
            return GetCursor(GetSelectedThumb(mousePointer));
        }

        /// <summary>
        /// get selected sizable thumbs point
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public SizableRectThumbs GetSelectedThumb(Point p, params bool[] canSelectThumb)
        {
            // Without a SelectedTextObject there are no thumbs to hit, and the recorded thumb is
            // left unchanged.
            if (SelectedTextObject != null)
            {
                // Checks the thumbs in enum order against the rectangle from the last paint; each
                // miss resets the recorded thumb to None and the first hit returns at once.
                foreach (SizableRectThumbs p1 in Enum.GetValues(typeof(SizableRectThumbs)))
                {
                    if (this.DrawRectThumbs(p1, this.SelectedTextObject.TextObjectRect).Contains(p))
                    {
                        // A false first flag makes this a query only: the hit is returned but not
                        // recorded, though misses earlier in the loop have still reset the
                        // recorded thumb to None.
                        if (canSelectThumb.Count() == 0 || canSelectThumb[0])
                        {
                            this.selectedThumb = p1;
                        }

                        return p1;
                    }
                    else
                    {
                        this.selectedThumb = SizableRectThumbs.None;
                    }
                }
            }

            return SizableRectThumbs.None;
        }

        /// <summary>
        /// get cursor based on sizable thumbs point
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private Cursor GetCursor(SizableRectThumbs p)
        {
            // Opposite corners share a diagonal cursor: LeftUp and RightBottom give NWSE,
            // LeftBottom and RightUp give NESW; middle thumbs give the horizontal or vertical
            // resize cursor, and anything else, including None, the arrow.
            switch (p)
            {
                case SizableRectThumbs.LeftUp:
                    return System.Windows.Forms.Cursors.SizeNWSE;
                case SizableRectThumbs.LeftMiddle:
                    return System.Windows.Forms.Cursors.SizeWE;
                case SizableRectThumbs.LeftBottom:
                    return System.Windows.Forms.Cursors.SizeNESW;
                case SizableRectThumbs.BottomMiddle:
                    return System.Windows.Forms.Cursors.SizeNS;
                case SizableRectThumbs.RightUp:
                    return System.Windows.Forms.Cursors.SizeNESW;
                case SizableRectThumbs.RightBottom:
                    return System.Windows.Forms.Cursors.SizeNWSE;
                case SizableRectThumbs.RightMiddle:
                    return System.Windows.Forms.Cursors.SizeWE;
                case SizableRectThumbs.UpMiddle:
                    return System.Windows.Forms.Cursors.SizeNS;
                default:
                    return System.Windows.Forms.Cursors.Arrow;
            }
        }

        /// <summary>
        /// draw rect thumb symbols
        /// </summary>
        /// <param name="p"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        private Rectangle DrawRectThumbs(SizableRectThumbs p, Rectangle rect)
        {
            // Thumb centres sit 2 pixels inside the corners, or at the midpoint of an edge.
            // Example: for rectangle (10,20,100,60), LeftUp centres at (12,22) giving thumb
            // (9,19,7,7), and RightBottom centres at (108,78) giving (105,75,7,7).
            int addValue = 2;
            switch (p)
            {
                case SizableRectThumbs.LeftUp:
                    return CreateRectSizableThumbs(rect.X + addValue, rect.Y + addValue);
                case SizableRectThumbs.LeftMiddle:
                    return CreateRectSizableThumbs(rect.X + addValue, rect.Y + rect.Height / 2);
                case SizableRectThumbs.LeftBottom:
                    return CreateRectSizableThumbs(rect.X + addValue, rect.Y + rect.Height - addValue);
                case SizableRectThumbs.BottomMiddle:
                    return CreateRectSizableThumbs(rect.X + rect.Width / 2, rect.Y + rect.Height - addValue);
                case SizableRectThumbs.RightUp:
                    return CreateRectSizableThumbs(rect.X + rect.Width - addValue, rect.Y + addValue);
                case SizableRectThumbs.RightBottom:
                    return CreateRectSizableThumbs(rect.X + rect.Width - addValue, rect.Y + rect.Height - addValue);
                case SizableRectThumbs.RightMiddle:
                    return CreateRectSizableThumbs(rect.X + rect.Width - addValue, rect.Y + rect.Height / 2);
                case SizableRectThumbs.UpMiddle:
                    return CreateRectSizableThumbs(rect.X + rect.Width / 2, rect.Y + addValue);
                default:
                    // An empty rectangle has zero width, so Contains never matches it and None can
                    // never be hit.
                    return new Rectangle();
            }
        }

        /// <summary>
        /// create sizable thumbs
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private Rectangle CreateRectSizableThumbs(int x, int y)
        {
            return new Rectangle(x - rectSize / 2, y - rectSize / 2, rectSize, rectSize);
        }

        /// <summary>
        /// un select all text object elements
        /// </summary>
        public void UnselectAllTextObject()
        {
            // Only the IsTextSelected flags are cleared; selectedObjectList keeps its entries
            // until the next paint rebuilds it, and SelectedTextObject is not changed.
            foreach (var textObject in this.circuitDiagram.TextObjectElements)
            {
                ((ITextObject)textObject).IsTextSelected = false;
            }
        }

        /// <summary>
        /// is current point contains inside text object rectangle
        /// </summary>
        /// <param name="currentPosition"></param>
        public void IsTextOjectRectangleSelected(Point currentPosition)
        {
            // Both queries are lazy and use the rectangles from the last paint. A click inside an
            // already selected object changes no selection, so a multi-selection stays intact for
            // dragging.
            IEnumerable<ITextObject> selectedObjects = this.selectedObjectList.Where(a => a.TextObjectRect.Contains(currentPosition));
            IEnumerable<ITextObject> textObjects = this.circuitDiagram.TextObjectElements.Where(a => a.TextObjectRect.Contains(currentPosition));
            bool isContinue = false;
            // Otherwise the first object whose rectangle contains the point becomes selected, and
            // every other object, before or after it, is deselected unless the point is on a thumb
            // of SelectedTextObject. Example: with A, B, C and a click in B, A is deselected, B
            // selected and C deselected.
            if (selectedObjects.Count() <= 0)
            {
                foreach (var textObject1 in this.circuitDiagram.TextObjectElements)
                {
                    if (!isContinue)
                    {
                        if (textObject1.TextObjectRect.Contains(currentPosition))
                        {
                            textObject1.IsTextSelected = textObject1.TextObjectRect.Contains(currentPosition);
                            if (!this.selectedObjectList.Contains(textObject1))
                            {
                                this.selectedObjectList.Add(textObject1);
                            }

                            isContinue = true;
                            continue;
                        }
                    }

                    {
                        // This call also records the thumb under the point. Every cursor GetCursor
                        // returns is in mouseCursorList, so the test amounts to the point lying on
                        // a thumb; then the method returns at once, leaving the remaining objects
                        // and isTextObjectSelected unchanged.
                        SizableRectThumbs currentThubm = GetSelectedThumb(currentPosition);

                        if (this.mouseCursorList.Contains(GetCursor(currentThubm)) && (GetCursor(currentThubm) != System.Windows.Forms.Cursors.Arrow))
                        {
                            return;
                        }
                        else
                        {
                            textObject1.IsTextSelected = false;

                            if (this.selectedObjectList.Contains(textObject1))
                            {
                                this.selectedObjectList.Remove(textObject1);
                            }
                        }
                    }
                }
            }

            // Reflects a hit on any object, selected or not; the lazy query runs here, after the
            // selection changes, which do not alter the rectangles it tests.
            this.isTextObjectSelected = textObjects.Count() > 0;
        }

        /// <summary>
        /// Redrawtextobjectrectangle
        /// </summary>
        /// <param name="mouseDownPoint"></param>
        /// <param name="mousePoint"></param>
        /// <param name="rect1"></param>
        public void RedrawTextObjectRectangle(Point mouseDownPoint, Point mousePoint, Rectangle rect1)
        {
            // The delta is added to each object's current rectangle, not to one saved at drag
            // start, so every call moves the objects again by mousePoint minus mouseDownPoint; all
            // selected objects get the same change.
            foreach (ITextObject textObject in this.selectedObjectList)
            {
                Rectangle originalRect = textObject.TextObjectRect;
                Rectangle modifiedRect = originalRect;
                bool needToCheckheight = false, needToCheckWidth = false;
                // Left and top thumbs move that edge and shrink the size by the same delta so the
                // opposite edge stays put; right and bottom thumbs only change the size; None
                // moves the whole rectangle. Example: (100,100,200,80) dragged by RightBottom from
                // (300,180) to (320,190) becomes (100,100,220,90).
                switch (this.selectedThumb)
                {
                    case SizableRectThumbs.LeftUp:
                        originalRect.X = originalRect.X + (mousePoint.X - mouseDownPoint.X);
                        originalRect.Width = originalRect.Width - (mousePoint.X - mouseDownPoint.X);
                        originalRect.Y = originalRect.Y + (mousePoint.Y - mouseDownPoint.Y);
                        originalRect.Height = originalRect.Height - (mousePoint.Y - mouseDownPoint.Y);
                        break;

                    case SizableRectThumbs.LeftMiddle:
                        originalRect.X = originalRect.X + (mousePoint.X - mouseDownPoint.X);
                        originalRect.Width = originalRect.Width - (mousePoint.X - mouseDownPoint.X);
                        break;

                    case SizableRectThumbs.LeftBottom:
                        originalRect.Width = originalRect.Width - (mousePoint.X - mouseDownPoint.X);
                        originalRect.X = originalRect.X + (mousePoint.X - mouseDownPoint.X);
                        originalRect.Height = originalRect.Height + (mousePoint.Y - mouseDownPoint.Y);
                        needToCheckheight = true;
                        break;
                    case SizableRectThumbs.BottomMiddle:
                        originalRect.Height = originalRect.Height + (mousePoint.Y - mouseDownPoint.Y);
                        needToCheckheight = true;
                        break;

                    case SizableRectThumbs.RightUp:
                        originalRect.Width = originalRect.Width + (mousePoint.X - mouseDownPoint.X);
                        originalRect.Y = originalRect.Y + (mousePoint.Y - mouseDownPoint.Y);
                        originalRect.Height = originalRect.Height - (mousePoint.Y - mouseDownPoint.Y);
                        needToCheckWidth = true;
                        break;
                    case SizableRectThumbs.RightBottom:
                        originalRect.Width = originalRect.Width + (mousePoint.X - mouseDownPoint.X);
                        originalRect.Height = originalRect.Height + (mousePoint.Y - mouseDownPoint.Y);
                        needToCheckheight = true;
                        break;

                    case SizableRectThumbs.RightMiddle:
                        originalRect.Width = originalRect.Width + (mousePoint.X - mouseDownPoint.X);
                        needToCheckWidth = true;
                        break;
                    case SizableRectThumbs.UpMiddle:
                        originalRect.Y = originalRect.Y + (mousePoint.Y - mouseDownPoint.Y);
                        originalRect.Height = originalRect.Height - (mousePoint.Y - mouseDownPoint.Y);
                        break;
                    default:
                        // Both conditional expressions yield the delta itself, so the rectangle
                        // moves by exactly the mouse displacement.
                        originalRect.X = originalRect.X + ((mousePoint.X - mouseDownPoint.X) == 0 ? 0 : (mousePoint.X - mouseDownPoint.X));
                        originalRect.Y = originalRect.Y + ((mousePoint.Y - mouseDownPoint.Y) == 0 ? 0 : (mousePoint.Y - mouseDownPoint.Y));
                        break;
                }

                // The allowed area is the whole page grid; possibleWidth and possibleHeight
                // subtract the rectangle's size plus a 20-pixel margin. Example: 2 pages of 800
                // across and width 200 give possibleWidth 1600 - 220 = 1380.
                int horizantalScreenCount = FBDGlobalSettings.Settings.HorizontalPages;
                int verticalScreenCount = FBDGlobalSettings.Settings.VerticlePages;

                int totalWidthOfScreen = FBDGlobalSettings.Settings.PagePrintAreaWidth * horizantalScreenCount;

                int totalHightOfScreen = FBDGlobalSettings.Settings.PagePrintAreaHeight * verticalScreenCount;

                int possibleWidth = totalWidthOfScreen - (originalRect.Width + 20);

                int possibleHeight = totalHightOfScreen - (originalRect.Height + 20);



                // A step is undone, restoring the rectangle from before it, when the size drops
                // below 75 by 50 or the corner goes negative. For bottom thumbs Y is also checked
                // against possibleHeight, and for any right or bottom thumb X against
                // possibleWidth. Example: LeftUp dragged 140 right on width 200 gives width 60 and
                // is undone.
                if (originalRect.Width < 75 || originalRect.Height < 50 || originalRect.X < 0 || originalRect.Y < 0 || ((needToCheckheight && originalRect.Y > possibleHeight) || (needToCheckheight | needToCheckWidth) && originalRect.X > possibleWidth))
                {
                    originalRect = modifiedRect;
                }

                // The values are written to the object before the editor check, since the check is
                // given the object itself and so sees the new position and size.
                textObject.Location = originalRect.Location;
                textObject.TextObjectRect = originalRect;
                textObject.Height = originalRect.Height;
                textObject.Width = originalRect.Width;

                // When the check fails, the note's location, size and rectangle are set back to
                // the rectangle from before this drag step.
                if (!FBDScreenEntityManager.AdjustTextObjectPositionInsideEditor(textObject, new Point()))
                {
                    originalRect = modifiedRect;
                    textObject.Location = originalRect.Location;
                    textObject.TextObjectRect = originalRect;
                    textObject.Height = originalRect.Height;
                    textObject.Width = originalRect.Width;
                }
            }
        }
    }
}

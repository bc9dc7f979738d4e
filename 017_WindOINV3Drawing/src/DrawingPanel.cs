using System.Drawing;
using System.Windows.Forms;
using WindOINV3.Data.DataObjects.Screen;

namespace WindOINV3.Drawing
{
    /// <summary>
    /// How the grid of a drawing panel is drawn.
    /// </summary>
    public enum GridTypes
    {
        Solid,
        Dotted,
        Underscored
    }

    /// <summary>
    /// The scrolling panel a screen is drawn on, filling the place it is put in (a screen's tab,
    /// the part library's screen). It holds the view settings that the draw objects
    /// read (zoom, grid, overlay offset) and hands its paint, mouse and key events to the
    /// DrawScreen in DrawObject.
    /// </summary>
    public class DrawingPanel : Panel
    {
        private float scaleZoom = 1.0f;

        private Color gridColorBrush;

        public DrawingPanel()
        {
            AutoScroll = true;
            Dock = DockStyle.Fill;
            DoubleBuffered = true;
            SetStyle(ControlStyles.Selectable, true);
            font = Control.DefaultFont;
            GridSize = new Size(1, 1);
            GridRect = Rectangle.Empty;
            GridColor = Color.Black;
            FillBrush = new SolidBrush(Color.White);
            GridColorBrush = Color.White;
            ObjNameTextColor = SystemColors.WindowText;
        }

        /// <summary>
        /// The screen drawn on this panel.
        /// </summary>
        public DrawScreen DrawObject { get; set; }

        public bool IsPartLibScreenPanel { get; set; }

        /// <summary>
        /// The screen area in screen pixels, at zoom 1.
        /// </summary>
        public Rectangle GridRect { get; set; }

        public Size GridSize { get; set; }

        public bool ShowGrid { get; set; }

        public Color GridColor { get; set; }

        public GridTypes GridType { get; set; }

        /// <summary>
        /// The screen's back colour, which a flood fill treats as empty; the screen's background
        /// is filled with it (FillBrush).
        /// </summary>
        public Color GridColorBrush
        {
            get { return gridColorBrush; }
            set
            {
                gridColorBrush = value;
                FillBrush.Color = value;
            }
        }

        public SolidBrush FillBrush { get; set; }

        public Color ObjNameTextColor { get; set; }

        public Font font { get; set; }

        public Rectangle ScreenRect { get; set; }

        public bool SelectedComponentsUpdated { get; set; }

        /// <summary>
        /// Offset of an overlay screen's parts when they are drawn under another screen.
        /// </summary>
        public int OverlayOffsetX { get; set; }

        public int OverlayOffsetY { get; set; }

        /// <summary>
        /// Set to ask the next Paint for a full redraw instead of the cached image.
        /// </summary>
        public bool IsPaint { get; set; }

        /// <summary>
        /// Set while parts are dragged, so the next Paint draws the moving outlines.
        /// </summary>
        public bool IsMoving { get; set; }

        /// <summary>
        /// While set, the scroll position reads as ShiftPoint, so a screen can be drawn into a
        /// back buffer as if it were not scrolled.
        /// </summary>
        public bool IsResetScroll { get; set; }

        public Point ShiftPoint { get; set; }

        public new Point AutoScrollPosition
        {
            get { return IsResetScroll ? ShiftPoint : base.AutoScrollPosition; }
            set { base.AutoScrollPosition = value; }
        }

        public float ScaleZoom
        {
            get { return scaleZoom; }
        }

        /// <summary>
        /// The area the panel scrolls over.
        /// </summary>
        public Rectangle ScrollRect
        {
            get { return new Rectangle(Point.Empty, DisplayRectangle.Size); }
        }

        public void ResetScaleZoom(float zoom)
        {
            scaleZoom = zoom;
        }

        /// <summary>
        /// Asks for a full repaint of the screen. clearPreviousView drops the cached image first,
        /// refreshCDC lets every part read its data again, and invalidRect limits the repaint.
        /// </summary>
        public void ReDrawActiveScreen(bool clearPreviousView = false, bool refreshCDC = true, Rectangle? invalidRect = null)
        {
            if (DrawObject != null)
            {
                if (clearPreviousView)
                {
                    DrawObject.DisposeBitmap();
                }
                if (refreshCDC)
                {
                    DrawObject.UpdateData();
                }
            }
            IsPaint = true;
            if (invalidRect.HasValue)
            {
                Invalidate(invalidRect.Value);
            }
            else
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Fills the screen area with the screen's back colour, and draws the grid over it when
        /// isDrawGrid is set.
        /// </summary>
        public void DrawBackGround(Graphics g, bool isDrawGrid)
        {
            g.FillRectangle(FillBrush, new Rectangle(AutoScrollPosition.X, AutoScrollPosition.Y,
                (int)(GridRect.Width * ScaleZoom), (int)(GridRect.Height * ScaleZoom)));
            if (isDrawGrid)
            {
                DrawGrid(g);
            }
        }

        /// <summary>
        /// Draws the grid over the screen area when the grid is shown.
        /// </summary>
        public void DrawGrid(Graphics g)
        {
            if (!ShowGrid || GridSize.Width <= 0 || GridSize.Height <= 0)
            {
                return;
            }
            int width = (int)(GridRect.Width * ScaleZoom);
            int height = (int)(GridRect.Height * ScaleZoom);
            float stepX = GridSize.Width * ScaleZoom;
            float stepY = GridSize.Height * ScaleZoom;
            Point origin = AutoScrollPosition;
            using (Pen pen = new Pen(GridColor))
            using (SolidBrush brush = new SolidBrush(GridColor))
            {
                if (GridType == GridTypes.Underscored)
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                }
                for (float y = 0; y <= height; y += stepY)
                {
                    if (GridType == GridTypes.Dotted)
                    {
                        for (float x = 0; x <= width; x += stepX)
                        {
                            g.FillRectangle(brush, origin.X + x, origin.Y + y, 1, 1);
                        }
                    }
                    else
                    {
                        g.DrawLine(pen, origin.X, origin.Y + y, origin.X + width, origin.Y + y);
                    }
                }
                if (GridType != GridTypes.Dotted)
                {
                    for (float x = 0; x <= width; x += stepX)
                    {
                        g.DrawLine(pen, origin.X + x, origin.Y, origin.X + x, origin.Y + height);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the title bar of a pop-up screen that has one: a bar in the grid colour across
        /// the top of the screen with the screen's title in it.
        /// </summary>
        public void DrawPopupScreenTitleBar(Graphics g)
        {
            ScreenPropertyComponent screen = DrawObject != null ? DrawObject.GetComponent() as ScreenPropertyComponent : null;
            if (screen == null || screen.Type != "Popup Screen" || !screen.TitleBarState)
            {
                return;
            }
            Font titleFont = new Font(font.FontFamily, font.Size * ScaleZoom);
            int barHeight = (int)(titleFont.GetHeight(g) + 4 * ScaleZoom);
            Rectangle bar = new Rectangle(AutoScrollPosition.X, AutoScrollPosition.Y, (int)(GridRect.Width * ScaleZoom), barHeight);
            using (SolidBrush barBrush = new SolidBrush(GridColor))
            using (SolidBrush textBrush = new SolidBrush(FillBrush.Color))
            {
                g.FillRectangle(barBrush, bar);
                g.DrawString(screen.Title ?? string.Empty, titleFont, textBrush, bar.X + 2 * ScaleZoom, bar.Y + 2 * ScaleZoom);
            }
            titleFont.Dispose();
        }
    }
}

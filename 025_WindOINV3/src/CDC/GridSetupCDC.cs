namespace WindOINV3.CDC
{
    using System;
    using System.Drawing;

    /// <summary>
    /// To maintain the grid properties
    /// </summary>
    public class GridSetupCDC : BaseCDC
    {
        /// <summary>
        /// To show/hide grids
        /// </summary>
        private bool m_bIsShowGrid;

        /// <summary>
        /// To turn-on/turn-off snap to grids
        /// </summary>
        private bool m_bIsSnapToGrid;

        /// <summary>
        /// To display the grid style
        /// 0 -- show as dots.
        /// 1 -- show as lines.
        /// </summary>
        private int m_iGridStyle;

        /// <summary>
        /// To maintain the grid horizontal interval
        /// </summary>
        private uint m_uiHorizontalInterval;

        /// <summary>
        /// To maintain the grid vertical interval
        /// </summary>
        private uint m_uiVerticalInterval;

        /// <summary>
        /// To maintain the grid type
        /// </summary>
        private uint m_byGridType;

        /// <summary>
        /// To maintain the grid color
        /// </summary>
        private Color m_clrGridColor;

        /// <summary>
        /// Gets or sets the Show Grid into CDC
        /// </summary>
        public bool IsShowGrid
        {
            get { return this.m_bIsShowGrid; }
            set { this.m_bIsShowGrid = value; }
        }

        /// <summary>
        /// Gets or sets the selected Snap to Grids
        /// </summary>
        public bool IsSnapToGrid
        {
            get { return this.m_bIsSnapToGrid; }
            set { this.m_bIsSnapToGrid = value; }
        }

        /// <summary>
        /// Gets or sets Grid Style
        /// </summary>
        public int GridStyle
        {
            get { return this.m_iGridStyle; }
            set { this.m_iGridStyle = value; }
        }

        /// <summary>
        /// Gets or sets Horizontal Interval
        /// </summary>
        public uint HorizontalInterval
        {
            get { return this.m_uiHorizontalInterval; }
            set { this.m_uiHorizontalInterval = value; }
        }

        /// <summary>
        /// Gets or sets Vertical Interval
        /// </summary>
        public uint VerticalInterval
        {
            get { return this.m_uiVerticalInterval; }
            set { this.m_uiVerticalInterval = value; }
        }

        /// <summary>
        /// Gets or sets Grid Type
        /// </summary>
        public uint GridType
        {
            get { return this.m_byGridType; }
            set { this.m_byGridType = value; }
        }

        /// <summary>
        /// Gets or sets Grid Color
        /// </summary>
        public Color GridColor
        {
            get { return this.m_clrGridColor; }
            set { this.m_clrGridColor = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridSetupCDC"/> class.
        /// </summary>
        public GridSetupCDC()
        {
            // Defaults are grid shown, snapping on, style 0 (dots), an interval of 20 both
            // horizontally and vertically, type 0, and cyan.
            this.m_bIsShowGrid = true;
            this.m_bIsSnapToGrid = true;
            this.m_iGridStyle = 0;
            this.m_uiHorizontalInterval = 20;
            this.m_uiVerticalInterval = 20;
            this.m_byGridType = 0;
            this.m_clrGridColor = Color.Cyan;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridSetupCDC"/> class.
        /// </summary>
        /// <param name="a_GridSetupCDC"> To maintain the object of GridSetupCDC</param>
        public GridSetupCDC(GridSetupCDC a_GridSetupCDC)
            : base(a_GridSetupCDC)
        {
            // The base still receives the source even when it is null. With a null source these
            // fields keep their type defaults, not the constructor defaults: grid hidden, snap
            // off, style, type and intervals 0, and Color.Empty.
            if (a_GridSetupCDC != null)
            {
                this.m_bIsShowGrid = a_GridSetupCDC.m_bIsShowGrid;
                this.m_bIsSnapToGrid = a_GridSetupCDC.m_bIsSnapToGrid;
                this.m_iGridStyle = a_GridSetupCDC.m_iGridStyle;
                this.m_uiHorizontalInterval = a_GridSetupCDC.m_uiHorizontalInterval;
                this.m_uiVerticalInterval = a_GridSetupCDC.m_uiVerticalInterval;
                this.m_byGridType = a_GridSetupCDC.m_byGridType;
                this.m_clrGridColor = a_GridSetupCDC.m_clrGridColor;
            }
        }

        /// <summary>
        /// This method for cloning this object.
        /// </summary>
        /// <returns>Returns the object of GridSetupCDC</returns>
        public override object Clone()
        {
            // Every field here is a value type, so the clone shares no state with this object.
            return new GridSetupCDC(this);
        }
    }
}

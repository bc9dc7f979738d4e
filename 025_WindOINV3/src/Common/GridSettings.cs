/*
 * Holds one set of drawing-grid options as plain fields behind get/set properties, with no
 * validation, change notification or links between values. Every field starts at its type's
 * default, and callers must keep related values consistent themselves.
 */
using System.Drawing;

namespace WindOINV3.Common
{
    /// <summary>
    /// 为WPF改画面的栅格功能单独提出
    /// </summary>
    public class GridSettings
    {
        private int horizontalInterval;
        private int verticalInterval;
        private int gridHeight;
        private int gridWidth;
        private GridStyle gridStyle;
        private System.Drawing.Color color;
        private System.Drawing.Size gridInterval;
        private bool snapToGrid;
        private GridType gridType;

        /// <summary>
        /// These 5 and 100 bounds are public mutable statics that no setter in this class checks.
        /// HorizontalInterval and VerticalInterval accept any int, so clamping is up to the caller.
        /// </summary>
        public static int HORIZONTAL_MIN = 5;
        public static int VERTICAL_MIN = 5;
        public static int HORIZONTAL_MAX = 100;
        public static int VERTICAL_MAX = 100;


        /// <summary>
        /// 网格水平间距
        /// </summary>
        public int HorizontalInterval
        {
            get
            {
                return horizontalInterval;
            }
            set
            {
                horizontalInterval = value;
            }
        }
        /// <summary>
        /// 网格垂直间距
        /// </summary>
        public int VerticalInterval
        {
            get
            {
                return verticalInterval;
            }
            set
            {
                verticalInterval = value;
            }
        }


        /// <summary>
        /// GridWidth and GridHeight are kept apart from both interval values and start at 0.
        /// </summary>
        public int GridWidth
        {
            get
            {
                return gridWidth;
            }
            set
            {
                gridWidth = value;
            }
        }

        public int GridHeight
        {
            get
            {
                return gridHeight;
            }
            set
            {
                gridHeight = value;
            }
        }
        /// <summary>
        /// 网格显示模式
        /// </summary>
        public GridStyle GridStyle
        {
            get
            {
                return gridStyle;
            }
            set
            {
                gridStyle = value;
            }
        }


        /// <summary>
        /// GridInterval has its own field and is not kept in step with HorizontalInterval or
        /// VerticalInterval; setting one leaves the others unchanged.
        /// </summary>
        public Size GridInterval
        {
            get
            {
                return gridInterval;
            }
            set
            {
                gridInterval = value;
            }
        }
        /// <summary>
        /// 网格颜色
        /// </summary>
        public Color GridColor
        {
            get
            {
                return color;
            }
            // Stored in the field named color. Until it is set, it holds the default Color, which
            // is Color.Empty.
            set
            {
                color = value;
            }
        }

        public bool SnapToGrid
        {
            get
            {
                return snapToGrid;
            }
            set
            {
                snapToGrid = value;
            }
        }

        public GridType GridType
        {
            get
            {
                return gridType;
            }
            set
            {
                gridType = value;
            }
        }
    }
}

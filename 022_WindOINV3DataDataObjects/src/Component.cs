/*
 * Holds the geometry, colors, text and state of one drawable component, and keeps serializable
 * copies of the values it cannot serialize directly. The points, the point array and the back
 * color are marked non-serialized, so their setters copy them into plain int fields
 * (startX/startY, endX/endY, polyPointsX/polyPointsY, BgColorARGB) that are serialized.
 * ChangeState turns the current start and end points into ratios of a given region. Copies come
 * either from the copy constructor, which rebuilds state through the property setters, or from
 * Clone, which makes a memberwise copy that subclasses may override.
 */
using System;
using WindOINV3.Common;
using System.Drawing;
using WindOINV3.CDC;
using System.Diagnostics;

namespace WindOINV3.Data.DataObjects
{
    [Serializable]
    public class Component : IComponent, ICloneable
    {
        #region MemberVariables

        private string name;
        private string text;
        private string colorText;
        private string objectType;
        private string componentType;

        /// <summary>
        /// Not serialized; the StartPoint setter copies it into startX and startY, which are
        /// serialized.
        /// </summary>
        [NonSerialized]
        private Point startPoint;
        [NonSerialized]
        private Point endPoint;

        private int width;
        private int height;
        private bool isModified;
        private bool blink;
        private LayerOrderFrontBack layerOrder;

        /// <summary>
        /// Starts as an empty array rather than null, and is not serialized; the PolyPoints setter
        /// copies its coordinates into polyPointsX and polyPointsY.
        /// </summary>
        [NonSerialized]
        protected Point[] polyPoints = new Point[0];

        private int[] polyPointsX;
        private int[] polyPointsY;

        /// <summary>
        /// Not serialized; the BackColor setter stores its ARGB value in BgColorARGB.
        /// </summary>
        [NonSerialized]
        private Color backColor;

        private int m_ientityID;

        /// <summary>
        /// Positions relative to a region, written by ChangeState.
        /// </summary>
        private float xStartPointRatio;
        private float yStartPointRatio;
        private float xEndPointRatio;
        private float yEndPointRatio;

        private bool isSelected;

        private int startX;
        private int startY;
        private int endX;
        private int endY;
        /// <summary>
        /// When true, the PolyPoints setter leaves the X and Y arrays as they are, apart from
        /// creating them when null.
        /// </summary>
        private bool isPolyPointPasted;

        private int processID;

        private int objectListOrder;

        private bool errorInComponent;

        private string onImagePath;
        private string offImagePath;

        #endregion MemberVariables

        #region Properties

        /// <summary>
        /// ARGB form of BackColor, written by the BackColor setter; setting it directly does not
        /// change BackColor.
        /// </summary>
        public int BgColorARGB { get; set; }

        public int ObjectListOrder
        {
            get { return objectListOrder; }
            set { objectListOrder = value; }
        }

        public bool ErrorInComponent
        {
            get { return errorInComponent; }
            set { errorInComponent = value; }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }

        /// <summary>
        /// Setting StartX, and likewise StartY, EndX or EndY, changes only the int copy and not
        /// StartPoint or EndPoint; values flow only from the point to the ints.
        /// </summary>
        public int StartX
        {
            get { return startX; }
            set { startX = value; }
        }

        public int StartY
        {
            get { return startY; }
            set { startY = value; }
        }

        public int EndX
        {
            get { return endX; }
            set { endX = value; }
        }

        public int EndY
        {
            get { return endY; }
            set { endY = value; }
        }

        /// <summary>
        /// Serializable copy of the X coordinates of PolyPoints; assigning it does not change
        /// PolyPoints.
        /// </summary>
        public int[] PolyPointsX
        {
            get { return polyPointsX; }
            set { polyPointsX = value; }
        }

        public int[] PolyPointsY
        {
            get { return polyPointsY; }
            set { polyPointsY = value; }
        }

        public bool IsPolyPointPasted
        {
            get { return isPolyPointPasted; }
            set { isPolyPointPasted = value; }
        }

        public float XStartPointRatio
        {
            get { return xStartPointRatio; }
            set { xStartPointRatio = value; }
        }

        public float YStartPointRatio
        {
            get { return yStartPointRatio; }
            set { yStartPointRatio = value; }
        }

        public float XEndPointRatio
        {
            get { return xEndPointRatio; }
            set { xEndPointRatio = value; }
        }

        public float YEndPointRatio
        {
            get { return yEndPointRatio; }
            set { yEndPointRatio = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string ColorText
        {
            get { return colorText; }
            set { colorText = value; }
        }

        public string ObjectType
        {
            get { return objectType; }
            set { objectType = value; }
        }

        public string ComponentType
        {
            get { return componentType; }
            set { componentType = value; }
        }

        public Point StartPoint
        {
            get
            {
                return startPoint;
            }
            set
            {
                // A set through this property keeps startX and startY equal to the new point's
                // coordinates.
                startPoint = value;
                startX = startPoint.X;
                startY = startPoint.Y;
            }
        }

        public Point EndPoint
        {
            get
            {
                return endPoint;
            }
            set
            {
                endPoint = value;
                endX = endPoint.X;
                endY = endPoint.Y;
            }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public bool IsModified
        {
            get { return isModified; }
            set { isModified = value; }
        }

        public bool Blink
        {
            get { return blink; }
            set { blink = value; }
        }

        public LayerOrderFrontBack LayerOrder
        {
            get { return layerOrder; }
            set { layerOrder = value; }
        }

        public Point[] PolyPoints
        {
            get
            {
                return polyPoints;
            }

            set
            {
                // A null value is stored as is and leaves both coordinate arrays unchanged.
                polyPoints = value;
                if (polyPoints != null)
                {
                    // The arrays are created when null, or resized to the point count when the new
                    // points are to be copied into them.
                    if (this.polyPointsX == null || (!IsPolyPointPasted && this.polyPointsX.Length != polyPoints.Length))
                        this.polyPointsX = new int[polyPoints.Length];
                    if (this.polyPointsY == null || (!IsPolyPointPasted && this.polyPointsY.Length != polyPoints.Length))
                        this.polyPointsY = new int[polyPoints.Length];
                    // With IsPolyPointPasted false, both arrays now have the point count as their
                    // length, so the copy below stays in bounds; for example, three new points
                    // with arrays of length five first reallocates both to length three. With it
                    // true, newly created arrays stay zero-filled and existing ones keep their old
                    // values.
                    if (!IsPolyPointPasted)
                    {
                        for (int i = 0; i < this.PolyPoints.Length; ++i)
                        {
                            this.polyPointsX[i] = this.PolyPoints[i].X;
                            this.polyPointsY[i] = this.PolyPoints[i].Y;
                        }
                    }
                }
            }
        }

        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                // Keeps BgColorARGB in step with the non-serialized color.
                BgColorARGB = backColor.ToArgb();
            }
        }

        public int EntityID
        {
            get { return m_ientityID; }
            set { m_ientityID = value; }
        }

        public int ProcessID
        {
            get { return processID; }
            set { processID = value; }
        }

        public string OnImagePath
        {
            get { return onImagePath; }
            set { onImagePath = value; }
        }

        public string OffImagePath
        {
            get { return offImagePath; }
            set { offImagePath = value; }
        }

        #endregion Properties

        /// <summary>
        /// Leaves every field at its default except polyPoints, which starts as an empty array.
        /// </summary>
        public Component()
        {

        }

        /// <summary>
        /// Copies the source field by field. The points, point array and color go through their
        /// setters, so the int copies are rebuilt from obj's Point and Color values rather than
        /// taken from obj's int fields.
        /// </summary>
        public Component(Component obj)
        {
            this.name = obj.name;
            this.objectType = obj.objectType;
            this.componentType = obj.componentType;
            this.StartPoint = obj.StartPoint;
            this.EndPoint = obj.EndPoint;
            this.width = obj.width;
            this.height = obj.height;

            // The array is cloned so the copy does not share it with obj. IsPolyPointPasted is
            // still false here because it is copied further down, so the setter fills new X and Y
            // arrays from the cloned points.
            if (obj.PolyPoints != null)
                this.PolyPoints = (Point[])obj.PolyPoints.Clone();

            this.isModified = obj.isModified;
            this.text = obj.text;
            this.colorText = obj.colorText;
            this.blink = obj.blink;
            this.BackColor = obj.BackColor;

            this.m_ientityID = obj.m_ientityID;

            // The process ID is not copied; the copy gets the ID of the process running this
            // constructor.
            this.processID = Process.GetCurrentProcess().Id;

            this.LayerOrder = obj.LayerOrder;
            this.isSelected = obj.IsSelected;
            this.xStartPointRatio = obj.xStartPointRatio;
            this.yStartPointRatio = obj.yStartPointRatio;
            this.xEndPointRatio = obj.xEndPointRatio;
            this.yEndPointRatio = obj.yEndPointRatio;
            this.ObjectListOrder = obj.ObjectListOrder;
            this.IsPolyPointPasted = obj.IsPolyPointPasted;
            this.ErrorInComponent = obj.ErrorInComponent;
            this.OnImagePath = obj.OnImagePath;
            this.OffImagePath = obj.OffImagePath;
        }

        /// <summary>
        /// Memberwise copy: reference fields such as polyPoints, polyPointsX and polyPointsY are
        /// shared with the original, unlike in the copy constructor, which clones the point array.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }

        #region Method

        /// <summary>
        /// Computes the start and end point ratios of the component relative to the given region.
        /// </summary>
        /// <param name="topLeft">Top left point of the region.</param>
        /// <param name="rightBottom">Right bottom point of the region.</param>
        public virtual void ChangeState(Point topLeft, Point rightBottom)
        {
            // Each ratio passes Helper.GetRatio the absolute distance of the point from topLeft
            // along one axis and the absolute width or height of the region. For example,
            // StartPoint.X = 150 with topLeft.X = 100 and rightBottom.X = 300 passes 50 and 200.
            this.XStartPointRatio = Helper.GetRatio(Math.Abs(StartPoint.X - topLeft.X), Math.Abs(topLeft.X - rightBottom.X));

            this.YStartPointRatio = Helper.GetRatio(Math.Abs(StartPoint.Y - topLeft.Y), Math.Abs(topLeft.Y - rightBottom.Y));

            this.XEndPointRatio = Helper.GetRatio(Math.Abs(EndPoint.X - topLeft.X), Math.Abs(topLeft.X - rightBottom.X));

            this.YEndPointRatio = Helper.GetRatio(Math.Abs(EndPoint.Y - topLeft.Y), Math.Abs(topLeft.Y - rightBottom.Y));
        } 
        #endregion Method
    }

}

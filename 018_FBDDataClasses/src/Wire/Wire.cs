using System;
using System.Collections.Generic;
using FBCommonInterfaces;
using CommonEnumerations = FBD.CommonEnumerations;
using System.Drawing;
using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using FBDDataClasses.BasicDrawing;

namespace FBDDataClasses.Wire
{
    /// <summary>
    /// This class contains the methods and properties of wire
    /// </summary>
    [Serializable]
    public class Wire : IWire
    {
        /// <summary>
        /// Index into rombusPoints of the handle under the mouse; 0 also stands for "none matched",
        /// so it cannot be told apart from the first handle.
        /// </summary>
        private int selectedRombus;
        private List<Point[]> rombusPoints;
        private Point displacementPointForWire = new Point(0, 0);
        /// <summary>
        /// One slot per movable wire segment; the connecting constructor fills three, and MoveTo
        /// indexes this list by SelectedRombus.
        /// </summary>
        private List<Point> displacementPoints = new List<Point>();
        private List<PointF> wirePath;
        private IFBConnector sourceConnector;
        private IFBConnector destinationConnector;
        private bool connected;
        private bool isElementSelected = false;
        private IFBEntity activeDrawinEntity;
        /// <summary>
        /// Static, so it is shared by every Wire in the process. While it is set, a new Wire does
        /// not register itself in its connectors' wire lists.
        /// </summary>
        private static bool isWireDeepCloned = false;
        private BasicDrawing.Wire.ConnectorCloneInfo sourceCloneInfo = new BasicDrawing.Wire.ConnectorCloneInfo();
        private BasicDrawing.Wire.ConnectorCloneInfo endCloneInfo = new BasicDrawing.Wire.ConnectorCloneInfo();

        /// <summary>
        /// Leaves the connectors null and DisplacementPoints empty, so UpdateCloneInfo and MoveTo's
        /// multi-handle branch cannot run on such a wire until those are set.
        /// </summary>
        public Wire()
        {
        }

	/// <summary>
	/// Constructor of Wire class
	/// </summary>
	/// <param name="inputConnect">Input connector</param>
	/// <param name="outputConnect">Output connector</param>
        public Wire(IFBConnector inputConnect, IFBConnector outputConnect)
        {   
            // Three zero offsets are seeded so that DisplacementPoints[SelectedRombus] in MoveTo
            // has a slot for handles 0 to 2.
            DisplacementPoints.Add(new Point());
            DisplacementPoints.Add(new Point());
            DisplacementPoints.Add(new Point());
            sourceConnector = inputConnect;
            destinationConnector = outputConnect;
            
            // Registration is skipped when the wire is already listed, so a connector never holds
            // the same wire twice. It is also skipped during DeepCloneWireMovement, so a clone
            // does not appear attached to the original's connectors.
            if (!inputConnect.ConnectedWireList.Contains(this) && !isWireDeepCloned)
            {
                inputConnect.ConnectedWireList.Add(this);
            }

            if (!outputConnect.ConnectedWireList.Contains(this) && !isWireDeepCloned)
            {
                outputConnect.ConnectedWireList.Add(this);
            }

            // This needs both connectors and their FunctionBlock.OperandStructure to be non-null,
            // otherwise it throws.
            UpdateCloneInfo();
        }

        #region IWire Members

	/// <summary>
	/// The property to access or set wirepath
	/// </summary>
        public List<PointF> WirePath
        {
            get
            {
                return wirePath;
            }
            set
            {
                wirePath = value;
            }
        }

	/// <summary>
	/// The property to use or set rombus selection
	/// </summary>
        public int SelectedRombus
        {
            get
            {
                return selectedRombus;
            }
            set
            {
                selectedRombus = value;
            }
        }

	/// <summary>
	/// The property to access or set the rombus points
	/// </summary>
        public List<Point[]> RombusPoint
        {
            get
            {
                return rombusPoints;
            }
            set
            {
                rombusPoints = value;
            }
        }

	/// <summary>
	/// The property to access or set the displacement for wire
	/// </summary>
        public Point Displacement
        {
            get
            {
                return displacementPointForWire;
            }
            set
            {
                displacementPointForWire = value;
            }
        }

	/// <summary>
	/// The property to use the displacement points
	/// </summary>
        public List<Point> DisplacementPoints
        {
            get { return displacementPoints; }
            set { displacementPoints = value; }
        }
        #endregion

        #region IWire Members

	/// <summary>
	/// The input connector of wire
	/// </summary>
        public IFBConnector SourceConnector
        {
            get
            {
                return sourceConnector;
            }
            set
            {
                sourceConnector = value;
            }
        }

	/// <summary>
	/// The destination connector
	/// </summary>
        public IFBConnector EndConnector
        {
            get
            {
                return destinationConnector;
            }
            set
            {
                destinationConnector = value;
            }
        }

        /// <summary>
        /// In the virtual instruction code window, to display the instructions as per the ID the display
        /// string and ID's are mapped using a structure.
        /// This property specifies the ID for the instruction
        /// </summary>
        public CommonEnumerations.FBType FunctionBlockType
        {
            get
            {
                return CommonEnumerations.FBType.LINE;
            }
        }

        #endregion

        #region IWire Members



        /// <summary>
        /// to update the curretn drawing as per the mouse movements
        /// </summary>
        /// <param name="movePoint">The new location to which the wire has to be redrawn</param>
        /// <param name="currentMousePointer">The point from where the wire need to be redrawn</param>
        public void MoveTo(Point movePoint, Point currentMousePointer)
        {
            // Until the handle polygons are known, mouse moves are ignored.
            if (rombusPoints != null)
            {
                // To enable the Displacement of Wire
                if (rombusPoints.Count == 1)
                {
                    if (SelectedRombus == 0)
                    {
                        displacementPointForWire.X += movePoint.X;
                        this.Displacement = displacementPointForWire;
                    }
                    return;
                }
                else
                {
                    // Offsets add up: a stored (10,0) with a move of (5,-2) gives (15,-2).
                    // SelectedRombus has to be below DisplacementPoints.Count, or this throws.
                    displacementPointForWire = new Point((DisplacementPoints[SelectedRombus].X + movePoint.X),
                                                            (DisplacementPoints[SelectedRombus].Y + movePoint.Y));

                    DisplacementPoints[SelectedRombus] = displacementPointForWire;
                }
            }
        }

        /// <summary>
        /// Checks what rombus(handle point) the mosue is hovering on
        /// </summary>
        /// <param name="currentMousePointer">Current point the mouse is hovering on</param>
        public void CheckCurrentMousePointerWithinRombus(Point currentMousePointer)
        {
            // The counter is reset before the scan, so a miss leaves it equal to the number of
            // polygons tested.
            selectedRombus = 0;

            if (rombusPoints != null)
            {
                foreach (Point[] p in rombusPoints)
                {
                    if (IsInPolygon(currentMousePointer, p))
                    {
                        // The first polygon that contains the point wins when handles overlap.
                        this.SelectedRombus = selectedRombus;
                        return;
                    }
                    ++selectedRombus;
                }
            }
            // No hit among three polygons leaves 3, which is mapped back to 0. With any other
            // count of polygons, the miss value is left as it stands.
            if (selectedRombus == 3)
            {
                //ignore the mouse movment on output connector
                selectedRombus = 0;
            }
        }

        /// <summary>
        /// Even-odd ray casting: each edge that straddles p.X, with p below it, flips the result.
        /// Points exactly on an edge can fall either way.
        /// </summary>
        private bool IsInPolygon(Point p, Point[] poly)
        {
            Point p1, p2;
            bool inside = false;

            // Fewer than three vertices cannot enclose an area, so the point counts as outside.
            if (poly.Length < 3)
            {
                return inside;
            }

            Point oldPoint = new Point(poly[poly.Length - 1].X, poly[poly.Length - 1].Y);

            for (int i = 0; i < poly.Length; i++)
            {
                Point newPoint = new Point(poly[i].X, poly[i].Y);

                if (newPoint.X > oldPoint.X)
                {
                    p1 = oldPoint;
                    p2 = newPoint;
                }
                else
                {
                    p1 = newPoint;
                    p2 = oldPoint;
                }

                // The half-open test counts a vertex shared by two edges only once. The long casts
                // keep the cross products from overflowing int for large coordinates.
                if ((newPoint.X < p.X) == (p.X <= oldPoint.X)
                    && ((long)p.Y - (long)p1.Y) * (p2.X - p1.X) < ((long)p2.Y - (long)p1.Y) * (p.X - p1.X))
                {
                    inside = !inside;
                }
                oldPoint = newPoint;
            }
            return inside;
        }

        #endregion

        #region IWire Members

        /// <summary>
        /// This returns the same instance, not a copy; it only refreshes the clone info. Callers
        /// that change the result change this wire.
        /// </summary>
        public IFBEntity DeepClone()
        {
            UpdateCloneInfo();
            return this;
        }

        /// <summary>
        /// The newwiree argument is not read.
        /// </summary>
        public IWire DeepCloneWireMovement(IWire newwiree)
        {
            // The static flag is raised only around the constructor, so the clone keeps references
            // to the same connectors without being added to their lists. An exception in the
            // constructor would leave the flag set.
            isWireDeepCloned = true;
            IWire clone = new Wire(this.sourceConnector,this.EndConnector);
            isWireDeepCloned = false;

            clone.Displacement = new Point();
            clone.Displacement = this.Displacement;
            // Point is a struct, so the new list copies each offset, and edits to the clone's
            // offsets do not reach this wire.
            clone.DisplacementPoints = new List<Point>();
            List<Point> secondDisplacementlist = new List<Point>();
            foreach (Point pon in this.DisplacementPoints)
            {
                Point dispoints = pon;
                secondDisplacementlist.Add(dispoints);
            }
            clone.DisplacementPoints = secondDisplacementlist;

            // RombusPoint
            clone.RombusPoint = new List<Point[]>();
            // Only a new list is made here; the Point[] arrays inside are the same objects as this
            // wire's, so changing a vertex in place changes both wires.
            if (this.RombusPoint != null)
            {
                List<Point[]> RombusPointlist = new List<Point[]>();
                foreach (Point[] pon in this.RombusPoint)
                {
                    Point[] dispoints = pon;
                    RombusPointlist.Add(dispoints);
                }
                clone.RombusPoint = RombusPointlist;
            }

            // Wire path
            clone.WirePath = new List<PointF>();
            if (this.WirePath != null)
            {
                List<PointF> wirePathlest = new List<PointF>();
                foreach (PointF pon in this.WirePath)
                {
                    PointF dispoints = pon;
                    wirePathlest.Add(dispoints);
                }
                clone.WirePath = wirePathlest;
            }

            return clone;
            
        }

        /// <summary>
        /// Records the allocation number and connector number of each end, so the wire can be
        /// matched to its blocks again after the object graph is copied.
        /// </summary>
        private void UpdateCloneInfo()
        {
            //Source Connector
            this.SourceCloneInfo = new BasicDrawing.Wire.ConnectorCloneInfo();
            this.SourceCloneInfo.AddConnectorWireInfo(this.sourceConnector.FunctionBlock.OperandStructure.AllocationNumber,this.sourceConnector.ConnectorNumber);

            //end Connector
            this.EndCloneInfo = new BasicDrawing.Wire.ConnectorCloneInfo();
            this.EndCloneInfo.AddConnectorWireInfo(this.EndConnector.FunctionBlock.OperandStructure.AllocationNumber, this.EndConnector.ConnectorNumber);
        }


        /// <summary>
        /// used in validator, to check if the wire is selected
        /// </summary>
        public bool IsElementSelected
        {
            get
            {
                return isElementSelected;
            }
            set
            {
                isElementSelected = value;
            }
        }
        /// <summary>
        /// specifies the entity that is in active selection status
        /// </summary>
        public IFBEntity ActiveDrawingEntity
        {
            // Falls back to the wire itself, so callers never see null when nothing else has been
            // set.
            get
            {
                if (activeDrawinEntity == null)
                    return this;
                return activeDrawinEntity;
            }
            set
            {
                activeDrawinEntity = value;
            }
        }        
        #endregion

        public BasicDrawing.Wire.ConnectorCloneInfo SourceCloneInfo
        {
            get { return sourceCloneInfo; }
            set { sourceCloneInfo = value; }
        }
        public BasicDrawing.Wire.ConnectorCloneInfo EndCloneInfo
        {
            get { return endCloneInfo; }
            set { endCloneInfo = value; }
        }
    }
}

/*
 * Holds the fill and outline state of a closed shape: hatch and solid brushes, a special pattern
 * number, rounding, shadow and the previous polygon bounds. The brushes are not serialized and are
 * cloned on copy, so the copy constructor checks each one for null. The constructors set a solid
 * one-pixel outline and pick a white or black background from the configured model type; Clone
 * also gives the copy its own Pen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    [Serializable]
    public class ClosedShapeComponent : ShapeComponent
    {
        /// <summary>
        /// GDI+ brushes are skipped during serialization, so after deserialization both brushes are
        /// null until they are set again.
        /// </summary>
        [NonSerialized]
        HatchBrush pattern;
        [NonSerialized]
        SolidBrush solidbrush;
        int speclPattern;
        int roundRadius;
        int shadow;
        int roundType;
        Rectangle rcOldBoundaryForPoly;

        public HatchBrush Pattern
        {
            get { return pattern; }
            set { pattern = value; }
        }
        public SolidBrush Solidbrush
        {
            get { return solidbrush; }
            set { solidbrush = value; }
        }
        public int SpeclPattern
        {
            get { return speclPattern; }
            set { speclPattern = value; }
        }
        public int RoundType
        {
            get { return roundType; }
            set { roundType = value; }
        }
        public int RoundRadius
        {
            get { return roundRadius; }
            set { roundRadius = value; }
        }

        public int Shadow
        {
            get { return shadow; }
            set { shadow = value; }
        }

        public Rectangle RCOldBoundaryForPoly
        {
            get { return rcOldBoundaryForPoly; }
            set { rcOldBoundaryForPoly = value; }
        }

        public ClosedShapeComponent()
            : base()
        {
        }

        /// <summary>
        /// Brushes are cloned rather than shared, so disposing of one shape's brush leaves the
        /// other shape's brush intact.
        /// </summary>
        public ClosedShapeComponent(ClosedShapeComponent obj)
            : base(obj)
        {
            BackColor = obj.BackColor;
            if (obj.Pattern != null)
                Pattern = (HatchBrush)obj.Pattern.Clone();
            speclPattern = obj.SpeclPattern;
            roundRadius = obj.RoundRadius;
            roundType = obj.RoundType;
            shadow = obj.Shadow;
            if (obj.Solidbrush != null)
                Solidbrush = (SolidBrush)obj.Solidbrush.Clone();
            // Rectangle is a value type, so this equals a plain copy of obj's bounds.
            RCOldBoundaryForPoly = new Rectangle(obj.RCOldBoundaryForPoly.Location,obj.RCOldBoundaryForPoly.Size);
        }
  
        public  ClosedShapeComponent(string name, string type)
        {
            Name = name;
            LinePen.Width = 1;
            LinePen.DashStyle = DashStyle.Solid;
            ComponentType = type;
            // Keeps the runtime type name from its last dot on, dot included:
            // "A.B.ClosedShapeComponent" gives ".ClosedShapeComponent", and a subclass gives its
            // own name.
            ObjectType = GetType().ToString().Substring(GetType().ToString().LastIndexOf("."));
            // Model type 48 gets a white background; every other model gets black.
            if (ConfigurationDataBase.Default.OItypeData.QueryModelType() == 48)
                BackColor = System.Drawing.Color.White;
            else
                BackColor = System.Drawing.Color.Black;
        }

        public ClosedShapeComponent(string name, string type, Point[] tempPolyPoints)
        {
            Name = name;
            LinePen.Width = 1;
            LinePen.DashStyle = DashStyle.Solid;
            // The hatch brush takes LinePen.Color and BackColor as they stand now; the BackColor
            // set a few lines below does not change it.
            pattern = new HatchBrush(HatchStyle.LightHorizontal, LinePen.Color, BackColor);
            solidbrush = new SolidBrush(System.Drawing.Color.White);
            SpeclPattern = 0;
            // Resizes the polygon array to the input length (creating it if it was null) and
            // copies the points, so later changes to the caller's array do not reach the shape; a
            // null tempPolyPoints throws.
            System.Array.Resize(ref polyPoints, tempPolyPoints.Length);
            System.Array.Copy(tempPolyPoints, PolyPoints, polyPoints.Length);
            if (ConfigurationDataBase.Default.OItypeData.QueryModelType() == 48)
                BackColor = System.Drawing.Color.White;
            else
                BackColor = System.Drawing.Color.Black;
            ComponentType = type;
            ObjectType = GetType().ToString().Substring(GetType().ToString().LastIndexOf("."));
        }

        /// <summary>
        /// Clones the Pen separately, so later width or dash changes on the copy do not reach this
        /// shape.
        /// </summary>
        public override Object Clone()
        {
            ClosedShapeComponent obj = new ClosedShapeComponent(this);
            if (LinePen != null)
                obj.LinePen = (Pen)LinePen.Clone();
            return obj;
        }
    }
}

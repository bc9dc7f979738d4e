using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;

namespace WindOINV3.Data.DataObjects.ShapeComponents
{
    /// <summary>
    /// Base class of all shapes
    /// </summary>
    [Serializable]
    public class ShapeComponent : Component
    {
        /// <summary>
        /// The component type names (Component.ComponentType holds the name as a string).
        /// </summary>
        public enum SHAPE_COMPONENT
        {
            ALARMLISTDISPLAY,
            ALARMLOGDISPLAY,
            BARCHART,
            BITBUTTON,
            BITCOMMAND,
            CALENDAR,
            CHARACTERINPUT,
            DATALOGDISPLAY,
            DIAMOND,
            GOTOSCREENBUTTON,
            GOTOSCREENCOMMAND,
            GROUP,
            HEXAGON,
            KEYBUTTON,
            KEYPAD,
            LINECHART,
            MESSAGEDISPLAY,
            MESSAGESWITCHINGDISPLAY,
            METER,
            MULTIBUTTON,
            MULTICOMMAND,
            MULTISTATELAMP,
            NUMERICALDISPLAY,
            NUMERICALINPUT,
            OCTAGON,
            PENTAGON,
            PICTUREDISPLAY,
            PIECHART,
            PILOTLAMP,
            POTENTIOMETER,
            PRINTBUTTON,
            PRINTCOMMAND,
            QRCODEDISPLAY,
            SCRIPTCOMMAND,
            TEXTCOMPONENT,
            TIMER,
            TRIANGLE,
            WORDBUTTON,
            WORDCOMMAND
        }

        #region Members

        /// <summary>
        /// Holds the PenColor of the Shape
        /// </summary>
        [NonSerialized]
        private Pen linePen = new Pen(Color.White);

        /// <summary>
        /// Holds the Color of the Shape pen
        /// </summary>
        private int penColor;

        /// <summary>
        /// Holds the Width of the Shape pen
        /// </summary>
        private float penWidth;

        /// <summary>
        /// Holds the Shape PenDashStyle
        /// </summary>
        private int penDashStyle;

        /// <summary>
        /// Holds the Line style
        /// </summary>
        private eLineStyle lineStyle;

        /// <summary>
        /// Holds the part manager CDC
        /// </summary>
        protected PartDataCDC tempPartDataCDC;

        /// <summary>
        /// Holds the Pattern of Arcs and Pie, for IM we need hole pattern
        /// to fill arcs and pie to be displayed in special manner.
        /// </summary>
        private ePattern speclPattern;

        /// <summary>
        /// Holds the Start Point for arcs and PIe shapes
        /// </summary>
        public Point Arc_PieStart = new Point(0, 0);

        /// <summary>
        /// Holds the End point for Arcs and pie shapes
        /// </summary>
        public Point Arc_PieEnd = new Point(0, 0);

        #endregion Members

        #region Properties

        /// <summary>
        /// Get/Set the Line pen
        /// </summary>
        public Pen LinePen
        {
            get
            {
                return linePen;
            }
            set
            {
                // For model type 22, while the current pen is still white, the assigned value is
                // ignored and a new black pen is used instead; later sets keep the value because
                // the pen is no longer white.
                if (ProjectDB.ConfigurationDataBase.Default.OItypeData.QueryModelType() == 22 &&
                    linePen.Color == Color.White)
                {
                    linePen = new Pen(Color.Black);
                    // The colour, width and dash style are kept as plain fields because the pen is
                    // not serialized.
                    this.penColor = this.linePen.Color.ToArgb();
                    this.penWidth = this.linePen.Width;
                    this.penDashStyle = (int)this.linePen.DashStyle;
                }
                else
                {
                    linePen = value;
                    this.penColor = this.linePen.Color.ToArgb();
                    this.penWidth = this.linePen.Width;
                    this.penDashStyle = (int)this.linePen.DashStyle;
                }
            }
        }

        /// <summary>
        /// Property for Shape Manager Cdc
        /// </summary>
        public PartDataCDC partDataCDC
        {
            get
            {
                return tempPartDataCDC;
            }
            set
            {
                tempPartDataCDC = value;
            }
        }

        /// <summary>
        /// Property for shape Pattern
        /// </summary>
        public ePattern SpeclPattern
        {
            get
            {
                return speclPattern;
            }
            set
            {
                speclPattern = value;
            }
        }

        /// <summary>
        /// Holds the Color of the Shape's pen
        /// </summary>
        public int PenColor
        {
            get { return penColor; }
            set { penColor = value; }
        }

        /// <summary>
        /// Holds the Width of the Shape's pen
        /// </summary>
        public float PenWidth
        {
            get { return penWidth; }
            set { penWidth = value; }
        }

        /// <summary>
        /// Holds the Shape PenDashStyle
        /// </summary>
        public int PenDashStyle
        {
            get { return penDashStyle; }
            set { penDashStyle = value; }
        }

        /// <summary>
        /// Property for getting/setting the Line Style
        /// </summary>
        public eLineStyle LineStyle
        {
            get
            {
                return lineStyle;
            }
            set
            {
                lineStyle = value;
                // Setting LineStyle rewrites the pen's dash settings at once, so the pen width
                // should be set first for the width-2 patterns to be picked.
                SetTheLineStyleOnLinePen();
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ShapeComponent()
        {
            // Keeps the leading dot, so the type name gives for example ".ShapeComponent".
            ObjectType = GetType().ToString().Substring(GetType().ToString().LastIndexOf("."));
        }

        /// <summary>
        /// Constructor to 
        /// Initialize pen and component type
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        public ShapeComponent(string name, string type)
        {
            Name = name;

            // Only this constructor sets width and dash style; the parameterless one keeps the pen
            // defaults.
            linePen.Width = 1.0f;
            linePen.DashStyle = DashStyle.Solid;

            ComponentType = type;

            ObjectType = GetType().ToString().Substring(GetType().ToString().LastIndexOf("."));
        }

        /// <summary>
        /// copy constructor
        /// </summary>
        public ShapeComponent(ShapeComponent obj)
            : base(obj)
        {
            // Goes through the LinePen setter, so the model-type-22 swap to black can apply to a
            // copy as well.
            if (obj.LinePen != null)
            {
                LinePen = (Pen)obj.LinePen.Clone();
            }

            this.SpeclPattern = obj.SpeclPattern;
            this.Arc_PieStart = obj.Arc_PieStart;
            this.Arc_PieEnd = obj.Arc_PieEnd;

            // Copied after the pen so these fields take the source's values rather than those
            // worked out by the setter.
            this.PenWidth = obj.PenWidth;
            this.penColor = obj.penColor;
            this.lineStyle = obj.lineStyle;

            if (obj.partDataCDC != null)
            {
                // The CDC is cloned so that edits to the copy do not reach the source.
                this.tempPartDataCDC = (PartDataCDC)obj.partDataCDC.Clone();
            }
            this.penDashStyle = obj.PenDashStyle;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// create deep copy object
        /// </summary>
        public override object Clone()
        {
            return new ShapeComponent(this);
        }

        /// <summary>
        /// Depending on the Line style we have to set the line style, using this method.
        /// Line style defines the Solid, Dotted like lines.We have to call this method after setting the
        /// LineStyle to the Linepen, in Component class, this needs to be called in LineStyle Property.
        /// </summary>
        public void SetTheLineStyleOnLinePen()
        {
            // Styles outside these cases leave the pen unchanged.
            switch (lineStyle)
            {
                case eLineStyle.E_SOLID:  //Continuous
                    linePen.DashStyle = DashStyle.Solid;
                    break;
                case eLineStyle.E_DOTTED: //Dot
                    linePen.DashStyle = DashStyle.Dot;
                    break;
                case eLineStyle.E_DASHED:   //Dash 
                    // The values are multiples of the pen width: dashes of 8 with gaps of 8.
                    float[] dashLines ={ 8f, 8f, 8f, 8f };
                    linePen.DashPattern = dashLines;
                    break;
                case eLineStyle.E_LONGDASHED:  // Dash Dot
                    // Only a width of exactly 2.0 gets the shorter pattern; every other width uses
                    // the longer one.
                    if (linePen.Width == 2.0f)
                    {
                        float[] dashThickLines ={ 3f, 1.0f, 3f, 1.0f };
                        linePen.DashPattern = dashThickLines;
                    }
                    else
                    {
                        float[] dashDotLines ={ 6f, 2.0f, 6f, 2.0f };
                        linePen.DashPattern = dashDotLines;
                    }
                    break;
                case eLineStyle.E_LONGDASHDOT: // Dash Dot Dot
                    if (linePen.Width == 2.0f)
                    {
                        float[] dashDotDotThickLines ={ 5.5f, 1.0f, 1f, 1.0f };
                        linePen.DashPattern = dashDotDotThickLines;
                    }
                    else
                    {
                        float[] dashDotDotLines ={ 11f, 2.0f, 1f, 2.0f };
                        linePen.DashPattern = dashDotDotLines;
                    }
                    break;
                case eLineStyle.E_LONGDASHDOTDOT:  // Dash Dot Dot Dot
                    if (linePen.Width == 2.0f)
                    {
                        float[] dashDotDotDotThickLines ={ 4f, 1f, 1f, 1f, 1f, 1f };
                        linePen.DashPattern = dashDotDotDotThickLines;
                    }
                    else
                    {
                        float[] dashDotDotDotLines ={ 8f, 2f, 1f, 2f, 1f, 2f };
                        linePen.DashPattern = dashDotDotDotLines;
                    }
                    break;
            }
        }

        #endregion Methods
    }
}

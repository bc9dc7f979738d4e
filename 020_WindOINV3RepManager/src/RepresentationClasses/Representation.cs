/*
 * Representation holds one part's drawable description: sizes, colours, angles, bounding points
 * and two RMShape arrays, one for the ON image and one for the OFF image. AddShape fills those
 * arrays, using the current Image value to pick the array and advancing a separate write index for
 * each. The arrays start null, so they must be assigned through OnShapeArray and OffShapeArray
 * first. GetBoundingRect derives extents from the shapes' coordinates, and the drawing methods
 * pick an array from RepresentationManager.Default.PartRAC.EImage, then scale, draw and shadow
 * each non-null shape before resetting it.
 */
#region Namespaces

using System;
using System.Drawing;

using WindOINV3.CDC;
#endregion






namespace WindOINV3.RepManager.RepresentationClasses
{
    /// <summary>  
    /// Summary description for Representation.
    /// </summary>
    public class Representation
    {
        #region Member Variables

        /// <summary>
        /// Start and arc angles are only stored, copied and exposed here; no method in this class
        /// reads them.
        /// </summary>
        private short m_nStartAngle;
        private short m_nArcAngle;
        private bool m_bIfObjectIsComplex;
        private string m_strStyleString;
        private int m_iId;
        private Size m_DefaultSize;
        private Size m_MinSize;
        private VBCOLOR m_On;
        private VBCOLOR m_Off;
        private string m_strName;
        private int m_iChar;
        private VBCOLOR m_Flange;                                 // color for aperture                 
        private VBCOLORTRIPLET m_Plate;                           // color for plate
        private VBCOLORTRIPLET m_KnobColor;
        /// <summary>
        /// Box whose corners GetBoundingRect returns when both shape counts are zero, and which
        /// DrawKnob scales by widthRatio and heightRatio to place the knob.
        /// </summary>
        private RMBox m_Act;
        /// <summary>
        /// Shape slots for the ON image. Entries may be null, and most loops that read the array
        /// skip null entries.
        /// </summary>
        private RMShape[] m_pOnArray;
        private RMShape[] m_pOffArray;
        private bool m_bOnAndOffShapesZeroInINI;
        private WindOINV3.CDC.eImage m_eImage;
        /// <summary>
        /// Declared shape counts, kept apart from the array lengths. The copy constructor sizes new
        /// arrays from them, and GetBoundingRect and GetImageOfRepresentationOfIds loop up to them.
        /// </summary>
        private int m_iOnShapes;
        private int m_iOffShapes;
        /// <summary>
        /// Next free slot AddShape writes for the OFF image. AddShape may be called at most once
        /// per array slot, or the indexing throws IndexOutOfRangeException.
        /// </summary>
        private uint m_uiShapeIndexOff;
        private uint m_uiShapeIndexOn;

        private bool m_bDeletedFromComplexPartObject;

        private Point m_ptBoundingLeftTop;    // Coordinates of left top point of bounding rectangle
        private Point m_ptBoundingRightBottom; // Coordinates of right bottom point of bounding rectangle

        private bool m_bHasFan;

        private Point m_ptLTForRepWithFan;    // Coordinates of left top point of Representation with fan
        private Point m_ptRBForRepWithFan;    // Coordinates of right bottom point of Representation with fan

        private string m_sOffImagePath;
        private string m_sOnImagePath;

        /// <summary>
        /// Part-relative plate ratios that GetImageOfRepresentationForScreen sets for
        /// potentiometers and DrawKnob reads. They stay at 0 until that method has run.
        /// </summary>
        private float widthRatio;
        private float heightRatio;

        /// <summary>
        /// Set true at the start of both GetImageOfRepresentation methods and cleared once any
        /// non-null shape is drawn, so afterwards it reports that nothing was drawn.
        /// </summary>
        private bool isNoFlange;

        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public Representation()
        {
            // ActualBox and both shape arrays start null, so they must be assigned before
            // AddShape, GetBoundingRect or any drawing method is used.
            m_nStartAngle = 0;
            m_nArcAngle = 0;
            m_bIfObjectIsComplex = false;

            m_strStyleString = string.Empty;

            m_iId = 0;
            m_DefaultSize = new Size();
            m_MinSize = new Size(0, 0);
            m_On = new VBCOLOR();
            m_Off = new VBCOLOR();
            m_strName = string.Empty;
            m_iChar = 0;
            m_Flange = new VBCOLOR();
            m_Plate = new VBCOLORTRIPLET();
            m_KnobColor = new VBCOLORTRIPLET();
            m_bOnAndOffShapesZeroInINI = false;
            m_eImage = WindOINV3.CDC.eImage.Unknown;
            m_iOnShapes = 0;
            m_iOffShapes = 0;
            m_uiShapeIndexOff = 0;
            m_uiShapeIndexOn = 0;
            m_bDeletedFromComplexPartObject = false;


            m_ptBoundingLeftTop = new Point(0, 0);
            m_ptBoundingRightBottom = new Point(0, 0);

            m_bHasFan = false;

            m_ptLTForRepWithFan = new Point();
            m_ptRBForRepWithFan = new Point();

            m_sOffImagePath = string.Empty;
            m_sOnImagePath = string.Empty;

            m_Act = null;
            m_pOffArray = null;
            m_pOnArray = null;
            isNoFlange = false;
        }

        /// <summary>
        /// Copies every scalar field through the source's properties and shares its ActualBox
        /// instance. New shape arrays are built, and each element is a per-type copy only when the
        /// manager's current part string is one of the listed names. Otherwise the element is the
        /// same RMShape instance as in the source, so changing it through either object affects
        /// both.
        /// </summary>
        public Representation(Representation represenation)
        {
            m_nStartAngle = represenation.StartAngle;
            m_nArcAngle = represenation.ArcAngle;
            m_bIfObjectIsComplex = represenation.IfObjectIsComplex;

            m_strStyleString = represenation.StyleString;

            m_iId = represenation.Id;
            m_DefaultSize = represenation.DefaultSize;
            m_MinSize = represenation.MinSize;
            m_On = represenation.OnColor;
            m_Off = represenation.OffColor;
            m_strName = represenation.Name;
            m_iChar = represenation.Character;
            m_Flange = represenation.FlangeColor;

            m_Plate = represenation.PlateColorTriplet;
            m_KnobColor = represenation.KnobColorTriplet;
            m_bOnAndOffShapesZeroInINI = represenation.OnAndOffShapesZeroInINI;
            m_eImage = represenation.Image;
            m_iOnShapes = represenation.OnShapes;
            m_iOffShapes = represenation.OffShapes;
            m_uiShapeIndexOff = represenation.ShapeIndexOff;
            m_uiShapeIndexOn = represenation.ShapeIndexOn;
            m_bDeletedFromComplexPartObject = represenation.DeletedFromComplexPartObject;

            m_ptBoundingLeftTop = represenation.BoundingLeftTop;
            m_ptBoundingRightBottom = represenation.BoundingRightBottom;

            m_bHasFan = represenation.HasFan;

            m_ptLTForRepWithFan = represenation.LTForRepWithFan;
            m_ptRBForRepWithFan = represenation.RBForRepWithFan;

            m_sOffImagePath = represenation.OffImagePath;
            m_sOnImagePath = represenation.OnImagePath;

            m_Act = represenation.ActualBox;

            isNoFlange = represenation.IsNoFlange;

            // The new array takes its length from the OffShapes count, but the loop runs over the
            // source array's length, so the two must agree.
            m_pOffArray = new RMShape[m_iOffShapes];
            for (int i = 0;
                     i < represenation.m_pOffArray.Length;
                     i++)
            {
                // Both copy loops test the same fifteen part strings, listed in a different order.
                // Keep the two lists identical when editing either one.
                if ((RepresentationManager.Default.RepPartsMap.CurrString == "CKPD_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MKPD_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CALG_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MALG_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CALT_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MALT_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MDAT_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CDAT_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MVLM_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CVLM_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MSSW_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CSSW_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CVID_VW3GM") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CTRD_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MTRD_VW2F"))
                {
                    // Four shape types are handled, and each is rebuilt with its own copy
                    // constructor.
                    if (represenation.m_pOffArray[i].RMShapeType ==
                        WindOINV3.CDC.eRMShapeType.E_RMBox)
                    {
                        m_pOffArray[i] = new RMBox(
                     represenation.m_pOffArray[i] as RMBox);
                    }
                    else if (represenation.m_pOffArray[i].RMShapeType ==
                              WindOINV3.CDC.eRMShapeType.ePolyLine)
                    {
                        m_pOffArray[i] = new RMPolyLine(
                        represenation.m_pOffArray[i] as RMPolyLine);
                    }
                    else if (represenation.m_pOffArray[i].RMShapeType ==
                             WindOINV3.CDC.eRMShapeType.E_RMLine)
                    {
                        m_pOffArray[i] = new RMLine(
                        represenation.m_pOffArray[i] as RMLine);
                    }
                    else if (represenation.m_pOffArray[i].RMShapeType ==
                              WindOINV3.CDC.eRMShapeType.E_RMEllipse)
                    {
                        m_pOffArray[i] = new RMEllipse(
                        represenation.m_pOffArray[i] as RMEllipse);
                    }

                    // Offset and PartColor are assigned from the source after each per-type copy,
                    // so the clone carries them whatever the copy constructor itself copies.
                    m_pOffArray[i].Offset = represenation.m_pOffArray[i].Offset;
                    m_pOffArray[i].PartColor = represenation.m_pOffArray[i].PartColor;
                }
                else
                {
                    // The instance is shared with the source, not duplicated.
                    m_pOffArray[i] = represenation.m_pOffArray[i];
                }
            }

            // Same sizing rule as the OFF array: length comes from OnShapes and the loop bound
            // from the source array.
            m_pOnArray = new RMShape[m_iOnShapes];
            for (int i = 0; i < represenation.m_pOnArray.Length; i++)
            {
                if ((RepresentationManager.Default.RepPartsMap.CurrString == "CKPD_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MKPD_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MALG_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CALG_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MVLM_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CVLM_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MSSW_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CSSW_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MALT_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CALT_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CVID_VW3GM") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MDAT_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CDAT_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "CTRD_VW2F") ||
                    (RepresentationManager.Default.RepPartsMap.CurrString == "MTRD_VW2F"))
                {
                    // Same four-way type dispatch as in the OFF loop.
                    if (represenation.m_pOnArray[i].RMShapeType ==
                        WindOINV3.CDC.eRMShapeType.E_RMBox)
                    {
                        m_pOnArray[i] = new RMBox(
                     represenation.m_pOnArray[i] as RMBox);
                    }
                    else if (represenation.m_pOnArray[i].RMShapeType ==
                      WindOINV3.CDC.eRMShapeType.ePolyLine)
                    {
                        m_pOnArray[i] = new RMPolyLine(
                        represenation.m_pOnArray[i] as RMPolyLine);
                    }
                    else if (represenation.m_pOnArray[i].RMShapeType ==
                             WindOINV3.CDC.eRMShapeType.E_RMLine)
                    {
                        m_pOnArray[i] = new RMLine(
                        represenation.m_pOnArray[i] as RMLine);
                    }
                    else if (represenation.m_pOnArray[i].RMShapeType ==
                               WindOINV3.CDC.eRMShapeType.E_RMEllipse)
                    {
                        m_pOnArray[i] = new RMEllipse(
                        represenation.m_pOnArray[i] as RMEllipse);
                    }

                    m_pOnArray[i].Offset = represenation.m_pOnArray[i].Offset;
                    m_pOnArray[i].PartColor = represenation.m_pOnArray[i].PartColor;
                }
                else
                {
                    // The instance is shared with the source.
                    m_pOnArray[i] = represenation.m_pOnArray[i];
                }
            }
        }



        #endregion

        #region Properties

        public short StartAngle
        {
            get { return this.m_nStartAngle; }
            set { this.m_nStartAngle = value; }
        }
        public short ArcAngle
        {
            get { return this.m_nArcAngle; }
            set { this.m_nArcAngle = value; }
        }
        public bool IfObjectIsComplex
        {
            get { return this.m_bIfObjectIsComplex; }
            set { this.m_bIfObjectIsComplex = value; }
        }
        public string StyleString
        {
            get { return this.m_strStyleString; }
            set { this.m_strStyleString = value; }
        }
        public int Id
        {
            get { return this.m_iId; }
            set { this.m_iId = value; }
        }
        public string Name
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }
        public int Character
        {
            get { return this.m_iChar; }
            set { this.m_iChar = value; }
        }
        public bool OnAndOffShapesZeroInINI
        {
            get { return this.m_bOnAndOffShapesZeroInINI; }
            set { this.m_bOnAndOffShapesZeroInINI = value; }
        }
        public WindOINV3.CDC.eImage Image
        {
            get { return this.m_eImage; }
            set { this.m_eImage = value; }
        }
        /// <summary>
        /// The count of ON shapes the part declares, which can differ from OnShapeArray.Length.
        /// </summary>
        public int OnShapes
        {
            get { return this.m_iOnShapes; }
            set { this.m_iOnShapes = value; }
        }
        public int OffShapes
        {
            get { return this.m_iOffShapes; }
            set { this.m_iOffShapes = value; }
        }
        public uint ShapeIndexOff
        {
            get { return this.m_uiShapeIndexOff; }
            set { this.m_uiShapeIndexOff = value; }
        }
        /// <summary>
        /// Setting this moves the slot the next ON AddShape call writes to.
        /// </summary>
        public uint ShapeIndexOn
        {
            get { return this.m_uiShapeIndexOn; }
            set { this.m_uiShapeIndexOn = value; }
        }
        public bool DeletedFromComplexPartObject
        {
            get { return this.m_bDeletedFromComplexPartObject; }
            set { this.m_bDeletedFromComplexPartObject = value; }
        }
        public Point BoundingLeftTop
        {
            get { return this.m_ptBoundingLeftTop; }
            set { this.m_ptBoundingLeftTop = value; }
        }
        public Point BoundingRightBottom
        {
            get { return this.m_ptBoundingRightBottom; }
            set { this.m_ptBoundingRightBottom = value; }
        }
        public bool HasFan
        {
            get { return this.m_bHasFan; }
            set { this.m_bHasFan = value; }
        }
        public Point LTForRepWithFan
        {
            get { return this.m_ptLTForRepWithFan; }
            set { this.m_ptLTForRepWithFan = value; }
        }
        public Point RBForRepWithFan
        {
            get { return this.m_ptRBForRepWithFan; }
            set { this.m_ptRBForRepWithFan = value; }
        }
        public string OffImagePath
        {
            get { return this.m_sOffImagePath; }
            set { this.m_sOffImagePath = value; }
        }
        public string OnImagePath
        {
            get { return this.m_sOnImagePath; }
            set { this.m_sOnImagePath = value; }
        }
        public Size DefaultSize
        {
            get { return this.m_DefaultSize; }
            set { this.m_DefaultSize = value; }
        }
        public Size MinSize
        {
            get { return this.m_MinSize; }
            set { this.m_MinSize = value; }
        }
        public VBCOLOR OnColor
        {
            get { return this.m_On; }
            set { this.m_On = value; }
        }
        public VBCOLOR OffColor
        {
            get { return this.m_Off; }
            set { this.m_Off = value; }
        }
        public VBCOLOR FlangeColor
        {
            get { return this.m_Flange; }
            set { this.m_Flange = value; }
        }
        public VBCOLORTRIPLET PlateColorTriplet
        {
            get { return this.m_Plate; }
            set { this.m_Plate = value; }
        }
        public VBCOLORTRIPLET KnobColorTriplet
        {
            get { return this.m_KnobColor; }
            set { this.m_KnobColor = value; }
        }
        /// <summary>
        /// Shared, not copied, by the copy constructor.
        /// </summary>
        public RMBox ActualBox
        {
            get { return this.m_Act; }
            set { this.m_Act = value; }
        }
        /// <summary>
        /// Assigning a new array does not reset ShapeIndexOn, so reset that separately when
        /// refilling.
        /// </summary>
        public RMShape[] OnShapeArray
        {
            get { return this.m_pOnArray; }
            set { this.m_pOnArray = value; }
        }
        public RMShape[] OffShapeArray
        {
            get { return this.m_pOffArray; }
            set { this.m_pOffArray = value; }
        }
        public float WidthRatio
        {
            get { return this.widthRatio; }
            set { this.widthRatio = value; }
        }
        public float HeightRatio
        {
            get { return this.heightRatio; }
            set { this.heightRatio = value; }
        }
        public bool IsNoFlange
        {
            get { return this.isNoFlange; }
            set {this.isNoFlange = value;}
        }
        #endregion

        #region methods

        /// <summary>
        /// Set Image to E_OFF_IMAGE or E_ON_IMAGE before calling. For any other value, including
        /// the default Unknown, the shape is dropped and neither index moves. Both branches push
        /// the plate, knob and flange colours into the shape before storing it. They differ only in
        /// the outline colour and in the target array.
        /// </summary>
        public void AddShape(RMShape rmShapeCDC)
        {
            

                if (m_eImage == WindOINV3.CDC.eImage.E_OFF_IMAGE)
                {
                    rmShapeCDC.SetVariableTripletToDefaultTripletToAppropriateVarStringForPlate(m_Plate);
                    rmShapeCDC.SetVariableTripletToDefaultTripletToAppropriateVarStringForKnob(m_KnobColor);
                    // The flange's off triplet is used for both the ON and the OFF image.
                    VBCOLORTRIPLET temptriplet = m_Flange.m_tplOffColor;
                    rmShapeCDC.SetVariableTripletToDefaultTripletToAppropriateVarStringForFlange(temptriplet);
                    // For the OFF image the outline comes from the m_tplOffColor member of the Off
                    // colour.
                    VBCOLORTRIPLET tempOutlinedata = m_Off.m_tplOffColor;
                    rmShapeCDC.SetVariableTripletToDefaultTripletToAppropriateVarStringForOff(tempOutlinedata);
                    m_pOffArray[m_uiShapeIndexOff] = rmShapeCDC;
                    m_uiShapeIndexOff++;
                }
                else
                    if (m_eImage == WindOINV3.CDC.eImage.E_ON_IMAGE)
                {
                    rmShapeCDC.SetVariableTripletToDefaultTripletToAppropriateVarStringForPlate(m_Plate);
                    rmShapeCDC.SetVariableTripletToDefaultTripletToAppropriateVarStringForKnob(m_KnobColor);
                    VBCOLORTRIPLET temptriplet = m_Flange.m_tplOffColor;
                    rmShapeCDC.SetVariableTripletToDefaultTripletToAppropriateVarStringForFlange(temptriplet);
                    // For the ON image the outline comes from the m_tplOffColor member of the On
                    // colour.
                    VBCOLORTRIPLET temp = m_On.m_tplOffColor;
                    rmShapeCDC.SetVariableTripletToDefaultTripletToAppropriateVarStringForOn(temp);
                    m_pOnArray[m_uiShapeIndexOn] = rmShapeCDC;
                    m_uiShapeIndexOn++;
                }
        }

        /// <summary>
        /// When both counts are zero the result is ActualBox's corners. Otherwise points come from
        /// the OFF shapes, and from the ON shapes only when the OFF count is zero. X and Y are
        /// sorted separately, so the corners can come from different points. For points (5,2),
        /// (1,8) and (3,4) the result is minX 1, maxX 5, minY 2, maxY 8.
        /// </summary>
        public virtual void GetBoundingRect(out int minX, out int minY, out int maxX, out int maxY)
        {
            if ((m_iOffShapes == 0) && (m_iOnShapes == 0))
            {
                minX = ActualBox.LeftTop.X;
                minY = ActualBox.LeftTop.Y;
                maxX = ActualBox.RightBottom.X;
                maxY = ActualBox.RightBottom.Y;
                return;
            }
            System.Collections.Generic.List<Point> result = new System.Collections.Generic.List<Point>();

            for (int i = 0; i < m_iOffShapes; i++)
            {
                if (OffShapeArray[i] != null)
                {
                    OffShapeArray[i].AddCoordinatesIntheArray(result);
                }
            }

            // ON shapes count only when no OFF shapes are declared. With both sets present, the
            // OFF shapes alone define the rectangle.
            if (m_iOffShapes == 0)
            {
                for (int i = 0; i < m_iOnShapes; i++)
                {
                    if (OnShapeArray[i] != null)
                    {
                        OnShapeArray[i].AddCoordinatesIntheArray(result);
                    }
                }
            }

            System.Collections.Generic.List<int> ListOfXValues = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<int> ListOfYValues = new System.Collections.Generic.List<int>();
            for (int i = 0; i < result.Count; i++)
            {
                Point pPoint = result[i];
                ListOfXValues.Add(pPoint.X);
                ListOfYValues.Add(pPoint.Y);
            }
            // If every slot read was null, no points are gathered and all four outputs are 0.
            if (0 < result.Count)
            {
                // After an ascending sort, the first element is the minimum and the last is the
                // maximum.
                ListOfXValues.Sort(new SortInt());
                ListOfYValues.Sort(new SortInt());
                minX = ListOfXValues[0];
                maxX = ListOfXValues[result.Count - 1];
                minY = ListOfYValues[0];
                maxY = ListOfYValues[result.Count - 1];
            }
            else
            {
                minX = 0;
                maxX = 0;
                minY = 0;
                maxY = 0;
            }
        }


        /// <summary>
        /// Builds a new bitmap one pixel wider and taller than the current part's size, so an edge
        /// drawn at x equal to the width still fits. Shapes are drawn unscaled. Any EImage other
        /// than ON or OFF returns a blank bitmap. The caller owns and disposes the bitmap, while
        /// the Graphics is disposed here.
        /// </summary>
        public virtual Bitmap GetImageOfRepresentation(WindOINV3.CDC.PartImageCDC partImageCDC)
        {
            isNoFlange = true;
            Size size = RepresentationManager.Default.
             GetSizesOfPartObject(RepresentationManager.Default.
             GetPartCurrentName());

            Bitmap partImage = new Bitmap(size.Width + 1, size.Height + 1);
            Graphics graphics = Graphics.FromImage(partImage);

            WindOINV3.CDC.RACCDC partRAC = RepresentationManager.Default.PartRAC;

            // if ON image
            if (partRAC.EImage == WindOINV3.CDC.eImage.E_ON_IMAGE)
            {
                foreach (RMShape shape in this.OnShapeArray)
                {
                    if (shape != null)
                    {
                        // Every drawing method uses the same sequence: set coordinates, draw, draw
                        // the shadow, then ResetIdsCoordinates.
                        shape.ManipulateCoordinates(1, 1);
                        shape.Draw(partImageCDC, graphics);
                        shape.DrawShadow(partImageCDC, graphics);
                        shape.ResetIdsCoordinates();
                        isNoFlange = false;
                    }
                }
            }
            // if OFF image
            else if (WindOINV3.CDC.eImage.E_OFF_IMAGE == partRAC.EImage)
            {
                foreach (RMShape shape in this.OffShapeArray)
                {
                    if (shape != null)
                    {
                        shape.ManipulateCoordinates(1, 1);
                        shape.Draw(partImageCDC, graphics);
                        shape.DrawShadow(partImageCDC, graphics);
                        shape.ResetIdsCoordinates();
                        isNoFlange = false;
                    }
                }
            }
            // we are done with the custom made graphics element,
            // delete it .
            graphics.Dispose();
            return partImage;
        } // GetImageOfRepresentation

        /// <summary>
        /// Scales shapes from the bounding rectangle to selectionRect. A bounding width of 50 and a
        /// selection width of 100 give a widthScale of 2. The bitmap is sized from selectionRect
        /// plus one pixel. The part size is used only for the potentiometer ratios. Unlike
        /// GetImageOfRepresentation, the OFF branch also accepts OffOnUncommanded.
        /// </summary>
        public virtual Bitmap GetImageOfRepresentationForScreen(WindOINV3.CDC.PartImageCDC partImageCDC, Rectangle selectionRect)
        {
            isNoFlange = true;
            Size size = RepresentationManager.Default.
             GetSizesOfPartObject(RepresentationManager.Default.
             GetPartCurrentName());

            //Get Dimensions of bounding rect
            int boundingMinX;
            int boundingMinY;
            int boundingMaxX;
            int boundingMaxY;

            // The rectangle follows GetBoundingRect's rule, so when OFF shapes exist the ON image
            // is also scaled by their extents.
            GetBoundingRect(out boundingMinX, out boundingMinY, out boundingMaxX, out boundingMaxY);

            Size boundingRectSize = new Size(boundingMaxX - boundingMinX, boundingMaxY - boundingMinY);

            Bitmap partImage = new Bitmap(selectionRect.Width + 1, selectionRect.Height + 1);
            Graphics graphics = Graphics.FromImage(partImage);

            WindOINV3.CDC.RACCDC partRAC = RepresentationManager.Default.PartRAC;
            float widthScale = (float)selectionRect.Width / (float)boundingRectSize.Width;
            float heightScale = (float)selectionRect.Height / (float)boundingRectSize.Height;

            // if ON image
            if (partRAC.EImage == WindOINV3.CDC.eImage.E_ON_IMAGE)
            {
                foreach (RMShape shape in this.OnShapeArray)
                {
                    if (shape != null)
                    {
                        shape.ManipulateCoordinates(widthScale, heightScale);
                        shape.Draw(partImageCDC, graphics);
                        shape.DrawShadow(partImageCDC, graphics);
                        shape.ResetIdsCoordinates();
                        isNoFlange = false;
                    }
                }
            }
            // if OFF image
            else if (WindOINV3.CDC.eImage.E_OFF_IMAGE == partRAC.EImage ||
                WindOINV3.CDC.eImage.OffOnUncommanded == partRAC.EImage)
            {
                // Only the first non-null OFF shape is measured.
                bool Isboxfirst = true;
                foreach (RMShape shape in this.OffShapeArray)
                {
                    if (shape != null)
                    {
                        shape.ManipulateCoordinates(widthScale, heightScale);

                        // Extract aspect ratio of Image widgets
                        // from RMBox .
                        if (partImageCDC.EntityType == WindOINV3.CDC.eEntityType.E_POTENTIOMETER && Isboxfirst)
                        {
                            // For potentiometers, that first shape must be an RMBox or the cast
                            // throws. It is measured after ManipulateCoordinates, so the ratio
                            // reflects the scaled plate. A plate 40 wide on a part 80 wide gives a
                            // widthRatio of 0.5.
                            RMBox Box = (RMBox)shape;
                            int intPlateWidth = Box.RightBottom.X - Box.LeftTop.X;
                            int intPlateHeight = Box.RightBottom.Y - Box.LeftTop.Y;

                            widthRatio = (float)intPlateWidth / (float)size.Width;
                            heightRatio = (float)intPlateHeight / (float)size.Height;
                            Isboxfirst = false;

                        }


                        shape.Draw(partImageCDC, graphics);
                        shape.DrawShadow(partImageCDC, graphics);
                        shape.ResetIdsCoordinates();
                        isNoFlange = false;
                    }
                }

                // The knob is drawn after all OFF shapes so it lands on top of them, using the
                // ratios just computed. The ON branch never draws it.
                if (partImageCDC.EntityType == WindOINV3.CDC.eEntityType.E_POTENTIOMETER)
                {
                    DrawKnob(partImageCDC, graphics);
                }
            }
            // we are done with the custom made graphics element,
            // delete it .
            graphics.Dispose();
            return partImage;
        } // GetImageOfRepresentationForScreen

        /// <summary>
        /// Manipulates coordinates of objects on RMBox to widthRatio and heightRatio.
        /// This is done to resize representation on RMBox.
        /// </summary>
        /// <param name="widthRatio"></param>
        /// <param name="heightRatio"></param>
        public void ManipulateCoordinates(float widthRatio, float heightRatio)
        {
            // No null checks are made here, so every slot in both arrays must hold a shape.
            foreach (RMShape onShape in OnShapeArray)
            {
                onShape.ManipulateCoordinates(widthRatio, heightRatio);
            }

            foreach (RMShape offShape in OffShapeArray)
            {
                offShape.ManipulateCoordinates(widthRatio, heightRatio);
            }
        } // ManipulateCoordinates

        /// <summary>
        /// Sets the coordinates of the ids of all shapes relative to the switch.
        /// </summary>
        public void SetIDCoordinates(Point ptOffset, int switchWidth, int switchHeight)
        {
            int boundingMinX;
            int boundingMinY;
            int boundingMaxX;
            int boundingMaxY;

            // The bounding size is computed once and passed to every shape, so all ids share the
            // same reference extents.
            GetBoundingRect(out boundingMinX, out boundingMinY, out boundingMaxX, out boundingMaxY);

            int boundingWidth = boundingMaxX - boundingMinX;
            int boundingHeight = boundingMaxY - boundingMinY;

            // Each non-null shape also receives the same offset and switch size.
            foreach (RMShape onShape in OnShapeArray)
            {
                if (onShape != null)
                {
                    onShape.SetIdsCoordinates(ptOffset, switchWidth, switchHeight, boundingWidth, boundingHeight);
                }
            }

            foreach (RMShape offShape in OffShapeArray)
            {
                if (offShape != null)
                {
                    offShape.SetIdsCoordinates(ptOffset, switchWidth, switchHeight, boundingWidth, boundingHeight);
                }
            }
        } // SetIDCoordinates

        /// <summary>
        /// Resets the coordinates of the ids of all shapes.
        /// </summary>
        public void ResetIdsCoordinates()
        {
            // Like ManipulateCoordinates, this expects every slot of both arrays to be filled.
            foreach (RMShape onShape in OnShapeArray)
            {
                onShape.ResetIdsCoordinates();
            }

            foreach (RMShape offShape in OffShapeArray)
            {
                offShape.ResetIdsCoordinates();
            }
        } // ResetIdsCoordinates

        public void GetImageOfSwitch(WindOINV3.CDC.PartImageCDC partImageCDC, Graphics g)
        {
            // Draws onto the caller's Graphics, which is not disposed here. It does not touch
            // isNoFlange, and it draws nothing for any EImage other than ON or OFF.
            WindOINV3.CDC.RACCDC partRAC = RepresentationManager.Default.PartRAC;

            // if ON image
            if (partRAC.EImage == WindOINV3.CDC.eImage.E_ON_IMAGE)
            {
                // The On branch iterates OnShapeArray, while the Off branch below uses OffShapeArray.
                foreach (RMShape shape in this.OnShapeArray)
                {
                    if (shape != null)
                    {
                        shape.ManipulateCoordinates(1, 1);
                        shape.Draw(partImageCDC, g);
                        shape.DrawShadow(partImageCDC, g);
                        shape.ResetIdsCoordinates();
                    }
                }
                return;
            }
            // if OFF image
            if (WindOINV3.CDC.eImage.E_OFF_IMAGE == partRAC.EImage)
            {
                foreach (RMShape shape in this.OffShapeArray)
                {
                    if (shape != null)
                    {
                        shape.ManipulateCoordinates(1, 1);
                        shape.Draw(partImageCDC, g);
                        shape.DrawShadow(partImageCDC, g);
                        shape.ResetIdsCoordinates();
                    }
                }
            }
        } // GetImageOfSwitch

        public void GetImageOfRepresentationOfIds(WindOINV3.CDC.PartImageCDC partImageCDC, Graphics g)
        {
            // Shapes are drawn with whatever coordinates they currently hold, with no
            // ManipulateCoordinates or reset around them, for example those set by
            // SetIDCoordinates. Loops run up to the declared count, not the array length.
            int shapeCount = 0;
            WindOINV3.CDC.RACCDC partRAC = RepresentationManager.Default.PartRAC;

            // if ON image
            if (partRAC.EImage == WindOINV3.CDC.eImage.E_ON_IMAGE)
            {
                shapeCount = m_iOnShapes;
                for (int i = 0; i < shapeCount; i++)
                {
                    if (OnShapeArray[i] != null)
                    {
                        OnShapeArray[i].Draw(partImageCDC, g);
                        OnShapeArray[i].DrawShadow(partImageCDC, g);
                    }
                }
                return;
            }
            // if OFF image
            if (WindOINV3.CDC.eImage.E_OFF_IMAGE == partRAC.EImage)
            {
                shapeCount = m_iOffShapes;
                for (int i = 0; i < shapeCount; i++)
                {
                    if (m_pOffArray[i] != null)
                    {
                        m_pOffArray[i].Draw(partImageCDC, g);
                        m_pOffArray[i].DrawShadow(partImageCDC, g);
                    }
                }
            }
        } // GetImageOfRepresentationOfIds

        
        public void DrawKnob(WindOINV3.CDC.PartImageCDC partImageCDC, Graphics g)
        {
            // ActualBox is scaled by the potentiometer ratios, and Convert.ToInt32 rounds halves
            // to the nearest even integer. For a box (0,0)-(40,80) at ratios 0.5, topLeft is (0,0)
            // and bottomRight is (20,40).
            Point topLeft = new Point(Convert.ToInt32(this.ActualBox.LeftTop.X * widthRatio),
                                      Convert.ToInt32(this.ActualBox.LeftTop.Y * heightRatio));

            Point bottomRight = new Point(Convert.ToInt32(this.ActualBox.RightBottom.X * widthRatio),
                                         Convert.ToInt32(this.ActualBox.RightBottom.Y * heightRatio));

            Color knobColor =
            partImageCDC.KnobColor;

            // These hold half the scaled box size: 20 and 10 in the example, giving BoxCenter
            // (10,20).
            int intPlateHeight = (bottomRight.Y - topLeft.Y) / 2;
            int intPlateWidth = (bottomRight.X - topLeft.X) / 2;
            Point BoxCenter = new Point((bottomRight.X + topLeft.X) / 2, (bottomRight.Y + topLeft.Y) / 2);

            // In the example, HandlePoint1 is (10-2, 20-19) = (8,1), HandlePoint2 is (9,2) and
            // HandlePoint3 is (10,3).
            Point HandlePoint1 = new Point(BoxCenter.X - (intPlateWidth / 4), BoxCenter.Y - (intPlateHeight - 1));
            Point HandlePoint2 = new Point(HandlePoint1.X + 1, HandlePoint1.Y + 1);
            Point HandlePoint3 = new Point(BoxCenter.X, HandlePoint2.Y + 1);

            // The handle is half the half-width wide and twice the centre-to-top distance tall: 5
            // by 38 in the example, with a 3 by 36 inner rectangle.
            int intHandleWidth = intPlateWidth / 2;
            int intHandleHeight = (BoxCenter.Y - HandlePoint1.Y) * 2;

            int InnerkHandleWidth = intHandleWidth - 2;
            int InnerkHandleHeight = intHandleHeight - 2;

            Rectangle rect = new Rectangle(HandlePoint1, new Size(intHandleWidth, intHandleHeight));

            Brush brushknobColor = new SolidBrush(knobColor);
            Pen penknobcolor = new Pen(knobColor, 1);

            g.FillRectangle(brushknobColor, rect);

            // GDI+ outlines cover width+1 by height+1 pixels, so subtracting 1 keeps the outline
            // inside the filled area.
            g.DrawRectangle(penknobcolor, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);

            rect = new Rectangle(HandlePoint2, new Size(InnerkHandleWidth, InnerkHandleHeight));
            g.FillRectangle(brushknobColor, rect);

            g.DrawRectangle(penknobcolor, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);

            // The inner rectangle is outlined twice. This second outline, in the colour the
            // configuration lookup returns, is the one that shows.
            Pen penRect =new Pen( WindOINV3.ProjectDB.ConfigurationDataBase.Default.OItypeData.
                QueryRGBFromByteColorVal(0), 1);

            g.DrawRectangle(penRect, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);

            Pen penShape = new Pen(Color.Black, 1);

            // A black line runs from HandlePoint3 down to the box centre: (10,3) to (10,20) in the
            // example.
            g.DrawLine(penShape, HandlePoint3, BoxCenter);

            // Only the brushes and pens created here are disposed; g belongs to the caller.
            brushknobColor.Dispose();
            penknobcolor.Dispose();
            penRect.Dispose();
            penShape.Dispose();
        }
        #endregion
    }
}

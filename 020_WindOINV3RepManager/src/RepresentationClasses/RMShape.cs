/*
 * Base class for part-image shapes, holding a color triplet whose foreground, background and
 * pattern each hold either a number or a variable name. SetColorTripletValues fills the triplet
 * from strings, and the SetVariableTriplet methods copy values from a given triplet into fields
 * whose variable names match. GetColors turns the triplet into drawing colors using the current
 * image kind and the part image, and FillDrawObjectDataForPartLibrary writes it into an export
 * object. The height ratio and bounding points are static and shared by all shapes, and derived
 * shapes such as RMPolyLine override the empty virtual methods for drawing and coordinates.
 */
using System;
using WindOINV3.CDC;
using System.Collections.Generic;
using static WindOINV3.CDC.Helper;
using System.Drawing;
using WindOINV3.ProjectDB;
using System.Drawing.Drawing2D;
using WindOINV3.Common;

namespace WindOINV3.RepManager.RepresentationClasses
{
    public class RMShape
    {
        #region Private Variables

        //Variable to hold the widthRatio and heightRatio.
        float m_fWidthRatio;

        //Variables to hold the HeightRatio (Because all shapes in a partimage have same height, only one static field it is).
        static float m_fHeightRatio;

        //Variable to hold the boundingLeftTop and boundingRightBottom
        static Point m_BoundingLeftTop;
        static Point m_BoundingRightBottom;

        //Variable to hold dummy shape or not.
        bool m_bIfDummyShape;

        //Variable to hold shadow value.
        protected int m_iShadow;

        //Variable to hold type of object.
        int m_iTypeOfDerivedClass;

        //Variable to hold the color triplet for the shape.
        protected VBCOLORTRIPLET m_Color;

        //Variable to hold the offset value for the shadow.
        Point m_ptOffset;

        /// <summary>
        /// Set by derived constructors; AddShapeToGraphicsPath uses it to choose which figure, if
        /// any, to add.
        /// </summary>
        public eRMShapeType RMShapeType;
        #endregion

        #region Public Properties
        public float WidthRatio { get => m_fWidthRatio; set => m_fWidthRatio = value; }
        /// <summary>
        /// HeightRatio, BoundingLeftTop and BoundingRightBottom are instance properties over static
        /// fields, so a value set through one shape is seen by every shape.
        /// </summary>
        public float HeightRatio { get => m_fHeightRatio; set => m_fHeightRatio = value; }
        public Point BoundingLeftTop { get => m_BoundingLeftTop; set => m_BoundingLeftTop = value; }
        public Point BoundingRightBottom { get => m_BoundingRightBottom; set => m_BoundingRightBottom = value; }
        public bool IfDummyShape { get => m_bIfDummyShape; set => m_bIfDummyShape = value; }
        public int Shadow { get => m_iShadow; set => m_iShadow = value; }
        public int TypeOfDerivedClass { get => m_iTypeOfDerivedClass; set => m_iTypeOfDerivedClass = value; }
        public VBCOLORTRIPLET PartColor { get => m_Color; set => m_Color = value; }
        public Point Offset { get => m_ptOffset; set => m_ptOffset = value; }

        /// <summary>
        /// Each shape gets its own path; both AddShapeToGraphicsPath overloads reset it before
        /// adding, so it holds only the latest figure.
        /// </summary>
        private GraphicsPath grpPath = new GraphicsPath();
        public GraphicsPath GrpPath { get => grpPath; set => grpPath = value; }
        #endregion

        #region Contructor / Destructor
        /// <summary>
        /// Also writes -1 into the static height ratio, so constructing any shape resets it for all
        /// shapes. The color triplet keeps its default until SetColorTripletValues is called.
        /// </summary>
        public RMShape(int typeOfDerivedClass)
        {
            m_iTypeOfDerivedClass = typeOfDerivedClass;
            m_bIfDummyShape = false;
            m_iShadow = 0;
            m_fWidthRatio = -1;
            m_fHeightRatio = -1;
            m_ptOffset = new Point(0, 0);
        }

        /// <summary>
        /// Copies the type code, dummy flag, bounding points and offset, but not the color triplet
        /// or RMShapeType, and resets the shadow to 0 and both ratios to -1.
        /// </summary>
        public RMShape(RMShape rmshape)
        {
            m_iTypeOfDerivedClass = rmshape.TypeOfDerivedClass;
            m_bIfDummyShape = rmshape.IfDummyShape;
            m_iShadow = 0;
            m_BoundingLeftTop = rmshape.BoundingLeftTop;
            m_BoundingRightBottom = rmshape.BoundingRightBottom;
            m_fWidthRatio =-1;
            m_fHeightRatio =-1;
            m_ptOffset = new Point(rmshape.m_ptOffset.X, rmshape.m_ptOffset.Y);
        }
        #endregion

        #region Public Methods   
        /// <summary>
        /// A string that parses as an int is stored as a number with its flag false; any other
        /// string, null included, is kept as a variable name with its flag true and the number 0.
        /// For "12", "off_b", "P", the foreground becomes 12, while the background and pattern
        /// become the variables off_b and P.
        /// </summary>
        public void SetColorTripletValues(string strForeGround, string strBackGround, string strPattern)
        {
            int parseOut = 0;
            if (!int.TryParse(strForeGround, out parseOut))
            {
                m_Color.m_bIfForeGround = true;
                m_Color.m_strForeGround = strForeGround;
                m_Color.m_ForeGround = 0;
            }
            else
            {
                m_Color.m_bIfForeGround = false;
                m_Color.m_ForeGround = int.Parse(strForeGround);
            }
            if (!int.TryParse(strBackGround, out parseOut))
            {
                m_Color.m_bIfBackGround = true;
                m_Color.m_strBackGround = strBackGround;
                m_Color.m_BackGround = 0;
            }
            else
            {
                m_Color.m_bIfBackGround = false;
                m_Color.m_BackGround = int.Parse(strBackGround);
            }
            if (!int.TryParse(strPattern, out parseOut))
            {
                m_Color.m_bIfPattern = true;
                m_Color.m_strPattern = strPattern;
                m_Color.m_Pattern = 0;
            }
            else
            {
                m_Color.m_bIfPattern = false;
                m_Color.m_Pattern = int.Parse(strPattern);
            }
        }

        /// <summary>
        /// Resolves fields holding the variable p, compared case-insensitively, and each matching
        /// field takes the background value of the given triplet. The flags stay true, so GetColors
        /// still takes its variable branches for these fields.
        /// </summary>
        public void SetVariableTripletToDefaultTripletToAppropriateVarStringForPlate(VBCOLORTRIPLET a_tplColorToSet)
        {
            if (m_Color.m_bIfBackGround && m_Color.m_strBackGround.Equals("p", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_BackGround = a_tplColorToSet.m_BackGround;
            }
            if (m_Color.m_bIfForeGround && m_Color.m_strForeGround.Equals("p", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_ForeGround = a_tplColorToSet.m_BackGround;
            }
            if (m_Color.m_bIfPattern && m_Color.m_strPattern.Equals("p", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_Pattern = a_tplColorToSet.m_BackGround;
            }
        }

        /// <summary>
        /// Works like the plate method for the variable k: each matching field takes the background
        /// value of the given triplet.
        /// </summary>
        public void SetVariableTripletToDefaultTripletToAppropriateVarStringForKnob(VBCOLORTRIPLET tplColorToSet)
        {
            if (m_Color.m_bIfBackGround && m_Color.m_strBackGround.Equals("k", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_BackGround = tplColorToSet.m_BackGround;
            }
            if (m_Color.m_bIfForeGround && m_Color.m_strForeGround.Equals("k", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_ForeGround = tplColorToSet.m_BackGround;
            }
            if (m_Color.m_bIfPattern && m_Color.m_strPattern.Equals("k", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_Pattern = tplColorToSet.m_BackGround;
            }
        }

        /// <summary>
        /// Each field takes the same-named field of the given triplet when it holds its flange
        /// name: fl_b for background, fl_f for foreground, fl_pt for pattern. The Off and On
        /// methods below follow the same scheme with off_ and on_ names.
        /// </summary>
        public void SetVariableTripletToDefaultTripletToAppropriateVarStringForFlange(VBCOLORTRIPLET tplColorToSet)
        {
            if (m_Color.m_bIfBackGround && m_Color.m_strBackGround.Equals("fl_b", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_BackGround = tplColorToSet.m_BackGround;
            }
            if (m_Color.m_bIfForeGround && m_Color.m_strForeGround.Equals("fl_f", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_ForeGround = tplColorToSet.m_ForeGround;
            }
            if (m_Color.m_bIfPattern && m_Color.m_strPattern.Equals("fl_pt", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_Pattern = tplColorToSet.m_Pattern;
            }
        }

        public void SetVariableTripletToDefaultTripletToAppropriateVarStringForOff(VBCOLORTRIPLET tplColorToSet)
        {
            if (m_Color.m_bIfBackGround && m_Color.m_strBackGround.Equals("off_b", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_BackGround = tplColorToSet.m_BackGround;
            }
            if (m_Color.m_bIfForeGround && m_Color.m_strForeGround.Equals("off_f", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_ForeGround = tplColorToSet.m_ForeGround;
            }
            if (m_Color.m_bIfPattern && m_Color.m_strPattern.Equals("off_pt", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_Pattern = tplColorToSet.m_Pattern;
            }
        }

        public void SetVariableTripletToDefaultTripletToAppropriateVarStringForOn(VBCOLORTRIPLET tplColorToSet)
        {
            if (m_Color.m_bIfBackGround && m_Color.m_strBackGround.Equals("on_b", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_BackGround = tplColorToSet.m_BackGround;
            }
            if (m_Color.m_bIfForeGround && m_Color.m_strForeGround.Equals("on_f", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_ForeGround = tplColorToSet.m_ForeGround;
            }
            if (m_Color.m_bIfPattern && m_Color.m_strPattern.Equals("on_pt", StringComparison.InvariantCultureIgnoreCase))
            {
                m_Color.m_Pattern = tplColorToSet.m_Pattern;
            }
        }

        /// <summary>
        /// Each color is chosen in the same order. A variable such as off_f, fl_f or on_f takes the
        /// part image's off-or-flange value for an off image and its on-or-switch value for an on
        /// image, whatever the prefix. Any other variable string takes the plate color, and a
        /// number is looked up as an RGB color. With any other image kind, a variable leaves the
        /// empty Color or E_NONE.
        /// </summary>
        public void GetColors(PartImageCDC partImageCDC, out Color clrFore, out Color clrBack, out ePattern pattern)
        {
            clrFore = new Color();
            clrBack = new Color();
            pattern = ePattern.E_NONE;
            // The image kind comes from the shared RepresentationManager instance, not from
            // partImageCDC.
            eImage eImage = RepresentationManager.Default.PartRAC.EImage;
            if (DoesShapeContainVarForeGroundColor())
            {
                if (eImage == eImage.E_OFF_IMAGE)
                {
                    clrFore = partImageCDC.OffOrFlangeForeColor;
                }
                else if (eImage == eImage.E_ON_IMAGE)
                {
                    clrFore = partImageCDC.OnOrSwitchForeColor;
                }
            }
            else if (DoesShapeContainPAsVarForeColor())
            {
                clrFore = partImageCDC.PlateColor;
            }
            else
            {
                clrFore = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(m_Color.m_ForeGround.ToString());
            }

            if (DoesShapeContainVarBackGroundColor())
            {
                if (eImage == eImage.E_OFF_IMAGE)
                {
                    clrBack = partImageCDC.OffOrFlangeBackColor;
                }
                else if (eImage == eImage.E_ON_IMAGE)
                {
                    clrBack = partImageCDC.OnOrSwitchBackColor;
                }
            }
            else if (DoesShapeContainPAsVarBackColor())
            {
                clrBack = partImageCDC.PlateColor;
            }
            else
            {
                clrBack = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(m_Color.m_BackGround.ToString());
            }

            // Gets the pattern accoring to the eimage type of the partimage.
            if (DoesShapeContainVarPattern())
            {
                if (eImage == eImage.E_OFF_IMAGE)
                {
                    pattern = partImageCDC.OffOrFlangePattern;
                }
                else if (eImage == eImage.E_ON_IMAGE)
                {
                    pattern = partImageCDC.OnOrSwitchPattern;
                }
            }
            else
            {
                // The pattern has no plate branch: a string that is not a pattern variable falls
                // here and uses the stored number, which stays 0 unless a SetVariableTriplet
                // method changed it.
                pattern = RepresentationManager.Default.GetPatternEnumFromPatternID(m_Color.m_Pattern);
            }
        }

        /// <summary>
        /// Determines whether shape contains variable pattern
        /// </summary>
        /// <returns>Bool Values.</returns>
        private bool DoesShapeContainVarPattern()
        {
            // True only for off_pt, fl_pt or on_pt, compared after lowercasing.
            if (CheckIfTheTripletContainsVariableOrNot())
            {
                if (m_Color.m_bIfPattern)
                {
                    string strPatternVariableName = m_Color.m_strPattern.ToLowerInvariant();
                    if (string.Compare(strPatternVariableName, "off_pt") == 0
                        || string.Compare(strPatternVariableName, "fl_pt") == 0
                        || string.Compare(strPatternVariableName, "on_pt") == 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether shape contains P as variable back color.
        /// </summary>
        /// <returns>Bool Values.</returns>
        private bool DoesShapeContainPAsVarBackColor()
        {
            // Returns true for any variable string in the background, not only P; GetColors tests
            // the named variables first, so here it catches every other string.
            if (CheckIfTheTripletContainsVariableOrNot())
            {
                if (m_Color.m_bIfBackGround)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether shape contains variable back ground color.
        /// </summary>
        /// <returns>Bool Values.</returns>
        private bool DoesShapeContainVarBackGroundColor()
        {
            // Same test as the pattern check, applied to off_b, fl_b or on_b.
            if (CheckIfTheTripletContainsVariableOrNot())
            {
                if (m_Color.m_bIfBackGround)
                {
                    string strBackGroundVariable = m_Color.m_strBackGround.ToLowerInvariant();
                    if (string.Compare(strBackGroundVariable, "off_b") == 0
                        || string.Compare(strBackGroundVariable, "fl_b") == 0
                        || string.Compare(strBackGroundVariable, "on_b") == 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether shape contains P as variable for fore color
        /// </summary>
        /// <returns>Bool Values.</returns>
        private bool DoesShapeContainPAsVarForeColor()
        {
            // Like the background version, true for any variable foreground string.
            if (CheckIfTheTripletContainsVariableOrNot())
            {
                if (m_Color.m_bIfForeGround)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether shape contains variable for fore color.
        /// </summary>
        /// <returns>Bool Values.</returns>
        private bool DoesShapeContainVarForeGroundColor()
        {
            // Same test as the pattern check, applied to off_f, fl_f or on_f.
            if (CheckIfTheTripletContainsVariableOrNot())
            {
                if (m_Color.m_bIfForeGround)
                {
                    string strForeGroundVariable = m_Color.m_strForeGround.ToLowerInvariant();
                    if (string.Compare(strForeGroundVariable, "off_f") == 0
                        || string.Compare(strForeGroundVariable, "fl_f") == 0
                        || string.Compare(strForeGroundVariable, "on_f") == 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// True when at least one of the three fields holds a variable name rather than a number.
        /// </summary>
        public bool CheckIfTheTripletContainsVariableOrNot()
        {
            if(m_Color.m_bIfBackGround || m_Color.m_bIfForeGround || m_Color.m_bIfPattern)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The base versions of these virtual methods do nothing, so a shape that does not override
        /// one is left unchanged by it.
        /// </summary>
        public virtual void AddCoordinatesIntheArray(List<Point> pointList)
        {
        }

        public virtual void ManipulateCoordinates(float widthRatio, float heightRatio)
        {
        }

        public virtual void Draw(PartImageCDC a_PartImageCDC, Graphics g)
        {
        }

        public virtual void DrawShadow(PartImageCDC partImageCDC, Graphics g)
        {
        }

        public virtual void ResetIdsCoordinates()
        {
        }

        /// <summary>
        /// Determines whether current PartImage has P variable.
        /// </summary>
        /// <returns>Bool Values.</returns>
        public virtual bool DoShapeContainPVals()
        {
            // Checks the background, then the foreground, then the pattern, stopping at the first
            // field whose variable equals P ignoring case; numeric fields are skipped. Unlike
            // DoesShapeContainPAsVarBackColor, a name such as off_b does not count.
            bool bContainsP = false;
            if(CheckIfTheTripletContainsVariableOrNot())
            {
                // Check for background triplet value.
                if (m_Color.m_bIfBackGround)
                {
                    if (m_Color.m_strBackGround.ToUpperInvariant().CompareTo("P") == 0)
                    {
                        bContainsP = true;
                    }
                    else
                    {
                        bContainsP = false;
                    }
                }
                // Check for foreground triplet value.
                if (!bContainsP && m_Color.m_bIfForeGround)
                {
                    if (m_Color.m_strForeGround.ToUpperInvariant().CompareTo("P") == 0)
                    {
                        bContainsP = true;
                    }
                    else
                    {
                        bContainsP = false;
                    }
                }
                //Check for pattern triplet value.
                if (!bContainsP && m_Color.m_bIfPattern)
                {
                    if (m_Color.m_strPattern.ToUpperInvariant().CompareTo("P") == 0)
                    {
                        bContainsP = true;
                    }
                    else
                    {
                        bContainsP = false;
                    }
                }
            }
            return bContainsP;
        }

        /// <summary>
        /// Clears the path, then adds a rectangle for E_RMBox or an ellipse for E_RMEllipse; for
        /// any other shape type the path is left empty.
        /// </summary>
        public void AddShapeToGraphicsPath(Rectangle compRect)
        {
            if (GrpPath != null)
            {
                GrpPath.Reset();
            }

            switch (RMShapeType)
            {
                case eRMShapeType.E_RMBox:
                    GrpPath.AddRectangle(compRect);
                    break;
                case eRMShapeType.E_RMEllipse:
                    GrpPath.AddEllipse(compRect);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This overload adds a polygon only for ePolyLine; other types leave the path cleared.
        /// </summary>
        public void AddShapeToGraphicsPath(List<Point> ptList)
        {
            if (GrpPath != null)
            {
                GrpPath.Reset();
            }

            if (RMShapeType == eRMShapeType.ePolyLine)
            {
                GrpPath.AddPolygon(ptList.ToArray());
            }
        }

        public virtual void FillDrawObjectDataForPartLibrary(DrawObjectCDC drawObjectCDC)
        {
            // A variable color is exported as the byte 0xFF; a numeric one is turned into an RGB
            // color and then into its OI data value.
            drawObjectCDC.ForegroundColor = m_Color.m_bIfForeGround ? Convert.ToByte("FF", 16) : ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(
                    ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(m_Color.m_ForeGround.ToString()));

            drawObjectCDC.BackgroundColor = m_Color.m_bIfBackGround ? Convert.ToByte("FF", 16) : ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(
                    ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(m_Color.m_BackGround.ToString()));

            // The pattern is exported as 0xFF when it is a variable, otherwise as its number cast
            // to a byte; the shadow is likewise cast to a byte before bit 2 is set or cleared
            // below.
            drawObjectCDC.ByPattern = m_Color.m_bIfPattern ? Convert.ToByte("FF", 16) : (byte)m_Color.m_Pattern;
            drawObjectCDC.Shadow = (byte)m_iShadow;

            // Bit 2 of the shadow byte marks that an offset is stored. It is set when either X
            // or Y is non-zero.
            if (m_ptOffset.X != 0 || m_ptOffset.Y != 0)
            {
                byte result = drawObjectCDC.Shadow;
                BitOperations.SetBitAtPosition(ref result, 2, true);
                drawObjectCDC.Shadow = result;
                // Offsets are cast to short and written only when non-zero; the else branch leaves
                // OffsetWidth and OffsetHeight as they were.
                drawObjectCDC.OffsetWidth = ((short)m_ptOffset.X);
                drawObjectCDC.OffsetHeight = (short)m_ptOffset.Y;
            }
            else
            {
                byte result = drawObjectCDC.Shadow;
                BitOperations.SetBitAtPosition(ref result, 2, false);
                drawObjectCDC.Shadow = result;
            }
        }

        /// <summary>
        /// Empty here; RMPolyLine overrides it to scale and place its points.
        /// </summary>
        public virtual void SetIdsCoordinates(Point ptIDCoords, int switchWidth, int switchHeight, int actualWidth, int actualHeight)
        {
        }
        #endregion
    }
}

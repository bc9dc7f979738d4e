/*
 * Maps upper-cased part names to RMBasicShape objects and keeps a cursor, m_StrCurrString, naming
 * the shape that the forwarding setters write to. AddPart creates a shape and moves the cursor to
 * it, and setters called afterwards go to that shape; they are ignored if the cursor names no key.
 * Query methods that take a part name move the cursor to that name before forwarding, so a setter
 * called after a query writes to the queried part. Some queries upper-case the name themselves and
 * others use it as given, so callers of the latter must supply upper-case names.
 */
using System.Collections.Generic;
using WindOINV3.CDC;
using System;
using System.Drawing;

namespace WindOINV3.RepManager.RepresentationClasses
{
    public class PartsMap
    {
        /// <summary>
        /// Uses the default case-sensitive comparer, which is why keys are upper-cased on entry.
        /// </summary>
        Dictionary<string, RMBasicShape> m_PartsMap = new Dictionary<string, RMBasicShape>();
        public Dictionary<string, RMBasicShape> RepPartsMap
        {
            get
            {
                return m_PartsMap;
            }

            set
            {
                m_PartsMap = value;
            }
        }

        string m_StrCurrString;

        public string CurrString
        {
            get
            {
                return m_StrCurrString;
            }

            set
            {
                m_StrCurrString = value;
            }
        }

        public PartsMap()
        {
            m_PartsMap = new Dictionary<string, RMBasicShape>();
            m_StrCurrString = string.Empty;
        }

        /// <summary>
        /// Upper-cases with the invariant culture, so keys do not depend on the current culture.
        /// Add throws ArgumentException if the part already exists, and the cursor then keeps its
        /// previous value.
        /// </summary>
        public void AddPart(string part)
        {
            part = part.ToUpperInvariant();
            m_PartsMap.Add(part, new RMBasicShape());
            m_StrCurrString = part;
        }

        /// <summary>
        /// Ignored when the cursor names no part.
        /// </summary>
        public void AddBasicShape(int basicShapeID)
        {
            if(m_PartsMap.ContainsKey(m_StrCurrString))
            {
                m_PartsMap[m_StrCurrString].AddBasicShape(basicShapeID);

            }
            return;
        }

        /// <summary>
        /// Forwards to the current shape. Like the setters below, it needs AddPart or a
        /// cursor-moving query to have run first.
        /// </summary>
        public void AddPartName(String partName, string styleString, int cfgStyleNo)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.AddPartName(partName, styleString, cfgStyleNo);
            }
        }

        public void SetID(int id)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if(basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetID(id);
            }
            
        }


        public void SetDefaultSize(Size defaultSize)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetDefaultSize(defaultSize);
            }
        }

        public void SetMinSize(Size minSize)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetMinSize(minSize);
            }
        }

        public void AddShape(RMShape newShape)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.AddShape(newShape);
            }
        }
        public void SetOffShapesNumber(int offShapesNo)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetOffShapesNumber(offShapesNo);
            }
        }
        public void SetOffColor(VBCOLOR vbOffColor)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetOffColor(vbOffColor);
            }
        }

        public void SetKnobColor(String color)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetKnobColor(color);
            }
        }

        public void SetOnShapesNumber(int onShapesNo)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetOnShapesNumber(onShapesNo);
            }
        }
        public void SetOnColor(VBCOLOR vbOnColor)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetOnColor(vbOnColor);
            }
        }
        public void SetChar(int charVal)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetChar(charVal);
            }
        }
        public void SetAct(RMBox rmBox)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetAct(rmBox);
            }
        }
        public void SetFlange(VBCOLOR vbclrFlange)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetFlange(vbclrFlange);
            }
        }
        public void SetPlate(VBCOLORTRIPLET vbclrtPlate)
        {
            RMBasicShape basicShapeForCurrPart = GetBasicShapeForCurrPart();
            if (basicShapeForCurrPart != null)
            {
                basicShapeForCurrPart.SetPlate(vbclrtPlate);
            }
        }

        /// <summary>
        /// Moves the cursor to partName without upper-casing it, so a mixed-case name finds no
        /// shape and yields null.
        /// </summary>
        public Representation GetParticularRepresentation(string partName, int repID)
        {
            SetCurrString(partName);
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            Representation rep = null;
            if (currShape != null)
            {
                rep = currShape.GetParticularRepresentation(repID);
            }
            return rep;
        }

        /// <summary>
        /// Returns 0 when the part is unknown, the same value the shape returns when nothing
        /// matches.
        /// </summary>
        public int GetComplexIDByFlangeID(string partName, int flangeID)
        {
            int iID = 0;
            SetCurrString(partName.ToUpperInvariant());
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if (currShape != null)
            {
                iID = currShape.GetComplexIDByFlangeID(flangeID);
            }
            return iID;
        }


        private void SetCurrString(string partName)
        {
            CurrString = partName;
        }

        /// <summary>
        /// Returns null for an unknown cursor instead of throwing; every forwarding method relies
        /// on this to skip silently.
        /// </summary>
        private RMBasicShape GetBasicShapeForCurrPart()
        {
            RMBasicShape result = null;
            RepPartsMap.TryGetValue(m_StrCurrString, out result);
            return result;
        }

        /// <summary>
        /// The name is used as given, and an unknown part gives a 0×0 size.
        /// </summary>
        public Size GetMinMaxSizeForAllPartsAsPerStyle(string partName, int appearenceStyle)
        {
            Size szImageSize = new Size(0, 0);
            SetCurrString(partName);
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if(currShape != null)
            {
                szImageSize = currShape.GetMinMaxSizeForAllPartsAsPerStyle(appearenceStyle);
            }

            return szImageSize;
        }

        /// <summary>
        /// The name is used as given, and an unknown part gives 0.
        /// </summary>
        public int GetVolumeTypeForPotentiometerUsingRepID(string partName ,int ObjectID)
        {
            int iVolumeType = 0;
            SetCurrString(partName);
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if (currShape != null)
            {
                iVolumeType = currShape.GetVolumeTypeForPotentiometerUsingRepID(ObjectID);
            }
            return iVolumeType;
        }

        public Size GetMinMaxSizeForAllParts(string partName)
        {
            Size szImageSize = new Size(0, 0);
            SetCurrString(partName.ToUpperInvariant());
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if (currShape != null)
            {
                szImageSize = currShape.GetMinMaxSizeForAllParts();
            }

            return szImageSize;
        }

        /// <summary>
        /// Returns -1 when the part is unknown, matching the value returned for an unknown
        /// representation name.
        /// </summary>
        public int GetRepresentationId(string currentPartName, string repName)
        {
            SetCurrString(currentPartName.ToUpperInvariant());
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if (currShape != null)
            {
                return currShape.GetRepresentationId(repName);
            }
            return -1;
        }

        internal Representation GetDefaultRepresentation(string currentPartName, int rpcmValue)
        {
            SetCurrString(currentPartName.ToUpperInvariant());
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if (currShape != null)
            {
                return currShape.GetDefaultRepresentation(rpcmValue);
            }
            return null;
        }

        /// <summary>
        /// Acts on whichever part the cursor names, which a preceding query may have moved.
        /// </summary>
        public void SetPictureImageSize(Size szImage)
        {
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if (currShape != null)
            {
                currShape.SetPictureImageSize(szImage);
            }
        }

        public void SetOffImagePath(string offImagePath)
        {
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if (currShape != null)
            {
                currShape.SetOffImagePath(offImagePath);
            }
        }
        public void SetOnImagePath(string onImagePath)
        {
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if (currShape != null)
            {
                currShape.SetOnImagePath(onImagePath);
            }
        }

        /// <summary>
        /// Takes the part name from viewBrowserCDC and upper-cases it before selecting the shape.
        /// </summary>
        public void GetPictureRepresentationDetails(ViewBrowserCDC viewBrowserCDC ,int appstyle)
        {
            String partName = viewBrowserCDC.PartName;
            partName = partName.ToUpperInvariant();
            SetCurrString(partName);
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if (currShape != null)
            {
                currShape.GetPictureRepresentationDetails(viewBrowserCDC, appstyle);
            }
        }

        public void ChangeRepresentationObjectToComplexRepresenatation()
        {
            RMBasicShape currShape = GetBasicShapeForCurrPart();
            if (currShape != null)
            {
                currShape.ChangeRepresentationObjectToComplexRepresenatation();
            }
        }

        public void SetSwitchNumber(int switchCnt)
        {
            RMBasicShape rMBasicShape = GetBasicShapeForCurrPart();
            if(rMBasicShape != null)
            {
                rMBasicShape.SetSwitchNumber(switchCnt);
            }
        }

        /// <summary>
        /// Looks up the representation whose ID equals the switch's ComponentID in the current
        /// shape. It gives the switch its own copy of that representation and then adds the switch
        /// to the shape.
        /// </summary>
        public void AddSwitch(RMSwitch newSwitch)
        {
            Representation rep = GetRepresentationForSwitchID(newSwitch.ComponentID);
            Representation newRep = new Representation(rep);
            if (newRep != null)
            {
                newSwitch.SwitchRepresentation = newRep;
            }
            RMBasicShape rMBasicShape = GetBasicShapeForCurrPart();
            if (rMBasicShape != null)
            {
                rMBasicShape.AddSwitch(newSwitch);
            }

        }

        /// <summary>
        /// Stops without change when the current shape has no representation with a_iID; otherwise
        /// it passes the ID together with the found representation.
        /// </summary>
        public void SetBaseId(int a_iID)
        {
            Representation rep = GetRepresentationForTheID(a_iID);
            if (rep == null)
                return;
            RMBasicShape rMBasicShape = GetBasicShapeForCurrPart();
            if (rMBasicShape != null)
            {
                rMBasicShape.SetBaseId(a_iID, rep);
            }
        }

        /// <summary>
        /// Returns null when the cursor names no part.
        /// </summary>
        public Representation GetRepresentationForSwitchID(int CompID)
        {
            Representation rep = null;
            RMBasicShape rMBasicShape = GetBasicShapeForCurrPart();
            if (rMBasicShape != null)
            {
                rep = rMBasicShape.GetRepresentationForGivenId(CompID);
            }

            return rep;
        }

        public Representation GetRepresentationForTheID(int a_ilD)
        {
            RMBasicShape rMBasicShape = GetBasicShapeForCurrPart();
            if (rMBasicShape == null)
                return null;
            return rMBasicShape.GetRepresentationForGivenId(a_ilD);
        }
    }
}

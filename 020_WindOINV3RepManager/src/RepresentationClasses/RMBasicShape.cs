using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindOINV3.CDC;

namespace WindOINV3.RepManager.RepresentationClasses
{
    /// <summary>
    /// Keeps one IDList per basic shape id and a cursor, m_CurrShapeId, that picks which list the
    /// setters write to and the getters read from. Many lookups move the cursor as a side effect,
    /// so a setter called after a lookup writes to whatever shape that lookup stopped on.
    /// </summary>
    public class RMBasicShape
    {
        #region Data Members
        /// <summary>
        /// Keys are the basic shape ids; m_SupportedShapes holds the same ids in the order they
        /// were first added, and the searches below walk that list, so the first shape added wins
        /// when a repid is found in more than one.
        /// </summary>
        private Dictionary<int, IDList> m_basicShapeMap = new Dictionary<int, IDList>();
        private int m_CurrShapeId;
        private List<int> m_SupportedShapes = new List<int>();//signifies the supported shapes by the parts
        #endregion


        #region Propeties
        /// <summary>
        /// Gets or sets the basic shape map.
        /// </summary>
        /// <value>The basic shape map.</value>
        public Dictionary<int, IDList> BasicShapeMap
        {
            get { return m_basicShapeMap; }
            set { m_basicShapeMap = value; }
        }

        /// <summary>
        /// Gets or sets the curr shape id.
        /// </summary>
        /// <value>The curr shape id.</value>
        public int CurrShapeId
        {
            get { return m_CurrShapeId; }
            set { m_CurrShapeId = value; }
        }


        /// <summary>
        /// Gets or sets the supported shapes.
        /// </summary>
        /// <value>The supported shapes.</value>
        public List<int> SupportedShapes
        {
            get { return m_SupportedShapes; }
            set { m_SupportedShapes = value; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="RMBasicShape"/> class.
        /// </summary>
        public RMBasicShape()
        {
            m_basicShapeMap = new Dictionary<int, IDList>();
            m_CurrShapeId = 0;
        }

        #endregion


        /// <summary>
        /// Makes basicShapeID the current shape and creates its list the first time only. Adding an
        /// existing id again just moves the cursor, so later setters add to the list already there
        /// instead of replacing it.
        /// </summary>
        public void AddBasicShape(int basicShapeID)
        {
            if (m_basicShapeMap.ContainsKey(basicShapeID))
            {
                // Note : to handle support for shape modifier if in case option is used repeatedly
                // For Example: Vertical Button Option 1 : Binary 5 position Vertical Switch with symbols on top : (Size : 25*25)
                // Vertical Button Option 2: Binary 5 Position Vertical Switch with labels on bottom : (Size : 50 *25 )
                m_CurrShapeId  = basicShapeID;
                return;
            }
            m_basicShapeMap.Add(basicShapeID, new IDList());
            m_SupportedShapes.Add(basicShapeID);
            m_CurrShapeId = basicShapeID;
        }

        public void AddPartName(string partName, string styleString, int cfgStyleNo)
        {
            // When the current shape id has no list, for example before any AddBasicShape call
            // while the cursor is still 0, the call is silently dropped. All the setters below
            // follow this same rule.
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.AddPartName(partName, styleString, cfgStyleNo);
            }
        }

        /// <summary>
        /// Sets the ID.
        /// </summary>
        /// <param name="id">The id.</param>
        public void SetID(int id)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetID(id);
            }
        }


        /// <summary>
        /// Sets the default size.
        /// </summary>
        /// <param name="defaultSize">Size of the default.</param>
        public void SetDefaultSize(Size defaultSize)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetDefaultSize(defaultSize);
            }
        }

        /// <summary>
        /// Sets the min size.
        /// </summary>
        /// <param name="minSize">Size of the min.</param>
        public void SetMinSize(Size minSize)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetMinSize(minSize);
            }
        }

        /// <summary>
        /// Adds the shape.
        /// </summary>
        /// <param name="newShape">The new shape.</param>
        public void AddShape(RMShape newShape)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.AddShape(newShape);
            }
        }

        /// <summary>
        /// Sets the off shapes number.
        /// </summary>
        /// <param name="OffShapesNo">The off shapes no.</param>
        public void SetOffShapesNumber(int OffShapesNo)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetOffShapesNumber(OffShapesNo);
            }
        }


        /// <summary>
        /// Sets the color of the off.
        /// </summary>
        /// <param name="VBOffColor">Color of the VB off.</param>
        public void SetOffColor(VBCOLOR VBOffColor)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetOffColor(VBOffColor);
            }
        }

        public void SetKnobColor(string color)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetKnobColor(color);
            }
        }

        /// <summary>
        /// Sets the on shapes number.
        /// </summary>
        /// <param name="onShapesNo">The on shapes no.</param>
        public void SetOnShapesNumber(int onShapesNo)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetOnShapesNumber(onShapesNo);
            }
        }

        /// <summary>
        /// Sets the color of the on.
        /// </summary>
        /// <param name="vbOffColor">Color of the vb off.</param>
        public void SetOnColor(VBCOLOR vbOffColor)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetOnColor(vbOffColor);
            }
        }

        /// <summary>
        /// Sets the char.
        /// </summary>
        /// <param name="charVal">The char val.</param>
        public void SetChar(int charVal)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetChar(charVal);
            }
        }

        /// <summary>
        /// Gets the particular representation.
        /// Representation values is the representation setno combined with the value where we have make it flange
        /// example: if flange then repid is 100001,200002,etc
        /// representation id are unique across the shapes.
        /// So first search for the repid in all shape
        /// </summary>
        /// <param name="repID">ID of the rep.</param>
        /// <returns></returns>
        public Representation GetParticularRepresentation(int repID)
        {
            // Walks every shape because a repid is looked up without knowing its shape. On return
            // the cursor is left on the shape that held the match, or on the last shape if nothing
            // matched.
            for (int i = 0; i < m_SupportedShapes.Count; i++)
            {
                m_CurrShapeId = m_SupportedShapes[i];

                //Get IDList for the curr shape
                IDList CurrIdList = GetListForCurrShape();
                Representation repRetVal = null;
                repRetVal = CurrIdList.GetParticularRepresentation(repID);
                if (repRetVal != null)
                {
                    return repRetVal;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns 0 when no shape maps the flange id; 0 therefore cannot be a valid complex id.
        /// The cursor stays on the shape that matched, or on the last one.
        /// </summary>
        public int GetComplexIDByFlangeID(int flangeID)
        {
            int RetVal = 0;
            for (int i = 0; i < m_SupportedShapes.Count; i++)
            {
                m_CurrShapeId = m_SupportedShapes[i];
                RetVal = GetListForCurrShape().GetComplexIDByFlangeID(flangeID);
                if (0 != RetVal)
                {
                    break;
                }
            }
            return RetVal;
        }


        /// <summary>
        /// Gets the IList for the curr shape.
        /// </summary>
        /// <returns></returns>
        public IDList GetListForCurrShape()
        {
            // Returns null rather than throwing for an unknown cursor. Callers that dereference
            // the result directly get a NullReferenceException for a style never added.
            IDList IdList = null;
            if (m_basicShapeMap.TryGetValue(m_CurrShapeId, out IdList) == true)
            {
                return IdList;
            }
            return null;
        }

        /// <summary>
        /// Sets the act.
        /// </summary>
        /// <param name="rmBox">The rm box.</param>
        public void SetAct(RMBox rmBox)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetAct(rmBox);
            }
        }

        /// <summary>
        /// Sets the flange.
        /// </summary>
        /// <param name="vbclrFlange">The VBCLR flange.</param>
        public void SetFlange(VBCOLOR vbclrFlange)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetFlange(vbclrFlange);
            }
        }

        /// <summary>
        /// Sets the plate.
        /// </summary>
        /// <param name="vbclrtPlate">The vbclrt plate.</param>
        public void SetPlate(VBCOLORTRIPLET vbclrtPlate)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetPlate(vbclrtPlate);
            }
        }

        public void GetImageNamesForShape(ViewBrowserCDC viewBrowserCDC, int appearenceStyle)
        {
            // The appearance style is used directly as the shape id, so the style must have been
            // added through AddBasicShape, or the next line dereferences null.
            m_CurrShapeId = appearenceStyle;
            GetListForCurrShape().GetImageNamesForShape(viewBrowserCDC, appearenceStyle);

        }

        public void SetDefaultStandardImageId(PartImageCDC partImageCDC)
        {
            GetListForCurrShape().SetDefaultStandardImageId(partImageCDC);
        }

        public void GetImageListForShape(ViewBrowserCDC viewBrowserCDC, int appearenceStyle)
        {
            m_CurrShapeId = appearenceStyle;
            GetListForCurrShape().GetImageListForShape(viewBrowserCDC, appearenceStyle);
        }

        public int GetOffImageID()
        {
            //only for vertical button on bottom option2 and floating label
            m_CurrShapeId = 4;
            return GetListForCurrShape().GetOffImageID();

        }

        /// <summary>
        /// Returns (0, 0) when appearenceStyle is not among the supported shapes. The cursor ends
        /// on the matching shape, or on the last shape when there is none.
        /// </summary>
        public Size GetMinMaxSizeForAllPartsAsPerStyle(int appearenceStyle)
        {
            Size sizeRetval = new Size(0, 0);

            foreach (int shapeId in m_SupportedShapes)
            {
                m_CurrShapeId = shapeId;
                if (appearenceStyle == m_CurrShapeId)
                {
                    sizeRetval = GetListForCurrShape().GetMinMaxSizeForAllParts();
                    break;
                }
            }
            return sizeRetval;
        }

        public int GetVolumeTypeForPotentiometerUsingRepID(int ObjectID)
        {
            return getSuppoertedShapeIDForRepresentation(ObjectID);
        }

        /// <summary>
        /// Returns -1 when no shape holds the representation; otherwise it returns the shape id,
        /// which the caller treats as the potentiometer volume type.
        /// </summary>
        private int getSuppoertedShapeIDForRepresentation(int ObjectID)
        {
            int SuppoertedShapeID = -1;
            for (int i = 0; i < m_SupportedShapes.Count; i++)
            {
                m_CurrShapeId = m_SupportedShapes[i];

                //Get IDList for the curr shape
                IDList CurrIdList = GetListForCurrShape();
                Representation repRetVal = null;
                repRetVal = CurrIdList.GetParticularRepresentation(ObjectID);
                if (repRetVal != null)
                {
                    SuppoertedShapeID = m_CurrShapeId;
                    break;
                }
            }
            return SuppoertedShapeID;
        }


        /// <summary>
        /// Gets the min max size for all parts.
        /// </summary>
        /// <returns></returns>
        public Size GetMinMaxSizeForAllParts()
        {
            // Takes the largest width and the largest height on their own, so they may come from
            // different shapes. For sizes 25x25 and 50x20 the result is 50x25. With no supported
            // shapes the indexing below throws.
            List<Size> sizeList = new List<Size>();
            Size sizeRetval = new Size(0, 0);
            foreach (int id in m_SupportedShapes)
            {
                m_CurrShapeId = id;

                //Get IDList for the curr shape
                IDList IdList = GetListForCurrShape();

                sizeList.Add(IdList.GetMinMaxSizeForAllParts());
            }

            List<int> widthList = new List<int>();
            List<int> heightList = new List<int>();
            foreach (Size sz in sizeList)
            {
                widthList.Add(sz.Width);
                heightList.Add(sz.Height);
            }
            widthList.Sort(new SortInt());
            heightList.Sort(new SortInt());
            // Taking the last element after the sort gives the maximum only if SortInt sorts in
            // ascending order.
            int maxWidth = widthList[m_SupportedShapes.Count - 1];
            int maxHeight = heightList[m_SupportedShapes.Count - 1];
            sizeRetval = new Size(maxWidth, maxHeight);
            return sizeRetval;
        }

        /// <summary>
        /// Gets the id for the given rep name.
        /// </summary>
        /// <param name="repName">Name of the rep.</param>
        /// <returns></returns>
        public int GetRepresentationId(string repName)
        {
            // Returns the first id found in shape order, or -1 when no shape knows the name.
            foreach (int id in m_SupportedShapes)
            {
                m_CurrShapeId = id;
                int repId = GetListForCurrShape().GetRepresentationId(repName);
                if (-1 != repId)
                {
                    return repId;
                }
            }
            return -1;
        }

        /// <summary>
        /// Gets the default representation.
        /// </summary>
        /// <param name="rpcmConstValue">The RPCM const value.</param>
        /// <returns>
        /// When Representation class is returned to rpcm only the following fields are used:
        /// 1.stdImgNo
        /// 2.actIndex
        /// 3.fltIndex
        /// 4.altIndex
        /// 
        /// Here both actindex and altindex is taken from here. fltindex is obtained from EvalFlangePlate
        /// </returns>
        internal Representation GetDefaultRepresentation(int rpcmConstValue)
        {
            Representation repRetVal = null;
            // Here the rpcm constant value doubles as the shape id and moves the cursor, so
            // setters called afterwards go to this shape.
            m_CurrShapeId = rpcmConstValue;
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                repRetVal = IdList.GetDefaultRepresentation();
            }
            return repRetVal;
        }

        internal Representation GetDefaultRepresentationOnStringChange()
        {
             // Uses the cursor as it was left by earlier calls and throws if that shape has no
             // list.
             Representation repRetVal = GetListForCurrShape().GetDefaultRepresentationOnStringChange();
             if (repRetVal != null)
             {
                 return repRetVal;
             }
            return null;
        }

        public void SetPictureImageSize(Size szImage)
        {
            IDList idList = GetListForCurrShape();
            if (idList != null)
            {
                idList.PictureImageSize = szImage;
            }
        }

        public void SetOffImagePath(string offImagePath)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetOffImagePath(offImagePath);
            }
        }

        public void SetOnImagePath(string onImagePath)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetOnImagePath(onImagePath);
            }
        }

        internal void GetPictureRepresentationDetails(ViewBrowserCDC viewBrowserCDC, int appstyle)
        {
            m_CurrShapeId = appstyle;
            IDList idList = GetListForCurrShape();
            if (idList != null)
            {
                idList.GetPictureRepresentationDetails(viewBrowserCDC, appstyle);
            }
        }

        public void ChangeRepresentationObjectToComplexRepresenatation()
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.ChangeRepresentationObjectToComplexRepresenatation();
            }
        }

        public void SetSwitchNumber(int switchCnt)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.SetSwitchNumber(switchCnt);
            }
        }

        public Representation GetRepresentationForGivenId(int CompID)
        {
            Representation RetVal = null;
            IDList currIdList;
            // Looks only in shape 5, whatever the cursor holds, and does not move the cursor.
            BasicShapeMap.TryGetValue(5, out currIdList);
            if (currIdList != null)
            {
                RetVal = currIdList.GetParticularRepresentation(CompID);
            }
            return RetVal;
        }

        public void AddSwitch(RMSwitch newSwitch)
        {
            IDList IdList = GetListForCurrShape();
            if (IdList != null)
            {
                IdList.AddSwitch(newSwitch);
            }
        }

        public void SetBaseId(int a_id, Representation a_pRepresentation)
        {
            IDList IdList = GetListForCurrShape();
            if(IdList != null)
            {
                IdList.SetBaseId(a_id,a_pRepresentation);
            }
        }
    }
}

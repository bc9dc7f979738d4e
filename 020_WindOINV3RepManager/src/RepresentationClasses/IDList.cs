/*
 * Keeps the representations of one part object, keyed by part name, plus a cursor (CurrPartName)
 * that names the entry the Set/Add methods write to. AddPartName creates an Ids entry and moves
 * the cursor to it, so loading code calls it first and then the setters for that entry. Each
 * setter silently does nothing if the cursor names no entry. PartNameArray holds, in insertion
 * order, the names whose style string was stored, and most queries walk it rather than the
 * dictionary. Many queries move the cursor as they walk and leave it on the last part visited, so
 * a setter called after a query writes to that part. HasStyleString decides whether parts are
 * filtered by RepresentationManager.Default.PStyleString.
 */
using System.Collections.Generic;
using WindOINV3.CDC;
using System;
using System.Drawing;

namespace WindOINV3.RepManager.RepresentationClasses
{
    public class IDList
    {
        /// <summary>
        /// Maps a part name to its Ids wrapper with the default case-sensitive comparer, so names
        /// must match exactly.
        /// </summary>
        Dictionary<string, Ids> m_IdsListMap = new Dictionary<string, Ids>();

        public Dictionary<string, Ids> IdsListMap
        {
            get
            {
                return m_IdsListMap;
            }

            set
            {
                m_IdsListMap = value;
            }
        }

        /// <summary>
        /// Cursor into m_IdsListMap; the constructor sets it to string.Empty before any lookup,
        /// because a null key would make TryGetValue in GetIdsForCurrPartName throw
        /// ArgumentNullException.
        /// </summary>
        string m_strCurrPartName = null;

        public string CurrPartName
        {
            get
            {
                return m_strCurrPartName;
            }

            set
            {
                m_strCurrPartName = value;
            }
        }

        /// <summary>
        /// AddPartName puts a name here only after adding it to m_IdsListMap, and the lookups
        /// written as m_IdsListMap[name] rely on every listed name being a key.
        /// </summary>
        List<string> m_PartNameArray = new List<string>();

        public List<string> PartNameArray
        {
            get
            {
                return m_PartNameArray;
            }

            set
            {
                m_PartNameArray = value;
            }
        }

        /// <summary>
        /// Copied into the picture image data by GetPictureRepresentationDetails; nothing in this
        /// class computes it.
        /// </summary>
        Size m_PictureImageSize;

        public Size PictureImageSize
        {
            get
            {
                return m_PictureImageSize;
            }

            set
            {
                m_PictureImageSize = value;
            }
        }

        public IDList()
        {
            m_IdsListMap = new Dictionary<string, Ids>();
            m_strCurrPartName = string.Empty;
            m_PartNameArray = new List<string>();
        }

        /// <summary>
        /// Registers a new part: the cursor moves to partName, a fresh Ids gets the config style
        /// number and the name, and the entry is added to the map. Dictionary.Add throws
        /// ArgumentException on a duplicate name and ArgumentNullException on null, and in both
        /// cases the cursor has already moved. The name joins PartNameArray only when the
        /// representation reports the same style string, and Ids.AddPartName stores it only for a
        /// non-empty name. For an empty name, the default representation's style string decides.
        /// </summary>
        public void AddPartName(String partName, string styleString, int cfgStyleNo)
        {
            m_strCurrPartName = partName;
            Ids newId = new Ids();
            if (newId != null)
            {
                newId.PCfgStyleNo = cfgStyleNo;
                newId.AddPartName(partName, styleString);
                m_IdsListMap.Add(partName, newId);
                m_strCurrPartName = partName;
                if(styleString == newId.PartRepresentation.StyleString)
                {
                    m_PartNameArray.Add(partName);
                }
            }
        }

        /// <summary>
        /// Forwards to the current part's Ids. This setter and the ones below do nothing when the
        /// cursor names no entry, so they must follow AddPartName, or a query that set the cursor,
        /// for the intended part.
        /// </summary>
        public void SetID(int id)
        {
            Ids id1 = GetIdsForCurrPartName();
            if (id1 != null)
            {
                id1.SetID(id);
            }
        }

        public void SetDefaultSize(Size defaultSize)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.SetDefaultSize(defaultSize);
            }
        }

        public void SetMinSize(Size minSize)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.SetMinSize(minSize);
            }
        }

        public void AddShape(RMShape newShape)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.AddShape(newShape);
            }
        }

        public void SetOffShapesNumber(int offShapesNo)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.SetOffShapesNumber(offShapesNo);
            }
        }

        public void SetOffColor(VBCOLOR vbOffColor)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.SetOffColor(vbOffColor);
            }
        }

        public void SetOnShapesNumber(int onShapesNo)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.SetOnShapesNumber(onShapesNo);
            }
        }
        /// <summary>
        /// Passes the raw text through unchanged; Ids.SetKnobColor parses it as a pattern and a
        /// background number.
        /// </summary>
        public void SetKnobColor(string color)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.SetKnobColor(color);
            }
        }

        public void SetOnColor(VBCOLOR vbOnColor)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.SetOnColor(vbOnColor);
            }
        }

        public void SetAct(RMBox rmBox)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.SetAct(rmBox);
            }
        }

        public void SetFlange(VBCOLOR vbclrFlange)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.SetFlange(vbclrFlange);
            }
        }

        public void SetPlate(VBCOLORTRIPLET vbclrtPlate)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if (idForCurrPart != null)
            {
                idForCurrPart.SetPlate(vbclrtPlate);
            }
        }

        public void SetChar(int charVal)
        {
            Ids idForCurrPart = GetIdsForCurrPartName();
            if(idForCurrPart != null)
            {
                idForCurrPart.SetChar(charVal);
            }
        }

        /// <summary>
        /// Scans all map entries, not just PartNameArray, and returns the first representation
        /// whose Id equals repID, or null if none does. With duplicate Ids the result depends on
        /// dictionary enumeration order. The cursor is not changed.
        /// </summary>
        public Representation GetParticularRepresentation(int repID)
        {
            foreach(Ids id in m_IdsListMap.Values)
	        {
                Representation rep = null;
                rep = id.PartRepresentation;
                if (rep != null)
                {
                    if (rep.Id == repID)
                    {
                        return rep;
                    }
                }                
            }
            return null;
        }


        /// <summary>
        /// Finds the ComplexRepresentation whose BaseId equals flangeID and returns that
        /// representation's own Id. It returns 0 when no complex entry matches, which callers
        /// cannot tell apart from a real Id of 0.
        /// </summary>
        public int GetComplexIDByFlangeID(int flangeID)
        {
            int iID = 0;
            foreach (Ids id in m_IdsListMap.Values)
            {
                Representation rep = id.PartRepresentation;
                if (rep != null)
                {
                    if (rep is ComplexRepresentation)
                    {
                        if (((ComplexRepresentation)rep).BaseId == flangeID)
                        {
                            iID = ((ComplexRepresentation)rep).Id;
                            break;
                        }
                    }
                }
            }
            return iID;
        }

        /// <summary>
        /// Fills the image-name list of the data stored for appearenceStyle with the names of the
        /// parts to show, moving the cursor to each one added.
        /// </summary>
        public void GetImageNamesForShape(ViewBrowserCDC viewBrowserCDC ,int appearenceStyle)
        {
            PartObjectOnOffImageData imageData;
            // With an empty style map there is nothing to fill, so the method leaves before
            // touching imageData.
            if(viewBrowserCDC.AppearenceStyleToImageData.Count > 0)
            {
                viewBrowserCDC.AppearenceStyleToImageData.TryGetValue(appearenceStyle, out imageData);
            }
            else
            {
                return;
            }
            // When the regular entry carries neither an on nor an off image list, the entry for
            // the same style in the picture map is used instead.
            if(imageData.m_ImageListOfOffState == null && imageData.m_ImageListOfOnState == null)
            {
                if (viewBrowserCDC.PictureAppearnceStyleToPictureData.Count > 0)
                {
                    viewBrowserCDC.PictureAppearnceStyleToPictureData.TryGetValue(appearenceStyle, out imageData);
                }             
            }

            // If neither source has image lists, no names are collected.
            if (imageData.m_ImageListOfOffState == null && imageData.m_ImageListOfOnState == null)
            {
                return;
            }

            // Names are appended without clearing the list first, so a second call for the same
            // style adds them again. With style filtering on, only parts whose style string equals
            // the manager's current PStyleString are listed; otherwise every name in PartNameArray
            // is.
            for (int i = 0; i < m_PartNameArray.Count;i++)
            {
                if (HasStyleString())
                {
                    if (string.Equals(m_IdsListMap[m_PartNameArray[i]].PartRepresentation.StyleString, RepresentationManager.Default.PStyleString))
                    {
                        m_strCurrPartName = m_PartNameArray[i];
                        imageData.m_StrListImageNames.Add(m_strCurrPartName);
                    }
                }
                else
                {
                    m_strCurrPartName = m_PartNameArray[i];
                    imageData.m_StrListImageNames.Add(m_strCurrPartName);
                }
            }
        }

        /// <summary>
        /// Makes partImageCDC.OFFImageID point at a representation that fits the current style.
        /// </summary>
        public void SetDefaultStandardImageId(PartImageCDC partImageCDC)
        {
            Representation rep = GetParticularRepresentation(partImageCDC.OFFImageID);
            if (rep != null)
            {
                // The ID is kept as is when filtering is off or the representation already has the
                // current style. Otherwise it is replaced by the Id of the first listed part whose
                // style string matches, and the cursor is left on that part.
                if(HasStyleString() && !string.Equals(rep.StyleString, RepresentationManager.Default.PStyleString))
                {
                    for (int i = 0; i < m_PartNameArray.Count;i++)
                    {
                        if (string.Equals(m_IdsListMap[m_PartNameArray[i]].PartRepresentation.StyleString, RepresentationManager.Default.PStyleString))
                        {
                            m_strCurrPartName = m_PartNameArray[i];
                            Ids id1 = GetIdsForCurrPartName();
                            if (id1 != null)
                            {
                                if (id1.PartRepresentation != null)
                                {
                                    // In an unchecked context the ushort cast keeps only the low
                                    // 16 bits, so an Id of 70000 becomes 4464.
                                    partImageCDC.OFFImageID = (ushort)id1.PartRepresentation.Id;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // If OFFImageID names no known representation, the first listed part with a
                // non-null representation supplies the ID, regardless of style. With an empty
                // PartNameArray the ID stays unchanged.
                for (int i = 0; i < m_PartNameArray.Count; i++)
                {
                    {
                        m_strCurrPartName = m_PartNameArray[i];
                        Ids id1 = GetIdsForCurrPartName();
                        if (id1 != null)
                        {
                            if (id1.PartRepresentation != null)
                            {
                                partImageCDC.OFFImageID = (ushort)id1.PartRepresentation.Id;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the manager's current part name equals the name of one of the
        /// eight eParts values below. For those parts the name lists and image lists are filtered
        /// by style string.
        /// </summary>
        private bool HasStyleString()
        {
            bool result = false;
            if (string.Equals(RepresentationManager.Default.GetPartCurrentName(), eParts.CMET_VW2F.ToString()) ||
                        string.Equals(RepresentationManager.Default.GetPartCurrentName(), eParts.MMET_VW2F.ToString()) ||
                        string.Equals(RepresentationManager.Default.GetPartCurrentName(), eParts.MPIE_VW2F.ToString()) ||
                        string.Equals(RepresentationManager.Default.GetPartCurrentName(), eParts.CPIE_VW2F.ToString()) ||
                        string.Equals(RepresentationManager.Default.GetPartCurrentName(), eParts.MGPH_VW2F.ToString()) ||
                        string.Equals(RepresentationManager.Default.GetPartCurrentName(), eParts.CGPH_VW2F.ToString()) ||
                        string.Equals(RepresentationManager.Default.GetPartCurrentName(), eParts.MSSW_VW2F.ToString()) ||
                        string.Equals(RepresentationManager.Default.GetPartCurrentName(), eParts.CSSW_VW2F.ToString()))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Looks up the entry named by the cursor and returns null, rather than throwing, when the
        /// name is not a key.
        /// </summary>
        public Ids GetIdsForCurrPartName()
        {
            Ids idForPart = null;
            if(m_IdsListMap.TryGetValue(m_strCurrPartName, out idForPart))
            {
                return idForPart;
            }
            return null;
        }

        /// <summary>
        /// Builds the on and off image lists for appearenceStyle. It sizes both lists, renders each
        /// selected part twice and puts the renderer's image mode back as it found it.
        /// </summary>
        public void GetImageListForShape(ViewBrowserCDC viewBrowserCDC, int appearenceStyle)
        {
            PartObjectOnOffImageData imageData;
            viewBrowserCDC.AppearenceStyleToImageData.TryGetValue(appearenceStyle, out imageData);
            int imageWidth = 0;
            int imgHeight = 0;
            Size szImage = new Size();

            string PartName = RepresentationManager.Default.GetPartCurrentName();
            // For these two part types the size comes from the part as a whole; for all others it
            // depends on the appearance style.
            if (PartName == nameof(eParts.CVLM_VW2F) || PartName == nameof(eParts.MVLM_VW2F))
            {
                szImage = RepresentationManager.Default.GetSizesOfPartObject(RepresentationManager.Default.GetPartCurrentName());
            }
            else
            {
                szImage = RepresentationManager.Default.GetSizesOfPartObjectAsPerStyle(PartName, appearenceStyle);
            }

            // Both sides are scaled by the same ratio and truncated by the int cast, so a 201×100
            // size with a ratio of 0.5 gives 100×50.
            double dblRation = CDC.Helper.GetAspectRatioToFitBiggerImagesInImageList(szImage);
            imageWidth = (int)((double)szImage.Width * dblRation);
            imgHeight = (int)((double)szImage.Height * dblRation);

            imageData.m_ImageListOfOffState.ImageSize = new Size(imageWidth, imgHeight);
            imageData.m_ImageListOfOffState.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;

            imageData.m_ImageListOfOnState.ImageSize = new Size(imageWidth, imgHeight);
            imageData.m_ImageListOfOnState.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            // Saves the renderer's current image mode so it can be restored after the loop
            // switches it between on and off.
            eImage eTempImage = RepresentationManager.Default.PartRAC.EImage;
            for (int i = 0; i < m_PartNameArray.Count; i++)
            {
                // Same selection as GetImageNamesForShape: all parts when filtering is off,
                // otherwise only those with the current PStyleString.
                if (!HasStyleString() || string.Equals(m_IdsListMap[m_PartNameArray[i]].PartRepresentation.StyleString, RepresentationManager.Default.PStyleString))
                {
                    m_strCurrPartName = m_PartNameArray[i];
                    Ids id1 = GetIdsForCurrPartName();
                    if (id1 != null)
                    {
                        viewBrowserCDC.IsRenderingOnDialog = true;
                        // For each part the on image is rendered and added before the off image,
                        // so index i in both lists refers to the same part. Each rendered image is
                        // wrapped in a new Bitmap before it goes into the list.
                        RepresentationManager.Default.SetRACForOFFOrONImageRendering(eImage.E_ON_IMAGE);
                        Bitmap bitImage = new Bitmap(id1.GetImageOfRepresentation(viewBrowserCDC));
                        imageData.m_ImageListOfOnState.Images.Add(bitImage);
                        RepresentationManager.Default.SetRACForOFFOrONImageRendering(eImage.E_OFF_IMAGE);
                        bitImage = new Bitmap(id1.GetImageOfRepresentation(viewBrowserCDC));
                        imageData.m_ImageListOfOffState.Images.Add(bitImage);
                    }
                }
            }
            // Restores the saved mode. IsRenderingOnDialog, set inside the loop, is left true.
            RepresentationManager.Default.SetRACForOFFOrONImageRendering(eTempImage);
        }

        /// <summary>
        /// Returns the Id of the first listed part that passes the style filter and moves the
        /// cursor to it. It returns 0 when no part passes, including when PartNameArray is empty.
        /// </summary>
        public int GetOffImageID()
        {
            int iID = 0;
            for (int i = 0; i < m_PartNameArray.Count; i++)
            {
                if (!HasStyleString() || string.Equals(m_IdsListMap[m_PartNameArray[i]].PartRepresentation.StyleString, RepresentationManager.Default.PStyleString))
                {
                    m_strCurrPartName = m_PartNameArray[i];
                    iID = GetIdsForCurrPartName().PartRepresentation.Id;
                    break;
                }
            }

            return iID;
        }

        /// <summary>
        /// Wraps the two values picked by GetMaxSizeOfRepresentationInTheList in a Size; the cursor
        /// ends on the last listed part.
        /// </summary>
        public Size GetMinMaxSizeForAllParts()
        {
            int iMaxX1;
            int iMaxY1;
            iMaxX1 = iMaxY1 = 0;
            GetMaxSizeOfRepresentationInTheList(out iMaxX1, out iMaxY1);
            return new Size(iMaxX1, iMaxY1);
        }

        /// <summary>
        /// Collects the max-X and max-Y values from GetBoundingRect for every listed part, sorts
        /// each list with SortInt and returns the last element of each. Because the X and Y lists
        /// are sorted separately, the two results can come from different parts: with bounds
        /// (40,10) and (20,30), an ascending SortInt yields (40,30).
        /// </summary>
        private void GetMaxSizeOfRepresentationInTheList(out int iMaxX, out int iMaxY)
        {
            int iMinX = 0, iMaxX1, iMinY, iMaxY1;
            iMaxX1 = iMinY = iMaxY1 = iMaxY = iMaxX = iMinX;
            var xArray = new List<int>();
            var yArray = new List<int>();

            foreach (var name in m_PartNameArray)
            {
                m_strCurrPartName = name;
                Ids id1 = GetIdsForCurrPartName();
                Representation rep = null;
                rep = id1.PartRepresentation;
                if (rep != null)
                {
                    rep.GetBoundingRect(out iMinX, out iMinY, out iMaxX1, out iMaxY1); 
                }
                xArray.Add(iMaxX1);
                yArray.Add(iMaxY1);
            }
            xArray.Sort(new SortInt());
            yArray.Sort(new SortInt());

            iMaxX = xArray[m_PartNameArray.Count - 1];
            iMaxY = yArray[m_PartNameArray.Count - 1];
            return;
        }

        /// <summary>
        /// Returns the Id of the representation stored under repName, or -1 when the name is
        /// unknown or its representation is null. The cursor is not changed.
        /// </summary>
        public int GetRepresentationId(string repName)
        {
            Ids id1 = null;
            if(m_IdsListMap.TryGetValue(repName, out id1))
            {
                Representation rep = null;
                rep = id1.PartRepresentation;
                if (rep != null)
                {
                    return rep.Id;
                }
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the representation of the first name in PartNameArray, which is the first part
        /// added whose style string was stored, or null when the list is empty.
        /// </summary>
        internal Representation GetDefaultRepresentation()
        {
            if (m_PartNameArray.Count > 0)
            {
                Ids id1 = null;
                if (m_IdsListMap.TryGetValue(m_PartNameArray[0], out id1))
                {
                    return id1.PartRepresentation;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first non-null representation in dictionary enumeration order, which can
        /// belong to a part absent from PartNameArray. It returns null when the map is empty or
        /// holds no representation.
        /// </summary>
        internal Representation GetDefaultRepresentationOnStringChange()
        {
            foreach (Ids id in m_IdsListMap.Values)
            {
                Representation rep = id.PartRepresentation;
                if (rep != null)
                {
                    return rep;
                }
            }
            return null;
        }

        public void SetOffImagePath(string offImagePath)
        {
            Ids id1 = GetIdsForCurrPartName();
            if (id1 != null)
            {
                id1.SetOffImagePath(offImagePath);
            }
        }
        public void SetOnImagePath(string onImagePath)
        {
            Ids id1 = GetIdsForCurrPartName();
            if (id1 != null)
            {
                id1.SetOnImagePath(onImagePath);
            }
        }

        /// <summary>
        /// Rebuilds the picture data for appstyle from every listed part, with no style filter. The
        /// three lists are cleared and refilled in step, so index i of the names, off paths and on
        /// paths describes the same part. Nothing happens when the picture map has no entry for
        /// appstyle.
        /// </summary>
        internal void GetPictureRepresentationDetails(ViewBrowserCDC viewBrowserCDC, int appstyle)
        {
            if (viewBrowserCDC.PictureAppearnceStyleToPictureData.Count > 0)
            {
                PartObjectOnOffImageData imageData;
                if (viewBrowserCDC.PictureAppearnceStyleToPictureData.TryGetValue(appstyle, out imageData))
                {
                    imageData.m_StrListImageNames.Clear();
                    imageData.m_StrListOffImagePaths.Clear();
                    imageData.m_StrListOnImagePaths.Clear();
                    imageData.m_ImageSize = m_PictureImageSize;
                    foreach (var name in m_PartNameArray)
                    {
                        m_strCurrPartName = name;
                        Ids id1 = GetIdsForCurrPartName();
                        if (id1 != null)
                        {
                            imageData.m_StrListImageNames.Add(m_strCurrPartName);
                            imageData.m_StrListOffImagePaths.Add(id1.GetOffImagePath());
                            imageData.m_StrListOnImagePaths.Add(id1.GetOnImagePath());
                        }
                    }
                    // Remove followed by Add writes imageData back under appstyle. This matters if
                    // PartObjectOnOffImageData is a value type, because the local would then be a
                    // copy.
                    viewBrowserCDC.PictureAppearnceStyleToPictureData.Remove(appstyle);
                    viewBrowserCDC.PictureAppearnceStyleToPictureData.Add(appstyle, imageData);
                }
            }
        }

        /// <summary>
        /// Replaces the current part's representation with a ComplexRepresentation. Ids carries
        /// over only the name and style string, so values set earlier for this part are lost.
        /// </summary>
        public void ChangeRepresentationObjectToComplexRepresenatation()
        {
            Ids id1 = GetIdsForCurrPartName();
            if (id1 != null)
            {
                id1.ChangeRepresentationObjectToComplexRepresenatation();
            }
        }

        /// <summary>
        /// SetSwitchNumber, AddSwitch and SetBaseId all reach casts to ComplexRepresentation in
        /// Ids. Those casts throw InvalidCastException unless
        /// ChangeRepresentationObjectToComplexRepresenatation ran first for this part.
        /// </summary>
        public void SetSwitchNumber(int switchCnt)
        {
            Ids id1 = GetIdsForCurrPartName();
            if (id1 != null)
            {
                id1.SetSwitchNumber(switchCnt);
            }
        }

        public void AddSwitch(RMSwitch newSwitch)
        {
            Ids id1 = GetIdsForCurrPartName();
            if (id1 != null)
            {
                id1.AddSwitch(newSwitch);
            }
        }

        public void SetBaseId(int a_id, Representation a_pRepresentation)
        {
            Ids id1 = GetIdsForCurrPartName();
            if (id1 == null)
                return;
            id1.SetBaseId(a_id, a_pRepresentation);
        }
    }
}

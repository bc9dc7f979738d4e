/*
 * Answers drawing-layer queries about part representations: which representation IDs are
 * registered, the layer data for a part's flange or its A1/A0 switches, and where those switches
 * sit once scaled to the placed part. It also fills part library entries with sizes, shape counts
 * and primitive entity types. Most lookups first call SetPartCurrentName with the entity type,
 * then ask the parts map for the representation keyed by that current part name and the OFF image
 * ID, so the current part name is shared state that these calls reset before use. Part library
 * callbacks first find the entity type through m_RepresentationIdToRepRefMap. The remaining
 * methods pick label fonts by index and zoom, apply magnification to a Graphics, and place text
 * lines inside a switch rectangle by alignment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Common;

namespace WindOINV3.RepManager
{
    public partial class RepresentationManager
    {
        /*--------------------------------------------------------------------------*
        * To get the representation ID list
        *--------------------------------------------------------------------------*/
        /* --- OnGetRepresentationIDsList -----------------------------------------17.09.15---
        /* typedef void (*D_REPLIST)(std::vector<int>*);                   //Edited for Multiple OIType
        * --------------------------------------------------------------------------------------*/
        public void OnGetRepresentationIDsList(List<int> registeredIDsArray)
        {
            // Appends every registered representation ID to the caller's list; the list is not
            // cleared first, so existing entries stay and a second call adds the IDs again.
            foreach (KeyValuePair<int, RepRefStruct> pair in m_RepresentationIdToRepRefMap)
            {
                registeredIDsArray.Add(pair.Key);
            }
        }

        /* ---- OnGetFlangeLayerdata-----------------------------------------17.09.15------
         * typedef void (*D_FLANGELAYER) (PartLabelCDC* /*in * /,LayerDataCDC* /*out * /); //Edited for Multiple OIType
         * --------------------------------------------------------------------------------*/
        public void OnGetFlangeLayerdata(PartLabelCDC partLabelCDC, ref LayerDataCDC layerDataCDC)
        {
            lock (this)   /*--To avoid crash when entityArray populated by multiple thread--*/
            {
                // The part name set here is read back as m_CurrentPartName by the lookup on the
                // next line, so the two steps stay together inside the lock.
                SetPartCurrentName(partLabelCDC.EntityType);
                // The representation for the OFF image ID must be a ComplexRepresentation, or this
                // cast throws; only its FlangeRepresentation supplies the layer data.
                Representation lRepresentation = ((Representation)(((ComplexRepresentation)(partsMap.GetParticularRepresentation(m_CurrentPartName, partLabelCDC.OFFImageID))).FlangeRepresentation));
                // The ID is narrowed to short, so only IDs within Int16 range come through
                // unchanged.
                layerDataCDC.m_nPartLibraryID = (short)lRepresentation.Id;
                // FillLayerData receives the flange representation rather than the complex one, so
                // the layer data describes the flange shapes only.
                FillLayerData(lRepresentation, partLabelCDC, ref layerDataCDC);
            }
        }

        /// <summary>
        /// Maps a switch ID to a library ID through the per-part table in EntityToSwitchMap, keyed
        /// by the current part name left by an earlier SetPartCurrentName call. It returns 0 when
        /// the part has no table or the switch ID is absent, because TryGetValue writes the default
        /// 0 on a miss.
        /// </summary>
        public int GetLibIdFromSwitchId(int switchId)
        {
            int libId = 0;
            Dictionary<int, int> switchMap = new Dictionary<int, int>();
            string partName = GetPartCurrentName();
            if (EntityToSwitchMap.ContainsKey(partName))
            {
                // TryGetValue replaces the empty dictionary created above with the stored table
                // for this part.
                EntityToSwitchMap.TryGetValue(partName, out switchMap);
                switchMap.TryGetValue(switchId, out libId);
            }
            return libId;
        }

        //it is make rectangle for IO The Switch and A0 ,A1 Representations
        public void GetSwitch1BoundingRect(PartImageCDC partImageCDC, ref Rectangle SwitchBoundingRect)
        {
            // A1 is treated as the first switch here; GetSwitch2BoundingRect asks for A0 instead.
            GetSwitchBoundingRectangle(partImageCDC, "A1", ref SwitchBoundingRect);
        }

        public void GetSwitch2BoundingRect(PartImageCDC partImageCDC, ref Rectangle SwitchBoundingRect)
        {
            GetSwitchBoundingRectangle(partImageCDC, "A0", ref SwitchBoundingRect);
        }
        /// <summary>
        /// Finds the first switch whose code equals switchNameString and returns its bounding box,
        /// scaled from library coordinates to the placed part's size. If no switch matches,
        /// SwitchBoundingRect keeps the value the caller passed in.
        /// </summary>
        private void GetSwitchBoundingRectangle(PartImageCDC partImageCDC, string switchNameString, ref Rectangle SwitchBoundingRect)
        {
            Rectangle partRectangleWithOutZeroAdjustment;
            Rectangle partRectangleOfIOLibrary;

            int nX = 0;
            int nY = 0;
            int nWidth = 0;
            int nHeight = 0;
            SetPartCurrentName(partImageCDC.EntityType);
            // This lookup goes through Default.RepPartsMap and Default.GetPartCurrentName rather
            // than this instance's partsMap and m_CurrentPartName.
            ComplexRepresentation lComplexRepresentation = (ComplexRepresentation)(Default.RepPartsMap.GetParticularRepresentation(Default.GetPartCurrentName(), partImageCDC.OFFImageID));
            lComplexRepresentation.GetBoundingRect(out nX, out nY, out nWidth, out nHeight);//To get representation size

            // The third and fourth outputs of GetBoundingRect are treated as the right and bottom
            // edges, so the origin is subtracted to get width and height; the switch box below
            // follows the same rule.
            partRectangleWithOutZeroAdjustment = new Rectangle(nX, nY, nWidth - nX, nHeight - nY);
            partRectangleOfIOLibrary = new Rectangle(partImageCDC.ptStart.X, partImageCDC.ptStart.Y, partImageCDC.ptEnd.X - partImageCDC.ptStart.X, partImageCDC.ptEnd.Y - partImageCDC.ptStart.Y);

            // The scale factors map library units to the placed size. Example: a library box from
            // (10,20) to (110,70) is 100x50, and a part placed from (0,0) to (200,100) gives
            // ScaleWidth 2 and ScaleHeight 2.
            float ScaleWidth = (float)partRectangleOfIOLibrary.Width / (float)partRectangleWithOutZeroAdjustment.Width;
            float ScaleHeight = (float)partRectangleOfIOLibrary.Height / (float)partRectangleWithOutZeroAdjustment.Height;

            for (int index = 0; index < lComplexRepresentation.SwitchArray.Length; index++)
            {
                if (lComplexRepresentation.SwitchArray[index].SwitchCode.Equals(switchNameString))
                {
                    int nX1 = 0;
                    int nY1 = 0;
                    int nWidth1 = 0;
                    int nHeight1 = 0;
                    lComplexRepresentation.SwitchArray[index].SwitchRepresentation.GetBoundingRect(out nX1, out nY1, out nWidth1, out nHeight1);//To get representation size
                    // Continuing the example, a switch box from (30,30) to (50,40) becomes X 60, Y
                    // 60, width 40, height 20. Each value is truncated to int after scaling, and X
                    // and Y are scaled library coordinates with ptStart not added.
                    SwitchBoundingRect = new Rectangle((int)(nX1 * ScaleWidth), (int)(nY1 * ScaleHeight), (int)((nWidth1 - nX1) * ScaleWidth), (int)((nHeight1 - nY1) * ScaleHeight));
                    // Only the first switch with a matching code is used.
                    break;
                }
            }
        }

        /* ---- OnGetLayerdataForSwitch-----------------------------------------17.09.15------
        * typedef void (*D_FLANGELAYER) (PartLabelCDC* /*in * /,LayerDataCDC* /*out * /); //Edited for Multiple OIType
        * --------------------------------------------------------------------------------*/
        public void OnGetLayerdataForSwitch1(PartLabelCDC l_pPartLabelCDC, ref LayerDataCDC layerDataCDC)
        {
            //it is used to get the representation of a1 and we are setting that switch ID 
            OnGetLayerdataForSwitch(l_pPartLabelCDC, ref layerDataCDC, "A1");
        }

        /// <summary>
        /// Same as OnGetLayerdataForSwitch1, but for switch A0.
        /// </summary>
        public void OnGetLayerdataForSwitch2(PartLabelCDC l_pPartLabelCDC, ref LayerDataCDC layerDataCDC)
        {
            OnGetLayerdataForSwitch(l_pPartLabelCDC, ref layerDataCDC, "A0");
        }
        /// <summary>
        /// Fills layerDataCDC for the first switch whose code matches switchNameString. The layer
        /// data stays untouched when no switch matches or when the matching switch has no
        /// representation. Unlike OnGetFlangeLayerdata, this runs without taking the lock.
        /// </summary>
        public void OnGetLayerdataForSwitch(PartLabelCDC l_pPartLabelCDC, ref LayerDataCDC layerDataCDC, string switchNameString)
        {
            SetPartCurrentName(l_pPartLabelCDC.EntityType);
            // A representation that is not a ComplexRepresentation makes this cast throw.
            ComplexRepresentation lComplexRepresentation = (ComplexRepresentation)(partsMap.GetParticularRepresentation(m_CurrentPartName, l_pPartLabelCDC.OFFImageID));
            for (int index = 0; index < lComplexRepresentation.SwitchArray.Length; index++)  
            {
                if (lComplexRepresentation.SwitchArray[index].SwitchCode.Equals(switchNameString))
                {
                    if (lComplexRepresentation.SwitchArray[index].SwitchRepresentation == null) //for pg mounting
                    {
                        break;
                    }
                    Representation lRepresentation = ((Representation)(lComplexRepresentation.SwitchArray[index].SwitchRepresentation));
                    layerDataCDC.m_nPartLibraryID = (short)lRepresentation.Id;
                    // The switch code is parsed as hexadecimal, so "A1" becomes 161 and "A0"
                    // becomes 160; a code that is not valid hex makes Int16.Parse throw.
                    layerDataCDC.m_nSwitchID = Int16.Parse(lComplexRepresentation.SwitchArray[index].SwitchCode, System.Globalization.NumberStyles.HexNumber);
                    FillLayerDataForSwitch(lRepresentation, l_pPartLabelCDC, ref layerDataCDC);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns true only when a representation exists for the part's OFF image ID and it has
        /// neither OFF nor ON shapes; a missing representation gives false.
        /// </summary>
        public bool CheckIfRepresentationHasZeroOnOffShapes(int representationID, PartImageCDC partImageCDC)
        {
            bool retVal = false;
            SetPartCurrentName(partImageCDC.EntityType);
            Representation lRepresentation = partsMap.GetParticularRepresentation(m_CurrentPartName, partImageCDC.OFFImageID);
            if (lRepresentation != null)
            {
                if (lRepresentation.OffShapes == 0 && lRepresentation.OnShapes == 0)
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Sets the label's OFF/flange and ON/switch fore color, back color and pattern, plus the
        /// plate color. Each value comes from the layer data entry of a shape whose color triplet
        /// holds a variable, when such a shape exists. Otherwise it comes from the representation's
        /// fixed color triplet, converted from its text value.
        /// </summary>
        private void FillColorAndPatternAttributes(Representation a_pRepresentation, ref PartLabelCDC partImageCDC, LayerDataCDC pLayerDataCDC)
        {
            RMShape[] lOnShapeArray = a_pRepresentation.OnShapeArray;
            RMShape[] lOffShapeArray = a_pRepresentation.OffShapeArray;

            // The shape indices start at -1, meaning no shape found; the checks below use -1 to
            // fall back to the fixed color.
            int lOffForeGroundShapeID = -1;
            int lOffBackGroundShapeID = -1;
            int lOffPatternShapeID = -1;
            int plateColorID = -1;
            Representation defaultRep = null;
            //To get off side color, Back color, pattern default is by default color
            for (int i = 0; i < a_pRepresentation.OffShapes; i++)
            {
                // A shape with PVals marks the plate color. It also loads the default
                // representation, number 4, or 6 for GROUND_LINE, whose FlangeColor serves some
                // entity types below.
                if (lOffShapeArray[i].DoShapeContainPVals() == true)
                {
                    plateColorID = i;
                    SetPartCurrentName(partImageCDC.EntityType);
                    int defaultRepName = 4;
                    if (partImageCDC.EntityType == eEntityType.GROUND_LINE)
                    {
                        defaultRepName = 6;
                    }
                    defaultRep = partsMap.GetDefaultRepresentation(GetPartCurrentName(), defaultRepName);
                }
                else if (lOffShapeArray[i].CheckIfTheTripletContainsVariableOrNot() == true)
                {
                    if (lOffShapeArray[i].PartColor.m_bIfForeGround == true)
                    {
                        lOffForeGroundShapeID = i;
                    }
                    if (lOffShapeArray[i].PartColor.m_bIfBackGround == true)
                    {
                        lOffBackGroundShapeID = i;
                    }
                    if (lOffShapeArray[i].PartColor.m_bIfPattern == true)
                    {
                        lOffPatternShapeID = i;
                    }
                }
                // The scan stops as soon as all four indices are found; otherwise every OFF shape
                // is visited.
                if (lOffForeGroundShapeID != -1 && lOffBackGroundShapeID != -1 && lOffPatternShapeID != -1 && plateColorID != -1)
                    break;
            }

            // Recorders load default representation 4 even when no PVals shape was found, because
            // they take their base colors from it below.
            if (partImageCDC.EntityType == eEntityType.XY_RECORDER || partImageCDC.EntityType == eEntityType.TREND_RECORDER)
            {
                SetPartCurrentName(partImageCDC.EntityType);
                int defaultRepName = 4;
                defaultRep = partsMap.GetDefaultRepresentation(GetPartCurrentName(), defaultRepName);
            }


            VBCOLOR lPartColorData;
            // For these segment, recorder, graph, chart and bit-compare types, the base colors
            // come from the default representation's flange color; all other types use the
            // representation's own OFF color.
            if (partImageCDC.EntityType == eEntityType.AMBER_7_SEG || partImageCDC.EntityType == eEntityType.AMBER_16_SEG ||
                partImageCDC.EntityType == eEntityType.LED_7_SEG || partImageCDC.EntityType == eEntityType.LED_FIXED_SIZE_7_SEG || partImageCDC.EntityType == eEntityType.LED_TITLE_7_SEG_WITH_DB ||
                partImageCDC.EntityType == eEntityType.LED_FIXED_SIZE_10_SEG || partImageCDC.EntityType == eEntityType.XY_RECORDER || partImageCDC.EntityType == eEntityType.BIT_COMPARE_3 ||
                partImageCDC.EntityType == eEntityType.GRAPH || partImageCDC.EntityType == eEntityType.LED_7_SEG_1MV || partImageCDC.EntityType == eEntityType.E_BARCHART || partImageCDC.EntityType == eEntityType.TREND_RECORDER ||
                partImageCDC.EntityType == eEntityType.AMBER_14_SEG_OUTLINE_FONT || partImageCDC.EntityType == eEntityType.AMBER_7_SEG_OUTLINE_FONT)
            {
                lPartColorData = defaultRep.FlangeColor;
            }
            else
            {
                lPartColorData = a_pRepresentation.OffColor;
            }

            // An OFF fore color of -1 means unset, so the whole triplet is replaced by the
            // representation's own flange color.
            if (-1 == lPartColorData.m_tplOffColor.m_ForeGround)
            {
                lPartColorData = a_pRepresentation.FlangeColor;
            }

            if (-1 != lOffForeGroundShapeID)
            {
                // The byte color is read at the same index in the OFF layer data, so that array is
                // expected to line up with the OFF shape array.
                partImageCDC.OffOrFlangeForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(pLayerDataCDC.m_OffLayerDataArray[lOffForeGroundShapeID].m_byFgColor);
            }
            else
            {
                partImageCDC.OffOrFlangeForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(lPartColorData.m_tplOffColor.m_ForeGround.ToString());
            }

            if (-1 != lOffBackGroundShapeID)
            {
                partImageCDC.OffOrFlangeBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(pLayerDataCDC.m_OffLayerDataArray[lOffBackGroundShapeID].m_byBgColor);
            }
            else
            {
                partImageCDC.OffOrFlangeBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(lPartColorData.m_tplOffColor.m_BackGround.ToString());
            }


            if (-1 != lOffPatternShapeID)
            {
                partImageCDC.OffOrFlangePattern = (ePattern)pLayerDataCDC.m_OffLayerDataArray[lOffPatternShapeID].m_byPattern;
            }
            else
            {
                partImageCDC.OffOrFlangePattern = GetPatternEnumFromPatternID(lPartColorData.m_tplOffColor.m_Pattern);
            }
            // The plate color uses layer data only when a PVals shape was found and the OFF layer
            // array has entries; otherwise it falls back to the triplet's fore color.
            if (-1 != plateColorID && pLayerDataCDC.m_OffLayerDataArray.Count > 0)
            {
                if (pLayerDataCDC.m_OffLayerDataArray.Count <= plateColorID) //to resolve index out of bound issue when the layerDataCdc is not populated correctly
                {
                    // Example: a plateColorID of 3 with only 2 layer entries reads entry 0
                    // instead.
                    plateColorID = 0;
                }
                partImageCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(pLayerDataCDC.m_OffLayerDataArray[plateColorID].m_byFgColor);
            }
            else
            {
                partImageCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(lPartColorData.m_tplOffColor.m_ForeGround.ToString());
            }

            // The ON side repeats the scan without a plate color. Its fallbacks come straight from
            // OnColor, with no default representation and no -1 check.
            int lOnForeGroundShapeID = -1;
            int lOnBackGroundShapeID = -1;
            int lOnPatternShapeID = -1;
            for (int i = 0; i < a_pRepresentation.OnShapes; i++)
            {
                if (lOnShapeArray[i].CheckIfTheTripletContainsVariableOrNot() == true)
                {
                    if (lOnShapeArray[i].PartColor.m_bIfForeGround == true)
                    {
                        lOnForeGroundShapeID = i;
                    }
                    if (lOnShapeArray[i].PartColor.m_bIfBackGround == true)
                    {
                        lOnBackGroundShapeID = i;
                    }
                    if (lOnShapeArray[i].PartColor.m_bIfPattern == true)
                    {
                        lOnPatternShapeID = i;
                    }
                }
                if (lOnForeGroundShapeID != -1 && lOnBackGroundShapeID != -1 && lOnPatternShapeID != -1)
                    break;
            }
            //to get the defalut color for On/Switch from INI
            if (-1 != lOnForeGroundShapeID)
            {
                partImageCDC.OnOrSwitchForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(pLayerDataCDC.m_OnLayerDataArray[lOnForeGroundShapeID].m_byFgColor);
            }
            else
            {
                partImageCDC.OnOrSwitchForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(a_pRepresentation.OnColor.m_tplOffColor.m_ForeGround.ToString());
            }
            // to set the background colors for On/Switches
            if (-1 != lOnBackGroundShapeID)
            {
                partImageCDC.OnOrSwitchBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(pLayerDataCDC.m_OnLayerDataArray[lOnBackGroundShapeID].m_byBgColor);
            }
            else
            {
                partImageCDC.OnOrSwitchBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(a_pRepresentation.OnColor.m_tplOffColor.m_BackGround.ToString());
            }

            //to set the pattern for On/Switch
            if (-1 != lOnPatternShapeID)
            {
                partImageCDC.OnOrSwitchPattern = (ePattern)pLayerDataCDC.m_OnLayerDataArray[lOnPatternShapeID].m_byPattern;
            }
            else
            {
                partImageCDC.OnOrSwitchPattern = GetPatternEnumFromPatternID(a_pRepresentation.OnColor.m_tplOffColor.m_Pattern);
            }
        }

        #region OnGetPartLibraryLayerData

        /* --------------------------------OnGetPartLibraryLayerData-----------------------------------
         * typedef void (*D_LIBRARYLAYER) (PartLibraryCDC* /*in * / ,int /*in * /); //Edited for Multiple OIType
         * -------------------------------------------------------------------------------------------*/
        public void OnGetPartLibraryLayerData(int representationID, PartLibraryCDC partLibCDC)
        {
            // Fills a part library entry's header: reference count, shape counts, default size,
            // label and the entity types of its primitive shapes. It returns early, leaving
            // partLibCDC unfilled, when the argument is null, the ID is not registered or no
            // representation is found.
            if (partLibCDC == null)
            {
                return;
            }
            PartImageCDC lPartImageCDC = new PartImageCDC();
            // A temporary PartImageCDC carries the ID as both image IDs, because the
            // representation lookup is keyed by the OFF image ID. The UInt16 cast wraps IDs above
            // 65535.
            lPartImageCDC.OFFImageID = lPartImageCDC.ONImageID = (UInt16)representationID;

            RepRefStruct repRefStruct = new RepRefStruct(true);
            // TryGetValue overwrites the placeholder struct; a miss returns before anything is
            // written to partLibCDC.
            if (!m_RepresentationIdToRepRefMap.TryGetValue(lPartImageCDC.OFFImageID, out repRefStruct))
                return;   //if the keys is not found with the partImageCDC.FOFImageID from m_RepresentationIdToRepRefMap

            // The entity type from the registration picks the part name that the lookup uses.
            lPartImageCDC.EntityType = repRefStruct.EntityType;
            Representation lRepresentation = GetRepresentationForPartLibrary(partLibCDC.RepresentationID, lPartImageCDC);
            if (lRepresentation == null)
            {
                return;
            }
            partLibCDC.RepresentationRefCount = repRefStruct.RepresentationRefCount;
            if (!lRepresentation.OnAndOffShapesZeroInINI) //to handle the EndDefinition Of Complex Assemblly Generator
            {
                // When OnAndOffShapesZeroInINI is set, OffLibraryNo keeps whatever value it
                // already had, while OnLibraryNo below is always written. The Byte cast keeps only
                // the low eight bits, so 300 shapes would read as 44.
                partLibCDC.OffLibraryNo = (Byte)lRepresentation.OffShapes;
            }
            partLibCDC.OnLibraryNo = (Byte)lRepresentation.OnShapes;
            // Width and height are narrowed to Int16.
            Size size = lRepresentation.DefaultSize;
            partLibCDC.Width = (Int16)size.Width;
            partLibCDC.Height = (Int16)size.Height;
            partLibCDC.LibraryLabel = lRepresentation.Name;
            SetOnOFFShapeArray(lRepresentation, partLibCDC);
        }
        /// <summary>
        /// Appends the entity type of each circle or rectangle primitive to the OFF and ON entity
        /// lists; other shape kinds map to GLOBALENTITYTYPE and are skipped. For a complex
        /// representation the order is flange OFF, flange ON, then each switch's OFF and ON shapes.
        /// A complex representation without a flange adds nothing, its switches included, and
        /// entries already in the lists are kept.
        /// </summary>
        private void SetOnOFFShapeArray(Representation representation, PartLibraryCDC partLibCDC)
        {
            if (representation is ComplexRepresentation)
            {
                if (((ComplexRepresentation)representation).FlangeRepresentation != null)
                {
                    if (((ComplexRepresentation)representation).FlangeRepresentation.OffShapeArray.Length > 0)
                    {
                        foreach (RMShape shape in ((ComplexRepresentation)representation).FlangeRepresentation.OffShapeArray)
                        {
                            eEntityType shapeType = MapShapeIdToEntityType(shape.TypeOfDerivedClass);
                            if (shapeType != eEntityType.GLOBALENTITYTYPE)
                            {
                                partLibCDC.OffEntityTypeArray.Add(shapeType);
                            }
                        }
                    }
                    if (((ComplexRepresentation)representation).FlangeRepresentation.OnShapeArray.Length > 0)
                    {
                        foreach (RMShape shape in ((ComplexRepresentation)representation).FlangeRepresentation.OnShapeArray)
                        {
                            eEntityType shapeType = MapShapeIdToEntityType(shape.TypeOfDerivedClass);
                            if (shapeType != eEntityType.GLOBALENTITYTYPE)
                            {
                                partLibCDC.OnEntityTypeArray.Add(shapeType);
                            }
                        }
                    }

                    if (((ComplexRepresentation)representation).SwitchArray.Length > 0)
                    {
                        foreach (RMSwitch switchShape in ((ComplexRepresentation)representation).SwitchArray)
                        {
                            if (switchShape.SwitchRepresentation.OffShapeArray.Length > 0)
                            {
                                foreach (RMShape shape in switchShape.SwitchRepresentation.OffShapeArray)
                                {
                                    eEntityType shapeType = MapShapeIdToEntityType(shape.TypeOfDerivedClass);
                                    if (shapeType != eEntityType.GLOBALENTITYTYPE)
                                    {
                                        partLibCDC.OffEntityTypeArray.Add(shapeType);
                                    }
                                }
                            }

                            if (switchShape.SwitchRepresentation.OnShapeArray.Length > 0)
                            {
                                foreach (RMShape shape in switchShape.SwitchRepresentation.OnShapeArray)
                                {
                                    eEntityType shapeType = MapShapeIdToEntityType(shape.TypeOfDerivedClass);
                                    if (shapeType != eEntityType.GLOBALENTITYTYPE)
                                    {
                                        // Switch on-shapes are added to OnEntityTypeArray.
                                        partLibCDC.OnEntityTypeArray.Add(shapeType);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A plain representation contributes its own OFF and ON shapes directly.
                foreach (RMShape shape in representation.OffShapeArray)
                {
                    eEntityType shapeType = MapShapeIdToEntityType(shape.TypeOfDerivedClass);
                    if (shapeType != eEntityType.GLOBALENTITYTYPE)
                    {
                        partLibCDC.OffEntityTypeArray.Add(shapeType);
                    }
                }
                foreach (RMShape shape in representation.OnShapeArray)
                {
                    eEntityType shapeType = MapShapeIdToEntityType(shape.TypeOfDerivedClass);
                    if (shapeType != eEntityType.GLOBALENTITYTYPE)
                    {
                        partLibCDC.OnEntityTypeArray.Add(shapeType);
                    }
                }
            }

        }

        /// <summary>
        /// Sets the current part name from the entity type, then looks the representation up by
        /// that name and the OFF image ID.
        /// </summary>
        private Representation GetRepresentationForPartLibrary(int representationID, PartImageCDC partImageCDC)
        {
            SetPartCurrentName(partImageCDC.EntityType);
            return partsMap.GetParticularRepresentation(m_CurrentPartName, partImageCDC.OFFImageID);
        }

        /// <summary>
        /// Translates a shape class ID to its primitive entity type: 1 and 2 are circles and 3 and
        /// 4 are rectangles, with the even IDs the fixed variants. Any other ID returns
        /// GLOBALENTITYTYPE, which callers treat as no primitive. Example: 3 gives E_RECTANGLE, and
        /// 7 gives GLOBALENTITYTYPE.
        /// </summary>
        eEntityType MapShapeIdToEntityType(int shapeID)
        {
            switch (shapeID)
            {
                case 1:
                    return eEntityType.CIRCLE;
                case 2:
                    return eEntityType.CIRCLE_FIX;
                case 3:
                    return eEntityType.E_RECTANGLE;
                case 4:
                    return eEntityType.RECTANGLE_FIXED;
                default:
                    return eEntityType.GLOBALENTITYTYPE;
            }
        }
        #endregion

        #region fill part library data
        /*---------------- OnGetPartLibraryRepresentationData -----------------------------03.09.15----
         *  typedef void (*D_LIBDATA) (PartLibraryCDC* /*in,out * /,int /*in * /);           //Edited for Multiple OIType
         * ----------------------------------------------------------------------------------------------------------*/
        public void OnGetPartLibraryRepresentationData(int representationID, PartLibraryCDC partlibraryCDC)
        {
            // Copies each OFF and ON shape's drawing data into the draw objects already present in
            // partlibraryCDC, stamping the representation's default size on each. It also sets the
            // entry's entity type, width and height, and returns early when the ID is unregistered
            // or has no representation.
            PartImageCDC lPartImageCDC = new PartImageCDC();
            lPartImageCDC.ONImageID = lPartImageCDC.OFFImageID = (UInt16)representationID;
            RepRefStruct repRefStruct = new RepRefStruct(true);
            if (!m_RepresentationIdToRepRefMap.TryGetValue(lPartImageCDC.OFFImageID, out repRefStruct))
                return;   //if the keys is not found with the partImageCDC.FOFImageID from m_RepresentationIdToRepRefMap

            // The entity type is copied to both the library entry and the temporary image used for
            // the lookup.
            partlibraryCDC.EntityType = lPartImageCDC.EntityType = repRefStruct.EntityType;

            Representation lRepresentation = GetRepresentationForPartLibrary(partlibraryCDC.RepresentationID, lPartImageCDC);
            if (lRepresentation == null)
            {
                return;
            }
            Size size = lRepresentation.DefaultSize;
            partlibraryCDC.Width = (Int16)size.Width;
            partlibraryCDC.Height = (Int16)size.Height;
            //-- for full partlib shapes
            int lOffShapes = lRepresentation.OffShapes;
            for (int i = 0; i < lOffShapes; i++)
            {
                // This method only fills existing draw objects, so the OFF and ON layer arrays
                // must already hold at least as many entries as the representation has shapes.
                DrawObjectCDC lDrawObjectCDC = partlibraryCDC.OffLayerDataArray[i];
                // A null draw object ends the whole method, so later OFF entries and every ON
                // entry stay unfilled.
                if (lDrawObjectCDC == null)
                {
                    return;
                }
                lDrawObjectCDC.Width = (Int16)size.Width;
                lDrawObjectCDC.Height = (Int16)size.Height;
                lRepresentation.OffShapeArray[i].FillDrawObjectDataForPartLibrary(lDrawObjectCDC);
            }
            // The same variable now holds the ON shape count.
            lOffShapes = lRepresentation.OnShapes;
            for (int i = 0; i < lOffShapes; i++)
            {
                DrawObjectCDC lDrawObjectCDC = (DrawObjectCDC)partlibraryCDC.OnLayerDataArray[i];
                if (lDrawObjectCDC == null)
                {
                    return;
                }
                lDrawObjectCDC.Width = (Int16)size.Width;
                lDrawObjectCDC.Height = (Int16)size.Height;
                lRepresentation.OnShapeArray[i].FillDrawObjectDataForPartLibrary(lDrawObjectCDC);
            }
        }
        #endregion

        #region IsDisplayObject/IsChartObject
        /*------------------------------------IsDisplayObject-------------------08.08.16---
        * bool IsDisplayObject(PartImageCDC* /*in * /);                               //Edited for Multiple OIType
        * --------------------------------------------------------------------------------------*/
        public bool IsDisplayObject(PartImageCDC partImageCDC)
        {
            // The data displays and inputs, whose text is drawn in the display area, count as
            // display objects. Every other type returns false.
            switch (partImageCDC.EntityType)
            {
                case eEntityType.E_NUMERICINPUT:
                case eEntityType.E_CHARACTERINPUT:
                case eEntityType.E_MESSAGEDISPLAY:
                case eEntityType.E_MESSAGESWITCHINGDISPLAY:
                case eEntityType.E_NUMERICALDISPLAY:
                case eEntityType.E_CALENDAR:
                    return true;

            }
            return false;
        }

        /*------------------------------------IsChartObject-------------------08.08.16---
        * bool IsChartObject(PartImageCDC* /*in * /);                               //Edited for Multiple OIType
        * --------------------------------------------------------------------------------------*/
        public bool IsChartObject(PartImageCDC partImageCDC)
        {
            // Graph, bar chart, trend recorder and XY recorder count as chart objects; every other
            // type returns false.
            switch (partImageCDC.EntityType)
            {
                case eEntityType.GRAPH:
                case eEntityType.E_BARCHART:
                case eEntityType.TREND_RECORDER:
                case eEntityType.XY_RECORDER:
                    return true;


            }
            return false;
        }
        #endregion

        #region Get FOnt
        /*----------- GetFont---------------------------------------------------20.10.16--
        * Font GetFont(int nTypeFaceIndex, float fRatioZoom,FontStyle fontStyle, float ndefaultRatioZoom ); //UI shall provide the font
        * -----------------------------------------------------------------*/
        public System.Drawing.Font GetFont(int FontIndex, float zoomScale, System.Drawing.FontStyle fontStyle, int FontSize)
        {
            // Picks a typeface by index and builds a font sized in points and scaled by zoomScale.
            // Indexes 0 to 7 always use 10 points, so only index 8 honors FontSize. Example: index
            // 2 at zoom 1.5 gives 15 points, and index 8 with FontSize 12 at zoom 2 gives 24
            // points.
            System.Drawing.Font lFont = null;
            string strFontLib = string.Empty;
            switch (FontIndex)
            {
                case 0:
                    {
                        strFontLib = "Courier New";
                        break;
                    }

                case 1:
                    {
                        strFontLib = "MS Gothic";
                        break;
                    }

                case 2:
                    {
                        strFontLib = "NSimSun";
                        break;
                    }

                case 3:
                    {
                        strFontLib = "MingLiU";
                        break;
                    }

                case 4:
                    {
                        strFontLib = "GulimChe";
                        break;
                    }

                // Indexes 5 to 7 share the index 0 typeface.
                case 5:
                case 6:
                case 7:
                    strFontLib = "Courier New";
                    break;

                case 8:
                    strFontLib = "Courier New";
                    // Index 8 is the only font sized from FontSize; the check below keeps it from
                    // being replaced by the 10-point font.
                    lFont = new System.Drawing.Font(strFontLib, Convert.ToSingle(FontSize) * zoomScale, fontStyle, System.Drawing.GraphicsUnit.Point, 0);

                    break;
            }

            // Any index outside 0 to 8 reaches this point with no typeface name set.
            if (FontIndex != 8)
            {
                lFont = new System.Drawing.Font(strFontLib, 10.0F * zoomScale, fontStyle, System.Drawing.GraphicsUnit.Point, 0);
            }
            return lFont;
        }
        #endregion

        #region Drawregistration

        /// <summary>
        /// Reads the label's width and height magnification, truncated to whole numbers, and
        /// applies them as a scale on graphics, which changes the caller's Graphics for everything
        /// drawn afterwards. A magnification of zero, including any value below 1 after truncation,
        /// becomes 0.5. Example: 2.7 and 0.8 give 2 and 0.5.
        /// </summary>
        public void GetMagnification(ref float xMagnification, ref float yMagnification, PartLabelCDC partLabelCDC, Graphics graphics)
        {
            xMagnification = (int)(partLabelCDC.WidthMagnification);
            yMagnification = (int)(partLabelCDC.HeightMagnification);

            if (xMagnification == 0)
            {
                xMagnification = .5F;
            }
            if (yMagnification == 0)
            {
                yMagnification = .5F;
            }
            // ScaleTransform combines with any transform already on graphics rather than replacing
            // it.
            graphics.ScaleTransform(xMagnification, yMagnification);
        }
        /// <summary>
        /// Measures the line with the label's font settings, rounds the width up to a whole pixel
        /// and hands it to the overload that positions it in switchRect.
        /// </summary>
        public void UpdateDrawRegistrationTextXpos(ref float posX, Graphics graphics, PartLabelCDC partLabelCDC, string line, Font tempFont, int fontIndex, int characterPitch, Rectangle switchRect)
        {
            float lineLength = 0;
            lineLength = GetTextLengthForXCoordinate(graphics, partLabelCDC, line, tempFont, fontIndex, characterPitch);

            UpdateDrawRegistrationTextXpos(partLabelCDC.TextAlignHorizontal, (int)(Math.Ceiling(lineLength)), switchRect, ref posX);
            
        }

        /// <summary>
        /// Computes the left X of a line of width lineWidth inside switchRect using integer
        /// division. Left alignment sits 2 in from the edge, and right alignment ends 1 in from the
        /// far edge. The two branches round the center differently: with X 10, Width 100 and
        /// lineWidth 41, the outline center is 39 and the plain center is 40, while the default
        /// case gives 40 and 41.
        /// </summary>
        public void UpdateDrawRegistrationTextXpos(eTextAlign align, int lineWidth, Rectangle switchRect, ref float posX)
        {
            // The current OI type's outline font setting decides which set of rounding rules
            // applies.
            bool IsOutlineFontEnabled = WindOINV3.Common.MultiOIType.CurrentOITypeHelper.Instance.CurrentOIType.IsOutlineFontEnabled();
            if (IsOutlineFontEnabled)
            {
                switch (align)
                {
                    case eTextAlign.E_ALIGN_LEFT:
                        posX = switchRect.X + 2;
                        break;
                    case eTextAlign.E_ALIGN_RIGHT:
                        posX = switchRect.X + switchRect.Width - lineWidth - 1;
                        break;
                    case eTextAlign.E_ALIGN_CENTER:
                        posX = switchRect.X + (switchRect.Width - lineWidth) / 2;
                        break;
                    default:
                        posX = switchRect.X + (switchRect.Width) / 2 - (lineWidth - 1) / 2;
                        break;
                }

            }
            else
            {
                switch (align)
                {
                    case eTextAlign.E_ALIGN_LEFT:
                        posX = switchRect.X + 2;
                        break;
                    case eTextAlign.E_ALIGN_RIGHT:
                        posX = switchRect.X + switchRect.Width - 1 - lineWidth;
                        break;
                    case eTextAlign.E_ALIGN_CENTER:
                        posX = switchRect.X + ((switchRect.Width / 2) - lineWidth / 2);
                        break;
                    default:
                        posX = switchRect.X + (switchRect.Width / 2 - lineWidth / 2) + 1;
                        break;
                }
            }

        }
        /// <summary>
        /// Places a line horizontally in switchRect, with offSet as the margin for left and right
        /// alignment. switchRect.Width / 2 is integer division while the line length stays float,
        /// so with Width 101 and lineLength 30 the center gives X + 35. Any alignment other than
        /// left or right centers the line.
        /// </summary>
        public void UpdateDrawTextXpos(ref float posX, Graphics graphics, eTextAlign textAlignHorizontal, float lineLength, Rectangle switchRect, int offSet = 0)
        {
            
            switch (textAlignHorizontal)
            {
                case eTextAlign.E_ALIGN_LEFT:
                    posX = switchRect.X + offSet;
                    break;
                case eTextAlign.E_ALIGN_RIGHT:
                    posX = switchRect.X + switchRect.Width - offSet - lineLength;
                    break;
                case eTextAlign.E_ALIGN_CENTER:
                    posX = switchRect.X + (switchRect.Width / 2 - lineLength / 2);
                    break;
                default:
                    posX = switchRect.X + (switchRect.Width / 2 - lineLength / 2);
                    break;
            }
        }
        /// <summary>
        /// Uses the same scheme vertically: top and bottom keep offSet as a margin, and MIDDLE and
        /// every other value center on the integer half of the height. Example: Y 0, Height 25 and
        /// text height 10 give 12 - 5 = 7.
        /// </summary>
        public void UpdateDrawTextYpos(ref float posY, Graphics graphics, eTextAlign textAlignVertical, float heightOfTextToBeDrawn, Rectangle swRect, int offSet = 0)
        {
            switch (textAlignVertical)
            {
                case eTextAlign.E_ALIGN_TOP:
                    posY = swRect.Y + offSet;
                    break;
                case eTextAlign.E_ALIGN_BOTTOM:
                    posY = swRect.Y + swRect.Height - offSet - heightOfTextToBeDrawn;
                    break;
                case eTextAlign.MIDDLE:
                    posY = swRect.Y + swRect.Height / 2 - heightOfTextToBeDrawn / 2;
                    break;
                default:
                    posY = swRect.Y + swRect.Height / 2 - heightOfTextToBeDrawn / 2;
                    break;
            }
            
        }
        /// <summary>
        /// Returns the drawn width of a line in the label's font. Font index 8 with a positive
        /// characterPitch is measured one character at a time, with the pitch added between
        /// characters but not after the last. Example: widths 7 and 8 with pitch 2 give 17. Other
        /// fonts use a typographic measure of the whole line passed through GetLineLength.
        /// </summary>
        public float GetTextLengthForXCoordinate(Graphics graphics, PartLabelCDC partLabelCDC, string line, Font tempFont, int fontIndex, int characterPitch)
        {
            float lineLength = 0;
            if (line.Contains("\r"))
            {
                // Carriage returns are removed so they add no width.
                line = line.Replace("\r", string.Empty);
            }
            var size = graphics.MeasureString("D", tempFont);
            if (fontIndex != 8)
            {
                size = graphics.MeasureString(line, tempFont, 0, StringFormat.GenericTypographic);
                lineLength = GetLineLength(partLabelCDC, size, fontIndex);
            }
            else
            {
                if (characterPitch > 0)
                {
                    for (int charIndex = 0; charIndex < line.Length; charIndex++)
                    {
                        string charValue = line[charIndex].ToString();
                        size = graphics.MeasureString(charValue, tempFont, 0, StringFormat.GenericTypographic);
                        if (charIndex < line.Length - 1)
                        {
                            lineLength += (size.Width + characterPitch);
                        }
                        else
                        {
                            lineLength += size.Width;
                        }
                    }
                }
                else
                {
                    // Index 8 with no pitch uses the plain typographic width of the whole line,
                    // without GetLineLength.
                    size = graphics.MeasureString(line, tempFont, 0, StringFormat.GenericTypographic);
                    lineLength = size.Width;
                }
            }
            
            return lineLength;
        }
        #endregion
    }
}

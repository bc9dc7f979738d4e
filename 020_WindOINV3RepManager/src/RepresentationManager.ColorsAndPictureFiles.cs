/*
 * Turns stored representations into the colour and pattern fields of part CDC objects, keeps a
 * reference count for each representation ID, and loads picture-representation INI files.
 * FillCDCColorValues looks up a representation through partsMap by m_CurrentPartName, picks colour
 * triplets by entity type, and SetColor converts each triplet number to RGB through the
 * configuration database and each pattern ID through GetPatternEnumFromPatternID.
 * RegisterRepresentation and UnregisterRepresentation share m_RepresentationIdToRepRefMap and set
 * m_bPartLibraryDataModified when they change it. Initialize creates the maps and clears the
 * current part name, so it has to run before any lookup. The picture helpers map an entity type to
 * an INI file name that becomes the current part name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.MultiOIType;
using WindOINV3.ProjectDB;
using WindOINV3.RepManager.RepresentationClasses;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.WindLDROptions;
using System.Windows.Forms;

namespace WindOINV3.RepManager
{
    public partial class RepresentationManager
    {
        /// <summary>
        /// Copies the colours of the representation selected by the CDC's entity type and ONImageID
        /// into the CDC's off/flange, on/switch, plate and knob colour fields. If no representation
        /// is found, the CDC is left unchanged.
        /// </summary>
        private void FillCDCColorValues(PartImageCDC partImageCDC)
        {
            
            // The lookup on the next line reads m_CurrentPartName, so the part name has to be set
            // from the entity type first.
            SetPartCurrentName(partImageCDC.EntityType);
            Representation representation = null;
            representation = partsMap.GetParticularRepresentation(m_CurrentPartName, partImageCDC.ONImageID);
            if (representation != null)
            {

                #region COMPLEX COLOR VALUES
                // Complex objects take their colours from dedicated triplets (off, on, flange,
                // plate, knob). Normal objects fall back through off colour, flange colour and
                // shape colours.
                if (representation.IfObjectIsComplex == true)
                {
                    // SetColor reads only m_tplOffColor from both of its VBCOLOR arguments, so
                    // each colour needed here is copied into the m_tplOffColor slot of a fresh
                    // VBCOLOR.
                    VBCOLOR onOFFColorBtn = new VBCOLOR();

                    VBCOLOR applyColorBtn = new VBCOLOR();

                    VBCOLOR flangeColorBtn = new VBCOLOR();
                    onOFFColorBtn.m_tplOffColor = representation.OffColor.m_tplOffColor;
                    // The on triplet of OnColor is placed in the off slot so that SetColor, which
                    // reads m_tplOffColor, picks it up as the on colour.
                    applyColorBtn.m_tplOffColor = representation.OnColor.m_tplOnColor;
                    flangeColorBtn.m_tplOffColor = representation.FlangeColor.m_tplOffColor;
                    VBCOLORTRIPLET btnPlateColor = representation.PlateColorTriplet;
                    VBCOLORTRIPLET btnKnobColor = representation.KnobColorTriplet;

                    // These types draw a flange as their off colour and the representation's off
                    // colour as their on colour. They also get a plate colour from the background
                    // of the plate triplet.
                    if (partImageCDC.EntityType == eEntityType.e_tMsgCDC
                        || partImageCDC.EntityType == eEntityType.e_tIndicator3CDC
                        || partImageCDC.EntityType == eEntityType.e_tIndicator4CDC
                        || partImageCDC.EntityType == eEntityType.e_tIcon3CDC
                        || partImageCDC.EntityType == eEntityType.e_tIcon2CDC)
                    {
                        this.SetColor(partImageCDC, flangeColorBtn, onOFFColorBtn);
                        // QueryRGBFromTxtColorVal takes the colour number as decimal text, which
                        // is why the background value goes through ToString.
                        partImageCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(btnPlateColor.m_BackGround.ToString());
                    }

                    else if (partImageCDC.EntityType == eEntityType.e_tKeyButtonCDC
                        || partImageCDC.EntityType == eEntityType.e_tKeyButton2CDC)
                    {
                        // Key buttons use the same off triplet for both states and take their knob
                        // colour from the background of the knob triplet.
                        this.SetColor(partImageCDC, onOFFColorBtn, onOFFColorBtn);
                        partImageCDC.KnobColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(btnKnobColor.m_BackGround.ToString());
                    }
                    else if (partImageCDC.EntityType == eEntityType.e_tPoint4CDC)
                    {
                        this.SetColor(partImageCDC, onOFFColorBtn, onOFFColorBtn);
                    }
                    else
                    {
                        // Any other complex type uses the off triplet for off and the triplet
                        // copied from OnColor for on.
                        this.SetColor(partImageCDC, onOFFColorBtn, applyColorBtn);
                    }
                #endregion
                }
                #region NORMAL COLOR VALUES
                else
                {
                    VBCOLOR onColor = representation.OnColor;
                    VBCOLOR offColor = representation.OffColor;
                    // A foreground of -1 marks an off colour that is not set. The code then tries
                    // the flange colour, and after that the off shapes.
                    if (offColor.m_tplOffColor.m_ForeGround == -1)
                    {
                        offColor = representation.FlangeColor;
                        if ((offColor.m_tplOffColor.m_ForeGround == -1))
                        {
                            // Only the first OffShapes entries are copied. Array.Copy throws if
                            // OffShapeArray holds fewer items than OffShapes.
                            int offShapes = representation.OffShapes;
                            RMShape[] offShapeArray = new RMShape[offShapes];
                            Array.Copy(representation.OffShapeArray, offShapeArray, offShapes);
                            // Each shape whose triplet passes the check overwrites the off colour,
                            // so the last matching shape wins. If no shape matches, the -1
                            // foreground reaches SetColor unchanged.
                            foreach (RMShape rmShape in offShapeArray)
                            {
                                if (rmShape.CheckIfTheTripletContainsVariableOrNot() == true)
                                {
                                    offColor.m_tplOffColor.m_ForeGround = rmShape.PartColor.m_ForeGround;
                                    offColor.m_tplOffColor.m_BackGround = rmShape.PartColor.m_BackGround;
                                    offColor.m_tplOffColor.m_Pattern = rmShape.PartColor.m_Pattern;
                                }
                            }
                        }
                    }
                    // These twelve types use FlangeColor directly rather than the fallback
                    // offColor, so the fallback result above is only used by lamps and by the
                    // final branch. Three of these types are also listed in the complex branch,
                    // but that branch is a different path.
                    if (partImageCDC.EntityType == eEntityType.e_tMessageCDC
                        || partImageCDC.EntityType == eEntityType.e_tIndicator2CDC
                        || partImageCDC.EntityType == eEntityType.e_tMessage3CDC
                        || partImageCDC.EntityType == eEntityType.e_tMessage2CDC
                        || partImageCDC.EntityType == eEntityType.e_tIndicatorCDC
                        || partImageCDC.EntityType == eEntityType.e_tKnob2CDC
                        || partImageCDC.EntityType == eEntityType.e_tMsgCDC
                        || partImageCDC.EntityType == eEntityType.e_tIcon4CDC
                        || partImageCDC.EntityType == eEntityType.e_tIcon5CDC
                        || partImageCDC.EntityType == eEntityType.e_tIconCDC
                        || partImageCDC.EntityType == eEntityType.e_tIcon2CDC
                        || partImageCDC.EntityType == eEntityType.e_tIcon3CDC)
                    {
                        this.SetColor(partImageCDC, representation.FlangeColor, onColor);
                        // The plate colour is the background number of the plate triplet,
                        // converted to RGB.
                        partImageCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(representation.PlateColorTriplet.m_BackGround.ToString());
                        if (partImageCDC.EntityType == eEntityType.e_tKnob2CDC)
                        {
                            // The knob triplet is rebuilt from the current OI type on each call
                            // and written back into the representation before its background is
                            // read.
                            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
                            {
                                representation.KnobColorTriplet = new VBCOLORTRIPLET(0, 20, 0);
                            }
                            else
                            {
                                representation.KnobColorTriplet = new VBCOLORTRIPLET(0, 0, 0);
                            }
                            partImageCDC.KnobColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(representation.KnobColorTriplet.m_BackGround.ToString());
                        }
                    }
                    else if (partImageCDC.EntityType == eEntityType.e_tLampCDC)
                    {
                        this.SetColor(partImageCDC, offColor, onColor);
                        // Lamps also push the off colour just set into each of their state
                        // entries.
                        SetColorForMultiStateLamp(partImageCDC);

                    }
                    else
                    {
                        // Every type not listed above uses the resolved off colour and OnColor.
                        this.SetColor(partImageCDC, offColor, onColor);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Fills the off/flange and on/switch colour fields of the CDC. Foreground and background
        /// numbers are turned into RGB by the configuration database, and pattern IDs are turned
        /// into ePattern values. For both arguments only m_tplOffColor is read, so callers put the
        /// wanted triplet in that slot.
        /// </summary>
        private void SetColor(PartImageCDC partImageCDC, VBCOLOR vbOffColor, VBCOLOR vbOnColor)
        {
            partImageCDC.OffOrFlangeForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(vbOffColor.m_tplOffColor.m_ForeGround.ToString());
            partImageCDC.OffOrFlangeBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(vbOffColor.m_tplOffColor.m_BackGround.ToString());
            partImageCDC.OffOrFlangePattern = GetPatternEnumFromPatternID(vbOffColor.m_tplOffColor.m_Pattern);

            partImageCDC.OnOrSwitchForeColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(vbOnColor.m_tplOffColor.m_ForeGround.ToString());
            partImageCDC.OnOrSwitchBackColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromTxtColorVal(vbOnColor.m_tplOffColor.m_BackGround.ToString());
            partImageCDC.OnOrSwitchPattern = GetPatternEnumFromPatternID(vbOnColor.m_tplOffColor.m_Pattern);
        }

        /// <summary>
        /// Gives every state of a multi-state lamp the CDC's current off/flange foreground,
        /// background and pattern. It must run after SetColor, and the CDC must really be a
        /// MultiStateLampCDC, or the cast throws.
        /// </summary>
        private void SetColorForMultiStateLamp(PartImageCDC partImageCDC)
        {
            for (int i = 0; i < ((MultiStateLampCDC)partImageCDC).StateDataArray.Count; i++)
            {
                // Each element is read, changed and stored back at index i, so the change reaches
                // the list even when the element is a value type.
                MultiStateLampCDC.STATEDATA_STRUCT stateData = ((MultiStateLampCDC)partImageCDC).StateDataArray[i];
                stateData.FgColor = partImageCDC.OffOrFlangeForeColor;
                stateData.BgColor = partImageCDC.OffOrFlangeBackColor;
                stateData.Pattern = partImageCDC.OffOrFlangePattern;
                ((MultiStateLampCDC)partImageCDC).StateDataArray[i] = stateData;
            }
        }
        /// <summary>
        /// Returns the default representation for rpcmConstValue under m_CurrentPartName. It
        /// returns null when partsMap has not been created or has no match, so the current part
        /// name has to be set before calling.
        /// </summary>
        public Representation GetDefaultRepresentation(int rpcmConstValue)
        {
            Representation representation = null;
            if (this.partsMap != null)
            {
                representation = this.partsMap.GetDefaultRepresentation(m_CurrentPartName, rpcmConstValue);
            }
            if (representation != null)
            {
                return representation;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Turns a stored pattern ID into the ePattern value used for drawing. The int is cast
        /// without a range check, so an unknown ID falls to the default case and returns E_FORE100.
        /// For example, an ID equal to PAT_UL_LR_LEFT returns PAT_SLASH.
        /// </summary>
        public ePattern GetPatternEnumFromPatternID(int pattern)
        {
            ePattern patternValue = (ePattern)pattern;
            switch (patternValue)
            {
                // PAT_OFF and PAT_DKBLUE both give a plain foreground fill.
                case ePattern.PAT_OFF:
                case ePattern.PAT_DKBLUE:
                    return ePattern.E_FORE100;
                case ePattern.PAT_UL_LR_LEFT:
                    return ePattern.PAT_SLASH;
                case ePattern.PAT_UL_LR_RIGHT:
                    return ePattern.PAT_BACKSLASH;
                case ePattern.PAT_ROW_EVEN:
                    return ePattern.PAT_DOTGLASH;
                case ePattern.PAT_COLUMN_EVEN:
                    return ePattern.PAT_DASH;
                case ePattern.PAT_LATTICE:
                    return ePattern.PAT_DOT;
                case ePattern.PAT_RASTER:
                    return ePattern.PAT_WHITE;
                case ePattern.PAT_LATTICEMESH:
                    return ePattern.PAT_HORIZONTAL;
                case ePattern.PAT_LATTICE3:
                    return ePattern.PAT_VERTICAL;
                case ePattern.PAT_G_DOT:
                    return ePattern.PAT_S_CHECKER;
                case ePattern.PAT_RADIATION_FORWARD:
                    return ePattern.PAT_G_PEAT;
                case ePattern.PAT_RADIATION_BACK:
                    return ePattern.PAT_UL_LR;
                case ePattern.PAT_ROOF:
                    return ePattern.PAT_UR_LL;
                case ePattern.PAT_OPELATOR:
                    return ePattern.PAT_FORBIDDEN;
                case ePattern.PAT_RASTER_3:
                    return ePattern.PAT_HORIZONTAL_3;
                case ePattern.PAT_SLANT_DOT:
                    return ePattern.PAT_VERTICAL_3;
                case ePattern.PAT_S_BRACE_DOT:
                    return ePattern.PAT_HORIZONTAL_5;
                case ePattern.PAT_Z_BRACE_DOT:
                    return ePattern.PAT_VERTICAL_5;
                case ePattern.PAT_FILL_PIPE1:
                    return ePattern.PAT_CHECKER;
                case ePattern.PAT_FILL_PIPE2:
                    return ePattern.PAT_B_PEAT;
                case ePattern.PAT_FILL_PIPE3:
                    return ePattern.PAT_VERTICAL_B1;
                case ePattern.PAT_BORDER1:
                    return ePattern.PAT_VERTICAL_C1;
                case ePattern.PAT_BORDER12:
                    return ePattern.PAT_ARC;
                case ePattern.PAT_BORDER2:
                    return ePattern.PAT_ODD_CHECKER;                    
                case ePattern.PAT_BORDER3:
                    return ePattern.PAT_EVEN_CHECKER;                    
                // Any ID without a case above, including values outside the enum, is drawn as a
                // plain foreground fill.
                default:
                    return ePattern.E_FORE100;
            }
        }
        #region ModifyRepresentations

        /// <summary>
        /// Fills default representation data into the given CDC. During the fill, the rendering
        /// attributes are replaced with a zoom factor of 1.0.
        /// </summary>
        public void SetDefaultRepresentation(PartDataCDC partLabelCDC)
        {
            RACCDC pRAC = new RACCDC();
            pRAC.ZoomFactor = 1.0f;
            // SetRenderingAttributes returns the attributes it replaced. They are kept here so
            // they can be put back after the fill.
            RACCDC storedRAC = SetRenderingAttributes(pRAC);
            Default.FillDeafaultRepresentationDataInCDC(partLabelCDC);
            // Restores the caller's rendering attributes, so the zoom of 1.0 applies only to the
            // default fill.
            SetRenderingAttributes(storedRAC);
        }

        /// <summary>
        /// Group version of SetDefaultRepresentation: it uses the same 1.0 zoom swap and restores
        /// the caller's rendering attributes afterwards.
        /// </summary>
        public void SetDefaultRepresentationForGroupComponent(List<PartLabelCDC> partDataCDCList, eEntityType entityType)
        {
            if (partDataCDCList == null)
            {
                // A null list is replaced with an empty one, so the fill below always receives a
                // list.
                partDataCDCList = new List<PartLabelCDC>();
            }
            RACCDC pRAC = new RACCDC();
            pRAC.ZoomFactor = 1.0f;
            RACCDC storedRAC = SetRenderingAttributes(pRAC);
            Default.FillDeafaultRepresentationDataInCDCForGroupComponent(partDataCDCList, entityType);
            SetRenderingAttributes(storedRAC);
        }
        
        /// <summary>
        /// For the Chinese and English UI languages, points the keypad CDC of the colour or mono
        /// options at image 6001 when its off image ID has no representation in the keypad part.
        /// For any other language it does nothing.
        /// </summary>
        private void CorrectLoadKeyPadDataForLanguage(bool iscolor)
        {
            if ((WindLDROptionsData.Instance.SelectedLanguage == "Chinese")||(WindLDROptionsData.Instance.SelectedLanguage == "English"))
            {
                PartLabelCDC partLabelCDC;
                string key;
                if (iscolor)
                {
                    partLabelCDC = WindOINV4OptionsCDC.Instance.ColorObjectProperties.KeypadCDC;
                    // The part key is the file name without its extension, in upper case. For
                    // example, "ckpd_vw2f.ini" gives "CKPD_VW2F".
                    key = Path.GetFileNameWithoutExtension("ckpd_vw2f.ini").ToUpperInvariant();
                }
                else
                {
                    partLabelCDC = WindOINV4OptionsCDC.Instance.MonoObjectProperties.KeypadCDC;
                    key = Path.GetFileNameWithoutExtension("mkpd_vw2f.ini").ToUpperInvariant();
                }
                if (null == this.partsMap.GetParticularRepresentation(key, partLabelCDC.OFFImageID))
                {
                    // Both the on and off image IDs are set, so the two states stay the same.
                    partLabelCDC.ONImageID = partLabelCDC.OFFImageID = 6001;
                }
            }
        }

        /// <summary>
        /// Releases one reference to a representation ID. AUTOSELECT entities are never counted, so
        /// they are ignored here too. For an unknown ID nothing changes, and the modified flag is
        /// not set.
        /// </summary>
        public void UnregisterRepresentation(ushort repID, eEntityType entityType)
        {
            if (entityType == eEntityType.e_EntityType_AUTOSELECT)
            {
                return;
            }
            RepRefStruct repRefData;
            if (m_RepresentationIdToRepRefMap.TryGetValue(repID, out repRefData))
            {
                repRefData.RepresentationRefCount--;
                // The changed copy is stored back so that the map holds the new count when
                // RepRefStruct is a value type.
                m_RepresentationIdToRepRefMap[repID] = repRefData;
                // The entry is dropped once its last reference is released. For example, a count
                // of 2 drops to 1 and is kept, while a count of 1 drops to 0 and is removed.
                if (repRefData.RepresentationRefCount == 0)
                {
                    m_RepresentationIdToRepRefMap.Remove(repID);
                }
                m_bPartLibraryDataModified = true;
            }
        }

        /// <summary>
        /// Adds one reference to a representation ID and marks the part library data as modified.
        /// AUTOSELECT entities are skipped, which matches UnregisterRepresentation.
        /// </summary>
        public void RegisterRepresentation(ushort repID, eEntityType entityType)
        {
            if (entityType == eEntityType.e_EntityType_AUTOSELECT)
            {
                return;
            }
            this.m_bPartLibraryDataModified = true;
            AddReference(repID, entityType);
        }

        /// <summary>
        /// Increments the reference count for repID. An existing entry also has its entity type
        /// replaced by the latest caller's. A new entry starts from RepRefStruct(true) and is
        /// incremented once from whatever count that constructor sets.
        /// </summary>
        private void AddReference(ushort repID, eEntityType entityType)
        {
            RepRefStruct repRefData;
            if (m_RepresentationIdToRepRefMap.TryGetValue(repID, out repRefData))
            {
                repRefData.EntityType = entityType;
                repRefData.RepresentationRefCount++;
                // The changed copy is written back so that the increment is kept when the entry is
                // a value type.
                m_RepresentationIdToRepRefMap[repID] = repRefData;
            }
            else
            {
                repRefData = new RepRefStruct(true);
                repRefData.EntityType = entityType;
                repRefData.RepresentationRefCount++;
                m_RepresentationIdToRepRefMap.Add(repID, repRefData);
            }
        }

        #endregion

        #region GenericFunctions
        /// <summary>
        /// Creates fresh, empty maps and default settings, dropping any earlier part data and
        /// reference counts. Lookups such as FillCDCColorValues and GetDefaultRepresentation
        /// dereference partsMap, so this has to run before them.
        /// </summary>
        public void Initialize()
        {
            this.partsMap = new PartsMap();
            this.partsMapForPicture = new PartsMap();
            this.styleString = "Default";
            this.cfgStyleNo = 0;
            this.m_PartRAC = new RACCDC();
            this.m_PartNameToSize = new Dictionary<string, Size>();
            this.m_CurrentPartName = string.Empty;
            this.m_RepresentationIdToRepRefMap = new Dictionary<int, RepRefStruct>();
            this.m_ShapeNamesMap = new Dictionary<int, string>();
            this.entityToSwitchMap = new Dictionary<string, Dictionary<int, int>>();
        }

        /// <summary>
        /// Sets m_CurrentPartName to the upper-case INI file name, without extension, that holds
        /// the picture representation for partType. The colour or mono table is chosen by the
        /// current OI type. For example, e_tLampCDC on a colour type gives "cmlmp_pic3g.ini" and so
        /// "CMLMP_PIC3G".
        /// </summary>
        public void SetPartCurrentNameForPictureRepresentation(eEntityType partType)
        {
            string pictureFile = string.Empty;
            if (CurrentOITypeHelper.Instance.CurrentOIType.IsCurrentTypeColor())
            {
                GetColorPictureINIFilePathForHG2GPartObjects(partType, ref pictureFile);
            }
            else
            {
                GetMonoPictureINIFilePathForHG2GPartObjects(partType, ref pictureFile);
            }
            
            // Key buttons, icons and any type without a case leave pictureFile empty, so the
            // current part name becomes an empty string.
            m_CurrentPartName = Path.GetFileNameWithoutExtension(pictureFile).ToUpperInvariant();
        }        

        /// <summary>
        /// Maps a part entity type to its mono picture INI file name. Key buttons and most icons
        /// get an empty name. For other types without a case, the caller's value is left as it was,
        /// which is why the path is passed by ref.
        /// </summary>
        private static void GetMonoPictureINIFilePathForHG2GPartObjects(eEntityType partType, ref string filePath)
        {

            switch (partType)
            {
                case eEntityType.e_tButtonCDC:
                case eEntityType.e_tSwitchCDC:
                case eEntityType.e_tPointCDC:
                case eEntityType.e_tPointProtectedCDC:
                case eEntityType.e_tLockCDC:
                case eEntityType.e_tButton2CDC:
                    filePath = "mbtn_pic3g.ini";
                    break;

                case eEntityType.e_tMessageCDC:
                case eEntityType.e_tMessage2CDC:
                    filePath = "mmsg_pic3g.ini";
                    break;
                case eEntityType.e_tMessage3CDC:
                case eEntityType.e_tIcon5CDC:
                    filePath = "mnum_pic3g.ini";
                    break;
                case eEntityType.e_tLampCDC:
                    filePath = "mmlmp_pic3g.ini";
                    break;
                case eEntityType.e_tMultistateCDC:
                    filePath = "mlmp_pic3g.ini";
                    break;
                case eEntityType.e_tIndicatorCDC:
                case eEntityType.e_tIndicator2CDC:
                    filePath = "mnin_pic3g.ini";
                    break;
                case eEntityType.e_tKnob2CDC:
                    filePath = "mmet_pic3g.ini";
                    break;
                case eEntityType.e_tKeyButtonCDC:
                case eEntityType.e_tKeyButton2CDC:
                case eEntityType.e_tIconCDC:
                case eEntityType.e_tIcon2CDC:
                case eEntityType.e_tIcon4CDC:
                    filePath = string.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The colour counterpart of the mono table. It covers the same cases, but the file names
        /// start with "c" instead of "m", and it has the same empty and unchanged results.
        /// </summary>
        private static void GetColorPictureINIFilePathForHG2GPartObjects(eEntityType partType, ref string filePath)
        {

            switch (partType)
            {
                case eEntityType.e_tButtonCDC:
                case eEntityType.e_tSwitchCDC:
                case eEntityType.e_tPointCDC:
                case eEntityType.e_tPointProtectedCDC:
                case eEntityType.e_tLockCDC:
                case eEntityType.e_tButton2CDC:
                    filePath = "cbtn_pic3g.ini";
                    break;

                case eEntityType.e_tMessageCDC:
                case eEntityType.e_tMessage2CDC:
                    filePath = "cmsg_pic3g.ini";
                    break;
                case eEntityType.e_tMessage3CDC:
                case eEntityType.e_tIcon5CDC:
                    filePath = "cnum_pic3g.ini";
                    break;
                case eEntityType.e_tLampCDC:
                    filePath = "cmlmp_pic3g.ini";
                    break;
                case eEntityType.e_tMultistateCDC:
                    filePath = "clmp_pic3g.ini";
                    break;
                case eEntityType.e_tIndicatorCDC:
                case eEntityType.e_tIndicator2CDC:
                    filePath = "cnin_pic3g.ini";
                    break;
                case eEntityType.e_tKnob2CDC:
                    filePath = "cmet_pic3g.ini";
                    break;
                case eEntityType.e_tKeyButtonCDC:
                case eEntityType.e_tKeyButton2CDC:
                case eEntityType.e_tIconCDC:
                case eEntityType.e_tIcon2CDC:
                case eEntityType.e_tIcon4CDC:
                    filePath = string.Empty;
                    break;
                default:
                    break;
            }
        }        

        /// <summary>
        /// Holds the same mono file table as the HG2G mono helper. Types without a case leave
        /// filePath unchanged.
        /// </summary>
        private static void GetMonoPictureINIFilePathForFT1APartObjects(eEntityType partType, ref string filePath)
        {

            switch (partType)
            {
                case eEntityType.e_tButtonCDC:
                case eEntityType.e_tSwitchCDC:
                case eEntityType.e_tPointCDC:
                case eEntityType.e_tPointProtectedCDC:
                case eEntityType.e_tLockCDC:
                case eEntityType.e_tButton2CDC:
                    filePath = "mbtn_pic3g.ini";
                    break;

                case eEntityType.e_tMessageCDC:
                case eEntityType.e_tMessage2CDC:
                    filePath = "mmsg_pic3g.ini";
                    break;
                case eEntityType.e_tMessage3CDC:
                case eEntityType.e_tIcon5CDC:
                    filePath = "mnum_pic3g.ini";
                    break;
                case eEntityType.e_tLampCDC:
                    filePath = "mmlmp_pic3g.ini";
                    break;
                case eEntityType.e_tMultistateCDC:
                    filePath = "mlmp_pic3g.ini";
                    break;
                case eEntityType.e_tIndicatorCDC:
                case eEntityType.e_tIndicator2CDC:
                    filePath = "mnin_pic3g.ini";
                    break;
                case eEntityType.e_tKnob2CDC:
                    filePath = "mmet_pic3g.ini";
                    break;
                case eEntityType.e_tKeyButtonCDC:
                case eEntityType.e_tKeyButton2CDC:
                case eEntityType.e_tIconCDC:
                case eEntityType.e_tIcon2CDC:
                case eEntityType.e_tIcon4CDC:
                    filePath = string.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Holds the same colour file table as the HG2G colour helper. Types without a case leave
        /// filePath unchanged.
        /// </summary>
        private static void GetColorPictureINIFilePathForFT1APartObjects(eEntityType partType, ref string filePath)
        {

            switch (partType)
            {
                case eEntityType.e_tButtonCDC:
                case eEntityType.e_tSwitchCDC:
                case eEntityType.e_tPointCDC:
                case eEntityType.e_tPointProtectedCDC:
                case eEntityType.e_tLockCDC:
                case eEntityType.e_tButton2CDC:
                    filePath = "cbtn_pic3g.ini";
                    break;

                case eEntityType.e_tMessageCDC:
                case eEntityType.e_tMessage2CDC:
                    filePath = "cmsg_pic3g.ini";
                    break;
                case eEntityType.e_tMessage3CDC:
                case eEntityType.e_tIcon5CDC:
                    filePath = "cnum_pic3g.ini";
                    break;
                case eEntityType.e_tLampCDC:
                    filePath = "cmlmp_pic3g.ini";
                    break;
                case eEntityType.e_tMultistateCDC:
                    filePath = "clmp_pic3g.ini";
                    break;
                case eEntityType.e_tIndicatorCDC:
                case eEntityType.e_tIndicator2CDC:
                    filePath = "cnin_pic3g.ini";
                    break;
                case eEntityType.e_tKnob2CDC:
                    filePath = "cmet_pic3g.ini";
                    break;
                case eEntityType.e_tKeyButtonCDC:
                case eEntityType.e_tKeyButton2CDC:
                case eEntityType.e_tIconCDC:
                case eEntityType.e_tIcon2CDC:
                case eEntityType.e_tIcon4CDC:
                    filePath = string.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads every file in the picture INI folder for the current OI type, which is
        /// StartupPath/ConfigurationData/&lt;folder&gt;/. ReadingPictureIni is true while the files
        /// are read.
        /// </summary>
        public void ReadPictureRepresentationData()
        {
            
            try
            {
                this.ReadingPictureIni = true;
                string[] filePaths;

                    // Directory.GetFiles throws when the folder does not exist. The catch below
                    // then records the failure as a developer error instead of passing it to the
                    // caller.
                    filePaths = Directory.GetFiles(Application.StartupPath + Path.DirectorySeparatorChar + "ConfigurationData" + Path.DirectorySeparatorChar + ConfigurationDataBase.Default.GetPictureINIFilePathFromOIType() + Path.DirectorySeparatorChar);
                    ReadPictureRepresentationForHG2G_5T(filePaths);

                this.ReadingPictureIni = false;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(
                            new ErrorLog(ex.Message,
                                ex.StackTrace,
                                WindLDR.Globals.Enums.ErrorType.Developer), null);
            }
        }

        /// <summary>
        /// Loads the picture parts from the given file list. Each recognised file becomes a part in
        /// partsMapForPicture, and each of its non-empty lines is passed to Parser.
        /// </summary>
        private void ReadPictureRepresentationForFT1A(string[] filePaths)
        {
            for (int i = 0; i < filePaths.Length; i++)
            {
                string filename = Path.GetFileName(filePaths[i]);
                // Only these fourteen names, the colour and mono variant of seven part groups, are
                // read. The comparison is exact and case-sensitive, and any other file in the
                // folder is skipped.
                if ((filename == "cbtn_pic3g.ini") ||
                (filename == "mbtn_pic3g.ini") ||
                (filename == "cmlmp_pic3g.ini") ||
                (filename == "mmlmp_pic3g.ini") ||
                (filename == "clmp_pic3g.ini") ||
                (filename == "mlmp_pic3g.ini") ||
                (filename == "cmet_pic3g.ini") ||
                (filename == "mmet_pic3g.ini") ||
                (filename == "cmsg_pic3g.ini") ||
                (filename == "mmsg_pic3g.ini") ||
                (filename == "cnin_pic3g.ini") ||
                (filename == "mnin_pic3g.ini") ||
                (filename == "cnum_pic3g.ini") ||
                (filename == "mnum_pic3g.ini"))
                {
                    // The part is added under the file name without its extension and with its
                    // case kept, before any of its lines are parsed.
                    this.partsMapForPicture.AddPart(Path.GetFileNameWithoutExtension(filePaths[i]));
                    // The reader is created without encoding detection, and the using block closes
                    // the file even if parsing throws.
                    using (StreamReader iniStream = new StreamReader(new FileStream(filePaths[i], FileMode.Open, FileAccess.Read), false))
                    {
                        string detailLine = string.Empty;
                        while (!iniStream.EndOfStream)
                        {
                            detailLine = iniStream.ReadLine();
                            // Blank lines are skipped, so Parser only ever receives text.
                            if (detailLine != string.Empty)
                            {
                                Parser(detailLine);
                            }
                        }
                    }
                }
            }
        }
        
        #endregion
    }
}
